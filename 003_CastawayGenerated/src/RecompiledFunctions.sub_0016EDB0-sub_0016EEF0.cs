using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Clamps the floats at a1[0] and a1[1] into a margin derived from two counters, then
        /// writes a table value to a1[2]. a0 is an object pointer and a2 an optional pointer to a
        /// scale float. For the third value, the word at 0x514EA8 is a pointer whose +0x3C field n
        /// selects entry n-1 of the 4-byte float table at 0x491FF0, so n = 1 selects the first
        /// entry. Register restores are interleaved with those last loads, and the $s2 reload must
        /// stay after the final store through $s2.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_0016EDB0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the whole body is skipped, including the stack
            // adjustment, so ctx and ram are left as they were.
            if (RuntimeDispatcher.CheckEntry(0x0016EDB0u, ctx, ram)) return;

            // 0x0016EDB0: addiu $sp, $sp, -0x60
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            // 0x0016EDB4: sq $s0, 0x40($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16));
            // 0x0016EDB8: sq $s3, 0x10($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(19));
            // 0x0016EDBC: lui, dest=$s0, hi=0x51
            ctx->SetS32(16, 5308416);
            // 0x0016EDC0: daddu $s3, $a0, $zero
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            // 0x0016EDC4: sq $s1, 0x30($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17));
            // 0x0016EDC8: sq $s2, 0x20($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(18));
            // 0x0016EDCC: daddu $s1, $a2, $zero
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            // 0x0016EDD0: lw $a0, -0x5960($s0)
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4294944416u)))));
            // 0x0016EDD4: swc1 $f21, 0x58($sp)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 88u), ctx->GetFpuBits(21));
            // 0x0016EDD8: swc1 $f20, 0x50($sp)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetFpuBits(20));
            // 0x0016EDDC: sd $ra, 0x0($sp)
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
            // 0x0016EDE0: jal $0x001E4380
            ctx->SetU64(31, 0x0016EDE8ul);
            // 0x0016EDE4: daddu $s2, $a1, $zero
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            // The delay-slot copy of $a1 into $s2 runs before the call, as on the processor. The
            // callee receives the word loaded from 0x50A6A0 in $a0 and may clobber $a0-$a3, so $a1
            // survives only in $s2.
            sub_001E4380(ctx, ram);
            // 0x0016EDE8: lui, dest=$at, hi=0x3f80
            ctx->SetS32(1, 1065353216);
            // 0x0016EDEC: mtc1 $at, $f20
            ctx->SetFpuBits(20, ctx->GetU32(1));
            // 0x0016EDF0: mtc1 $v0, $f0
            ctx->SetFpuBits(0, ctx->GetU32(2));
            // 0x0016EDF4: cvt.s.w $f0, $f0
            ctx->F[0] = Ps2Float.CvtSW(unchecked((int)(ctx->GetFpuBits(0))));
            // 0x0016EDF8: lw $a0, -0x5960($s0)
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4294944416u)))));
            // 0x0016EE00: jal $0x001E4378
            ctx->SetU64(31, 0x0016EE08ul);
            // 0x0016EE04: sub.s $f21, $f0, $f20
            ctx->F[21] = Ps2Float.Sub(ctx->F[0], ctx->F[20]);
            // $f21 holds the first result minus 1.0 (0x3F800000) before this second call on the
            // same word. $f21 is callee-saved, which is why it was spilled to the frame at 0x58.
            sub_001E4378(ctx, ram);
            // 0x0016EE08: mtc1 $v0, $f0
            ctx->SetFpuBits(0, ctx->GetU32(2));
            // 0x0016EE0C: cvt.s.w $f0, $f0
            ctx->F[0] = Ps2Float.CvtSW(unchecked((int)(ctx->GetFpuBits(0))));
            // 0x0016EE10: beq $s1, $zero, 0x0016EE24
            bool branch0 = ctx->GetU64(17) == ctx->GetU64(0);
            // 0x0016EE14: sub.s $f5, $f0, $f20
            ctx->F[5] = Ps2Float.Sub(ctx->F[0], ctx->F[20]);
            // The scale s comes from *a2 when a2 is nonzero, otherwise from the float at a0+0x138.
            // $f5, the second result minus 1.0, is computed in the branch delay slot, so it is set
            // on both paths.
            if (!branch0)
            {
                // 0x0016EE18: lwc1 $f1, 0x0($s1)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            }
            else
            {
                // 0x0016EE24: lwc1 $f1, 0x138($s3)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 312u)));
            }
            // 0x0016EE2C: mul.s $f0, $f1, $f21
            ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[21]);
            // 0x0016EE30: lui, dest=$at, hi=0x3f80
            ctx->SetS32(1, 1065353216);
            // 0x0016EE34: mtc1 $at, $f2
            ctx->SetFpuBits(2, ctx->GetU32(1));
            // 0x0016EE38: mul.s $f1, $f1, $f5
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
            // 0x0016EE3C: lwc1 $f3, 0x0($s2)
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            // 0x0016EE40: sub.s $f4, $f21, $f0
            ctx->F[4] = Ps2Float.Sub(ctx->F[21], ctx->F[0]);
            // 0x0016EE44: add.s $f0, $f0, $f2
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            // 0x0016EE48: add.s $f6, $f1, $f2
            ctx->F[6] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
            // 0x0016EE4C: c.le.s $f0, $f3
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[3]);
            // 0x0016EE50: bc1f 0x0016EE74
            bool branch1 = !ctx->Cop1Condition;
            // 0x0016EE54: sub.s $f1, $f5, $f1
            ctx->F[1] = Ps2Float.Sub(ctx->F[5], ctx->F[1]);
            // Both bounds exist before this test: low = s*W+1 in $f0 and high = W-s*W in $f4,
            // where W is the first result minus 1. Example: result 640 and s 0.1 give W 639, low
            // 64.9, high 575.1. A value below low leaves $f0 = low.
            if (!branch1)
            {
                // 0x0016EE5C: c.le.s $f3, $f4
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[3], ctx->F[4]);
                // 0x0016EE60: bc1f 0x0016EE70
                bool branch2 = !ctx->Cop1Condition;
                // 0x0016EE64: mov.s $f0, $f4
                ctx->SetFpuBits(0, ctx->GetFpuBits(4));
                // The move of high into $f0 sits in the delay slot, so a value above high yields
                // high, and only low <= x <= high keeps x. If low exceeds high, every x at or
                // above low becomes high.
                if (!branch2)
                {
                    // 0x0016EE6C: mov.s $f0, $f3
                    ctx->SetFpuBits(0, ctx->GetFpuBits(3));
                }
            }
            // 0x0016EE74: lwc1 $f2, 0x4($s2)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));
            // 0x0016EE78: addiu $v0, $s2, 0x4
            ctx->SetS32(2, ctx->GetS32(18) + 4);
            // 0x0016EE7C: c.le.s $f6, $f2
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[6], ctx->F[2]);
            // 0x0016EE80: bc1f 0x0016EEA4
            bool branch3 = !ctx->Cop1Condition;
            // 0x0016EE84: swc1 $f0, 0x0($s2)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)), ctx->GetFpuBits(0));
            // The clamped first coordinate is stored to a1[0] in the delay slot whichever way this
            // goes. The second coordinate follows the same rule with $f6 = s*H+1 and $f1 = H-s*H,
            // where H is the second result minus 1, and is written through $v0 = a1+4.
            if (!branch3)
            {
                // 0x0016EE8C: c.le.s $f2, $f1
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
                // 0x0016EE90: bc1f 0x0016EEA8
                bool branch4 = !ctx->Cop1Condition;
                // 0x0016EE94: mov.s $f0, $f1
                ctx->SetFpuBits(0, ctx->GetFpuBits(1));
                if (!branch4)
                {
                    // 0x0016EE9C: mov.s $f0, $f2
                    ctx->SetFpuBits(0, ctx->GetFpuBits(2));
                }
            }
            else
            {
                // 0x0016EEA4: mov.s $f0, $f6
                ctx->SetFpuBits(0, ctx->GetFpuBits(6));
            }
            // 0x0016EEA8: swc1 $f0, 0x0($v0)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetFpuBits(0));
            // 0x0016EEAC: lui, dest=$v1, hi=0x49
            ctx->SetS32(3, 4784128);
            // 0x0016EEB0: lui, dest=$v0, hi=0x51
            ctx->SetS32(2, 5308416);
            // 0x0016EEB4: addiu $v1, $v1, 0x1ff0
            ctx->SetS32(3, ctx->GetS32(3) + 8176);
            // 0x0016EEB8: lw $a0, 0x4ea8($v0)
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20136u)))));
            // 0x0016EEBC: lq $s0, 0x40($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            // 0x0016EEC0: lw $v0, 0x3c($a0)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 60u)))));
            // 0x0016EEC4: lq $s1, 0x30($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            // 0x0016EEC8: addiu $v0, $v0, -0x1
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            // 0x0016EECC: lq $s3, 0x10($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
            // 0x0016EED0: sll, dest=$v0, src=$v0, sa=0x2
            ctx->SetS32(2, unchecked((int)(ctx->GetU32(2))) << 2);
            // 0x0016EED4: ld $ra, 0x0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
            // 0x0016EED8: addu $v0, $v0, $v1
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            // 0x0016EEDC: lwc1 $f21, 0x58($sp)
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 88u)));
            // 0x0016EEE0: lwc1 $f0, 0x0($v0)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
            // 0x0016EEE4: lwc1 $f20, 0x50($sp)
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80u)));
            // 0x0016EEE8: swc1 $f0, 0x8($s2)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 8u), ctx->GetFpuBits(0));
            // lq $s2, 0x20($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            // addiu $sp, $sp, 0x60
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            // jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            // $ra and $sp are already restored when OnReturn receives $ra, matching the jr $ra.
            return;
        }
        /// <summary>
        /// Writes three floats at a0 and returns a0 in $v0; $f12 is a scale s. The object comes
        /// from sub_0034A420 with a0 = 0x514D30, and a zero result yields (0, 0, 0). Otherwise the
        /// output is (pos.x - s*d.x, pos.y - s*d.y, 0), where pos is the three floats at
        /// object+0x280 and d the three floats sub_0011D0B8 leaves at sp+0x30. Z is written as zero
        /// because sp+0x58 is cleared before it is read. Example: pos (10, 20, 5), d (2, -4, 7) and
        /// s 0.5 give (9, 22, 0).
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_0016EEF0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped, including the frame setup and the
            // writes through a0.
            if (RuntimeDispatcher.CheckEntry(0x0016EEF0u, ctx, ram)) return;

            // 0x0016EEF0: addiu $sp, $sp, -0xb0
            ctx->SetS32(29, ctx->GetS32(29) + -176);
            // 0x0016EEF4: sq $s0, 0x90($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(16));
            // 0x0016EEF8: daddu $s0, $a0, $zero
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // 0x0016EEFC: swc1 $f20, 0xa0($sp)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetFpuBits(20));
            // 0x0016EF00: lui, dest=$a0, hi=0x51
            ctx->SetS32(4, 5308416);
            // 0x0016EF04: sd $ra, 0x80($sp)
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetU64(31));
            // 0x0016EF08: mov.s $f20, $f12
            ctx->SetFpuBits(20, ctx->GetFpuBits(12));
            // 0x0016EF0C: jal $0x0034A420
            ctx->SetU64(31, 0x0016EF14ul);
            // 0x0016EF10: addiu $a0, $a0, 0x4d30
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            // $a0 is completed in the delay slot before the call. The scale was moved from $f12 to
            // callee-saved $f20, so it survives both calls.
            sub_0034A420(ctx, ram);
            // 0x0016EF14: daddu $a1, $v0, $zero
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            // 0x0016EF18: beq $a1, $zero, 0x0016EF88
            bool branch5 = ctx->GetU64(5) == ctx->GetU64(0);
            // A nonzero $v0 is used as the object pointer. The position at +0x280 is copied to
            // sp+0..8 before the next call, because $a1 is then repointed to object+0xE0 and
            // caller-saved registers need not survive.
            if (!branch5)
            {
                // lwc1 $f1, 0x280($a1)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 640u)));
                // addiu $v0, $a1, 0x280
                ctx->SetS32(2, ctx->GetS32(5) + 640);
                // addiu $a1, $a1, 0xe0
                ctx->SetS32(5, ctx->GetS32(5) + 224);
                // addiu $a0, $sp, 0x10
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                // swc1 $f1, 0x0($sp)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetFpuBits(1));
                // lwc1 $f0, 0x4($v0)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4u)));
                // swc1 $f0, 0x4($sp)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetFpuBits(0));
                // lwc1 $f1, 0x8($v0)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8u)));
                // jal $0x0011D0B8
                ctx->SetU64(31, 0x0016EF54ul);
                // swc1 $f1, 0x8($sp)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetFpuBits(1));
                // The callee gets $a0 = sp+0x10 as its output buffer and $a1 = object+0xE0; the
                // offset is read back from sp+0x30..0x38, which is offset 0x20 in that buffer.
                // Each ldl/ldr and sdl/sdr pair together moves one possibly unaligned 8-byte
                // value, and splitting a pair leaves $v0 only partly filled.
                sub_0011D0B8(ctx, ram);
                // ldl $v0, 0x37($sp)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 55u));
                // ldr $v0, 0x30($sp)
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 48u));
                // lw $v1, 0x38($sp)
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 56u)))));
                // sdl $v0, 0x57($sp)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 87u));
                // sdr $v0, 0x50($sp)
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 80u));
                // sw $v1, 0x58($sp)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 88u), ctx->GetU32(3));
                // lwc1 $f0, 0x58($sp)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 88u)));
                // lwc1 $f1, 0x50($sp)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80u)));
                // lwc1 $f2, 0x54($sp)
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 84u)));
                // neg.s $f0, $f0
                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                // neg.s $f1, $f1
                ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
                // neg.s $f2, $f2
                ctx->F[2] = Ps2Float.Neg(ctx->F[2]);
                // swc1 $f0, 0x68($sp)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 104u), ctx->GetFpuBits(0));
                // swc1 $f1, 0x60($sp)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetFpuBits(1));
                // swc1 $f2, 0x64($sp)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 100u), ctx->GetFpuBits(2));
                // ldl $v0, 0x67($sp)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 103u));
                // ldr $v0, 0x60($sp)
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 96u));
                // lw $v1, 0x68($sp)
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 104u)))));
                // sdl $v0, 0x57($sp)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 87u));
                // sdr $v0, 0x50($sp)
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 80u));
                // sw $v1, 0x58($sp)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 88u), ctx->GetU32(3));
                // sw $zero, 0x58($sp)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 88u), ctx->GetU32(0));
                // lwc1 $f0, 0x50($sp)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80u)));
                // lwc1 $f1, 0x54($sp)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 84u)));
                // mul.s $f0, $f0, $f20
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                // lwc1 $f3, 0x0($sp)
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
                // mul.s $f1, $f1, $f20
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
                // lwc1 $f2, 0x4($sp)
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
                // lwc1 $f4, 0x58($sp)
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 88u)));
                // swc1 $f0, 0x70($sp)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetFpuBits(0));
                // add.s $f3, $f3, $f0
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                // add.s $f2, $f2, $f1
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                // swc1 $f4, 0x8($s0)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), ctx->GetFpuBits(4));
                // swc1 $f1, 0x74($sp)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 116u), ctx->GetFpuBits(1));
                // swc1 $f3, 0x0($s0)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetFpuBits(3));
                // swc1 $f2, 0x4($s0)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), ctx->GetFpuBits(2));
                // swc1 $f4, 0x78($sp)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 120u), ctx->GetFpuBits(4));
                // swc1 $f3, 0x60($sp)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetFpuBits(3));
                // swc1 $f2, 0x64($sp)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 100u), ctx->GetFpuBits(2));
                // swc1 $f4, 0x68($sp)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 104u), ctx->GetFpuBits(4));
            }
            else
            {
                // 0x0016EF88: sw $zero, 0x0($s0)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(0));
                // sw $zero, 0x4($s0)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), ctx->GetU32(0));
                // sw $zero, 0x8($s0)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), ctx->GetU32(0));
            }
            // daddu $v0, $s0, $zero
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            // ld $ra, 0x80($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 128u)));
            // lq $s0, 0x90($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
            // lwc1 $f20, 0xa0($sp)
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 160u)));
            // addiu $sp, $sp, 0xb0
            ctx->SetS32(29, ctx->GetS32(29) + 176);
            // jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            // $v0 holds the output pointer on both paths, including the zero-filled one.
            return;
        }
    }
}
