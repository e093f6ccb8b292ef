/*
 * Calls sub_004678F0 on the second argument, bracketed by sub_003DC988 and sub_003DC9A8, which
 * both receive the first argument. The opening call also gets all-ones in register 5. Registers
 * 16, 17 and 31 are saved in a 48-byte stack frame and reloaded before OnReturn. Register 2 keeps
 * whatever sub_003DC9A8 left there.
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
    public static void sub_00439368(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true, the method returns before the stack pointer or any register
        // is changed.
        if (RuntimeDispatcher.CheckEntry(0x439368u, ctx, ram)) return;
        // Register 29 is lowered by 48 to open the frame: offset 0 holds register 31, and offsets
        // 16 and 32 hold the 128-bit registers 17 and 16.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)-48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // The arguments are parked in registers 17 and 16 because registers 4 and 5 are rewritten
        // before each call.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Combined with the OR below, -65536 and 65535 give register 5 every bit set, that is -1.
        ctx->SetS32(5, unchecked((int)-65536));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 0x43938Cu);
        ctx->SetU64(5, ctx->GetU64(5) | unchecked((ulong)65535));
        sub_003DC988(ctx, ram);
        ctx->SetU64(31, 0x439394u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_004678F0(ctx, ram);
        ctx->SetU64(31, 0x43939Cu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DC9A8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // OnReturn gets the return address reloaded from offset 0, since each call overwrote
        // register 31 with its own resume address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
