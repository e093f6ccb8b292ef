using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
public static unsafe void sub_00129EC8(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true, the routine returns at once, before
            // any register or stack change.
            if (RuntimeDispatcher.CheckEntry(0x00129EC8u, ctx, ram)) return;
            // Returns the first word of entry (code - 26) in a table of 24-byte entries, with the
            // index clamped as below. When there is no table it returns a fixed value instead.
            ctx->SetS32(29, ctx->GetS32(29) + -48);                      // $sp = $sp + -48
            ctx->SetS32(2, 5308416);                      // $v0 = 5308416 (0x00510000)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));  // sq $s0, 32($sp)
            // All four routines read the word at 0x00510000 + 20184. When it is zero, they first
            // call sub_004127D8 with the same fixed arguments.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20184u));  // lw $v0, 20184($v0)
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));                      // or $s0, $a0, $0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));  // sq $s1, 16($sp)
            bool bnezCond1 = (ctx->GetU64(2) != ctx->GetU64(0)); // bnez $v0, L0
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $ra, 0($sp)
            if (!bnezCond1)
            {
            ctx->SetS32(4, 5832704);                      // $a0 = 5832704 (0x00590000)
            ctx->SetS32(5, 707395584);                      // $a1 = 707395584 (0x2a250000)
                ctx->SetS32(4, ctx->GetS32(4) + -9800);                      // addiu $a0, $a0, -9800
            ctx->SetU64(5, (ctx->GetU64(5) | 62569u));                      // ori $a1, $a1, 62569
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));                      // or $a2, $0, $0
            ctx->SetU64(31, 0x00129F04UL);// $ra = 0x00129F04
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));                      // or $a3, $0, $0
            sub_004127D8(ctx, ram); // jal sub_004127D8
            }
            ctx->SetS32(5, 4915200);                      // $a1 = 4915200 (0x004B0000)
            // $v0 is either the nonzero word loaded above or whatever sub_004127D8 left there. It
            // becomes the first argument of sub_00455030.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));                      // or $a0, $v0, $0
            ctx->SetU64(31, 0x00129F14UL);// $ra = 0x00129F14
            ctx->SetS32(5, ctx->GetS32(5) + -26688);                      // addiu $a1, $a1, -26688
            sub_00455030(ctx, ram); // jal sub_00455030
            bool beqCond2 = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $v0, $0, L1
            // The pointer is copied in the delay slot because the next load overwrites $v0. The
            // word at +4 must come from the original pointer.
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));                      // or $v1, $v0, $0
            if (!beqCond2)
            {
            // The word at +4 is used only when both the pointer and its word at +12 are nonzero.
            // Otherwise $s1 is 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));  // lw $v0, 12($v0)
            bool bnezCond3 = (ctx->GetU64(2) != ctx->GetU64(0)); // bnez $v0, L2
            if (bnezCond3)
            {
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));  // lw $s1, 4($v1)
            }
            else
            {
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));                      // or $s1, $0, $0
            }
            }
            else
            {
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));                      // or $s1, $0, $0
            }
            bool beqCond4 = (ctx->GetU64(17) == ctx->GetU64(0)); // beq $s1, $0, L3
            // Computed in the delay slot, so it is ready on both paths. For codes 26..40 it is the
            // entry index 0..14.
            ctx->SetS32(3, ctx->GetS32(16) + -26);                      // addiu $v1, $s0, -26
            if (beqCond4)
            {
            ctx->SetS32(2, 4915200);                      // $v0 = 4915200 (0x004B0000)
                // With no table, the routine returns this fixed value instead of reading an entry.
                ctx->SetS32(2, ctx->GetS32(2) + -28976);                      // addiu $v0, $v0, -28976
            }
            else
            {
            // In this unsigned compare, values below 26 wrap to large numbers and fail, so one
            // bound covers 26..40.
            ctx->SetU64(2, (ctx->GetU64(3) < 15UL ? 1UL : 0UL));                      // sltiu $v0, $v1, 15
            bool beqCond6 = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $v0, $0, L5
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));                      // or $v0, $v1, $0
            if (beqCond6)
            {
            // Codes below 26 go through sub_00129E30 and are rebased by 26. Anything above 40, or
            // negative when read as unsigned, takes entry 14.
            ctx->SetU64(2, (ctx->GetU64(16) < 26UL ? 1UL : 0UL));                      // sltiu $v0, $s0, 26
            bool beqCond7 = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $v0, $0, L6
            if (beqCond7)
            {
            ctx->SetS32(2, 14);                      // $v0 = 14
            }
            else
            {
            ctx->SetU64(31, 0x00129F60UL);// $ra = 0x00129F60
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                      // or $a0, $s0, $0
            sub_00129E30(ctx, ram); // jal sub_00129E30
                ctx->SetS32(2, ctx->GetS32(2) + -26);                      // addiu $v0, $v0, -26
            }
            }
            // The mask keeps the index in 0..255, so the byte offset is at most 255 * 24 = 6120.
            // For example, code 30 gives index 4 and offset 96.
            ctx->SetU64(2, ctx->GetU64(2) & 255u);                      // andi $v0, $v0, 255
            ctx->SetS32(4, 24);                      // $a0 = 24
            {
                // The operands are at most 255 and 24, so the product fits in 32 bits and HI ends
                // up 0.
                long mulOp9 = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)mulOp9;
                ctx->HI = (ulong)(int)(mulOp9 >> 32);
                ctx->SetS32(2, (int)(mulOp9)); // v0 = lo(mul v0, a0)
            }
            // Word 0 of the table is the base of its 24-byte entries. The routine returns the
            // first word of the selected entry.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));  // lw $v1, 0($s1)
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));                   // addu $v1, $v1, $v0
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));  // lw $v0, 0($v1)
            }
            // Saved registers are read back from the same offsets they were stored at, before $sp
            // is raised.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));  // lq $s0, 32($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));  // lq $s1, 16($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));  // ld $ra, 0($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 48);                      // $sp = $sp + 48
            // Control continues at the restored $ra through the dispatcher.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
public static unsafe void sub_00129F90(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00129F90u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -80);                      // $sp = $sp + -80
            ctx->SetS32(2, 5308416);                      // $v0 = 5308416 (0x00510000)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));  // sq $s3, 16($sp)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20184u));  // lw $v0, 20184($v0)
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));                      // or $s3, $a0, $0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));  // sq $s0, 64($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));  // sq $s1, 48($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));  // sq $s2, 32($sp)
            bool bnezCond1 = (ctx->GetU64(2) != ctx->GetU64(0)); // bnez $v0, L0
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $ra, 0($sp)
            if (!bnezCond1)
            {
            ctx->SetS32(4, 5832704);                      // $a0 = 5832704 (0x00590000)
            ctx->SetS32(5, 707395584);                      // $a1 = 707395584 (0x2a250000)
                ctx->SetS32(4, ctx->GetS32(4) + -9800);                      // addiu $a0, $a0, -9800
            ctx->SetU64(5, (ctx->GetU64(5) | 62569u));                      // ori $a1, $a1, 62569
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));                      // or $a2, $0, $0
            ctx->SetU64(31, 0x00129FD4UL);// $ra = 0x00129FD4
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));                      // or $a3, $0, $0
            sub_004127D8(ctx, ram); // jal sub_004127D8
            }
            ctx->SetS32(5, 4915200);                      // $a1 = 4915200 (0x004B0000)
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));                      // or $a0, $v0, $0
            ctx->SetU64(31, 0x00129FE4UL);// $ra = 0x00129FE4
            ctx->SetS32(5, ctx->GetS32(5) + -26688);                      // addiu $a1, $a1, -26688
            sub_00455030(ctx, ram); // jal sub_00455030
            bool beqCond2 = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $v0, $0, L1
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));                      // or $v1, $v0, $0
            if (!beqCond2)
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));  // lw $v0, 12($v0)
            bool bnezCond3 = (ctx->GetU64(2) != ctx->GetU64(0)); // bnez $v0, L2
            if (bnezCond3)
            {
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));  // lw $s2, 4($v1)
            }
            else
            {
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));                      // or $s2, $0, $0
            }
            }
            else
            {
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));                      // or $s2, $0, $0
            }
            // Returns 26 plus the index of the first matching entry, or 40 when there is no table
            // or no match. 40 is also the code sub_00129EC8 maps to entry 14.
            bool found = false;
            bool beqCond8 = (ctx->GetU64(18) == ctx->GetU64(0)); // beq $s2, $0, L7
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));                      // or $s0, $0, $0
            if (!beqCond8)
            {
            // $s0 counts entries and $s1 is the matching byte offset, kept equal to $s0 * 24.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));                      // or $s1, $0, $0
            while (true)
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));  // lw $v0, 0($s2)
            bool beqCond16 = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $v0, $0, L12
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));                      // or $v1, $v0, $0
            if (!beqCond16)
            {
            // The array's element count is the word just before its first entry. A null base
            // counts as zero entries.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));  // lw $v0, -4($v0)
            }
            else
            {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                      // or $v0, $0, $0
            }
            ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL));                      // slt $v0, $s0, $v0
            bool bnezCond19 = (ctx->GetU64(2) != ctx->GetU64(0)); // bnez $v0, L10
            // This is computed after the condition is captured because it overwrites $v0. It gives
            // the address of entry $s0.
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(17));                   // addu $v0, $v1, $s1
            if (!bnezCond19)
            break;
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));                      // or $a0, $s3, $0
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));  // lw $a1, 0($v0)
            ctx->SetU64(31, 0x0012A028UL);// $ra = 0x0012A028
            // Passes the caller's $a0, kept in $s3, first and the entry's first word second, with
            // 64 as the third argument.
            ctx->SetS32(6, 64);                      // $a2 = 64
            sub_0047DF90(ctx, ram); // jal sub_0047DF90
            bool beqCond14 = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $v0, $0, L11
            // $s1 advances in the delay slot, so it steps even on the pass that matches. The value
            // is not used after a match.
            ctx->SetS32(17, ctx->GetS32(17) + 24);                      // addiu $s1, $s1, 24
            if (beqCond14)
            {
            // Only a zero result from sub_0047DF90 counts as a match. For example, a match at
            // index 3 returns 29.
            ctx->SetS32(2, ctx->GetS32(16) + 26);                      // addiu $v0, $s0, 26
            found = true;
            break;
            }
            ctx->SetS32(16, ctx->GetS32(16) + 1);                      // addiu $s0, $s0, 1
            }
            }
            if (!found)
            {
            ctx->SetS32(2, 40);                      // $v0 = 40
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));  // lq $s0, 64($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));  // lq $s1, 48($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));  // lq $s2, 32($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));  // lq $s3, 16($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));  // ld $ra, 0($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 80);                      // $sp = $sp + 80
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
public static unsafe void sub_0012A078(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0012A078u, ctx, ram)) return;
            // Entering here raises $sp by 64 before sub_0012A080 lowers it by 80. That routine's
            // frame, and the $sp it leaves on return, therefore sit 64 bytes higher than on a
            // direct call.
            ctx->SetS32(29, ctx->GetS32(29) + 64);                      // $sp = $sp + 64
            // fall through to sub_0012A080
            sub_0012A080(ctx, ram);
        }
public static unsafe void sub_0012A080(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0012A080u, ctx, ram)) return;
            // Returns the low 8 bits of the position of the first entry in the slot's array for
            // which sub_0047DF90 returns 0, or 0 otherwise.
            ctx->SetS32(29, ctx->GetS32(29) + -80);                      // $sp = $sp + -80
            // Codes 26..38 become slots 0..12, so 30 gives slot 4. Because the compare is
            // unsigned, codes below 26 fail this test and go down the conversion path.
            ctx->SetS32(3, ctx->GetS32(5) + -26);                      // addiu $v1, $a1, -26
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));  // sq  $s2, 32($sp)
            ctx->SetU64(2, (ctx->GetU64(3) < 13UL ? 1UL : 0UL));                      // sltiu $v0, $v1, 13
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));  // sq  $s3, 16($sp)
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));                      // or $s2, $a0, $0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));  // sq  $s0, 64($sp)
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));                      // or $s3, $a2, $0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));  // sq  $s1, 48($sp)
            bool bnezCond1 = (ctx->GetU64(2) != ctx->GetU64(0)); // bnez $v0, L7
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));  // sd  $ra, 0($sp)
            if (!bnezCond1)
            {
            ctx->SetU64(2, (ctx->GetU64(5) < 26UL ? 1UL : 0UL));                      // sltiu $v0, $a1, 26
            bool beqCond2 = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $v0, $0, L0
            // This sits in the branch delay slot, so $v0 is 39 even when the branch skips the
            // call. Codes of 39 and above reach the comparison at the join carrying this value.
            ctx->SetS32(2, 39);                      // $v0 = 39
            if (!beqCond2)
            {
            ctx->SetU64(31, 0x0012A0C0UL);// $ra = 0x0012A0C0
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));                      // or $a0, $a1, $0
            sub_00129E30(ctx, ram); // jal sub_00129E30
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));                      // or $a0, $v0, $0
            ctx->SetS32(3, ctx->GetS32(4) + -26);                      // addiu $v1, $a0, -26
            ctx->SetU64(2, (ctx->GetU64(3) < 13UL ? 1UL : 0UL));                      // sltiu $v0, $v1, 13
            // Reusing bnezCond1 lets the join below treat a converted code that lands in 26..38
            // exactly like a direct hit. Any other converted code leaves it false.
            bnezCond1 = (ctx->GetU64(2) != ctx->GetU64(0)); // beq $v0, $0, L2
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));                      // or $a1, $a0, $0
            if (!bnezCond1)
            {
            ctx->SetS32(2, 39);                      // $v0 = 39
            }
            }
            }
            if (bnezCond1)
            {
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));                      // or $v0, $v1, $0
            }
            else
            {
            // Only code 39, whether given directly or produced by conversion, maps to slot 4.
            // Every other code outside 26..38 gets 127, which skips the search and makes the
            // routine return 0.
            bool beqCond6 = (ctx->GetU64(5) != ctx->GetU64(2)); // beq $a1, $v0, L3
            ctx->SetS32(2, 127);                      // $v0 = 127
            if (!beqCond6)
            {
            ctx->SetS32(2, 4);                      // $v0 = 4
            }
            }
            ctx->SetU64(17, ctx->GetU64(2) & 255u);                      // andi $s1, $v0, 255
            ctx->SetS32(2, 127);                      // $v0 = 127
            bool beqCond8 = (ctx->GetU64(17) == ctx->GetU64(2)); // beq $s1, $v0, L5
            ctx->SetS32(2, 5308416);                      // $v0 = 5308416 (0x00510000)
            bool found = false;
            if (!beqCond8)
            {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20184u));  // lw $s0, 20184($v0)
            bool bneCond10 = (ctx->GetU64(16) != ctx->GetU64(0)); // bne $s0, $0, L6
            if (bneCond10)
            {
            ctx->SetS32(5, 4915200);                      // $a1 = 4915200 (0x004B0000)
            }
            else
            {
            ctx->SetS32(4, 5832704);                      // $a0 = 5832704 (0x00590000)
            ctx->SetS32(5, 707395584);                      // $a1 = 707395584 (0x2a250000)
                ctx->SetS32(4, ctx->GetS32(4) + -9800);                      // addiu $a0, $a0, -9800
            ctx->SetU64(5, (ctx->GetU64(5) | 62569u));                      // ori $a1, $a1, 62569
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));                      // or $a2, $0, $0
            ctx->SetU64(31, 0x0012A124UL);// $ra = 0x0012A124
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));                      // or $a3, $0, $0
            sub_004127D8(ctx, ram); // jal sub_004127D8
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));                      // or $s0, $v0, $0
            ctx->SetS32(5, 4915200);                      // $a1 = 4915200 (0x004B0000)
            }
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                      // or $a0, $s0, $0
            ctx->SetU64(31, 0x0012A138UL);// $ra = 0x0012A138
            ctx->SetS32(5, ctx->GetS32(5) + -26656);                      // addiu $a1, $a1, -26656
            sub_00455030(ctx, ram); // jal sub_00455030
            // The caller's $a0, kept in $s2, is tested here before $s2 is reused for the
            // sub_00455140 result. A nonzero value picks one constant for $a2 and zero picks the
            // other.
            bool beqCond15 = (ctx->GetU64(18) == ctx->GetU64(0)); // beq $s2, $0, L7
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));                   // or $a1, $v0, $0
            if (!beqCond15)
            {
            ctx->SetS32(2, 4915200);                      // $v0 = 4915200 (0x004B0000)
                ctx->SetS32(6, ctx->GetS32(2) + -27688);                       // addiu $a2, $v0, -27688
            }
            else
            {
            ctx->SetS32(2, 4915200);                      // $v0 = 4915200 (0x004B0000)
                ctx->SetS32(6, ctx->GetS32(2) + -26632);                       // addiu $a2, $v0, -26632
            }
            ctx->SetU64(31, 0x0012A15CUL);// $ra = 0x0012A15C
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                      // or $a0, $s0, $0
            sub_00455140(ctx, ram); // jal sub_00455140
            // From here $s2 holds a block of 4-byte pointers indexed by slot. Each pointer
            // addresses an array of 24-byte entries whose element count is the word just before
            // it.
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));                      // or $s2, $v0, $0
            bool bneCond19 = (ctx->GetU64(18) != ctx->GetU64(0)); // bne $s2, $0, L10
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));                      // or $s0, $0, $0
            if (bneCond19)
            {
            ctx->SetS32(17, (int)(ctx->GetU32(17) << 2));                      // sll $s1, $s1, 2
            while (true)
            {
            // The base and count are reloaded on every pass, so the loop bound comes from memory
            // each time rather than once.
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(18));                   // addu $v0, $s1, $s2
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));  // lw $v0, 0($v0)
            bool beqCond34 = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $v0, $0, L19
            if (beqCond34)
            {
            // A null array pointer counts as zero entries, so the loop ends and the routine
            // returns 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                   // or $v0, $0, $0
            }
            else
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));  // lw $v0, -4($v0)
            }
            ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL));                      // slt $v0, $s0, $v0
            bool bnezCond37 = (ctx->GetU64(2) != ctx->GetU64(0)); // bnez $v0, L16
            ctx->SetS32(3, 24);                      // $v1 = 24
            if (!bnezCond37)
            break;
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(18));                       // addu $a0, $s1, $s2
            {
                long mulOp29 = (long)ctx->GetS32(16) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)mulOp29;
                ctx->HI = (ulong)(int)(mulOp29 >> 32);
                ctx->SetS32(3, (int)(mulOp29)); // v1 = lo(mul s0, v1)
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u));  // lw $v0, 0($a0)
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));                      // or $a1, $s3, $0
                ctx->SetS32(6, 128);                      // $a2 = 128
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));                   // addu $v0, $v0, $v1
            ctx->SetU64(31, 0x0012A198UL);// $ra = 0x0012A198
            // The entry's first word goes in $a0 and the caller's $a2, kept in $s3, goes in $a1,
            // with 128 as the third argument. This is the reverse order from sub_00129F90.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));  // lw $a0, 0($v0)
            sub_0047DF90(ctx, ram); // jal sub_0047DF90
            bool beqCond30 = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $v0, $0, L17
            // This runs in the delay slot, so $v0 already holds the position when the loop exits
            // on a match. Only the low 8 bits are returned, so position 260 returns 4.
            ctx->SetU64(2, ctx->GetU64(16) & 255u);                      // andi $v0, $s0, 255
            if (beqCond30)
            {
            found = true;
            break;
            }
            ctx->SetS32(16, ctx->GetS32(16) + 1);                      // addiu $s0, $s0, 1
            }
            }
            }
            // A miss, a code mapped to 127 and a zero result from sub_00455140 all return 0. That
            // is the same value as a match at position 0.
            if (!found)
            {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                      // or $v0, $0, $0
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));  // lq $s0, 64($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));  // lq $s1, 48($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));  // lq $s2, 32($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));  // lq $s3, 16($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));  // ld $ra, 0($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 80);                      // $sp = $sp + 80
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
public static unsafe void sub_0012A1E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0012A1E8u, ctx, ram)) return;
            // Returns the low 8 bits of the element count of the array in slot ($a1 & 255). It
            // returns 0 when sub_00455140 returns 0 or when that slot is null.
            ctx->SetS32(29, ctx->GetS32(29) + -64);                      // $sp = $sp + -64
            ctx->SetS32(2, 5308416);                      // $v0 = 5308416 (0x00510000)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));  // sq $s0, 48($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));  // sq $s1, 32($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));  // sq $s2, 16($sp)
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));                      // or $s1, $a0, $0
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20184u));  // lw $s0, 20184($v0)
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));                      // or $s2, $a1, $0
            bool bnezCond1 = (ctx->GetU64(16) != ctx->GetU64(0)); // bnez $s0, L0
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));  // sd $ra, 0($sp)
            if (!bnezCond1)
            {
            ctx->SetS32(4, 5832704);                      // $a0 = 5832704 (0x00590000)
            ctx->SetS32(5, 707395584);                      // $a1 = 707395584 (0x2a250000)
                ctx->SetS32(4, ctx->GetS32(4) + -9800);                      // addiu $a0, $a0, -9800
            ctx->SetU64(5, (ctx->GetU64(5) | 62569u));                      // ori $a1, $a1, 62569
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));                      // or $a2, $0, $0
            ctx->SetU64(31, 0x0012A22CUL);// $ra = 0x0012A22C
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));                      // or $a3, $0, $0
            sub_004127D8(ctx, ram); // jal sub_004127D8
            // Unlike sub_00129EC8, this routine keeps the value from sub_004127D8 in $s0 because
            // it is passed again to sub_00455140.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));                   // or $s0, $v0, $0
            }
            ctx->SetS32(5, 4915200);                      // $a1 = 4915200 (0x004B0000)
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                      // or $a0, $s0, $0
            ctx->SetU64(31, 0x0012A240UL);// $ra = 0x0012A240
            ctx->SetS32(5, ctx->GetS32(5) + -26656);                      // addiu $a1, $a1, -26656
            sub_00455030(ctx, ram); // jal sub_00455030
            bool beqCond2 = (ctx->GetU64(17) == ctx->GetU64(0)); // beq $s1, $0, L1
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));                   // or $a1, $v0, $0
            if (!beqCond2)
            {
            ctx->SetS32(2, 4915200);                      // $v0 = 4915200 (0x004B0000)
                ctx->SetS32(6, ctx->GetS32(2) + -27688);                       // addiu $a2, $v0, -27688
            }
            else
            {
            ctx->SetS32(2, 4915200);                      // $v0 = 4915200 (0x004B0000)
                ctx->SetS32(6, ctx->GetS32(2) + -26632);                       // addiu $a2, $v0, -26632
            }
            ctx->SetU64(31, 0x0012A264UL);// $ra = 0x0012A264
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                      // or $a0, $s0, $0
            sub_00455140(ctx, ram); // jal sub_00455140
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));                   // or $a1, $v0, $0
            bool beqCond5 = (ctx->GetU64(5) == ctx->GetU64(0)); // beq $a1, $0, L1
            // This default of 0 is set in the delay slot and is what the routine returns when
            // sub_00455140 gives 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                   // or $v0, $0, $0
            if (!beqCond5)
            {
            ctx->SetU64(2, ctx->GetU64(18) & 255u);                      // andi $v0, $s2, 255
                // Slot pointers start at byte 52 of the block, 4 bytes each, so $a1 = 3 reads
                // offset 52 + 12 = 64. Only the low byte of $a1 counts, so 259 selects the same
                // slot as 3.
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));                      // sll $v0, $v0, 2
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));                       // addu $v0, $v0, $a1
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));  // lw $v0, 52($v0)
            bool beqCond6 = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $v0, $0, L1
            if (beqCond6)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                   // or $v0, $0, $0
            }
            else
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));  // lw $v0, -4($v0)
            }
            // Only the low 8 bits of the count are returned, so 300 becomes 44.
            ctx->SetU64(2, ctx->GetU64(2) & 255u);                      // andi $v0, $v0, 255
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));  // lq $s0, 48($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));  // lq $s1, 32($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));  // lq $s2, 16($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));  // ld $ra, 0($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 64);                      // $sp = $sp + 64
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
