namespace Castaway.Generated;

using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

/// <summary>
/// Recompiled functions for the Castaway PS2 game.
/// Each function corresponds to a single MIPS function from the original ELF binary.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>MIPS 0x0030A1B0 — non-leaf, frame=240 bytes, 3 callees</summary>
    public static unsafe void sub_0030A1B0(CpuContext* ctx, byte* ram)
    {
        // 3187120 is 0x0030A1B0, this routine's own address. When the dispatcher reports that it
        // handled the entry, the method returns before any register, stack or memory is touched. A
        // changed address here would check a different routine.
        if (RuntimeDispatcher.CheckEntry(3187120, ctx, ram)) return;

        // 0030a1b0:   addiu   $sp, $sp, -0x00f0
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -240);
        // 0030a1b4:   sq      $s2, 0xb0($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176, (*ctx).GetVec(18));
        // 0030a1b8:   sq      $s0, 0xd0($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 208, (*ctx).GetVec(16));
        // 0030a1bc:   daddu   $s2, $a0, $zero
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0030a1c0:   sq      $s1, 0xc0($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 192, (*ctx).GetVec(17));
        // 0030a1c4:   daddu   $a0, $sp, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // 0030a1c8:   swc1    $f21, 0xe8($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 232, (*ctx).GetFpuBits(21));
        // 0030a1cc:   daddu   $s1, $a1, $zero
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // 0030a1d0:   sd      $ra, 0xa0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 160, (*ctx).GetU64(31));
        // 0030a1d4:   daddu   $s0, $a2, $zero
        (*ctx).SetU64(16, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // 0030a1d8:   jal     0x0003db680
        (*ctx).SetU64(31, 3187168);
        // 0030a1dc:   swc1    $f20, 0xe0($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 224, (*ctx).GetFpuBits(20));
        // The three arguments were copied into $s2, $s1 and $s0 because callees may overwrite
        // $a0..$a2 but must preserve $s registers. That is also why $s0..$s2, $f20, $f21 and $ra
        // were spilled first. The $f20 store sits in the jal delay slot and runs before the
        // callee, so it must stay ahead of this call. On return, the code takes two points at
        // +0xAC and +0xB8 of a structure reached through the first argument. It keeps dx, dy and
        // dz at sp+64, sp+68 and sp+72 for the later offset step.
        sub_003DB680(ctx, ram);
        // 0030a1e0:   lhu     $v1, 0x22($s2)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
        // 0030a1e4:   addiu   $v0, $v1, 0xb8
        (*ctx).SetS32(2, (*ctx).GetS32(3) + 184);
        // 0030a1e8:   addiu   $a0, $v1, 0xac
        (*ctx).SetS32(4, (*ctx).GetS32(3) + 172);
        // 0030a1ec:   lwc1    $f0, 0x4($a0)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4));
        // 0030a1f0:   lwc1    $f2, 0x4($v0)
        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4));
        // 0030a1f4:   lwc1    $f1, 0xb8($v1)
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 184));
        // 0030a1f8:   sub.s   $f2, $f2, $f0
        (*ctx).F[2] = Ps2Float.Sub((*ctx).F[2], (*ctx).F[0]);
        // 0030a1fc:   lwc1    $f4, 0xac($v1)
        (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 172));
        // 0030a200:   lwc1    $f3, 0x8($a0)
        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8));
        // 0030a204:   lwc1    $f0, 0x8($v0)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8));
        // 0030a208:   sub.s   $f4, $f1, $f4
        (*ctx).F[4] = Ps2Float.Sub((*ctx).F[1], (*ctx).F[4]);
        // 0030a20c:   neg.s   $f5, $f2
        (*ctx).F[5] = Ps2Float.Neg((*ctx).F[2]);
        // 0030a210:   swc1    $f2, 0x44($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 68, (*ctx).GetFpuBits(2));
        // 0030a214:   sub.s   $f0, $f0, $f3
        (*ctx).F[0] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[3]);
        // 0030a218:   sw      $zero, 0x58($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 88, (*ctx).GetU32(0));
        // 0030a21c:   neg.s   $f3, $f4
        (*ctx).F[3] = Ps2Float.Neg((*ctx).F[4]);
        // 0030a220:   swc1    $f4, 0x40($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetFpuBits(4));
        // 0030a224:   mul.s   $f2, $f5, $f5
        (*ctx).F[2] = Ps2Float.Mul((*ctx).F[5], (*ctx).F[5]);
        // 0030a228:   lwc1    $f21, 0x58($sp)
        (*ctx).SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 88));
        // 0030a22c:   mul.s   $f1, $f4, $f4
        (*ctx).F[1] = Ps2Float.Mul((*ctx).F[4], (*ctx).F[4]);
        // 0030a230:   swc1    $f0, 0x48($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 72, (*ctx).GetFpuBits(0));
        // 0030a234:   swc1    $f3, 0x50($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetFpuBits(3));
        // 0030a238:   swc1    $f5, 0x54($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 84, (*ctx).GetFpuBits(5));
        // 0030a23c:   add.s   $f2, $f2, $f1
        (*ctx).F[2] = Ps2Float.Add((*ctx).F[2], (*ctx).F[1]);
        // 0030a240:   swc1    $f5, 0x70($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetFpuBits(5));
        // 0030a244:   swc1    $f4, 0x74($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 116, (*ctx).GetFpuBits(4));
        // 0030a248:   swc1    $zero, 0x78($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 120, (*ctx).GetU32(0));
        // 0030a24c:   sqrt.s  $f2, $f2
        (*ctx).F[2] = Ps2Float.Sqrt((*ctx).F[2]);
        // 0030a250:   c.eq.s  $f2, $f21
        (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[2], (*ctx).F[21]);
        // $f21 was just loaded from sp+88, which was written from $zero, so it holds +0.0 and the
        // compare tests whether the xy length is zero. The result is copied into a local before
        // the following load runs, so the branch below tests this comparison and nothing that
        // happens after it.
        bool fpuEqual = (*ctx).Cop1Condition;
        // 0030a254:   bc1fl   0x0030a278
        // 0030a258:   lwc1    $f0, 0x70($sp)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 112));
        // Runs only when the length is nonzero, so the 1/length division never sees zero. It
        // scales the stored perpendicular (-dy, dx, 0) at sp+112 to unit length. For example, dx =
        // 3 and dy = 4 give length 5, and (-4, 3, 0) becomes (-0.8, 0.6, 0). The z difference is
        // left out of both the length and the vector. The bit pattern loaded into $f0 is the IEEE
        // single 1.0, which makes the divide produce the reciprocal.
        if (!fpuEqual) {
        // 0030a25c:   lui     $v0, 0x3f80
        (*ctx).SetS32(1, 1065353216);
        // 0030a260:   mtc1    $v0, $f0
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
        // 0030a264:   swc1    $f21, 0x78($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 120, (*ctx).GetFpuBits(21));
        // 0030a268:   div.s   $f0, $f0, $f2
        (*ctx).F[0] = Ps2Float.Div((*ctx).F[0], (*ctx).F[2]);
        // 0030a26c:   mul.s   $f1, $f4, $f0
        (*ctx).F[1] = Ps2Float.Mul((*ctx).F[4], (*ctx).F[0]);
        // 0030a270:   mul.s   $f0, $f5, $f0
        (*ctx).F[0] = Ps2Float.Mul((*ctx).F[5], (*ctx).F[0]);
        // 0030a274:   swc1    $f1, 0x74($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 116, (*ctx).GetFpuBits(1));
        // 0030a278:   swc1    $f0, 0x70($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetFpuBits(0));
        // 0030a27c:   lwc1    $f0, 0x70($sp)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 112));
        }
        // 0030a280:   addiu   $v0, $sp, 0x70
        (*ctx).SetS32(2, (*ctx).GetS32(29) + 112);
        // 0030a284:   lwc1    $f12, 0x14($s0)
        (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20));
        // 0030a288:   addiu   $a1, $sp, 0x60
        (*ctx).SetS32(5, (*ctx).GetS32(29) + 96);
        // 0030a28c:   swc1    $f0, 0x60($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetFpuBits(0));
        // 0030a290:   daddu   $a0, $sp, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // 0030a294:   lui     $v1, 0x3f00
        (*ctx).SetS32(1, 1015939072);
        // 0030a298:   ori     $v1, $v1, 0xfa46
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 64054);
        // 0030a29c:   mtc1    $v1, $f20
        (*ctx).SetFpuBits(20, (*ctx).GetU32(1));
        // 0030a2a0:   lwc1    $f1, 0x4($v0)
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4));
        // 0030a2a4:   mul.s   $f12, $f12, $f20
        (*ctx).F[12] = Ps2Float.Mul((*ctx).F[12], (*ctx).F[20]);
        // 0030a2a8:   swc1    $f1, 0x64($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 100, (*ctx).GetFpuBits(1));
        // 0030a2ac:   lwc1    $f0, 0x8($v0)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8));
        // 0030a2b0:   jal     0x0003c7c98
        (*ctx).SetU64(31, 3187404);
        // 0030a2b4:   swc1    $f0, 0x68($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 104, (*ctx).GetFpuBits(0));
        // Expects $a0 to point at the 64-byte buffer at sp and $a1 at sp+96, which holds a copy of
        // the direction from sp+112. The last of the three floats at sp+104 is stored in the delay
        // slot, so that store has to stay ahead of the call. $f12 carries the float at offset 0x14
        // of the third argument, scaled by the factor in $f20. After both calls, sp+0..0x3C is
        // read back as four rows of 16 bytes. The first three rows are weighted by x, y and z from
        // sp+80..88, and the fourth is added unscaled.
        sub_003C7C98(ctx, ram);
        // 0030a2b8:   lwc1    $f12, 0x10($s0)
        (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16));
        // 0030a2bc:   daddu   $a0, $sp, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // 0030a2c0:   jal     0x0003dbcf0
        (*ctx).SetU64(31, 3187420);
        // 0030a2c4:   mul.s   $f12, $f12, $f20
        (*ctx).F[12] = Ps2Float.Mul((*ctx).F[12], (*ctx).F[20]);
        // Second call on the same buffer at sp. Its $f12 is the float at offset 0x10 of the third
        // argument, scaled by the same $f20 factor. That multiply sits in the delay slot and must
        // finish before the call. $f20 is callee-saved, so the factor survives the first call.
        sub_003DBCF0(ctx, ram);
        // 0030a2c8:   lwc1    $f0, 0x50($sp)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 80));
        // 0030a2cc:   lwc1    $f2, 0x0($sp)
        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        // 0030a2d0:   lwc1    $f1, 0x4($sp)
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4));
        // 0030a2d4:   lwc1    $f5, 0x54($sp)
        (*ctx).SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 84));
        // 0030a2d8:   mul.s   $f2, $f2, $f0
        (*ctx).F[2] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[2]);
        // 0030a2dc:   lwc1    $f3, 0x8($sp)
        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 8));
        // 0030a2e0:   mul.s   $f1, $f1, $f0
        (*ctx).F[1] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[1]);
        // 0030a2e4:   lwc1    $f7, 0x10($sp)
        (*ctx).SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16));
        // 0030a2e8:   lwc1    $f6, 0x14($sp)
        (*ctx).SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 20));
        // 0030a2ec:   mul.s   $f0, $f0, $f3
        (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[3]);
        // 0030a2f0:   lwc1    $f9, 0x18($sp)
        (*ctx).SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 24));
        // 0030a2f4:   mul.s   $f7, $f5, $f7
        (*ctx).F[7] = Ps2Float.Mul((*ctx).F[5], (*ctx).F[7]);
        // 0030a2f8:   mul.s   $f6, $f5, $f6
        (*ctx).F[6] = Ps2Float.Mul((*ctx).F[5], (*ctx).F[6]);
        // 0030a2fc:   lwc1    $f4, 0x58($sp)
        (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 88));
        // 0030a300:   mul.s   $f5, $f5, $f9
        (*ctx).F[5] = Ps2Float.Mul((*ctx).F[5], (*ctx).F[9]);
        // 0030a304:   lwc1    $f8, 0x20($sp)
        (*ctx).SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32));
        // 0030a308:   lwc1    $f3, 0x28($sp)
        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 40));
        // 0030a30c:   add.s   $f2, $f2, $f7
        (*ctx).F[2] = Ps2Float.Add((*ctx).F[2], (*ctx).F[7]);
        // 0030a310:   lwc1    $f9, 0x24($sp)
        (*ctx).SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 36));
        // 0030a314:   mul.s   $f8, $f4, $f8
        (*ctx).F[8] = Ps2Float.Mul((*ctx).F[4], (*ctx).F[8]);
        // 0030a318:   mul.s   $f3, $f4, $f3
        (*ctx).F[3] = Ps2Float.Mul((*ctx).F[4], (*ctx).F[3]);
        // 0030a31c:   lwc1    $f7, 0x30($sp)
        (*ctx).SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 48));
        // 0030a320:   add.s   $f1, $f1, $f6
        (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[6]);
        // 0030a324:   lwc1    $v1, 0xac($s2)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
        // 0030a328:   add.s   $f0, $f0, $f5
        (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[5]);
        // 0030a32c:   lwc1    $f6, 0x34($sp)
        (*ctx).SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 52));
        // 0030a330:   mul.s   $f4, $f4, $f9
        (*ctx).F[4] = Ps2Float.Mul((*ctx).F[4], (*ctx).F[9]);
        // 0030a334:   lwc1    $f5, 0x38($sp)
        (*ctx).SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 56));
        // 0030a338:   add.s   $f2, $f2, $f8
        (*ctx).F[2] = Ps2Float.Add((*ctx).F[2], (*ctx).F[8]);
        // 0030a33c:   addiu   $v1, $v1, 0xac
        (*ctx).SetS32(3, (*ctx).GetS32(2) + 172);
        // 0030a340:   add.s   $f0, $f0, $f3
        (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[3]);
        // 0030a344:   add.s   $f1, $f1, $f4
        (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[4]);
        // 0030a348:   add.s   $f2, $f2, $f7
        (*ctx).F[2] = Ps2Float.Add((*ctx).F[2], (*ctx).F[7]);
        // 0030a34c:   add.s   $f0, $f0, $f5
        (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[5]);
        // 0030a350:   add.s   $f1, $f1, $f6
        (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[6]);
        // 0030a354:   swc1    $f2, 0x70($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetFpuBits(2));
        // 0030a358:   swc1    $f0, 0x78($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 120, (*ctx).GetFpuBits(0));
        // 0030a35c:   swc1    $f1, 0x74($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 116, (*ctx).GetFpuBits(1));
        // 0030a360:   ldl     $t7, 0x77($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + 119);
        // 0030a364:   ldr     $t7, 0x70($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(29) + 112);
        // 0030a368:   lw      $a1, 0x78($sp)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 120));
        // 0030a36c:   sdl     $t7, 0x57($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + 87);
        // 0030a370:   sdr     $t7, 0x50($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(29) + 80);
        // 0030a374:   sw      $a1, 0x58($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 88, (*ctx).GetU32(5));
        // 0030a378:   lwc1    $f2, 0xac($v0)
        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 172));
        // 0030a37c:   lwc1    $f0, 0x40($sp)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64));
        // 0030a380:   lwc1    $f3, 0x4($v1)
        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4));
        // 0030a384:   lwc1    $f1, 0x44($sp)
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 68));
        // 0030a388:   add.s   $f2, $f2, $f0
        (*ctx).F[2] = Ps2Float.Add((*ctx).F[2], (*ctx).F[0]);
        // 0030a38c:   lwc1    $f4, 0x8($v1)
        (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8));
        // 0030a390:   add.s   $f3, $f3, $f1
        (*ctx).F[3] = Ps2Float.Add((*ctx).F[3], (*ctx).F[1]);
        // 0030a394:   lwc1    $f0, 0x50($sp)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 80));
        // 0030a398:   lwc1    $f5, 0x48($sp)
        (*ctx).SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 72));
        // 0030a39c:   lwc1    $f1, 0x54($sp)
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 84));
        // 0030a3a0:   add.s   $f0, $f0, $f2
        (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[2]);
        // 0030a3a4:   add.s   $f4, $f4, $f5
        (*ctx).F[4] = Ps2Float.Add((*ctx).F[4], (*ctx).F[5]);
        // 0030a3a8:   swc1    $f2, 0x70($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetFpuBits(2));
        // 0030a3ac:   add.s   $f1, $f1, $f3
        (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[3]);
        // 0030a3b0:   swc1    $f3, 0x74($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 116, (*ctx).GetFpuBits(3));
        // 0030a3b4:   swc1    $f0, 0x50($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetFpuBits(0));
        // 0030a3bc:   swc1    $f4, 0x78($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 120, (*ctx).GetFpuBits(4));
        // 0030a3c0:   swc1    $f1, 0x54($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 84, (*ctx).GetFpuBits(1));
        // 0030a3c4:   lwc1    $f0, 0x58($sp)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 88));
        // 0030a3c8:   add.s   $f0, $f0, $f4
        (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[4]);
        // 0030a3cc:   swc1    $f0, 0x58($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 88, (*ctx).GetFpuBits(0));
        // 0030a3d0:   ldl     $v1, 0x57($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 87);
        // 0030a3d4:   ldr     $v1, 0x50($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 80);
        // 0030a3d8:   lw      $v1, 0x58($sp)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 88));
        // 0030a3dc:   sdl     $v1, 0x1f($s1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(17) + 7);
        // 0030a3e0:   sdr     $v1, 0x18($s1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(17));
        // 0030a3e4:   sw      $v1, 0x20($s1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8, (*ctx).GetU32(3));
        // 0030a3e8:   lhu     $v1, 0x22($s2)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
        // 0030a3ec:   lwc1    $f2, 0x0($s1)
        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        // 0030a3f0:   addiu   $v0, $v1, 0xb8
        (*ctx).SetS32(3, (*ctx).GetS32(2) + 184);
        // 0030a3f4:   lwc1    $f0, 0xb8($v1)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 184));
        // 0030a3f8:   lwc1    $f3, 0x4($v0)
        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4));
        // 0030a3fc:   lwc1    $f1, 0x4($s1)
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4));
        // 0030a400:   sub.s   $f6, $f2, $f0
        (*ctx).F[6] = Ps2Float.Sub((*ctx).F[2], (*ctx).F[0]);
        // 0030a404:   lwc1    $f4, 0x8($v0)
        (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8));
        // 0030a408:   sub.s   $f5, $f1, $f3
        (*ctx).F[5] = Ps2Float.Sub((*ctx).F[1], (*ctx).F[3]);
        // 0030a40c:   lwc1    $f2, 0x8($s1)
        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8));
        // 0030a410:   mul.s   $f0, $f6, $f6
        (*ctx).F[0] = Ps2Float.Mul((*ctx).F[6], (*ctx).F[6]);
        // 0030a414:   swc1    $f6, 0x80($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetFpuBits(6));
        // 0030a418:   sub.s   $f2, $f2, $f4
        (*ctx).F[2] = Ps2Float.Sub((*ctx).F[2], (*ctx).F[4]);
        // 0030a41c:   mul.s   $f1, $f5, $f5
        (*ctx).F[3] = Ps2Float.Mul((*ctx).F[5], (*ctx).F[5]);
        // 0030a420:   swc1    $f5, 0x84($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 132, (*ctx).GetFpuBits(5));
        // 0030a424:   mul.s   $f3, $f2, $f2
        (*ctx).F[1] = Ps2Float.Mul((*ctx).F[2], (*ctx).F[2]);
        // 0030a428:   swc1    $f2, 0x88($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 136, (*ctx).GetFpuBits(2));
        // 0030a42c:   add.s   $f0, $f0, $f1
        (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[3]);
        // 0030a430:   add.s   $f0, $f0, $f3
        (*ctx).F[1] = Ps2Float.Add((*ctx).F[0], (*ctx).F[1]);
        // 0030a434:   sqrt.s  $f0, $f0
        (*ctx).F[1] = Ps2Float.Sqrt((*ctx).F[1]);
        // 0030a438:   c.eq.s  $f0, $f21
        (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[1], (*ctx).F[21]);
        // 0030a43c:   bc1tl   0x0030a450
        if ((*ctx).Cop1Condition) {
            // 0030a440:   lwc1    $f0, 0x80($sp)
            (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 128));
        } else {
        // 0030a444:   lui     $v0, 0x3f80
        (*ctx).SetS32(1, 1065353216);
        // 0030a448:   mtc1    $v0, $f2
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
        // 0030a44c:   div.s   $f1, $f2, $f0
        (*ctx).F[0] = Ps2Float.Div((*ctx).F[0], (*ctx).F[1]);
        // 0030a450:   mul.s   $f0, $f6, $f1
        (*ctx).F[1] = Ps2Float.Mul((*ctx).F[2], (*ctx).F[0]);
        // 0030a454:   mul.s   $f1, $f5, $f1
        (*ctx).F[2] = Ps2Float.Mul((*ctx).F[6], (*ctx).F[0]);
        // 0030a458:   swc1    $f0, 0x80($sp)
        (*ctx).F[0] = Ps2Float.Mul((*ctx).F[5], (*ctx).F[0]);
        // 0030a45c:   swc1    $f2, 0x84($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 136, (*ctx).GetFpuBits(1));
        // 0030a460:   lwc1    $f2, 0x80($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetFpuBits(2));
        // 0030a468:   swc1    $f1, 0x88($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 132, (*ctx).GetFpuBits(0));
        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 128));
        }
        (*ctx).SetS32(2, (*ctx).GetS32(29) + 128);
        // 0030a46c:   lwc1    $f4, 0xc($s0)
        (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12));
        // 0030a470:   swc1    $f2, 0x70($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetFpuBits(2));
        // 0030a474:   mul.s   $f2, $f2, $f4
        (*ctx).F[2] = Ps2Float.Mul((*ctx).F[2], (*ctx).F[4]);
        // 0030a478:   ld      $s2, 0xb0($sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176));
        // 0030a47c:   lwc1    $f3, 0x4($v0)
        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4));
        // 0030a480:   lwc1    $f6, 0x8($s0)
        (*ctx).SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
        // 0030a484:   lwc1    $f1, 0x0($s0)
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        // 0030a488:   swc1    $f3, 0x74($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 116, (*ctx).GetFpuBits(3));
        // 0030a48c:   mul.s   $f3, $f3, $f4
        (*ctx).F[3] = Ps2Float.Mul((*ctx).F[3], (*ctx).F[4]);
        // 0030a490:   ld      $ra, 0xa0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 160));
        // 0030a494:   lwc1    $f5, 0x8($v0)
        (*ctx).SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8));
        // 0030a498:   add.s   $f1, $f1, $f2
        (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[2]);
        // 0030a49c:   lwc1    $f0, 0x4($s0)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
        // 0030a4a0:   mul.s   $f4, $f5, $f4
        (*ctx).F[4] = Ps2Float.Mul((*ctx).F[5], (*ctx).F[4]);
        // 0030a4a4:   swc1    $f2, 0x90($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 144, (*ctx).GetFpuBits(2));
        // 0030a4a8:   add.s   $f0, $f0, $f3
        (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[3]);
        // 0030a4ac:   swc1    $f2, 0x80($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetFpuBits(1));
        // 0030a4b0:   swc1    $f5, 0x78($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 120, (*ctx).GetFpuBits(5));
        // 0030a4b4:   add.s   $f6, $f6, $f4
        (*ctx).F[6] = Ps2Float.Add((*ctx).F[6], (*ctx).F[4]);
        // 0030a4b8:   swc1    $f2, 0x94($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 148, (*ctx).GetFpuBits(3));
        // 0030a4bc:   swc1    $f0, 0x84($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 132, (*ctx).GetFpuBits(0));
        // 0030a4c0:   swc1    $f4, 0x98($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 152, (*ctx).GetFpuBits(4));
        // 0030a4c4:   swc1    $f6, 0x88($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 136, (*ctx).GetFpuBits(6));
        // 0030a4c8:   ld      $s0, 0xd0($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 208));
        // 0030a4cc:   ldl     $a0, 0x8f($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(29) + 135);
        // 0030a4d0:   ldr     $a0, 0x88($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(29) + 128);
        // 0030a4d4:   lw      $a3, 0x90($sp)
        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 136));
        // 0030a4d8:   sdl     $a0, 0x1f($s1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(17) + 7);
        // 0030a4dc:   sdr     $a0, 0x18($s1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(17));
        // 0030a4e0:   sw      $a3, 0x20($s1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8, (*ctx).GetU32(7));
        // 0030a4e4:   ld      $s1, 0xc0($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 192));
        // 0030a4e8:   lwc1    $f21, 0xe8($sp)
        (*ctx).SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 232));
        // 0030a4ec:   lwc1    $f20, 0xe0($sp)
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 224));
        // 0030a4f0:   jr      $ra
        // 0030a4f4:   addiu   $sp, $sp, 0xf0
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 240);
        // Every callee-saved register spilled at entry ($s0..$s2 as 128-bit values, $f20, $f21,
        // $ra) has been reloaded from the same slots by this point. The stack pointer was restored
        // by the jr delay slot instruction. Both must happen before handing the return address to
        // the dispatcher, or the caller resumes with this frame's registers and a stack 240 bytes
        // too low. The 12 bytes written at the second argument are the stored vector moved along
        // the direction. Its scale comes from offset 0x0C of the third argument, and its base from
        // offsets 0x0..0x8 of the third argument.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
