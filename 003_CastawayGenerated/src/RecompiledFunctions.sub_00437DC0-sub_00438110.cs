using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // sub_00437DC0 @ 0x00437DC0
    public static void sub_00437DC0(CpuContext* ctx, byte* ram)
    {
        // Takes an object in $a0 and flags in $a1. Writes field 36, runs sub_00437E20 on the
        // object, then sub_0040B578(object, 0). Only when bit 0 of the flags is set does it pass
        // the object to sub_00412CE0 with 0x00591BF0. If CheckEntry reports the entry as handled,
        // none of the body runs.
        if (RuntimeDispatcher.CheckEntry(0x00437DC0, ctx, ram)) return;

        // @ 0x00437DC0: ADDIU $sp, $sp, -48
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        // @ 0x00437DC4: LUI $v0, 80
        ctx->SetS32(2, 5242880);
        // @ 0x00437DC8: SQ $s1, 16($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // @ 0x00437DCC: ADDIU $v0, $v0, 13056
        ctx->SetS32(2, (ctx->GetS32(2) + 13056));
        // @ 0x00437DD0: SQ $s0, 32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // @ 0x00437DD4: OR $s1, $a0, $zero
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        // @ 0x00437DD8: SD $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // @ 0x00437DDC: OR $s0, $a1, $zero
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        // @ 0x00437DE0: JAL 0x00437E20
        ctx->SetU64(31, 4423144);
        // @ 0x00437DE4: SW $v0, 36($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36, ctx->GetU32(2));
        // The store of 0x00503300 (80<<16 plus 13056) into field 36 sits in the JAL delay slot, so
        // it lands before sub_00437E20 runs.
        sub_00437E20(ctx, ram);
        // @ 0x00437DE8: OR $a0, $s1, $zero
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        // @ 0x00437DEC: JAL 0x0040B578
        ctx->SetU64(31, 4423156);
        // @ 0x00437DF0: OR $a1, $zero, $zero
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        // $a1 was cleared in the delay slot as register 0 plus itself. Register 0 always reads 0,
        // so each OR with $zero in these routines is a plain copy.
        sub_0040B578(ctx, ram);
        // @ 0x00437DF4: ANDI $s0, $s0, 1
        ctx->SetU64(16, (ctx->GetU64(16) & 1));
        // @ 0x00437DF8: BEQ $s0, $zero, 16
        {
            // The condition is captured before the delay-slot instruction below, because the
            // processor runs the slot before the branch takes effect. $a1 receives the object on
            // both paths.
            bool _brTaken = ctx->GetU64(16) == (ctx->GetU64(0));
        // @ 0x00437DFC: OR $a1, $s1, $zero
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            // The delay slot has already put the object in $a1, so the call below receives it as
            // its second argument.
            if (_brTaken) goto L_00437E0C;
        }
        // @ 0x00437E00: LUI $a0, 89
        ctx->SetS32(4, 5832704);
        // @ 0x00437E04: JAL 0x00412CE0
        ctx->SetU64(31, 4423180);
        // @ 0x00437E08: ADDIU $a0, $a0, 7152
        ctx->SetS32(4, (ctx->GetS32(4) + 7152));
        // $a0 is 0x00591BF0 here, which is 89<<16 (0x00590000) plus 7152.
        sub_00412CE0(ctx, ram);
    L_00437E0C:
        // @ 0x00437E0C: LQ $s0, 32($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // @ 0x00437E10: LQ $s1, 16($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // @ 0x00437E14: LD $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // @ 0x00437E18: JR $ra
        // @ 0x00437E1C: ADDIU $sp, $sp, 48
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        // $sp is restored in the JR delay slot before control returns through the dispatcher with
        // the reloaded $ra.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00437E20 @ 0x00437E20
    public static void sub_00437E20(CpuContext* ctx, byte* ram)
    {
        // Releases the words in fields 44 and 40. If field 4 is nonzero, it is called for field 44
        // first, then field 40. Otherwise both go to sub_00412CE0 with 0x00591BF0. Either way,
        // fields 48, 44, 40 and 56 end at zero.
        if (RuntimeDispatcher.CheckEntry(0x00437E20, ctx, ram)) return;

        // @ 0x00437E20: ADDIU $sp, $sp, -48
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        // @ 0x00437E24: SQ $s1, 16($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // @ 0x00437E28: SQ $s0, 32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // @ 0x00437E2C: OR $s1, $a0, $zero
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        // @ 0x00437E30: SD $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // @ 0x00437E34: LW $v0, 4($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        // @ 0x00437E38: BEQ $v0, $zero, 32
        {
            // The condition is captured before the delay slot, so $s0 gets 0x00590000 on both
            // paths. Only the path taken when field 4 is zero adds 7152 to it.
            bool _brTaken = ctx->GetU64(2) == (ctx->GetU64(0));
        // @ 0x00437E3C: LUI $s0, 89
            ctx->SetS32(16, 5832704);
            if (_brTaken) goto L_00437E5C;
        }
        // @ 0x00437E40: JALR $v0
        ctx->SetU64(31, 4423240);
        // @ 0x00437E44: LW $a0, 44($s1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
        // Field 4 is called as a function pointer with field 44 as the argument. Afterwards $v0
        // holds that call's result, so field 4 is read again before the second call.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // @ 0x00437E48: LW $v0, 4($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        // @ 0x00437E4C: JALR $v0
        ctx->SetU64(31, 4423252);
        // @ 0x00437E50: LW $a0, 40($s1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // @ 0x00437E54: J 0x00437E7C
        {
            // The J's delay slot clears field 48 before jumping, so the indirect path zeroes it
            // just as the other path does.
            int _brFlag = 1;
        // @ 0x00437E58: SW $zero, 48($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(0));
            if (_brFlag != 0) goto L_00437E7C;
        }
    L_00437E5C:
        // @ 0x00437E5C: LW $a1, 44($s1)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
        // @ 0x00437E60: ADDIU $s0, $s0, 7152
        ctx->SetS32(16, (ctx->GetS32(16) + 7152));
        // @ 0x00437E64: JAL 0x00412CE0
        ctx->SetU64(31, 4423276);
        // @ 0x00437E68: OR $a0, $s0, $zero
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        // $s0 is callee-saved, so the 0x00591BF0 argument survives this call and is reused for the
        // second one.
        sub_00412CE0(ctx, ram);
        // @ 0x00437E6C: LW $a1, 40($s1)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40));
        // @ 0x00437E70: JAL 0x00412CE0
        ctx->SetU64(31, 4423288);
        // @ 0x00437E74: OR $a0, $s0, $zero
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00412CE0(ctx, ram);
        // @ 0x00437E78: SW $zero, 48($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(0));
    L_00437E7C:
        // @ 0x00437E7C: SW $zero, 44($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 44, ctx->GetU32(0));
        // @ 0x00437E80: SW $zero, 40($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40, ctx->GetU32(0));
        // @ 0x00437E84: SW $zero, 56($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56, ctx->GetU32(0));
        // @ 0x00437E88: LQ $s0, 32($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // @ 0x00437E8C: LQ $s1, 16($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // @ 0x00437E90: LD $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // @ 0x00437E94: JR $ra
        // @ 0x00437E98: ADDIU $sp, $sp, 48
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00437EA0 @ 0x00437EA0
    public static void sub_00437EA0(CpuContext* ctx, byte* ram)
    {
        // Stores the low byte of $a1 at offsets 90 and 95 of $a0 and writes a packed 64-bit value
        // at offset 72. The word at 0x00594FE8 (0x00590000 + 20456) is divided by 64, rounded
        // toward zero, and placed at bit 14. The other bits are 60059<<20 when $a1 is nonzero, or
        // 54528<<19 when it is zero.
        if (RuntimeDispatcher.CheckEntry(0x00437EA0, ctx, ram)) return;

        // @ 0x00437EA0: LUI $v0, 89
        ctx->SetS32(2, 5832704);
        // @ 0x00437EA4: ADDI $a2, $zero, -1
        ctx->SetS32(6, -1);
        // @ 0x00437EA8: LW $v1, 20456($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20456));
        // @ 0x00437EAC: SB $a1, 90($a0)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 90, (byte)(ctx->GetU32(5)));
        // @ 0x00437EB0: SLT $a2, $a2, $v1
        ctx->SetU64(6, (ctx->GetS64(6) < ctx->GetS64(3) ? 1UL : 0UL));
        // @ 0x00437EB4: ADDIU $v0, $v1, 63
        ctx->SetS32(2, (ctx->GetS32(3) + 63));
        // @ 0x00437EB8: MOVN $v0, $v1, $a2
        if (ctx->GetU64(6) != 0UL) {
            // When $v1 >= 0 the +63 sum is discarded; otherwise 63 is added first. The arithmetic
            // shift by 6 therefore truncates toward zero like signed division: 200 gives 3, and
            // -200 gives (-137)>>6 = -3.
            ctx->SetU64(2, ctx->GetU64(3));
        }
        // @ 0x00437EBC: SB $a1, 95($a0)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 95, (byte)(ctx->GetU32(5)));
        // @ 0x00437EC0: BEQ $a1, $zero, 20
        {
            // The shift in the delay slot runs before either path, so both branches see the
            // quotient.
            bool _brTaken = ctx->GetU64(5) == (ctx->GetU64(0));
        // @ 0x00437EC4: SRA $v0, $v0, 6
            ctx->SetS32(2, (ctx->GetS32(2) >> 6));
            if (_brTaken) goto L_00437ED8;
        }
        // @ 0x00437EC8: ORI $v1, $zero, 60059
        ctx->SetU64(3, (ctx->GetU64(0) | 60059UL));
        // @ 0x00437ECC: DSLL $v1, $v1, 20
        ctx->SetU64(3, (ctx->GetU64(3) << 20));
        // @ 0x00437ED0: J 0x00437EE0
        {
            int _brFlag = 1;
        // @ 0x00437ED4: OR $v0, $v0, $zero
            ctx->SetU64(2, (ctx->GetU64(2) + ctx->GetU64(0)));
            if (_brFlag != 0) goto L_00437EE0;
        }
    // With $a1 zero the constant is 54528<<19 = 0x6A8000000. Otherwise it is 60059<<20 =
    // 0xEA9B00000.
    L_00437ED8:
        // @ 0x00437ED8: ORI $v1, $zero, 54528
        ctx->SetU64(3, (ctx->GetU64(0) | 54528UL));
        // @ 0x00437EDC: DSLL $v1, $v1, 19
        ctx->SetU64(3, (ctx->GetU64(3) << 19));
    L_00437EE0:
        // @ 0x00437EE0: DSLL $v0, $v0, 14
        ctx->SetU64(2, (ctx->GetU64(2) << 14));
        // @ 0x00437EE4: OR $v0, $v0, $v1
        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
        // @ 0x00437EE8: JR $ra
        // @ 0x00437EEC: SD $v0, 72($a0)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 72, ctx->GetU64(2));
        // The SD in the JR delay slot completes before the dispatcher return.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00437EF0 @ 0x00437EF0
    public static void sub_00437EF0(CpuContext* ctx, byte* ram)
    {
        // Sets up a block for object $a0. The byte count ($a3*$a2)/8 is requested from
        // sub_00412C50 with 0x00591BF0 and 16, then passed to sub_0047C480 along with the block
        // and 0. $a1 == 8 selects 16 and 16 for the halfwords at 118 and 120; any other value
        // selects 8 and 2. Returns the byte count in $v0, or 0 when the request yields 0.
        if (RuntimeDispatcher.CheckEntry(0x00437EF0, ctx, ram)) return;

        // @ 0x00437EF0: ADDIU $sp, $sp, -80
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        // @ 0x00437EF4: ADDI $v1, $zero, -1
        ctx->SetS32(3, -1);
        // @ 0x00437EF8: SQ $s2, 32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        // @ 0x00437EFC: OR $s2, $a2, $zero
        ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));
        // @ 0x00437F00: SQ $s0, 64($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        // @ 0x00437F04: MULT $a3, $a3, $s2
        {
            long __mult = (long)ctx->GetS32(7) * (long)ctx->GetS32(18);
            ctx->LO = (ulong)(int)__mult;
            ctx->HI = (ulong)(int)(__mult >> 32);
            // The three-operand MULT writes the low 32 bits to both LO and $a3, and the upper 32
            // to HI. $a3 wraps if the product exceeds 32 bits.
            ctx->SetS32(7, (int)__mult);
        }
        // @ 0x00437F08: SQ $s1, 48($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // @ 0x00437F0C: SQ $s3, 16($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        // @ 0x00437F10: OR $s0, $a0, $zero
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        // @ 0x00437F14: SD $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // @ 0x00437F18: OR $s3, $a1, $zero
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        // @ 0x00437F1C: SLT $v1, $v1, $a3
        ctx->SetU64(3, (ctx->GetS64(3) < ctx->GetS64(7) ? 1UL : 0UL));
        // @ 0x00437F20: ADDIU $v0, $a3, 7
        ctx->SetS32(2, (ctx->GetS32(7) + 7));
        // @ 0x00437F24: MOVN $v0, $a3, $v1
        if (ctx->GetU64(3) != 0UL) {
            // This is the same round-toward-zero idiom, dividing by 8: 2048 gives 256, and -20
            // gives -2.
            ctx->SetU64(2, ctx->GetU64(7));
        }
        // @ 0x00437F28: SRA $s1, $v0, 3
        ctx->SetS32(17, (ctx->GetS32(2) >> 3));
        // @ 0x00437F2C: BEQ $s1, $zero, 56
        {
            bool _brTaken = ctx->GetU64(17) == (ctx->GetU64(0));
        // @ 0x00437F30: SW $zero, 44($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44, ctx->GetU32(0));
            // Field 44 is cleared in the delay slot before the test. A byte count of 0 leaves it
            // at 0, skips both calls, and still fills in the fields below.
            if (_brTaken) goto L_00437F68;
        }
        // @ 0x00437F34: LUI $a0, 89
        ctx->SetS32(4, 5832704);
        // @ 0x00437F38: OR $a1, $s1, $zero
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        // @ 0x00437F3C: ADDIU $a0, $a0, 7152
        ctx->SetS32(4, (ctx->GetS32(4) + 7152));
        // @ 0x00437F40: JAL 0x00412C50
        ctx->SetU64(31, 4423496);
        // @ 0x00437F44: ADDIU $a2, $zero, 16
        ctx->SetS32(6, 16);
        sub_00412C50(ctx, ram);
        // @ 0x00437F48: BNE $v0, $zero, 12
        {
            bool _brTaken = !(ctx->GetU64(2) == (ctx->GetU64(0)));
        // @ 0x00437F4C: SW $v0, 44($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44, ctx->GetU32(2));
            // The result is stored to field 44 in the delay slot on both outcomes, so a zero
            // result leaves field 44 at 0.
            if (_brTaken) goto L_00437F58;
        }
        // @ 0x00437F50: J 0x00437FF0
        {
            int _brFlag = 1;
        // @ 0x00437F54: OR $v0, $zero, $zero
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            // This path returns 0 and touches none of the fields from 56 to 128.
            if (_brFlag != 0) goto L_00437FF0;
        }
    L_00437F58:
        // @ 0x00437F58: OR $a0, $v0, $zero
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        // @ 0x00437F5C: OR $a1, $zero, $zero
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        // @ 0x00437F60: JAL 0x0047C480
        ctx->SetU64(31, 4423528);
        // @ 0x00437F64: OR $a2, $s1, $zero
        ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_0047C480(ctx, ram);
    L_00437F68:
        // @ 0x00437F68: ADDIU $v0, $zero, 8
        ctx->SetS32(2, 8);
        // @ 0x00437F6C: BNE $s3, $v0, 16
        {
            bool _brTaken = !(ctx->GetU64(19) == (ctx->GetU64(2)));
        // @ 0x00437F70: ADDIU $t2, $zero, 8
            ctx->SetS32(10, 8);
            // $t2 gets 8 in the delay slot either way; only $a1 == 8 overwrites it with 16.
            if (_brTaken) goto L_00437F80;
        }
        // @ 0x00437F74: ADDIU $t2, $zero, 16
        ctx->SetS32(10, 16);
        // @ 0x00437F78: J 0x00437F84
        {
            int _brFlag = 1;
        // @ 0x00437F7C: ADDIU $t3, $zero, 16
            ctx->SetS32(11, 16);
            if (_brFlag != 0) goto L_00437F84;
        }
    L_00437F80:
        // @ 0x00437F80: ADDIU $t3, $zero, 2
        ctx->SetS32(11, 2);
    L_00437F84:
        // @ 0x00437F84: ADDI $a0, $zero, -1
        ctx->SetS32(4, -1);
        // @ 0x00437F88: MULT $a2, $t2, $t3
        {
            long __mult = (long)ctx->GetS32(10) * (long)ctx->GetS32(11);
            ctx->LO = (ulong)(int)__mult;
            ctx->HI = (ulong)(int)(__mult >> 32);
            // $a2 is $t2*$t3: 256 for the 16/16 case and 16 for 8/2.
            ctx->SetS32(6, (int)__mult);
        }
        // @ 0x00437F8C: SLT $v1, $a0, $s2
        ctx->SetU64(3, (ctx->GetS64(4) < ctx->GetS64(18) ? 1UL : 0UL));
        // @ 0x00437F90: ADDIU $v0, $s2, 7
        ctx->SetS32(2, (ctx->GetS32(18) + 7));
        // @ 0x00437F94: MOVN $v0, $s2, $v1
        if (ctx->GetU64(3) != 0UL) {
            ctx->SetU64(2, ctx->GetU64(18));
        }
        // @ 0x00437F98: ADDIU $t0, $t2, 63
        ctx->SetS32(8, (ctx->GetS32(10) + 63));
        // @ 0x00437F9C: SRA $v0, $v0, 3
        ctx->SetS32(2, (ctx->GetS32(2) >> 3));
        // @ 0x00437FA0: LW $a3, 56($s0)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
        // @ 0x00437FA4: MULT $a2, $a2, $v0
        {
            long __mult = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)__mult;
            ctx->HI = (ulong)(int)(__mult >> 32);
            // $a2 is then multiplied by $a2-argument/8 (truncated) and shifted right 4 below. For
            // example, $a1 = 8 with $a2 = 64 gives 256*8>>4 = 128 at offset 116.
            ctx->SetS32(6, (int)__mult);
        }
        // @ 0x00437FA8: LW $a1, 96($s0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
        // @ 0x00437FAC: ADDIU $v1, $t2, 126
        ctx->SetS32(3, (ctx->GetS32(10) + 126));
        // @ 0x00437FB0: SLT $a0, $a0, $t0
        ctx->SetU64(4, (ctx->GetS64(4) < ctx->GetS64(8) ? 1UL : 0UL));
        // @ 0x00437FB4: MOVN $v1, $t0, $a0
        if (ctx->GetU64(4) != 0UL) {
            // This computes ($t2+63)/64 truncated, which is 1 for both 8 and 16 (71>>6, 79>>6),
            // and is stored at byte 122. Below, field 56 accumulates the byte count, field 96
            // grows by 4 per call, and field 128 copies field 44.
            ctx->SetU64(3, ctx->GetU64(8));
        }
        // @ 0x00437FB8: LW $t1, 44($s0)
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
        // @ 0x00437FBC: SRA $v1, $v1, 6
        ctx->SetS32(3, (ctx->GetS32(3) >> 6));
        // @ 0x00437FC0: ADDU $a3, $a3, $s1
        ctx->SetS32(7, (ctx->GetS32(7) + ctx->GetS32(17)));
        // @ 0x00437FC4: SRA $a2, $a2, 4
        ctx->SetS32(6, (ctx->GetS32(6) >> 4));
        // @ 0x00437FC8: ADDIU $a1, $a1, 4
        ctx->SetS32(5, (ctx->GetS32(5) + 4));
        // @ 0x00437FCC: SW $a1, 96($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96, ctx->GetU32(5));
        // @ 0x00437FD0: DADDU $v0, $s1, $zero
        ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
        // @ 0x00437FD4: SB $v1, 122($s0)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 122, (byte)(ctx->GetU32(3)));
        // @ 0x00437FD8: SH $a2, 116($s0)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 116, (ushort)(ctx->GetU32(6)));
        // @ 0x00437FDC: SW $t1, 128($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128, ctx->GetU32(9));
        // @ 0x00437FE0: SW $a3, 56($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(7));
        // @ 0x00437FE4: SH $t2, 118($s0)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 118, (ushort)(ctx->GetU32(10)));
        // @ 0x00437FE8: SH $t3, 120($s0)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 120, (ushort)(ctx->GetU32(11)));
        // @ 0x00437FEC: SB $zero, 123($s0)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 123, (byte)(ctx->GetU32(0)));
    // The success and failure paths join here. $v0 is the byte count on success and 0 on failure.
    L_00437FF0:
        // @ 0x00437FF0: LQ $s0, 64($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // @ 0x00437FF4: LQ $s1, 48($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // @ 0x00437FF8: LQ $s2, 32($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // @ 0x00437FFC: LQ $s3, 16($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // @ 0x00438000: LD $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // @ 0x00438004: JR $ra
        // @ 0x00438008: ADDIU $sp, $sp, 80
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00438010 @ 0x00438010
    public static void sub_00438010(CpuContext* ctx, byte* ram)
    {
        // Always returns 1 in $v0.
        if (RuntimeDispatcher.CheckEntry(0x00438010, ctx, ram)) return;

        // @ 0x00438010: ADDIU $v0, $zero, 1
        ctx->SetS32(2, 1);
        // @ 0x00438014: JR $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00438018 @ 0x00438018
    public static void sub_00438018(CpuContext* ctx, byte* ram)
    {
        // Maps byte 24 (k) and byte 26 (b) of $a0 to a code in $v0. k=1 gives 1 for b=24 and 10
        // for b=16. k=0 gives 20 for b=4 and 19 for b=8. k=5 gives 49 whatever b is. Every other
        // pair gives 0. sub_00438110 holds the same mapping.
        if (RuntimeDispatcher.CheckEntry(0x00438018, ctx, ram)) return;

        // @ 0x00438018: LBU $v1, 24($a0)
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 24));
        // @ 0x0043801C: ADDIU $v0, $zero, 1
        ctx->SetS32(2, 1);
        // @ 0x00438020: BEQ $v1, $v0, 100
        {
            bool _brTaken = ctx->GetU64(3) == (ctx->GetU64(2));
        // @ 0x00438024: SLTI $v0, $v1, 2
            ctx->SetU64(2, (ctx->GetS64(3) < 2L ? 1UL : 0UL));
            // The SLTI in the delay slot runs on both paths, but only the fall-through uses its
            // result.
            if (_brTaken) goto L_00438088;
        }
        // @ 0x00438028: BEQ $v0, $zero, 20
        {
            bool _brTaken = ctx->GetU64(2) == (ctx->GetU64(0));
        // @ 0x0043802C: ADDIU $v0, $zero, 5
            ctx->SetS32(2, 5);
            // When k >= 2, control arrives at L_00438040 with $v0 = 5 from the delay slot.
            if (_brTaken) goto L_00438040;
        }
        // @ 0x00438030: BEQ $v1, $zero, 28
        {
            bool _brTaken = ctx->GetU64(3) == (ctx->GetU64(0));
        // @ 0x00438034: OR $v0, $zero, $zero
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (_brTaken) goto L_00438050;
        }
        // @ 0x00438038: J 0x004380D0
        // @ 0x0043803C: NOP
        goto L_004380D0;
    L_00438040:
        // @ 0x00438040: BEQ $v1, $v0, 132
        {
            bool _brTaken = ctx->GetU64(3) == (ctx->GetU64(2));
        // @ 0x00438044: OR $v0, $zero, $zero
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (_brTaken) goto L_004380C8;
        }
        // @ 0x00438048: J 0x004380D0
        // @ 0x0043804C: NOP
        goto L_004380D0;
    L_00438050:
        // @ 0x00438050: LBU $a0, 26($a0)
        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 26));
        // @ 0x00438054: ADDIU $v0, $zero, 4
        ctx->SetS32(2, 4);
        // @ 0x00438058: BEQ $a0, $v0, 20
        {
            bool _brTaken = ctx->GetU64(4) == (ctx->GetU64(2));
        // @ 0x0043805C: ADDIU $v0, $zero, 8
            ctx->SetS32(2, 8);
            if (_brTaken) goto L_00438070;
        }
        // @ 0x00438060: BEQ $a0, $v0, 20
        {
            bool _brTaken = ctx->GetU64(4) == (ctx->GetU64(2));
        // @ 0x00438064: OR $v0, $zero, $zero
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (_brTaken) goto L_00438078;
        }
        // @ 0x00438068: J 0x004380D0
        // @ 0x0043806C: NOP
        goto L_004380D0;
    L_00438070:
        // @ 0x00438070: JR $ra
        // @ 0x00438074: ADDIU $v0, $zero, 20
        ctx->SetS32(2, 20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // Each exit returns at once, so control never falls into the following label's block.
        return;
    L_00438078:
        // @ 0x00438078: JR $ra
        // @ 0x0043807C: ADDIU $v0, $zero, 19
        ctx->SetS32(2, 19);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    // This shared exit returns 0. It is reached for k=1 when b is not 24 or 16.
    L_00438080:
        // @ 0x00438080: JR $ra
        // @ 0x00438084: OR $v0, $zero, $zero
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    L_00438088:
        // @ 0x00438088: LBU $a0, 26($a0)
        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 26));
        // @ 0x0043808C: ADDIU $v0, $zero, 24
        ctx->SetS32(2, 24);
        // @ 0x00438090: BEQ $a0, $v0, 44
        {
            bool _brTaken = ctx->GetU64(4) == (ctx->GetU64(2));
        // @ 0x00438094: SLTI $v0, $a0, 25
            ctx->SetU64(2, (ctx->GetS64(4) < 25L ? 1UL : 0UL));
            if (_brTaken) goto L_004380C0;
        }
        // @ 0x00438098: BEQ $v0, $zero, 20
        {
            bool _brTaken = ctx->GetU64(2) == (ctx->GetU64(0));
        // @ 0x0043809C: ADDIU $v0, $zero, 16
            ctx->SetS32(2, 16);
            if (_brTaken) goto L_004380B0;
        }
        // @ 0x004380A0: BEQ $a0, $v0, 20
        // @ 0x004380A4: NOP
        if (ctx->GetU64(4) == (ctx->GetU64(2))) goto L_004380B8;
        // @ 0x004380A8: J 0x00438080
        // @ 0x004380AC: NOP
        goto L_00438080;
    L_004380B0:
        // @ 0x004380B0: J 0x00438080
        {
            int _brFlag = 1;
        // @ 0x004380B4: ADDIU $v0, $zero, 32
            ctx->SetS32(2, 32);
            // The 32 set in the delay slot is overwritten with 0 at L_00438080, so any b above 24
            // returns 0.
            if (_brFlag != 0) goto L_00438080;
        }
    L_004380B8:
        // @ 0x004380B8: JR $ra
        // @ 0x004380BC: ADDIU $v0, $zero, 10
        ctx->SetS32(2, 10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    L_004380C0:
        // @ 0x004380C0: JR $ra
        // @ 0x004380C4: ADDIU $v0, $zero, 1
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    L_004380C8:
        // @ 0x004380C8: JR $ra
        // @ 0x004380CC: ADDIU $v0, $zero, 49
        ctx->SetS32(2, 49);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    // $v0 is 0 on every path that reaches this exit.
    L_004380D0:
        // @ 0x004380D0: JR $ra
        // @ 0x004380D4: NOP
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_004380D8 @ 0x004380D8
    public static void sub_004380D8(CpuContext* ctx, byte* ram)
    {
        // Returns 2 in $v0 only when byte 25 of $a0 is 2 and byte 27 is 16; every other
        // combination returns 0. sub_00438110 places the same value at bit 51.
        if (RuntimeDispatcher.CheckEntry(0x004380D8, ctx, ram)) return;

        // @ 0x004380D8: LBU $v1, 25($a0)
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 25));
        // @ 0x004380DC: BEQ $v1, $zero, 24
        {
            bool _brTaken = ctx->GetU64(3) == (ctx->GetU64(0));
        // @ 0x004380E0: ADDIU $v0, $zero, 2
            ctx->SetS32(2, 2);
            if (_brTaken) goto L_004380F8;
        }
        // @ 0x004380E4: BNE $v1, $v0, 32
        {
            bool _brTaken = !(ctx->GetU64(3) == (ctx->GetU64(2)));
        // @ 0x004380E8: ADDIU $v0, $zero, 16
            ctx->SetS32(2, 16);
            if (_brTaken) goto L_00438108;
        }
        // @ 0x004380EC: LBU $a0, 27($a0)
        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 27));
        // @ 0x004380F0: BEQ $a0, $v0, 12
        {
            bool _brTaken = ctx->GetU64(4) == (ctx->GetU64(2));
        // @ 0x004380F4: ADDIU $v0, $zero, 32
            ctx->SetS32(2, 32);
            if (_brTaken) goto L_00438100;
        }
    // Both a zero byte 25 and a byte 27 mismatch end here. The 32 from the delay slot is replaced
    // with 0.
    L_004380F8:
        // @ 0x004380F8: JR $ra
        // @ 0x004380FC: OR $v0, $zero, $zero
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    L_00438100:
        // @ 0x00438100: JR $ra
        // @ 0x00438104: ADDIU $v0, $zero, 2
        ctx->SetS32(2, 2);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    L_00438108:
        // @ 0x00438108: JR $ra
        // @ 0x0043810C: OR $v0, $zero, $zero
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00438110 @ 0x00438110
    public static void sub_00438110(CpuContext* ctx, byte* ram)
    {
        // Stores $a1 at offset 64 and zero at 68 before $a1 is reused. It then packs a 64-bit
        // value at offset 72: the sub_00438018 code at bit 20, the sub_004380D8 value at bit 51,
        // ($a2+63)/64 at bit 14, and 54528<<19. Example: code 1, value 2 and $a2 = 640 give
        // (10<<14) | (1<<20) | (2<<51) | 0x6A8000000.
        if (RuntimeDispatcher.CheckEntry(0x00438110, ctx, ram)) return;

        // @ 0x00438110: OR $a3, $a0, $zero
        ctx->SetU64(7, (ctx->GetU64(4) + ctx->GetU64(0)));
        // @ 0x00438114: ADDIU $v0, $zero, 1
        ctx->SetS32(2, 1);
        // @ 0x00438118: LBU $v1, 24($a3)
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 24));
        // @ 0x0043811C: SW $a1, 64($a3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 64, ctx->GetU32(5));
        // @ 0x00438120: BEQ $v1, $v0, 96
        {
            bool _brTaken = ctx->GetU64(3) == (ctx->GetU64(2));
        // @ 0x00438124: SW $zero, 68($a3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 68, ctx->GetU32(0));
            // Field 68 is zeroed in the delay slot, so it is cleared on every path.
            if (_brTaken) goto L_00438184;
        }
        // @ 0x00438128: SLTI $v0, $v1, 2
        ctx->SetU64(2, (ctx->GetS64(3) < 2L ? 1UL : 0UL));
        // @ 0x0043812C: BEQL $v0, $zero, 20
        if (ctx->GetU64(2) == (ctx->GetU64(0)))
        {
        // @ 0x00438130: ADDIU $v0, $zero, 5
            ctx->SetS32(2, 5);
            // This is a branch-likely: the delay-slot load of 5 into $v0 runs only when the branch
            // is taken. On fall-through it is skipped, so $v0 still holds the k < 2 test result.
            goto L_00438144;
        }
        // @ 0x00438134: BEQ $v1, $zero, 28
        {
            bool _brTaken = ctx->GetU64(3) == (ctx->GetU64(0));
        // @ 0x00438138: OR $a1, $zero, $zero
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (_brTaken) goto L_00438154;
        }
        // @ 0x0043813C: J 0x004381D4
        {
            int _brFlag = 1;
        // @ 0x00438140: LBU $v1, 25($a3)
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 25));
            // Every jump to L_004381D4 loads byte 25 in its delay slot, so $v1 holds byte 25 there
            // whichever path arrived.
            if (_brFlag != 0) goto L_004381D4;
        }
    L_00438144:
        // @ 0x00438144: BEQ $v1, $v0, 124
        {
            bool _brTaken = ctx->GetU64(3) == (ctx->GetU64(2));
        // @ 0x00438148: OR $a1, $zero, $zero
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (_brTaken) goto L_004381C4;
        }
        // @ 0x0043814C: J 0x004381D4
        {
            int _brFlag = 1;
        // @ 0x00438150: LBU $v1, 25($a3)
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 25));
            if (_brFlag != 0) goto L_004381D4;
        }
    L_00438154:
        // @ 0x00438154: LBU $v1, 26($a3)
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 26));
        // @ 0x00438158: ADDIU $v0, $zero, 4
        ctx->SetS32(2, 4);
        // @ 0x0043815C: BEQ $v1, $v0, 20
        {
            bool _brTaken = ctx->GetU64(3) == (ctx->GetU64(2));
        // @ 0x00438160: ADDIU $v0, $zero, 8
            ctx->SetS32(2, 8);
            if (_brTaken) goto L_00438174;
        }
        // @ 0x00438164: BEQ $v1, $v0, 20
        {
            bool _brTaken = ctx->GetU64(3) == (ctx->GetU64(2));
        // @ 0x00438168: OR $a1, $zero, $zero
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (_brTaken) goto L_0043817C;
        }
        // @ 0x0043816C: J 0x004381D4
        {
            int _brFlag = 1;
        // @ 0x00438170: LBU $v1, 25($a3)
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 25));
            if (_brFlag != 0) goto L_004381D4;
        }
    L_00438174:
        // @ 0x00438174: J 0x004381D0
        {
            int _brFlag = 1;
        // @ 0x00438178: ADDIU $a1, $zero, 20
            ctx->SetS32(5, 20);
            if (_brFlag != 0) goto L_004381D0;
        }
    L_0043817C:
        // @ 0x0043817C: J 0x004381D0
        {
            int _brFlag = 1;
        // @ 0x00438180: ADDIU $a1, $zero, 19
            ctx->SetS32(5, 19);
            if (_brFlag != 0) goto L_004381D0;
        }
    L_00438184:
        // @ 0x00438184: LBU $v1, 26($a3)
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 26));
        // @ 0x00438188: ADDIU $v0, $zero, 24
        ctx->SetS32(2, 24);
        // @ 0x0043818C: BEQ $v1, $v0, 44
        {
            bool _brTaken = ctx->GetU64(3) == (ctx->GetU64(2));
        // @ 0x00438190: SLTI $v0, $v1, 25
            ctx->SetU64(2, (ctx->GetS64(3) < 25L ? 1UL : 0UL));
            if (_brTaken) goto L_004381BC;
        }
        // @ 0x00438194: BEQ $v0, $zero, 20
        {
            bool _brTaken = ctx->GetU64(2) == (ctx->GetU64(0));
        // @ 0x00438198: ADDIU $v0, $zero, 16
            ctx->SetS32(2, 16);
            if (_brTaken) goto L_004381AC;
        }
        // @ 0x0043819C: BEQ $v1, $v0, 20
        {
            bool _brTaken = ctx->GetU64(3) == (ctx->GetU64(2));
        // @ 0x004381A0: OR $a1, $zero, $zero
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (_brTaken) goto L_004381B4;
        }
        // @ 0x004381A4: J 0x004381D4
        {
            int _brFlag = 1;
        // @ 0x004381A8: LBU $v1, 25($a3)
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 25));
            if (_brFlag != 0) goto L_004381D4;
        }
    L_004381AC:
        // @ 0x004381AC: J 0x004381CC
        {
            int _brFlag = 1;
        // @ 0x004381B0: ADDIU $v0, $zero, 32
            ctx->SetS32(2, 32);
            if (_brFlag != 0) goto L_004381CC;
        }
    L_004381B4:
        // @ 0x004381B4: J 0x004381D0
        {
            int _brFlag = 1;
        // @ 0x004381B8: ADDIU $a1, $zero, 10
            ctx->SetS32(5, 10);
            if (_brFlag != 0) goto L_004381D0;
        }
    L_004381BC:
        // @ 0x004381BC: J 0x004381D0
        {
            int _brFlag = 1;
        // @ 0x004381C0: ADDIU $a1, $zero, 1
            ctx->SetS32(5, 1);
            if (_brFlag != 0) goto L_004381D0;
        }
    L_004381C4:
        // @ 0x004381C4: J 0x004381D0
        {
            int _brFlag = 1;
        // @ 0x004381C8: ADDIU $a1, $zero, 49
            ctx->SetS32(5, 49);
            if (_brFlag != 0) goto L_004381D0;
        }
    L_004381CC:
        // @ 0x004381CC: OR $a1, $zero, $zero
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
    // Paths that set $a1 in a jump's delay slot load byte 25 here instead, which gives the same
    // state as the jumps straight to L_004381D4.
    L_004381D0:
        // @ 0x004381D0: LBU $v1, 25($a3)
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 25));
    L_004381D4:
        // @ 0x004381D4: BEQ $v1, $zero, 36
        {
            bool _brTaken = ctx->GetU64(3) == (ctx->GetU64(0));
        // @ 0x004381D8: ADDIU $v0, $zero, 2
            ctx->SetS32(2, 2);
            // $t0 ends up 2 only when byte 25 is 2 and byte 27 is 16; it is 0 otherwise.
            if (_brTaken) goto L_004381FC;
        }
        // @ 0x004381DC: BNE $v1, $v0, 32
        {
            bool _brTaken = !(ctx->GetU64(3) == (ctx->GetU64(2)));
        // @ 0x004381E0: OR $t0, $zero, $zero
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (_brTaken) goto L_00438200;
        }
        // @ 0x004381E4: LBU $v1, 27($a3)
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 27));
        // @ 0x004381E8: ADDIU $v0, $zero, 16
        ctx->SetS32(2, 16);
        // @ 0x004381EC: BNE $v1, $v0, 16
        {
            bool _brTaken = !(ctx->GetU64(3) == (ctx->GetU64(2)));
        // @ 0x004381F0: ADDIU $v0, $zero, 32
            ctx->SetS32(2, 32);
            if (_brTaken) goto L_00438200;
        }
        // @ 0x004381F4: J 0x00438200
        {
            int _brFlag = 1;
        // @ 0x004381F8: ADDIU $t0, $zero, 2
            ctx->SetS32(8, 2);
            if (_brFlag != 0) goto L_00438200;
        }
    L_004381FC:
        // @ 0x004381FC: OR $t0, $zero, $zero
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
    // When $a2+63 >= 0, this is ($a2+63)>>6, rounding up: 640 gives 10 and 100 gives 2. Below
    // that, $a2+126 is shifted instead, so the division truncates toward zero: -100 gives 0.
    L_00438200:
        // @ 0x00438200: ADDIU $a0, $a2, 63
        ctx->SetS32(4, (ctx->GetS32(6) + 63));
        // @ 0x00438204: ADDI $v1, $zero, -1
        ctx->SetS32(3, -1);
        // @ 0x00438208: SLT $v1, $v1, $a0
        ctx->SetU64(3, (ctx->GetS64(3) < ctx->GetS64(4) ? 1UL : 0UL));
        // @ 0x0043820C: ADDIU $v0, $a2, 126
        ctx->SetS32(2, (ctx->GetS32(6) + 126));
        // @ 0x00438210: MOVN $v0, $a0, $v1
        if (ctx->GetU64(3) != 0UL) {
            ctx->SetU64(2, ctx->GetU64(4));
        }
        // @ 0x00438214: DSLL $a1, $a1, 20
        ctx->SetU64(5, (ctx->GetU64(5) << 20));
        // @ 0x00438218: SRA $v0, $v0, 6
        ctx->SetS32(2, (ctx->GetS32(2) >> 6));
        // @ 0x0043821C: DSLL $v1, $t0, 51
        ctx->SetU64(3, (ctx->GetU64(8) << 51));
        // @ 0x00438220: ORI $a0, $zero, 54528
        ctx->SetU64(4, (ctx->GetU64(0) | 54528UL));
        // @ 0x00438224: DSLL $a0, $a0, 19
        ctx->SetU64(4, (ctx->GetU64(4) << 19));
        // @ 0x00438228: DSLL $v0, $v0, 14
        ctx->SetU64(2, (ctx->GetU64(2) << 14));
        // @ 0x0043822C: OR $v1, $v1, $a0
        ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(4)));
        // @ 0x00438230: OR $v0, $v0, $a1
        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(5)));
        // @ 0x00438234: OR $v0, $v0, $v1
        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
        // @ 0x00438238: JR $ra
        // @ 0x0043823C: SD $v0, 72($a3)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 72, ctx->GetU64(2));
        // The packed value is stored in the JR delay slot before the dispatcher return.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
