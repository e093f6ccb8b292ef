/*
 * Sets up the object whose address arrives in register 4. It first calls sub_0016E410 on the
 * object. It then stores fixed values into the object's fields and zeroes words +0, +4 and +8 of
 * the four 16-byte groups at offsets 420, 436, 452 and 468, plus several words between 496 and
 * 572. Finally it passes the regions at 576 and 600 to sub_00177320 and sub_00272230. Register 16
 * holds the object pointer across these calls; its caller value is kept in the 96-byte stack frame
 * and restored before OnReturn.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00165260(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so the stack adjustment and
        // every store below are left undone.
        if (RuntimeDispatcher.CheckEntry(0x165260, ctx, ram)) return;
        // Opens a 96-byte frame, saving register 16 at offset 80 and register 31 at 64, because
        // both are overwritten below and must be restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        ctx->SetU64(31, 1462900UL);
        // Adding register 0 copies register 4, the object pointer, into register 16, which keeps
        // it while register 4 is reused for call arguments.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0016E410(ctx, ram);
        // Register 3 is built in two steps: 4915200 + 3376 = 4918576, the value stored at offset
        // 104.
        ctx->SetS32(3, 4915200);
        // Registers 2, 4, 5 and 6 point at the groups at 420, 436, 452 and 468. Each group's words
        // at +0, +4 and +8 are zeroed, with the stores interleaved with the setup of other
        // registers.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 420u, ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(3) + 3376);
        ctx->SetS32(2, ctx->GetS32(16) + 420);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104u, ctx->GetU32(3));
        ctx->SetS32(4, ctx->GetS32(16) + 436);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        ctx->SetS32(5, ctx->GetS32(16) + 452);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
        ctx->SetS32(6, ctx->GetS32(16) + 468);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 436u, ctx->GetU32(0));
        ctx->SetS32(3, 4915200);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(16) + 524);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));
        // Second constant: 4915200 + 3600 = 4918800, stored at offset 540 through register 2 (524
        // + 16).
        ctx->SetS32(3, ctx->GetS32(3) + 3600);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 452u, ctx->GetU32(0));
        // Registers 5 to 8 keep these values up to the sub_00177320 call: 5 = object+452, 6 =
        // object+468, 7 = 4, 8 = 1. Registers 7 and 8 are also written to offsets 524 and 568.
        ctx->SetS32(7, 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(0));
        ctx->SetS32(8, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(0));
        // Register 4 now points at offset 576, the first argument to sub_00177320.
        ctx->SetS32(4, ctx->GetS32(16) + 576);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 468u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 496u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 500u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 504u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 508u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 512u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 524u, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 572u, ctx->GetU32(0));
        ctx->SetU64(31, 1463064UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 568u, ctx->GetU32(8));
        sub_00177320(ctx, ram);
        ctx->SetU64(31, 1463072UL);
        // The region at offset 600 goes to sub_00272230; sub_00165348 later passes the same
        // address to sub_00279E18.
        ctx->SetS32(4, ctx->GetS32(16) + 600);
        sub_00272230(ctx, ram);
        ctx->SetS32(3, 2);
        // Leaves the object pointer in register 2 for the caller.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 516u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 520u, ctx->GetU32(0));
        // Restores registers 16 and 31 and pops the frame, so OnReturn receives the caller's
        // register 31 value.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
