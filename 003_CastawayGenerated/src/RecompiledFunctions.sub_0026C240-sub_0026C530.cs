using Castaway.Core;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

/// <summary>
/// Each method takes the emulated register file and the base of emulated RAM. Registers are indexed
/// by MIPS number (2 = $v0, 4 = $a0, 29 = $sp, 31 = $ra), and all memory access goes through
/// Ps2Memory with 32-bit addresses.
/// </summary>
public static partial class RecompiledFunctions
{
    // Address: 0x0026c240, Size: 1316, InstructionCount: 328
    // Complexity: 693, Calls: 19, Xrefs: 8
    public static unsafe void sub_0026C240(CpuContext* ctx, byte* ram)
    {
        // The entry check is keyed on this routine's own address, 2540096 = 0x0026C240. When it
        // returns true the whole body is skipped, including the stack frame setup.
        if (RuntimeDispatcher.CheckEntry((UInt32)(2540096), ctx, ram)) return;
        L_0026c240:
        // 0026c240   addiu $sp, $sp, -0xc0
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        // 0026c244   sq $s6, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(22));
        // 0026c248   daddu $s6, $a0, $zero
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        // 0026c24c   sq $s0, 0xb0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
        // 0026c250   sq $s1, 0xa0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
        // 0026c254   sq $s2, 0x90($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
        // 0026c258   sq $s3, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
        // 0026c25c   sq $s4, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(20));
        // 0026c260   sq $s5, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(21));
        // 0026c264   sq $s7, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(23));
        // 0026c268   sq $fp, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(30));
        // 0026c26c   sd $ra, 0x20($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        // 0026c270   lui $ra, 0x26
        ctx->SetU64(31, 2540152UL);
        // 0026c274   addiu $a0, $zero, 0xa8
        ctx->SetS32(4, 168);
        // 0026c278   jal 0x003c03b0
        sub_003C03B0(ctx, ram);
        // 0026c280   lui $v1, 0x26
        // 0026c284   lui $a1, 0x26
        // 0026c288   lui $a0, 0x26
        ctx->SetS32(5, 4980736);
        // $a1 and $v1 share the base 4980736. Subtracting 8656 and 5344 gives 4972080 and 4975392,
        // which go to offsets 0x88 and 0x84 of the 168-byte record. Most other words of that
        // record are zeroed, and offsets 0xa0 and 0xa4 get 1.
        ctx->SetS32(3, 4980736);
        // 0026c290   addiu $a1, $a1, -0x21d0
        ctx->SetS32(5, ctx->GetS32(5) + -8656);
        // 0026c294   addiu $v1, $v1, -0x14e0
        ctx->SetS32(3, ctx->GetS32(3) + -5344);
        // 0026c298   sw $v1, 0x84($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 132, ctx->GetU32(3));
        // 0026c29c   addiu $a0, $v0, 0x90
        ctx->SetS32(6, ctx->GetS32(2) + 144);
        // 0026c2a0   sw $a1, 0x88($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 136, ctx->GetU32(5));
        // 0026c2a4   addu $v1, $zero, $s6
        ctx->SetS32(3, 1);
        // 0026c2a8   sw $zero, 0x0($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
        // 0026c2ac   daddu $a0, $v0, $zero
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // 0026c2b0   sw $zero, 0x4($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
        // 0026c2b4   daddu $a1, $zero, $zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // 0026c2b8   sw $zero, 0x8($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
        // 0026c2bc   sw $zero, 0xc($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
        // 0026c2c0   sw $zero, 0x10($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));
        // 0026c2c4   sw $zero, 0x14($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(0));
        // 0026c2c8   sw $zero, 0x18($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(0));
        // 0026c2cc   sw $zero, 0x30($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 48, ctx->GetU32(0));
        // 0026c2d0   sw $zero, 0x28($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40, ctx->GetU32(0));
        // 0026c2d4   sw $zero, 0x40($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 64, ctx->GetU32(0));
        // 0026c2d8   sw $zero, 0x38($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 56, ctx->GetU32(0));
        // 0026c2dc   sw $zero, 0x50($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 80, ctx->GetU32(0));
        // 0026c2e0   sw $zero, 0x48($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 72, ctx->GetU32(0));
        // 0026c2e4   sw $zero, 0x60($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 96, ctx->GetU32(0));
        // 0026c2e8   sw $zero, 0x58($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 88, ctx->GetU32(0));
        // 0026c2ec   sw $zero, 0x70($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 112, ctx->GetU32(0));
        // 0026c2f0   sw $zero, 0x68($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 104, ctx->GetU32(0));
        // 0026c2f4   sw $zero, 0x78($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 120, ctx->GetU32(0));
        // 0026c2f8   sw $zero, 0x80($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 128, ctx->GetU32(0));
        // 0026c2fc   sw $zero, 0x8c($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 140, ctx->GetU32(0));
        // 0026c300   sw $zero, 0x90($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 144, ctx->GetU32(0));
        // 0026c304   sw $zero, 0x8($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(0));
        // 0026c308   sw $zero, 0x4($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(0));
        // 0026c30c   sw $v1, 0xa4($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 164, ctx->GetU32(3));
        // 0026c310   sw $v1, 0xa0($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 160, ctx->GetU32(3));
        // 0026c314   lui $ra, 0x26
        ctx->SetU64(31, 2540300UL);
        // 0026c318   jal 0x0019cdd8
        // 0026c31c   sw $v0, 0x1c($s6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 28, ctx->GetU32(2));
        // The store into offset 0x1c of the object in $s6 is placed ahead of the call because it
        // is the jump's delay slot. It must write $v0, the pointer returned for the 0xa8 (168)
        // request, before sub_0019CDD8 can overwrite $v0.
        sub_0019CDD8(ctx, ram);
        // 0026c320   lui $v0, 0x50e5
        ctx->SetS32(2, 5308416);
        // 0026c324   addiu $a0, $v0, 0x4d10
        ctx->SetS32(4, ctx->GetS32(2) + 19760);
        // 0026c328   lw $v1, 0x1b8($a0)
        ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 440));
        // 0026c32c   daddu $v1, $s6, $zero
        bool cmp = ctx->GetU64(3) == ctx->GetU64(0);
        // 0026c330   beql $v1, $zero, L_0026c368
        ctx->SetS32(2, 5308416);
        // Only a nonzero word loaded from offset 0x1b8 takes this block. Adding 4294944444u wraps
        // in 32-bit unsigned arithmetic and subtracts 22852 from the base, so 5308416 becomes
        // 5285564. The store goes there and both calls below are skipped.
        if (!cmp) { // Branch likely taken
        // 0026c334   lui $v0, 0x50e5
            int mipsTemp = 1;
            // 0026c338   sw $s6, -0x16cc($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294944444u, ctx->GetU32(3));
            // mipsTemp is always 1, so entering the block always jumps to the join label.
            if (mipsTemp != 0) goto L_0026c730;
        }
        // 0026c33c   lui $ra, 0x26
        ctx->SetU64(31, 2540336UL);
        // 0026c340   jal 0x0034a280
        sub_0034A280(ctx, ram);
        // 0026c344   lui $a0, 0x50e5
        ctx->SetS32(4, 5832704);
        // 0026c348   daddu $a1, $v0, $zero
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        // 0026c34c   addiu $a0, $a0, -0x4de8
        ctx->SetS32(4, ctx->GetS32(4) + -19960);
        // 0026c350   daddu $a2, $zero, $zero
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // 0026c354   lui $ra, 0x26
        ctx->SetU64(31, 2540360UL);
        // 0026c358   daddu $a3, $zero, $zero
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // 0026c35c   jal 0x004127d8
        sub_004127D8(ctx, ram);
        // 0026c360   nop

        // 0026c364   lui $v0, 0x50e5
        ctx->SetS32(3, 5308416);
        // 0026c368   sw $v0, -0x16cc($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294944444u, ctx->GetU32(2));
        // Both paths meet here, either after the two calls or straight from the nonzero branch.
        // Then a 96-byte (0x60) record is requested, and $s1 holds its pointer for the rest of the
        // routine.
        L_0026c730:
        // 0026c36c   lui $ra, 0x26
        ctx->SetU64(31, 2540376UL);
        // 0026c370   addiu $a0, $zero, 0x60
        ctx->SetS32(4, 96);
        // 0026c374   jal 0x003c03b0
        sub_003C03B0(ctx, ram);
        // 0026c378   daddu $s1, $v0, $zero
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // 0026c37c   daddu $a3, $zero, $zero
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // 0026c380   lui $v0, 0x4b00
        ctx->SetS32(2, 4915200);
        // 0026c384   addiu $a0, $s1, 0x20
        ctx->SetS32(4, ctx->GetS32(17) + 20);
        // 0026c388   addiu $v0, $v0, 0x4280
        ctx->SetS32(2, ctx->GetS32(2) + 17024);
        // 0026c38c   sw $zero, 0x0($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        // 0026c390   sw $v0, 0x5c($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 92, ctx->GetU32(2));
        // 0026c394   addiu $a1, $zero, 0x4
        ctx->SetS32(5, 4);
        // 0026c398   sw $zero, 0x4($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
        // 0026c39c   lui $ra, 0x26
        ctx->SetU64(31, 2540420UL);
        // 0026c3a0   jal 0x001249b0
        // 0026c3a4   addiu $a2, $zero, 0x4
        ctx->SetS32(6, 4);
        // The arguments are $a0 = $s1 + 20, $a1 = 4, $a2 = 4 (set in the delay slot) and $a3 = 0.
        // $s0 becomes $s1 + 8, so the returned $v0 lands at $s1+8 and $s1+12, and $s1+16 gets that
        // word plus 4.
        sub_001249B0(ctx, ram);
        // 0026c3a8   addiu $s0, $s1, 0x8
        ctx->SetS32(16, ctx->GetS32(17) + 8);
        // 0026c3ac   sw $zero, 0x10($s6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
        // 0026c3b0   addiu $a1, $zero, 0x1
        ctx->SetS32(5, 1);
        // 0026c3b4   sw $v0, 0x8($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
        // 0026c3b8   addiu $a2, $s6, 0x10
        ctx->SetS32(6, ctx->GetS32(29) + 16);
        // 0026c3bc   sw $v0, 0x4($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
        // 0026c3c0   lw $v0, 0x8($s1)
        ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        // 0026c3c4   addiu $v0, $v0, 0x4
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        // 0026c3c8   sw $v0, 0x8($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
        // 0026c3cc   lui $ra, 0x26
        ctx->SetU64(31, 2540464UL);
        // 0026c3d0   jal 0x0019e3c8
        // 0026c3d4   lw $a0, 0x8($s1)
        ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        // The callee gets $a0 = the word at $s1+8 (loaded in the delay slot), $a1 = 1, and $a2 =
        // the address $sp+16. That stack word was zeroed just before, so it starts at 0.
        sub_0019E3C8(ctx, ram);
        // 0026c3d8   lw $v1, 0x8($s1)
        ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        // 0026c3dc   daddu $a0, $s1, $zero
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // 0026c3e0   lui $a1, 0x3f80
        ctx->SetS32(1, 1065353216);
        // 0026c3e4   mtc1 $a1, $f0
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // 0026c3e8   addiu $v1, $v1, 0x4
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        // 0026c3ec   sw $v1, 0x4($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
        // 0026c3f0   sw $a1, 0x30($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetFpuBits(0));
        // 0026c3f4   sw $a1, 0x24($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36, ctx->GetFpuBits(0));
        // 0026c3f8   sw $a1, 0x28($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40, ctx->GetFpuBits(0));
        // 0026c3fc   sw $a1, 0x2c($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 44, ctx->GetFpuBits(0));
        // 0026c400   sw $zero, 0x18($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24, ctx->GetU32(0));
        // 0026c404   sw $zero, 0x1c($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28, ctx->GetU32(0));
        // 0026c408   sw $zero, 0x20($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32, ctx->GetU32(0));
        // 0026c40c   sw $zero, 0x34($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52, ctx->GetU32(0));
        // 0026c410   sw $zero, 0x38($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56, ctx->GetU32(0));
        // 0026c414   lui $ra, 0x26
        ctx->SetU64(31, 2540532UL);
        // 0026c418   sw $zero, 0x3c($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 60, ctx->GetU32(0));
        // 0026c41c   jal 0x0019c960
        sub_0019C960(ctx, ram);
        // 0026c420   lui $v0, 0x50e5
        ctx->SetS32(2, 4980736);
        // 0026c424   daddu $a0, $s1, $zero
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // 0026c428   addiu $v0, $v0, -0x14a0
        ctx->SetS32(2, ctx->GetS32(2) + -5280);
        // 0026c42c   lui $ra, 0x26
        ctx->SetU64(31, 2540552UL);
        // 0026c430   jal 0x0019c960
        // 0026c434   sw $v0, 0x5c($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 92, ctx->GetU32(2));
        // This is the second call to sub_0019C960 with $a0 = $s1. Between the two calls the delay
        // slot changes offset 0x5c from 4932224 (4915200 + 17024) to 4975456 (4980736 - 5280).
        // Offsets 0x24 to 0x30 already hold 0x3F800000 (1.0f).
        sub_0019C960(ctx, ram);
        // 0026c438   daddu $s4, $s0, $zero
        ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
        // 0026c43c   lui $v0, 0x4b00
        ctx->SetS32(2, 4915200);
        // 0026c440   addiu $s7, $s6, 0x18
        ctx->SetS32(23, ctx->GetS32(29) + 24);
        // 0026c444   addiu $fp, $v0, 0x45f0
        ctx->SetS32(30, ctx->GetS32(2) + 17744);
        // 0026c448   addiu $s5, $zero, 0x1
        ctx->SetS32(21, 1);
        // 0026c44c   daddu $s2, $s4, $zero
        ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
        // 0026c450   daddu $s3, $zero, $zero
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        // $s3 starts at 0, drops by 1 per pass, and the loop repeats while it is >= 0. That is 0,
        // then -1, so the body runs once as long as the calls preserve $s3. Each pass requests a
        // 112-byte (0x70) entry and keeps its pointer in $s0.
        L_0026c490:
        // 0026c454   lui $ra, 0x26
        ctx->SetU64(31, 2540592UL);
        // 0026c458   addiu $a0, $zero, 0x70
        ctx->SetS32(4, 112);
        // 0026c45c   jal 0x003c03b0
        sub_003C03B0(ctx, ram);
        // 0026c460   addiu $s0, $v0, 0x0
        ctx->SetS32(3, 4915200);
        // 0026c464   daddu $s0, $v0, $zero
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // 0026c468   addiu $v1, $s0, 0x20
        ctx->SetS32(3, ctx->GetS32(3) + 17984);
        // 0026c46c   addiu $v0, $s0, 0x20
        ctx->SetS32(2, ctx->GetS32(16) + 32);
        // 0026c470   sw $s0, 0x20($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(3));
        // 0026c474   daddu $a0, $v0, $zero
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // 0026c478   sw $zero, 0x0($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        // 0026c47c   sw $s5, 0x4($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(21));
        // 0026c480   sw $zero, 0x8($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
        // 0026c484   sw $zero, 0xc($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
        // 0026c488   sw $zero, 0x10($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
        // 0026c48c   sw $zero, 0x14($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
        // 0026c490   sw $zero, 0x18($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(0));
        // 0026c494   lui $ra, 0x26
        ctx->SetU64(31, 2540652UL);
        // 0026c498   sw $zero, 0x24($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36, ctx->GetU32(0));
        // 0026c49c   jal 0x00198d98
        sub_00198D98(ctx, ram);
        // 0026c4a0   nop

        // 0026c4a4   lui $ra, 0x26
        ctx->SetU64(31, 2540664UL);
        // 0026c4a8   daddu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 0026c4ac   jal 0x0019c7d8
        // 0026c4b0   sw $zero, 0x6c($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108, ctx->GetU32(0));
        // Offset 108 is zeroed in the delay slot before the call. 108 + 4 = 112, so this is the
        // last word of the entry.
        sub_0019C7D8(ctx, ram);
        // 0026c4b4   lui $ra, 0x26
        ctx->SetU64(31, 2540672UL);
        // 0026c4bc   daddu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 0026c4b8   jal 0x0019c120
        sub_0019C120(ctx, ram);
        // 0026c4c0   sw $fp, 0x20($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(30));
        // 0026c4c4   lui $ra, 0x26
        ctx->SetU64(31, 2540684UL);
        // 0026c4c8   jal 0x00199aa8
        // 0026c4cc   daddu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // After this call returns, the 1 in $s5 is written to offset 4 again, replacing whatever
        // the calls left there. Offset 28 has also been changed from 4933184 to 4932944 ($fp).
        sub_00199AA8(ctx, ram);
        // 0026c4d0   lw $a1, 0x4($s2)
        ctx->SetS32(5, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        // 0026c4d4   lw $v0, 0x8($s2)
        ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
        // 0026c4d8   sw $s5, 0x4($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(21));
        // 0026c4dc   sltu $v0, $a1, $v0
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
        // 0026c4e0   beql $v0, $zero, L_0026c4ec
        bool loopCmp = ctx->GetU64(2) == ctx->GetU64(0);
        // 0026c4e4   sw $s0, 0x18($s6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(16));
        // $s2 equals $s4, which is $s1 + 8, so this block compares the word at $s1+12 against the
        // word at $s1+16 as unsigned values. When the first is lower, $s0 is written at the
        // position it names and that word advances by 4. Otherwise the block is skipped and
        // sub_0019B760 is called instead.
        if (!loopCmp) { // Branch likely taken
        // 0026c4e8   lw $v0, 0xc($s1)
            ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
            // 0026c4ec   daddu $v1, $v0, $zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // 0026c4f0   addiu $v0, $v0, 0x4
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            // 0026c4f4   sw $v0, 0xc($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
            int mipsTemp = 1;
            // 0026c4f8   sw $s6, 0x0($v1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
            // mipsTemp is always 1, so the append path always jumps past sub_0019B760. Each pass
            // therefore takes exactly one of the two ways of recording the new entry.
            if (mipsTemp != 0) goto L_0026c520;
        }
        // 0026c4fc   daddu $a0, $s4, $zero
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // 0026c500   lui $ra, 0x26
        ctx->SetU64(31, 2540744UL);
        // 0026c504   jal 0x0019b760
        // 0026c508   daddu $a2, $s7, $zero
        ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
        // This is reached only when the unsigned compare finds no room. $a0 = $s4 ($s1 + 8), $a1
        // still holds the word read from $s2+4, and $a2 is the address $sp+24, where the new entry
        // pointer was just stored, so the callee gets it by address.
        sub_0019B760(ctx, ram);
        // This is the join point for the append path and the sub_0019B760 path.
        L_0026c520:
        // 0026c50c   addiu $s3, $s3, -0x1
        ctx->SetS32(19, ctx->GetS32(19) + -1);
        // 0026c510   bgez $s3, L_0026c490
        // 0026c514   daddu $a1, $s1, $zero
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // $a1 = $s1 is set before the test because it is the branch delay slot. It therefore holds
        // on every pass and on exit, and sub_0019CDE8 below receives $s1 in $a1.
        bool condition = ctx->GetS64(19) >= 0;
        if (condition) goto L_0026c490;
        // 0026c518   nop

        // 0026c51c   lw $a0, 0x1c($s6)
        ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 28));
        // 0026c520   lui $ra, 0x26
        ctx->SetU64(31, 2540768UL);
        // 0026c524   sw $s1, 0x20($s6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 32, ctx->GetU32(17));
        // 0026c528   jal 0x0019cde8
        sub_0019CDE8(ctx, ram);
        // 0026c52c   nop

        // 0026c530   lw $a0, 0x20($s6)
        ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 32));
        // 0026c534   lui $a1, 0x2a10
        ctx->SetS32(5, 705101824);
        // 0026c538   lui $ra, 0x26
        ctx->SetU64(31, 2540784UL);
        // 0026c53c   ori $a1, $a1, 0xc8cd
        ctx->SetU64(5, ctx->GetU64(5) | 51381UL);
        // 0026c540   jal 0x0019cd40
        sub_0019CD40(ctx, ram);
        // 0026c544   nop

        // 0026c548   lw $a0, 0x8($s6)
        ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8));
        // 0026c54c   swc1 $f0, 0x30($s6)
        ctx->SetFpuBits(12, ctx->GetU32(0));
        // 0026c550   lui $ra, 0x26
        ctx->SetU64(31, 2540800UL);
        // 0026c554   addiu $a1, $zero, 0x6
        ctx->SetS32(5, 6);
        // 0026c558   jal 0x0026edc8
        sub_0026EDC8(ctx, ram);
        // 0026c55c   nop

        // 0026c564   lq $v1, 0x0($v0)
        // 0026c568   lq $v0, 0x10($v0)
        // 0026c56c   lq $fp, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        // 0026c570   sq $v1, 0x0($s6)
        // 0026c574   lq $s7, 0x40($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        // 0026c578   sq $v0, 0x10($s6)
        // 0026c57c   lq $s5, 0x60($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        // 0026c580   lq $s4, 0x70($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        // 0026c584   lq $s3, 0x80($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        // 0026c588   lq $s2, 0x90($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // 0026c58c   lq $s6, 0x50($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // 0026c590   lq $s1, 0xa0($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // 0026c594   lq $s0, 0xb0($sp)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // 0026c598   jr $ra
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        // 0026c59c   addiu $sp, $sp, 0xc0
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        // $sp is back at its entry value (-192, then +192), and each saved register, including $ra
        // from $sp+32, was read from the slot it was written to. The dispatcher resumes at the
        // caller's address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        // 0026c5a0   nop

    }

    // Address: 0x0026c530, Size: 288, InstructionCount: 72
    // Complexity: 158, Calls: 13, Xrefs: 4
    public static unsafe void sub_0026C530(CpuContext* ctx, byte* ram)
    {
        // The entry check is keyed on 2540848 = 0x0026C530. When it returns true nothing below
        // runs.
        if (RuntimeDispatcher.CheckEntry((UInt32)(2540848), ctx, ram)) return;
        // $s0 keeps the incoming $a0. Offsets 0x1c and 0x20 are read as pointers, the same offsets
        // sub_0026C240 fills with its 168-byte and 96-byte records. The record at 0x20 gets bit 0
        // of its word at +4 set before sub_0019A1C0.
        L_0026c530:
        // 0026c530   addiu $sp, $sp, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 0026c534   sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // 0026c538   daddu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0026c53c   sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // 0026c540   lw $a0, 0x1c($s0)
        ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
        // 0026c544   lui $ra, 0x26
        ctx->SetU64(31, 2540872UL);
        // 0026c548   jal 0x0019cde0
        sub_0019CDE0(ctx, ram);
        // 0026c54c   nop

        // 0026c550   lw $v1, 0x20($s0)
        ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
        // 0026c554   lw $v0, 0x4($v1)
        ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        // 0026c558   daddu $a0, $v1, $zero
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        // 0026c55c   ori $v0, $v0, 0x1
        ctx->SetU64(2, ctx->GetU64(2) | 1UL);
        // 0026c560   lui $ra, 0x26
        ctx->SetU64(31, 2540896UL);
        // 0026c564   sw $v0, 0x4($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
        // 0026c568   jal 0x0019a1c0
        sub_0019A1C0(ctx, ram);
        // 0026c56c   nop

        // 0026c584   addiu $a0, $a0, -0x15a8
        ctx->SetS32(4, 5308416);
        // 0026c588   lw $v0, 0x5c($v1)
        ctx->SetS32(5, 4980736);
        // 0026c58c   lui $ra, 0x26
        // 0026c590   daddu $a2, $zero, $zero
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        // 0026c594   lui $a1, 0x50e5
        ctx->SetS32(5, ctx->GetS32(5) + -5536);
        // 0026c598   beql $v0, $zero, L_0026c5b4
        ctx->SetU64(31, 2540920UL);
        // 0026c59c   daddu $a3, $zero, $zero
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // 0026c5a8   jal 0x0034a810
        sub_0034A810(ctx, ram);
        // $v0 here is what sub_0034A810 returned, with $a0 = 5328176 (5308416 + 19760), $a1 =
        // 4975200 (4980736 - 5536) and $a2 = 0. A zero result leaves $a3 at 0. A nonzero result is
        // read as an address, and its first word becomes $a3, which sub_0019CAE8 then receives.
        bool cmp = ctx->GetU64(2) == ctx->GetU64(0);
        // 0026c5a0   daddu $a3, $zero, $zero
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cmp) { // Branch likely taken
            // 0026c5a4   lw $a3, 0x0($v0)
            ctx->SetS32(7, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        // 0026c5b4   lw $a0, 0x20($s0)
        ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
        // 0026c5b8   daddu $a1, $zero, $zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // 0026c5bc   lui $ra, 0x26
        ctx->SetU64(31, 2540948UL);
        // 0026c5c0   jal 0x0019cae8
        // 0026c5c4   daddu $a2, $zero, $zero
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // $a0 = the record at $s0+32, and $a1 and $a2 are zero (the latter set in the delay slot).
        // $a3 comes from the branch above.
        sub_0019CAE8(ctx, ram);
        // 0026c5c8   lui $a1, 0x42b4
        ctx->SetS32(1, 1094713344);
        // 0026c5cc   mtc1 $a1, $f12
        ctx->SetFpuBits(12, ctx->GetU32(1));
        // 0026c5d0   daddu $a1, $zero, $zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // 0026c5d4   lw $a0, 0x20($s0)
        ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
        // 0026c5d8   lui $ra, 0x26
        ctx->SetU64(31, 2540972UL);
        // 0026c5dc   jal 0x0019cb78
        // 0026c5e0   daddu $a2, $zero, $zero
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // $f12 carries a float bit pattern, $a0 the record at $s0+32, and $a1 and $a2 are zero.
        sub_0019CB78(ctx, ram);
        // 0026c5e4   lw $a0, 0x20($s0)
        ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
        // 0026c5e8   lui $ra, 0x26
        ctx->SetU64(31, 2540992UL);
        // 0026c5ec   daddu $a1, $zero, $zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // 0026c5f0   daddu $a2, $zero, $zero
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // 0026c5f4   jal 0x0019cbf8
        // 0026c5f8   addiu $a3, $zero, 0x5
        ctx->SetS32(7, 5);
        // $a0 = the record at $s0+32, $a1 = $a2 = 0, and $a3 = 5 is set in the delay slot.
        sub_0019CBF8(ctx, ram);
        // 0026c5fc   lui $a1, 0x3f00
        ctx->SetS32(1, 1056964608);
        // 0026c600   mtc1 $a1, $f1
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // 0026c604   lui $a1, 0x3f80
        // 0026c608   daddu $a1, $zero, $zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // 0026c60c   ori $a1, $a1, 0x479e
        ctx->SetS32(1, 1063321600);
        // 0026c610   mtc1 $a1, $f0
        ctx->SetU64(1, ctx->GetU64(1) | 18350UL);
        // 0026c614   daddu $a2, $zero, $zero
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // 0026c618   lw $a0, 0x20($s0)
        ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
        // 0026c61c   daddu $a3, $sp, $zero
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
        // 0026c620   swc1 $f0, 0x4($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
        // 0026c624   lui $ra, 0x26
        ctx->SetU64(31, 2541040UL);
        // 0026c628   jal 0x0019cc50
        // 0026c62c   swc1 $f1, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
        // The delay slot stores $f1 (0x3F000000, 0.5f) at $sp+0 before the call. $f0 is already at
        // $sp+4, and $a3 = $sp points the callee at that pair.
        sub_0019CC50(ctx, ram);
        // 0026c630   lui $a1, 0x3f80
        ctx->SetS32(1, 1065353216);
        // 0026c634   mtc1 $a1, $f0
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // 0026c638   addiu $v1, $s0, 0x24
        ctx->SetS32(4, ctx->GetS32(16) + 36);
        // 0026c63c   addiu $v0, $zero, 0x10
        ctx->SetS32(2, 16);
        // 0026c640   lui $a0, 0xffff
        ctx->SetS32(3, -65536);
        // 0026c644   sw $v0, 0xc($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(2));
        // 0026c648   ori $a0, $a0, 0xffef
        ctx->SetU64(3, ctx->GetU64(3) | 65521UL);
        // 0026c64c   sw $v1, 0x8($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetFpuBits(0));
        // 0026c650   sw $v1, 0x24($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetFpuBits(0));
        // 0026c654   sw $v1, 0x4($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetFpuBits(0));
        // 0026c658   lw $v0, 0xc($v1)
        ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
        // 0026c65c   ld $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        // 0026c660   and $v0, $v0, $a0
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        // 0026c664   ori $v0, $v0, 0x1
        ctx->SetU64(2, ctx->GetU64(2) | 1UL);
        // 0026c668   sw $v0, 0xc($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(2));
        // 0026c66c   lw $v1, 0x20($s0)
        ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
        // 0026c670   lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // 0026c674   sw $zero, 0x30($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 48, ctx->GetU32(0));
        // 0026c678   jr $ra
        // 0026c67c   addiu $sp, $sp, 0x30
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // Before this point the word at $s0+48 is first set to 16 and then masked with
        // 0xFFFFFFFFFFFFFFF1, which clears bits 1 to 3 and keeps bit 4, and then bit 0 is set,
        // giving 17. $ra was reloaded from $sp+16, and $sp is back by the 48 bytes taken at entry.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        // 0026c680   nop

    }

}
