#nullable disable
#pragma warning disable CS1591

using Castaway.Core;

namespace Castaway.Generated;

/// Auto-generated functions, do not edit anything in this file.
public static partial class RecompiledFunctions
{
    public static unsafe void sub_003DD6B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4052656u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -728);
        ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        var b = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (b)
        {
            goto l_003DD718;
        }
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
        while (true)
        {
            var c = ctx->GetU64(8) == ctx->GetU64(2);
            ctx->SetU64(2, (ulong)(ctx->GetU64(8) < ctx->GetU64(2) ? 1 : 0));
            if (c)
            {
                goto l_003DD734;
            }
            var d = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!d)
            {
                var e = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                if (e != 0)
                {
                    goto l_003DD6F0;
                }
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));

        l_003DD6F0:
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            if (ctx->GetU64(3) == ctx->GetU64(6))
            {
                break;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
        }

    l_003DD718:
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            goto l_003DD73C;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24u));
        var g = !(ctx->GetU64(2) == ctx->GetU64(8));
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        if (g)
        {
            goto l_003DD73C;
        }
        {
            var f = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 28u, ctx->GetU32(7));
            if (f != 0)
            {
                goto l_003DD77C;
            }
        }

    l_003DD734:
        {
            var h = 1;
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (h != 0)
            {
                goto l_003DD718;
            }
        }

    l_003DD73C:
        ctx->SetU64(31, 4052788ul);
        ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
        sub_003CBDC0(ctx, ram);

    l_003DD77C:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
