/*
 * Three routines work on one block whose address comes in register 4 and is kept in register 16.
 * sub_0027D850 sets the block up when its word at +0 is zero. sub_0027D6C0 runs a shared append
 * step for three source addresses. sub_0027D910 finishes the block and zeroes +0 and +4, so the
 * next sub_0027D850 call sets it up again. The append step adds the amount returned by
 * sub_0047CA6C to the total at +16 and calls sub_0027D0F8 once that total reaches +12. It then
 * hands the cursor at +4 to sub_0047C954 and advances +4 by the same amount.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {

/// <summary>
/// Takes the block in register 4 and a second argument in register 5. It runs the append step for a
/// fixed address, then for a 128-byte stack buffer filled by sub_003D6990, then for a second fixed
/// address. Each step is skipped while +0 or +4 is zero.
/// </summary>
public static unsafe void sub_0027D6C0(CpuContext* ctx, byte* ram) {
    // When CheckEntry returns true, the whole body is skipped: no frame is built and OnReturn is
    // not reached.
    if (RuntimeDispatcher.CheckEntry(2610880, ctx, ram)) return;
    // The 208-byte frame keeps bytes 0 to 127 as a scratch buffer and saves registers 16 to 19 and
    // 31 at offsets 128 to 207.
    ctx->SetS32(29, ctx->GetS32(29) + -208);
    ctx->SetS32(2, 4980736);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(18));
    // Register 0 serves as zero throughout, so adding it is a plain copy; registers 16 and 18 hold
    // the two arguments across the calls below.
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(19));
    ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(17));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(31));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
    // The first step needs both +0 and +4 to be nonzero; otherwise control goes straight to the
    // sub_003D6990 call.
    bool t0 = (ctx->GetU64(3) == ctx->GetU64(0));
    ctx->SetS32(19, ctx->GetS32(2) + 184);
    if (!t0) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        bool t1 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(5, 4980736);
        if (!t1) {
            ctx->SetU64(31, (ulong)2610948);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            // The amount returned in register 2 is kept in register 17, because it is needed again
            // after two more calls.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
            // Unsigned compare: register 3 becomes 1 only while the new total is still below +12.
            // Example: if +12 holds 4096, +16 holds 4000 and the amount is 100, the sum 4100 gives
            // 0, so t2 is true and sub_0027D0F8 runs.
            ctx->SetU64(3, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL));
            bool t2 = (ctx->GetU64(3) == ctx->GetU64(0));
            // The new total is stored before sub_0027D0F8 is called, so that routine sees it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));
            if (t2) {
                ctx->SetU64(31, (ulong)2610984);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0027D0F8(ctx, ram);
            }
            // +4 is read again after the possible sub_0027D0F8 call, so any change that call makes
            // to the cursor is used.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetU64(31, (ulong)2610996);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0047C954(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            // The cursor moves forward by the same amount that was added to the total.
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
        }
    }
    ctx->SetS32(5, 4980736);
    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
    ctx->SetS32(5, ctx->GetS32(5) + -1664);
    ctx->SetU64(31, (ulong)2611028);
    // sub_003D6990 gets the stack buffer at sp+0 in register 4 and the second argument in register
    // 6.
    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
    sub_003D6990(ctx, ram);
    // The block is checked again here, because the first step or sub_003D6990 may have changed +0.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
    bool t3 = (ctx->GetU64(3) == ctx->GetU64(0));
    ctx->SetS32(2, 4980736);
    if (!t3) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        bool t4 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 4980736);
        if (!t4) {
            ctx->SetU64(31, (ulong)2611060);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
            ctx->SetU64(3, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL));
            bool t5 = (ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));
            if (t5) {
                ctx->SetU64(31, (ulong)2611096);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0027D0F8(ctx, ram);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetU64(31, (ulong)2611108);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0047C954(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
            ctx->SetS32(2, 4980736);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        }
    }
    bool t6 = (ctx->GetU64(3) == ctx->GetU64(0));
    ctx->SetS32(18, ctx->GetS32(2) + 1160);
    if (!t6) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetU64(31, (ulong)2611156);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
            ctx->SetU64(3, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL));
            bool t7 = (ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));
            if (t7) {
                ctx->SetU64(31, (ulong)2611192);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0027D0F8(ctx, ram);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetU64(31, (ulong)2611204);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0047C954(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
        }
    }
    // The saved registers are restored from the same offsets, and the frame is released before
    // OnReturn receives the restored register 31.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128));
    ctx->SetS32(29, ctx->GetS32(29) + 208);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// When +0 is zero, this sets +12 to 4096 and +8 to 1. It stores the result of sub_003BD250
/// followed by sub_003BFB58 at +0 and +4 and clears +16. If that result is nonzero, one append step
/// runs with a fixed address.
/// </summary>
public static unsafe void sub_0027D850(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(2611280, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -64);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
    // A block whose +0 is already nonzero is left untouched.
    if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetS32(3, 4096);
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(3));
        ctx->SetU64(31, (ulong)2611336);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
        // Register 4 is not set before this call, so it gets the value register 4 still holds, the
        // block pointer passed in on entry.
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)2611352);
        // sub_003BFB58 gets the sub_003BD250 result, the size 4096 just read back from +12, and
        // zero.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        // The total starts at 0, and the cursor +4 starts equal to +0, so appending begins at the
        // start of the new area.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(2));
        bool t0 = (ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
        // If sub_003BFB58 returned zero, +0 and +4 stay zero and the later append steps in
        // sub_0027D6C0 are skipped.
        if (!t0) {
            ctx->SetS32(2, 4980736);
            ctx->SetS32(18, ctx->GetS32(2) + 1128);
            ctx->SetU64(31, (ulong)2611384);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
            ctx->SetU64(3, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL));
            bool t1 = (ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));
            if (t1) {
                ctx->SetU64(31, (ulong)2611420);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0027D0F8(ctx, ram);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetU64(31, (ulong)2611432);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0047C954(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
        }
    }
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
    ctx->SetS32(29, ctx->GetS32(29) + 64);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Does nothing when +0 is zero. Otherwise it runs one append step when +4 is nonzero and calls
/// sub_00306610. It calls sub_0027E720 when +20 is nonzero, then passes +0 to sub_003BFF60 along
/// with the sub_003BD250 result, and finally clears +4 and +0.
/// </summary>
public static unsafe void sub_0027D910(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(2611472, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -64);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
    bool t0 = (ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetS32(2, 4980736);
    if (!t0) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        bool t1 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(18, ctx->GetS32(2) + 1168);
        if (!t1) {
            ctx->SetU64(31, (ulong)2611528);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
            ctx->SetU64(3, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL));
            bool t2 = (ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));
            if (t2) {
                ctx->SetU64(31, (ulong)2611564);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0027D0F8(ctx, ram);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetU64(31, (ulong)2611576);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0047C954(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
        }
        // Arguments for sub_00306610: a word read at 5373952 plus 22284, two fixed addresses in
        // registers 5 and 9, zeros in registers 6 and 7, 2 in register 8, and the block's +0 in
        // register 10.
        ctx->SetS32(2, 5373952);
        ctx->SetS32(5, 4980736);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 22284));
        ctx->SetS32(9, 4980736);
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        ctx->SetS32(5, ctx->GetS32(5) + 1104);
        ctx->SetS32(9, ctx->GetS32(9) + 1176);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)2611632);
        ctx->SetS32(8, 2);
        sub_00306610(ctx, ram);
        // +20 is read after sub_00306610 returns; sub_0027E720 gets the block and its +0 only when
        // +20 is nonzero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            ctx->SetU64(31, (ulong)2611656);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027E720(ctx, ram);
        }
        ctx->SetU64(31, (ulong)2611664);
        // Register 4 is not set here, so sub_003BD250 receives whatever the previous call left in
        // it; its result becomes the first argument of sub_003BFF60.
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        ctx->SetU64(31, (ulong)2611676);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        // Clearing +0 makes sub_0027D6C0 skip and lets sub_0027D850 set the block up again on its
        // next call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(0));
    }
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
    ctx->SetS32(29, ctx->GetS32(29) + 64);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

} /* static class RecompiledFunctions */
