/*
 * Five routines work over a table of 28-byte entries, 112 bytes per first index, based at 5963776
 * - 11696, using a MIPS-style register context: register 29 is the stack pointer, 31 the return
 * address, 4 to 11 carry arguments, 2 carries the result and 0 reads as zero. sub_004793F8 clears
 * fields 16, 20 and 24 of the first eight entries, then fills a block at 5963776 - 11200 with code
 * 16 and passes it to sub_00485C18. sub_004796B8 prepares two 128-byte buffers, sends code 1 the
 * same way, and on success fills one entry. sub_004795A0 reads that entry's pointers, advances its
 * counter and stores a new value at entry offset 12, while sub_004794F0 sends code 15 and clears
 * words at 4849664 + 19624 and + 19636. Apart from sub_004798A0, which hands control to
 * sub_004798B8, each routine checks RuntimeDispatcher.CheckEntry first and finishes with OnReturn
 * on register 31.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns in register 2 either 0, when sub_00485C18 reports a negative result, or the word at
    /// block offset 12, which is read after the sub_004894F0, sub_00484F78 and optional
    /// sub_00489540 steps.
    /// </summary>
    public static unsafe void sub_004793F8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the method returns at once and changes no
        // registers or memory.
        if (RuntimeDispatcher.CheckEntry(0x4793F8, ctx, ram)) return;
        (ctx)->SetS32(29, (ctx)->GetS32(29) + (-64));
        (ctx)->SetS32(2, 5963776);
        (ctx)->SetS32(2, (ctx)->GetS32(2) + (-11696));
        // Saves registers 31, 17 and 16 in the 64-byte frame; the epilogue at L_L0 reloads them
        // from the same offsets.
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 48u, (ctx)->GetU64(31));
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 32u, (ctx)->GetU64(17));
        (ctx)->SetS32(5, 5963776);
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 16u, (ctx)->GetU64(16));
        (ctx)->SetS32(2, (ctx)->GetS32(2) + 132);
        (ctx)->SetS32(3, 3);
        // Runs four times, as register 3 goes 3, 2, 1, 0 and then -1 ends the loop, with register
        // 2 stepping 28 bytes each pass.
        do
        {
            // Register 2 starts at base + 132. Adding 4294967180u wraps to a subtraction of 116,
            // so this writes base + 16, and the next stores hit base + 24, + 20, + 128, + 136 and
            // + 132. Each pass therefore clears fields 16 to 24 of entry i in index rows 0 and 1.
            Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(2) + 4294967180u, (ctx)->GetU32(0));
            (ctx)->SetS32(3, (ctx)->GetS32(3) + (-1));
            Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(2) + 4294967188u, (ctx)->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(2) + 4294967184u, (ctx)->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(2) + 4294967292u, (ctx)->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(2) + 4u, (ctx)->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(2), (ctx)->GetU32(0));
            // The test uses register 3 after its decrement, and it is taken before register 2
            // advances, so the last pass still clears the fourth entry.
            bool cond_0 = (ctx)->GetS64(3) >= 0;
            (ctx)->SetS32(2, (ctx)->GetS32(2) + 28);
            if (!cond_0) break;
        } while (true);
        (ctx)->SetS32(2, 4849664);
        (ctx)->SetS32(17, (ctx)->GetS32(5) + (-11200));
        (ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(2) + 19636u));
        (ctx)->SetS32(4, 5963776);
        (ctx)->SetS32(2, 16);
        // Register 17 is the block at 5963776 - 11200. Offset 16 is cleared here, and the next
        // store puts 16 at offset 0, because 4294956096u wraps to -11200 from register 5.
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(17) + 16u, (ctx)->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(5) + 4294956096u, (ctx)->GetU32(2));
        (ctx)->SetS32(4, (ctx)->GetS32(4) + (-11776));
        // Block offset 20 receives the word read from 4849664 + 19636, which sub_004794F0 later
        // clears.
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(17) + 20u, (ctx)->GetU32(3));
        (ctx)->SetS32(5, 1);
        (ctx)->SetU64(6, (ctx)->GetU64(0) + (ctx)->GetU64(0));
        (ctx)->SetU64(7, (ctx)->GetU64(17) + (ctx)->GetU64(0));
        // The stack word at offset 0 is a further argument for sub_00485C18, alongside registers 4
        // to 11: 5963776 - 11776, 1, 0, the block, 128, the block, 128 and 0.
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29), (ctx)->GetU32(0));
        (ctx)->SetS32(8, 128);
        (ctx)->SetU64(9, (ctx)->GetU64(17) + (ctx)->GetU64(0));
        (ctx)->SetS32(10, 128);
        (ctx)->SetU64(31, 4691084ul);
        (ctx)->SetU64(11, (ctx)->GetU64(0) + (ctx)->GetU64(0));
        // sub_004794F0 and sub_004796B8 build the same argument set, differing only in the block's
        // code word.
        sub_00485C18(ctx, ram);
        // The sign is captured before register 2 is reused as a base, so the test sees the call's
        // result.
        bool cond_1 = (ctx)->GetS64(2) >= 0;
        (ctx)->SetS32(2, 4849664);
        if (!cond_1)
        {
            // This jump is always taken, after register 2 is set to 0, so a negative result skips
            // every later step and returns 0.
            int branch_cond_0 = 1;
            (ctx)->SetU64(2, (ctx)->GetU64(0) + (ctx)->GetU64(0));
            if (branch_cond_0 != 0) goto L_L0;
        }
        (ctx)->SetU64(31, 4691108ul);
        // Clears 4849664 + 19632 before sub_004894F0 runs.
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(2) + 19632u, (ctx)->GetU32(0));
        // Its result is kept in register 16 across the sub_00484F78 call, which takes 0x80000000 |
        // 25, 4718592 - 27728 and 0 as arguments.
        sub_004894F0(ctx, ram);
        (ctx)->SetS32(5, 4718592);
        (ctx)->SetS32(4, -2147483648);
        (ctx)->SetU64(16, (ctx)->GetU64(2) + (ctx)->GetU64(0));
        (ctx)->SetS32(5, (ctx)->GetS32(5) + (-27728));
        (ctx)->SetU64(4, (ctx)->GetU64(4) | 25ul);
        (ctx)->SetU64(31, 4691136ul);
        (ctx)->SetU64(6, (ctx)->GetU64(0) + (ctx)->GetU64(0));
        sub_00484F78(ctx, ram);
        (ctx)->SetS32(2, 1);
        // sub_00489540 runs only when the sub_004894F0 result equals 1. Both paths return the word
        // at block offset 12.
        if ((ctx)->GetU64(16) != (ctx)->GetU64(2))
        {
            (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(17) + 12u));
        }
        else
        {
            (ctx)->SetU64(31, 4691156ul);
            sub_00489540(ctx, ram);
            (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(17) + 12u));
        }
// Every path joins here: registers 31, 17 and 16 are restored and the 64-byte frame is released.
L_L0:
        (ctx)->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 48u));
        (ctx)->SetU64(17, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 32u));
        (ctx)->SetU64(16, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 16u));
        (ctx)->SetS32(29, (ctx)->GetS32(29) + 64);
        // Control goes back through the dispatcher using the restored return address.
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31));
    }

    /// <summary>
    /// Returns 1 at once when the word at 4849664 + 19624 is zero. Otherwise it returns 0 on a
    /// negative sub_00485C18 result, or else the word at block offset 12.
    /// </summary>
    public static unsafe void sub_004794F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4794F0, ctx, ram)) return;
        (ctx)->SetS32(29, (ctx)->GetS32(29) + (-64));
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 32u, (ctx)->GetU64(17));
        (ctx)->SetS32(17, 4849664);
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 48u, (ctx)->GetU64(31));
        (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(17) + 19624u));
        // Captured before register 16 is saved, and used only by the branch below.
        bool cond_0 = (ctx)->GetU64(2) != (ctx)->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 16u, (ctx)->GetU64(16));
        // Register 2 is set to 1 before the jump, so this early exit returns 1 without calling
        // anything.
        if (!cond_0)
        {
            int branch_cond_0 = 1;
            (ctx)->SetS32(2, 1);
            if (branch_cond_0 != 0) goto L_L0;
        }
        (ctx)->SetU64(31, 4691228ul);
        (ctx)->SetU64(4, (ctx)->GetU64(0) + (ctx)->GetU64(0));
        // Called with argument 0 before the block is prepared.
        sub_0047A1F8(ctx, ram);
        (ctx)->SetS32(3, 5963776);
        (ctx)->SetS32(2, 15);
        (ctx)->SetS32(16, (ctx)->GetS32(3) + (-11200));
        (ctx)->SetS32(4, 5963776);
        // 4294956096u wraps to -11200, so code 15 lands at the block's offset 0, in the slot where
        // sub_004793F8 writes 16.
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(3) + 4294956096u, (ctx)->GetU32(2));
        (ctx)->SetS32(4, (ctx)->GetS32(4) + (-11776));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29), (ctx)->GetU32(0));
        (ctx)->SetS32(5, 1);
        (ctx)->SetU64(6, (ctx)->GetU64(0) + (ctx)->GetU64(0));
        (ctx)->SetU64(7, (ctx)->GetU64(16) + (ctx)->GetU64(0));
        (ctx)->SetS32(8, 128);
        (ctx)->SetU64(9, (ctx)->GetU64(16) + (ctx)->GetU64(0));
        (ctx)->SetS32(10, 128);
        (ctx)->SetU64(31, 4691288ul);
        (ctx)->SetU64(11, (ctx)->GetU64(0) + (ctx)->GetU64(0));
        // Same argument set as in sub_004793F8; registers 7 and 9 hold the block pointer kept in
        // register 16.
        sub_00485C18(ctx, ram);
        // The sign is saved before register 2 is zeroed, so a negative result returns 0.
        bool cond_1 = (ctx)->GetS64(2) < 0;
        (ctx)->SetU64(2, (ctx)->GetU64(0) + (ctx)->GetU64(0));
        if (!cond_1)
        {
            (ctx)->SetS32(4, -2147483648);
            (ctx)->SetU64(31, 4691308ul);
            (ctx)->SetU64(4, (ctx)->GetU64(4) | 25ul);
            // Takes 0x80000000 | 25 in register 4.
            sub_00484FF0(ctx, ram);
            (ctx)->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 12u));
            (ctx)->SetS32(2, 1);
            // The word at 4849664 + 19624 is cleared only when block offset 12 equals 1, so the
            // next call takes the early return 1.
            if ((ctx)->GetU64(7) == (ctx)->GetU64(2))
            {
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(17) + 19624u, (ctx)->GetU32(0));
            }
            (ctx)->SetS32(3, 4849664);
            (ctx)->SetU64(2, (ctx)->GetU64(7) + (ctx)->GetU64(0));
            // On this path the word at 4849664 + 19636 is always cleared, and the block offset 12
            // value is returned.
            Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(3) + 19636u, (ctx)->GetU32(0));
        }
L_L0:
        (ctx)->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 48u));
        (ctx)->SetU64(17, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 32u));
        (ctx)->SetU64(16, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 16u));
        (ctx)->SetS32(29, (ctx)->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31));
    }

    /// <summary>
    /// Takes a first index in register 4 and a second in register 5. The entry is at base + 112 *
    /// first + 28 * second, so for example (1, 2) gives base + 168.
    /// </summary>
    public static unsafe void sub_004795A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4795A0, ctx, ram)) return;
        (ctx)->SetS32(29, (ctx)->GetS32(29) + (-336));
        (ctx)->SetS32(3, 28);
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 288u, (ctx)->GetU64(18));
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 256u, (ctx)->GetU64(16));
        (ctx)->SetU64(18, (ctx)->GetU64(4) + (ctx)->GetU64(0));
        (ctx)->SetU64(16, (ctx)->GetU64(5) + (ctx)->GetU64(0));
        (ctx)->SetS32(4, 112);
        // Register 4 becomes 112 times the first index. The 28 multiply below sets LO and HI to
        // the sign-extended low and high halves of the 64-bit product, and the sum locates the
        // entry.
        Ps2Mmi.Mult1(ctx, 4, 18, 4);
        long mul_s64_1 = (long)(ctx)->GetS32(16) * (ctx)->GetS32(3);
        (ctx)->LO = unchecked((ulong)(int)mul_s64_1);
        (ctx)->HI = unchecked((ulong)(int)(mul_s64_1 >> 32));
        (ctx)->SetS32(3, (int)mul_s64_1);
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 304u, (ctx)->GetU64(19));
        (ctx)->SetS32(19, 5963776);
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 320u, (ctx)->GetU64(31));
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 272u, (ctx)->GetU64(17));
        (ctx)->SetS32(2, (ctx)->GetS32(19) + (-11696));
        (ctx)->SetS32(3, (ctx)->GetS32(3) + (ctx)->GetS32(4));
        (ctx)->SetS32(5, (ctx)->GetS32(2) + (ctx)->GetS32(3));
        (ctx)->SetU64(2, (ctx)->GetU64(5) + (ctx)->GetU64(0));
        (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(5) + 12u));
        // A zero word at entry offset 12 skips sub_00482900 and goes straight to the refill path.
        bool cond_0 = (ctx)->GetU64(4) == (ctx)->GetU64(0);
        (ctx)->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(2) + 4u));
        if (!cond_0)
        {
            (ctx)->SetU64(31, 4691448ul);
            // Called with the existing offset 12 value. A non-negative result leaves the entry
            // unchanged and ends through L_L0 with 0.
            sub_00482900(ctx, ram);
            bool cond_1 = (ctx)->GetS64(2) >= 0;
            (ctx)->SetS32(2, 4849664);
            // Register 2 holds 4849664 at L_L0, so the word read there is at 4849664 + 19628.
            if (cond_1) goto L_L0;
        }
        (ctx)->SetS32(7, 28);
        (ctx)->SetS32(3, 112);
        // The index is recomputed because register 18 is overwritten with it. Register 17 still
        // holds the entry's offset 4 pointer.
        long mul_s64_2 = (long)(ctx)->GetS32(16) * (ctx)->GetS32(7);
        (ctx)->LO = unchecked((ulong)(int)mul_s64_2);
        (ctx)->HI = unchecked((ulong)(int)(mul_s64_2 >> 32));
        (ctx)->SetS32(7, (int)mul_s64_2);
        // The counter at that pointer goes up by one. Its low bit times 32 picks the half to use:
        // counter 0 becomes 1 and uses entry offset 8 plus 32, and 1 becomes 2 and uses offset 8
        // plus 0.
        Ps2Mmi.Mult1(ctx, 3, 18, 3);
        (ctx)->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(17)));
        (ctx)->SetS32(19, (ctx)->GetS32(19) + (-11696));
        (ctx)->SetU64(4, (ctx)->GetU64(17) + (ctx)->GetU64(0));
        (ctx)->SetS32(5, (ctx)->GetS32(17) + 31);
        (ctx)->SetS32(6, (ctx)->GetS32(6) + 1);
        (ctx)->SetS32(18, (ctx)->GetS32(7) + (ctx)->GetS32(3));
        (ctx)->SetU64(2, (ctx)->GetU64(6) & 1ul);
        (ctx)->SetS32(3, (ctx)->GetS32(19) + (ctx)->GetS32(18));
        (ctx)->SetS32(2, (int)((ctx)->GetU32(2) << 5));
        (ctx)->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(3) + 8u));
        // The new counter is stored before sub_00482D10, which receives the pointer and the
        // pointer plus 31.
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(17), (ctx)->GetU32(6));
        (ctx)->SetU64(31, 4691524ul);
        (ctx)->SetS32(16, (ctx)->GetS32(16) + (ctx)->GetS32(2));
        sub_00482D10(ctx, ram);
        (ctx)->SetS32(2, 32);
        // Builds a 16-byte record at the stack pointer (pointer, chosen address, 32, 0) and passes
        // its address with count 1 to sub_00482920.
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 4u, (ctx)->GetU32(16));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29), (ctx)->GetU32(17));
        (ctx)->SetU64(4, (ctx)->GetU64(29) + (ctx)->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 8u, (ctx)->GetU32(2));
        (ctx)->SetS32(5, 1);
        (ctx)->SetU64(31, 4691556ul);
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 12u, (ctx)->GetU32(0));
        sub_00482920(ctx, ram);
        (ctx)->SetU64(4, (ctx)->GetU64(2) + (ctx)->GetU64(0));
        // A non-zero result is stored into the entry at L_L1 and the method returns 1. Zero falls
        // through to L_L0 and returns 0.
        bool cond_2 = (ctx)->GetU64(4) != (ctx)->GetU64(0);
        (ctx)->SetS32(3, (ctx)->GetS32(19) + (ctx)->GetS32(18));
        if (cond_2) goto L_L1;
        (ctx)->SetS32(2, 4849664);
// Shared with the early exit after sub_00482900.
L_L0:
        (ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(2) + 19628u));
        bool cond_3 = (ctx)->GetU64(3) == (ctx)->GetU64(0);
        (ctx)->SetS32(4, 5308416);
        if (!cond_3)
        {
            (ctx)->SetU64(31, 4691592ul);
            (ctx)->SetS32(4, (ctx)->GetS32(4) + -28168);
            // Runs only when the word at 4849664 + 19628 is non-zero, with 5308416 - 28168 in
            // register 4.
            sub_00484B68(ctx, ram);
        }
        // Always taken, after register 2 is set to 0.
        int branch_cond_0 = 1;
        (ctx)->SetU64(2, (ctx)->GetU64(0) + (ctx)->GetU64(0));
        if (branch_cond_0 != 0) goto L_L2;
L_L1:
        (ctx)->SetS32(2, 1);
        // Register 3 is the entry address, computed before the branch, and register 4 is the
        // sub_00482920 result.
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(3) + 12u, (ctx)->GetU32(4));
L_L2:
        (ctx)->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 320u));
        (ctx)->SetU64(19, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 304u));
        (ctx)->SetU64(18, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 288u));
        (ctx)->SetU64(17, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 272u));
        (ctx)->SetU64(16, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 256u));
        (ctx)->SetS32(29, (ctx)->GetS32(29) + 336);
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31));
    }

    /// <summary>
    /// Takes a first index, a second index and an address in registers 4, 5 and 6. It returns 0 on
    /// any rejection, and otherwise the word at block offset 12 after the entry has been filled.
    /// </summary>
    public static unsafe void sub_004796B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4796B8, ctx, ram)) return;
        (ctx)->SetS32(29, (ctx)->GetS32(29) + (-176));
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 80u, (ctx)->GetU64(20));
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 64u, (ctx)->GetU64(19));
        (ctx)->SetU64(20, (ctx)->GetU64(6) + (ctx)->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 48u, (ctx)->GetU64(18));
        (ctx)->SetU64(19, (ctx)->GetU64(4) + (ctx)->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 160u, (ctx)->GetU64(31));
        (ctx)->SetU64(18, (ctx)->GetU64(5) + (ctx)->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 144u, (ctx)->GetU64(30));
        (ctx)->SetU64(2, (ctx)->GetU64(20) & 63ul);
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 128u, (ctx)->GetU64(23));
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 112u, (ctx)->GetU64(22));
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 96u, (ctx)->GetU64(21));
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 32u, (ctx)->GetU64(17));
        // An address whose low six bits are non-zero is rejected: 0x1040 passes and 0x1044 does
        // not.
        bool cond_0 = (ctx)->GetU64(2) == (ctx)->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 16u, (ctx)->GetU64(16));
        // This branch always returns 0. sub_00484B68 runs only if 4849664 + 19628 is non-zero,
        // getting 5308416 - 28136 and the rejected address.
        if (!cond_0)
        {
            (ctx)->SetS32(2, 4849664);
            (ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(2) + 19628u));
            bool cond_1 = (ctx)->GetU64(3) == (ctx)->GetU64(0);
            (ctx)->SetS32(4, 5308416);
            if (cond_1) goto L_L0;
            (ctx)->SetU64(5, (ctx)->GetU64(20) + (ctx)->GetU64(0));
            (ctx)->SetU64(31, 4691732ul);
            (ctx)->SetS32(4, (ctx)->GetS32(4) + -28136);
            sub_00484B68(ctx, ram);
            int branch_cond_0 = 1;
            (ctx)->SetU64(2, (ctx)->GetU64(0) + (ctx)->GetU64(0));
            if (branch_cond_0 != 0) goto L_L2;
        }
        (ctx)->SetS32(4, 28);
        (ctx)->SetS32(3, 112);
        // Computes the entry offset as 112 * first + 28 * second, matching sub_004795A0.
        Ps2Mmi.Mult1(ctx, 3, 19, 3);
        long mul_s64_1 = (long)(ctx)->GetS32(18) * (ctx)->GetS32(4);
        (ctx)->LO = unchecked((ulong)(int)mul_s64_1);
        (ctx)->HI = unchecked((ulong)(int)(mul_s64_1 >> 32));
        (ctx)->SetS32(4, (int)mul_s64_1);
        (ctx)->SetS32(30, 5963776);
        (ctx)->SetS32(5, 1);
        (ctx)->SetS32(2, (ctx)->GetS32(30) + (-11696));
        (ctx)->SetS32(4, (ctx)->GetS32(4) + (ctx)->GetS32(3));
        (ctx)->SetS32(2, (ctx)->GetS32(2) + (ctx)->GetS32(4));
        (ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(2) + 16u));
        // An entry whose offset 16 already holds 1 is rejected with 0. sub_00484B68 gets 5308416 -
        // 28088 and both indices, when 19628 is set.
        bool cond_2 = (ctx)->GetU64(3) != (ctx)->GetU64(5);
        (ctx)->SetU64(16, (ctx)->GetU64(20) + (ctx)->GetU64(0));
        if (!cond_2)
        {
            (ctx)->SetS32(2, 4849664);
            (ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(2) + 19628u));
            bool cond_3 = (ctx)->GetU64(3) == (ctx)->GetU64(0);
            (ctx)->SetS32(4, 5308416);
            if (cond_3) goto L_L0;
            (ctx)->SetU64(5, (ctx)->GetU64(19) + (ctx)->GetU64(0));
            (ctx)->SetS32(4, (ctx)->GetS32(4) + -28088);
            (ctx)->SetU64(31, 4691820ul);
            (ctx)->SetU64(6, (ctx)->GetU64(18) + (ctx)->GetU64(0));
            sub_00484B68(ctx, ram);
            int branch_cond_1 = 1;
            (ctx)->SetU64(2, (ctx)->GetU64(0) + (ctx)->GetU64(0));
            if (branch_cond_1 != 0) goto L_L2;
        }
        (ctx)->SetS32(23, 5963776);
        (ctx)->SetS32(22, 5);
        (ctx)->SetS32(21, 2);
        (ctx)->SetS32(17, 1);
        // Two passes, as register 17 goes 1, 0 and then -1, each preparing a 128-byte area that
        // starts at the given address.
        do
        {
            Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 88u, (ctx)->GetU32(0));
            (ctx)->SetU64(4, (ctx)->GetU64(16) + (ctx)->GetU64(0));
            // Per area, offsets 112 and 113 get bytes 5 and 2, offset 103 is cleared, and words 88
            // and 96 are cleared around the call.
            Ps2Memory.Write8(ctx, ram, (ctx)->GetU32(16) + 112u, (byte)(ctx)->GetU32(22));
            (ctx)->SetS32(5, 255);
            Ps2Memory.Write8(ctx, ram, (ctx)->GetU32(16) + 113u, (byte)(ctx)->GetU32(21));
            (ctx)->SetS32(6, 32);
            Ps2Memory.Write8(ctx, ram, (ctx)->GetU32(16) + 103u, (byte)(ctx)->GetU32(0));
            (ctx)->SetU64(31, 4691884ul);
            (ctx)->SetS32(17, (ctx)->GetS32(17) + -1);
            // Called with the area, 255 and 32.
            sub_0047C480(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 96u, (ctx)->GetU32(0));
            bool cond_4 = (ctx)->GetS64(17) >= 0;
            (ctx)->SetS32(16, (ctx)->GetS32(16) + 128);
            if (!cond_4) break;
        } while (true);
        (ctx)->SetS32(17, 1);
        (ctx)->SetS32(16, (ctx)->GetS32(23) + -11200);
        // Code 1 goes into the block's offset 0, followed by the two indices at offsets 4 and 8
        // and the address at offset 16.
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(23) + 4294956096u, (ctx)->GetU32(17));
        (ctx)->SetS32(4, 5963776);
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 4u, (ctx)->GetU32(19));
        (ctx)->SetS32(4, (ctx)->GetS32(4) + -11776);
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 8u, (ctx)->GetU32(18));
        (ctx)->SetS32(5, 1);
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 16u, (ctx)->GetU32(20));
        (ctx)->SetU64(6, (ctx)->GetU64(0) + (ctx)->GetU64(0));
        (ctx)->SetU64(7, (ctx)->GetU64(16) + (ctx)->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29), (ctx)->GetU32(0));
        (ctx)->SetS32(8, 128);
        (ctx)->SetU64(9, (ctx)->GetU64(16) + (ctx)->GetU64(0));
        (ctx)->SetS32(10, 128);
        (ctx)->SetU64(31, 4691964ul);
        (ctx)->SetU64(11, (ctx)->GetU64(0) + (ctx)->GetU64(0));
        // Same argument set as the other two senders. A negative result returns 0 through L_L0.
        sub_00485C18(ctx, ram);
        bool cond_5 = (ctx)->GetS64(2) >= 0;
        (ctx)->SetS32(3, 28);
        // Register 3 is preset to 28 for the entry offset multiply at L_L1.
        if (cond_5) goto L_L1;
L_L0:
        int branch_cond_2 = 1;
        (ctx)->SetU64(2, (ctx)->GetU64(0) + (ctx)->GetU64(0));
        if (branch_cond_2 != 0) goto L_L2;
L_L1:
        (ctx)->SetS32(7, 112);
        // Register 6 becomes 5963776 - 11456 + 128 * first + 32 * second, a 32-byte slot whose
        // first word is zeroed. This is the counter that sub_004795A0 increments.
        Ps2Mmi.Mult1(ctx, 7, 19, 7);
        long mul_s64_2 = (long)(ctx)->GetS32(18) * (ctx)->GetS32(3);
        (ctx)->LO = unchecked((ulong)(int)mul_s64_2);
        (ctx)->HI = unchecked((ulong)(int)(mul_s64_2 >> 32));
        (ctx)->SetS32(3, (int)mul_s64_2);
        (ctx)->SetS32(2, 5963776);
        (ctx)->SetS32(5, (int)((ctx)->GetU32(18) << 5));
        (ctx)->SetS32(2, (ctx)->GetS32(2) + -11456);
        (ctx)->SetS32(4, (ctx)->GetS32(30) + (-11696));
        (ctx)->SetS32(5, (ctx)->GetS32(5) + (ctx)->GetS32(2));
        (ctx)->SetS32(6, (int)((ctx)->GetU32(19) << 7));
        (ctx)->SetS32(3, (ctx)->GetS32(3) + (ctx)->GetS32(7));
        (ctx)->SetS32(6, (ctx)->GetS32(6) + (ctx)->GetS32(5));
        (ctx)->SetS32(2, (ctx)->GetS32(4) + (ctx)->GetS32(3));
        (ctx)->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 20u));
        // The entry is filled as follows: offset 16 = 1, offset 12 = 0, offset 8 = block offset
        // 20, offset 0 = the address, offset 4 = the slot.
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(2) + 16u, (ctx)->GetU32(17));
        (ctx)->SetU64(5, (ctx)->GetU64(2) + (ctx)->GetU64(0));
        (ctx)->SetU64(7, (ctx)->GetU64(2) + (ctx)->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(6), (ctx)->GetU32(0));
        (ctx)->SetS32(2, (ctx)->GetS32(3) + (ctx)->GetS32(4));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(5) + 12u, (ctx)->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(7) + 8u, (ctx)->GetU32(8));
        (ctx)->SetU64(4, (ctx)->GetU64(5) + (ctx)->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(2), (ctx)->GetU32(20));
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(4) + 4u, (ctx)->GetU32(6));
        (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 12u));
// Restores the ten saved registers and releases the 176-byte frame on every path.
L_L2:
        (ctx)->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 160u));
        (ctx)->SetU64(30, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 144u));
        (ctx)->SetU64(23, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 128u));
        (ctx)->SetU64(22, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 112u));
        (ctx)->SetU64(21, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 96u));
        (ctx)->SetU64(20, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 80u));
        (ctx)->SetU64(19, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 64u));
        (ctx)->SetU64(18, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 48u));
        (ctx)->SetU64(17, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 32u));
        (ctx)->SetU64(16, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 16u));
        (ctx)->SetS32(29, (ctx)->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31));
    }

    /// <summary>
    /// Loads register 3 with 112 * first, register 4 with 28 * second and register 2 with 5963776,
    /// then passes control to sub_004798B8. It has no frame and no OnReturn, so returning is left
    /// to that method.
    /// </summary>
    public static unsafe void sub_004798A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4798A0, ctx, ram)) return;
        (ctx)->SetU64(7, (ctx)->GetU64(4) + (ctx)->GetU64(0));
        (ctx)->SetS32(3, 112);
        (ctx)->SetS32(4, 28);
        // The first argument is also kept in register 7 for sub_004798B8.
        Ps2Mmi.Mult1(ctx, 3, 7, 3);
        long mul_s64_1 = (long)(ctx)->GetS32(5) * (ctx)->GetS32(4);
        (ctx)->LO = unchecked((ulong)(int)mul_s64_1);
        (ctx)->HI = unchecked((ulong)(int)(mul_s64_1 >> 32));
        (ctx)->SetS32(4, (int)mul_s64_1);
        (ctx)->SetS32(2, 5963776);
        sub_004798B8(ctx, ram);
    }

}
