#nullable disable
#pragma warning disable CS1591

using Castaway.Core;

namespace Castaway.Generated;

/// Auto-generated functions, do not edit anything in this file.
public static partial class RecompiledFunctions
{
    public static unsafe void sub_003DD5F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4052472u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4052500ul);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003DD658(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        var b = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (b)
        {
            goto l_003DD640;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24u));
        var c = !(ctx->GetU64(2) == ctx->GetU64(16));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        if (c)
        {
            goto l_003DD60C;
        }
        {
            var d = 1;
            ctx->SetS32(2, ctx->GetS32(5) + 28);
            if (d != 0)
            {
                goto l_003DD624;
            }
        }

    l_003DD640:
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));

    l_003DD60C:
        ctx->SetU64(31, 4052544ul);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003CBDC0(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(2) + 28);

    l_003DD624:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
