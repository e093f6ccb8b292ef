#nullable disable
#pragma warning disable CS1591

using Castaway.Core;

namespace Castaway.Generated;

/// Auto-generated functions, do not edit anything in this file.
public static partial class RecompiledFunctions
{
    public static unsafe void sub_003DD5D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4052440u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(3, 4849664);
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + -728);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
