// 15 instructions

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Follows the same steps as sub_00263EE8: sub_003C03B0 receives 20 in $a0, its $v0 becomes $a0
    /// for sub_00263F80, and that call's $v0 is returned. $ra is kept at sp+0 of a 16-byte frame
    /// around both calls.
    /// </summary>
    public static unsafe void sub_00263F18(CpuContext* ctx, byte* ram)
    {
        // Prologue: record function entry
        if (RuntimeDispatcher.CheckEntry(0x00263F18u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2506536UL);  // Return address: 0x00263F28
        ctx->SetS32(4, 20);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 2506544UL);  // Return address: 0x00263F30
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00263F80(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
