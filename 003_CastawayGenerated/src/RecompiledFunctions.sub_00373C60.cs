using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    // Recompiled from EE 0x00373C60
    public static unsafe void sub_00373C60(CpuContext* ctx, byte* ram) {
        // Works on the last three entries of a list: the word at A0+0 is the entry count and the
        // word at A0+8 is the base of an array of 4-byte entry pointers. When the dispatcher
        // reports true, nothing below runs, so no frame is built and no registers are saved. With
        // a count of 5 the reads below give S0 = entry 2, S1 = entry 3 and S3 = entry 4. A count
        // below 3 makes these reads fall before the array base.
        if (RuntimeDispatcher.CheckEntry(0x00373C60, ctx, ram)) {
            return;
        }
        // 00373C60: addiu $sp, $sp, -0x80              ; I_ADDIU
        ctx->SetS32(SP, ctx->GetS32(SP) + -128);
        // 00373C64: daddu $a3, $zero, $zero            ; I_DADDU
        ctx->SetU64(A3, (ctx->GetU64(ZERO)) + (ctx->GetU64(ZERO)));
        // 00373C68: sq $s2, 0x50($sp)                  ; I_SQ
        Write128(ctx, ram, (uint)(ctx->GetS64(SP) + 80L), ctx->GetVec(S2));
        // 00373C6C: addiu $a2, $zero, 0x16             ; I_ADDIU
        ctx->SetS32(A2, 22);
        // 00373C70: sq $s4, 0x30($sp)                  ; I_SQ
        Write128(ctx, ram, (uint)(ctx->GetS64(SP) + 48L), ctx->GetVec(S4));
        // 00373C74: daddu $s2, $a0, $zero              ; I_DADDU
        ctx->SetU64(S2, (ctx->GetU64(A0)) + (ctx->GetU64(ZERO)));
        // 00373C78: sq $s0, 0x70($sp)                  ; I_SQ
        Write128(ctx, ram, (uint)(ctx->GetS64(SP) + 112L), ctx->GetVec(S0));
        // 00373C7C: daddu $s4, $a1, $zero              ; I_DADDU
        ctx->SetU64(S4, (ctx->GetU64(A1)) + (ctx->GetU64(ZERO)));
        // 00373C80: sq $s1, 0x60($sp)                  ; I_SQ
        Write128(ctx, ram, (uint)(ctx->GetS64(SP) + 96L), ctx->GetVec(S1));
        // 00373C84: sq $s3, 0x40($sp)                  ; I_SQ
        Write128(ctx, ram, (uint)(ctx->GetS64(SP) + 64L), ctx->GetVec(S3));
        // 00373C88: sq $s5, 0x20($sp)                  ; I_SQ
        Write128(ctx, ram, (uint)(ctx->GetS64(SP) + 32L), ctx->GetVec(S5));
        // 00373C8C: sd $ra, 0x10($sp)                  ; I_SD
        Write64(ctx, ram, (uint)(ctx->GetS64(SP) + 16L), ctx->GetU64(RA));
        // 00373C90: lw $v1, 0x0($s2)                   ; I_LW
        ctx->SetS32(V1, (int)Read32(ctx, ram, (uint)(ctx->GetS64(S2) + 0L)));
        // 00373C94: lw $a1, 0x8($s2)                   ; I_LW
        ctx->SetS32(A1, (int)Read32(ctx, ram, (uint)(ctx->GetS64(S2) + 8L)));
        // 00373C98: addiu $v0, $v1, -0x2               ; I_ADDIU
        ctx->SetS32(V0, ctx->GetS32(V1) + -2);
        // 00373C9C: addiu $a0, $v1, -0x1               ; I_ADDIU
        ctx->SetS32(A0, ctx->GetS32(V1) + -1);
        // 00373CA0: sll $v0, $v0, 2                    ; I_SLL
        ctx->SetS32(V0, (int)((uint)ctx->GetS32(V0) << 2));
        // 00373CA4: sll $v1, $v1, 2                    ; I_SLL
        ctx->SetS32(V1, (int)((uint)ctx->GetS32(V1) << 2));
        // 00373CA8: addu $v0, $v0, $a1                 ; I_ADDU
        ctx->SetS32(V0, ctx->GetS32(V0) + ctx->GetS32(A1));
        // 00373CAC: addu $v1, $v1, $a1                 ; I_ADDU
        ctx->SetS32(V1, ctx->GetS32(V1) + ctx->GetS32(A1));
        // 00373CB0: lw $s0, -0x4($v0)                  ; I_LW
        ctx->SetS32(S0, (int)Read32(ctx, ram, (uint)(ctx->GetS64(V0) + -4L)));
        // 00373CB4: sll $a0, $a0, 2                    ; I_SLL
        ctx->SetS32(A0, (int)((uint)ctx->GetS32(A0) << 2));
        // 00373CB8: lw $s3, -0x4($v1)                  ; I_LW
        ctx->SetS32(S3, (int)Read32(ctx, ram, (uint)(ctx->GetS64(V1) + -4L)));
        // 00373CBC: addu $a0, $a0, $a1                 ; I_ADDU
        ctx->SetS32(A0, ctx->GetS32(A0) + ctx->GetS32(A1));
        // 00373CC0: lw $v1, 0x0($s0)                   ; I_LW
        ctx->SetS32(V1, (int)Read32(ctx, ram, (uint)(ctx->GetS64(S0) + 0L)));
        // 00373CC4: srl $v0, $v1, 25                   ; I_SRL
        ctx->SetS32(V0, (int)((uint)ctx->GetS32(V1) >>> 25));
        // 00373CC8: bne $v0, $a2, 0x00373CD8           ; I_BNE
        bool _cond1 = ctx->GetU64(V0) != (ctx->GetU64(A2));
        // 00373CCC: lw $s1, -0x4($a0)                  ; I_LW
        ctx->SetS32(S1, (int)Read32(ctx, ram, (uint)(ctx->GetS64(A0) + -4L)));
        // The S1 load above is in the branch delay slot, so it runs on both paths. _cond1 was
        // captured before it. A3 stays 0 unless S0's 7-bit field (first word >>> 25) is 22, in
        // which case A3 becomes bit 4 of that word.
        if (_cond1) goto L_00373CD8;
        // 00373CD0: sra $v0, $v1, 4                    ; I_SRA
        ctx->SetS32(V0, (int)((int)ctx->GetS32(V1) >> 4));
        // 00373CD4: andi $a3, $v0, 1                   ; I_ANDI
        ctx->SetU64(A3, (ctx->GetU64(V0)) & 1UL);
        L_00373CD8:
        // 00373CD8: beq $a3, $zero, 0x00373D38         ; I_BEQ
        bool _cond2 = ctx->GetU64(A3) == (ctx->GetU64(ZERO));
        // 00373CDC: addiu $v0, $zero, 0x7              ; I_ADDIU
        ctx->SetS32(V0, 7);
        // V0 = 7 is loaded in the delay slot for the comparison with S1's field that follows.
        if (_cond2) goto L_00373D38;
        // 00373CE0: lw $v1, 0x0($s1)                   ; I_LW
        ctx->SetS32(V1, (int)Read32(ctx, ram, (uint)(ctx->GetS64(S1) + 0L)));
        // 00373CE4: srl $a0, $v1, 25                   ; I_SRL
        ctx->SetS32(A0, (int)((uint)ctx->GetS32(V1) >>> 25));
        // 00373CE8: bne $a0, $v0, 0x00373CF8           ; I_BNE
        bool _cond3 = ctx->GetU64(A0) != (ctx->GetU64(V0));
        // 00373CEC: daddu $a1, $zero, $zero            ; I_DADDU
        ctx->SetU64(A1, (ctx->GetU64(ZERO)) + (ctx->GetU64(ZERO)));
        if (_cond3) goto L_00373CF8;
        // 00373CF0: sra $v0, $v1, 4                    ; I_SRA
        ctx->SetS32(V0, (int)((int)ctx->GetS32(V1) >> 4));
        // 00373CF4: andi $a1, $v0, 1                   ; I_ANDI
        ctx->SetU64(A1, (ctx->GetU64(V0)) & 1UL);
        L_00373CF8:
        // 00373CF8: bne $a1, $zero, 0x00373D18         ; I_BNE
        bool _cond4 = ctx->GetU64(A1) != (ctx->GetU64(ZERO));
        // 00373CFC: addiu $v0, $zero, 0x6              ; I_ADDIU
        ctx->SetS32(V0, 6);
        // V0 = 6 from the delay slot is the second field value tried when 7 did not give a set bit
        // 4.
        if (_cond4) goto L_00373D18;
        // 00373D00: bne $a0, $v0, 0x00373D10           ; I_BNE
        bool _cond5 = ctx->GetU64(A0) != (ctx->GetU64(V0));
        // 00373D04: daddu $a1, $zero, $zero            ; I_DADDU
        ctx->SetU64(A1, (ctx->GetU64(ZERO)) + (ctx->GetU64(ZERO)));
        if (_cond5) goto L_00373D10;
        // 00373D08: sra $v0, $v1, 4                    ; I_SRA
        ctx->SetS32(V0, (int)((int)ctx->GetS32(V1) >> 4));
        // 00373D0C: andi $a1, $v0, 1                   ; I_ANDI
        ctx->SetU64(A1, (ctx->GetU64(V0)) & 1UL);
        L_00373D10:
        // 00373D10: beql $a1, $zero, 0x00373D3C        ; I_BEQL
        if (ctx->GetU64(A1) == (ctx->GetU64(ZERO))) {
            // 00373D14: lw $v1, 0x8($s0)                   ; I_LW
            ctx->SetS32(V1, (int)Read32(ctx, ram, (uint)(ctx->GetS64(S0) + 8L)));
            // This is a branch-likely, so the load of S0's word at +8 runs only when the branch is
            // taken. On the fall-through to L_00373D18, V1 keeps S1's first word.
            goto L_00373D3C;
        }
        L_00373D18:
        // 00373D18: jal 0x003A8700                     ; I_JAL
        // 00373D1C: daddu $a0, $s1, $zero              ; I_DADDU
        ctx->SetU64(A0, (ctx->GetU64(S1)) + (ctx->GetU64(ZERO)));
        // Each RA value is the guest address after the call's delay slot, here 0x00373D20, so the
        // callee returns where the hardware code would.
        ctx->SetU64(RA, 3620128UL);
        // Only reached when S0's field is 22 with bit 4 set and S1's field is 7 or 6 with bit 4
        // set. The V0 result of this call becomes the second argument of sub_0037F698.
        sub_003A8700(ctx, ram);
        // 00373D20: daddu $a0, $s0, $zero              ; I_DADDU
        ctx->SetU64(A0, (ctx->GetU64(S0)) + (ctx->GetU64(ZERO)));
        // 00373D24: daddu $a1, $v0, $zero              ; I_DADDU
        ctx->SetU64(A1, (ctx->GetU64(V0)) + (ctx->GetU64(ZERO)));
        // 00373D28: jal 0x0037F698                     ; I_JAL
        // 00373D2C: daddu $a2, $s3, $zero              ; I_DADDU
        ctx->SetU64(A2, (ctx->GetU64(S3)) + (ctx->GetU64(ZERO)));
        ctx->SetU64(RA, 3620144UL);
        sub_0037F698(ctx, ram);
        // 00373D30: beq $zero, $zero, 0x00373F30       ; I_BEQ
        // 00373D34: lw $v0, 0x0($s2)                   ; I_LW
        ctx->SetS32(V0, (int)Read32(ctx, ram, (uint)(ctx->GetS64(S2) + 0L)));
        // The count in V0 was loaded in the delay slot. L_00373F30 expects V0 to hold the current
        // count.
        goto L_00373F30;
        L_00373D38:
        // 00373D38: lw $v1, 0x8($s0)                   ; I_LW
        ctx->SetS32(V1, (int)Read32(ctx, ram, (uint)(ctx->GetS64(S0) + 8L)));
        // The word at +8 of S0 points to a table. The signed halfword at +0x28 is added to S0 to
        // form A0, and the word at +0x2C is the call target. The target is captured before the
        // delay-slot add, which only changes A0.
        L_00373D3C:
        // 00373D3C: lh $a0, 0x28($v1)                  ; I_LH
        ctx->SetS32(A0, (short)Read16(ctx, ram, (uint)(ctx->GetS64(V1) + 40L)));
        // 00373D40: lw $v0, 0x2C($v1)                  ; I_LW
        ctx->SetS32(V0, (int)Read32(ctx, ram, (uint)(ctx->GetS64(V1) + 44L)));
        // 00373D44: jalr $v0                           ; I_JALR
        uint jr_target_1 = (uint)ctx->GetU64(V0);
        // 00373D48: addu $a0, $s0, $a0                 ; I_ADDU
        ctx->SetS32(A0, ctx->GetS32(S0) + ctx->GetS32(A0));
        ctx->SetU64(RA, 3620172UL);
        // A nonzero V0 from this call goes straight to L_00373D7C. A zero result goes through the
        // range check on S0's field first.
        RuntimeDispatcher.CallIndirect(jr_target_1, ctx, ram);
        // 00373D4C: bne $v0, $zero, 0x00373D7C         ; I_BNE
        bool _cond6 = ctx->GetU64(V0) != (ctx->GetU64(ZERO));
        // 00373D50: lui $a2, 0x004A                    ; I_LUI
        ctx->SetS32(A2, 4849664);
        // A2 = 0x004A0000 is set in the delay slot on both paths, because L_00373D7C uses it. On
        // the fall-through, the check below is an unsigned range test: V0 is 1 only for a 7-bit
        // field of 12..19. For example, 12 gives 0 < 8, 20 gives 8, which is not below 8, and 5
        // gives a negative difference that the unsigned compare treats as huge.
        if (_cond6) goto L_00373D7C;
        // 00373D54: lw $v1, 0x0($s0)                   ; I_LW
        ctx->SetS32(V1, (int)Read32(ctx, ram, (uint)(ctx->GetS64(S0) + 0L)));
        // 00373D58: srl $a0, $v1, 25                   ; I_SRL
        ctx->SetS32(A0, (int)((uint)ctx->GetS32(V1) >>> 25));
        // 00373D5C: addiu $v0, $a0, -0xC               ; I_ADDIU
        ctx->SetS32(V0, ctx->GetS32(A0) + -12);
        // 00373D60: sltiu $v0, $v0, 0x8                ; I_SLTIU
        ctx->SetU64(V0, (ulong)((ctx->GetU64(V0) < (ulong)8) ? 1 : 0));
        // 00373D64: beq $v0, $zero, 0x00373D74         ; I_BEQ
        bool _cond7 = ctx->GetU64(V0) == (ctx->GetU64(ZERO));
        // 00373D68: daddu $a1, $zero, $zero            ; I_DADDU
        ctx->SetU64(A1, (ctx->GetU64(ZERO)) + (ctx->GetU64(ZERO)));
        if (_cond7) goto L_00373D74;
        // 00373D6C: sra $v0, $v1, 4                    ; I_SRA
        ctx->SetS32(V0, (int)((int)ctx->GetS32(V1) >> 4));
        // 00373D70: andi $a1, $v0, 1                   ; I_ANDI
        ctx->SetU64(A1, (ctx->GetU64(V0)) & 1UL);
        L_00373D74:
        // 00373D74: beq $a1, $zero, 0x00373E8C         ; I_BEQ
        bool _cond8 = ctx->GetU64(A1) == (ctx->GetU64(ZERO));
        // 00373D78: lui $a2, 0x004A                    ; I_LUI
        ctx->SetS32(A2, 4849664);
        if (_cond8) goto L_00373E8C;
        L_00373D7C:
        // 00373D7C: daddu $a1, $sp, $zero              ; I_DADDU
        ctx->SetU64(A1, (ctx->GetU64(SP)) + (ctx->GetU64(ZERO)));
        // 00373D80: lhu $v1, -0x9D8($a2)               ; I_LHU
        ctx->SetZ32(V1, (uint)Read16(ctx, ram, (uint)(ctx->GetS64(A2) + -2520L)));
        // 00373D84: addiu $v0, $a2, -0x9D8             ; I_ADDIU
        ctx->SetS32(V0, ctx->GetS32(A2) + -2520);
        // 00373D88: daddu $a0, $s1, $zero              ; I_DADDU
        ctx->SetU64(A0, (ctx->GetU64(S1)) + (ctx->GetU64(ZERO)));
        // 00373D8C: sw $v0, 0x0($sp)                   ; I_SW
        Write32(ctx, ram, (uint)(ctx->GetS64(SP) + 0L), ctx->GetU32(V0));
        // 00373D90: addiu $v1, $v1, 0x1                ; I_ADDIU
        ctx->SetS32(V1, ctx->GetS32(V1) + 1);
        // 00373D94: jal 0x003A8AC8                     ; I_JAL
        // 00373D98: sh $v1, -0x9D8($a2)                ; I_SH
        Write16(ctx, ram, (uint)(ctx->GetS64(A2) + -2520L), (ushort)ctx->GetU32(V1));
        ctx->SetU64(RA, 3620252UL);
        // Before this call, the halfword at 0x0049F628 (0x004A0000 - 0x9D8) has already been
        // incremented by the delay-slot store, and its address has been stored at SP+0. The
        // matching decrement later goes through whatever pointer SP+0 holds at that point.
        sub_003A8AC8(ctx, ram);
        // 00373D9C: lw $a2, 0x8($s4)                   ; I_LW
        ctx->SetS32(A2, (int)Read32(ctx, ram, (uint)(ctx->GetS64(S4) + 8L)));
        // 00373DA0: daddu $a0, $s2, $zero              ; I_DADDU
        ctx->SetU64(A0, (ctx->GetU64(S2)) + (ctx->GetU64(ZERO)));
        // 00373DA4: daddu $a1, $s0, $zero              ; I_DADDU
        ctx->SetU64(A1, (ctx->GetU64(S0)) + (ctx->GetU64(ZERO)));
        // 00373DA8: daddu $t0, $s3, $zero              ; I_DADDU
        ctx->SetU64(T0, (ctx->GetU64(S3)) + (ctx->GetU64(ZERO)));
        // 00373DAC: daddu $a3, $sp, $zero              ; I_DADDU
        ctx->SetU64(A3, (ctx->GetU64(SP)) + (ctx->GetU64(ZERO)));
        // 00373DB0: addiu $t1, $zero, 0x1              ; I_ADDIU
        ctx->SetS32(T1, 1);
        // 00373DB4: daddu $t2, $zero, $zero            ; I_DADDU
        ctx->SetU64(T2, (ctx->GetU64(ZERO)) + (ctx->GetU64(ZERO)));
        // 00373DB8: jal 0x00365690                     ; I_JAL
        // 00373DBC: addiu $t3, $zero, 0x1              ; I_ADDIU
        ctx->SetS32(T3, 1);
        ctx->SetU64(RA, 3620288UL);
        // Eight register arguments are passed: A0 = list owner, A1 = entry S0, A2 = the word at +8
        // of this routine's second argument, A3 = the stack slot, T0 = entry S3, T1 = 1, T2 = 0,
        // T3 = 1. Passing SP lets the callee replace the pointer held in the slot at SP+0, so that
        // slot is re-read after the call rather than trusted.
        sub_00365690(ctx, ram);
        // 00373DC0: lui $v0, 0x0053                    ; I_LUI
        ctx->SetS32(V0, 5439488);
        // 00373DC4: lw $a0, 0x0($sp)                   ; I_LW
        ctx->SetS32(A0, (int)Read32(ctx, ram, (uint)(ctx->GetS64(SP) + 0L)));
        // 00373DC8: lw $a1, -0x53E8($v0)               ; I_LW
        ctx->SetS32(A1, (int)Read32(ctx, ram, (uint)(ctx->GetS64(V0) + -21480L)));
        // 00373DCC: lhu $a2, 0x2($a0)                  ; I_LHU
        ctx->SetZ32(A2, (uint)Read16(ctx, ram, (uint)(ctx->GetS64(A0) + 2L)));
        // 00373DD0: lhu $v0, 0x2($a1)                  ; I_LHU
        ctx->SetZ32(V0, (uint)Read16(ctx, ram, (uint)(ctx->GetS64(A1) + 2L)));
        // 00373DD4: bne $a2, $v0, 0x00373DF8           ; I_BNE
        bool _cond9 = ctx->GetU64(A2) != (ctx->GetU64(V0));
        // 00373DD8: daddu $v0, $zero, $zero            ; I_DADDU
        ctx->SetU64(V0, (ctx->GetU64(ZERO)) + (ctx->GetU64(ZERO)));
        if (_cond9) goto L_00373DF8;
        // 00373DDC: bne $a0, $a1, 0x00373DEC           ; I_BNE
        bool _cond10 = ctx->GetU64(A0) != (ctx->GetU64(A1));
        // 00373DE0: addiu $a0, $a0, 0x8                ; I_ADDIU
        ctx->SetS32(A0, ctx->GetS32(A0) + 8);
        // _cond10 compares the two pointers as they were before the delay-slot add of 8. If they
        // are identical, V0 = 1 without calling sub_0047C2F0. A difference in the halfwords at +2
        // already left V0 = 0.
        if (_cond10) goto L_00373DEC;
        // 00373DE4: beq $zero, $zero, 0x00373DF8       ; I_BEQ
        // 00373DE8: addiu $v0, $zero, 0x1              ; I_ADDIU
        ctx->SetS32(V0, 1);
        goto L_00373DF8;
        L_00373DEC:
        // 00373DEC: jal 0x0047C2F0                     ; I_JAL
        // 00373DF0: addiu $a1, $a1, 0x8                ; I_ADDIU
        ctx->SetS32(A1, ctx->GetS32(A1) + 8);
        ctx->SetU64(RA, 3620340UL);
        // Both pointers are passed advanced by 8. The next instruction turns a zero result into 1
        // and any other result into 0, so after L_00373DF8, V0 = 1 means a match.
        sub_0047C2F0(ctx, ram);
        // 00373DF4: sltiu $v0, $v0, 0x1                ; I_SLTIU
        ctx->SetU64(V0, (ulong)((ctx->GetU64(V0) < (ulong)1) ? 1 : 0));
        L_00373DF8:
        // 00373DF8: beq $v0, $zero, 0x00373E58         ; I_BEQ
        bool _cond11 = ctx->GetU64(V0) == (ctx->GetU64(ZERO));
        // 00373DFC: addiu $v0, $zero, 0x1B             ; I_ADDIU
        ctx->SetS32(V0, 27);
        // V0 = 27 set in the delay slot is the field value compared next, not a result.
        if (_cond11) goto L_00373E58;
        // 00373E00: lw $v1, 0x0($s0)                   ; I_LW
        ctx->SetS32(V1, (int)Read32(ctx, ram, (uint)(ctx->GetS64(S0) + 0L)));
        // 00373E04: srl $a0, $v1, 25                   ; I_SRL
        ctx->SetS32(A0, (int)((uint)ctx->GetS32(V1) >>> 25));
        // 00373E08: bne $a0, $v0, 0x00373E18           ; I_BNE
        bool _cond12 = ctx->GetU64(A0) != (ctx->GetU64(V0));
        // 00373E0C: daddu $a1, $zero, $zero            ; I_DADDU
        ctx->SetU64(A1, (ctx->GetU64(ZERO)) + (ctx->GetU64(ZERO)));
        if (_cond12) goto L_00373E18;
        // 00373E10: sra $v0, $v1, 4                    ; I_SRA
        ctx->SetS32(V0, (int)((int)ctx->GetS32(V1) >> 4));
        // 00373E14: andi $a1, $v0, 1                   ; I_ANDI
        ctx->SetU64(A1, (ctx->GetU64(V0)) & 1UL);
        L_00373E18:
        // 00373E18: bnel $a1, $zero, 0x00373E44        ; I_BNEL
        if (ctx->GetU64(A1) != (ctx->GetU64(ZERO))) {
            // 00373E1C: lw $v0, 0x8($s0)                   ; I_LW
            ctx->SetS32(V0, (int)Read32(ctx, ram, (uint)(ctx->GetS64(S0) + 8L)));
            // A branch-likely, so the table pointer at S0+8 is loaded only when bit 4 was set for
            // field 27.
            goto L_00373E44;
        }
        // 00373E20: addiu $v0, $a0, -0xC               ; I_ADDIU
        ctx->SetS32(V0, ctx->GetS32(A0) + -12);
        // 00373E24: sltiu $v0, $v0, 0x8                ; I_SLTIU
        ctx->SetU64(V0, (ulong)((ctx->GetU64(V0) < (ulong)8) ? 1 : 0));
        // 00373E28: beq $v0, $zero, 0x00373E38         ; I_BEQ
        bool _cond13 = ctx->GetU64(V0) == (ctx->GetU64(ZERO));
        // 00373E2C: daddu $a0, $zero, $zero            ; I_DADDU
        ctx->SetU64(A0, (ctx->GetU64(ZERO)) + (ctx->GetU64(ZERO)));
        if (_cond13) goto L_00373E38;
        // 00373E30: sra $v0, $v1, 4                    ; I_SRA
        ctx->SetS32(V0, (int)((int)ctx->GetS32(V1) >> 4));
        // 00373E34: andi $a0, $v0, 1                   ; I_ANDI
        ctx->SetU64(A0, (ctx->GetU64(V0)) & 1UL);
        L_00373E38:
        // 00373E38: beq $a0, $zero, 0x00373E5C         ; I_BEQ
        bool _cond14 = ctx->GetU64(A0) == (ctx->GetU64(ZERO));
        // 00373E3C: lw $a1, 0x0($sp)                   ; I_LW
        ctx->SetS32(A1, (int)Read32(ctx, ram, (uint)(ctx->GetS64(SP) + 0L)));
        // The delay-slot load of A1 from SP+0 runs on both paths. L_00373E5C needs it, because
        // L_00373E58 is skipped from here.
        if (_cond14) goto L_00373E5C;
        // 00373E40: lw $v0, 0x8($s0)                   ; I_LW
        ctx->SetS32(V0, (int)Read32(ctx, ram, (uint)(ctx->GetS64(S0) + 8L)));
        // The second call through S0's table uses the signed offset at +0x38 and the target at
        // +0x3C, with A1 = 1.
        L_00373E44:
        // 00373E44: addiu $a1, $zero, 0x1              ; I_ADDIU
        ctx->SetS32(A1, 1);
        // 00373E48: lh $a0, 0x38($v0)                  ; I_LH
        ctx->SetS32(A0, (short)Read16(ctx, ram, (uint)(ctx->GetS64(V0) + 56L)));
        // 00373E4C: lw $v1, 0x3C($v0)                  ; I_LW
        ctx->SetS32(V1, (int)Read32(ctx, ram, (uint)(ctx->GetS64(V0) + 60L)));
        // 00373E50: jalr $v1                           ; I_JALR
        uint jr_target_2 = (uint)ctx->GetU64(V1);
        // 00373E54: addu $a0, $s0, $a0                 ; I_ADDU
        ctx->SetS32(A0, ctx->GetS32(S0) + ctx->GetS32(A0));
        ctx->SetU64(RA, 3620440UL);
        RuntimeDispatcher.CallIndirect(jr_target_2, ctx, ram);
        // Reached directly when the compare result was 0. The decrement below still runs, so each
        // earlier increment is paired with one decrement on this path.
        L_00373E58:
        // 00373E58: lw $a1, 0x0($sp)                   ; I_LW
        ctx->SetS32(A1, (int)Read32(ctx, ram, (uint)(ctx->GetS64(SP) + 0L)));
        L_00373E5C:
        // 00373E5C: lhu $v0, 0x0($a1)                  ; I_LHU
        ctx->SetZ32(V0, (uint)Read16(ctx, ram, (uint)(ctx->GetS64(A1) + 0L)));
        // 00373E60: addiu $v0, $v0, -0x1               ; I_ADDIU
        ctx->SetS32(V0, ctx->GetS32(V0) + -1);
        // 00373E64: andi $v1, $v0, 0xFFFF              ; I_ANDI
        ctx->SetU64(V1, (ctx->GetU64(V0)) & 65535UL);
        // 00373E68: bne $v1, $zero, 0x00373F2C         ; I_BNE
        bool _cond15 = ctx->GetU64(V1) != (ctx->GetU64(ZERO));
        // 00373E6C: sh $v0, 0x0($a1)                   ; I_SH
        Write16(ctx, ram, (uint)(ctx->GetS64(A1) + 0L), (ushort)ctx->GetU32(V0));
        // The decremented halfword is stored in the delay slot, so it is written whether or not
        // the branch is taken. The 16-bit mask makes the test match the stored value: 1 becomes 0
        // and reaches the call below, while 0 becomes 0xFFFF, which is nonzero, and skips it.
        if (_cond15) goto L_00373F2C;
        // 00373E70: lhu $a2, 0x4($a1)                  ; I_LHU
        ctx->SetZ32(A2, (uint)Read16(ctx, ram, (uint)(ctx->GetS64(A1) + 4L)));
        // 00373E74: lui $v0, 0x0053                    ; I_LUI
        ctx->SetS32(V0, 5439488);
        // 00373E78: lw $a0, -0x66E8($v0)               ; I_LW
        ctx->SetS32(A0, (int)Read32(ctx, ram, (uint)(ctx->GetS64(V0) + -26344L)));
        // 00373E7C: jal 0x003AD7F8                     ; I_JAL
        // 00373E80: addiu $a2, $a2, 0x9                ; I_ADDIU
        ctx->SetS32(A2, ctx->GetS32(A2) + 9);
        ctx->SetU64(RA, 3620484UL);
        // A0 = the word at 0x00529918 and A1 = the pointer from SP+0. A2 = the halfword at +4 plus
        // 9, so a stored 3 passes 12.
        sub_003AD7F8(ctx, ram);
        // 00373E84: beq $zero, $zero, 0x00373F30       ; I_BEQ
        // 00373E88: lw $v0, 0x0($s2)                   ; I_LW
        ctx->SetS32(V0, (int)Read32(ctx, ram, (uint)(ctx->GetS64(S2) + 0L)));
        goto L_00373F30;
        L_00373E8C:
        // 00373E8C: addiu $v0, $zero, 0xB              ; I_ADDIU
        ctx->SetS32(V0, 11);
        // 00373E90: bne $a0, $v0, 0x00373EA0           ; I_BNE
        bool _cond16 = ctx->GetU64(A0) != (ctx->GetU64(V0));
        // 00373E94: daddu $a1, $zero, $zero            ; I_DADDU
        ctx->SetU64(A1, (ctx->GetU64(ZERO)) + (ctx->GetU64(ZERO)));
        // Reached with A0 = S0's field and V1 = S0's first word, both from L_00373D54. Only field
        // 11 with bit 4 set continues.
        if (_cond16) goto L_00373EA0;
        // 00373E98: sra $v0, $v1, 4                    ; I_SRA
        ctx->SetS32(V0, (int)((int)ctx->GetS32(V1) >> 4));
        // 00373E9C: andi $a1, $v0, 1                   ; I_ANDI
        ctx->SetU64(A1, (ctx->GetU64(V0)) & 1UL);
        L_00373EA0:
        // 00373EA0: beq $a1, $zero, 0x00373F2C         ; I_BEQ
        bool _cond17 = ctx->GetU64(A1) == (ctx->GetU64(ZERO));
        // 00373EA4: daddu $a0, $s3, $zero              ; I_DADDU
        ctx->SetU64(A0, (ctx->GetU64(S3)) + (ctx->GetU64(ZERO)));
        // A0 = S3 is set in the delay slot and is the first argument of sub_003A8AC8 below. A1 =
        // SP is added before that call.
        if (_cond17) goto L_00373F2C;
        // 00373EA8: lui $a2, 0x004A                    ; I_LUI
        ctx->SetS32(A2, 4849664);
        // 00373EAC: lhu $v1, -0x9D8($a2)               ; I_LHU
        ctx->SetZ32(V1, (uint)Read16(ctx, ram, (uint)(ctx->GetS64(A2) + -2520L)));
        // 00373EB0: addiu $v0, $a2, -0x9D8             ; I_ADDIU
        ctx->SetS32(V0, ctx->GetS32(A2) + -2520);
        // 00373EB4: sw $v0, 0x0($sp)                   ; I_SW
        Write32(ctx, ram, (uint)(ctx->GetS64(SP) + 0L), ctx->GetU32(V0));
        // 00373EB8: daddu $a1, $sp, $zero              ; I_DADDU
        ctx->SetU64(A1, (ctx->GetU64(SP)) + (ctx->GetU64(ZERO)));
        // 00373EBC: addiu $v1, $v1, 0x1                ; I_ADDIU
        ctx->SetS32(V1, ctx->GetS32(V1) + 1);
        // 00373EC0: jal 0x003A8AC8                     ; I_JAL
        // 00373EC4: sh $v1, -0x9D8($a2)                ; I_SH
        Write16(ctx, ram, (uint)(ctx->GetS64(A2) + -2520L), (ushort)ctx->GetU32(V1));
        ctx->SetU64(RA, 3620552UL);
        sub_003A8AC8(ctx, ram);
        // 00373EC8: lui $v0, 0x0053                    ; I_LUI
        ctx->SetS32(V0, 5439488);
        // 00373ECC: lw $v1, 0x0($s1)                   ; I_LW
        ctx->SetS32(V1, (int)Read32(ctx, ram, (uint)(ctx->GetS64(S1) + 0L)));
        // 00373ED0: addiu $a2, $v0, -0x67E0            ; I_ADDIU
        ctx->SetS32(A2, ctx->GetS32(V0) + -26592);
        // 00373ED4: srl $v1, $v1, 25                   ; I_SRL
        ctx->SetS32(V1, (int)((uint)ctx->GetS32(V1) >>> 25));
        // 00373ED8: addiu $v0, $zero, 0x1              ; I_ADDIU
        ctx->SetS32(V0, 1);
        // 00373EDC: beq $v1, $v0, 0x00373EE8           ; I_BEQ
        bool _cond18 = ctx->GetU64(V1) == (ctx->GetU64(V0));
        // 00373EE0: daddu $a0, $s1, $zero              ; I_DADDU
        ctx->SetU64(A0, (ctx->GetU64(S1)) + (ctx->GetU64(ZERO)));
        // A field of 1 uses S1 itself. Any other value first follows the word at S1+0x24. In both
        // cases the word at +0xC, plus 8, becomes A0.
        if (_cond18) goto L_00373EE8;
        // 00373EE4: lw $a0, 0x24($a0)                  ; I_LW
        ctx->SetS32(A0, (int)Read32(ctx, ram, (uint)(ctx->GetS64(A0) + 36L)));
        L_00373EE8:
        // 00373EE8: lw $a0, 0xC($a0)                   ; I_LW
        ctx->SetS32(A0, (int)Read32(ctx, ram, (uint)(ctx->GetS64(A0) + 12L)));
        // 00373EEC: lw $a1, 0x0($sp)                   ; I_LW
        ctx->SetS32(A1, (int)Read32(ctx, ram, (uint)(ctx->GetS64(SP) + 0L)));
        // 00373EF0: lw $v0, 0x3C($a2)                  ; I_LW
        ctx->SetS32(V0, (int)Read32(ctx, ram, (uint)(ctx->GetS64(A2) + 60L)));
        // 00373EF4: addiu $a0, $a0, 0x8                ; I_ADDIU
        ctx->SetS32(A0, ctx->GetS32(A0) + 8);
        // 00373EF8: jalr $v0                           ; I_JALR
        uint jr_target_3 = (uint)ctx->GetU64(V0);
        // 00373EFC: addiu $a1, $a1, 0x8                ; I_ADDIU
        ctx->SetS32(A1, ctx->GetS32(A1) + 8);
        ctx->SetU64(RA, 3620608UL);
        // The call target is the word at 0x00529820 + 0x3C. A1 = the pointer from SP+0, plus 8.
        RuntimeDispatcher.CallIndirect(jr_target_3, ctx, ram);
        // 00373F00: lw $a1, 0x0($sp)                   ; I_LW
        ctx->SetS32(A1, (int)Read32(ctx, ram, (uint)(ctx->GetS64(SP) + 0L)));
        // 00373F04: lhu $v0, 0x0($a1)                  ; I_LHU
        ctx->SetZ32(V0, (uint)Read16(ctx, ram, (uint)(ctx->GetS64(A1) + 0L)));
        // 00373F08: addiu $v0, $v0, -0x1               ; I_ADDIU
        ctx->SetS32(V0, ctx->GetS32(V0) + -1);
        // 00373F0C: andi $v1, $v0, 0xFFFF              ; I_ANDI
        ctx->SetU64(V1, (ctx->GetU64(V0)) & 65535UL);
        // 00373F10: bne $v1, $zero, 0x00373F2C         ; I_BNE
        bool _cond19 = ctx->GetU64(V1) != (ctx->GetU64(ZERO));
        // 00373F14: sh $v0, 0x0($a1)                   ; I_SH
        Write16(ctx, ram, (uint)(ctx->GetS64(A1) + 0L), (ushort)ctx->GetU32(V0));
        // Same 16-bit decrement and wrap rule as the first path. The store happens in the delay
        // slot.
        if (_cond19) goto L_00373F2C;
        // 00373F18: lhu $a2, 0x4($a1)                  ; I_LHU
        ctx->SetZ32(A2, (uint)Read16(ctx, ram, (uint)(ctx->GetS64(A1) + 4L)));
        // 00373F1C: lui $v0, 0x0053                    ; I_LUI
        ctx->SetS32(V0, 5439488);
        // 00373F20: lw $a0, -0x66E8($v0)               ; I_LW
        ctx->SetS32(A0, (int)Read32(ctx, ram, (uint)(ctx->GetS64(V0) + -26344L)));
        // 00373F24: jal 0x003AD7F8                     ; I_JAL
        // 00373F28: addiu $a2, $a2, 0x9                ; I_ADDIU
        ctx->SetS32(A2, ctx->GetS32(A2) + 9);
        ctx->SetU64(RA, 3620652UL);
        sub_003AD7F8(ctx, ram);
        // All paths except the two that already loaded the count join here and reload it into V0.
        L_00373F2C:
        // 00373F2C: lw $v0, 0x0($s2)                   ; I_LW
        ctx->SetS32(V0, (int)Read32(ctx, ram, (uint)(ctx->GetS64(S2) + 0L)));
        L_00373F30:
        // 00373F30: addiu $s5, $zero, 0x3              ; I_ADDIU
        ctx->SetS32(S5, 3);
        // 00373F34: slti $v0, $v0, 0x3                 ; I_SLTI
        ctx->SetU64(V0, (ulong)(ctx->GetS64(V0) < 3L ? 1 : 0));
        // 00373F38: bne $v0, $zero, 0x00373F9C         ; I_BNE
        bool _cond20 = ctx->GetU64(V0) != (ctx->GetU64(ZERO));
        // 00373F3C: lui $s4, 0x004A                    ; I_LUI
        ctx->SetS32(S4, 4849664);
        // S4 = 0x004A0000 is set in the delay slot, so it is valid at L_00373F9C even when fewer
        // than 3 entries skip the loop. The signed compare also skips the loop for a negative
        // count.
        if (_cond20) goto L_00373F9C;
        // 00373F40: addiu $s0, $zero, 0x1              ; I_ADDIU
        ctx->SetS32(S0, 1);
        // 00373F44: lui $s3, 0x004E                    ; I_LUI
        ctx->SetS32(S3, 5111808);
        // 00373F48: lui $s1, 0x004E                    ; I_LUI
        ctx->SetS32(S1, 5111808);
        // 00373F4C: lw $v0, 0x0($s2)                   ; I_LW
        ctx->SetS32(V0, (int)Read32(ctx, ram, (uint)(ctx->GetS64(S2) + 0L)));
        // The loop runs with S0 = 1, 2, 3 at the subtraction, visiting entries count-1, count-2
        // and count-3, topmost first. The count is re-read from S2+0 each pass, so a called
        // routine that changes it shifts the indices. With a count of 3, entries 2, 1 and 0 are
        // visited and the count ends at 0.
        L_00373F50:
        // 00373F50: addiu $a1, $s3, -0x1850            ; I_ADDIU
        ctx->SetS32(A1, ctx->GetS32(S3) + -6224);
        // 00373F54: lw $v1, 0x8($s2)                   ; I_LW
        ctx->SetS32(V1, (int)Read32(ctx, ram, (uint)(ctx->GetS64(S2) + 8L)));
        // 00373F58: addiu $a2, $s1, -0x1918            ; I_ADDIU
        ctx->SetS32(A2, ctx->GetS32(S1) + -6424);
        // 00373F5C: subu $v0, $v0, $s0                 ; I_SUBU
        ctx->SetS32(V0, ctx->GetS32(V0) - ctx->GetS32(S0));
        // 00373F60: addiu $a3, $zero, 0x00B4           ; I_ADDIU
        ctx->SetS32(A3, 180);
        // 00373F64: sll $v0, $v0, 2                    ; I_SLL
        ctx->SetS32(V0, (int)((uint)ctx->GetS32(V0) << 2));
        // 00373F68: addiu $s0, $s0, 0x1                ; I_ADDIU
        ctx->SetS32(S0, ctx->GetS32(S0) + 1);
        // 00373F6C: addu $v0, $v0, $v1                 ; I_ADDU
        ctx->SetS32(V0, ctx->GetS32(V0) + ctx->GetS32(V1));
        // 00373F70: lw $t1, 0x0($v0)                   ; I_LW
        ctx->SetS32(T1, (int)Read32(ctx, ram, (uint)(ctx->GetS64(V0) + 0L)));
        // 00373F74: lw $v1, 0x8($t1)                   ; I_LW
        ctx->SetS32(V1, (int)Read32(ctx, ram, (uint)(ctx->GetS64(T1) + 8L)));
        // 00373F78: lh $a0, 0x10($v1)                  ; I_LH
        ctx->SetS32(A0, (short)Read16(ctx, ram, (uint)(ctx->GetS64(V1) + 16L)));
        // 00373F7C: lw $t0, 0x14($v1)                  ; I_LW
        ctx->SetS32(T0, (int)Read32(ctx, ram, (uint)(ctx->GetS64(V1) + 20L)));
        // 00373F80: jalr $t0                           ; I_JALR
        uint jr_target_4 = (uint)ctx->GetU64(T0);
        // 00373F84: addu $a0, $t1, $a0                 ; I_ADDU
        ctx->SetS32(A0, ctx->GetS32(T1) + ctx->GetS32(A0));
        ctx->SetU64(RA, 3620744UL);
        // Each call gets fixed A1 = 0x004DE7B0, A2 = 0x004DE6E8 and A3 = 180. A0 = the entry plus
        // the signed halfword at +0x10 of its table, and the target is the word at +0x14.
        RuntimeDispatcher.CallIndirect(jr_target_4, ctx, ram);
        // 00373F88: slt $v0, $s5, $s0                  ; I_SLT
        ctx->SetU64(V0, (ulong)(ctx->GetS64(S5) < ctx->GetS64(S0) ? 1 : 0));
        // 00373F8C: beq $v0, $zero, 0x00373F50         ; I_BEQ
        bool _cond21 = ctx->GetU64(V0) == (ctx->GetU64(ZERO));
        // 00373F90: lw $v0, 0x0($s2)                   ; I_LW
        ctx->SetS32(V0, (int)Read32(ctx, ram, (uint)(ctx->GetS64(S2) + 0L)));
        // The count reloaded in the delay slot is the value reduced by 3 below, so changes made by
        // the called routines are kept.
        if (_cond21) goto L_00373F50;
        // 00373F94: addiu $v0, $v0, -0x3               ; I_ADDIU
        ctx->SetS32(V0, ctx->GetS32(V0) + -3);
        // 00373F98: sw $v0, 0x0($s2)                   ; I_SW
        Write32(ctx, ram, (uint)(ctx->GetS64(S2) + 0L), ctx->GetU32(V0));
        // The word at 0x0049DF74 is a pointer, and its word at +4 gates the follow-up call.
        L_00373F9C:
        // 00373F9C: lw $a0, -0x208C($s4)               ; I_LW
        ctx->SetS32(A0, (int)Read32(ctx, ram, (uint)(ctx->GetS64(S4) + -8332L)));
        // 00373FA0: lw $v0, 0x4($a0)                   ; I_LW
        ctx->SetS32(V0, (int)Read32(ctx, ram, (uint)(ctx->GetS64(A0) + 4L)));
        // 00373FA4: beq $v0, $zero, 0x00373FC4         ; I_BEQ
        bool _cond22 = ctx->GetU64(V0) == (ctx->GetU64(ZERO));
        // 00373FA8: lq $s0, 0x70($sp)                  ; I_LQ
        ctx->SetVec(S0, Read128(ctx, ram, (uint)(ctx->GetS64(SP) + 112L)));
        // S0 is restored in the delay slot on both paths.
        if (_cond22) goto L_00373FC4;
        // 00373FAC: lw $v0, 0x0($s2)                   ; I_LW
        ctx->SetS32(V0, (int)Read32(ctx, ram, (uint)(ctx->GetS64(S2) + 0L)));
        // 00373FB0: bne $v0, $zero, 0x00373FC8         ; I_BNE
        bool _cond23 = ctx->GetU64(V0) != (ctx->GetU64(ZERO));
        // 00373FB4: lq $s1, 0x60($sp)                  ; I_LQ
        ctx->SetVec(S1, Read128(ctx, ram, (uint)(ctx->GetS64(SP) + 96L)));
        if (_cond23) goto L_00373FC8;
        // 00373FB8: jal 0x003B35D8                     ; I_JAL
        // 00373FBC: nop                                ; I_NOP
        ctx->SetU64(RA, 3620800UL);
        // Called only when that gating word is nonzero and the list count is 0.
        sub_003B35D8(ctx, ram);
        // 00373FC0: lq $s0, 0x70($sp)                  ; I_LQ
        ctx->SetVec(S0, Read128(ctx, ram, (uint)(ctx->GetS64(SP) + 112L)));
        // S0 is reloaded here because its delay-slot reload at 0x00373FA8 ran before the call.
        L_00373FC4:
        // 00373FC4: lq $s1, 0x60($sp)                  ; I_LQ
        ctx->SetVec(S1, Read128(ctx, ram, (uint)(ctx->GetS64(SP) + 96L)));
        L_00373FC8:
        // 00373FC8: lq $s2, 0x50($sp)                  ; I_LQ
        ctx->SetVec(S2, Read128(ctx, ram, (uint)(ctx->GetS64(SP) + 80L)));
        // 00373FCC: lq $s3, 0x40($sp)                  ; I_LQ
        ctx->SetVec(S3, Read128(ctx, ram, (uint)(ctx->GetS64(SP) + 64L)));
        // 00373FD0: lq $s4, 0x30($sp)                  ; I_LQ
        ctx->SetVec(S4, Read128(ctx, ram, (uint)(ctx->GetS64(SP) + 48L)));
        // 00373FD4: lq $s5, 0x20($sp)                  ; I_LQ
        ctx->SetVec(S5, Read128(ctx, ram, (uint)(ctx->GetS64(SP) + 32L)));
        // 00373FD8: ld $ra, 0x10($sp)                  ; I_LD
        ctx->SetU64(RA, Read64(ctx, ram, (uint)(ctx->GetS64(SP) + 16L)));
        // 00373FDC: jr $ra                             ; I_JR
        uint jr_target_5 = (uint)ctx->GetU64(RA);
        // 00373FE0: addiu $sp, $sp, 0x80               ; I_ADDIU
        ctx->SetS32(SP, ctx->GetS32(SP) + 128);
        // The return target was read from the restored RA before SP was raised by 128, so the
        // frame is released first and then control returns.
        RuntimeDispatcher.OnReturn(ctx, jr_target_5);
    }
}
