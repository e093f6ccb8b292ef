/*
 * Runs one MIPS routine against the emulated registers in ctx and the memory in ram, and hands
 * back a status in $v0 of 2, 1 or -1. It saves $s0–$s4 and $ra in a 96-byte stack frame and keeps
 * the incoming $a0, $a1 and $a2 in $s1, $s2 and $s0. It then calls sub_001DD710 and, through a
 * function table, a handler chosen from the object in $s1. The handler's result either passes
 * straight through or leads to an update of the halfword at $s1+1524, which uses -0x8000 to mean
 * "unset". Each exit goes through the shared epilogue, which restores the saved registers and
 * passes the restored $ra to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // ========== FUNCTION 001AF460 (361 blocks) ==========
        public static unsafe void sub_001AF460(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher claims this entry address, the body is skipped entirely: no
            // frame is built and no register changes here.
            if (RuntimeDispatcher.CheckEntry(0x001AF460, ctx, ram)) return;
            // Opens a 96-byte frame. The callee-saved registers go to offsets 80 down to 16 and
            // $ra to offset 0, and the epilogue reloads them from the same offsets.
            ctx->SetS32(29, (ctx->GetS32(29) + -96));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17));
            // daddu $s0, $a2, $zero
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18));
            // daddu $s1, $a0, $zero
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(19));
            // daddu $s2, $a1, $zero
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(20));
            // 1766544 is the entry address plus 48, the return point that the callee reports back
            // through the dispatcher. Every direct call below sets $ra the same way first.
            ctx->SetU64(31, 1766544UL);
            // lb $s4, 6($s0)
            ctx->SetS32(20, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 6U));
            sub_001DD710(ctx, ram);
            // The comparison is taken before $v0 is overwritten with 2. A zero result therefore
            // skips the whole body and returns 2.
            bool c_1 = ctx->GetU64(2) == ctx->GetU64(0);
            // addiu $v0, $zero, 0x2
            ctx->SetS32(2, 2);
            if (!c_1)
            {
                // lw $v1, 1520($s1)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1520U));
                // lw $v0, 1708($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1708U));
                // andi $v0, $v0, 0x1
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                bool c_2 = ctx->GetU64(2) == ctx->GetU64(0);
                // $s3 is set to 1 on both sides of the branch. Only the later check against the
                // word at result+112 reads it.
                ctx->SetS32(19, 1);
                if (!c_2)
                {
                    // 5308416 is a base address; the word read from base+20132 is compared against
                    // $s1.
                    ctx->SetS32(2, 5308416);
                    // lw $v1, 20132($v0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20132U));
                    // If that word is not $s1, the extra check is skipped and the handler call
                    // runs at once.
                    if (!(ctx->GetU64(3) == ctx->GetU64(17)))
                    {
                        // lw $a3, 1520($s1)
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1520U));
                        goto L_001B433C;
                    }
                    ctx->SetU64(31, 1766596UL);
                    sub_00177FC8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    // daddu $a1, $zero, $zero
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1766612UL);
                    // daddu $a2, $zero, $zero
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    // sub_00177F18 takes the result of sub_00177FC8 in $a0 and zero in $a1 and
                    // $a2. A zero return falls back to the handler call.
                    sub_00177F18(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // lw $a3, 1520($s1)
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1520U));
                        goto L_001B433C;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 112U));
                    // If the word at offset 112 of the returned pointer equals 1, the routine
                    // returns 1 without calling the handler.
                    bool c_3 = ctx->GetU64(2) == ctx->GetU64(19);
                    // addiu $v0, $zero, 0x1
                    ctx->SetS32(2, 1);
                    if (c_3)
                    {
                        goto L_001B46CC;
                    }
                }
                // lw $a3, 1520($s1)
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1520U));
                // The word at $a3 points to a table. Its signed halfword at 80 is added to $a3 to
                // form the first argument, and its word at 84 is the call target. $s2 and $s0 are
                // passed as the second and third arguments.
                L_001B433C:
                // daddu $a1, $s2, $zero
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // daddu $a2, $s0, $zero
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                // lw $v1, 0($a3)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                // lh $a0, 80($v1)
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80U));
                // lw $v0, 84($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84U));
                uint t_jalrTarget_3 = ctx->GetU32(2);
                // jalr $v0
                ctx->SetU64(31, 1766664UL);
                // $a0 is adjusted only after $ra is set and just before the call, so the callee
                // sees $a3 plus the table offset. For example, an offset of 8 with $a3 at 0x1000
                // passes 0x1008.
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t_jalrTarget_3, ctx, ram);
                // daddu $v1, $v0, $zero
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // addiu $v0, $zero, 0x2
                ctx->SetS32(2, 2);
                // A handler result of 2 returns 2 at once. $s0 is restored here because the jump
                // enters the epilogue past its own $s0 reload.
                bool c_5 = ctx->GetU64(3) == ctx->GetU64(2);
                if (c_5)
                {
                    // ld $s0, 80($sp)
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
                    goto L_001B46D0;
                }
                // addiu $v0, $zero, -0x1
                ctx->SetS32(2, -1);
                // A handler result of -1 returns -1 in the same way.
                bool c_11 = ctx->GetU64(3) == ctx->GetU64(2);
                if (c_11)
                {
                    // ld $s0, 80($sp)
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
                    goto L_001B46D0;
                }
                // With a nonzero $s4, $v1 gets the signed halfword at $s1+1524. With $s4 zero the
                // routine returns 1.
                if (!(ctx->GetU64(20) == ctx->GetU64(0)))
                {
                    // lh $v1, 1524($s1)
                    ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 1524U));
                }
                else
                {
                    // The jump is always taken, and the assignment before it is still made, so the
                    // value 1 reaches the return.
                    int t_jumpTaken_12 = 1;
                    // addiu $v0, $zero, 0x1
                    ctx->SetS32(2, 1);
                    if (t_jumpTaken_12 != 0) goto L_001B46CC;
                }
                // addiu $v0, $zero, -0x8000
                ctx->SetS32(2, -32768);
                // A halfword of -0x8000 means it has not been set yet, so a new value is worked
                // out from the bytes of $s0. Any other value is reloaded into $v0 unchanged.
                bool c_14 = ctx->GetU64(3) == ctx->GetU64(2);
                if (!c_14)
                {
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 1524U));
                }
                else
                {
                    // lbu $v1, 5($s0)
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 5U));
                    // srl $v0, $v1, 4
                    ctx->SetS32(2, (int)(ctx->GetU32(3) >>> 4));
                    // andi $v0, $v0, 0x1
                    ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                    // Bit 4 of byte 5 is tested first. When it is set, byte 7 is stored directly
                    // as the new value.
                    bool c_20 = ctx->GetU64(2) == ctx->GetU64(0);
                    // srl $v0, $v1, 1
                    ctx->SetS32(2, (int)(ctx->GetU32(3) >>> 1));
                    if (!c_20)
                    {
                        int t_jumpTaken_28 = 1;
                        // lbu $v0, 7($s0)
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 7U));
                        if (t_jumpTaken_28 != 0) goto L_001B4658;
                    }
                    // lbu $a0, 2($s0)
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 2U));
                    // andi $v0, $v0, 0x1
                    ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                    // Bit 1 of byte 5 chooses the range test for the signed index byte at offset
                    // 2. When the bit is set, the index must be above 0; when it is clear, it must
                    // be at least 0.
                    bool c_34 = ctx->GetU64(2) == ctx->GetU64(0);
                    // lb $v1, 2($s0)
                    ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 2U));
                    if (!c_34)
                    {
                        // An index of 0 or below fails when bit 1 is set and goes to the failure
                        // path.
                        if (!(ctx->GetS64(3) > 0L))
                        {
                            ctx->SetS32(4, 5308416);
                            goto L_001B45C0;
                        }
                        int t_jumpTaken_42 = 1;
                        // sll $v0, $a0, 24
                        ctx->SetS32(2, (int)(ctx->GetU32(4) << 24));
                        if (t_jumpTaken_42 != 0) goto L_001B4574;
                    }
                    // Without bit 1, only a negative index fails; 0 is allowed.
                    if (ctx->GetS64(3) < 0L)
                    {
                        ctx->SetS32(4, 5308416);
                        goto L_001B45C0;
                    }
                    // sll $v0, $a0, 24
                    ctx->SetS32(2, (int)(ctx->GetU32(4) << 24));
                    // The shift pair sign-extends the low byte of $a0, giving back the signed
                    // index. The index is then compared with the unsigned count byte at $s2+7.
                    L_001B4574:
                    // lbu $v1, 7($s2)
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 7U));
                    // sra $v0, $v0, 24
                    ctx->SetS32(2, ctx->GetS32(2) >> 24);
                    // slt $v0, $v0, $v1
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                    // For example, index 3 with count 5 gives 3<5, so the table lookup runs. Index
                    // 5 with count 5 goes to the failure path.
                    bool c_55 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, 5308416);
                    if (c_55)
                    {
                        goto L_001B462C;
                    }
                    // The failure path writes 1 to the word at base+4294945024. The 32-bit wrap
                    // makes that base minus 22272.
                    L_001B45C0:
                    // addiu $v0, $zero, 0x1
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024U, ctx->GetU32(2));
                    ctx->SetS32(3, 8);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80U));
                    ctx->SetS32(5, 8);
                    // Stores 8 into the halfword at $s1+72. It then calls through the table whose
                    // address is the word at $s1+80: its halfword at 56 is added to $s1 and its
                    // word at 60 is the target, and $a1 is 8.
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 72U, (ushort)(ctx->GetU32(3)));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56U));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60U));
                    uint t_jalrTarget_69 = ctx->GetU32(3);
                    ctx->SetU64(31, 1766856UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t_jalrTarget_69, ctx, ram);
                    // After that call, the routine always returns -1.
                    int t_jumpTaken_72 = 1;
                    // addiu $v0, $zero, -0x1
                    ctx->SetS32(2, -1);
                    if (t_jumpTaken_72 != 0) goto L_001B46CC;
                    // sub_001E38C8 receives $s2 and returns a table of 16-bit entries. The index
                    // byte is doubled to address one entry; for example, index 3 reads the
                    // halfword at the table address plus 6.
                    L_001B462C:
                    ctx->SetU64(31, 1766872UL);
                    // daddu $a0, $s2, $zero
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_001E38C8(ctx, ram);
                    // lb $v1, 2($s0)
                    ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 2U));
                    // sll $v1, $v1, 1
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 1));
                    // addu $v1, $v1, $v0
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    // lhu $v0, 0($v1)
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                    // Both branches arrive here with the new value in $v0. It is stored as a
                    // halfword and read back sign-extended for the zero test.
                    L_001B4658:
                    // sh $v0, 1524($s1)
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 1524U, (ushort)(ctx->GetU32(2)));
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 1524U));
                }
                // $v1 also gets the halfword at $s1+1524, zero-extended, for the decrement below.
                bool n_214 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 1524U));
                // A value of zero leads to the flag update on the object at $s1+132, the reset to
                // -0x8000, and a return of 1.
                if (!n_214)
                {
                    // daddiu $s0, $s1, 132
                    ctx->SetS32(16, ctx->GetS32(17) + 132);
                    ctx->SetS32(5, 8);
                    ctx->SetU64(31, 1766920UL);
                    // daddu $a0, $s0, $zero
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // sub_00215868 is given $s1+132 and 8. The signed halfword at the pointer it
                    // returns becomes the base for the next call's third argument.
                    sub_00215868(ctx, ram);
                    // lh $v1, 0($v0)
                    ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    // addiu $a2, $zero, -0x41
                    ctx->SetS32(6, -65);
                    // daddu $a0, $s0, $zero
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // addiu $a1, $zero, 0x8
                    ctx->SetS32(5, 8);
                    ctx->SetU64(31, 1766944UL);
                    // and $a2, $v1, $a2
                    ctx->SetU64(6, ctx->GetU64(3) & ctx->GetU64(6));
                    // sub_00215D90 receives the same object and 8, along with that halfword with
                    // bit 6 cleared by the mask -0x41.
                    sub_00215D90(ctx, ram);
                    // addiu $v1, $zero, -0x8000
                    ctx->SetS32(3, -32768);
                    // addiu $v0, $zero, 0x1
                    ctx->SetS32(2, 1);
                    // The -0x8000 store runs before the always-taken jump, so the halfword is
                    // marked unset again whenever 1 is returned.
                    int t_jumpTaken_94 = 1;
                    // sh $v1, 1524($s1)
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 1524U, (ushort)(ctx->GetU32(3)));
                    if (t_jumpTaken_94 != 0) goto L_001B46CC;
                }
                // addiu $v0, $zero, 0x1
                ctx->SetS32(2, 1);
                bool c_95 = !(ctx->GetU64(20) == ctx->GetU64(2));
                ctx->SetS32(2, 2);
                // With $s4 equal to 1, the halfword is decremented and 2 is returned.
                if (!c_95)
                {
                    // addiu $v0, $v1, -0x1
                    ctx->SetS32(2, ctx->GetS32(3) + -1);
                    int t_jumpTaken_100 = 1;
                    // sh $v0, 1524($s1)
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 1524U, (ushort)(ctx->GetU32(2)));
                    if (t_jumpTaken_100 != 0) goto L_001B4774;
                }
                // Any $s4 value other than 1 or 2 returns 2 with no further change.
                bool c_102 = ctx->GetU64(20) == ctx->GetU64(2);
                if (!c_102)
                {
                    // addiu $v0, $zero, 0x2
                    ctx->SetS32(2, 2);
                    goto L_001B46CC;
                }
                // lw $a0, 20($s1)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20U));
                // With $s4 equal to 2, the word at $s1+20 must be nonzero. Offset 924 from it is
                // then checked with sub_003F3B20 using $a1 = 0x20000.
                bool c_106 = ctx->GetU64(4) == ctx->GetU64(0);
                // daddiu $s0, $a0, 924
                ctx->SetS32(16, ctx->GetS32(4) + 924);
                if (!c_106)
                {
                    // This tests $s0, which is the word plus 924, not the word itself.
                    bool c_109 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!c_109)
                    {
                        ctx->SetU64(31, 1767020UL);
                        // lui $a1, 0x2
                        ctx->SetS32(5, 131072);
                        sub_003F3B20(ctx, ram);
                        bool c_111 = ctx->GetU64(2) == ctx->GetU64(0);
                        // daddu $a0, $s0, $zero
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // Only a nonzero check result decrements the halfword and calls
                        // sub_003F2ED8 with the same two arguments.
                        if (!c_111)
                        {
                            // lhu $v0, 1524($s1)
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 1524U));
                            // lui $a1, 0x2
                            ctx->SetS32(5, 131072);
                            // addiu $v0, $v0, -0x1
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            ctx->SetU64(31, 1767048UL);
                            // sh $v0, 1524($s1)
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 1524U, (ushort)(ctx->GetU32(2)));
                            sub_003F2ED8(ctx, ram);
                        }
                    }
                }
                // Each path through the $s4 handling converges here and returns 2.
                L_001B4774:
                // addiu $v0, $zero, 0x2
                ctx->SetS32(2, 2);
            }
            // Most exits enter here with $v0 already set, and the $s0 reload comes first.
            L_001B46CC:
            // ld $s0, 80($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
            // Exits that have already reloaded $s0 join here. The remaining 128-bit saves are
            // restored, then $ra, and the frame is released.
            L_001B46D0:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            // ld $s4, 16($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            // ld $ra, 0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // jr $ra
            // daddiu $sp, $sp, 96
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            // The dispatcher receives the restored return address, so control continues at
            // whatever the caller placed in $ra.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
