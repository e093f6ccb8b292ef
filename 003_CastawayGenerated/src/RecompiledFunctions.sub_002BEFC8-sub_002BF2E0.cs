using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Copies fields from the record whose pointer is at 0x00510000 + 0x4F28 = 0x00514F28 into a
    /// fixed block below 0x004A0000. The mapping is +0x8 to 0x00499838, +0x28 to 0x0049983C, +0x1C
    /// to 0x00499840, +0x0 to 0x00499844, +0x4 to 0x00499848, and the byte at +0x2E to 0x0049984C.
    /// All five words are loaded before any store. A zero pointer is not tested, so the reads then
    /// come from offsets off address 0.
    /// </summary>
    public static unsafe void sub_002BEFC8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped: no register or memory is
        // changed here and OnReturn is not called.
        if (RuntimeDispatcher.CheckEntry(0x002BEFC8u, ctx, ram)) return;
        // 002BEFC8: lui $v0, 0x0051
        ctx->SetS32(2, unchecked((int)0x00510000) /* 5308416 */);
        // 002BEFCC: lui $t5, 0x004a
        ctx->SetS32(13, unchecked((int)0x004A0000) /* 4849664 */);
        // 002BEFD0: lw $v1, 0x4f28($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)20264u)));
        /* nop */;
        // 002BEFD8: lui $t2, 0x004a
        ctx->SetS32(10, unchecked((int)0x004A0000) /* 4849664 */);
        // 002BEFDC: lui $t3, 0x004a
        ctx->SetS32(11, unchecked((int)0x004A0000) /* 4849664 */);
        // 002BEFE0: lui $t4, 0x004a
        ctx->SetS32(12, unchecked((int)0x004A0000) /* 4849664 */);
        // 002BEFE4: lw $v0, 0x28($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)40u)));
        /* nop */;
        // 002BEFF0: lui $t0, 0x004a
        ctx->SetS32(8, unchecked((int)0x004A0000) /* 4849664 */);
        // 002BEFF4: lw $a3, 0x8($v1)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)8u)));
        /* nop */;
        // 002BEFFC: lui $t1, 0x004a
        ctx->SetS32(9, unchecked((int)0x004A0000) /* 4849664 */);
        // 002BF000: lw $a2, 0x1c($v1)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)28u)));
        /* nop */;
        // 002BF008: lw $a0, 0x0($v1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // 002BF00C: lw $a1, 0x4($v1)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)4u)));
        // 002BF010: sw $a3, -0x67c8($t5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(13) + unchecked((uint)(int)-0x67C8u), ctx->GetU32(7));
        // 002BF014: sw $a2, -0x67c0($t2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + unchecked((uint)(int)-0x67C0u), ctx->GetU32(6));
        // 002BF018: sw $v0, -0x67c4($t3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + unchecked((uint)(int)-0x67C4u), ctx->GetU32(2));
        // 002BF01C: sw $a0, -0x67bc($t4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + unchecked((uint)(int)-0x67BCu), ctx->GetU32(4));
        // 002BF020: sw $a1, -0x67b8($t0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + unchecked((uint)(int)-0x67B8u), ctx->GetU32(5));
        // 002BF024: lbu $v0, 0x2e($v1)
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)46u)));
        // 002BF028: sb $v0, -0x67b4($t1)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(9) + unchecked((uint)(int)-0x67B4u), (byte)(ctx->GetU32(2)));
        // 002BF02C: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        /* nop */;
    }

    /// <summary>
    /// Writes the staged block back into the record whose pointer is at 0x00514D30 + 0x1F8 =
    /// 0x00514F28. That is the same slot sub_002BEFC8 reads, and the mapping is reversed:
    /// 0x00499838 to +0x8, 0x0049983C to +0x28, 0x00499840 to +0x1C, 0x00499844 to +0x0, 0x00499848
    /// to +0x4, and the byte at 0x0049984C to +0x2E. The pointer is read from the slot again before
    /// every store, so each store goes to whatever record the slot names at that moment.
    /// </summary>
    public static unsafe void sub_002BF020(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BF020u, ctx, ram)) return;
        // 002BF020: lui $v0, 0x004a
        ctx->SetS32(2, unchecked((int)0x004A0000) /* 4849664 */);
        // 002BF024: lui $a0, 0x0051
        ctx->SetS32(4, unchecked((int)0x00510000) /* 5308416 */);
        // 002BF028: lw $a2, -0x67c8($v0)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)-0x67C8u)));
        // 002BF02C: addiu $a0, $a0, 0x4d30
        ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
        // 002BF030: lw $a1, 0x1f8($a0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + unchecked((uint)(int)504u)));
        // 002BF034: lui $v0, 0x004a
        ctx->SetS32(2, unchecked((int)0x004A0000) /* 4849664 */);
        // 002BF038: lw $t1, -0x67c0($v0)
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)-0x67C0u)));
        // 002BF03C: lui $v1, 0x004a
        ctx->SetS32(3, unchecked((int)0x004A0000) /* 4849664 */);
        // 002BF040: sw $a2, 0x8($a1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + unchecked((uint)(int)8u), ctx->GetU32(6));
        // 002BF044: lui $a3, 0x004a
        ctx->SetS32(7, unchecked((int)0x004A0000) /* 4849664 */);
        // 002BF048: lw $t0, -0x67c4($v1)
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)-0x67C4u)));
        // 002BF04C: lui $a1, 0x004a
        ctx->SetS32(5, unchecked((int)0x004A0000) /* 4849664 */);
        // 002BF050: lw $v0, 0x1f8($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + unchecked((uint)(int)504u)));
        // 002BF054: lui $t2, 0x004a
        ctx->SetS32(10, unchecked((int)0x004A0000) /* 4849664 */);
        // 002BF058: lw $a2, -0x67bc($a3)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + unchecked((uint)(int)-0x67BCu)));
        // 002BF05C: sw $t1, 0x1c($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)28u), ctx->GetU32(9));
        // 002BF060: lw $a3, -0x67b8($a1)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + unchecked((uint)(int)-0x67B8u)));
        // 002BF064: lw $v0, 0x1f8($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + unchecked((uint)(int)504u)));
        // 002BF068: sw $t0, 0x28($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)40u), ctx->GetU32(8));
        // 002BF06C: lw $v1, 0x1f8($a0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + unchecked((uint)(int)504u)));
        // 002BF070: nop
        ;
        // 002BF074: sw $a2, 0x0($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(6));
        // 002BF078: lw $v0, 0x1f8($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + unchecked((uint)(int)504u)));
        // 002BF07C: nop
        ;
        // 002BF080: sw $a3, 0x4($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)4u), ctx->GetU32(7));
        // 002BF084: lw $v1, 0x1f8($a0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + unchecked((uint)(int)504u)));
        // 002BF088: lbu $v0, -0x67b4($t2)
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(10) + unchecked((uint)(int)-0x67B4u)));
        // 002BF08C: sb $v0, 0x2e($v1)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)46u), (byte)(ctx->GetU32(2)));
        // 002BF090: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        /* nop */;
    }

    /// <summary>
    /// Turns the low byte of a1, read as a signed level s from -128 to 127, into f0 = s * 0.02 +
    /// 0.5. Here 0x3CA3D70A is the single-precision value nearest 0.02 and 0x3F000000 is 0.5. The
    /// sll/sra by 24 keeps and sign-extends only 8 bits, so a1 = 0x1FF gives s = -1. On return a1
    /// holds that byte shifted up by 24.
    /// </summary>
    public static unsafe void sub_002BF090(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BF090u, ctx, ram)) return;
        // 002BF090: sll $a1, $a1, 24
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 24));
        // 002BF094: sra $v0, $a1, 24
        ctx->SetS32(2, ctx->GetS32(5) >> 24);
        // Both arms give the same line, s * 0.02 + 0.5. Negative levels compute it as (s + 25) *
        // 0.02, with one rounding instead of two. Examples: s = -25 gives 0.0, s = -1 gives 24 *
        // 0.02 = 0.48, s = -128 gives -103 * 0.02 = -2.06.
        if (ctx->GetS64(2) < 0)
        {
            // 002BF09C: addiu $v0, $v0, 0x0019
            ctx->SetS32(2, ctx->GetS32(2) + 0x19);
        }
        else
        {
            // 002BF0A0: mtc1 $v0, $f0
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(2)));
            /* nop */;
            /* nop */;
            // 002BF0A8: cvt.s.w $f0, $f0
            ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
            // li $at, 1017315328
            ctx->SetS32(1, unchecked((int)0x3CA30000) /* 1017315328 */);
            // ori $at, $at, 0xd70a
            ctx->SetU64(1, ctx->GetU64(1) | 55050);
            // mtc1 $at, $f1
            ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
            /* nop */;
            /* nop */;
            // li $at, 1056964608
            ctx->SetS32(1, unchecked((int)0x3F000000) /* 1056964608 */);
            // mtc1 $at, $f2
            ctx->SetFpuBits(2, (uint)(ctx->GetU32(1)));
            /* nop */;
            /* nop */;
            // 002BF0D0: mul.s $f0, $f0, $f1
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            // 002BF0D4: add.s $f0, $f0, $f2
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            // 002BF0D8: jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            /* nop */;
            // On the non-negative path, s = 0 gives 0.5, s = 25 gives 1.0 and s = 127 gives 3.04.
            // Returning here keeps the negative-path multiply from running, and f1 and f2 are left
            // holding 0.02 and 0.5.
            return;
        }
        // li $at, 1017315328
        ctx->SetS32(1, unchecked((int)0x3CA30000) /* 1017315328 */);
        // ori $at, $at, 0xd70a
        ctx->SetU64(1, ctx->GetU64(1) | 55050);
        // mtc1 $at, $f1
        ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
        /* nop */;
        /* nop */;
        // 002BF144: mtc1 $v0, $f0
        ctx->SetFpuBits(0, (uint)(ctx->GetU32(2)));
        /* nop */;
        /* nop */;
        // 002BF14C: cvt.s.w $f0, $f0
        ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
        // 002BF150: mul.s $f0, $f0, $f1
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        // 002BF154: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        /* nop */;
    }

    /// <summary>
    /// Inverse of sub_002BF090. It takes a float x in f12 and returns a sign-extended byte in v0,
    /// roughly 50x - 25, so 0.5 maps back to 0. f0, f1 and f2 are overwritten.
    /// </summary>
    public static unsafe void sub_002BF0F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BF0F0u, ctx, ram)) return;
        // li $at, 1056964608
        ctx->SetS32(1, unchecked((int)0x3F000000) /* 1056964608 */);
        // mtc1 $at, $f2
        ctx->SetFpuBits(2, (uint)(ctx->GetU32(1)));
        /* nop */;
        /* nop */;
        // 002BF100: c.lt.s $f12, $f2
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[2]);
        // Below 0.5 the code after the if computes (1 - 2x) * -25 = 50x - 25 with no offset, so x
        // = 0 gives -25 and x = 0.48 gives about -1. f2 is reused here to carry 2x into that code.
        if (ctx->Cop1Condition)
        {
            // add.s $f2, $f12, $f12
            ctx->F[2] = Ps2Float.Add(ctx->F[12], ctx->F[12]);
        }
        else
        {
            // 002BF110: sub.s $f0, $f12, $f2
            ctx->F[0] = Ps2Float.Sub(ctx->F[12], ctx->F[2]);
            // li $at, 1103626240
            ctx->SetS32(1, unchecked((int)0x41C80000) /* 1103626240 */);
            // mtc1 $at, $f1
            ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
            /* nop */;
            /* nop */;
            // 002BF124: add.s $f0, $f0, $f0
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
            // 002BF128: mul.s $f0, $f0, $f1
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            // add.s $f0, $f0, $f2
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            // cvt.w.s $f1, $f0
            ctx->SetFpuBits(1, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));
            // mfc1 $v0, $f1
            ctx->SetS32(2, unchecked((int)ctx->GetFpuBits(1)));
            // sll $v0, $v0, 24
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 24));
            // sra $v0, $v0, 24
            ctx->SetS32(2, ctx->GetS32(2) >> 24);
            // jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            /* nop */;
            // From 0.5 up, the value before cvt.w.s is 2(x - 0.5) * 25 + 0.5 = 50x - 24.5. Only
            // this side adds the 0.5: x = 1.0 gives 25.5 and x = 3.0 gives 125.5. The final
            // sll/sra keeps only the low byte, so a converted 200 comes back as -56 instead of
            // being clamped.
            return;
        }
        // li $at, 1065353216
        ctx->SetS32(1, unchecked((int)0x3F800000) /* 1065353216 */);
        // mtc1 $at, $f0
        ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
        /* nop */;
        /* nop */;
        // li $at, -1043857408
        ctx->SetS32(1, unchecked((int)0xC1C80000) /* -1043857408 */);
        // mtc1 $at, $f1
        ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
        /* nop */;
        /* nop */;
        // sub.s $f0, $f0, $f2
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        // mul.s $f0, $f0, $f1
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        // cvt.w.s $f1, $f0
        ctx->SetFpuBits(1, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));
        // mfc1 $v0, $f1
        ctx->SetS32(2, unchecked((int)ctx->GetFpuBits(1)));
        // sll $v0, $v0, 24
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 24));
        // sra $v0, $v0, 24
        ctx->SetS32(2, ctx->GetS32(2) >> 24);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        /* nop */;
    }

    /// <summary>
    /// Same conversion as sub_002BF090, instruction for instruction: the low byte of a1 read as
    /// signed s, with the result s * 0.02 + 0.5 in f0.
    /// </summary>
    public static unsafe void sub_002BF168(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BF168u, ctx, ram)) return;
        // 002BF168: sll $a1, $a1, 24
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 24));
        // 002BF16C: sra $v0, $a1, 24
        ctx->SetS32(2, ctx->GetS32(5) >> 24);
        if (ctx->GetS64(2) < 0)
        {
            // 002BF174: addiu $v0, $v0, 0x0019
            ctx->SetS32(2, ctx->GetS32(2) + 0x19);
        }
        else
        {
            // 002BF178: mtc1 $v0, $f0
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(2)));
            /* nop */;
            /* nop */;
            // 002BF180: cvt.s.w $f0, $f0
            ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
            // li $at, 1017315328
            ctx->SetS32(1, unchecked((int)0x3CA30000) /* 1017315328 */);
            // ori $at, $at, 0xd70a
            ctx->SetU64(1, ctx->GetU64(1) | 55050);
            // mtc1 $at, $f1
            ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
            /* nop */;
            /* nop */;
            // li $at, 1056964608
            ctx->SetS32(1, unchecked((int)0x3F000000) /* 1056964608 */);
            // mtc1 $at, $f2
            ctx->SetFpuBits(2, (uint)(ctx->GetU32(1)));
            /* nop */;
            /* nop */;
            // 002BF1A8: mul.s $f0, $f0, $f1
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            // 002BF1AC: add.s $f0, $f0, $f2
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            // 002BF1B0: jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            /* nop */;
            return;
        }
        // li $at, 1017315328
        ctx->SetS32(1, unchecked((int)0x3CA30000) /* 1017315328 */);
        // ori $at, $at, 0xd70a
        ctx->SetU64(1, ctx->GetU64(1) | 55050);
        // mtc1 $at, $f1
        ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
        /* nop */;
        /* nop */;
        // 002BF21C: mtc1 $v0, $f0
        ctx->SetFpuBits(0, (uint)(ctx->GetU32(2)));
        /* nop */;
        /* nop */;
        // 002BF224: cvt.s.w $f0, $f0
        ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
        // 002BF228: mul.s $f0, $f0, $f1
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        // 002BF22C: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        /* nop */;
    }

    /// <summary>
    /// Same as sub_002BF0F0: f12 goes back to a sign-extended byte in v0. Below 0.5 it is 50x - 25,
    /// and from 0.5 up it is 50x - 24.5 before conversion.
    /// </summary>
    public static unsafe void sub_002BF1C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BF1C8u, ctx, ram)) return;
        // li $at, 1056964608
        ctx->SetS32(1, unchecked((int)0x3F000000) /* 1056964608 */);
        // mtc1 $at, $f2
        ctx->SetFpuBits(2, (uint)(ctx->GetU32(1)));
        /* nop */;
        /* nop */;
        // 002BF1D8: c.lt.s $f12, $f2
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[2]);
        if (ctx->Cop1Condition)
        {
            // add.s $f2, $f12, $f12
            ctx->F[2] = Ps2Float.Add(ctx->F[12], ctx->F[12]);
        }
        else
        {
            // 002BF1E8: sub.s $f0, $f12, $f2
            ctx->F[0] = Ps2Float.Sub(ctx->F[12], ctx->F[2]);
            // li $at, 1103626240
            ctx->SetS32(1, unchecked((int)0x41C80000) /* 1103626240 */);
            // mtc1 $at, $f1
            ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
            /* nop */;
            /* nop */;
            // 002BF1FC: add.s $f0, $f0, $f0
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
            // 002BF200: mul.s $f0, $f0, $f1
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            // add.s $f0, $f0, $f2
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            // cvt.w.s $f1, $f0
            ctx->SetFpuBits(1, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));
            // mfc1 $v0, $f1
            ctx->SetS32(2, unchecked((int)ctx->GetFpuBits(1)));
            // sll $v0, $v0, 24
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 24));
            // sra $v0, $v0, 24
            ctx->SetS32(2, ctx->GetS32(2) >> 24);
            // jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            /* nop */;
            return;
        }
        // li $at, 1065353216
        ctx->SetS32(1, unchecked((int)0x3F800000) /* 1065353216 */);
        // mtc1 $at, $f0
        ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
        /* nop */;
        /* nop */;
        // li $at, -1043857408
        ctx->SetS32(1, unchecked((int)0xC1C80000) /* -1043857408 */);
        // mtc1 $at, $f1
        ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
        /* nop */;
        /* nop */;
        // sub.s $f0, $f0, $f2
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        // mul.s $f0, $f0, $f1
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        // cvt.w.s $f1, $f0
        ctx->SetFpuBits(1, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));
        // mfc1 $v0, $f1
        ctx->SetS32(2, unchecked((int)ctx->GetFpuBits(1)));
        // sll $v0, $v0, 24
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 24));
        // sra $v0, $v0, 24
        ctx->SetS32(2, ctx->GetS32(2) >> 24);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        /* nop */;
    }

    /// <summary>
    /// Calls sub_00279F30 with a0 = record + 0x1D4, a1 = 0x004D0000 - 0x2F48 = 0x004CD0B8, a2 = 0,
    /// a3 = 1 and t0 = 0. Every check must find zero first: words +0x278, +0x94 and +0x26C of the
    /// record in a0, the v0 from sub_0027EDB8, then words +0x8C and +0x88 of the object whose
    /// pointer is at 0x00514D30 + 0x1EC. The first nonzero value jumps to the epilogue, and later
    /// fields are not read. s0, s1 and ra are saved in a 48-byte frame so the record pointer and
    /// 0x00514D30 survive both calls.
    /// </summary>
    public static unsafe void sub_002BF240(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BF240u, ctx, ram)) return;
        // 002BF240: addiu $sp, $sp, -48
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 002BF244: lui $v0, 0x0051
        ctx->SetS32(2, unchecked((int)0x00510000) /* 5308416 */);
        // 002BF248: sq $s0, 32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)32u), ctx->GetVec(16));
        // 002BF24C: sq $s1, 16($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)16u), ctx->GetVec(17));
        // 002BF250: addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + (ctx->GetU64(0) & 0xFFFF_FFFFu));
        // 002BF254: sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 002BF258: addiu $s1, $v0, 0x4d30
        ctx->SetS32(17, ctx->GetS32(2) + 0x4D30);
        // 002BF25C: lw $v1, 0x278($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(int)632u)));
        /* nop */;
        // 002BF264: bne $v1, $zero, 0x002BF2D0
        bool v0 = !(ctx->GetU64(3) == (ctx->GetU64(0) & 0xFFFF_FFFFu));
        // 002BF268: lw $a0, 0x1f0($s1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)(int)496u)));
        // v0 is the bne outcome for word +0x278, taken before the delay-slot load. That load runs
        // either way and sets a0 to the word at 0x00514D30 + 0x1F0 = 0x00514F20. No check in
        // between writes a0, so this is the a0 that sub_0027EDB8 receives.
        if (!v0)
        {
            // 002BF26C: lw $v0, 0x94($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(int)148u)));
            /* nop */;
            // 002BF274: bne $v0, $zero, 0x002BF2D0
            if (ctx->GetU64(2) == (ctx->GetU64(0) & 0xFFFF_FFFFu))
            {
                // 002BF278: lw $v0, 0x26c($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(int)620u)));
                /* nop */;
                // 002BF280: bne $v0, $zero, 0x002BF2D0
                if (ctx->GetU64(2) == (ctx->GetU64(0) & 0xFFFF_FFFFu))
                {
                    // 002BF288: jal sub_0027EDB8
                    ctx->SetU64(31, 2880144);
                    // Delay-slot instruction of the jal: it runs before the callee, so
                    // sub_0027EDB8 sees a1 = 54 together with the a0 loaded earlier.
                    ctx->SetS32(5, 54) /* delay slot addiu a1, zero, 0x36 */;
                    // The v0 from this call must be zero to continue. s1 is read after the call,
                    // so it has to come back unchanged, as the s registers are callee-saved in the
                    // MIPS convention.
                    sub_0027EDB8(ctx, ram);
                    // bne $v0, $zero, 0x002BF2D0
                    if (ctx->GetU64(2) == (ctx->GetU64(0) & 0xFFFF_FFFFu))
                    {
                        // 002BF29C: lw $v1, 0x1ec($s1)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)(int)492u)));
                        /* nop */;
                        // 002BF2A4: lw $v0, 0x8c($v1)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)140u)));
                        /* nop */;
                        // 002BF2AC: bne $v0, $zero, 0x002BF2D0
                        if (ctx->GetU64(2) == (ctx->GetU64(0) & 0xFFFF_FFFFu))
                        {
                            // 002BF2B0: lw $v0, 0x88($v1)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)136u)));
                            /* nop */;
                            // 002BF2B8: bne $v0, $zero, 0x002BF2D0
                            if (ctx->GetU64(2) == (ctx->GetU64(0) & 0xFFFF_FFFFu))
                            {
                                // 002BF2BC: lui $a1, 0x004d
                                ctx->SetS32(5, unchecked((int)0x004D0000) /* 5046272 */);
                                // 002BF2C0: addiu $a0, $s0, 0x1d4
                                ctx->SetS32(4, ctx->GetS32(16) + 468);
                                // 002BF2C4: addiu $a1, $a1, -0x2f48
                                ctx->SetS32(5, ctx->GetS32(5) + -12104);
                                // daddu $a2, $zero, $zero
                                ctx->SetU64(6, (ctx->GetU64(0) & 0xFFFF_FFFFu) + (ctx->GetU64(0) & 0xFFFF_FFFFu));
                                // addiu $a3, $zero, 0x0001
                                ctx->SetS32(7, 1);
                                // jal sub_00279F30
                                ctx->SetU64(31, 2880208);
                                // Delay slot: t0 is zeroed before sub_00279F30 begins, alongside
                                // the a2 = 0 and a3 = 1 set above.
                                ctx->SetU64(8, (ctx->GetU64(0) & 0xFFFF_FFFFu) + (ctx->GetU64(0) & 0xFFFF_FFFFu));
                                sub_00279F30(ctx, ram);
                            }
                        }
                    }
                }
            }
        }
        // lq $s0, 32($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)32u)));
        // lq $s1, 16($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)16u)));
        // ld $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu $sp, $sp, 48
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        /* nop */;
    }

    /// <summary>
    /// Keeps a0 in s0 and calls sub_003E0188 with the incoming a2. If the words at +0x0 and +0x1C
    /// of the record are both nonzero, it then calls sub_0027A1D0. That call gets a0 = word +0x1C,
    /// a1 = 0x004D0000 - 0x3338 = 0x004CCCC8, a3 = word +0x7C, t0 = 0, and an a2 chosen by the
    /// first call's result. A zero in either word skips the call.
    /// </summary>
    public static unsafe void sub_002BF2E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BF2E0u, ctx, ram)) return;
        // 002BF2E0: addiu $sp, $sp, -32
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 002BF2E4: sq $s0, 16($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)16u), ctx->GetVec(16));
        // 002BF2E8: sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 002BF2EC: daddu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + (ctx->GetU64(0) & 0xFFFF_FFFFu));
        // 002BF2F0: jal 0x003E0188
        ctx->SetU64(31, 2880248);
        // Delay slot: a0 is replaced by a2 before sub_003E0188 runs. That is why the incoming a0
        // has to be copied into s0 one step earlier.
        ctx->SetU64(4, ctx->GetU64(6) + (ctx->GetU64(0) & 0xFFFF_FFFFu)) /* delay slot addu a0, $a2, $zero */;
        sub_003E0188(ctx, ram);
        // 002BF2F8: nop
        /* nop */;
        // 002BF2FC: addiu $v1, $zero, 0x0001
        ctx->SetS32(3, 1);
        // bne $v0, $v1
        bool v0 = !(ctx->GetU64(2) == (ctx->GetU64(3) & 0xFFFF_FFFFu));
        // lui $v0, 0x004d
        ctx->SetS32(2, unchecked((int)0x004D0000) /* 5046272 */);
        // Only a v0 of exactly 1 takes this branch; 0 or any other value goes to the else. The
        // comparison is captured before the delay-slot lui overwrites v0.
        if (!v0)
        {
            // lw $v1, 0x0($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // beq $v1, $zero
            bool v1 = ctx->GetU64(3) == (ctx->GetU64(0) & 0xFFFF_FFFFu);
            // addiu $a1, $v0, -0x3338
            ctx->SetS32(5, ctx->GetS32(2) + -13112);
            // a1 is set in the delay slot, so it changes even when the word at +0x0 is zero and no
            // call follows.
            if (!v1)
            {
                // lw $a0, 0x1c($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(int)28u)));
                // beq $a0, $zero
                bool a0z = ctx->GetU64(4) == (ctx->GetU64(0) & 0xFFFF_FFFFu);
                // lui $a2, 0x788d
                ctx->SetS32(6, unchecked((int)0x788D0000) /* 2022506496 */);
                // a2 becomes 0x788D4620 here, while the else side passes 0x8D366486. That value is
                // the only difference between the two calls.
                if (!a0z)
                {
                    // lw $a3, 0x7c($s0)
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(int)124u)));
                    // ori $a2, $a2, 0x4620
                    ctx->SetU64(6, ctx->GetU64(6) | 0x00004620u);
                    // jal 0x0027A1D0
                    ctx->SetU64(31, 2880300);
                    // Delay slot: t0 is zeroed before sub_0027A1D0 starts.
                    ctx->SetU64(8, (ctx->GetU64(0) & 0xFFFF_FFFFu) + (ctx->GetU64(0) & 0xFFFF_FFFFu));
                    sub_0027A1D0(ctx, ram);
                }
            }
        }
        else
        {
            // lw $v1, 0x0($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // beq $v1, $zero
            bool b3 = ctx->GetU64(3) == (ctx->GetU64(0) & 0xFFFF_FFFFu);
            // addiu $a1, $v0, -0x3338
            ctx->SetS32(5, ctx->GetS32(2) + -13112);
            // Same two zero checks as the branch above; only the a2 value passed on differs.
            if (!b3)
            {
                // lw $a0, 0x1c($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(int)28u)));
                // beq $a0, $zero
                if (!(ctx->GetU64(4) == (ctx->GetU64(0) & 0xFFFF_FFFFu)))
                {
                    // lui $a2, 0x8d36
                    ctx->SetS32(6, unchecked((int)0x8D360000) /* -1925840896 */);
                    // lw $a3, 0x7c($s0)
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(int)124u)));
                    // ori $a2, $a2, 0x6486
                    ctx->SetU64(6, ctx->GetU64(6) | 0x00006486u);
                    // jal 0x0027A1D0
                    ctx->SetU64(31, 2880352);
                    ctx->SetU64(8, (ctx->GetU64(0) & 0xFFFF_FFFFu) + (ctx->GetU64(0) & 0xFFFF_FFFFu));
                    sub_0027A1D0(ctx, ram);
                }
            }
        }
        // lq $s0, 16($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)16u)));
        // ld $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu $sp, $sp, 32
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        /* nop */;
    }
}
