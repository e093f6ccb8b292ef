#nullable disable
#pragma warning disable CS1591

using Castaway.Core;

namespace Castaway.Generated;

/// Auto-generated functions, do not edit anything in this file.
public static partial class RecompiledFunctions
{
    public static unsafe void sub_003DD818(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4053016u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4053040ul);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003DD860(ctx, ram);
        var b = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        if (b)
        {
            goto l_003DD88C;
        }
        {
            var c = 1;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (c != 0)
            {
                goto l_003DD89C;
            }
        }

    l_003DD88C:
        ctx->SetU64(31, 4053064ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003CC270(ctx, ram);
        ctx->SetS32(2, 1);

    l_003DD89C:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
