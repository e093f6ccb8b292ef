#nullable disable
#pragma warning disable CS1591

using Castaway.Core;

namespace Castaway.Generated;

/// Auto-generated functions, do not edit anything in this file.
public static partial class RecompiledFunctions
{
    public static unsafe void sub_003DD740(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4052800u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        var b = ctx->GetU64(7) == ctx->GetU64(0);
        ctx->SetU64(9, ctx->GetU64(6) + ctx->GetU64(0));
        if (b)
        {
            goto l_003DD788;
        }
        ctx->SetS32(2, 4849664);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetS32(2, ctx->GetS32(2) + -728);
        var c = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (c)
        {
            goto l_003DD7FC;
        }
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        while (true)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24u));
            ctx->SetU64(2, (ulong)(ctx->GetU64(8) < ctx->GetU64(2) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            }
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            if (ctx->GetU64(3) == ctx->GetU64(6))
            {
                break;
            }
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        }
        {
            var d = 1;
            ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
            if (d != 0)
            {
                goto l_003DD830;
            }
        }

    l_003DD788:
        ctx->SetS32(2, 4849664);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetS32(2, ctx->GetS32(2) + -728);
        var e = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (e)
        {
            goto l_003DD7D4;
        }
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24u));
        while (true)
        {
            var f = ctx->GetU64(8) == ctx->GetU64(2);
            ctx->SetU64(2, (ulong)(ctx->GetU64(8) < ctx->GetU64(2) ? 1 : 0));
            if (f)
            {
                goto l_003DD7E0;
            }
            var g = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
            if (!g)
            {
                var h = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                if (h != 0)
                {
                    goto l_003DD7B8;
                }
            }

            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));

        l_003DD7B8:
            if (ctx->GetU64(5) == ctx->GetU64(6))
            {
                break;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24u));
        }

    l_003DD7D4:
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));

    l_003DD7E0:
        var i = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
        if (i)
        {
            goto l_003DD830;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24u));
        var j = !(ctx->GetU64(2) == ctx->GetU64(8));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (j)
        {
            goto l_003DD830;
        }
        goto l_003DD854;

    l_003DD7FC:
        ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));

    l_003DD830:
        ctx->SetU64(31, 4053000ul);
        ctx->SetU64(7, ctx->GetU64(9) + ctx->GetU64(0));
        sub_003CBDC0(ctx, ram);

    l_003DD854:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
