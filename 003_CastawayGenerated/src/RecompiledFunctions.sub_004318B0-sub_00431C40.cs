using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated from Emotion Engine MIPS.
/// 10 functions recompiled to C#.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Entry 0x004318B0  Frame=48  Leaf=False
    /// </summary>
    public static unsafe void sub_004318B0(CpuContext* ctx, byte* ram)
    {
        // Raises flag value 4 on the object in $a0 through sub_00431C40. Only when none of those
        // bits were already set does it run sub_00431BA0. The whole sequence is bracketed by two
        // indirect calls through the pointer at offset 0x88.
        if (RuntimeDispatcher.CheckEntry(0x004318B0u, ctx, ram)) return;

        // 0x004318B0: addiu $sp, $sp, -0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);

        // 0x004318B4: lui $a1, 0xFFFF
        (*ctx).SetS32(5, -65536);

        // 0x004318B8: sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));

        // 0x004318BC: ori $a1, $a1, 0xFFFF
        (*ctx).SetU64(5, (*ctx).GetU64(5) | 65535ul);

        // 0x004318C0: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));

        // 0x004318C4: addu $s0, $a0, $zero
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));

        // 0x004318C8: addiu $a2, $s0, 0x88
        (*ctx).SetS32(6, (*ctx).GetS32(16) + 136);

        // 0x004318CC: lw $v1, 0x88($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 136u));

        // 0x004318D0: sw $a2, 0($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(6));

        // 0x004318D4: lh $a0, 0x10($v1)
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));

        // 0x004318D8: lw $v0, 0x14($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));

        // The table at *(obj+0x88) supplies a signed halfword at +0x10, added to the field address
        // obj+0x88 to form $a0, and the target word at +0x14. $a1 is 0xFFFFFFFF for this first
        // call. The target is captured first because the delay-slot add runs before the jump
        // lands.
        uint target_1 = (*ctx).GetU32(2);

        // 0x004318E0: jalr $v0
        (*ctx).SetU64(31, 0x4318E4UL);
        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(target_1, ctx, ram);

        // 0x004318E4: addu $a0, $s0, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));

        // 0x004318E8: jal 0x00431C40
        (*ctx).SetU64(31, 0x4318F0UL);
        (*ctx).SetS32(5, 4);
        sub_00431C40(ctx, ram);

        // 0x004318EC: beq $v0, $zero, 0x00431914
        bool branch_1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);

        // 0x004318F0: addiu $a1, $zero, 4
        (*ctx).SetS32(5, 4);

        // $a1 is set to 4 again in the branch delay slot, because sub_00431C40 leaves it holding
        // another value. The slot runs on both paths, so sub_00431BA0 gets flag value 4 with $a2 =
        // 0.
        if (!branch_1) {
            // 0x004318F4: addu $a0, $s0, $zero
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));

            // 0x004318F8: jal 0x00431BA0
            (*ctx).SetU64(31, 0x431904UL);
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_00431BA0(ctx, ram);
        }

        // 0x00431914: lw $a1, 0($sp)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));

        // 0x00431918: lw $v1, 0($a1)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));

        // 0x0043191C: lh $a0, 0x18($v1)
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24u));

        // 0x00431920: lw $v0, 0x1C($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28u));

        // The field address is reloaded from 0($sp), stored before the first call, since $a2 does
        // not survive the calls in between. This call uses the entry at +0x18/+0x1C of the same
        // table.
        uint target_2 = (*ctx).GetU32(2);

        // 0x00431928: jalr $v0
        (*ctx).SetU64(31, 0x43191CUL);
        (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(target_2, ctx, ram);

        // 0x0043192C: lq $s0, 0x20($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));

        // 0x00431930: ld $ra, 0x10($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));

        // 0x00431934: jr $ra
        // 0x00431938: addiu $sp, $sp, 0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // $sp is restored before OnReturn to match the jr delay slot; $ra came back from the frame
        // because the nested calls overwrote it.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }

    /// <summary>
    /// Entry 0x00431930  Frame=48  Leaf=False
    /// </summary>
    public static unsafe void sub_00431930(CpuContext* ctx, byte* ram)
    {
        // Clears bit 32 of the doubleword at 0x770 and passes sub_00482450's $v0 to sub_00415210.
        // When the word at 0x75C is nonzero, it also makes an indirect call through that pointer
        // and forwards the call's $v0 to sub_00438FF8.
        if (RuntimeDispatcher.CheckEntry(0x00431930u, ctx, ram)) return;

        // 0x00431930: addiu $sp, $sp, -0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);

        // 0x00431934: lui $v1, 0xBFFF
        (*ctx).SetS32(3, -1073807360);

        // 0x00431938: ori $v1, $v1, 0xFFFF
        (*ctx).SetU64(3, (*ctx).GetU64(3) | 65535ul);

        // 0x0043193C: dsll $v1, $v1, 2
        (*ctx).SetU64(3, (*ctx).GetU64(3) << 2);

        // 0x00431940: ori $v1, $v1, 0x3
        (*ctx).SetU64(3, (*ctx).GetU64(3) | 3ul);

        // 0x00431944: sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));

        // 0x00431948: sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));

        // 0x0043194C: lui $s0, 0x50
        (*ctx).SetS32(16, 5242880);

        // 0x00431950: sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));

        // 0x00431954: addu $s1, $a0, $zero
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));

        // 0x00431958: addiu $s0, $s0, 0x2158
        (*ctx).SetS32(16, (*ctx).GetS32(16) + 8536);

        // 0x0043195C: ld $v0, 0x770($s1)
        (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(17) + 1904u));

        // 0x00431960: and $v0, $v0, $v1
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));

        // 0x00431964: jal 0x00482450
        (*ctx).SetU64(31, 0x43196CUL);
        // The mask in $v1 is 0xFFFFFFFE_FFFFFFFF. lui/ori give 0xFFFFFFFF_BFFFFFFF, with the upper
        // word sign-extended as lui does on MIPS. Shifting left by 2 gives 0xFFFFFFFE_FFFFFFFC,
        // and ori 3 refills the low bits, so only bit 32 of the doubleword at 0x770 is cleared.
        // The store sits in the jal delay slot, so it lands before sub_00482450 runs.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(17) + 1904u, (*ctx).GetU64(2));
        sub_00482450(ctx, ram);

        // 0x00431968: addu $a1, $v0, $zero
        (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));

        // 0x0043196C: jal 0x00415210
        (*ctx).SetU64(31, 0x431978UL);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // $a0 = 0x50 << 16 + 0x2158 = 0x00502158 is set in the delay slot.
        sub_00415210(ctx, ram);

        // 0x00431970: lw $a1, 0x75C($s1)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1884u));

        // 0x00431974: beq $a1, $zero, 0x004319AC
        bool branch_2 = (*ctx).GetU64(5) == (*ctx).GetU64(0);

        // 0x00431978: lui $s0, 0x59
        (*ctx).SetS32(16, 5832704);

        // A zero word at 0x75C skips both calls below. $s0 was loaded with 0x590000 in the delay
        // slot on both paths, but the + 0x6E90 to 0x00596E90 happens only here.
        if (!branch_2) {
            // 0x0043197C: lw $v1, 0x28($a1)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 40u));

            // 0x00431980: addiu $s0, $s0, 0x6E90
            (*ctx).SetS32(16, (*ctx).GetS32(16) + 28304);

            // 0x00431984: lh $a0, 0x48($v1)
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 72u));

            // 0x00431988: lw $v0, 0x4C($v1)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 76u));

            // Here the table comes from offset 0x28 of the object at 0x75C, with the halfword at
            // +0x48 and target at +0x4C. $a0 becomes that object pointer plus the halfword.
            uint target_1 = (*ctx).GetU32(2);

            // 0x00431990: jalr $v0
            (*ctx).SetU64(31, 0x43199CUL);
            (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(target_1, ctx, ram);

            // 0x00431994: addu $a0, $s0, $zero
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));

            // 0x00431998: jal 0x00438FF8
            (*ctx).SetU64(31, 0x4319A8UL);
            (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // The indirect call's $v0 goes to sub_00438FF8 as $a1.
            sub_00438FF8(ctx, ram);
        }

        // 0x004319AC: lq $s0, 0x20($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));

        // 0x004319B0: lq $s1, 0x10($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));

        // 0x004319B4: ld $ra, 0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));

        // 0x004319B8: jr $ra
        // 0x004319BC: addiu $sp, $sp, 0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }

    /// <summary>
    /// Entry 0x004319C0  Frame=64  Leaf=False
    /// </summary>
    public static unsafe void sub_004319C0(CpuContext* ctx, byte* ram)
    {
        // Clamps the float in $f12 into [0.0, 1.0], stores it times 16383.0 as a 32-bit integer at
        // offset 0xC0, then raises flag value 1. Example: 0.5 becomes 8191.5 before integer
        // conversion; 2.0 clamps to 1.0 and stores 16383; -0.3 clamps to 0 and stores 0.
        if (RuntimeDispatcher.CheckEntry(0x004319C0u, ctx, ram)) return;

        // 0x004319C0: addiu $sp, $sp, -0x40
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);

        // 0x004319C4: lui $a1, 0xFFFF
        (*ctx).SetS32(5, -65536);

        // 0x004319C8: sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));

        // 0x004319CC: ori $a1, $a1, 0xFFFF
        (*ctx).SetU64(5, (*ctx).GetU64(5) | 65535ul);

        // 0x004319D0: swc1 $f20, 0x30($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetFpuBits(20));

        // 0x004319D4: addu $s0, $a0, $zero
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));

        // 0x004319D8: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));

        // 0x004319DC: addiu $a2, $s0, 0x88
        (*ctx).SetS32(6, (*ctx).GetS32(16) + 136);

        // 0x004319E0: mov.s $f20, $f12
        (*ctx).SetFpuBits(20, (*ctx).GetFpuBits(12));

        // 0x004319E4: lw $v1, 0x88($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 136u));

        // 0x004319E8: sw $a2, 0($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(6));

        // 0x004319EC: lh $a0, 0x10($v1)
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));

        // 0x004319F0: lw $v0, 0x14($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));

        // $f12 was copied to $f20, whose incoming value is saved at sp+0x30, because the indirect
        // call may overwrite $f12.
        uint target_1 = (*ctx).GetU32(2);

        // 0x004319F8: jalr $v0
        (*ctx).SetU64(31, 0x4319FCUL);
        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(target_1, ctx, ram);

        // 0x004319FC: lui $at, 0x3F80
        (*ctx).SetS32(1, 1065353216);

        // 0x00431A00: mtc1 $at, $f0
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));

        // 0x00431A04: c.lt.s $f0, $f20
        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[0], (*ctx).F[20]);

        // 0x00431A08: bc1f 0x00431A14
        // 0x00431A0C: nop
        if ((*ctx).Cop1Condition) {
            // 0x00431A10: mov.s $f20, $f0
            (*ctx).SetFpuBits(20, (*ctx).GetFpuBits(0));
        }

        // 0x00431A18: mtc1 $zero, $f0
        (*ctx).SetFpuBits(0, (*ctx).GetU32(0));

        // 0x00431A1C: c.lt.s $f20, $f0
        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[20], (*ctx).F[0]);

        // 0x00431A20: bc1f 0x00431A2C
        // 0x00431A24: nop
        if ((*ctx).Cop1Condition) {
            // 0x00431A28: mov.s $f20, $f0
            (*ctx).SetFpuBits(20, (*ctx).GetFpuBits(0));
        }

        // 0x00431A2C: lui $at, 0x467F
        (*ctx).SetS32(1, 1182728192);

        // 0x00431A30: ori $at, $at, 0xFC00
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 64512ul);

        // 0x00431A34: mtc1 $at, $f0
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));

        // 0x00431A38: addu $a0, $s0, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));

        // 0x00431A3C: mul.s $f0, $f20, $f0
        (*ctx).F[0] = Ps2Float.Mul((*ctx).F[20], (*ctx).F[0]);

        // 0x00431A40: cvt.w.s $f1, $f0
        (*ctx).SetFpuBits(1, (uint)Ps2Float.CvtWS((*ctx).F[0]));

        // 0x00431A44: swc1 $f1, 0xC0($s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 192u, (*ctx).GetFpuBits(1));

        // 0x00431A48: jal 0x00431C40
        (*ctx).SetU64(31, 0x431A54UL);
        (*ctx).SetS32(5, 1);
        // 0xC0 is written before sub_00431C40 runs, so the value is in place whether or not the
        // flag was already set.
        sub_00431C40(ctx, ram);

        // 0x00431A4C: beq $v0, $zero, 0x00431A74
        bool branch_5 = (*ctx).GetU64(2) == (*ctx).GetU64(0);

        // 0x00431A50: addiu $a1, $zero, 1
        (*ctx).SetS32(5, 1);

        // $a1 is reset to 1 in the delay slot on both paths, since sub_00431C40 changes it.
        if (!branch_5) {
            // 0x00431A54: addu $a0, $s0, $zero
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));

            // 0x00431A58: jal 0x00431BA0
            (*ctx).SetU64(31, 0x431A68UL);
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_00431BA0(ctx, ram);
        }

        // 0x00431A74: lw $a1, 0($sp)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));

        // 0x00431A78: lw $v1, 0($a1)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));

        // 0x00431A7C: lh $a0, 0x18($v1)
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24u));

        // 0x00431A80: lw $v0, 0x1C($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28u));

        uint target_2 = (*ctx).GetU32(2);

        // 0x00431A88: jalr $v0
        (*ctx).SetU64(31, 0x431A80UL);
        (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(target_2, ctx, ram);

        // 0x00431A8C: lq $s0, 0x20($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));

        // 0x00431A90: ld $ra, 0x10($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));

        // 0x00431A94: lwc1 $f20, 0x30($sp)
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 48u));

        // 0x00431A98: jr $ra
        // 0x00431A9C: addiu $sp, $sp, 0x40
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        // $f20 is restored from sp+0x30 along with $s0 and $ra.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }

    /// <summary>
    /// Entry 0x00431A98  Frame=0  Leaf=True
    /// </summary>
    public static unsafe void sub_00431A98(CpuContext* ctx, byte* ram)
    {
        // Returns in $f0 the word at offset 0xC0 read as unsigned, times 0x38800200 (about
        // 6.1039e-5, close to 1/16383). So 16383 written by sub_004319C0 reads back as about 1.0,
        // and 8191 as about 0.49997.
        if (RuntimeDispatcher.CheckEntry(0x00431A98u, ctx, ram)) return;

        // 0x00431A98: lw $v0, 0xC0($a0)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 192u));

        // 0x00431A9C: bltz $v0
        bool branch_6 = (*ctx).GetS64(2) < 0L;

        // 0x00431AA0: srl $v1, $v0, 1
        (*ctx).SetS32(3, (int)(*ctx).GetU32(2) >>> 1);

        // The srl in the delay slot has already put $v0 >> 1 in $v1 on both paths. With bit 31
        // clear the word converts directly as signed. With bit 31 set, the value is halved and the
        // dropped low bit is ORed back so rounding is not skewed, then it is converted and
        // doubled. Example: 0x80000001 becomes 0x40000001, converts to about 1.0737418e9 and
        // doubles to about 2.1474836e9.
        if (!branch_6) {
            // mtc1 $v0, $f1
            (*ctx).SetFpuBits(1, (*ctx).GetU32(2));

            // cvt.s.w $f1, $f1
            (*ctx).F[1] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(1));
        } else {
            // 0x00431AAC: andi $v0, $v0, 1
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul);

            // 0x00431AB4: or $v0, $v1, $v0
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(3));

            // mtc1 $v0, $f1
            (*ctx).SetFpuBits(1, (*ctx).GetU32(2));

            // cvt.s.w $f1, $f1
            (*ctx).F[1] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(1));

            // 0x00431AC4: add.s $f1, $f1, $f1
            (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[1]);
        }

        // 0x00431AC8: lui $at, 0x3880
        (*ctx).SetS32(1, 947912704);

        // 0x00431ACC: ori $at, $at, 0x200
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 512ul);

        // 0x00431AD0: mtc1 $at, $f0
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));

        // 0x00431AD4: jr $ra
        // 0x00431AD8: mul.s $f0, $f1, $f0
        (*ctx).F[0] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[0]);
        // The multiply sits in the jr delay slot, so $f0 is final before OnReturn.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }

    /// <summary>
    /// Entry 0x00431AE8  Frame=64  Leaf=False
    /// </summary>
    public static unsafe void sub_00431AE8(CpuContext* ctx, byte* ram)
    {
        // Stores the float in $f12 unchanged at offset 0xC4, with no clamp unlike 0xC0 in
        // sub_004319C0, and raises flag value 1.
        if (RuntimeDispatcher.CheckEntry(0x00431AE8u, ctx, ram)) return;

        // 0x00431AE8: addiu $sp, $sp, -0x40
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);

        // 0x00431AEC: lui $a1, 0xFFFF
        (*ctx).SetS32(5, -65536);

        // 0x00431AF0: sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));

        // 0x00431AF4: ori $a1, $a1, 0xFFFF
        (*ctx).SetU64(5, (*ctx).GetU64(5) | 65535ul);

        // 0x00431AF8: swc1 $f20, 0x30($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetFpuBits(20));

        // 0x00431AFC: addu $s0, $a0, $zero
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));

        // 0x00431B00: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));

        // 0x00431B04: addiu $a2, $s0, 0x88
        (*ctx).SetS32(6, (*ctx).GetS32(16) + 136);

        // 0x00431B08: mov.s $f20, $f12
        (*ctx).SetFpuBits(20, (*ctx).GetFpuBits(12));

        // 0x00431B0C: lw $v1, 0x88($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 136u));

        // 0x00431B10: sw $a2, 0($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(6));

        // 0x00431B14: lh $a0, 0x10($v1)
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));

        // 0x00431B18: lw $v0, 0x14($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));

        uint target_1 = (*ctx).GetU32(2);

        // 0x00431B20: jalr $v0
        (*ctx).SetU64(31, 0x431B24UL);
        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
        // The store uses $f20, which kept $f12 across the indirect call; it happens only after
        // that call returns.
        RuntimeDispatcher.CallIndirect(target_1, ctx, ram);

        // 0x00431B24: swc1 $f20, 0xC4($s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 196u, (*ctx).GetFpuBits(20));

        // 0x00431B28: addu $a0, $s0, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));

        // 0x00431B2C: jal 0x00431C40
        (*ctx).SetU64(31, 0x431B34UL);
        (*ctx).SetS32(5, 1);
        sub_00431C40(ctx, ram);

        // 0x00431B30: beq $v0, $zero, 0x00431B58
        bool branch_7 = (*ctx).GetU64(2) == (*ctx).GetU64(0);

        // 0x00431B34: addiu $a1, $zero, 1
        (*ctx).SetS32(5, 1);

        if (!branch_7) {
            // 0x00431B38: addu $a0, $s0, $zero
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));

            // 0x00431B3C: jal 0x00431BA0
            (*ctx).SetU64(31, 0x431B48UL);
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_00431BA0(ctx, ram);
        }

        // 0x00431B58: lw $a1, 0($sp)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));

        // 0x00431B5C: lw $v1, 0($a1)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));

        // 0x00431B60: lh $a0, 0x18($v1)
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24u));

        // 0x00431B64: lw $v0, 0x1C($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28u));

        uint target_2 = (*ctx).GetU32(2);

        // 0x00431B6C: jalr $v0
        (*ctx).SetU64(31, 0x431B60UL);
        (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(target_2, ctx, ram);

        // 0x00431B70: lq $s0, 0x20($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));

        // 0x00431B74: ld $ra, 0x10($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));

        // 0x00431B78: lwc1 $f20, 0x30($sp)
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 48u));

        // 0x00431B7C: jr $ra
        // 0x00431B80: addiu $sp, $sp, 0x40
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }

    /// <summary>
    /// Entry 0x00431B78  Frame=0  Leaf=True
    /// </summary>
    public static unsafe void sub_00431B78(CpuContext* ctx, byte* ram)
    {
        // Returns in $f0 the raw bits at offset 0xC4 as written by sub_00431AE8.
        if (RuntimeDispatcher.CheckEntry(0x00431B78u, ctx, ram)) return;

        // 0x00431B78: lwc1 $f0, 0xC4($a0)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 196u));

        // 0x00431B7C: jr $ra
        // 0x00431B80: nop
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }

    /// <summary>
    /// Entry 0x00431B80  Frame=0  Leaf=True
    /// </summary>
    public static unsafe void sub_00431B80(CpuContext* ctx, byte* ram)
    {
        // Returns 0 or 1 in $v0: bit 0 of the word at 0x774. On this little-endian layout that is
        // bit 32 of the doubleword at 0x770, the bit sub_00431930 clears. The dsll32/dsra32 pair
        // sign-extends the loaded word, but the final and keeps only bit 0.
        if (RuntimeDispatcher.CheckEntry(0x00431B80u, ctx, ram)) return;

        // 0x00431B80: lw $v0, 0x774($a0)
        (*ctx).SetZ32(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 1908u));

        // 0x00431B84: dsll32 $v0, $v0, 0
        (*ctx).SetU64(2, (*ctx).GetU64(2) << 32);

        // 0x00431B88: dsra32 $v0, $v0, 0
        (*ctx).SetS64(2, (*ctx).GetS64(2) >> 32);

        // 0x00431B8C: jr $ra
        // 0x00431B90: andi $v0, $v0, 1
        (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }

    /// <summary>
    /// Entry 0x00431B98  Frame=0  Leaf=False
    /// </summary>
    public static unsafe void sub_00431B98(CpuContext* ctx, byte* ram)
    {
        // Entering here only releases a 0x30-byte frame, then continues into sub_00431BA0 with all
        // other registers as they were. There is no return of its own, so sub_00431BA0's OnReturn
        // ends both.
        if (RuntimeDispatcher.CheckEntry(0x00431B98u, ctx, ram)) return;

        // 0x00431B9C: addiu $sp, $sp, 0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);

        // falls through into 0x00431BA0
        sub_00431BA0(ctx, ram);
    }

    /// <summary>
    /// Entry 0x00431BA0  Frame=80  Leaf=False
    /// </summary>
    public static unsafe void sub_00431BA0(CpuContext* ctx, byte* ram)
    {
        // Takes an object in $a0, a value in $a1 and an override in $a2. Between two indirect
        // calls through the pointer at 0x70, it calls sub_003DC718 twice on object+0x780 with $a2
        // = 1: first with $a2 if nonzero, else $a1, then with 0. Callers in this file pass $a2 =
        // 0, so the first call gets the flag value.
        if (RuntimeDispatcher.CheckEntry(0x00431BA0u, ctx, ram)) return;

        // addiu $sp, $sp, -0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);

        // 0x00431BA0: sq $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));

        // 0x00431BA4: sq $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));

        // 0x00431BA8: addu $s0, $a0, $zero
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));

        // 0x00431BAC: sq $s2, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));

        // 0x00431BB0: addiu $a3, $s0, 0x70
        (*ctx).SetS32(7, (*ctx).GetS32(16) + 112);

        // 0x00431BB4: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));

        // 0x00431BB8: addu $s2, $a1, $zero
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));

        // 0x00431BBC: lui $a1, 0xFFFF
        (*ctx).SetS32(5, -65536);

        // 0x00431BC0: addu $s1, $a2, $zero
        (*ctx).SetU64(17, (*ctx).GetU64(6) + (*ctx).GetU64(0));

        // 0x00431BC4: lw $v1, 0x70($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 112u));

        // 0x00431BC8: ori $a1, $a1, 0xFFFF
        (*ctx).SetU64(5, (*ctx).GetU64(5) | 65535ul);

        // 0x00431BCC: sw $a3, 0($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(7));

        // 0x00431BD0: addiu $s0, $s0, 0x780
        (*ctx).SetS32(16, (*ctx).GetS32(16) + 1920);

        // 0x00431BD4: lh $a0, 0x10($v1)
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));

        // 0x00431BD8: lw $v0, 0x14($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));

        // $a1 and $a2 were moved into $s2 and $s1 beforehand, and $s0 already holds object+0x780,
        // since the call may replace argument registers.
        uint target_1 = (*ctx).GetU32(2);

        // 0x00431BE0: jalr $v0
        (*ctx).SetU64(31, 0x431BE8UL);
        (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(target_1, ctx, ram);

        // 0x00431BE4: addu $a1, $s2, $zero
        (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));

        // 0x00431BE8: addu $a0, $s0, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));

        // 0x00431BEC: bne $s1, $zero, 0x00431BF4
        bool branch_8 = (*ctx).GetU64(17) != 0;

        // 0x00431BF0: nop
        if (branch_8) {
            // 0x00431BF4: addu $a1, $s1, $zero
            (*ctx).SetU64(5, (*ctx).GetU64(17));
        }

        // 0x00431BF8: jal 0x003DC718
        (*ctx).SetU64(31, 0x431BFCUL);
        (*ctx).SetS32(6, 1);
        // The override test checks all 64 bits of $s1, so any nonzero $a2 replaces $a1.
        sub_003DC718(ctx, ram);

        // 0x00431BFC: addu $a0, $s0, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));

        // 0x00431C00: addu $a1, $zero, $zero
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));

        // 0x00431C04: jal 0x003DC718
        (*ctx).SetU64(31, 0x431C0CUL);
        (*ctx).SetS32(6, 1);
        // This second call always passes $a1 = 0.
        sub_003DC718(ctx, ram);

        // 0x00431C08: lw $a1, 0($sp)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));

        // 0x00431C0C: lw $v1, 0($a1)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));

        // 0x00431C10: lh $a0, 0x18($v1)
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24u));

        // 0x00431C14: lw $v0, 0x1C($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28u));

        uint target_2 = (*ctx).GetU32(2);

        // 0x00431C1C: jalr $v0
        (*ctx).SetU64(31, 0x431C24UL);
        (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(target_2, ctx, ram);

        // 0x00431C20: lq $s0, 0x40($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));

        // 0x00431C24: lq $s1, 0x30($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));

        // 0x00431C28: lq $s2, 0x20($sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));

        // 0x00431C2C: ld $ra, 0x10($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));

        // 0x00431C30: jr $ra
        // 0x00431C34: addiu $sp, $sp, 0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }

    /// <summary>
    /// Entry 0x00431C40  Frame=80  Leaf=False
    /// </summary>
    public static unsafe void sub_00431C40(CpuContext* ctx, byte* ram)
    {
        // ORs $a1 into the word at offset 0xD8 and returns 1 in $v0 when none of those bits were
        // set before, else 0. Example: with the word at 0x1 and $a1 = 4, it stores 0x5 and returns
        // 1; with the word at 0x5, it stores 0x5 and returns 0. $a1 = 0 changes nothing and
        // returns 1.
        if (RuntimeDispatcher.CheckEntry(0x00431C40u, ctx, ram)) return;

        // 0x00431C40: addiu $sp, $sp, -0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);

        // 0x00431C44: sq $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));

        // 0x00431C48: sq $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));

        // 0x00431C4C: sq $s2, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));

        // 0x00431C50: addu $s1, $a0, $zero
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));

        // 0x00431C54: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));

        // 0x00431C58: addiu $a2, $s1, 0x58
        (*ctx).SetS32(6, (*ctx).GetS32(17) + 88);

        // 0x00431C5C: addu $s2, $a1, $zero
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));

        // 0x00431C60: lw $v1, 0x58($s1)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 88u));

        // 0x00431C64: lui $a1, 0xFFFF
        (*ctx).SetS32(5, -65536);

        // 0x00431C68: sw $a2, 0($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(6));

        // 0x00431C6C: ori $a1, $a1, 0xFFFF
        (*ctx).SetU64(5, (*ctx).GetU64(5) | 65535ul);

        // 0x00431C70: lh $a0, 0x10($v1)
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));

        // 0x00431C74: lw $v0, 0x14($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));

        uint target_1 = (*ctx).GetU32(2);

        // 0x00431C7C: jalr $v0
        (*ctx).SetU64(31, 0x431C80UL);
        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
        // The read-modify-write of 0xD8 sits between the two indirect calls through the pointer at
        // 0x58.
        RuntimeDispatcher.CallIndirect(target_1, ctx, ram);

        // 0x00431C80: lw $s0, 0xD8($s1)
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 216u));

        // 0x00431C84: lw $a1, 0($sp)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));

        // 0x00431C88: or $v0, $s0, $s2
        (*ctx).SetU64(2, (*ctx).GetU64(16) | (*ctx).GetU64(18));

        // 0x00431C8C: sw $v0, 0xD8($s1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 216u, (*ctx).GetU32(2));

        // 0x00431C90: and $s0, $s0, $s2
        (*ctx).SetU64(16, (*ctx).GetU64(16) & (*ctx).GetU64(18));

        // 0x00431C94: sltiu $s0, $s0, 1
        (*ctx).SetU64(16, (*ctx).GetU64(16) < 1 ? 1UL : 0);

        // 0x00431C98: lw $v1, 0($a1)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));

        // 0x00431C9C: lh $a0, 0x18($v1)
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24u));

        // 0x00431CA0: lw $v0, 0x1C($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28u));

        uint target_2 = (*ctx).GetU32(2);

        // 0x00431CA8: jalr $v0
        (*ctx).SetU64(31, 0x431CACUL);
        (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
        // The result is kept in $s0 because the second indirect call overwrites $v0; it is copied
        // back only after that call.
        RuntimeDispatcher.CallIndirect(target_2, ctx, ram);

        // 0x00431CAC: addu $v0, $s0, $zero
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));

        // 0x00431CB0: lq $s1, 0x30($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));

        // 0x00431CB4: lq $s0, 0x40($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));

        // 0x00431CB8: lq $s2, 0x20($sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));

        // 0x00431CBC: ld $ra, 0x10($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));

        // 0x00431CC0: jr $ra
        // 0x00431CC4: addiu $sp, $sp, 0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }
}
