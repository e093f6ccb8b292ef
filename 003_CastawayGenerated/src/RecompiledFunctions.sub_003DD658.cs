#nullable disable
#pragma warning disable CS1591

using Castaway.Core;

namespace Castaway.Generated;

/// Auto-generated functions, do not edit anything in this file.
public static partial class RecompiledFunctions
{
    public static unsafe void sub_003DD658(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4052568u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetS32(2, 4849664);
        ctx->SetS32(2, ctx->GetS32(2) + -728);
        var b = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (b)
        {
            goto l_003DD6B0;
        }
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
        while (true)
        {
            var c = !(ctx->GetU64(5) == ctx->GetU64(2));
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
            if (!c)
            {
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            var d = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!d)
            {
                var e = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                if (e != 0)
                {
                    goto l_003DD6E4;
                }
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));

        l_003DD6E4:
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            if (ctx->GetU64(3) == ctx->GetU64(6))
            {
                break;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
        }

    l_003DD6B0:
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
