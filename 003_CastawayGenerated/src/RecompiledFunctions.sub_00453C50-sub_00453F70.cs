// ReSharper disable RedundantUsingDirective
// ReSharper disable UnusedParameter.Global
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>sub_00453C50 — 0x00453C50 to 0x00453D48</summary>
    public static unsafe void sub_00453C50(CpuContext* ctx, byte* ram)
    {
        // Transforms the three floats at a0+0x58 as a point by the 4x4 float matrix at a1. Rows
        // are 16 bytes apart and the fourth row is added as translation. It writes x, y and z to
        // a2, then writes the float at a0+0x64 times f0 to a2+0xC. For example, point (1, 2, 3)
        // with an identity matrix whose fourth row is (10, 20, 30) gives (11, 22, 33). The first 8
        // result bytes go through ldl/ldr and sdl/sdr pairs, which accept any alignment, but a2+8
        // and a2+0xC are written with sw/swc1, so a2 must be 4-byte aligned. When the dispatcher
        // claims the entry, the body is skipped and nothing is touched.
        if (RuntimeDispatcher.CheckEntry(0x00453C50, ctx, ram)) return;
        // 0x00453C50: addiu $sp, $sp, -0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        // 0x00453C54: sq $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
        // 0x00453C58: sq $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
        // 0x00453C5C: addu $s0, $a1, $zero
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // 0x00453C60: addu $s1, $a0, $zero
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0x00453C64: sq $s2, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
        // 0x00453C68: addu $s2, $a2, $zero
        (*ctx).SetU64(18, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // 0x00453C6C: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        // 0x00453C70: jal $t3                                    [Return]
        (*ctx).SetU64(31, 0x00453C78ul);
        // [delay slot] 0x00453C74: addu $a0, $s0, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // The delay-slot move has already put the matrix pointer, kept in s0, into a0, and ra
        // holds 0x00453C78, the address after the delay slot. The arguments are kept in s0 to s2
        // across this call, which is why their old 128-bit values were stored first. f0 is never
        // written in this body, so the scale applied to a0+0x64 is whatever f0 holds after this
        // call.
        sub_003DBE18(ctx, ram);
        // 0x00453C78: lwc1 $f1, 0x58($s1)
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 88u));
        // 0x00453C7C: addiu $v0, $s1, 0x58
        (*ctx).SetS32(2, (*ctx).GetS32(17) + 88);
        // 0x00453C80: lwc1 $f3, 0x0($s0)
        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        // 0x00453C84: lwc1 $f2, 0x4($s0)
        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
        // 0x00453C88: lwc1 $f6, 0x4($v0)
        (*ctx).SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
        // 0x00453C8C: mul.s $f3, $f1, $f3
        ctx->F[3] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[3]);
        // 0x00453C90: lwc1 $f4, 0x8($s0)
        (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        // 0x00453C94: mul.s $f2, $f1, $f2
        ctx->F[2] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[2]);
        // 0x00453C98: lwc1 $f9, 0x10($s0)
        (*ctx).SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16u));
        // 0x00453C9C: lwc1 $f7, 0x14($s0)
        (*ctx).SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20u));
        // 0x00453CA0: mul.s $f1, $f1, $f4
        ctx->F[1] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[4]);
        // 0x00453CA4: lwc1 $f10, 0x18($s0)
        (*ctx).SetFpuBits(10, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 24u));
        // 0x00453CA8: mul.s $f9, $f6, $f9
        ctx->F[9] = Ps2Float.Mul((*ctx).F[6], (*ctx).F[9]);
        // 0x00453CAC: mul.s $f7, $f6, $f7
        ctx->F[7] = Ps2Float.Mul((*ctx).F[6], (*ctx).F[7]);
        // 0x00453CB0: lwc1 $f5, 0x8($v0)
        (*ctx).SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u));
        // 0x00453CB4: lwc1 $f8, 0x20($s0)
        (*ctx).SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
        // 0x00453CB8: mul.s $f6, $f6, $f10
        ctx->F[6] = Ps2Float.Mul((*ctx).F[6], (*ctx).F[10]);
        // 0x00453CBC: lwc1 $f4, 0x28($s0)
        (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 40u));
        // 0x00453CC0: add.s $f3, $f3, $f9
        ctx->F[3] = Ps2Float.Add((*ctx).F[3], (*ctx).F[9]);
        // 0x00453CC4: lwc1 $f10, 0x24($s0)
        (*ctx).SetFpuBits(10, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36u));
        // 0x00453CC8: mul.s $f8, $f5, $f8
        ctx->F[8] = Ps2Float.Mul((*ctx).F[5], (*ctx).F[8]);
        // 0x00453CCC: mul.s $f4, $f5, $f4
        ctx->F[4] = Ps2Float.Mul((*ctx).F[5], (*ctx).F[4]);
        // 0x00453CD0: lwc1 $f9, 0x38($s0)
        (*ctx).SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 56u));
        // 0x00453CD4: add.s $f2, $f2, $f7
        ctx->F[2] = Ps2Float.Add((*ctx).F[2], (*ctx).F[7]);
        // 0x00453CD8: ld $ra, 0x10($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        // 0x00453CDC: add.s $f1, $f1, $f6
        ctx->F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[6]);
        // 0x00453CE0: lwc1 $f7, 0x30($s0)
        (*ctx).SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 48u));
        // 0x00453CE4: mul.s $f5, $f5, $f10
        ctx->F[5] = Ps2Float.Mul((*ctx).F[5], (*ctx).F[10]);
        // 0x00453CE8: lwc1 $f6, 0x34($s0)
        (*ctx).SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 52u));
        // 0x00453CEC: add.s $f3, $f3, $f8
        ctx->F[3] = Ps2Float.Add((*ctx).F[3], (*ctx).F[8]);
        // 0x00453CF0: lq $s0, 0x40($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        // 0x00453CF4: add.s $f1, $f1, $f4
        ctx->F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[4]);
        // 0x00453CF8: add.s $f2, $f2, $f5
        ctx->F[2] = Ps2Float.Add((*ctx).F[2], (*ctx).F[5]);
        // 0x00453CFC: add.s $f3, $f3, $f7
        ctx->F[3] = Ps2Float.Add((*ctx).F[3], (*ctx).F[7]);
        // 0x00453D00: add.s $f1, $f1, $f9
        ctx->F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[9]);
        // 0x00453D04: add.s $f2, $f2, $f6
        ctx->F[2] = Ps2Float.Add((*ctx).F[2], (*ctx).F[6]);
        // 0x00453D08: swc1 $f3, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetFpuBits(3));
        // 0x00453D0C: swc1 $f1, 0x8($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetFpuBits(1));
        // 0x00453D10: swc1 $f2, 0x4($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetFpuBits(2));
        // 0x00453D14: ldl $v0, 0x7($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 7u);
        // 0x00453D18: ldr $v0, 0x0($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29));
        // 0x00453D1C: lw $v1, 0x8($sp)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 8u));
        // 0x00453D20: sdl $v0, 0x7($s2)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(18) + 7u);
        // 0x00453D24: sdr $v0, 0x0($s2)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(18));
        // 0x00453D28: sw $v1, 0x8($s2)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 8u, (*ctx).GetU32(3));
        // 0x00453D2C: lwc1 $f1, 0x64($s1)
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 100u));
        // 0x00453D30: lq $s1, 0x30($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        // 0x00453D34: mul.s $f1, $f1, $f0
        ctx->F[1] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[0]);
        // 0x00453D38: swc1 $f1, 0xC($s2)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 12u, (*ctx).GetFpuBits(1));
        // 0x00453D3C: lq $s2, 0x20($sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        // 0x00453D40: jr $ra                                     [Return]
        // 0x00453D44: addiu $sp, $sp, 0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // ra was reloaded from sp+0x10 partway through the arithmetic, and sp is back up by 0x50
        // from the jr delay slot. The dispatcher therefore gets the caller's return address with
        // the frame popped and s0 to s2 restored.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>sub_00453D48 — 0x00453D48 to 0x00453DC0</summary>
    public static unsafe void sub_00453D48(CpuContext* ctx, byte* ram)
    {
        // Calls sub_00409EC8 once for each 32-byte element of the array whose base pointer is at
        // a0+0x4C and whose signed count is at a0+0x50. Each call gets the element address in a0
        // and the caller's a1 unchanged in a1. When the dispatcher claims the entry, the body is
        // skipped.
        if (RuntimeDispatcher.CheckEntry(0x00453D48, ctx, ram)) return;
        // 0x00453D48: addiu $sp, $sp, -0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        // 0x00453D4C: sq $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
        // 0x00453D50: sq $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
        // 0x00453D54: addu $s1, $a0, $zero
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0x00453D58: sq $s3, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(19));
        // 0x00453D5C: addiu $v1, $s1, 0x4C
        (*ctx).SetS32(3, (*ctx).GetS32(17) + 76);
        // 0x00453D60: sq $s2, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
        // 0x00453D64: addu $s3, $a1, $zero
        (*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // 0x00453D68: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 0x00453D6C: lw $v0, 0x4($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
        // 0x00453D70: blez $v0, 0x453DB0
        bool taken = (*ctx).GetS64(2) <= 0L;
        // 0x00453D74: addu $s0, $zero, $zero
        (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // blez tests the sign-extended count, so a zero or negative count skips the loop and the
        // callee is never called. s0 is cleared in the delay slot before the test, so it is zero
        // on both paths.
        if (!taken)
        {
            // 0x00453D78: addu $s2, $v1, $zero
            (*ctx).SetU64(18, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            // 0x00453D7C: lw $v0, 0x4C($s1)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 76u));
            // The count at a0+0x50 and the base at a0+0x4C are read again after every call. A
            // callee that changes either one changes how far the walk goes and where later
            // elements are read from. Element i sits at base + (i << 5): with base 0x00100000 and
            // i = 3 that is 0x00100060.
            while (true)
            {
                // 0x00453D80: sll $a0, $s0, 5
                (*ctx).SetS32(4, (int)(*ctx).GetU32(16) << 5);
                // 0x00453D84: addu $a1, $s3, $zero
                (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                // 0x00453D88: jal $t4                                [Return]
                // 0x00453D8C: addiu $s0, $s0, 0x1
                (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                (*ctx).SetU64(31, 0x00453D94ul);
                // [delay slot] addu $a0, $v0, $a0
                (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                // s0 was bumped before this call, but a0 was computed from the old value. So
                // element i is passed here, and s0 already equals i + 1 when it is compared with
                // the count.
                sub_00409EC8(ctx, ram);
                // 0x00453D94: lw $v0, 0x4($s2)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(16) < (*ctx).GetS64(2) ? 1 : 0));
                // 0x00453D98: slt $v0, $s0, $v0
                // 0x00453D9C: bnez $v0, 0x453D80
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;
                // [delay slot] lw $v0, 0x4C($s1)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 76u));
            }
        }
        // 0x00453DA0: lq $s0, 0x40($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        // 0x00453DA4: lq $s1, 0x30($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        // 0x00453DA8: lq $s2, 0x20($sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        // 0x00453DAC: lq $s3, 0x10($sp)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        // 0x00453DB4: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x00453DB8: jr $ra                                     [Return]
        // 0x00453DBC: addiu $sp, $sp, 0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // s0 to s3 and ra come back from the frame before sp is raised by 0x50, so the caller's
        // registers are restored whether or not the loop ran.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>sub_00453DC0 — 0x00453DC0 to 0x00453E38</summary>
    public static unsafe void sub_00453DC0(CpuContext* ctx, byte* ram)
    {
        // Same walk as sub_00453D48 over the 32-byte elements at [a0+0x4C], bounded by the signed
        // count at a0+0x50. Here each element address goes to sub_00409F70, again with the
        // caller's a1.
        if (RuntimeDispatcher.CheckEntry(0x00453DC0, ctx, ram)) return;
        // 0x00453DC0: addiu $sp, $sp, -0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        // 0x00453DC4: sq $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
        // 0x00453DC8: sq $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
        // 0x00453DCC: addu $s1, $a0, $zero
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0x00453DD0: sq $s3, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(19));
        // 0x00453DD4: addiu $v1, $s1, 0x4C
        (*ctx).SetS32(3, (*ctx).GetS32(17) + 76);
        // 0x00453DD8: sq $s2, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
        // 0x00453DDC: addu $s3, $a1, $zero
        (*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // 0x00453DE0: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 0x00453DE4: lw $v0, 0x4($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
        // 0x00453DE8: blez $v0, 0x453E28
        bool taken = (*ctx).GetS64(2) <= 0L;
        // 0x00453DEC: addu $s0, $zero, $zero
        (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // A zero or negative count skips every call, and s0 stays zero.
        if (!taken)
        {
            // 0x00453DF0: addu $s2, $v1, $zero
            (*ctx).SetU64(18, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            // 0x00453DF4: lw $v0, 0x4C($s1)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 76u));
            // Count and base are reread after each call, as in sub_00453D48, so the callee can
            // shorten or extend the walk.
            while (true)
            {
                // 0x00453DF8: sll $a0, $s0, 5
                (*ctx).SetS32(4, (int)(*ctx).GetU32(16) << 5);
                // 0x00453DFC: addu $a1, $s3, $zero
                (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                // 0x00453E00: jal $t4                                [Return]
                // 0x00453E04: addiu $s0, $s0, 0x1
                (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                (*ctx).SetU64(31, 0x00453E0Cul);
                // [delay slot] addu $a0, $v0, $a0
                (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                // a0 points at element i while s0 already holds i + 1.
                sub_00409F70(ctx, ram);
                // 0x00453E0C: lw $v0, 0x4($s2)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(16) < (*ctx).GetS64(2) ? 1 : 0));
                // 0x00453E10: slt $v0, $s0, $v0
                // 0x00453E14: bnez $v0, 0x453DF8
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;
                // [delay slot] lw $v0, 0x4C($s1)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 76u));
            }
        }
        // 0x00453E18: lq $s0, 0x40($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        // 0x00453E1C: lq $s1, 0x30($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        // 0x00453E20: lq $s2, 0x20($sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        // 0x00453E24: lq $s3, 0x10($sp)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        // 0x00453E2C: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x00453E30: jr $ra                                     [Return]
        // 0x00453E34: addiu $sp, $sp, 0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>sub_00453E38 — 0x00453E38 to 0x00453EC0</summary>
    public static unsafe void sub_00453E38(CpuContext* ctx, byte* ram)
    {
        // Same walk again, but each 32-byte element address at [a0+0x4C] goes to sub_00409DE0,
        // bounded by the signed count at a0+0x50.
        if (RuntimeDispatcher.CheckEntry(0x00453E38, ctx, ram)) return;
        // 0x00453E38: addiu $sp, $sp, -0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        // 0x00453E3C: sq $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
        // 0x00453E40: sq $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
        // 0x00453E44: addu $s1, $a0, $zero
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0x00453E48: sq $s3, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(19));
        // 0x00453E4C: addiu $v1, $s1, 0x4C
        (*ctx).SetS32(3, (*ctx).GetS32(17) + 76);
        // 0x00453E50: sq $s2, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
        // 0x00453E54: addu $s3, $a1, $zero
        (*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // 0x00453E58: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 0x00453E5C: lw $v0, 0x4($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
        // 0x00453E60: blez $v0, 0x453EA0
        bool taken = (*ctx).GetS64(2) <= 0L;
        // 0x00453E64: addu $s0, $zero, $zero
        (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // A zero or negative count skips every call.
        if (!taken)
        {
            // 0x00453E68: addu $s2, $v1, $zero
            (*ctx).SetU64(18, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            // 0x00453E6C: lw $v0, 0x4C($s1)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 76u));
            while (true)
            {
                // 0x00453E70: sll $a0, $s0, 5
                (*ctx).SetS32(4, (int)(*ctx).GetU32(16) << 5);
                // 0x00453E74: addu $a1, $s3, $zero
                (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                // 0x00453E78: jal $t4                                [Return]
                // 0x00453E7C: addiu $s0, $s0, 0x1
                (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                (*ctx).SetU64(31, 0x00453E84ul);
                // [delay slot] addu $a0, $v0, $a0
                (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                // a0 points at element i while s0 already holds i + 1. The count is reread after
                // this returns.
                sub_00409DE0(ctx, ram);
                // 0x00453E84: lw $v0, 0x4($s2)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(16) < (*ctx).GetS64(2) ? 1 : 0));
                // 0x00453E88: slt $v0, $s0, $v0
                // 0x00453E8C: bnez $v0, 0x453E70
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;
                // [delay slot] lw $v0, 0x4C($s1)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 76u));
            }
        }
        // 0x00453E90: lq $s0, 0x40($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        // 0x00453E94: lq $s1, 0x30($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        // 0x00453E98: lq $s2, 0x20($sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        // 0x00453E9C: lq $s3, 0x10($sp)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        // 0x00453EA4: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x00453EA8: jr $ra                                     [Return]
        // 0x00453EAC: addiu $sp, $sp, 0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>sub_00453EC0 — 0x00453EC0 to 0x00453F70</summary>
    public static unsafe void sub_00453EC0(CpuContext* ctx, byte* ram)
    {
        // Returns at once if a0 is null. Otherwise, when the word at a0+0x20 is nonzero, it calls
        // sub_0040A0C0 for each 32-byte element at [a0+0x4C], up to the signed count at a0+0x50.
        // The frame is 0x60 bytes because f20 is also saved, at sp+0x50.
        if (RuntimeDispatcher.CheckEntry(0x00453EC0, ctx, ram)) return;
        // 0x00453EC0: addiu $sp, $sp, -0x60
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -96);
        // 0x00453EC4: sq $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
        // 0x00453EC8: sq $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
        // 0x00453ECC: addu $s1, $a0, $zero
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0x00453ED0: sq $s2, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
        // 0x00453ED4: sq $s3, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(19));
        // 0x00453ED8: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 0x00453EDC: beq $s1, $zero, 0x453F64
        bool taken = (*ctx).GetU64(17) == (*ctx).GetU64(0);
        // 0x00453EE0: swc1 $f20, 0x50($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetFpuBits(20));
        // f20 is stored in the delay slot before the null test, so it is saved on every path,
        // matching the restore in the shared epilogue. A null a0 goes straight to that epilogue.
        if (!taken)
        {
            // 0x00453EE4: lw $v0, 0x20($s1)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 32u));
            // 0x00453EE8: beq $v0, $zero, 0x453F4C
            bool taken2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // 0x00453EEC: addiu $v1, $s1, 0x4C
            (*ctx).SetS32(3, (*ctx).GetS32(17) + 76);
            // This block runs only when the word at a0+0x20 is nonzero, and it ends by storing 1
            // at a0+0x144.
            if (!taken2)
            {
                // 0x00453EF0: addu $s0, $zero, $zero
                (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // 0x00453EF4: lw $v0, 0x4($v1)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
                // 0x00453EF8: blez $v0, 0x453F4C
                bool taken3 = (*ctx).GetS64(2) <= 0L;
                // 0x00453EFC: addu $s2, $v1, $zero
                (*ctx).SetU64(18, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                // f20 is set to 0.0 once and copied into f12 and f13 before each call. s3 holds
                // 0x500000, so a2 = 0x500000 + 0x48D0 = 0x5048D0 on every pass.
                if (!taken3)
                {
                    // 0x00453F00: mtc1 $zero, $f20
                    (*ctx).SetFpuBits(20, (*ctx).GetU32(0));
                    // 0x00453F04: lui $s3, 0x50
                    (*ctx).SetS32(19, 5242880);
                    // 0x00453F08: lw $v0, 0x4C($s1)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 76u));
                    // Unlike the other walks, a1 is reread from a0+0x20 on each pass and the index
                    // is bumped after the call, so s0 equals i during the call. The count and base
                    // are still reread after every call.
                    while (true)
                    {
                        // 0x00453F0C: sll $a0, $s0, 5
                        (*ctx).SetS32(4, (int)(*ctx).GetU32(16) << 5);
                        // 0x00453F10: lw $a1, 0x20($s1)
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 32u));
                        // 0x00453F14: addiu $a2, $s3, 0x48D0
                        (*ctx).SetS32(6, (*ctx).GetS32(19) + 18640);
                        // 0x00453F18: jal $t5                                [Return]
                        // 0x00453F1C: addu $a0, $v0, $a0
                        (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                        (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                        (*ctx).SetU64(31, 0x00453F30ul);
                        // [delay slot] mov.s $f13, $f20
                        (*ctx).SetFpuBits(13, (*ctx).GetFpuBits(20));
                        // Arguments: a0 = base + (i << 5), a1 = the word at a0+0x20, a2 =
                        // 0x5048D0, a3 = 0, and f12 = f13 = 0.0.
                        sub_0040A0C0(ctx, ram);
                        // 0x00453F24: addiu $s0, $s0, 0x1
                        (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                        // 0x00453F28: lw $v0, 0x4($s2)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
                        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(16) < (*ctx).GetS64(2) ? 1 : 0));
                        // 0x00453F2C: slt $v0, $s0, $v0
                        // 0x00453F30: bnez $v0, 0x453F0C
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;
                        // [delay slot] lw $v0, 0x4C($s1)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 76u));
                    }
                }
                // 0x00453F34: addiu $v0, $zero, 0x1
                (*ctx).SetS32(2, 1);
                // 0x00453F38: sw $v0, 0x144($s1)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 324u, (*ctx).GetU32(2));
            }
        }
        // 0x00453F3C: lq $s0, 0x40($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        // 0x00453F40: lq $s1, 0x30($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        // 0x00453F44: lq $s2, 0x20($sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        // 0x00453F48: lq $s3, 0x10($sp)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        // 0x00453F50: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x00453F54: lwc1 $f20, 0x50($sp)
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 80u));
        // 0x00453F58: jr $ra                                     [Return]
        // 0x00453F5C: addiu $sp, $sp, 0x60
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);
        // f20 is restored from sp+0x50 together with s0 to s3 and ra before sp is raised by 0x60.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>sub_00453F70 — 0x00453F70 to 0x00453F78</summary>
    public static unsafe void sub_00453F70(CpuContext* ctx, byte* ram)
    {
        // The body is two instructions. sp is raised by 0x60, and beqzl compares $zero with
        // itself, so the branch is always taken and control continues in sub_00453F78. No OnReturn
        // is issued here; returning is left to sub_00453F78.
        if (RuntimeDispatcher.CheckEntry(0x00453F70, ctx, ram)) return;
        // 0x00453F70: addiu $sp, $sp, 0x60
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);
        // 0x00453F74: beqzl $zero, 0x453F78
        sub_00453F78(ctx, ram);
    }
}
