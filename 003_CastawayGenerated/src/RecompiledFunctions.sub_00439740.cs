/*
 * Calls sub_0046ABF8 between sub_003DC988 (with all-ones in register 5) and sub_003DC9A8 on the
 * first argument. After that closing call it calls sub_00466EC8 with zero in register 4. It always
 * returns 1. Only registers 16 and 31 are saved, in a 32-byte frame.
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
    public static void sub_00439740(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x439740u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)-32));
        ctx->SetS32(5, unchecked((int)-65536));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(5) | unchecked((ulong)65535));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 0x43975Cu);
        // Register 16 keeps the first argument for the closing call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003DC988(ctx, ram);
        ctx->SetU64(31, 0x439764u);
        // No argument registers are set here, so sub_0046ABF8 sees registers 4 and 5 as
        // sub_003DC988 left them.
        sub_0046ABF8(ctx, ram);
        ctx->SetU64(31, 0x43976Cu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DC9A8(ctx, ram);
        ctx->SetU64(31, 0x439774u);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        // This call comes after the closing sub_003DC9A8, outside the bracketed section.
        sub_00466EC8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(2, 1);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
