// 9 instructions

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Calls sub_003C03B0 with $a0 = 20, passes the $v0 it returns as $a0 to sub_00263F80, and
    /// returns whatever that call leaves in $v0; only $ra is saved, in a 16-byte frame.
    /// </summary>
    public static unsafe void sub_00263EE8(CpuContext* ctx, byte* ram)
    {
        // Prologue: record function entry
        if (RuntimeDispatcher.CheckEntry(0x00263EE8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2506488UL);  // Return address: 0x00263EF8
        ctx->SetS32(4, 20);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 2506496UL);  // Return address: 0x00263F00
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00263F80(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
