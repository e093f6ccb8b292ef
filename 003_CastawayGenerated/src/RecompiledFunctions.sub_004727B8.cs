/*
 * Up to four times, this calls sub_00473948, writes a fixed word (0x38000000 or 0x3C000000) to
 * 0x10002000, rewrites fields 2088 and 2092 of the block passed in register 4, calls sub_004735B8,
 * and samples 0x10002020 and 0x10002030. Samples one and three are signed 16-bit steps applied to
 * the two words at the pointer passed in register 5. Each step uses a shift count from register 7
 * or 8 and an optional correction from sub_00473738, then folds the sum back by twice 16<<shift
 * when it leaves range. When register 9 is nonzero, samples two and four are stored unchanged to
 * the two words at the pointer in register 6. Registers 10 and 11 add halve-then-double variants,
 * and all saved registers are restored from a 160-byte frame on exit.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Function at 0x4727B8. Recompiled from MIPS.</summary>
    public static void sub_004727B8(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true, the function returns at once, before any frame is built or
        // any register is changed.
        if (RuntimeDispatcher.CheckEntry(/*entry*/ (4663224u), ctx, ram)) { return; }
        // Opens a 160-byte frame. Each saved register gets an 8-byte slot and is reloaded at the
        // end, so registers 16–23, 30 and 31 reach the caller unchanged.
        ctx->SetS32(29, ctx->GetS32(29) + -160); // Addiu
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(17)); // Sd
        // Arguments move into saved registers, interleaved with the stores, because registers 4–7
        // are reused below for call arguments and scratch: 4→17 (block), 5→19 (word pair), 6→30
        // (output pair), 7→18 and 8→20 (shift counts), 9→23, 10→22, 11→21 (flags). A Daddu with
        // register 0 is a plain copy.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0))); // Daddu
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetU64(30)); // Sd
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetU64(23)); // Sd
        ctx->SetU64(30, (ctx->GetU64(6) + ctx->GetU64(0))); // Daddu
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetU64(22)); // Sd
        ctx->SetU64(23, (ctx->GetU64(9) + ctx->GetU64(0))); // Daddu
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetU64(21)); // Sd
        ctx->SetU64(22, (ctx->GetU64(10) + ctx->GetU64(0))); // Daddu
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetU64(20)); // Sd
        ctx->SetU64(21, (ctx->GetU64(11) + ctx->GetU64(0))); // Daddu
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetU64(19)); // Sd
        ctx->SetU64(20, (ctx->GetU64(8) + ctx->GetU64(0))); // Daddu
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(18)); // Sd
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0))); // Daddu
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetU64(31)); // Sd
        ctx->SetU64(18, (ctx->GetU64(7) + ctx->GetU64(0))); // Daddu
        // Before each call, register 31 gets the address just after the call site, as a
        // jump-and-link would. The caller's own value is restored from offset 144 at the end.
        ctx->SetU64(31, (4663304ul)); // Lui
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(16)); // Sd
        // Register 4 has not changed since entry, so sub_00473948 receives the block base.
        sub_00473948(ctx, ram); // Jal /* sub_00473948 */
        // Builds 0x10002000 (0x10000000 | 0x2000) and stores 0x38000000 there. Register 5 is
        // readied with 0x30000000 for block+2092.
        ctx->SetS32(2, 268435456); // Lui
        ctx->SetS32(3, 939524096); // Lui
        ctx->SetU64(2, (ctx->GetU64(2) | 8192ul)); // Ori
        ctx->SetS32(5, 805306368); // Lui
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3)); // Sw
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // Daddu
        // The word at block+2088 is cleared and block+2092 is set before sub_004735B8 runs with
        // the block in register 4. The same prelude precedes every call to it.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 2088u), ctx->GetU32(0)); // Sw
        ctx->SetU64(31, (4663340ul)); // Lui
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 2092u), ctx->GetU32(5)); // Sw
        sub_004735B8(ctx, ram); // Jal /* sub_004735B8 */
        // The result of sub_004735B8 is kept in register 6, and its low 16 bits become the sample.
        ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0))); // Daddu
        // Reads a word from 0x10002020 and a doubleword from 0x10002030. The doubleword's sign
        // decides what goes to block+2124.
        ctx->SetS32(3, 268435456); // Lui
        ctx->SetS32(2, 268435456); // Lui
        ctx->SetU64(3, (ctx->GetU64(3) | 8240ul)); // Ori
        ctx->SetU64(2, (ctx->GetU64(2) | 8224ul)); // Ori
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // Lw
        ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3))); // Ld
        // Shifting left and then arithmetically right by 32 sign-extends the doubleword's low
        // half, and that value is stored at block+2120.
        ctx->SetU64(2, (ctx->GetU64(4) << 32)); // Dsll32
        ctx->SetS64(2, (ctx->GetS64(2) >> 32)); // Dsra32
        // The test is on the full 64-bit doubleword, so only bit 63 decides it.
        bool branchCondition = (ctx->GetS64(4) >= 0L); // Bgez
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 2120u), ctx->GetU32(2)); // Sw
        if (!branchCondition)
        {
            // If the doubleword is negative, block+2124 gets (0 − (w & 31)) & 31, where w is the
            // word from 0x10002020. For example, w&31 = 5 gives 27, and w&31 = 0 gives 0.
            // Otherwise it gets 32.
            ctx->SetU64(2, (ctx->GetU64(5) & 31ul)); // Andi
            ctx->SetS32(2, (ctx->GetS32(0) - ctx->GetS32(2))); // Subu
            // The flag is constant, so the jump always happens, the assignment of 32 is skipped
            // and the masked value is kept.
            int nullifiedBranch = 1;
            ctx->SetU64(2, (ctx->GetU64(2) & 31ul)); // Andi
            if (nullifiedBranch != 0) goto L0;
        }
        ctx->SetS32(2, 32); // Addiu
        L0:
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 2124u), ctx->GetU32(2)); // Sw
        ctx->SetU64(3, (ctx->GetU64(6) & 65535ul)); // Andi
        ctx->SetU64(2, (ctx->GetU64(6) << 32)); // Dsll32
        ctx->SetS64(2, (ctx->GetS64(2) >> 32)); // Dsra32
        ctx->SetU64(2, ((ulong)(ctx->GetU64(2) < 1ul ? 1 : 0))); // Sltiu
        // Shifting left 16 and arithmetically right 16 sign-extends the low half, so 0xFFFE
        // becomes -2. The sample stays in register 16 across the next call.
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 16)); // Sll
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 300u), ctx->GetU32(2)); // Sw
        // The correction comes from sub_00473738 only when the shift count in register 18 and the
        // sample are both nonzero; otherwise register 5 is 0. Register 5 is zeroed before the
        // sample test, so the early jump to L1 also leaves it 0.
        bool branchCondition_1 = (ctx->GetU64(18) == ctx->GetU64(0)); // Beq
        ctx->SetS32(16, (ctx->GetS32(3) >> 16)); // Sra
        if (!branchCondition_1)
        {
            bool branchCondition_2 = (ctx->GetU64(16) == ctx->GetU64(0)); // Beq
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); // Daddu
            if (branchCondition_2) goto L1;
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // Daddu
            ctx->SetU64(31, (4663460ul)); // Lui
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0))); // Daddu
            // Arguments are the block in register 4 and the shift count in register 5. The result
            // in register 2 becomes the correction.
            sub_00473738(ctx, ram); // Jal /* sub_00473738 */
            int nullifiedBranch_1 = 1;
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0))); // Daddu
            if (nullifiedBranch_1 != 0) goto L1;
        }
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); // Daddu
        L1:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); // Lw
        ctx->SetS32(2, 16); // Addiu
        ctx->SetS32(6, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(18) & 31))); // Sllv
        ctx->SetS32(3, (ctx->GetS32(4) >> 1)); // Sra
        bool branchCondition_3 = (ctx->GetS64(16) <= 0L); // Blez
        // If register 21 is nonzero, the word is halved by an arithmetic shift before the update,
        // and the matching doubling is chosen at L3.
        if (ctx->GetU64(21) != 0ul) { ctx->SetU64(4, (ctx->GetU64(3))); } // Movn
        // For a positive sample s: new = word + 1 + ((s − 1) << shift) + correction, and if new >=
        // limit, 2·limit is subtracted once. Example: shift 1, s = 3, correction 0, word 10 gives
        // 10 + 1 + 4 = 15, which is under 32 and stays 15.
        if (!branchCondition_3)
        {
            ctx->SetS32(2, (ctx->GetS32(16) + -1)); // Addiu
            ctx->SetS32(4, (ctx->GetS32(4) + 1)); // Addiu
            ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(18) & 31))); // Sllv
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5))); // Addu
            ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(2))); // Addu
            // Both operands came from 32-bit sign-extending operations, so this 64-bit signed
            // compare matches a signed 32-bit one.
            ctx->SetU64(3, ((ulong)(ctx->GetS64(4) < ctx->GetS64(6) ? 1 : 0))); // Slt
            bool branchCondition_4 = (ctx->GetU64(3) != ctx->GetU64(0)); // Bne
            // The doubled value is put in register 2 before the branch, so the jump straight to L3
            // already has the halved-mode result.
            ctx->SetS32(2, (int)(ctx->GetU32(4) << 1)); // Sll
            if (branchCondition_4) goto L3;
            ctx->SetS32(2, (int)(ctx->GetU32(6) << 1)); // Sll
            int nullifiedBranch_2 = 1;
            ctx->SetS32(4, (ctx->GetS32(4) - ctx->GetS32(2))); // Subu
            if (nullifiedBranch_2 != 0) goto L2;
        }
        // A zero sample arrives here with register 16 >= 0 and jumps to L3, leaving the word
        // unstepped. If register 21 is set, halving then doubling still drops its low bit (7 → 3 →
        // 6).
        bool branchCondition_5 = (ctx->GetS64(16) >= 0L); // Bgez
        ctx->SetS32(2, (int)(ctx->GetU32(4) << 1)); // Sll
        if (branchCondition_5) goto L3;
        // For a negative sample s, ~s equals −s − 1, so new = word − 1 − ((−s − 1) << shift) −
        // correction. If new < −limit, 2·limit is added once. Example: shift 1, s = −2, correction
        // 0, word 10 gives 10 − 1 − 2 = 7.
        ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(16))); // Nor
        ctx->SetS32(4, (ctx->GetS32(4) + -1)); // Addiu
        ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(18) & 31))); // Sllv
        ctx->SetS32(3, (ctx->GetS32(0) - ctx->GetS32(6))); // Subu
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5))); // Addu
        ctx->SetS32(4, (ctx->GetS32(4) - ctx->GetS32(2))); // Subu
        ctx->SetU64(3, ((ulong)(ctx->GetS64(4) < ctx->GetS64(3) ? 1 : 0))); // Slt
        bool branchCondition_6 = (ctx->GetU64(3) == ctx->GetU64(0)); // Beq
        ctx->SetS32(2, (int)(ctx->GetU32(6) << 1)); // Sll
        if (!branchCondition_6)
        {
            ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(2))); // Addu
        }
        // L2 doubles the stepped value for halved mode, and both the positive-overflow and the
        // negative paths meet here.
        L2:
        ctx->SetS32(2, (int)(ctx->GetU32(4) << 1)); // Sll
        L3:
        if (ctx->GetU64(21) == 0ul) { ctx->SetU64(2, (ctx->GetU64(4))); } // Movz
        // If register 23 is nonzero, a second sample is taken with 0x3C000000 written to
        // 0x10002000. Its sign-extended 16 bits go unchanged to the first word of the output pair
        // in register 30, with no step, wrap or correction.
        bool branchCondition_7 = (ctx->GetU64(23) == ctx->GetU64(0)); // Beq
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2)); // Sw
        if (!branchCondition_7)
        {
            ctx->SetU64(31, (4663612ul)); // Lui
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // Daddu
            sub_00473948(ctx, ram); // Jal /* sub_00473948 */
            ctx->SetS32(2, 268435456); // Lui
            ctx->SetS32(3, 1006632960); // Lui
            ctx->SetU64(2, (ctx->GetU64(2) | 8192ul)); // Ori
            ctx->SetS32(5, 805306368); // Lui
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3)); // Sw
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // Daddu
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 2088u), ctx->GetU32(0)); // Sw
            ctx->SetU64(31, (4663648ul)); // Lui
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 2092u), ctx->GetU32(5)); // Sw
            sub_004735B8(ctx, ram); // Jal /* sub_004735B8 */
            ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0))); // Daddu
            ctx->SetS32(3, 268435456); // Lui
            ctx->SetS32(2, 268435456); // Lui
            ctx->SetU64(3, (ctx->GetU64(3) | 8240ul)); // Ori
            ctx->SetU64(2, (ctx->GetU64(2) | 8224ul)); // Ori
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // Lw
            ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3))); // Ld
            ctx->SetU64(2, (ctx->GetU64(4) << 32)); // Dsll32
            ctx->SetS64(2, (ctx->GetS64(2) >> 32)); // Dsra32
            bool branchCondition_8 = (ctx->GetS64(4) >= 0L); // Bgez
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 2120u), ctx->GetU32(2)); // Sw
            if (!branchCondition_8)
            {
                ctx->SetU64(2, (ctx->GetU64(5) & 31ul)); // Andi
                ctx->SetS32(2, (ctx->GetS32(0) - ctx->GetS32(2))); // Subu
                int nullifiedBranch_3 = 1;
                ctx->SetU64(2, (ctx->GetU64(2) & 31ul)); // Andi
                if (nullifiedBranch_3 != 0) goto L4;
            }
            ctx->SetS32(2, 32); // Addiu
            L4:
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 2124u), ctx->GetU32(2)); // Sw
            ctx->SetU64(3, (ctx->GetU64(6) & 65535ul)); // Andi
            ctx->SetU64(2, (ctx->GetU64(6) << 32)); // Dsll32
            ctx->SetS64(2, (ctx->GetS64(2) >> 32)); // Dsra32
            ctx->SetU64(2, ((ulong)(ctx->GetU64(2) < 1ul ? 1 : 0))); // Sltiu
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 16)); // Sll
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 300u), ctx->GetU32(2)); // Sw
            ctx->SetS32(3, (ctx->GetS32(3) >> 16)); // Sra
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(3)); // Sw
        }
        // The third sample always uses 0x38000000 and drives the second word's update. Block+2120,
        // +2124 and +300 are overwritten again.
        ctx->SetU64(31, (4663756ul)); // Lui
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // Daddu
        sub_00473948(ctx, ram); // Jal /* sub_00473948 */
        ctx->SetS32(2, 268435456); // Lui
        ctx->SetS32(3, 939524096); // Lui
        ctx->SetU64(2, (ctx->GetU64(2) | 8192ul)); // Ori
        ctx->SetS32(5, 805306368); // Lui
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3)); // Sw
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // Daddu
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 2088u), ctx->GetU32(0)); // Sw
        ctx->SetU64(31, (4663792ul)); // Lui
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 2092u), ctx->GetU32(5)); // Sw
        sub_004735B8(ctx, ram); // Jal /* sub_004735B8 */
        ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0))); // Daddu
        ctx->SetS32(3, 268435456); // Lui
        ctx->SetS32(2, 268435456); // Lui
        ctx->SetU64(3, (ctx->GetU64(3) | 8240ul)); // Ori
        ctx->SetU64(2, (ctx->GetU64(2) | 8224ul)); // Ori
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // Lw
        ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3))); // Ld
        ctx->SetU64(2, (ctx->GetU64(4) << 32)); // Dsll32
        ctx->SetS64(2, (ctx->GetS64(2) >> 32)); // Dsra32
        bool branchCondition_9 = (ctx->GetS64(4) >= 0L); // Bgez
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 2120u), ctx->GetU32(2)); // Sw
        if (!branchCondition_9)
        {
            ctx->SetU64(2, (ctx->GetU64(5) & 31ul)); // Andi
            ctx->SetS32(2, (ctx->GetS32(0) - ctx->GetS32(2))); // Subu
            int nullifiedBranch_4 = 1;
            ctx->SetU64(2, (ctx->GetU64(2) & 31ul)); // Andi
            if (nullifiedBranch_4 != 0) goto L5;
        }
        ctx->SetS32(2, 32); // Addiu
        L5:
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 2124u), ctx->GetU32(2)); // Sw
        ctx->SetU64(3, (ctx->GetU64(6) & 65535ul)); // Andi
        ctx->SetU64(2, (ctx->GetU64(6) << 32)); // Dsll32
        ctx->SetS64(2, (ctx->GetS64(2) >> 32)); // Dsra32
        ctx->SetU64(2, ((ulong)(ctx->GetU64(2) < 1ul ? 1 : 0))); // Sltiu
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 16)); // Sll
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 300u), ctx->GetU32(2)); // Sw
        // Uses the same correction rule, now gated by the shift count in register 20. If either
        // test fails, control falls through to the zeroing of register 5.
        bool branchCondition_10 = (ctx->GetU64(20) == ctx->GetU64(0)); // Beq
        ctx->SetS32(16, (ctx->GetS32(3) >> 16)); // Sra
        if (!branchCondition_10)
        {
            bool branchCondition_11 = (ctx->GetU64(16) == ctx->GetU64(0)); // Beq
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // Daddu
            if (!branchCondition_11)
            {
                ctx->SetU64(31, (4663908ul)); // Lui
                ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0))); // Daddu
                sub_00473738(ctx, ram); // Jal /* sub_00473738 */
                int nullifiedBranch_5 = 1;
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0))); // Daddu
                if (nullifiedBranch_5 != 0) goto L6;
            }
        }
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); // Daddu
        L6:
        bool branchCondition_12 = (ctx->GetU64(22) == ctx->GetU64(0)); // Beq
        if (!branchCondition_12)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u)); // Lw
            ctx->SetS32(2, (ctx->GetS32(2) >> 1)); // Sra
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 4u), ctx->GetU32(2)); // Sw
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u)); // Lw
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u)); // Lw
        }
        ctx->SetS32(2, 16); // Addiu
        // The limit is now 16 << (register 20 & 31), register 7 holds the destination pointer+4,
        // and the positive, zero and negative cases follow the first word's rules.
        ctx->SetS32(6, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(20) & 31))); // Sllv
        ctx->SetS32(7, (ctx->GetS32(19) + 4)); // Addiu
        ctx->SetS32(2, (ctx->GetS32(4) >> 1)); // Sra
        bool branchCondition_13 = (ctx->GetS64(16) <= 0L); // Blez
        if (ctx->GetU64(21) != 0ul) { ctx->SetU64(4, (ctx->GetU64(2))); } // Movn
        if (!branchCondition_13)
        {
            ctx->SetS32(2, (ctx->GetS32(16) + -1)); // Addiu
            ctx->SetS32(4, (ctx->GetS32(4) + 1)); // Addiu
            ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(20) & 31))); // Sllv
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5))); // Addu
            ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(2))); // Addu
            ctx->SetU64(3, ((ulong)(ctx->GetS64(4) < ctx->GetS64(6) ? 1 : 0))); // Slt
            bool branchCondition_14 = (ctx->GetU64(3) != ctx->GetU64(0)); // Bne
            ctx->SetS32(2, (int)(ctx->GetU32(4) << 1)); // Sll
            if (branchCondition_14) goto L8;
            ctx->SetS32(2, (int)(ctx->GetU32(6) << 1)); // Sll
            int nullifiedBranch_6 = 1;
            ctx->SetS32(4, (ctx->GetS32(4) - ctx->GetS32(2))); // Subu
            if (nullifiedBranch_6 != 0) goto L7;
        }
        bool branchCondition_15 = (ctx->GetS64(16) >= 0L); // Bgez
        ctx->SetS32(2, (int)(ctx->GetU32(4) << 1)); // Sll
        if (branchCondition_15) goto L8;
        ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(16))); // Nor
        ctx->SetS32(4, (ctx->GetS32(4) + -1)); // Addiu
        ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(20) & 31))); // Sllv
        ctx->SetS32(3, (ctx->GetS32(0) - ctx->GetS32(6))); // Subu
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5))); // Addu
        ctx->SetS32(4, (ctx->GetS32(4) - ctx->GetS32(2))); // Subu
        ctx->SetU64(3, ((ulong)(ctx->GetS64(4) < ctx->GetS64(3) ? 1 : 0))); // Slt
        bool branchCondition_16 = (ctx->GetU64(3) == ctx->GetU64(0)); // Beq
        ctx->SetS32(2, (int)(ctx->GetU32(6) << 1)); // Sll
        if (!branchCondition_16)
        {
            ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(2))); // Addu
        }
        L7:
        ctx->SetS32(2, (int)(ctx->GetU32(4) << 1)); // Sll
        L8:
        if (ctx->GetU64(21) == 0ul) { ctx->SetU64(2, (ctx->GetU64(4))); } // Movz
        // The store happens before the optional doubling. With registers 21 and 22 both set, the
        // word is quartered before stepping and the stepped value ends up multiplied by four.
        bool branchCondition_17 = (ctx->GetU64(22) == ctx->GetU64(0)); // Beq
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2)); // Sw
        if (!branchCondition_17)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u)); // Lw
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 1)); // Sll
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 4u), ctx->GetU32(2)); // Sw
        }
        // Register 31 is reloaded from the frame here because the branch below overwrites it for
        // its own calls, and the branch reloads it again before leaving.
        bool branchCondition_18 = (ctx->GetU64(23) == ctx->GetU64(0)); // Beq
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u))); // Ld
        if (!branchCondition_18)
        {
            // The fourth sample, again with 0x3C000000, is stored unchanged to the output pair's
            // second word (register 30 + 4).
            ctx->SetU64(31, (4664104ul)); // Lui
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // Daddu
            sub_00473948(ctx, ram); // Jal /* sub_00473948 */
            ctx->SetS32(2, 268435456); // Lui
            ctx->SetS32(3, 1006632960); // Lui
            ctx->SetU64(2, (ctx->GetU64(2) | 8192ul)); // Ori
            ctx->SetS32(5, 805306368); // Lui
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3)); // Sw
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // Daddu
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 2088u), ctx->GetU32(0)); // Sw
            ctx->SetU64(31, (4664140ul)); // Lui
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 2092u), ctx->GetU32(5)); // Sw
            sub_004735B8(ctx, ram); // Jal /* sub_004735B8 */
            ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0))); // Daddu
            ctx->SetS32(3, 268435456); // Lui
            ctx->SetS32(2, 268435456); // Lui
            ctx->SetU64(3, (ctx->GetU64(3) | 8240ul)); // Ori
            ctx->SetU64(2, (ctx->GetU64(2) | 8224ul)); // Ori
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // Lw
            ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3))); // Ld
            ctx->SetU64(2, (ctx->GetU64(4) << 32)); // Dsll32
            ctx->SetS64(2, (ctx->GetS64(2) >> 32)); // Dsra32
            bool branchCondition_19 = (ctx->GetS64(4) >= 0L); // Bgez
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 2120u), ctx->GetU32(2)); // Sw
            if (!branchCondition_19)
            {
                ctx->SetU64(2, (ctx->GetU64(5) & 31ul)); // Andi
                ctx->SetS32(2, (ctx->GetS32(0) - ctx->GetS32(2))); // Subu
                int nullifiedBranch_7 = 1;
                ctx->SetU64(2, (ctx->GetU64(2) & 31ul)); // Andi
                if (nullifiedBranch_7 != 0) goto L9;
            }
            ctx->SetS32(2, 32); // Addiu
            L9:
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 2124u), ctx->GetU32(2)); // Sw
            ctx->SetU64(3, (ctx->GetU64(6) & 65535ul)); // Andi
            ctx->SetU64(2, (ctx->GetU64(6) << 32)); // Dsll32
            ctx->SetS64(2, (ctx->GetS64(2) >> 32)); // Dsra32
            ctx->SetU64(2, ((ulong)(ctx->GetU64(2) < 1ul ? 1 : 0))); // Sltiu
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 16)); // Sll
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 300u), ctx->GetU32(2)); // Sw
            ctx->SetS32(3, (ctx->GetS32(3) >> 16)); // Sra
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(30) + 4u), ctx->GetU32(3)); // Sw
            ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u))); // Ld
        }
        // Reloads each saved register from its slot and releases the 160 bytes. OnReturn then
        // receives the caller's return address restored in register 31.
        ctx->SetU64(30, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u))); // Ld
        ctx->SetU64(23, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u))); // Ld
        ctx->SetU64(22, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u))); // Ld
        ctx->SetU64(21, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u))); // Ld
        ctx->SetU64(20, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u))); // Ld
        ctx->SetU64(19, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u))); // Ld
        ctx->SetU64(18, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u))); // Ld
        ctx->SetU64(17, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u))); // Ld
        ctx->SetU64(16, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)))); // Ld
        ctx->SetS32(29, (ctx->GetS32(29) + 160)); // Addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
