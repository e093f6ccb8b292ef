using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;


namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {

        /// <summary>
        /// Inserts a3 words, read from the buffer at a1, into the word array at a0 before element
        /// index a2. The array keeps its storage address at offset 0, element count at 4 and
        /// capacity at 8. Counts and the index are compared as signed values.
        /// </summary>
        public static unsafe void sub_003D78C0(CpuContext* ctx, byte* ram)
        {
            // 4028608 is 0x3D78C0, this routine's own address. When the dispatcher takes the
            // entry, the whole body is skipped, including the stack frame setup.
            if (RuntimeDispatcher.CheckEntry(4028608u, ctx, ram)) {
                return;
            }
            // MIPS: addiu $sp, $sp, -112
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            // MIPS: sqc2 $vf16, 96($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
            // MIPS: sqc2 $vf18, 64($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
            // MIPS: sqc2 $vf20, 32($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
            // MIPS: or $s2, $a0, $zero
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            // MIPS: sqc2 $vf21, 16($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
            // MIPS: or $s4, $a3, $zero
            ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
            // MIPS: sqc2 $vf19, 48($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
            // MIPS: or $s5, $a1, $zero
            ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
            // MIPS: sd $ra, 0($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // MIPS: sqc2 $vf17, 80($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
            // MIPS: lw $s1, 4($s2)
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            // MIPS: lw $v0, 8($s2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            // MIPS: addu $a1, $s1, $s4
            ctx->SetS32(5, ctx->GetS32(17) + ctx->GetS32(20));
            // MIPS: slt $v0, $v0, $a1
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(5) ? 1 : 0));
            bool block_0_equivalent = ctx->GetU64(2) == ctx->GetU64(0);
            // MIPS: or $s0, $a2, $zero
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            // This branch is taken when the capacity at offset 8 is below old count + a3.
            // Otherwise the storage is kept and the new count is written to offset 4 straight
            // away.
            if (!block_0_equivalent)
            {
            // MIPS: addiu $a2, $zero, 1
            ctx->SetS32(6, 1);
            // MIPS: slt $v0, $a2, $a1
            ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(5) ? 1 : 0));
            // When the new count is 0 or 1, the requested capacity stays at 1.
            bool block_8_equivalent = ctx->GetU64(2) == ctx->GetU64(0);
            // MIPS: sll $s3, $s0, 2
            ctx->SetS32(19, (int)ctx->GetU32(16) << 2);
            // Capacity grows to the smallest power of two not below the new count, starting from
            // 1. Example: old count 3 plus a3 3 gives new count 6, and the steps 1, 2, 4, 8
            // request 8.
            if (!block_8_equivalent)
            {
            // MIPS: sll $a2, $a2, 1
            ctx->SetS32(6, (int)ctx->GetU32(6) << 1);
            while (true) {
            // MIPS: slt $v0, $a2, $a1
            ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(5) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
            break;
            }
            // MIPS: sll $a2, $a2, 1
            ctx->SetS32(6, (int)ctx->GetU32(6) << 1);
            }
            }
            // MIPS: jal 0x3d76d0
            ctx->SetU64(31, 4028728UL);
            // MIPS: or $a0, $s2, $zero
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // The delay-slot move above puts the array address in register 4 before this call
            // runs. Register 5 still holds the new count and register 6 the requested capacity.
            // The storage address at offset 0 is read again after the call, so the shift and copy
            // use whatever storage is in place then.
            sub_003D76D0(ctx, ram);
            } else {
            // MIPS: subu $v1, $a1, $s1
            ctx->SetS32(3, ctx->GetS32(5) - ctx->GetS32(17));
            // MIPS: sw $a1, 4($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(5));
            // MIPS: addiu $v1, $v1, -1
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            // MIPS: addiu $v0, $zero, -1
            ctx->SetS32(2, -1);
            bool block_11_equivalent = ctx->GetU64(3) == ctx->GetU64(2);
            // MIPS: sll $s3, $s0, 2
            ctx->SetS32(19, (int)ctx->GetU32(16) << 2);
            if (!block_11_equivalent)
            {
            // MIPS: addiu $v1, $v1, -1
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            while (true) {
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
            break;
            }
            // MIPS: addiu $v1, $v1, -1
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            }
            }
            }
            // MIPS: subu $a2, $s1, $s0
            ctx->SetS32(6, ctx->GetS32(17) - ctx->GetS32(16));
            // When the index equals the old count, the insert is an append and no element moves.
            bool block_19_equivalent = ctx->GetU64(16) == ctx->GetU64(17);
            if (!block_19_equivalent)
            {
            // MIPS: lw $v1, 0($s2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            // MIPS: sll $v0, $a2, 2
            ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
            // MIPS: sll $a0, $s4, 2
            ctx->SetS32(4, (int)ctx->GetU32(20) << 2);
            // MIPS: addu $v1, $s3, $v1
            ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
            // MIPS: addiu $v0, $v0, -4
            ctx->SetS32(2, ctx->GetS32(2) + -4);
            // MIPS: addu $a0, $a0, $v1
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            // MIPS: addiu $a2, $a2, -1
            ctx->SetS32(6, ctx->GetS32(6) + -1);
            // MIPS: addu $v1, $v1, $v0
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            // MIPS: addu $a0, $a0, $v0
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
            // MIPS: addiu $v0, $zero, -1
            ctx->SetS32(2, -1);
            bool block_21_equivalent = ctx->GetU64(6) == ctx->GetU64(2);
            // MIPS: addiu $a1, $zero, -1
            ctx->SetS32(5, -1);
            // Register 6 holds old count − index − 1, and the loop stops at -1, so exactly old
            // count − index words move. The copy runs from the last element downward because the
            // target range sits a3 words above the source and overlaps it; copying upward would
            // overwrite elements before they are read. Example: count 5, index 2, a3 3 moves
            // elements 4, 3, 2 into slots 7, 6, 5.
            if (!block_21_equivalent)
            {
            while (true)
            {
            // MIPS: lw $v0, 0($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // MIPS: addiu $a2, $a2, -1
            ctx->SetS32(6, ctx->GetS32(6) + -1);
            // MIPS: addiu $v1, $v1, -4
            ctx->SetS32(3, ctx->GetS32(3) + -4);
            // MIPS: sw $v0, 0($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            // Register 5 holds -1, so the loop ends after the word at the index itself has moved.
            bool nextLoopCheck = !(ctx->GetU64(6) == ctx->GetU64(5));
            // MIPS: addiu $a0, $a0, -4
            ctx->SetS32(4, ctx->GetS32(4) + -4);
            if(!nextLoopCheck)
            {
            break;
            }
            }
            }
            }
            // MIPS: lw $v0, 0($s2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            // MIPS: or $a1, $s5, $zero
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            // MIPS: addiu $a2, $s4, -1
            ctx->SetS32(6, ctx->GetS32(20) + -1);
            // With a3 of 0 nothing is copied. Otherwise a3 words are copied upward from a1 into
            // the gap that starts at the index.
            bool block_31_equivalent = ctx->GetU64(20) == ctx->GetU64(0);
            // MIPS: addu $v1, $s3, $v0
            ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(2));
            if (!block_31_equivalent)
            {
            // MIPS: addiu $a0, $zero, -1
            ctx->SetS32(4, -1);
            // This loop runs a3 times: register 6 starts at a3 − 1 and stops at -1, which is held
            // in register 4.
            while (true) {
            // MIPS: lw $v0, 0($a1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // MIPS: addiu $a2, $a2, -1
            ctx->SetS32(6, ctx->GetS32(6) + -1);
            // MIPS: addiu $a1, $a1, 4
            ctx->SetS32(5, ctx->GetS32(5) + 4);
            // MIPS: sw $v0, 0($v1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            bool nextLoopCheck = !(ctx->GetU64(6) == ctx->GetU64(4));
            // MIPS: addiu $v1, $v1, 4
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            if(!nextLoopCheck)
            {
            break;
            }
            }
            }
            // MIPS: lqc2 $vf16, 96($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            // MIPS: lqc2 $vf17, 80($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            // MIPS: lqc2 $vf18, 64($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            // MIPS: lqc2 $vf19, 48($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            // MIPS: lqc2 $vf20, 32($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            // MIPS: lqc2 $vf21, 16($sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            // MIPS: ld $ra, 0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // MIPS: addiu $sp, $sp, 112
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            // At this point the stack pointer is back at its entry value, and register 31 holds
            // the return address reloaded from offset 0 of the frame.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }


        /// <summary>
        /// Sets the word array at a0 to a1 elements with capacity a2, or capacity a1 when a2 is 0.
        /// The layout is the same: storage address at 0, count at 4, capacity at 8. A capacity of 0
        /// releases the storage, an unchanged capacity rewrites only the count, and any other
        /// capacity moves the elements into a new block.
        /// </summary>
        public static unsafe void sub_003D7A40(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4028992u, ctx, ram)) {
                return;
            }
            // MIPS: addiu $sp, $sp, -128
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            // MIPS: sqc2 $vf17, 96($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
            // MIPS: sqc2 $vf18, 80($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
            // MIPS: or $s1, $a0, $zero
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // MIPS: sqc2 $vf19, 64($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
            // MIPS: or $s2, $a1, $zero
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            // MIPS: sqc2 $vf16, 112($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
            // MIPS: or $s3, $s2, $zero
            ctx->SetU64(19, ctx->GetU64(18) + ctx->GetU64(0));
            // MIPS: sqc2 $vf20, 48($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
            // MIPS: sqc2 $vf22, 16($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
            // MIPS: sd $ra, 0($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // MIPS: sqc2 $vf21, 32($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
            // MIPS: lw $s5, 4($s1)
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            // MIPS: slt $v0, $s2, $s5
            ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(21) ? 1 : 0));
            bool block_0_equivalent = ctx->GetU64(2) == ctx->GetU64(0);
            // movn: a nonzero a2 replaces the default capacity of a1. Example: a1 10 with a2 0
            // gives 10; a1 10 with a2 16 gives 16.
            if (ctx->GetU64(6) != 0UL)
            {
            // MIPS: movn $s3, $a2, $a2
            ctx->SetU64(19, ctx->GetU64(6));
            }
            if (!block_0_equivalent)
            {
            // MIPS: subu $v1, $s5, $s2
            ctx->SetS32(3, ctx->GetS32(21) - ctx->GetS32(18));
            // MIPS: addiu $v0, $zero, -1
            ctx->SetS32(2, -1);
            // MIPS: addiu $v1, $v1, -1
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            while (true) {
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
            break;
            }
            // MIPS: addiu $v1, $v1, -1
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            }
            }
            // A capacity of 0 goes to the final else branch. There the old storage address is
            // passed to sub_003BFF60, with sub_003BD250's result in register 4, and all three
            // fields are set to 0.
            bool block_4_equivalent = ctx->GetU64(19) == ctx->GetU64(0);
            if (!block_4_equivalent)
            {
            // MIPS: lw $v0, 8($s1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            bool block_6_equivalent = ctx->GetU64(2) == ctx->GetU64(19);
            // MIPS: sll $s0, $s3, 2
            ctx->SetS32(16, (int)ctx->GetU32(19) << 2);
            // A matching capacity keeps the storage, and only the count at offset 4 changes,
            // whether the count grows or shrinks within that capacity.
            if (block_6_equivalent)
            {
            // MIPS: sw $s2, 4($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(18));
            // MIPS: slt $s6, $s5, $s2
            ctx->SetU64(22, (ulong)(ctx->GetS64(21) < ctx->GetS64(18) ? 1 : 0));
            }
            else
            {
            // MIPS: slt $s6, $s5, $s2
            ctx->SetU64(22, (ulong)(ctx->GetS64(21) < ctx->GetS64(18) ? 1 : 0));
            // MIPS: dsll32 $s0, $s0, 0
            ctx->SetU64(16, ctx->GetU64(16) << 32);
            // MIPS: jal 0x3bd250
            ctx->SetU64(31, 4029180UL);
            // MIPS: dsrl32 $s0, $s0, 0
            ctx->SetU64(16, ctx->GetU64(16) >> 32);
            sub_003BD250(ctx, ram);
            // MIPS: or $a0, $v0, $zero
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // MIPS: dsll32 $a1, $s0, 0
            ctx->SetU64(5, ctx->GetU64(16) << 32);
            // MIPS: dsra32 $a1, $a1, 0
            ctx->SetS64(5, ctx->GetS64(5) >> 32);
            // MIPS: jal 0x3bfb58
            ctx->SetU64(31, 4029200UL);
            // MIPS: or $a2, $zero, $zero
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // The byte size in register 5 is capacity × 4, so capacity 16 gives 64. It is taken
            // from the low 32 bits of register 16 and sign-extended. Register 6 is 0, and register
            // 4 holds sub_003BD250's result.
            sub_003BFB58(ctx, ram);
            // MIPS: or $s4, $v0, $zero
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            // A zero result from sub_003BFB58 leaves all three fields untouched.
            bool block_19_equivalent = ctx->GetU64(20) == ctx->GetU64(0);
            if (!block_19_equivalent)
            {
            // MIPS: lw $s0, 0($s1)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            bool block_21_equivalent = ctx->GetU64(16) == ctx->GetU64(0);
            // With no old storage, only the capacity is stored; nothing is copied or released.
            if (block_21_equivalent)
            {
            // MIPS: sw $s3, 8($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(19));
            }
            else
            {
            // MIPS: lw $v1, 4($s1)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            // MIPS: slt $v0, $v1, $s2
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(18) ? 1 : 0));
            // MIPS: or $a2, $v1, $zero
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            // MIPS: movz $a2, $s2, $v0
            if (ctx->GetU64(2) == 0UL) { ctx->SetU64(6, ctx->GetU64(18)); }
            // The number of words copied is min(current count, new count), so shrinking drops the
            // tail. Example: count 7 and new count 4 copy 4 words.
            bool block_23_equivalent = ctx->GetU64(6) == ctx->GetU64(0);
            // MIPS: addiu $v0, $a2, -1
            ctx->SetS32(2, (int)ctx->GetU32(6) + -1);
            if (!block_23_equivalent)
            {
            // MIPS: addiu $v1, $zero, -1
            ctx->SetS32(3, -1);
            // MIPS: addiu $v0, $v0, -1
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            while (true) {
            bool nextLoopCheck_block_25 = !(ctx->GetU64(2) == ctx->GetU64(3));
            // MIPS: addiu $v0, $v0, -1
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            if(!nextLoopCheck_block_25)
            {
            break;
            }
            }
            }
            // MIPS: or $a1, $s0, $zero
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // MIPS: or $a0, $s4, $zero
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            // Copies from the old storage (register 5) upward into the new block (register 4).
            // When the word count is 0, nothing is copied.
            bool block_27_equivalent = ctx->GetU64(6) == ctx->GetU64(0);
            // MIPS: addiu $v1, $a2, -1
            ctx->SetS32(3, ctx->GetS32(6) + -1);
            if (!block_27_equivalent)
            {
            // MIPS: addiu $a2, $zero, -1
            ctx->SetS32(6, -1);
            while (true) {
            // MIPS: lw $v0, 0($a1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // MIPS: addiu $v1, $v1, -1
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            // MIPS: addiu $a1, $a1, 4
            ctx->SetS32(5, ctx->GetS32(5) + 4);
            // MIPS: sw $v0, 0($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            bool nextLoopCheck_block_29 = !(ctx->GetU64(3) == ctx->GetU64(6));
            // MIPS: addiu $a0, $a0, 4
            ctx->SetS32(4, ctx->GetS32(4) + 4);
            if(!nextLoopCheck_block_29)
            {
            break;
            }
            }
            }
            // MIPS: lw $v1, 4($s1)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            // MIPS: addiu $v0, $zero, -1
            ctx->SetS32(2, -1);
            // MIPS: lw $s0, 0($s1)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // MIPS: addiu $v1, $v1, -1
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            while (true) {
            bool nextLoopCheck_block_31 = !(ctx->GetU64(3) == ctx->GetU64(2));
            // MIPS: addiu $v1, $v1, -1
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            if(!nextLoopCheck_block_31)
            {
            break;
            }
            }
            // MIPS: jal 0x3bd250
            ctx->SetU64(31, 4029376UL);
            sub_003BD250(ctx, ram);
            // MIPS: or $a0, $v0, $zero
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // MIPS: jal 0x3bff60
            ctx->SetU64(31, 4029388UL);
            // MIPS: or $a1, $s0, $zero
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // The old storage goes to sub_003BFF60 only after its words have been copied into the
            // new block. The field at offset 0 is replaced with the new block afterwards.
            sub_003BFF60(ctx, ram);
            // MIPS: sw $s3, 8($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(19));
            }
            // MIPS: sw $s4, 0($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(20));
            // MIPS: sw $s2, 4($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(18));
            }
            }
            }
            else
            {
            // MIPS: lw $s0, 0($s1)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // MIPS: jal 0x3bd250
            ctx->SetU64(31, 4029116UL);
            // MIPS: slt $s6, $s5, $s2
            ctx->SetU64(22, (ulong)(ctx->GetS64(21) < ctx->GetS64(18) ? 1 : 0));
            // Register 22 is set before the calls on this path as well, since it is read after the
            // branches join.
            sub_003BD250(ctx, ram);
            // MIPS: or $a0, $v0, $zero
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // MIPS: jal 0x3bff60
            ctx->SetU64(31, 4029128UL);
            // MIPS: or $a1, $s0, $zero
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            // MIPS: sw $zero, 4($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));
            // MIPS: sw $zero, 0($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
            // MIPS: sw $zero, 8($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
            }
            // Register 22 is 1 when the new count exceeds the old count. Every path sets it before
            // making any call, because it is read here after the branches join.
            bool block_33_equivalent = ctx->GetU64(22) == ctx->GetU64(0);
            if (block_33_equivalent)
            {
            // MIPS: lqc2 $vf16, 112($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            }
            else
            {
            // MIPS: subu $a1, $s2, $s5
            ctx->SetS32(5, ctx->GetS32(18) - ctx->GetS32(21));
            // MIPS: addiu $v0, $zero, -1
            ctx->SetS32(2, -1);
            // MIPS: addiu $a1, $a1, -1
            ctx->SetS32(5, ctx->GetS32(5) + -1);
            while (true) {
            if (ctx->GetU64(5) == ctx->GetU64(2))
            {
            break;
            }
            // MIPS: addiu $a1, $a1, -1
            ctx->SetS32(5, ctx->GetS32(5) + -1);
            }
            // MIPS: lqc2 $vf16, 112($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            }
            // MIPS: lqc2 $vf17, 96($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            // MIPS: lqc2 $vf18, 80($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            // MIPS: lqc2 $vf19, 64($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            // MIPS: lqc2 $vf20, 48($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            // MIPS: lqc2 $vf21, 32($sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            // MIPS: lqc2 $vf22, 16($sp)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            // MIPS: ld $ra, 0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // MIPS: addiu $sp, $sp, 128
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }


        /// <summary>
        /// Performs the same insert as sub_003D78C0 (a0 array, a1 source words, a2 index, a3
        /// count), except that growth goes through sub_003D7A40.
        /// </summary>
        public static unsafe void sub_003D7C30(CpuContext* ctx, byte* ram)
        {
            // 4029488 is 0x3D7C30, this routine's own address. When the dispatcher takes the
            // entry, the body is skipped.
            if (RuntimeDispatcher.CheckEntry(4029488u, ctx, ram)) {
                return;
            }
            // MIPS: addiu $sp, $sp, -112
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            // MIPS: sqc2 $vf16, 96($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
            // MIPS: sqc2 $vf18, 64($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
            // MIPS: sqc2 $vf20, 32($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
            // MIPS: or $s2, $a0, $zero
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            // MIPS: sqc2 $vf21, 16($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
            // MIPS: or $s4, $a3, $zero
            ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
            // MIPS: sqc2 $vf19, 48($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
            // MIPS: or $s5, $a1, $zero
            ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
            // MIPS: sd $ra, 0($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // MIPS: sqc2 $vf17, 80($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
            // MIPS: lw $s1, 4($s2)
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            // MIPS: lw $v0, 8($s2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            // MIPS: addu $a1, $s1, $s4
            ctx->SetS32(5, ctx->GetS32(17) + ctx->GetS32(20));
            // MIPS: slt $v0, $v0, $a1
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(5) ? 1 : 0));
            bool block_0_equivalent = ctx->GetU64(2) == ctx->GetU64(0);
            // MIPS: or $s0, $a2, $zero
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            // Grows when the capacity at offset 8 is below old count + a3. Otherwise the new count
            // is written to offset 4 in place.
            if (!block_0_equivalent)
            {
            // MIPS: addiu $a2, $zero, 1
            ctx->SetS32(6, 1);
            // MIPS: slt $v0, $a2, $a1
            ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(5) ? 1 : 0));
            bool block_8_equivalent = ctx->GetU64(2) == ctx->GetU64(0);
            // MIPS: sll $s3, $s0, 2
            ctx->SetS32(19, (int)ctx->GetU32(16) << 2);
            // Uses the same doubling from 1 as sub_003D78C0: a new count of 6 requests 8.
            if (!block_8_equivalent)
            {
            // MIPS: sll $a2, $a2, 1
            ctx->SetS32(6, (int)ctx->GetU32(6) << 1);
            while (true) {
            // MIPS: slt $v0, $a2, $a1
            ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(5) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
            break;
            }
            // MIPS: sll $a2, $a2, 1
            ctx->SetS32(6, (int)ctx->GetU32(6) << 1);
            }
            }
            // MIPS: jal 0x3d7a40
            ctx->SetU64(31, 4029608UL);
            // MIPS: or $a0, $s2, $zero
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // sub_003D7A40 receives the new count in register 5 and the power-of-two capacity in
            // register 6. When sub_003BFB58 returns a nonzero block, it copies min(count at offset
            // 4, new count) words, which here is the whole old array, to the start of that block.
            // It also writes the new count to offset 4 itself, which is why this branch doesn't.
            // The storage address at offset 0 is read again afterwards.
            sub_003D7A40(ctx, ram);
            } else {
            // MIPS: subu $v1, $a1, $s1
            ctx->SetS32(3, ctx->GetS32(5) - ctx->GetS32(17));
            // MIPS: sw $a1, 4($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(5));
            // MIPS: addiu $v1, $v1, -1
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            // MIPS: addiu $v0, $zero, -1
            ctx->SetS32(2, -1);
            bool block_11_equivalent = ctx->GetU64(3) == ctx->GetU64(2);
            // MIPS: sll $s3, $s0, 2
            ctx->SetS32(19, (int)ctx->GetU32(16) << 2);
            if (!block_11_equivalent)
            {
            // MIPS: addiu $v1, $v1, -1
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            while (true) {
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
            break;
            }
            // MIPS: addiu $v1, $v1, -1
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            }
            }
            }
            // MIPS: subu $a2, $s1, $s0
            ctx->SetS32(6, ctx->GetS32(17) - ctx->GetS32(16));
            // When the index equals the old count, the insert is an append and nothing is shifted.
            bool block_19_equivalent = ctx->GetU64(16) == ctx->GetU64(17);
            if (!block_19_equivalent)
            {
            // MIPS: lw $v1, 0($s2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            // MIPS: sll $v0, $a2, 2
            ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
            // MIPS: sll $a0, $s4, 2
            ctx->SetS32(4, (int)ctx->GetU32(20) << 2);
            // MIPS: addu $v1, $s3, $v1
            ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
            // MIPS: addiu $v0, $v0, -4
            ctx->SetS32(2, ctx->GetS32(2) + -4);
            // MIPS: addu $a0, $a0, $v1
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            // MIPS: addiu $a2, $a2, -1
            ctx->SetS32(6, ctx->GetS32(6) + -1);
            // MIPS: addu $v1, $v1, $v0
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            // MIPS: addu $a0, $a0, $v0
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
            // MIPS: addiu $v0, $zero, -1
            ctx->SetS32(2, -1);
            bool block_21_equivalent = ctx->GetU64(6) == ctx->GetU64(2);
            // MIPS: addiu $a1, $zero, -1
            ctx->SetS32(5, -1);
            // Moves old count − index words from the last element downward, because the
            // destination overlaps the source a3 words higher.
            if (!block_21_equivalent)
            {
            while (true)
            {
            // MIPS: lw $v0, 0($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // MIPS: addiu $a2, $a2, -1
            ctx->SetS32(6, ctx->GetS32(6) + -1);
            // MIPS: addiu $v1, $v1, -4
            ctx->SetS32(3, ctx->GetS32(3) + -4);
            // MIPS: sw $v0, 0($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            bool nextLoopCheck = !(ctx->GetU64(6) == ctx->GetU64(5));
            // MIPS: addiu $a0, $a0, -4
            ctx->SetS32(4, ctx->GetS32(4) + -4);
            if(!nextLoopCheck)
            {
            break;
            }
            }
            }
            }
            // MIPS: lw $v0, 0($s2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            // MIPS: or $a1, $s5, $zero
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            // MIPS: addiu $a2, $s4, -1
            ctx->SetS32(6, ctx->GetS32(20) + -1);
            bool block_31_equivalent = ctx->GetU64(20) == ctx->GetU64(0);
            // MIPS: addu $v1, $s3, $v0
            ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(2));
            // Copies a3 words upward from a1 into the slots that start at the index.
            if (!block_31_equivalent)
            {
            // MIPS: addiu $a0, $zero, -1
            ctx->SetS32(4, -1);
            while (true) {
            // MIPS: lw $v0, 0($a1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // MIPS: addiu $a2, $a2, -1
            ctx->SetS32(6, ctx->GetS32(6) + -1);
            // MIPS: addiu $a1, $a1, 4
            ctx->SetS32(5, ctx->GetS32(5) + 4);
            // MIPS: sw $v0, 0($v1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            bool nextLoopCheck = !(ctx->GetU64(6) == ctx->GetU64(4));
            // MIPS: addiu $v1, $v1, 4
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            if(!nextLoopCheck)
            {
            break;
            }
            }
            }
            // MIPS: lqc2 $vf16, 96($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            // MIPS: lqc2 $vf17, 80($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            // MIPS: lqc2 $vf18, 64($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            // MIPS: lqc2 $vf19, 48($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            // MIPS: lqc2 $vf20, 32($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            // MIPS: lqc2 $vf21, 16($sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            // MIPS: ld $ra, 0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // MIPS: addiu $sp, $sp, 112
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            // MIPS: jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

    }
}
