/*
 * Follows the pointer at register 4 + 68 and stores float register 12's raw bits at offset 12, the
 * fourth word sub_0019C1A0 copies.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0019C1D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x19C1D0, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 68u));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(2) + 12u, ctx->GetFpuBits(12));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
