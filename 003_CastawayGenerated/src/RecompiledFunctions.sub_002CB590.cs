using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Runs one 8256-byte frame: bytes 0 to 8191 are a buffer, 8192 holds a word filled by
        /// sub_003D6C98, and 8208, 8224 and 8240 save $ra, $s1 and $s0. The caller's $a0 stays in
        /// $s1 and $a1 in $s0 so they survive the calls. $v0 returns either 0 or the value from
        /// sub_00344028.
        /// </summary>
        public static unsafe void sub_002CB590(CpuContext* ctx, byte* ram)
        {
            // When this returns true, the body is skipped and no frame is built.
            if (RuntimeDispatcher.CheckEntry(0x002CB590, ctx, ram)) return;
            // addiu $sp, $sp, -8256.
            ctx->SetS32(29, ctx->GetS32(29) + -8256);
            // addiu $a2, $zero, 8192.
            ctx->SetS32(6, (int)((uint)(ctx->GetS32(0) + 8192)));
            // sq $s0, 8240($sp).
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 8240, ctx->GetVec(16));
            // sq $s1, 8224($sp).
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 8224, ctx->GetVec(17));
            // daddu $s0, $a1, $zero.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            // daddu $s1, $a0, $zero.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // daddu $a1, $zero, $zero.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // sd $ra, 8208($sp).
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 8208, ctx->GetU64(31));
            // jal 0x0047C480.
            // Delay slot.
            ctx->SetU64(31, 0x002CB5B8);
            // daddu $a0, $sp, $zero.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // The call receives $sp, 0 and 8192, the buffer's full size. The buffer ends exactly
            // where the word at $sp+8192 begins.
            sub_0047C480(ctx, ram);
            // lui $a0, 77.
            ctx->SetS32(4, 5046272);
            // daddu $a1, $s0, $zero.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // jal 0x0047C808.
            // Delay slot.
            ctx->SetU64(31, 0x002CB5C8);
            // addiu $a0, $a0, 3312.
            ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + ((uint)(ushort)3312)));
            // $a0 is 0x4D0000 + 3312 = 0x4D0CF0. lui must be redone before every check because
            // each call clobbers $a0.
            sub_0047C808(ctx, ram);
            // beqz $v0, L_002CB818.
            bool isEqualZl = ctx->GetU64(2) == ctx->GetU64(0);
            // lui $a0, 77.
            ctx->SetS32(4, 5046272);
            // On a zero result, the shared tail runs on the buffer as prepared above.
            if (isEqualZl) goto L_002CB818;
            // daddu $a1, $s0, $zero.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // jal 0x0047C808.
            // Delay slot.
            ctx->SetU64(31, 0x002CB5DC);
            // addiu $a0, $a0, 3328.
            ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + ((uint)(ushort)3328)));
            sub_0047C808(ctx, ram);
            // bnezl $v0, L_002CB614.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // lui $a0, 77.
                ctx->SetS32(4, 5046272);
                goto L_002CB614;
            }
            // lw $v1, 132($s1).
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132));
            // lh $a0, 56($v1).
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
            // lw $v0, 60($v1).
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
            // jalr $v0.
            // Delay slot.
            {
                uint jalrTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x002CB5F8);
                // addu $a0, $s1, $a0.
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                // $a0 is $s1 plus a signed halfword. For example, a stored 0xFFF8 gives $s1 - 8.
                // The target was captured before the delay slot changed $a0.
                RuntimeDispatcher.CallIndirect(jalrTarget, ctx, ram);
            }
            // beqz $v0, L_002CB604.
            bool isEqualZ = ctx->GetU64(2) == ctx->GetU64(0);
            // daddu $a1, $zero, $zero.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (isEqualZ)
            {
                // $a1 was zeroed in the delay slot, so a null result passes 0 to sub_003DFCA0.
                goto L_002CB604;
            }
            // lw $a1, 0($v0).
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
            L_002CB604:
            // jal 0x003DFCA0.
            // Delay slot.
            ctx->SetU64(31, 0x002CB60C);
            // daddu $a0, $sp, $zero.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            goto L_002CB818;
            L_002CB614:
            // daddu $a1, $s0, $zero.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // jal 0x0047C808.
            // Delay slot.
            ctx->SetU64(31, 0x002CB620);
            // addiu $a0, $a0, 3344.
            ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + ((uint)(ushort)3344)));
            sub_0047C808(ctx, ram);
            // bnez $v0, L_002CB650.
            bool isNotEqualZ_1 = ctx->GetU64(2) != ctx->GetU64(0);
            // lui $a0, 77.
            ctx->SetS32(4, 5046272);
            if (isNotEqualZ_1) goto L_002CB650;
            // jal 0x002E2F18.
            // Delay slot.
            ctx->SetU64(31, 0x002CB630);
            // daddu $a0, $s1, $zero.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002E2F18(ctx, ram);
            // daddu $a2, $v0, $zero.
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            // beqz $a2, L_002CB858.
            bool isEqualZ_1 = ctx->GetU64(6) == ctx->GetU64(0);
            // daddu $v0, $zero, $zero.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (isEqualZ_1)
            {
                // $v0 was zeroed in the delay slot, so a null result returns 0.
                goto L_002CB858;
            }
            // lw $v0, 4($a2).
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
            // daddu $a1, $sp, $zero.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // lh $a0, 16($v0).
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
            // b L_002CB688.
            // Delay slot.
            // lw $v1, 20($v0).
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            // This load sits in the branch delay slot, so $v1 already holds the call target when
            // L_002CB688 runs.
            goto L_002CB688;
            L_002CB650:
            // daddu $a1, $s0, $zero.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // jal 0x0047C808.
            // Delay slot.
            ctx->SetU64(31, 0x002CB65C);
            // addiu $a0, $a0, 3376.
            ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + ((uint)(ushort)3376)));
            sub_0047C808(ctx, ram);
            // bnez $v0, L_002CB698.
            bool isNotEqualZ_2 = ctx->GetU64(2) != ctx->GetU64(0);
            // lui $a0, 77.
            ctx->SetS32(4, 5046272);
            if (isNotEqualZ_2)
            {
                goto L_002CB698;
            }
            // jal 0x002E2F18.
            // Delay slot.
            ctx->SetU64(31, 0x002CB66C);
            // daddu $a0, $s1, $zero.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002E2F18(ctx, ram);
            // daddu $a2, $v0, $zero.
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            // beqz $a2, L_002CB858.
            bool isEqualZ_2 = ctx->GetU64(6) == ctx->GetU64(0);
            // daddu $v0, $zero, $zero.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (isEqualZ_2)
            {
                goto L_002CB858;
            }
            // lw $v0, 4($a2).
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
            // daddu $a1, $sp, $zero.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // lh $a0, 24($v0).
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24));
            // lw $v1, 28($v0).
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
            L_002CB688:
            // jalr $v1.
            // Delay slot.
            {
                uint jalrTarget_1 = ctx->GetU32(3);
                ctx->SetU64(31, 0x002CB690);
                // addu $a0, $a2, $a0.
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                // This call is shared by the 3344 and 3376 paths. Both pass $a1 = $sp and $a0 =
                // $a2 plus the signed halfword read from the entry.
                RuntimeDispatcher.CallIndirect(jalrTarget_1, ctx, ram);
            }
            goto L_002CB818;
            L_002CB698:
            // daddu $a1, $s0, $zero.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // jal 0x0047C808.
            // Delay slot.
            ctx->SetU64(31, 0x002CB6A4);
            // addiu $a0, $a0, 3400.
            ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + ((uint)(ushort)3400)));
            sub_0047C808(ctx, ram);
            // bnez $v0, L_002CB70C.
            bool isNotEqualZ_3 = ctx->GetU64(2) != ctx->GetU64(0);
            // lui $a0, 77.
            ctx->SetS32(4, 5046272);
            if (isNotEqualZ_3)
            {
                goto L_002CB70C;
            }
            // jal 0x002E2F18.
            // Delay slot.
            ctx->SetU64(31, 0x002CB6B4);
            // daddu $a0, $s1, $zero.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002E2F18(ctx, ram);
            // daddu $s0, $v0, $zero.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // beqz $s0, L_002CB858.
            bool isEqualZ_4 = ctx->GetU64(16) == ctx->GetU64(0);
            // daddu $v0, $zero, $zero.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (isEqualZ_4)
            {
                // A null result returns 0, and the slot calls are skipped.
                goto L_002CB858;
            }
            // lw $v1, 4($s0).
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            // lh $a0, 32($v1).
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
            // lw $v0, 36($v1).
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
            // jalr $v0.
            // Delay slot.
            {
                uint jalrTarget_2 = ctx->GetU32(2);
                ctx->SetU64(31, 0x002CB6D4);
                // addu $a0, $s0, $a0.
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                // The same slot at +32/+36 is called twice on the same $s0. $v1 is reread after
                // the first call because that call may change it.
                RuntimeDispatcher.CallIndirect(jalrTarget_2, ctx, ram);
            }
            // lw $v1, 4($s0).
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            // daddu $s1, $v0, $zero.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // lh $a0, 32($v1).
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
            // lw $v0, 36($v1).
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
            // jalr $v0.
            // Delay slot.
            {
                uint jalrTarget_3 = ctx->GetU32(2);
                ctx->SetU64(31, 0x002CB6EC);
                // addu $a0, $s0, $a0.
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                // The first result is now in $s1, so the caller's $a0 is gone. Only the shared
                // tail follows, and it does not read $s1.
                RuntimeDispatcher.CallIndirect(jalrTarget_3, ctx, ram);
            }
            // jal 0x0034B468.
            // Delay slot.
            ctx->SetU64(31, 0x002CB6F4);
            // daddu $s0, $v0, $zero.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // $s0 takes the second result in the delay slot, before sub_0034B468 clobbers $v0.
            sub_0034B468(ctx, ram);
            // slt $a2, $v0, $s0.
            ctx->SetU64(6, (ulong)((ctx->GetS64(2) < ctx->GetS64(16)) ? 1 : 0));
            // daddu $a1, $s1, $zero.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // jal 0x002E88A0.
            // Delay slot.
            ctx->SetU64(31, 0x002CB704);
            // daddu $a0, $sp, $zero.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // $a2 is 1 when sub_0034B468's result is less than the second slot result as signed
            // 64-bit values, otherwise 0.
            sub_002E88A0(ctx, ram);
            goto L_002CB818;
            L_002CB70C:
            // daddu $a1, $s0, $zero.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // jal 0x0047C808.
            // Delay slot.
            ctx->SetU64(31, 0x002CB718);
            // addiu $a0, $a0, 3416.
            ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + ((uint)(ushort)3416)));
            sub_0047C808(ctx, ram);
            // beqz $v0, L_002CB794.
            bool isEqualZ_3 = ctx->GetU64(2) == ctx->GetU64(0);
            // daddu $a1, $s0, $zero.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            if (isEqualZ_3)
            {
                // Here a zero result leads to a return of 0, and a nonzero one continues.
                goto L_002CB794;
            }
            // lui $a0, 77.
            ctx->SetS32(4, 5046272);
            // addiu $a0, $a0, 3792.
            ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + ((uint)(ushort)3792)));
            // jal 0x0047CBB0.
            // Delay slot.
            ctx->SetU64(31, 0x002CB730);
            // daddiu $a2, $zero, 15.
            ctx->SetS32(6, (int)((uint)(ctx->GetS32(0) + 15)));
            // Passes 0x4D0000 + 3792, $s0 and 15.
            sub_0047CBB0(ctx, ram);
            // bnez $v0, L_002CB7B8.
            bool isNotEqualZ_4 = ctx->GetU64(2) != ctx->GetU64(0);
            // lui $a0, 77.
            ctx->SetS32(4, 5046272);
            if (isNotEqualZ_4) goto L_002CB7B8;
            // lui $a1, 77.
            ctx->SetS32(5, 5046272);
            // daddu $a0, $s0, $zero.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // daddiu $a1, $a1, 3808.
            ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + ((uint)(ushort)3808)));
            // sw $zero, 8192($sp).
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8192, ctx->GetU32(0));
            // jal 0x003D6C98.
            // Delay slot.
            ctx->SetU64(31, 0x002CB750);
            // addiu $a2, $sp, 8192.
            ctx->SetS32(6, (int)((uint)(ctx->GetS32(29) + 8192)));
            // The word at $sp+8192 was cleared first, so it starts at 0. Only a return value of
            // exactly 1 continues.
            sub_003D6C98(ctx, ram);
            // daddiu $v1, $zero, 1.
            ctx->SetS32(3, (int)((uint)(ctx->GetS32(0) + 1)));
            // bne $v0, $v1, L_002CB858.
            bool isNotEqual = ctx->GetU64(2) != ctx->GetU64(3);
            // daddu $v0, $zero, $zero.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (isNotEqual)
            {
                goto L_002CB858;
            }
            // lw $v1, 8192($sp).
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8192));
            // sltiu $v0, $v1, 4.
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < (ulong)4) ? 1 : 0));
            // beqz $v0, L_002CB794.
            bool isEqualZ_8 = ctx->GetU64(2) == ctx->GetU64(0);
            // daddiu $s0, $s1, 380.
            ctx->SetS32(16, (int)((uint)ctx->GetS32(17) + ((uint)(ushort)380)));
            // The unsigned test accepts only indices 0 to 3, so negative words are rejected too.
            // $s0 becomes $s1+380 in the delay slot on both paths.
            if (isEqualZ_8) goto L_002CB794;
            // sll $a0, $v1, 2.
            ctx->SetS32(4, (int)((uint)ctx->GetU32(3) << 2));
            // addu $v0, $s0, $a0.
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(4));
            // lw $v1, 0($v0).
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
            // beqz $v1, L_002CB858.
            bool isEqualZ_5 = ctx->GetU64(3) == ctx->GetU64(0);
            // daddu $v0, $zero, $zero.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (isEqualZ_5)
            {
                goto L_002CB858;
            }
            // addu $v0, $s1, $a0.
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(4));
            // jal 0x002E8B20.
            // Delay slot.
            ctx->SetU64(31, 0x002CB78C);
            // lw $a0, 364($v0).
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 364));
            // $s1+364 and $s1+380 are two adjacent 4-entry word tables. For index 2 the offset is
            // 8, which reads $s1+372 here and $s1+388 below.
            sub_002E8B20(ctx, ram);
            // beqz $v0, L_002CB79C.
            bool isEqualZ_6 = ctx->GetU64(2) == ctx->GetU64(0);
            // lw $v0, 8192($sp).
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8192));
            // $v0 is reloaded with the index in the delay slot because the call clobbered it.
            if (isEqualZ_6)
            {
                goto L_002CB79C;
            }
            // Reached on a zero from the 3416 check, on an out-of-range index, and on a nonzero
            // sub_002E8B20 result. All of them return 0.
            L_002CB794:
            // b L_002CB858.
            // Delay slot.
            // daddu $v0, $zero, $zero.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            goto L_002CB858;
            L_002CB79C:
            // daddu $a1, $sp, $zero.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // sll $v0, $v0, 2.
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
            // addu $v0, $s0, $v0.
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
            // jal 0x00279B98.
            // Delay slot.
            ctx->SetU64(31, 0x002CB7B0);
            // lw $a0, 0($v0).
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
            sub_00279B98(ctx, ram);
            goto L_002CB818;
            L_002CB7B8:
            // daddu $a1, $s0, $zero.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // jal 0x0047C808.
            // Delay slot.
            ctx->SetU64(31, 0x002CB7C4);
            // addiu $a0, $a0, 3528.
            ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + ((uint)(ushort)3528)));
            sub_0047C808(ctx, ram);
            // bnez $v0, L_002CB7EC.
            bool isNotEqualZ_5 = ctx->GetU64(2) != ctx->GetU64(0);
            // lui $a0, 77.
            ctx->SetS32(4, 5046272);
            if (isNotEqualZ_5)
            {
                goto L_002CB7EC;
            }
            // jal 0x0034B3F8.
            // Delay slot.
            ctx->SetU64(31, 0x002CB7D4);
            // No arguments are set for this call.
            sub_0034B3F8(ctx, ram);
            // daddu $a0, $v0, $zero.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // daddu $a1, $sp, $zero.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // jal 0x00279C18.
            // Delay slot.
            ctx->SetU64(31, 0x002CB7E4);
            // daddiu $a2, $zero, 1.
            ctx->SetS32(6, (int)((uint)(ctx->GetS32(0) + 1)));
            // Passes the result of sub_0034B3F8, the buffer and 1.
            sub_00279C18(ctx, ram);
            goto L_002CB818;
            L_002CB7EC:
            // daddu $a1, $s0, $zero.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // jal 0x0047C808.
            // Delay slot.
            ctx->SetU64(31, 0x002CB7F8);
            // addiu $a0, $a0, 3544.
            ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + ((uint)(ushort)3544)));
            sub_0047C808(ctx, ram);
            // bnez $v0, L_002CB858.
            bool isNotEqualZ_6 = ctx->GetU64(2) != ctx->GetU64(0);
            // daddu $v0, $zero, $zero.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (isNotEqualZ_6)
            {
                // A nonzero result on this last check returns 0.
                goto L_002CB858;
            }
            // jal 0x0034B468.
            // Delay slot.
            ctx->SetU64(31, 0x002CB808);
            sub_0034B468(ctx, ram);
            // daddu $a0, $v0, $zero.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // daddu $a1, $sp, $zero.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // jal 0x00279C98.
            // Delay slot.
            ctx->SetU64(31, 0x002CB818);
            // daddiu $a2, $zero, 1.
            ctx->SetS32(6, (int)((uint)(ctx->GetS32(0) + 1)));
            // Falls straight into the shared tail.
            sub_00279C98(ctx, ram);
            L_002CB818:
            // jal 0x003DFC40.
            // Delay slot.
            ctx->SetU64(31, 0x002CB820);
            // daddu $a0, $sp, $zero.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            // jal 0x002753B8.
            // Delay slot.
            ctx->SetU64(31, 0x002CB828);
            // daddu $a0, $sp, $zero.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_002753B8(ctx, ram);
            // jal 0x003DFC40.
            // Delay slot.
            ctx->SetU64(31, 0x002CB830);
            // daddu $a0, $sp, $zero.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            // jal 0x003DFC40.
            // Delay slot.
            ctx->SetU64(31, 0x002CB838);
            // daddu $a0, $sp, $zero.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // Only this third result is used.
            sub_003DFC40(ctx, ram);
            // addiu $v0, $v0, 1.
            ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + ((uint)(ushort)1)));
            // jal 0x00344028.
            // Delay slot.
            ctx->SetU64(31, 0x002CB844);
            // sll $a0, $v0, 1.
            ctx->SetS32(4, (int)((uint)ctx->GetU32(2) << 1));
            // For example, a result of 10 gives (10 + 1) * 2 = 22.
            sub_00344028(ctx, ram);
            // daddu $s0, $v0, $zero.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // daddu $a1, $sp, $zero.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // jal 0x003DFCA0.
            // Delay slot.
            ctx->SetU64(31, 0x002CB854);
            // daddu $a0, $s0, $zero.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Copies from the stack buffer into $s0. $s0 is then returned in $v0.
            sub_003DFCA0(ctx, ram);
            // daddu $v0, $s0, $zero.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            // Every early exit sets $v0 to 0 before jumping here.
            L_002CB858:
            // lq $s0, 8240($sp).
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 8240));
            // lq $s1, 8224($sp).
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 8224));
            // ld $ra, 8208($sp).
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 8208));
            // addiu $sp, $sp, 8256.
            ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + ((uint)(ushort)8256)));
            // Called only after $ra has been restored from the frame.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
