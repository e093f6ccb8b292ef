using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions from ELF .text section.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from EE code at 0x0024e200
    /// Stack frame: 0x70 bytes
    /// </summary>
    public static unsafe void sub_0024E200(CpuContext* ctx, byte* ram)
    {
        // Entry dispatch: runtime-resolved overlay redirect (e.g. hash check)
        if (RuntimeDispatcher.CheckEntry(0x0024E200u, ctx, ram)) return;

        // 0024e200: addiu $sp, $sp, -0x70
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112 /* 0xffffff90 */));
        // 0024e204: addiu $v1, $a0, 4
        ctx->SetS32(3, (int)(ctx->GetS32(4) + 4 /* 0x4 */));
        // 0024e208: sq $s2, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(18));
        // 0024e20c: sll $a1, $a1, 0x10
        ctx->SetS32(5, (int)((uint)ctx->GetS32(5) << (int)0x10));
        // 0024e210: sq $s4, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(20));
        // 0024e214: addu $s2, $zero, $zero
        ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
        // 0024e218: sq $s0, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(16));
        // 0024e21c: sq $s1, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(17));
        // 0024e220: sq $s3, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(19));
        // 0024e224: sq $s5, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(21));
        // 0024e228: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU64(31));
        // 0024e22c: lw $s1, 0x4($a0)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4));
        // 0024e230: lw $v0, 0x4($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4));
        // 0024e234: beq $s1, $v0, 0x24e294
        bool branchCond4 = (ctx->GetU64(17) == ctx->GetU64(2));
        // 0024e238: sra $s4, $a1, 16
        ctx->SetS32(20, (int)((int)ctx->GetS32(5) >> (int)16));
        // Set only on a match. It stands in for the branch to 0x24e298 that skips the -1 store, so
        // $v0 keeps the index.
        bool matched = false;
        // Walks the word array from the word at $a0+4 up to the word at $a0+8, four bytes per
        // element. When the two words are equal the list is empty, no handler runs and the result
        // is -1.
        if (!branchCond4) {
            // 0024e23c: addu $s3, $v1, $zero
            ctx->SetU64(19, (ctx->GetU64(3) + ctx->GetU64(0)));
            // 0024e240: addiu $s5, $zero, 2
            ctx->SetS32(21, (int)(0 + 2));
            // The end is read again from $a0+8 on every step, after the handlers have run. A
            // handler that changes that word changes where the walk stops.
            bool loopCond;
            // A do-while, since emptiness was ruled out above. Only equality with the end word
            // stops the walk, so the gap between the two words must be a multiple of 4.
            do {
                // 0024e244: lw $s0, 0x0($s1)
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0));
                // 0024e248: lw $v1, 0x4($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                // 0024e24c: lh $a0, 0x20($v1)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x20));
                // 0024e250: lw $v0, 0x24($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24));
                // 0024e254: addu $t9, $v0, $zero
                uint target = ctx->GetU32(2);
                // 0024e258: jalr $t9
                ctx->SetU64(31, 0x24E260UL);
                // 0024e25c: addu $a0, $s0, $a0
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                // $ra and the delay-slot $a0 are both set before the call, because on MIPS the
                // delay slot runs before the callee. $a0 is the element address plus the signed
                // halfword at +0x20 of the table that the element's word at +4 points to.
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // 0024e260: bne $v0, $s5, 0x24e284
                bool branchCond15 = (ctx->GetU64(2) != ctx->GetU64(21));
                // A first-handler result other than 2 skips the second handler for this element.
                if (branchCond15) {
                    // 0024e284: lw $v0, 0x4($s3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x4));
                } else {
                    // 0024e264: lw $v1, 0x4($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                    // 0024e268: lh $a0, 0x8($v1)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x8));
                    // 0024e26c: lw $v0, 0xc($v1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xc));
                    // 0024e270: addu $t9, $v0, $zero
                    uint target2 = ctx->GetU32(2);
                    // 0024e274: jalr $t9
                    ctx->SetU64(31, 0x24E27CUL);
                    // 0024e278: addu $a0, $s0, $a0
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                    // Same call shape as above, using the halfword at +0x8 and the word at +0xc of
                    // the same table.
                    RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                    // 0024e27c: beq $v0, $s4, 0x24e298
                    bool branchCond30 = (ctx->GetU64(2) == ctx->GetU64(20));
                    // $s4 is the low 16 bits of the incoming $a1, sign-extended, so 0x0001FFFF
                    // compares as -1.
                    if (branchCond30) {
                        // 0024e280: addu $v0, $s2, $zero
                        ctx->SetU64(2, (ctx->GetU64(18) + ctx->GetU64(0)));
                        // $v0 takes $s2 before the delay-slot increment, so the result is
                        // zero-based: a match on the third element returns 2.
                        matched = true;
                        break;
                    }
                    // 0024e284: lw $v0, 0x4($s3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x4));
                }
                // 0024e288: addiu $s1, $s1, 0x4
                ctx->SetS32(17, (int)(ctx->GetS32(17) + 4 /* 0x4 */));
                // 0024e28c: bne $s1, $v0, 0x24e244
                loopCond = (ctx->GetU64(17) != ctx->GetU64(2));
                // 0024e290: addiu $s2, $s2, 0x1
                ctx->SetS32(18, (int)(ctx->GetS32(18) + 1 /* 0x1 */));
            } while (loopCond);
        }
        if (!matched) {
            // 0024e294: addiu $v0, $zero, -1
            ctx->SetS32(2, (int)(0 + -1 /* 0xffffffff */));
        }
        // 0024e298: lq $s0, 0x60($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
        // 0024e29c: lq $s1, 0x50($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
        // 0024e2a0: lq $s2, 0x40($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
        // 0024e2a4: lq $s3, 0x30($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        // 0024e2a8: lq $s4, 0x20($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        // 0024e2ac: lq $s5, 0x10($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        // 0024e2b0: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0));
        // 0024e2b4: jr $ra
        // 0024e2b8: addiu $sp, $sp, 0x70
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112 /* 0x70 */));
        // $sp is back at its entry value and $v0 holds the index or -1.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Recompiled from EE code at 0x0024e2c0
    /// Stack frame: 0x60 bytes
    /// </summary>
    public static unsafe void sub_0024E2C0(CpuContext* ctx, byte* ram)
    {
        // Entry dispatch: runtime-resolved overlay redirect (e.g. hash check)
        if (RuntimeDispatcher.CheckEntry(0x0024E2C0u, ctx, ram)) return;

        // 0024e2c0: addiu $sp, $sp, -0x60
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -96 /* 0xffffffa0 */));
        // 0024e2c4: addiu $v1, $a0, 4
        ctx->SetS32(3, (int)(ctx->GetS32(4) + 4 /* 0x4 */));
        // 0024e2c8: sq $s3, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(19));
        // 0024e2cc: sll $a1, $a1, 0x10
        ctx->SetS32(5, (int)((uint)ctx->GetS32(5) << (int)0x10));
        // 0024e2d0: sq $s0, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(16));
        // 0024e2d4: sq $s1, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(17));
        // 0024e2d8: sq $s2, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(18));
        // 0024e2dc: sq $s4, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(20));
        // 0024e2e0: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU64(31));
        // 0024e2e4: lw $s1, 0x4($a0)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4));
        // 0024e2e8: lw $v0, 0x4($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4));
        // 0024e2ec: beq $s1, $v0, 0x24e364
        bool branchCond4 = (ctx->GetU64(17) == ctx->GetU64(2));
        // 0024e2f0: sra $s3, $a1, 16
        ctx->SetS32(19, (int)((int)ctx->GetS32(5) >> (int)16));
        // Set once the third handler has run, so the not-found path that zeroes $v0 and restores
        // $s0 is skipped.
        bool matched = false;
        // Same walk as sub_0024E200, but up to three handlers run per element and the result is
        // whatever the third returns. An empty list or no match gives 0.
        if (!branchCond4) {
            // 0024e2f4: addu $s2, $v1, $zero
            ctx->SetU64(18, (ctx->GetU64(3) + ctx->GetU64(0)));
            // 0024e2f8: addiu $s4, $zero, 2
            ctx->SetS32(20, (int)(0 + 2));
            // 0024e2fc: lw $s0, 0x0($s1)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0));
            // The first element is loaded before the loop; later loads follow the end test.
            while (true) {
                // 0024e300: lw $v1, 0x4($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                // 0024e304: lh $a0, 0x20($v1)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x20));
                // 0024e308: lw $v0, 0x24($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24));
                // The target is copied out of $v0 before the call, since the callee may overwrite
                // $v0.
                uint target = ctx->GetU32(2);
                // 0024e30c: jalr $v0
                ctx->SetU64(31, 0x24E314UL);
                // 0024e310: addu $a0, $s0, $a0
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // 0024e314: bne $v0, $s4, 0x24e354
                bool branchCond15 = (ctx->GetU64(2) != ctx->GetU64(20));
                // A first result other than 2 moves straight to the next element.
                if (branchCond15) {
                    // 0024e354: lw $v0, 0x4($s2)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x4));
                } else {
                    // 0024e318: lw $v1, 0x4($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                    // 0024e31c: lh $a0, 0x8($v1)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x8));
                    // 0024e320: lw $v0, 0xc($v1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xc));
                    // 0024e324: addu $t9, $v0, $zero
                    uint target2 = ctx->GetU32(2);
                    // 0024e328: jalr $t9
                    ctx->SetU64(31, 0x24E330UL);
                    // 0024e32c: addu $a0, $s0, $a0
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                    // 0024e330: bne $v0, $s3, 0x24e354
                    bool branchCond30 = (ctx->GetU64(2) != ctx->GetU64(19));
                    // The second result must equal the sign-extended low half of the incoming $a1.
                    if (branchCond30) {
                        // 0024e354: lw $v0, 0x4($s2)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x4));
                    } else {
                        // 0024e334: lw $v1, 0x4($s0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                        // 0024e338: lh $a0, 0x10($v1)
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10));
                        // 0024e33c: lw $v0, 0x14($v1)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14));
                        // 0024e340: addu $t9, $v0, $zero
                        uint target3 = ctx->GetU32(2);
                        // 0024e344: jalr $t9
                        ctx->SetU64(31, 0x24E34CUL);
                        // 0024e348: addu $a0, $s0, $a0
                        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                        // Called with $a0 at the element plus the halfword at +0x10 of its table.
                        RuntimeDispatcher.CallIndirect(target3, ctx, ram);
                        // 0024e34c: b 0x24e36c
                        // 0024e350: lq $s0, 0x50($sp)
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
                        // $s0 is restored here because the b at 0x24e34c carries this load in its
                        // delay slot and jumps past the shared restore. The third handler's $v0 is
                        // kept as the result.
                        matched = true;
                        break;
                    }
                }
                // 0024e358: addiu $s1, $s1, 0x4
                ctx->SetS32(17, (int)(ctx->GetS32(17) + 4 /* 0x4 */));
                // 0024e35c: bnel $s1, $v0, 0x24e300
                if (ctx->GetU64(17) == ctx->GetU64(2)) {
                    // bnel is a branch-likely, so its delay-slot load of the next element runs
                    // only when the branch is taken. The load therefore sits after this exit, and
                    // the word at the end address is never read as an element.
                    break;
                }
                // 0024e360: lw $s0, 0x0($s1)
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0));
            }
        }
        if (!matched) {
            // 0024e364: daddu $v0, $zero, $zero
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            // 0024e368: lq $s0, 0x50($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
        }
        // 0024e36c: lq $s1, 0x40($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
        // 0024e370: lq $s2, 0x30($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        // 0024e374: lq $s3, 0x20($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        // 0024e378: lq $s4, 0x10($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        // 0024e37c: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0));
        // 0024e380: jr $ra
        // 0024e384: addiu $sp, $sp, 0x60
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96 /* 0x60 */));
        // $v0 holds the third handler's result or 0.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Recompiled from EE code at 0x0024e388
    /// Stack frame: 0x0 bytes
    /// </summary>
    public static unsafe void sub_0024E388(CpuContext* ctx, byte* ram)
    {
        // Entry dispatch: runtime-resolved overlay redirect (e.g. hash check)
        if (RuntimeDispatcher.CheckEntry(0x0024E388u, ctx, ram)) return;

        // 0024e388: addiu $v1, $a1, -1
        ctx->SetS32(3, (int)(ctx->GetS32(5) + -1 /* 0xffffffff */));
        // 0024e38c: sltiu $v0, $v1, 8
        ctx->SetU64(2, (uint)(ctx->GetU64(3) < 8UL ? 1 : 0));
        // 0024e390: beq $v0, $zero, 0x24e3f0
        bool branchCond4 = (ctx->GetU64(2) == ctx->GetU64(0));
        // 0024e394: lui $v0, 0x4c
        ctx->SetS32(2, (int)(0 + 4980736));
        // $v1 is $a1-1 compared unsigned, so only $a1 from 1 to 8 passes. $a1 of 0 wraps to a huge
        // value and takes the 0 return below. The table starts at 0x4C0000 - 0x3780 = 0x4BC880
        // with 4-byte entries, so $a1 of 3 reads the word at 0x4BC888.
        if (!branchCond4) {
            // 0024e398: sll $v1, $v1, 2
            ctx->SetS32(3, (int)((uint)ctx->GetS32(3) << (int)2));
            // 0024e39c: addiu $v0, $v0, -0x3780
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -14208 /* 0xffffc880 */));
            // 0024e3a0: addu $v1, $v1, $v0
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            // 0024e3a4: lw $a0, 0x0($v1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0));
            // 0024e3a8: jr $a0
            switch (ctx->GetU32(4)) {
                // Each case label is an address a table entry can hold. Each case returns at once
                // through $ra, which this leaf routine never changes.
                case 0x24E3B0:
                    // 0024e3b0: jr $ra
                    // 0024e3b4: addiu $v0, $zero, 0x71
                    ctx->SetS32(2, (int)(0 + 113 /* 0x71 */));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                // This entry returns 0, the same value as an out-of-range $a1.
                case 0x24E3B8:
                    // 0024e3b8: jr $ra
                    // 0024e3bc: daddu $v0, $zero, $zero
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x24E3C0:
                    // 0024e3c0: jr $ra
                    // 0024e3c4: addiu $v0, $zero, 0x72
                    ctx->SetS32(2, (int)(0 + 114 /* 0x72 */));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x24E3C8:
                    // 0024e3c8: jr $ra
                    // 0024e3cc: addiu $v0, $zero, 0x73
                    ctx->SetS32(2, (int)(0 + 115 /* 0x73 */));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x24E3D0:
                    // 0024e3d0: jr $ra
                    // 0024e3d4: addiu $v0, $zero, 0x74
                    ctx->SetS32(2, (int)(0 + 116 /* 0x74 */));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x24E3D8:
                    // 0024e3d8: jr $ra
                    // 0024e3dc: addiu $v0, $zero, 0x75
                    ctx->SetS32(2, (int)(0 + 117 /* 0x75 */));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x24E3E0:
                    // 0024e3e0: jr $ra
                    // 0024e3e4: addiu $v0, $zero, 0x76
                    ctx->SetS32(2, (int)(0 + 118 /* 0x76 */));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x24E3E8:
                    // 0024e3e8: jr $ra
                    // 0024e3ec: addiu $v0, $zero, 0x77
                    ctx->SetS32(2, (int)(0 + 119 /* 0x77 */));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                // Reached when a table entry holds none of the eight addresses above, so the jump
                // is resolved at run time.
                default:
                    // Indirect jump via jr with non-constant register
                    RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                    return;
            }
        }
        // 0024e3f0: jr $ra
        // 0024e3f4: daddu $v0, $zero, $zero
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        // Out-of-range input ends here with 0 in $v0.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Recompiled from EE code at 0x0024e3f8
    /// </summary>
    public static unsafe void sub_0024E3F8(CpuContext* ctx, byte* ram)
    {
        // Entry dispatch: runtime-resolved overlay redirect (e.g. hash check)
        if (RuntimeDispatcher.CheckEntry(0x0024E3F8u, ctx, ram)) return;

        // 0024e3f8: addiu $sp, $sp, 0x90
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 144 /* 0x90 */));
        // Falls through into 0x0024e400
        sub_0024E400(ctx, ram);
    }
    /// <summary>
    /// Recompiled from EE code at 0x0024e400
    /// Stack frame: 0x60 bytes
    /// </summary>
    public static unsafe void sub_0024E400(CpuContext* ctx, byte* ram)
    {
        // Entry dispatch: runtime-resolved overlay redirect (e.g. hash check)
        if (RuntimeDispatcher.CheckEntry(0x0024E400u, ctx, ram)) return;

        // 0024e400: addiu $sp, $sp, -0x60
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -96 /* 0xffffffa0 */));
        // 0024e404: sq $s2, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(18));
        // 0024e408: sq $s1, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(17));
        // 0024e40c: addu $s2, $a0, $zero
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        // 0024e410: sq $s4, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(20));
        // 0024e414: addiu $v1, $s2, 4
        ctx->SetS32(3, (int)(ctx->GetS32(18) + 4 /* 0x4 */));
        // 0024e418: sq $s0, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(16));
        // 0024e41c: addu $s4, $a1, $zero
        ctx->SetU64(20, (ctx->GetU64(5) + ctx->GetU64(0)));
        // 0024e420: sq $s3, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(19));
        // 0024e424: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU64(31));
        // 0024e428: lw $s0, 0x4($s2)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x4));
        // 0024e42c: lw $v0, 0x4($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4));
        // 0024e430: beq $s0, $v0, 0x24e474
        bool branchCond15 = (ctx->GetU64(16) == ctx->GetU64(2));
        // 0024e434: daddu $s1, $zero, $zero
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        // Set on a match, leaving the zero-based index in $a1; otherwise $a1 becomes -1.
        bool matched = false;
        // Same array walk as sub_0024E200, with one handler per element: the halfword at +0x18 and
        // the word at +0x1c of the element's table.
        if (!branchCond15) {
            // 0024e438: addu $s3, $v1, $zero
            ctx->SetU64(19, (ctx->GetU64(3) + ctx->GetU64(0)));
            bool loopCond;
            do {
                // 0024e43c: lw $a1, 0x0($s0)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0));
                // 0024e440: lw $v1, 0x4($a1)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x4));
                // 0024e444: lh $a0, 0x18($v1)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x18));
                // 0024e448: lw $v0, 0x1c($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1c));
                // 0024e44c: addu $t9, $v0, $zero
                uint target = ctx->GetU32(2);
                // 0024e450: jalr $t9
                ctx->SetU64(31, 0x24E458UL);
                // 0024e454: addu $a0, $a1, $a0
                ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                // Here the element address sits in $a1, because $s0 is the walk pointer; $a0 is
                // the element plus the halfword offset.
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // 0024e458: bne $v0, $s4, 0x24e464
                bool branchCond30 = (ctx->GetU64(2) != ctx->GetU64(20));
                // $s4 is the incoming $a1 as a full register, without the 16-bit narrowing the
                // sibling routines apply.
                if (branchCond30) {
                    // 0024e464: lw $v0, 0x4($s3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x4));
                } else {
                    // 0024e45c: daddu $a1, $s1, $zero
                    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                    // $a1 takes $s1 before its increment, so the first element gives index 0.
                    matched = true;
                    break;
                }
                // 0024e468: addiu $s0, $s0, 0x4
                ctx->SetS32(16, (int)(ctx->GetS32(16) + 4 /* 0x4 */));
                // 0024e46c: bne $s0, $v0, 0x24e43c
                loopCond = (ctx->GetU64(16) != ctx->GetU64(2));
                // 0024e470: addiu $s1, $s1, 0x1
                ctx->SetS32(17, (int)(ctx->GetS32(17) + 1 /* 0x1 */));
            } while (loopCond);
        }
        if (!matched) {
            // 0024e474: addiu $a1, $zero, -1
            ctx->SetS32(5, (int)(0 + -1 /* 0xffffffff */));
        }
        // 0024e478: addiu $v0, $zero, -1
        ctx->SetS32(2, (int)(0 + -1 /* 0xffffffff */));
        // 0024e47c: beq $a1, $v0, 0x24e48c
        bool branchCond61 = (ctx->GetU64(5) == ctx->GetU64(2));
        // 0024e480: daddu $a0, $s2, $zero
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        // Only a found index reaches the call, with $a0 the container, $a1 the index and $a2 set
        // to 1 in the delay slot.
        if (!branchCond61) {
            // 0024e484: jal 0x1fa390
            ctx->SetU64(31, 0x24E48CUL);
            // 0024e488: addiu $a2, $zero, 1
            ctx->SetS32(6, (int)(0 + 1 /* 0x1 */));
            sub_001FA390(ctx, ram);
        }
        // 0024e48c: lq $s0, 0x50($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
        // 0024e490: addiu $v0, $zero, 1
        ctx->SetS32(2, (int)(0 + 1 /* 0x1 */));
        // 0024e494: lq $s1, 0x40($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
        // 0024e498: lq $s2, 0x30($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        // 0024e49c: lq $s3, 0x20($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        // 0024e4a0: lq $s4, 0x10($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        // 0024e4a4: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0));
        // 0024e4a8: jr $ra
        // 0024e4ac: addiu $sp, $sp, 0x60
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96 /* 0x60 */));
        // $v0 is 1 whether or not an element matched.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Recompiled from EE code at 0x0024e4b0
    /// Stack frame: 0x90 bytes
    /// </summary>
    public static unsafe void sub_0024E4B0(CpuContext* ctx, byte* ram)
    {
        // Entry dispatch: runtime-resolved overlay redirect (e.g. hash check)
        if (RuntimeDispatcher.CheckEntry(0x0024E4B0u, ctx, ram)) return;

        // 0024e4b0: addiu $sp, $sp, -0x90
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -144 /* 0xffffff70 */));
        // 0024e4b4: sll $a1, $a1, 0x10
        ctx->SetS32(5, (int)((uint)ctx->GetS32(5) << (int)0x10));
        // 0024e4b8: sq $s3, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(19));
        // 0024e4bc: sll $a2, $a2, 0x10
        ctx->SetS32(6, (int)((uint)ctx->GetS32(6) << (int)0x10));
        // 0024e4c0: sq $s2, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(18));
        // 0024e4c4: addu $s3, $a0, $zero
        ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
        // 0024e4c8: sq $s4, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(20));
        // 0024e4cc: addiu $v1, $s3, 4
        ctx->SetS32(3, (int)(ctx->GetS32(19) + 4 /* 0x4 */));
        // 0024e4d0: sq $s7, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(23));
        // 0024e4d4: sra $s4, $a1, 16
        ctx->SetS32(20, (int)((int)ctx->GetS32(5) >> (int)16));
        // 0024e4d8: sq $s0, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(16));
        // 0024e4dc: sra $s7, $a2, 16
        ctx->SetS32(23, (int)((int)ctx->GetS32(6) >> (int)16));
        // 0024e4e0: sq $s1, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(17));
        // 0024e4e4: sq $s5, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(21));
        // 0024e4e8: sq $s6, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(22));
        // 0024e4ec: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU64(31));
        // 0024e4f0: lw $s1, 0x4($s3)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x4));
        // 0024e4f4: lw $v0, 0x4($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4));
        // 0024e4f8: beq $s1, $v0, 0x24e554
        bool branchCond12 = (ctx->GetU64(17) == ctx->GetU64(2));
        // 0024e4fc: daddu $s2, $zero, $zero
        ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
        bool matched = false;
        // Same two-handler search as sub_0024E200, matching against the sign-extended low half of
        // $a1. The index is left in $a1, or -1 when nothing matches.
        if (!branchCond12) {
            // 0024e500: addu $s5, $v1, $zero
            ctx->SetU64(21, (ctx->GetU64(3) + ctx->GetU64(0)));
            // 0024e504: addiu $s6, $zero, 2
            ctx->SetS32(22, (int)(0 + 2));
            bool loopCond;
            do {
                // 0024e508: lw $s0, 0x0($s1)
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0));
                // 0024e50c: lw $v1, 0x4($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                // 0024e510: lh $a0, 0x20($v1)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x20));
                // 0024e514: lw $v0, 0x24($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24));
                uint target = ctx->GetU32(2);
                // 0024e518: jalr $v0
                ctx->SetU64(31, 0x24E520UL);
                // 0024e51c: addu $a0, $s0, $a0
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // 0024e520: bne $v0, $s6, 0x24e544
                bool branchCond30 = (ctx->GetU64(2) != ctx->GetU64(22));
                if (branchCond30) {
                    // 0024e544: lw $v0, 0x4($s5)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0x4));
                } else {
                    // 0024e524: lw $v1, 0x4($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                    // 0024e528: lh $a0, 0x8($v1)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x8));
                    // 0024e52c: lw $v0, 0xc($v1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xc));
                    // 0024e530: addu $t9, $v0, $zero
                    uint target2 = ctx->GetU32(2);
                    // 0024e534: jalr $t9
                    ctx->SetU64(31, 0x24E53CUL);
                    // 0024e538: addu $a0, $s0, $a0
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                    // 0024e53c: beq $v0, $s4, 0x24e558
                    bool branchCond38 = (ctx->GetU64(2) == ctx->GetU64(20));
                    // 0024e540: daddu $a1, $s2, $zero
                    ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                    // The delay slot at 0x24e540 has already copied the index into $a1 even when
                    // this compare fails. After a full miss it is replaced by -1 below.
                    if (branchCond38) {
                        matched = true;
                        break;
                    }
                    // 0024e544: lw $v0, 0x4($s5)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0x4));
                }
                // 0024e548: addiu $s1, $s1, 0x4
                ctx->SetS32(17, (int)(ctx->GetS32(17) + 4 /* 0x4 */));
                // 0024e54c: bne $s1, $v0, 0x24e508
                loopCond = (ctx->GetU64(17) != ctx->GetU64(2));
                // 0024e550: addiu $s2, $s2, 0x1
                ctx->SetS32(18, (int)(ctx->GetS32(18) + 1 /* 0x1 */));
            } while (loopCond);
        }
        // Reached on an empty list or when no element matched; -1 then skips every later call.
        if (!matched) {
            // 0024e554: addiu $a1, $zero, -1
            ctx->SetS32(5, (int)(0 + -1 /* 0xffffffff */));
        }
        // 0024e558: addiu $v0, $zero, -1
        ctx->SetS32(2, (int)(0 + -1 /* 0xffffffff */));
        // 0024e55c: beq $a1, $v0, 0x24e5a8
        bool branchCond61 = (ctx->GetU64(5) == ctx->GetU64(2));
        // 0024e560: daddu $a0, $s3, $zero
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        // A found index goes to sub_001FA390 together with the container and the sign-extended low
        // half of the incoming $a2.
        if (!branchCond61) {
            // 0024e564: jal 0x1fa390
            ctx->SetU64(31, 0x24E56CUL);
            // 0024e568: daddu $a2, $s7, $zero
            ctx->SetU64(6, (ctx->GetU64(23) + ctx->GetU64(0)));
            sub_001FA390(ctx, ram);
            // 0024e56c: addiu $v0, $s4, -213
            ctx->SetS32(2, (int)(ctx->GetS32(20) + -213 /* 0xffffff2b */));
            // 0024e570: sltiu $v0, $v0, 62
            ctx->SetU64(2, (uint)(ctx->GetU64(2) < 62UL ? 1 : 0));
            // 0024e574: beq $v0, $zero, 0x24e5a0
            bool branchCond70 = (ctx->GetU64(2) == ctx->GetU64(0));
            // 0024e578: lui $v0, 0x51
            ctx->SetS32(2, (int)(0 + 5308416));
            // $s4 - 213 compared unsigned below 62 accepts only 213 to 274. 213 gives 0 and 274
            // gives 61, while 212 wraps to a huge value and 275 gives 62.
            if (!branchCond70) {
                // 0024e57c: addiu $a1, $zero, 2
                ctx->SetS32(5, (int)(0 + 2));
                // 0024e580: lw $a0, -0x5954($v0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
                // 0024e584: addiu $a2, $zero, 0x70
                ctx->SetS32(6, (int)(0 + 112 /* 0x70 */));
                // 0024e588: lw $v0, 0xc4($a0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xc4));
                // 0024e58c: addiu $a0, $a0, 0xc4
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 196 /* 0xc4 */));
                // 0024e590: lh $v1, 0x50($v0)
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x50));
                // 0024e594: lw $a3, 0x54($v0)
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x54));
                // The pointer comes from 0x510000 - 0x5954 = 0x50A6AC. The object at that pointer
                // plus 0xC4 keeps its table pointer at offset 0. The word at +0x54 is called with
                // $a0 moved by the halfword at +0x50, $a1 = 2 and $a2 = 0x70.
                uint target3 = ctx->GetU32(7);
                // 0024e598: jalr $a3
                ctx->SetU64(31, 0x24E5A0UL);
                // 0024e59c: addu $a0, $a0, $v1
                ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
                // This handler's result is dropped, because $v0 is set to 1 right after.
                RuntimeDispatcher.CallIndirect(target3, ctx, ram);
            }
            // 0024e5a0: b 0x24e5ac
            // 0024e5a4: addiu $v0, $zero, 1
            ctx->SetS32(2, (int)(0 + 1 /* 0x1 */));
        } else {
            // 0024e5a8: daddu $v0, $zero, $zero
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // 0024e5ac: lq $s0, 0x80($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
        // 0024e5b0: lq $s1, 0x70($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
        // 0024e5b4: lq $s2, 0x60($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
        // 0024e5b8: lq $s3, 0x50($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
        // 0024e5bc: lq $s4, 0x40($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
        // 0024e5c0: lq $s5, 0x30($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        // 0024e5c4: lq $s6, 0x20($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        // 0024e5c8: lq $s7, 0x10($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        // 0024e5cc: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0));
        // 0024e5d0: jr $ra
        // 0024e5d4: addiu $sp, $sp, 0x90
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 144 /* 0x90 */));
        // $v0 is 1 when an element matched, whatever the later calls returned, and 0 otherwise.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
