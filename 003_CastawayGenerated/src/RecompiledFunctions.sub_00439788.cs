/*
 * Calls sub_0046ACF8 on the second argument, between sub_003DC988 and sub_003DC9A8 on the first
 * argument. Register 2 is then set to 1 regardless of any result. A 48-byte frame saves registers
 * 16, 17 and 31.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00439788(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x439788u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)-48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // Both arguments are copied into saved registers because registers 4 and 5 are rewritten
        // for each call.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(5, unchecked((int)-65536));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 0x4397ACu);
        // Register 5 = -65536 OR 65535 = -1 for the opening call.
        ctx->SetU64(5, ctx->GetU64(5) | unchecked((ulong)65535));
        sub_003DC988(ctx, ram);
        ctx->SetU64(31, 0x4397B4u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0046ACF8(ctx, ram);
        ctx->SetU64(31, 0x4397BCu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DC9A8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // The return value is the constant 1, set after the closing call so no callee can
        // overwrite it.
        ctx->SetS32(2, 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
