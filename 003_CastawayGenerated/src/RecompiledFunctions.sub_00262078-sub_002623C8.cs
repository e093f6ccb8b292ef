using System;
using System.Numerics;
using System.Runtime;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;

#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CS0164 // This label has not been referenced
#pragma warning disable CS8981 // Type name only contains lowercase ASCII characters

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Returns in f0 the float at r4 times 3 times the cached constant 1/(2*sqrt(6)), about
        /// 0.6124 times the input. Example: 2.0 gives about 1.2247. Nothing is written back to
        /// memory.
        /// </summary>
        public static void sub_00262078(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports this entry as handled, the whole body is skipped,
            // including the OnReturn call.
            if (RuntimeDispatcher.CheckEntry(0x00262078u, ctx, ram))
            {
                return;
            }
            // addiu       r5, r0, 0x00510000
            ctx->SetS32(5, 0x00510000);
            // lw          r2, 0x12AC(r5)
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 0x000012ACu));
            // bne         r2, r0
            {
                // The flag at 0x005112AC is tested before the delay-slot load of r3 runs. r3 must
                // be set on both paths because the cached value is read through it afterwards.
                bool _cond = ctx->GetU64(2) != ctx->GetU64(0);
                // addiu       r3, r0, 0x00510000
                ctx->SetS32(3, 0x00510000);
                // First use only: compute 1/(2*sqrt(6.0)), about 0.2041, and set the flag to 1.
                // Later calls, whether from this routine or from the two below that share the same
                // flag and slot, only read 0x005112A8.
                if (!_cond)
                {
                    // lui         r1, 0x40C0
                    ctx->SetS32(1, 0x40C00000);
                    // mtc1        r1, f0
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    // sqrt.s      f0, f0
                    ctx->F[0] = Sqrt(ctx->F[0]);
                    // add.s       f0, f0, f0
                    ctx->F[0] = Add(ctx->F[0], ctx->F[0]);
                    // lui         r1, 0x3F80
                    ctx->SetS32(1, 0x3F800000);
                    // mtc1        r1, f1
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    // addiu       r2, r0, 0x00000001
                    ctx->SetS32(2, 0x00000001);
                    // sw          r2, 0x12AC(r5)
                    Write32(ctx, ram, ctx->GetU32(5) + 0x000012ACu, ctx->GetU32(2));
                    // div.s       f1, f1, f0
                    ctx->F[1] = Div(ctx->F[1], ctx->F[0]);
                    // swc1        f1, 0x12A8(r3)
                    Write32(ctx, ram, ctx->GetU32(3) + 0x000012A8u, ctx->GetFpuBits(1));
                }
            }
            // lwc1        f0, 0x0000(r4)
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(4)));
            // lwc1        f1, 0x12A8(r3)
            ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(3) + 0x000012A8u));
            // lui         r1, 0x4040
            ctx->SetS32(1, 0x40400000);
            // mtc1        r1, f2
            ctx->SetFpuBits(2, ctx->GetU32(1));
            // mul.s       f0, f0, f1
            ctx->F[0] = Mul(ctx->F[0], ctx->F[1]);
            // mul.s       f0, f0, f2
            ctx->F[0] = Mul(ctx->F[0], ctx->F[2]);
            // jr          ra
            // nop
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            // The result is returned in f0 only.
            return;
        }

        /// <summary>
        /// Fills three floats at r4: [0] = *r6 * 0.1875, [4] = *r7 * 3 * cached constant, [8] = *r5
        /// * 0.1875. Returns r4 in r2. Example: *r6 = 8.0 gives 1.5 at [0].
        /// </summary>
        public static void sub_002620E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002620E8u, ctx, ram))
            {
                return;
            }
            // lwc1        f0, 0x0000(r6)
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(6)));
            // addiu       r3, r0, 0x00510000
            ctx->SetS32(3, 0x00510000);
            // addiu       r6, r0, 0x00510000
            ctx->SetS32(6, 0x00510000);
            // lui         r1, 0x3E40
            ctx->SetS32(1, 0x3E400000);
            // mtc1        r1, f5
            ctx->SetFpuBits(5, ctx->GetU32(1));
            // lw          r2, 0x12AC(r6)
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 0x000012ACu));
            // mul.s       f4, f0, f5
            ctx->F[4] = Mul(ctx->F[0], ctx->F[5]);
            // bne         r2, r0
            {
                // *r6 is loaded into f0 before r6 is reused as the flag base. Moving that load
                // below the reassignment would read the flag area instead.
                bool _cond = ctx->GetU64(2) != ctx->GetU64(0);
                // f4 and f5 are computed before this block and not touched by it, so the first
                // output and the 0.1875 factor survive initialization.
                if (!_cond)
                {
                    // lui         r1, 0x40C0
                    ctx->SetS32(1, 0x40C00000);
                    // mtc1        r1, f0
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    // sqrt.s      f0, f0
                    ctx->F[0] = Sqrt(ctx->F[0]);
                    // add.s       f0, f0, f0
                    ctx->F[0] = Add(ctx->F[0], ctx->F[0]);
                    // lui         r1, 0x3F80
                    ctx->SetS32(1, 0x3F800000);
                    // mtc1        r1, f1
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    // addiu       r2, r0, 0x00000001
                    ctx->SetS32(2, 0x00000001);
                    // sw          r2, 0x12AC(r6)
                    Write32(ctx, ram, ctx->GetU32(6) + 0x000012ACu, ctx->GetU32(2));
                    // div.s       f1, f1, f0
                    ctx->F[1] = Div(ctx->F[1], ctx->F[0]);
                    // swc1        f1, 0x12A8(r3)
                    Write32(ctx, ram, ctx->GetU32(3) + 0x000012A8u, ctx->GetFpuBits(1));
                }
            }
            // lwc1        f1, 0x0000(r7)
            ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(7)));
            // addu        r2, r4, r0
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            // lwc1        f2, 0x12A8(r3)
            ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(3) + 0x000012A8u));
            // lwc1        f0, 0x0000(r5)
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(5)));
            // mul.s       f1, f1, f2
            ctx->F[1] = Mul(ctx->F[1], ctx->F[2]);
            // lui         r1, 0x4040
            ctx->SetS32(1, 0x40400000);
            // mtc1        r1, f3
            ctx->SetFpuBits(3, ctx->GetU32(1));
            // mul.s       f0, f0, f5
            ctx->F[0] = Mul(ctx->F[0], ctx->F[5]);
            // swc1        f4, 0x0000(r4)
            Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(4));
            // mul.s       f1, f1, f3
            ctx->F[1] = Mul(ctx->F[1], ctx->F[3]);
            // swc1        f0, 0x0008(r4)
            Write32(ctx, ram, ctx->GetU32(4) + 0x00000008u, ctx->GetFpuBits(0));
            // swc1        f1, 0x0004(r4)
            Write32(ctx, ram, ctx->GetU32(4) + 0x00000004u, ctx->GetFpuBits(1));
            // jr          ra
            // nop
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Same layout as sub_002620E8, but [0] and [8] come from the signed integers at r5+4 and
        /// r5, converted to float before scaling by 0.1875. The middle output is the float at r6
        /// times 3 times the cached constant. Example: integer 16 at r5+4 gives 3.0 at [0].
        /// </summary>
        public static void sub_00262170(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00262170u, ctx, ram))
            {
                return;
            }
            // lwc1        f0, 0x0004(r5)
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(5) + 0x00000004u));
            // cvt.s.w     f0, f0
            ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
            // lui         r1, 0x3E40
            ctx->SetS32(1, 0x3E400000);
            // mtc1        r1, f5
            ctx->SetFpuBits(5, ctx->GetU32(1));
            // addiu       r7, r0, 0x00510000
            ctx->SetS32(7, 0x00510000);
            // addiu       r3, r0, 0x00510000
            ctx->SetS32(3, 0x00510000);
            // lw          r2, 0x12AC(r7)
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7) + 0x000012ACu));
            // mul.s       f4, f0, f5
            ctx->F[4] = Mul(ctx->F[0], ctx->F[5]);
            // bne         r2, r0
            {
                bool _cond = ctx->GetU64(2) != ctx->GetU64(0);
                // cvt.s.w treats the loaded words as signed, so negative integers give negative
                // outputs.
                if (!_cond)
                {
                    // lui         r1, 0x40C0
                    ctx->SetS32(1, 0x40C00000);
                    // mtc1        r1, f0
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    // sqrt.s      f0, f0
                    ctx->F[0] = Sqrt(ctx->F[0]);
                    // add.s       f0, f0, f0
                    ctx->F[0] = Add(ctx->F[0], ctx->F[0]);
                    // lui         r1, 0x3F80
                    ctx->SetS32(1, 0x3F800000);
                    // mtc1        r1, f1
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    // addiu       r2, r0, 0x00000001
                    ctx->SetS32(2, 0x00000001);
                    // sw          r2, 0x12AC(r7)
                    Write32(ctx, ram, ctx->GetU32(7) + 0x000012ACu, ctx->GetU32(2));
                    // div.s       f1, f1, f0
                    ctx->F[1] = Div(ctx->F[1], ctx->F[0]);
                    // swc1        f1, 0x12A8(r3)
                    Write32(ctx, ram, ctx->GetU32(3) + 0x000012A8u, ctx->GetFpuBits(1));
                }
            }
            // lwc1        f0, 0x0000(r6)
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(6)));
            // lwc1        f1, 0x0000(r5)
            ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(5)));
            // cvt.s.w     f1, f1
            ctx->F[1] = CvtSW((int)ctx->GetFpuBits(1));
            // lwc1        f2, 0x12A8(r3)
            ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(3) + 0x000012A8u));
            // addu        r2, r4, r0
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            // lui         r1, 0x4040
            ctx->SetS32(1, 0x40400000);
            // mtc1        r1, f3
            ctx->SetFpuBits(3, ctx->GetU32(1));
            // mul.s       f0, f0, f2
            ctx->F[0] = Mul(ctx->F[0], ctx->F[2]);
            // swc1        f4, 0x0000(r4)
            Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(4));
            // mul.s       f1, f1, f5
            ctx->F[1] = Mul(ctx->F[1], ctx->F[5]);
            // mul.s       f0, f0, f3
            ctx->F[0] = Mul(ctx->F[0], ctx->F[3]);
            // swc1        f1, 0x0008(r4)
            Write32(ctx, ram, ctx->GetU32(4) + 0x00000008u, ctx->GetFpuBits(1));
            // swc1        f0, 0x0004(r4)
            Write32(ctx, ram, ctx->GetU32(4) + 0x00000004u, ctx->GetFpuBits(0));
            // jr          ra
            // nop
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Scales the floats at r5+8 and r5+0 by 16/3 (bits 0x40AAAAAB, about 5.3333). Each value,
        /// moved 0.5 away from zero, goes to sub_0035D528 when negative or sub_0035D708 otherwise.
        /// Both results are converted to int and stored as a pair at r4: [0] from r5+8, [4] from
        /// r5+0. The float at r5+4 is never read. The pair is staged on the stack and copied with
        /// ldl/ldr and sdl/sdr, so r4 need not be 8-byte aligned. Returns r4 in r2. Example: 1.5 at
        /// r5+8 becomes 8.0, so 8.5 is passed on.
        /// </summary>
        public static void sub_00262200(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00262200u, ctx, ram))
            {
                return;
            }
            // addiu       r29, r29, 0xFFB0
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            // lui         r1, 0x40AA
            ctx->SetS32(1, 0x40AA0000);
            // ori         r1, r1, 0xAAAB
            ctx->SetU64(1, ctx->GetU64(1) | 0x0000AAABUL);
            // mtc1        r1, f2
            ctx->SetFpuBits(2, ctx->GetU32(1));
            // sq          r16, 0x0030(r29)
            Write128(ctx, ram, ctx->GetU32(29) + 0x00000030u, ctx->GetVec(16));
            // sq          r17, 0x0020(r29)
            Write128(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetVec(17));
            // addu        r16, r5, r0
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            // swc1        f20, 0x0040(r29)
            Write32(ctx, ram, ctx->GetU32(29) + 0x00000040u, ctx->GetFpuBits(20));
            // sd          r31, 0x0010(r29)
            Write64(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetU64(31));
            // mtc1        r0, f0
            ctx->SetFpuBits(0, ctx->GetU32(0));
            // lwc1        f1, 0x0008(r16)
            ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(16) + 0x00000008u));
            // mul.s       f20, f1, f2
            ctx->F[20] = Mul(ctx->F[1], ctx->F[2]);
            // c.lt.s      f20, f0
            ctx->Cop1Condition = CompareLt(ctx->F[20], ctx->F[0]);
            // bc1f
            {
                // The condition is latched before the delay-slot copy of r4 into r17 runs, so r17
                // holds the output pointer on both paths.
                bool _cond = ctx->Cop1Condition;
                // addu        r17, r4, r0
                ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
                // Only a strictly negative value takes this path. Exactly zero goes to the else
                // path and gets +0.5.
                if (_cond)
                {
                    // lui         r1, 0x3F00
                    ctx->SetS32(1, 0x3F000000);
                    // mtc1        r1, f12
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    // jal         0x0035D528
                    // sub.s       f12, f20, f12
                    ctx->SetU64(31, 0x00262250UL);
                    // f12 is the argument and is set in the jal delay slot, so it must be written
                    // before the call.
                    ctx->F[12] = Sub(ctx->F[20], ctx->F[12]);
                    // The result comes back in f0 and is moved to f20, which this routine saves
                    // and restores, so it survives the second call.
                    sub_0035D528(ctx, ram);
                    // mov.s       f20, f0
                    ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                }
                else
                {
                    // lui         r1, 0x3F00
                    ctx->SetS32(1, 0x3F000000);
                    // mtc1        r1, f12
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    // jal         0x0035D708
                    // add.s       f12, f20, f12
                    ctx->SetU64(31, 0x00262268UL);
                    ctx->F[12] = Add(ctx->F[20], ctx->F[12]);
                    sub_0035D708(ctx, ram);
                    // mov.s       f20, f0
                    ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                }
            }
            // lwc1        f0, 0x0000(r16)
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16)));
            // lui         r1, 0x40AA
            ctx->SetS32(1, 0x40AA0000);
            // ori         r1, r1, 0xAAAB
            ctx->SetU64(1, ctx->GetU64(1) | 0x0000AAABUL);
            // mtc1        r1, f1
            ctx->SetFpuBits(1, ctx->GetU32(1));
            // mtc1        r0, f2
            ctx->SetFpuBits(2, ctx->GetU32(0));
            // mul.s       f0, f0, f1
            ctx->F[0] = Mul(ctx->F[0], ctx->F[1]);
            // c.lt.s      f0, f2
            ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[2]);
            // bc1f
            {
                bool _cond = ctx->Cop1Condition;
                // The second result stays in f0 and is converted straight after, with no further
                // call in between.
                if (_cond)
                {
                    // lui         r1, 0x3F00
                    ctx->SetS32(1, 0x3F000000);
                    // mtc1        r1, f12
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    // jal         0x0035D528
                    // sub.s       f12, f0, f12
                    ctx->SetU64(31, 0x002622A4UL);
                    ctx->F[12] = Sub(ctx->F[0], ctx->F[12]);
                    sub_0035D528(ctx, ram);
                }
                else
                {
                    // lui         r1, 0x3F00
                    ctx->SetS32(1, 0x3F000000);
                    // mtc1        r1, f12
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    // jal         0x0035D708
                    // add.s       f12, f0, f12
                    ctx->SetU64(31, 0x002622BCUL);
                    ctx->F[12] = Add(ctx->F[0], ctx->F[12]);
                    sub_0035D708(ctx, ram);
                }
            }
            // cvt.w.s     f1, f20
            ctx->SetFpuBits(1, (uint)CvtWS(ctx->F[20]));
            // swc1        f1, 0x0000(r29)
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
            // lq          r16, 0x0030(r29)
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x00000030u));
            // cvt.w.s     f1, f0
            ctx->SetFpuBits(1, (uint)CvtWS(ctx->F[0]));
            // swc1        f1, 0x0004(r29)
            Write32(ctx, ram, ctx->GetU32(29) + 0x00000004u, ctx->GetFpuBits(1));
            // addu        r2, r17, r0
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            // ldl         r3, 0x0007(r29)
            LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 0x00000007u);
            // ldr         r3, 0x0000(r29)
            LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
            // sdl         r3, 0x0007(r17)
            StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 0x00000007u);
            // sdr         r3, 0x0000(r17)
            StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17));
            // lq          r17, 0x0020(r29)
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 0x00000020u));
            // ld          r31, 0x0010(r29)
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0x00000010u));
            // lwc1        f20, 0x0040(r29)
            ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29) + 0x00000040u));
            // addiu       r29, r29, 0x0050
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            // jr          r31
            // nop
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Loads the signed integer r5 as a float and sets the factors 0.125 and pi (bits
        /// 0x40490FDB). It then branches into sub_00262318 without setting ra, so that routine
        /// returns straight to this routine's caller. Example: r5 = 2 gives 2 * 0.125 * 2 * pi,
        /// about 1.5708.
        /// </summary>
        public static void sub_002622F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002622F8u, ctx, ram))
            {
                return;
            }
            // mtc1        r5, f0
            ctx->SetFpuBits(0, ctx->GetU32(5));
            // cvt.s.w     f0, f0
            ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
            // lui         r1, 0x3E00
            ctx->SetS32(1, 0x3E000000);
            // mtc1        r1, f1
            ctx->SetFpuBits(1, ctx->GetU32(1));
            // lui         r1, 0x4049
            ctx->SetS32(1, 0x40490000);
            // ori         r1, r1, 0x0FDB
            ctx->SetU64(1, ctx->GetU64(1) | 0x00000FDBUL);
            // mtc1        r1, f2
            ctx->SetFpuBits(2, ctx->GetU32(1));
            // b           0x00262318
            // nop
            sub_00262318(ctx, ram);
        }

        /// <summary>
        /// Precondition when entered directly: f0, f1 and f2 hold the value and its two factors.
        /// Computes f0*f1*2*f2, stores it at sp+0 and calls sub_0025FB90 with the unchanged r4, r5
        /// = 1 and r6 pointing at that one float. Returns the original r4 in r2, kept in r16 across
        /// the call.
        /// </summary>
        public static void sub_00262318(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00262318u, ctx, ram))
            {
                return;
            }
            // addiu       r29, r29, 0xFFD0
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            // sq          r16, 0x0020(r29)
            Write128(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetVec(16));
            // addiu       r5, r0, 0x00000001
            ctx->SetS32(5, 0x00000001);
            // mul.s       f0, f0, f1
            ctx->F[0] = Mul(ctx->F[0], ctx->F[1]);
            // addu        r16, r4, r0
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // sd          r31, 0x0010(r29)
            Write64(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetU64(31));
            // addu        r6, r29, r0
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            // add.s       f0, f0, f0
            ctx->F[0] = Add(ctx->F[0], ctx->F[0]);
            // mul.s       f0, f0, f2
            ctx->F[0] = Mul(ctx->F[0], ctx->F[2]);
            // jal         0x0025FB90
            // swc1        f0, 0x0000(r29)
            ctx->SetU64(31, 0x00262344UL);
            // This store sits in the jal delay slot and must land before the call, because the
            // callee is handed its address in r6.
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            sub_0025FB90(ctx, ram);
            // addu        r2, r16, r0
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            // ld          r31, 0x0010(r29)
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0x00000010u));
            // lq          r16, 0x0020(r29)
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x00000020u));
            // addiu       r29, r29, 0x0030
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            // jr          r31
            // nop
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Stores the key r5 at sp+0x20, then calls sub_00264060 with a buffer at sp, the object r4
        /// and a pointer to the key. Next it calls sub_002570A8 with buffer sp+0x10 and r4+4. If
        /// the first words of the two buffers are equal, it returns 0. Otherwise it returns the
        /// word at offset 8 of the pointer that sub_002640C0 returns for the sp buffer.
        /// </summary>
        public static void sub_00262368(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00262368u, ctx, ram))
            {
                return;
            }
            // addiu       r29, r29, 0xFFB0
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            // sq          r16, 0x0040(r29)
            Write128(ctx, ram, ctx->GetU32(29) + 0x00000040u, ctx->GetVec(16));
            // addiu       r6, r29, 0x0020
            ctx->SetS32(6, ctx->GetS32(29) + 32);
            // addu        r16, r4, r0
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // sw          r5, 0x0020(r29)
            Write32(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetU32(5));
            // addu        r4, r29, r0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // sd          r31, 0x0030(r29)
            Write64(ctx, ram, ctx->GetU32(29) + 0x00000030u, ctx->GetU64(31));
            // jal         0x00264060
            // addu        r5, r16, r0
            ctx->SetU64(31, 0x0026238CUL);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00264060(ctx, ram);
            // addiu       r5, r16, 0x0004
            ctx->SetS32(5, ctx->GetS32(16) + 4);
            // jal         0x002570A8
            // addiu       r4, r29, 0x0010
            ctx->SetU64(31, 0x00262398UL);
            // r4 is set in the jal delay slot, so the second buffer starts at sp+0x10, sixteen
            // bytes past the first.
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            sub_002570A8(ctx, ram);
            // lw          r3, 0x0000(r29)
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29)));
            // lw          r2, 0x0010(r29)
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x00000010u));
            // beq         r3, r2
            {
                // Compared before the delay-slot clear of r2 runs. r2 is 0 on both paths, and only
                // the not-equal path replaces it.
                bool _cond = ctx->GetU64(3) == ctx->GetU64(2);
                // addu        r2, r0, r0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!_cond)
                {
                    // jal         0x002640C0
                    // addu        r4, r29, r0
                    ctx->SetU64(31, 0x002623B0UL);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_002640C0(ctx, ram);
                    // lw          r2, 0x0008(r2)
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 0x00000008u));
                }
            }
            // lq          r16, 0x0040(r29)
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x00000040u));
            // ld          r31, 0x0030(r29)
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0x00000030u));
            // addiu       r29, r29, 0x0050
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            // jr          r31
            // nop
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Only adds 80 to sp and continues at sub_002623D0 by branch rather than call. ra and the
        /// saved registers are left exactly as the caller set them.
        /// </summary>
        public static void sub_002623C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002623C8u, ctx, ram))
            {
                return;
            }
            // addiu       r29, r29, 0x0050
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            // b           0x002623D0
            // nop
            sub_002623D0(ctx, ram);
        }

    }
}
