/*
 * Three routines run MIPS-style code against a CpuContext register file and a ram byte array. They
 * use r29 as the stack pointer, r31 as the return address, r4–r6 as arguments and r2 as a call
 * result, and each saves the registers it uses in its own stack frame and restores them before
 * passing r31 to RuntimeDispatcher.OnReturn. sub_0027E5C8 runs up to three source addresses
 * through the same update of a record given in r4. sub_0027E720 moves the data at r5 through a
 * stack buffer in chunks of at most 95 and rewrites byte values 60 and 62 there as 123 and 125.
 * sub_0027E848 sets the word at offset 132 of the object in r4 around a call, then lets the low
 * bit of r5 decide a second call.
 */
using Castaway.Core;
using System.Numerics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// The record address arrives in r4 (kept in r16) and a second source in r5 (kept in r18).
    /// Words +0 and +4 must both be nonzero for a step to run, +4 is also the pointer each step
    /// advances, +12 is a limit and +16 a running total. Steps run for 0x4C0000+1312, then r5, then
    /// 0x4C0000+1320, and each one re-reads the gates first.
    /// </summary>
    public static unsafe void sub_0027E5C8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the body is skipped before any frame
        // setup, so no register or stack word changes.
        if (RuntimeDispatcher.CheckEntry(0x0027E5C8u, ctx, ram)) return;
        // The 80-byte frame holds r31 at +0, r19 at +16, r18 at +32, r17 at +48 and r16 at +64;
        // the exit reads back these same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + (-80));
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // A zero word at +0 jumps to block_2, skipping the first two steps, but block_6 still
        // re-reads +0 before the third.
        bool beq1 = ((long)ctx->GetS64(3) == (long)(ulong)0UL);
        ctx->SetS32(19, ctx->GetS32(2) + 1312);
        if (beq1) goto block_2;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        bool bne2 = ((long)ctx->GetS64(2) != (long)(ulong)0UL);
        if (!bne2) goto block_3;
        ctx->SetU64(31, 2614796u);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // The r2 result for the source is kept in r17 and later added to both the total at +16 and
        // the pointer at +4.
        sub_0047CA6C(ctx, ram); // Call to 0x0047ca6c
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
        // This is an unsigned test of new total < limit, and the total is stored at +16 before the
        // branch on either path. Example: limit 100, total 90 and r17 15 give 105, the test yields
        // 0, so sub_0027D0F8 receives the record.
        ctx->SetU64(3, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
        bool beq3 = ((long)ctx->GetS64(3) == (long)(ulong)0UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
        if (!beq3) goto block_5;
        ctx->SetU64(31, 2614832u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0027D0F8(ctx, ram); // Call to 0x0027d0f8
        block_5:
        ctx->SetU64(31, 2614844u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        // sub_0047C954 gets the record's +4 word in r4 and the source in r5; +4 is then read from
        // memory again, so r17 is added to whatever value it holds after the calls.
        sub_0047C954(ctx, ram); // Call to 0x0047c954
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
        block_3:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool beq5 = ((long)ctx->GetS64(2) == (long)(ulong)0UL);
        // r2 is reset to 0x4C0000 before the branch so that block_6 can form the third address
        // from it on either path.
        ctx->SetS32(2, 4980736);
        if (beq5) goto block_6;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        bool beq7 = ((long)ctx->GetS64(2) == (long)(ulong)0UL);
        ctx->SetS32(2, 4980736);
        if (beq7) goto block_6;
        ctx->SetU64(31, 2614888u);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram); // Call to 0x0047ca6c
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
        ctx->SetU64(3, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
        bool beq6 = ((long)ctx->GetS64(3) == (long)(ulong)0UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
        if (!beq6) goto block_16;
        ctx->SetU64(31, 2614924u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0027D0F8(ctx, ram); // Call to 0x0027d0f8
        block_16:
        ctx->SetU64(31, 2614936u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0047C954(ctx, ram); // Call to 0x0047c954
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
        // This is reached when the first gate fails; r2 still holds the loaded field there, so the
        // base is loaded again.
        block_2:
        ctx->SetS32(2, 4980736);
        block_6:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool beq8 = ((long)ctx->GetS64(3) == (long)(ulong)0UL);
        // r18 is repointed from the caller's r5 to the fixed address for the third step.
        ctx->SetS32(18, ctx->GetS32(2) + 1320);
        if (beq8) goto block_12;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        bool bne4 = ((long)ctx->GetS64(2) != (long)(ulong)0UL);
        if (!bne4) goto block_12;
        ctx->SetU64(31, 2614984u);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram); // Call to 0x0047ca6c
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
        ctx->SetU64(3, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
        bool beq4 = ((long)ctx->GetS64(3) == (long)(ulong)0UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
        if (!beq4) goto block_14;
        ctx->SetU64(31, 2615020u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0027D0F8(ctx, ram); // Call to 0x0027d0f8
        block_14:
        ctx->SetU64(31, 2615032u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0047C954(ctx, ram); // Call to 0x0047c954
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
        block_12:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Takes its data address from r5 (r4 is overwritten) and returns at once if it is zero. The
    /// sub_0047CA6C result on that address seeds the remaining count in r18. While the count is
    /// positive, a chunk is moved into the buffer at the stack pointer and scanned.
    /// </summary>
    public static unsafe void sub_0027E720(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027E720u, ctx, ram)) return;
        // The 240-byte frame keeps r31 at +96 and r16–r23 at +112 to +224; bytes below +96 are the
        // work buffer.
        ctx->SetS32(29, ctx->GetS32(29) + (-240));
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
        bool bne5 = ((long)ctx->GetS64(4) != (long)(ulong)0UL);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        if (!bne5) goto block_3;
        ctx->SetU64(31, 2615128u);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram); // Call to 0x0047ca6c
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        bool bgt7 = (ctx->GetS64(18) > 0);
        // r20–r23 hold the constants 125, 62, 123 and 60 across calls; r23 is set before the
        // positivity branch.
        ctx->SetS32(23, 60);
        if (!bgt7) goto block_3;
        ctx->SetS32(22, 123);
        ctx->SetS32(21, 62);
        ctx->SetS32(20, 125);
        block_8:
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2615168u);
        // r17 defaults to 95 and is replaced only when the fresh result, masked to 16 bits, is
        // below 95. Example: a result of 200 keeps 95, while a result of 40 leads to a second call
        // and a chunk of 40.
        ctx->SetS32(17, 95);
        sub_0047CA6C(ctx, ram); // Call to 0x0047ca6c
        ctx->SetU64(2, ctx->GetU64(2) & 65535UL);
        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) < (ulong)95UL ? 1 : 0));
        bool beq8 = ((long)ctx->GetS64(2) == (long)(ulong)0UL);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (beq8) goto block_9;
        ctx->SetU64(31, 2615192u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram); // Call to 0x0047ca6c
        ctx->SetU64(17, ctx->GetU64(2) & 65535UL);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        block_9:
        ctx->SetS32(6, ctx->GetS32(17) + 1);
        // sub_0047C480 is called with the buffer, 0 and r17+1, at most 96, which is exactly the
        // space below the saved r31.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2615216u);
        // r19 is the scan index and restarts at 0 for each chunk.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0047C480(ctx, ram); // Call to 0x0047c480
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2615232u);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_0047CD78 gets the buffer, the current source position and the chunk length.
        sub_0047CD78(ctx, ram); // Call to 0x0047cd78
        // The source advances by the chunk, and remaining minus chunk goes to r17, which becomes
        // r18 before the loop test. Example: 200 remaining becomes 105, then 10.
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(17));
        // This jump is always taken, so the scan starts at its bound test and block_13 runs only
        // while the index is below the bound.
        int switch_on_r2 = 1;
        ctx->SetS32(17, ctx->GetS32(18) - ctx->GetS32(17));
        if (switch_on_r2 != 0) goto block_11;
        block_13:
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
        if (ctx->GetU64(2) == ctx->GetU64(23)) {
        // Once a 60 has been rewritten to 123, this always-taken jump skips the test for 62.
        int switch_on_r21 = 1;
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(22));
        if (switch_on_r21 != 0) goto block_15;
        }
        if (ctx->GetU64(2) == ctx->GetU64(21)) Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(20));
        block_15:
        ctx->SetS32(2, ctx->GetS32(19) + 1);
        // The index wraps at 16 bits, matching the 16-bit mask on the bound.
        ctx->SetU64(19, ctx->GetU64(2) & 65535UL);
        block_11:
        ctx->SetU64(31, 2615292u);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // The bound is recomputed on the buffer at each iteration and masked to 16 bits, so it
        // reflects the buffer after earlier rewrites.
        sub_0047CA6C(ctx, ram); // Call to 0x0047ca6c
        ctx->SetU64(2, ctx->GetU64(2) & 65535UL);
        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(19) < (ulong)ctx->GetU64(2) ? 1 : 0));
        bool bne6 = ((long)ctx->GetS64(2) != (long)(ulong)0UL);
        ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(19));
        if (bne6) goto block_13;
        ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
        // This is a signed test, so the outer loop ends when the remaining count reaches zero or
        // goes negative.
        bool bgt8 = (ctx->GetS64(18) > 0);
        if (bgt8) goto block_8;
        block_3:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// The object in r4 is kept in r17 and the flags in r5 are kept in r16; both registers are
    /// saved in the 48-byte frame with r31 at +0.
    /// </summary>
    public static unsafe void sub_0027E848(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027E848u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-48));
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + 21736);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, 5308416);
        // While sub_00344FF8 runs, the word at +132 holds 0x4C0000+21736; that call gets the word
        // loaded from 0x510000+20124 in r4 and the object in r5.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132u, ctx->GetU32(2));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2615420u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20124u));
        sub_00344FF8(ctx, ram); // Call to 0x00344ff8
        ctx->SetS32(3, 4980736);
        // Only bit 0 of the second argument is used.
        ctx->SetU64(16, ctx->GetU64(16) & 1UL);
        ctx->SetS32(3, ctx->GetS32(3) + (-2192));
        bool beq9 = ((long)ctx->GetS64(16) == (long)(ulong)0UL);
        // After the call, +132 is overwritten with 0x4C0000-2192 whatever the flag, since the
        // store comes before the branch.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132u, ctx->GetU32(3));
        if (beq9) goto block_3;
        ctx->SetU64(31, 2615448u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // With bit 0 set, the object is passed to sub_003C0480 in r4.
        sub_003C0480(ctx, ram); // Call to 0x003c0480
        block_3:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
