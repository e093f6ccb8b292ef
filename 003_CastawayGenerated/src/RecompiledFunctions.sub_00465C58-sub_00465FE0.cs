using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Appends the low halves of a0 and a1 to the 16-bit buffer at 0x005A9A40 under drawing
        /// state 9, then sets the byte at 0x004A4670 to 1. All of this runs between sub_0046B210
        /// and sub_0046B248. s0–s2 and ra are kept in a 64-byte frame and restored before return.
        /// </summary>
        public static unsafe void sub_00465C58(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher handles this entry itself, return before the stack or any
            // register is touched.
            if (RuntimeDispatcher.CheckEntry(0x00465C58, ctx, ram)) return;
        // addiu $sp, $sp, 0xFFC0
            ctx->SetS32(29, ctx->GetS32(29) + (int)-64);
        // sq $s1, 0x20($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // sq $s2, 0x10($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // addu $s1, $a0, $zero
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $s0, 0x30($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        // sd $ra, 0x0($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // jal 0x0046B210
            ctx->SetU64(31, (ulong)(0x00465C58 + 0x20));
        // addu $s2, $a1, $zero
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            // The copies of a0 into s1 and of a1 into s2 (the second in the jal delay slot) must
            // stay before this call, since the callee may overwrite a0 and a1.
            sub_0046B210(ctx, ram);
        // addiu $a1, $zero, 0xFFFF
            ctx->SetS32(5, (int)(-1));
        // beq $s1, $a1
            bool argIsMinusOne = ctx->GetU64(17) == ctx->GetU64(5);
        // lui $v0, 0x004A
            ctx->SetS32(2, ((int)0x004A0000));
            // s1 is compared with -1 as a full 64-bit value, so only a sign-extended -1 skips the
            // stores of 1 to 0x004A420C and -1 to 0x004A4224. A -1 argument is still appended
            // below, as 0xFFFF.
            if ((!argIsMinusOne))
            {
        // addiu $v1, $zero, 0x1
            ctx->SetS32(3, (int)(1));
        // lui $a0, 0x004A
            ctx->SetS32(4, ((int)0x004A0000));
        // sw $v1, 0x420C($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16908, ctx->GetU32(3));
        // sw $a1, 0x4224($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16932, ctx->GetU32(5));
            }

        // lui $s0, 0x004A
            ctx->SetS32(16, ((int)0x004A0000));
        // lw $v0, 0x495C($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18780));
        // beq $v0, $a1
            bool stateIsMinusOne = ctx->GetU64(2) == ctx->GetU64(5);
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
            // The state word at 0x004A495C is -1 when no state is open. Only then is it set to 9
            // and the count at 0x004A4958 cleared. Otherwise three messages are printed and both
            // words are left as found, so the new values go after the entries already there.
            if (!stateIsMinusOne)
            {
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465C58 + 0x54));
        // addiu $a0, $a0, 0x6828
            ctx->SetS32(4, ctx->GetS32(4) + (int)(26664));
            sub_00484B68(ctx, ram);
        // lw $a1, 0x495C($s0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18780));
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465C58 + 0x64));
        // addiu $a0, $a0, 0x6850
            ctx->SetS32(4, ctx->GetS32(4) + (int)(26704));
            // The second message takes in a1 the state word, reread after the first print.
            sub_00484B68(ctx, ram);
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465C58 + 0x70));
        // addiu $a0, $a0, 0x6878
            ctx->SetS32(4, ctx->GetS32(4) + (int)(26744));
            sub_00484B68(ctx, ram);
        // lui $a0, 0x004A
            ctx->SetS32(4, ((int)0x004A0000));
            }
            else
            {
        // lui $v1, 0x004A
            ctx->SetS32(3, ((int)0x004A0000));
        // addiu $v0, $zero, 0x9
            ctx->SetS32(2, (int)(9));
        // sw $v0, 0x495C($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 18780, ctx->GetU32(2));
        // sw $zero, 0x4958($v1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 18776, ctx->GetU32(0));
        // lui $a0, 0x004A
            ctx->SetS32(4, ((int)0x004A0000));
            }

        // sll $v0, $s1, 16
            ctx->SetS32(2, (int)(uint)ctx->GetU32(17) << 16);
        // sra $a2, $v0, 16
            ctx->SetS32(6, ctx->GetS32(2) >> 16);
        // lh $v1, 0x4698($a0)
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 18072));
        // addiu $v0, $zero, 0x1
            ctx->SetS32(2, (int)(1));
        // bne $v1, $v0
            bool firstFlagClear = !(ctx->GetU64(3) == ctx->GetU64(2));
        // addu $s0, $a0, $zero
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // The halfword at 0x004A4698 is reread before each value. When it equals 1, the value
            // is dropped, two messages are printed and the count does not move. Otherwise the
            // value is stored at 0x005A9A40 + 2 × count and the count is incremented: with count 5
            // it goes to 0x005A9A4A and the count becomes 6. The sll/sra pair sign-extends the low
            // 16 bits of a0, but sh keeps only those bits, so 0x12348001 is stored as 0x8001.
            if ((!firstFlagClear))
            {
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465C58 + 0xB0));
        // addiu $a0, $a0, 0x69C8
            ctx->SetS32(4, ctx->GetS32(4) + (int)(27080));
            sub_00484B68(ctx, ram);
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465C58 + 0xBC));
        // addiu $a0, $a0, 0x69E0
            ctx->SetS32(4, ctx->GetS32(4) + (int)(27104));
            sub_00484B68(ctx, ram);
        // sll $v0, $s2, 16
            ctx->SetS32(2, (int)(uint)ctx->GetU32(18) << 16);
            }
            else
            {
        // lui $a1, 0x004A
            ctx->SetS32(5, ((int)0x004A0000));
        // lui $v1, 0x005B
            ctx->SetS32(3, ((int)0x005B0000));
        // lw $a0, 0x4958($a1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776));
        // addiu $v1, $v1, 0x9A40
            ctx->SetS32(3, ctx->GetS32(3) + (int)(-26048));
        // sll $v0, $a0, 1
            ctx->SetS32(2, (int)(uint)ctx->GetU32(4) << 1);
        // addu $v0, $v0, $v1
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        // addiu $a0, $a0, 0x1
            ctx->SetS32(4, ctx->GetS32(4) + (int)(1));
        // sh $a2, 0x0($v0)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6));
        // sw $a0, 0x4958($a1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776, ctx->GetU32(4));
        // sll $v0, $s2, 16
            ctx->SetS32(2, (int)(uint)ctx->GetU32(18) << 16);
            }

        // lh $a0, 0x4698($s0)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072));
        // addiu $v1, $zero, 0x1
            ctx->SetS32(3, (int)(1));
        // bne $a0, $v1
            bool secondFlagClear = !(ctx->GetU64(4) == ctx->GetU64(3));
        // sra $a2, $v0, 16
            ctx->SetS32(6, ctx->GetS32(2) >> 16);
            // Both branches above shift s2 left by 16, so a2 here holds the sign-extended low half
            // of a1 whichever path was taken.
            if ((!secondFlagClear))
            {
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465C58 + 0x108));
        // addiu $a0, $a0, 0x69C8
            ctx->SetS32(4, ctx->GetS32(4) + (int)(27080));
            sub_00484B68(ctx, ram);
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465C58 + 0x114));
        // addiu $a0, $a0, 0x69E0
            ctx->SetS32(4, ctx->GetS32(4) + (int)(27104));
            sub_00484B68(ctx, ram);
            }
            else
            {
        // lui $a1, 0x004A
            ctx->SetS32(5, ((int)0x004A0000));
        // lui $v1, 0x005B
            ctx->SetS32(3, ((int)0x005B0000));
        // lw $a0, 0x4958($a1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776));
        // addiu $v1, $v1, 0x9A40
            ctx->SetS32(3, ctx->GetS32(3) + (int)(-26048));
        // sll $v0, $a0, 1
            ctx->SetS32(2, (int)(uint)ctx->GetU32(4) << 1);
        // addu $v0, $v0, $v1
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        // addiu $a0, $a0, 0x1
            ctx->SetS32(4, ctx->GetS32(4) + (int)(1));
        // sh $a2, 0x0($v0)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6));
        // sw $a0, 0x4958($a1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776, ctx->GetU32(4));
            }

        // jal 0x004648D8
            ctx->SetU64(31, (ulong)(0x00465C58 + 0x148));
            // Called after both values have been handled and before the completion flag is
            // written.
            sub_004648D8(ctx, ram);
        // lui $v1, 0x004A
            ctx->SetS32(3, ((int)0x004A0000));
        // addiu $v0, $zero, 0x1
            ctx->SetS32(2, (int)(1));
        // jal 0x0046B248
            ctx->SetU64(31, (ulong)(0x00465C58 + 0x158));
        // sb $v0, 0x4670($v1)
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 18032, (byte)ctx->GetU32(2));
            // The byte at 0x004A4670 is set to 1 in the jal delay slot, so it already reads 1 when
            // sub_0046B248 runs.
            sub_0046B248(ctx, ram);
        // lq $s0, 0x30($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // lq $s1, 0x20($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // lq $s2, 0x10($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // ld $ra, 0x0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // addiu $sp, $sp, 0x40
            ctx->SetS32(29, ctx->GetS32(29) + (int)64);
        // jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }

        /// <summary>
        /// Same pattern as sub_00465C58 under state 12. It appends the low halves of a0, a1 and a2,
        /// then the halfword at 0x004A4200, and finally sets the word at 0x005AADC0 to 1. It has no
        /// -1 test on a0. s0–s3 and ra are kept in an 80-byte frame.
        /// </summary>
        public static unsafe void sub_00465DC8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher handles this entry itself, return before the stack or any
            // register is touched.
            if (RuntimeDispatcher.CheckEntry(0x00465DC8, ctx, ram)) return;
        // addiu $sp, $sp, 0xFFB0
            ctx->SetS32(29, ctx->GetS32(29) + (int)-80);
        // sq $s1, 0x30($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // sq $s2, 0x20($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        // addu $s1, $a0, $zero
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $s3, 0x10($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        // addu $s2, $a1, $zero
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // sq $s0, 0x40($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        // addu $s3, $a2, $zero
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        // sd $ra, 0x0($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // jal 0x0046B210
            ctx->SetU64(31, (ulong)(0x00465DC8 + 0x2C));
        // lui $s0, 0x004A
            ctx->SetS32(16, ((int)0x004A0000));
            // a0–a2 were copied into s1–s3 before this call, because the callee may overwrite the
            // argument registers. s0 is loaded in the delay slot.
            sub_0046B210(ctx, ram);
        // lw $v1, 0x495C($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18780));
        // addiu $v0, $zero, 0xFFFF
            ctx->SetS32(2, (int)(-1));
        // beq $v1, $v0
            bool stateIsMinusOne = ctx->GetU64(3) == ctx->GetU64(2);
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
            // Only a state word of -1 opens state 12 and clears the count. Any other value prints
            // three messages and appending continues at the current count.
            if (!stateIsMinusOne)
            {
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465DC8 + 0x44));
        // addiu $a0, $a0, 0x6828
            ctx->SetS32(4, ctx->GetS32(4) + (int)(26664));
            sub_00484B68(ctx, ram);
        // lw $a1, 0x495C($s0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18780));
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465DC8 + 0x54));
        // addiu $a0, $a0, 0x6850
            ctx->SetS32(4, ctx->GetS32(4) + (int)(26704));
            sub_00484B68(ctx, ram);
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465DC8 + 0x60));
        // addiu $a0, $a0, 0x6878
            ctx->SetS32(4, ctx->GetS32(4) + (int)(26744));
            sub_00484B68(ctx, ram);
        // lui $a0, 0x004A
            ctx->SetS32(4, ((int)0x004A0000));
            }
            else
            {
        // lui $v1, 0x004A
            ctx->SetS32(3, ((int)0x004A0000));
        // addiu $v0, $zero, 0xC
            ctx->SetS32(2, (int)(12));
        // sw $v0, 0x495C($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 18780, ctx->GetU32(2));
        // sw $zero, 0x4958($v1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 18776, ctx->GetU32(0));
        // lui $a0, 0x004A
            ctx->SetS32(4, ((int)0x004A0000));
            }

        // sll $v0, $s1, 16
            ctx->SetS32(2, (int)(uint)ctx->GetU32(17) << 16);
        // sra $a2, $v0, 16
            ctx->SetS32(6, ctx->GetS32(2) >> 16);
        // lh $v1, 0x4698($a0)
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 18072));
        // addiu $v0, $zero, 0x1
            ctx->SetS32(2, (int)(1));
        // bne $v1, $v0
            bool firstFlagClear = !(ctx->GetU64(3) == ctx->GetU64(2));
        // addu $s0, $a0, $zero
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // Each of the four values tests the flag at 0x004A4698 on its own, so with the flag at
            // 1 all four are dropped and eight messages are printed.
            if ((!firstFlagClear))
            {
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465DC8 + 0xA0));
        // addiu $a0, $a0, 0x69C8
            ctx->SetS32(4, ctx->GetS32(4) + (int)(27080));
            sub_00484B68(ctx, ram);
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465DC8 + 0xAC));
        // addiu $a0, $a0, 0x69E0
            ctx->SetS32(4, ctx->GetS32(4) + (int)(27104));
            sub_00484B68(ctx, ram);
        // sll $v0, $s2, 16
            ctx->SetS32(2, (int)(uint)ctx->GetU32(18) << 16);
            }
            else
            {
        // lui $a1, 0x004A
            ctx->SetS32(5, ((int)0x004A0000));
        // lui $v1, 0x005B
            ctx->SetS32(3, ((int)0x005B0000));
        // lw $a0, 0x4958($a1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776));
        // addiu $v1, $v1, 0x9A40
            ctx->SetS32(3, ctx->GetS32(3) + (int)(-26048));
        // sll $v0, $a0, 1
            ctx->SetS32(2, (int)(uint)ctx->GetU32(4) << 1);
        // addu $v0, $v0, $v1
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        // addiu $a0, $a0, 0x1
            ctx->SetS32(4, ctx->GetS32(4) + (int)(1));
        // sh $a2, 0x0($v0)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6));
        // sw $a0, 0x4958($a1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776, ctx->GetU32(4));
        // sll $v0, $s2, 16
            ctx->SetS32(2, (int)(uint)ctx->GetU32(18) << 16);
            }

        // lh $a0, 0x4698($s0)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072));
        // addiu $v1, $zero, 0x1
            ctx->SetS32(3, (int)(1));
        // bne $a0, $v1
            bool secondFlagClear = !(ctx->GetU64(4) == ctx->GetU64(3));
        // sra $a2, $v0, 16
            ctx->SetS32(6, ctx->GetS32(2) >> 16);
            if ((!secondFlagClear))
            {
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465DC8 + 0xF8));
        // addiu $a0, $a0, 0x69C8
            ctx->SetS32(4, ctx->GetS32(4) + (int)(27080));
            sub_00484B68(ctx, ram);
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465DC8 + 0x104));
        // addiu $a0, $a0, 0x69E0
            ctx->SetS32(4, ctx->GetS32(4) + (int)(27104));
            sub_00484B68(ctx, ram);
        // sll $v0, $s3, 16
            ctx->SetS32(2, (int)(uint)ctx->GetU32(19) << 16);
            }
            else
            {
        // lui $a1, 0x004A
            ctx->SetS32(5, ((int)0x004A0000));
        // lui $v1, 0x005B
            ctx->SetS32(3, ((int)0x005B0000));
        // lw $a0, 0x4958($a1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776));
        // addiu $v1, $v1, 0x9A40
            ctx->SetS32(3, ctx->GetS32(3) + (int)(-26048));
        // sll $v0, $a0, 1
            ctx->SetS32(2, (int)(uint)ctx->GetU32(4) << 1);
        // addu $v0, $v0, $v1
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        // addiu $a0, $a0, 0x1
            ctx->SetS32(4, ctx->GetS32(4) + (int)(1));
        // sh $a2, 0x0($v0)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6));
        // sw $a0, 0x4958($a1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776, ctx->GetU32(4));
        // sll $v0, $s3, 16
            ctx->SetS32(2, (int)(uint)ctx->GetU32(19) << 16);
            }

        // lh $a0, 0x4698($s0)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072));
        // addiu $v1, $zero, 0x1
            ctx->SetS32(3, (int)(1));
        // bne $a0, $v1
            bool thirdFlagClear = !(ctx->GetU64(4) == ctx->GetU64(3));
        // sra $a2, $v0, 16
            ctx->SetS32(6, ctx->GetS32(2) >> 16);
            // Both branches end with v1 = 0x004A0000 because the halfword load from 0x004A4200
            // after the join uses it as base.
            if ((!thirdFlagClear))
            {
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465DC8 + 0x150));
        // addiu $a0, $a0, 0x69C8
            ctx->SetS32(4, ctx->GetS32(4) + (int)(27080));
            sub_00484B68(ctx, ram);
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465DC8 + 0x15C));
        // addiu $a0, $a0, 0x69E0
            ctx->SetS32(4, ctx->GetS32(4) + (int)(27104));
            sub_00484B68(ctx, ram);
        // lui $v1, 0x004A
            ctx->SetS32(3, ((int)0x004A0000));
            }
            else
            {
        // lui $a1, 0x004A
            ctx->SetS32(5, ((int)0x004A0000));
        // lui $v1, 0x005B
            ctx->SetS32(3, ((int)0x005B0000));
        // lw $a0, 0x4958($a1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776));
        // addiu $v1, $v1, 0x9A40
            ctx->SetS32(3, ctx->GetS32(3) + (int)(-26048));
        // sll $v0, $a0, 1
            ctx->SetS32(2, (int)(uint)ctx->GetU32(4) << 1);
        // addu $v0, $v0, $v1
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        // addiu $a0, $a0, 0x1
            ctx->SetS32(4, ctx->GetS32(4) + (int)(1));
        // sh $a2, 0x0($v0)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6));
        // sw $a0, 0x4958($a1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776, ctx->GetU32(4));
        // lui $v1, 0x004A
            ctx->SetS32(3, ((int)0x004A0000));
            }

        // lh $v0, 0x4698($s0)
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072));
        // addiu $a0, $zero, 0x1
            ctx->SetS32(4, (int)(1));
        // bne $v0, $a0
            bool fourthFlagClear = !(ctx->GetU64(2) == ctx->GetU64(4));
        // lh $a2, 0x4200($v1)
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16896));
            // The fourth value was loaded from 0x004A4200 and sign-extended in the branch delay
            // slot, so the read happens even when the value is then dropped.
            if ((!fourthFlagClear))
            {
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465DC8 + 0x1A8));
        // addiu $a0, $a0, 0x69C8
            ctx->SetS32(4, ctx->GetS32(4) + (int)(27080));
            sub_00484B68(ctx, ram);
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465DC8 + 0x1B4));
        // addiu $a0, $a0, 0x69E0
            ctx->SetS32(4, ctx->GetS32(4) + (int)(27104));
            sub_00484B68(ctx, ram);
            }
            else
            {
        // lui $a1, 0x004A
            ctx->SetS32(5, ((int)0x004A0000));
        // lui $v1, 0x005B
            ctx->SetS32(3, ((int)0x005B0000));
        // lw $a0, 0x4958($a1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776));
        // addiu $v1, $v1, 0x9A40
            ctx->SetS32(3, ctx->GetS32(3) + (int)(-26048));
        // sll $v0, $a0, 1
            ctx->SetS32(2, (int)(uint)ctx->GetU32(4) << 1);
        // addu $v0, $v0, $v1
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        // addiu $a0, $a0, 0x1
            ctx->SetS32(4, ctx->GetS32(4) + (int)(1));
        // sh $a2, 0x0($v0)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6));
        // sw $a0, 0x4958($a1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776, ctx->GetU32(4));
            }

        // jal 0x004648D8
            ctx->SetU64(31, (ulong)(0x00465DC8 + 0x1E8));
            sub_004648D8(ctx, ram);
        // lui $v1, 0x005B
            ctx->SetS32(3, ((int)0x005B0000));
        // addiu $v0, $zero, 0x1
            ctx->SetS32(2, (int)(1));
        // jal 0x0046B248
            ctx->SetU64(31, (ulong)(0x00465DC8 + 0x1F8));
        // sw $v0, -0x5240($v1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xFFFFADC0, ctx->GetU32(2));
            // 0x005B0000 + 0xFFFFADC0 wraps in 32 bits to 0x005AADC0, matching the -0x5240 offset.
            // That word is set to 1 in the delay slot, so it is already 1 when sub_0046B248 runs.
            sub_0046B248(ctx, ram);
        // lq $s0, 0x40($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // lq $s1, 0x30($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // lq $s2, 0x20($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // lq $s3, 0x10($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // ld $ra, 0x0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // addiu $sp, $sp, 0x50
            ctx->SetS32(29, ctx->GetS32(29) + (int)80);
        // jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }

        /// <summary>
        /// Accepts a0 in 0..47: records it at 0x004A466C, opens state 16 if none is open, appends
        /// its low half and returns 0 in v0. Any other value prints two messages and returns -1
        /// without touching the state, the count or the buffer.
        /// </summary>
        public static unsafe void sub_00465FE0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher handles this entry itself, return before the stack or any
            // register is touched.
            if (RuntimeDispatcher.CheckEntry(0x00465FE0, ctx, ram)) return;
        // addiu $sp, $sp, 0xFFD0
            ctx->SetS32(29, ctx->GetS32(29) + (int)-48);
        // sq $s0, 0x20($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // addu $s0, $a0, $zero
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $s1, 0x10($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // sltiu $v0, $s0, 0x30
            ctx->SetU64(2, (ulong)((ctx->GetU64(16) < (ulong)(long)((int)(48))) ? 1 : 0));
        // bnel $v0, $zero
            bool inRange = !(ctx->GetU64(2) == ctx->GetU64(0));
        // sd $ra, 0x0($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            // sltiu compares unsigned over 64 bits, so a negative a0 counts as huge and lands here
            // along with 48 and above: -1 is rejected, 47 passes.
            if ((!inRange))
            {
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465FE0 + 0x28));
        // addiu $a0, $a0, 0x6C60
            ctx->SetS32(4, ctx->GetS32(4) + (int)(27744));
            // The second message receives the rejected value in a1.
            sub_00484B68(ctx, ram);
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
        // addu $a1, $s0, $zero
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465FE0 + 0x38));
        // addiu $a0, $a0, 0x6C80
            ctx->SetS32(4, ctx->GetS32(4) + (int)(27776));
            // -1 in v0 is the failure result. On this path sub_0046B210 and sub_0046B248 are never
            // called.
            sub_00484B68(ctx, ram);
        // addiu $v0, $zero, 0xFFFF
            ctx->SetS32(2, -1);
            }
            else
            {
        // jal 0x0046B210
            ctx->SetU64(31, (ulong)(0x00465FE0 + 0x48));
        // lui $s1, 0x004A
            ctx->SetS32(17, ((int)0x004A0000));
            // s1 is set to 0x004A0000 in the delay slot and used as base for the state word after
            // the call.
            sub_0046B210(ctx, ram);
        // lui $v0, 0x004A
            ctx->SetS32(2, ((int)0x004A0000));
        // lw $a0, 0x495C($s1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 18780));
        // addiu $v1, $zero, 0xFFFF
            ctx->SetS32(3, (int)(-1));
        // beq $a0, $v1
            bool stateIsMinusOne = ctx->GetU64(4) == ctx->GetU64(3);
        // sw $s0, 0x466C($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 18028, ctx->GetU32(16));
            // a0 is written to 0x004A466C in the beq delay slot, so it is recorded whether or not
            // a state was already open.
            if (!stateIsMinusOne)
            {
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465FE0 + 0x68));
        // addiu $a0, $a0, 0x6828
            ctx->SetS32(4, ctx->GetS32(4) + (int)(26664));
            sub_00484B68(ctx, ram);
        // lw $a1, 0x495C($s1)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 18780));
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465FE0 + 0x78));
        // addiu $a0, $a0, 0x6850
            ctx->SetS32(4, ctx->GetS32(4) + (int)(26704));
            sub_00484B68(ctx, ram);
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465FE0 + 0x84));
        // addiu $a0, $a0, 0x6878
            ctx->SetS32(4, ctx->GetS32(4) + (int)(26744));
            // With a state already open, the state word and the count stay unchanged and the value
            // is appended after the existing entries.
            sub_00484B68(ctx, ram);
        // sll $v0, $s0, 16
            ctx->SetS32(2, (int)(uint)ctx->GetU32(16) << 16);
            }
            else
            {
        // lui $v1, 0x004A
            ctx->SetS32(3, ((int)0x004A0000));
        // addiu $v0, $zero, 0x10
            ctx->SetS32(2, (int)(16));
        // sw $v0, 0x495C($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 18780, ctx->GetU32(2));
        // sw $zero, 0x4958($v1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 18776, ctx->GetU32(0));
        // sll $v0, $s0, 16
            ctx->SetS32(2, (int)(uint)ctx->GetU32(16) << 16);
            }

        // lui $a0, 0x004A
            ctx->SetS32(4, ((int)0x004A0000));
        // sra $a2, $v0, 16
            ctx->SetS32(6, ctx->GetS32(2) >> 16);
        // lh $v1, 0x4698($a0)
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 18072));
        // addiu $v0, $zero, 0x1
            ctx->SetS32(2, (int)(1));
        // bne $v1, $v0
            bool flagClear = !(ctx->GetU64(3) == ctx->GetU64(2));
        // lui $a1, 0x004A
            ctx->SetS32(5, ((int)0x004A0000));
            // Since a0 is below 48 here, the sll/sra pair leaves it unchanged: 20 is stored as
            // 0x0014. When the flag at 0x004A4698 is 1, the value is dropped and two messages are
            // printed instead.
            if ((!flagClear))
            {
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465FE0 + 0xC4));
        // addiu $a0, $a0, 0x69C8
            ctx->SetS32(4, ctx->GetS32(4) + (int)(27080));
            sub_00484B68(ctx, ram);
        // lui $a0, 0x0050
            ctx->SetS32(4, ((int)0x00500000));
        // jal 0x00484B68
            ctx->SetU64(31, (ulong)(0x00465FE0 + 0xD0));
        // addiu $a0, $a0, 0x69E0
            ctx->SetS32(4, ctx->GetS32(4) + (int)(27104));
            sub_00484B68(ctx, ram);
            }
            else
            {
        // lui $v1, 0x005B
            ctx->SetS32(3, ((int)0x005B0000));
        // lw $a0, 0x4958($a1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776));
        // addiu $v1, $v1, 0x9A40
            ctx->SetS32(3, ctx->GetS32(3) + (int)(-26048));
        // sll $v0, $a0, 1
            ctx->SetS32(2, (int)(uint)ctx->GetU32(4) << 1);
        // addu $v0, $v0, $v1
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        // addiu $a0, $a0, 0x1
            ctx->SetS32(4, ctx->GetS32(4) + (int)(1));
        // sh $a2, 0x0($v0)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6));
        // sw $a0, 0x4958($a1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776, ctx->GetU32(4));
            }

        // jal 0x004648D8
            ctx->SetU64(31, (ulong)(0x00465FE0 + 0x100));
            sub_004648D8(ctx, ram);
        // jal 0x0046B248
            ctx->SetU64(31, (ulong)(0x00465FE0 + 0x108));
            // 0 is returned for any in-range a0, including when the value was dropped because the
            // flag was 1 or a state was already open.
            sub_0046B248(ctx, ram);
        // addu $v0, $zero, $zero
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }

        // lq $s0, 0x20($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // lq $s1, 0x10($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // ld $ra, 0x0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // addiu $sp, $sp, 0x30
            ctx->SetS32(29, ctx->GetS32(29) + (int)48);
        // jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
    }
}
