// 9 instructions

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Calls sub_0025C5B8 with the incoming $a0, $a1 = -1 and $a2 = 0, then returns the incoming
    /// $a0 in $v0, discarding whatever the callee returned.
    /// </summary>
    public static unsafe void sub_00263D80(CpuContext* ctx, byte* ram)
    {
        // Prologue: record function entry
        if (RuntimeDispatcher.CheckEntry(0x00263D80u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Loading -65536 sets every bit above the low 16, and the OR with 65535 fills the low 16,
        // so $a1 ends up all ones, i.e. -1.
        ctx->SetS32(5, -65536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
        // $a0 is kept in $s0, which is saved at sp+16 and restored afterwards, so the value
        // returned is the one received even though the callee may change $a0.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2506144UL);  // Return address: 0x00263DA0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0025C5B8(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
