namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 1 in $v0 only when sub_0031ECC8 returns zero. On that path field 0x240 is set to 301
    /// and field 0x254 to the product below. Every other path returns 0. $s0-$s5 and $ra are saved
    /// in a 160-byte frame, and the epilogue must read them back from the same offsets.
    /// </summary>
    public static unsafe void sub_00165F40(CpuContext* ctx, byte* ram)
    {

    // When the dispatcher takes this entry, nothing below runs, so no frame is pushed and no
    // register is changed.
    if (RuntimeDispatcher.CheckEntry(0x00165F40u, ctx, ram)) return;
    /* 0x00165f40: addiu $sp, $sp, -0xa0 */
    ctx->SetS32(29, ctx->GetS32(29) + -160);
    /* 0x00165f44: addu $r5, $zero, $zero */
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    /* 0x00165f48: sq $s0, 0x90($sp) */
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
    /* 0x00165f4c: addiu $a2, $zero, 0x18 */
    ctx->SetS32(6, 24);
    /* 0x00165f50: addu $r16, $r4, $zero */
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    /* 0x00165f54: sq $s1, 0x80($sp) */
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
    /* 0x00165f58: sq $s5, 0x40($sp) */
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
    /* 0x00165f5c: sq $s2, 0x70($sp) */
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
    /* 0x00165f60: sq $s3, 0x60($sp) */
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
    /* 0x00165f64: sq $s4, 0x50($sp) */
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
    /* 0x00165f68: sd $ra, 0x30($sp) */
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
    /* 0x00165f6c: jal 0x47c480 */
    ctx->SetU64(31, 0x00165f74ul);
    // The delay-slot argument is set before the call because on MIPS the slot executes before the
    // target starts.
    ctx->SetS32(4, ctx->GetS32(16) + 576);
    sub_0047C480(ctx, ram);
    /* 0x00165f70: addiu $a0, $r16, 0x240 */
    /* 0x00165f74: lwc1 $f0, 0x18c($r16) */
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 396u));
    // The three words at 0x18C are copied to stack 0x00-0x08 and the three at 0x20 to 0x10-0x18.
    // sub_00167BB8 gets these copies through $a1 and $a2, not the object fields.
    ctx->SetS32(2, ctx->GetS32(16) + 396);
    /* 0x00165f78: lwc1 $f2, 0x20($r16) */
    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
    ctx->SetS32(3, ctx->GetS32(16) + 32);
    /* 0x00165f80: swc1 $f0, 0x00($sp) */
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
    // $s5 keeps sp+16 so the second copy can be passed again to sub_00167DF0 after later calls
    // have changed $a2.
    ctx->SetS32(6, ctx->GetS32(29) + 16);
    /* 0x00165f88: addu $r21, $r6, $zero */
    ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
    /* 0x00165f8c: addu $r4, $r16, $zero */
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
    /* 0x00165f94: addu $r5, $sp, $zero */
    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
    /* 0x00165f98: addiu $r7, $sp, 0x20 */
    ctx->SetS32(7, ctx->GetS32(29) + 32);
    /* 0x00165f9c: addu $r8, $zero, $zero */
    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
    /* 0x00165fa0: swc1 $f0, 0x04($sp) */
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
    /* 0x00165fa8: swc1 $f2, 0x10($sp) */
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
    /* 0x00165fac: swc1 $f1, 0x08($sp) */
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
    /* 0x00165fb4: swc1 $f0, 0x14($sp) */
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
    /* 0x00165fbc: sw $zero, 0x20($sp) */
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
    /* 0x00165fc0: jal 0x167bb8 */
    ctx->SetU64(31, 0x00165fccul);
    /* 0x00165fc4: swc1 $f1, 0x18($sp) */
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(1));
    // The 0x18 store above is a delay slot, so the third word is already in place when
    // sub_00167BB8 runs.
    sub_00167BB8(ctx, ram);
    /* 0x00165fc8: addu $s1, $v0, $zero */
    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
    /* 0x00165fcc: lw $v0, 0x20($sp) */
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
    /* 0x00165fd4: beqz $v0, 0x165fe8 */
    bool cond_0x00165fd4 = ctx->GetU64(2) == ctx->GetU64(0);
    // The branch test is taken first because this delay-slot load overwrites $v0 whichever way the
    // branch goes.
    ctx->SetS32(2, 5308416);
    if (!cond_0x00165fd4)
    {
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 19760);
        /* 0x00165fdc: lw $v1, 0x408($v0) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1032u));
        /* 0x00165fe0: bnez $v1, 0x166004 */
        bool cond_0x00165fe0 = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond_0x00165fe0)
        {
            /* 0x00165fec: lw $v1, 0x1f4($r16) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 500u));
            /* 0x00165ff0: addiu $v0, $zero, -1 */
            ctx->SetS32(2, -1);
            /* 0x00165ff4: bne $v1, $v0, 0x166004 */
            if (!(ctx->GetU64(3) == ctx->GetU64(2)))
            {
                goto L_0x00166004;
            }
        }
        // With $s2 = 1, the 0x1F4 comparison with $s1 is skipped and 0x1F4 is not reduced later.
        // With $s2 = 0, both happen.
        ctx->SetS32(18, 1);
    L_0x00166004:
        bool cond_0x00166004 = !(ctx->GetU64(18) == ctx->GetU64(0));
        // Adding 4294944416u to $s3 wraps modulo 2^32, so the address is $s3 - 22880. For example,
        // 0x510000 becomes 0x50A6A0.
        ctx->SetS32(19, 5308416);
        if (!cond_0x00166004)
        {
            /* 0x00166010: lw $v0, 0x1f4($r16) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 500u));
            /* 0x00166014: slt $v0, $v0, $s1 */
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(17) ? 1 : 0));
            // This is a signed test. If field 0x1F4 is less than $s1, the result of sub_00167BB8,
            // the function returns 0 before any further call and 0x1F4 is unchanged. For example,
            // 0x1F4 = 2 and $s1 = 5 returns 0.
            bool cond_0x00166018 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (cond_0x00166018)
            {
                goto L_0x00166660;
            }
            ctx->SetS32(19, 5308416);
        }
        /* 0x00166028: move $a1, $zero */
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        /* 0x0016602c: jal 0x1e4848 */
        ctx->SetU64(31, 0x0016602cul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294944416u));
        // The same word goes to sub_001E4998 on the return-1 path and to sub_001E49D8 on every
        // other path from here.
        sub_001E4848(ctx, ram);
        /* 0x00166034: addu $a2, $r21, $zero */
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        /* 0x0016603c: sw $zero, 0x24($sp) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
        /* 0x00166040: addu $a0, $r16, $zero */
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        /* 0x00166044: addu $a1, $sp, $zero */
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        /* 0x00166048: addiu $a3, $sp, 0x24 */
        ctx->SetS32(7, ctx->GetS32(29) + 36);
        ctx->SetS32(8, 1);
        /* 0x00166050: jal 0x167df0 */
        ctx->SetU64(31, 0x0016604cul);
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00167DF0(ctx, ram);
        // The test is captured before the delay slot rewrites $v0. A zero result skips to
        // sub_001E49D8 and returns 0.
        bool cond_0x00166058 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(20) + 19760);
        if (!cond_0x00166058)
        {
            /* 0x00166064: lw $a1, 0x1f0($r16) */
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 496u));
            // $a1 becomes bit 8 of field 0x1F0: shift right by 8, then mask with 1.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 376u));
            /* 0x0016606c: sra $a1, $a1, 8 */
            ctx->SetS32(5, ctx->GetS32(5) >> 8);
            /* 0x00166070: lw $a0, 8($v1) */
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            /* 0x00166074: jal 0x31ecc8 */
            ctx->SetU64(31, 0x0016606cul);
            /* 0x00166078: andi $a1, $a1, 1 */
            ctx->SetU64(5, ctx->GetU64(5) & 1ul);
            sub_0031ECC8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // A nonzero result sets $v0 = 1, so the test at 214 matches only a result of exactly
            // 1. Any other nonzero value changes no field.
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, 1);
            }
            else
            {
                // With $s2 = 0, 0x1F4 is reduced by $s1, which passed the earlier check. For
                // example, 7 - 3 leaves 4.
                if (!(ctx->GetU64(18) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 552u));
                }
                else
                {
                    /* 0x00166098: lw $v0, 0x1f4($r16) */
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 500u));
                    /* 0x0016609c: subu $v0, $v0, $s1 */
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(17));
                    /* 0x001660a0: sw $v0, 0x1f4($r16) */
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 500u, ctx->GetU32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 552u));
                }
                // If the pointer at 0x228 is null, the multiplier is 0 and 0x254 is stored as 0.
                bool cond_0x001660ac = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cond_0x001660ac)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                }
                /* 0x001660c0: mult $s1, $v0 */
                var tmp_0x001660c0 = (long)ctx->GetS32(17) * (long)ctx->GetS32(2);
                // Both HI and LO are written, as mult does, but only the low 32 bits are stored to
                // 0x254. For example, $s1 = 3 and a word of 20 gives 60.
                ctx->LO = (ulong)(int)tmp_0x001660c0;
                ctx->HI = (ulong)(int)(tmp_0x001660c0 >> 32);
                /* 0x001660c4: mflo $v1 */
                ctx->SetS32(3, (int)tmp_0x001660c0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294944416u));
                /* 0x001660cc: addiu $v0, $zero, 0x12d */
                ctx->SetS32(2, 301);
                /* 0x001660d0: sw $v0, 0x240($r16) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 576u, ctx->GetU32(2));
                /* 0x001660d4: jal 0x1e4998 */
                ctx->SetU64(31, 0x001660b4ul);
                /* 0x001660d8: sw $v1, 0x254($r16) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 596u, ctx->GetU32(3));
                sub_001E4998(ctx, ram);
                /* 0x001660dc: addiu $v0, $zero, 1 */
                int flow_0x001660dc = 1;
                ctx->SetS32(2, 1);
                // flow is always 1, so this path always returns 1.
                if (flow_0x001660dc != 0)
                {
                    goto L_0x00166660;
                }
            }
            // When the result is 1, bit 4 (value 16) of 0x1F0 is cleared with mask 0xFFFFFFEF, 1
            // is stored at 0x2EC, and sub_00272378 is called on the block at 0x258.
            bool cond_0x001660e8 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(5, 4915200);
            if (!cond_0x001660e8)
            {
                /* 0x001660e4: lw $v1, 0x1f0($r16) */
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 496u));
                /* 0x001660ec: lui $v0, 0xffff */
                ctx->SetS32(2, unchecked((int)0xffff0000));
                /* 0x001660f0: ori $v0, $v0, 0xffef */
                ctx->SetU64(2, ctx->GetU64(2) | 0x0000ffefUL);
                /* 0x001660f4: and $v1, $v1, $v0 */
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                // The base is 0x4B0000. The adds below give 0x4B07A8 for $a1, 0x4B07B0 for $a2 and
                // 0x4B07C0 for $t1.
                ctx->SetS32(6, 4915200);
                ctx->SetS32(9, 4915200);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 748u, ctx->GetU32(4));
                /* 0x00166104: sw $v1, 0x1f0($r16) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 496u, ctx->GetU32(3));
                /* 0x00166108: addiu $a0, $r16, 0x258 */
                ctx->SetS32(4, ctx->GetS32(16) + 600);
                ctx->SetS32(5, ctx->GetS32(5) + 1960);
                ctx->SetS32(6, ctx->GetS32(6) + 1968);
                ctx->SetS32(9, ctx->GetS32(9) + 1984);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                /* 0x0016611c: jal 0x272378 */
                ctx->SetU64(31, 0x00166100ul);
                ctx->SetS32(8, 1);
                sub_00272378(ctx, ram);
            }
        }
        /* 0x0016612c: jal 0x1e49d8 */
        ctx->SetU64(31, 0x00166108ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294944416u));
        sub_001E49D8(ctx, ram);
    }
    // Every path that did not already return 1 reaches here, so $v0 = 0.
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
// The restores read the same offsets as the saves, and $sp goes back by exactly 160 before
// OnReturn.
L_0x00166660:
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
    ctx->SetS32(29, ctx->GetS32(29) + 160);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// $a0 is the object, and $a3 points to an output word. Returns 1 only on the path through
    /// L_0x00166524. That path also writes the sub_00167DF0 output word to *$a3, or 0 if that word
    /// is -1. Every other path returns 0. $s0-$s7 and $ra are saved in a 192-byte frame.
    /// </summary>
    public static unsafe void sub_00166130(CpuContext* ctx, byte* ram)
    {

    if (RuntimeDispatcher.CheckEntry(0x00166130u, ctx, ram)) return;
    /* 0x00166130: addiu $sp, $sp, -0xc0 */
    ctx->SetS32(29, ctx->GetS32(29) + -192);
    ctx->SetS32(2, 5308416);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
    ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
    ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22));
    ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(23));
    ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
    ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
    /* 0x00166174: sd $ra, 0x30($sp) */
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
    /* 0x00166178: sw $zero, 0x00($r20) */
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(0));
    /* 0x0016617c: jal 0x1e4848 */
    ctx->SetU64(31, 0x00166180ul);
    /* 0x00166180: lw $a0, -0x2bb0($v0) */
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u));
    // *$a3 was zeroed just above, before any call, so every return-0 path leaves it at 0.
    sub_001E4848(ctx, ram);
    /* 0x00166184: sw $zero, 0x20($sp) */
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
    ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
    /* 0x00166194: addiu $a3, $sp, 0x20 */
    ctx->SetS32(7, ctx->GetS32(29) + 32);
    ctx->SetS32(8, 1);
    /* 0x0016619c: jal 0x167df0 */
    ctx->SetU64(31, 0x001661a0ul);
    // $t1 = 1 here, while sub_00165F40 passes 0.
    ctx->SetS32(9, 1);
    sub_00167DF0(ctx, ram);
    /* 0x001661a4: bnez $v0, 0x166200 */
    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
    {
        // This delay-slot read of 0x1F0 is used only by the nonzero branch.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u));
    }
    else
    {
    /* 0x001661a8: jal 0x1e49d8 */
    ctx->SetU64(31, 0x001661b0ul);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944416u));
    sub_001E49D8(ctx, ram);
    /* 0x001661ac: addu $v0, $zero, $zero */
    int flow_0x001661ac = 1;
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    if (flow_0x001661ac != 0)
    {
        goto L_0x001663ac;
    }
    }
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    ctx->SetU64(31, 0x001661c4ul);
    // Bit 8 of 0x1F0 is taken before sub_001694E0 runs, so any change that call makes to 0x1F0
    // does not affect $s1.
    ctx->SetS32(17, ctx->GetS32(2) >> 8);
    sub_001694E0(ctx, ram);
    /* 0x001661c4: andi $s1, $s1, 1 */
    ctx->SetU64(17, ctx->GetU64(17) & 1ul);
    ctx->SetS32(3, 5308416);
    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
    // This is the same 0x514D30 base used in sub_00165F40.
    ctx->SetS32(19, ctx->GetS32(3) + 19760);
    /* 0x001661d4: lw $v0, 0x178($s3) */
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 376u));
    /* 0x001661d8: jal 0x31ecc8 */
    ctx->SetU64(31, 0x001661e0ul);
    /* 0x001661dc: lw $a0, 8($v0) */
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
    sub_0031ECC8(ctx, ram);
    // A zero result goes straight to the 0x1F4 update. A nonzero result runs the sequence that
    // uses the local buffers at sp and sp+16.
    if ((ctx->GetU64(2) == ctx->GetU64(0)))
    {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 500u));
    }
    else
    {
    ctx->SetU64(31, 0x001661f0ul);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944416u));
    sub_001E49D8(ctx, ram);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944416u));
    ctx->SetU64(31, 0x001661fcul);
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    sub_001E4848(ctx, ram);
    ctx->SetU64(31, 0x00166204ul);
    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
    sub_00248AC0(ctx, ram);
    // $s0 now holds sp+16. Its caller value is already saved at 0xB0 and comes back in the
    // epilogue.
    ctx->SetS32(16, ctx->GetS32(29) + 16);
    ctx->SetU64(31, 0x00166210ul);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    sub_00248AC0(ctx, ram);
    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
    ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
    /* 0x00166214: jal 0x154078 */
    ctx->SetU64(31, 0x00166224ul);
    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
    sub_00154078(ctx, ram);
    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
    /* 0x00166224: jal 0x1ed7e0 */
    ctx->SetU64(31, 0x00166230ul);
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    sub_001ED7E0(ctx, ram);
    /* 0x00166230: jal 0x1e2948 */
    ctx->SetU64(31, 0x00166238ul);
    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
    sub_001E2948(ctx, ram);
    /* 0x00166234: lw $v1, 0x178($s3) */
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 376u));
    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
    ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
    /* 0x00166244: jal 0x31f6a8 */
    ctx->SetU64(31, 0x00166250ul);
    /* 0x00166240: lw $a0, 8($v1) */
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
    sub_0031F6A8(ctx, ram);
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 376u));
    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
    /* 0x00166250: jal 0x31ecc8 */
    ctx->SetU64(31, 0x00166260ul);
    /* 0x00166254: lw $a0, 8($v0) */
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
    // This is a second check with the same bit-8 argument. A nonzero result returns 0 and leaves
    // *$a3 at 0.
    sub_0031ECC8(ctx, ram);
    /* 0x00166258: beqz $v0, 0x166274 */
    bool cond_0x00166258 = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    if (!cond_0x00166258)
    {
        // Both exits pass each buffer set up by sub_00248AC0 to sub_00248BE0 with 2, sp+16 first
        // and then sp.
        ctx->SetU64(31, 0x00166270ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944416u));
        sub_001E49D8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016627cul);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00166288ul);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        int flow_0x00166278 = 1;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (flow_0x00166278 != 0)
        {
            goto L_0x001663ac;
        }
    }
    ctx->SetU64(31, 0x00166298ul);
    ctx->SetS32(5, 2);
    sub_00248BE0(ctx, ram);
    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
    ctx->SetU64(31, 0x001662a4ul);
    ctx->SetS32(5, 2);
    sub_00248BE0(ctx, ram);
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 500u));
    }
    // -1 is a sentinel on both sides. A 0x1F4 of -1 is never changed. An output of -1 is not added
    // to 0x1F4 and is not written; *$a3 gets 0 instead. For example, 0x1F4 = 10 with output 5
    // gives 0x1F4 = 15 and *$a3 = 5.
    ctx->SetS32(4, -1);
    bool cond_0x0016628c = (ctx->GetU64(3) == ctx->GetU64(4));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
    if (!cond_0x0016628c)
    {
        bool cond_0x00166298 = (ctx->GetU64(2) == ctx->GetU64(4));
        // The sum is computed before the sentinel test because it sits in a delay slot, but it is
        // stored only when the output is not -1.
        ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(2)));
        if (cond_0x00166298)
        {
            goto L_0x00166520;
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 500u, ctx->GetU32(2));
    }
    // The word is reloaded because $v0 now holds the sum.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
    if (!(ctx->GetU64(2) == ctx->GetU64(4)))
    {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(2));
        goto L_0x00166524;
    }
L_0x00166520:
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(0));
L_0x00166524:
    ctx->SetU64(31, 0x001662d8ul);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944416u));
    sub_001E4998(ctx, ram);
    // This is the only path that returns 1.
    ctx->SetS32(2, 1);
L_0x001663ac:
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
    ctx->SetS32(29, ctx->GetS32(29) + 192);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
