// 10 instructions

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Reads the pointer at $a0+8 and returns 0 in $v0 when it is zero. Otherwise it returns the
    /// signed 16-bit value at +8 of the record it points to, so 0xFFFF comes back as -1.
    /// </summary>
    public static unsafe void sub_00263D60(CpuContext* ctx, byte* ram)
    {
        // Prologue: record function entry
        if (RuntimeDispatcher.CheckEntry(0x00263D60u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
