/*
 * Takes an object pointer in GPR 4, fills 12 bytes at object+296 through sub_0034A460 and, when
 * sub_0034A420 returns nonzero, runs a three-axis interval test on a float triple before writing a
 * flag at object+344 and 12 bytes at object+208. Values pass between steps through CpuContext
 * registers and a 320-byte stack frame in ram, following the MIPS convention: GPR 29 is the stack
 * pointer, 31 the return address, 2 the return value and 4 onward the arguments. GPRs 16-22, the
 * return address and FPU registers 20-23 are saved in the prologue and restored in one epilogue
 * shared by both paths, which then passes GPR 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_00160B50(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the whole body is skipped, including the frame setup,
            // so neither ctx nor ram is touched here.
            if (RuntimeDispatcher.CheckEntry(0x00160b50u, ctx, ram)) return;
            // Opens a 320-byte frame: +160 to +312 hold saved registers, and +0 to +144 are
            // scratch for the float triples used below. The matching +320 comes only at the end,
            // so every exit has to pass through the epilogue.
            ctx->SetS32(29, ctx->GetS32(29) + -320);
            ctx->SetS32(2, 0x00490000);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(16));
            ctx->SetS32(3, 0x00490000);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(17));
            ctx->SetS32(16, 0x00510000);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(20));
            // GPR 16 becomes 0x00510000 + 19760 = 0x00514D30, the first argument to both
            // sub_0034A460 and sub_0034A420.
            ctx->SetS32(16, ctx->GetS32(16) + 19760);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(18));
            // Adding GPR 0, which is always zero, is a register move. GPR 20 keeps the incoming
            // object pointer for the whole function because GPR 4 is reused for call arguments.
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(19));
            // GPR 17 points at the 12-byte output buffer at stack+16, which becomes the third
            // argument to sub_0034A460. The loop later reads that buffer back as the per-axis
            // divisors.
            ctx->SetS32(17, ctx->GetS32(29) + 16);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(21));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(22));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU64(31));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 312u, ctx->GetFpuBits(23));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetFpuBits(22));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 296u, ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetFpuBits(20));
            // Two divisors come from fixed globals (0x00490000+8300 and +8304) and two dividends
            // from object+412 and +416. The quotients go to stack+0 and +4, whose address is in
            // GPR 5 as the second argument.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8300u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 412u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 416u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8304u));
            ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[2]);
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
            // GPR 31 is set to the address just past the call site before each call, as a MIPS jal
            // would set it.
            ctx->SetU64(31, 0x00160bccu);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
            sub_0034A460(ctx, ram);
            // The LoadDoubleLeft/Right pair assembles the eight bytes at stack+16 in GPR 2 without
            // needing alignment. The word read adds bytes 24-27, so together they copy the 12-byte
            // call result to object+296.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(20) + 303u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(20) + 296u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 304u, ctx->GetU32(3));
            ctx->SetU64(31, 0x00160becu);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // A zero GPR 2 result from sub_0034A420 jumps straight to the epilogue, leaving
            // object+344 and +208 unwritten.
            sub_0034A420(ctx, ram);
            bool callReturnedZero;
            callReturnedZero = ctx->GetU64(2) == ctx->GetU64(0);
            // GPR 16 is reloaded on both paths, but only the nonzero branch uses it as a base.
            ctx->SetS32(16, 0x00510000);
            if (!callReturnedZero)
            {
                // Three floats at result+640 are copied to stack+32..40. GPR 2 holds result+640
                // only until the 0x004b0000 load replaces it.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 640u));
                ctx->SetS32(2, ctx->GetS32(2) + 640);
                // 0x447a0000 is the IEEE bit pattern of 1000.0f. It is stored at stack+144, the
                // slot GPR 22 points to later.
                ctx->SetS32(1, 0x447a0000);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
                ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
                // Adding 4294944416u wraps modulo 2^32, so this reads the word 22880 bytes below
                // 0x00510000 as the argument to sub_001E4380. The same word is read again before
                // sub_001E4378.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944416u));
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                // F21 becomes 1.0f and F22 becomes 0.0f (the bits of GPR 0). F22 is the zero floor
                // in the loop and the fill value for the stack triples.
                ctx->SetS32(1, unchecked((int)0x3f800000));
                ctx->SetFpuBits(21, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(22, ctx->GetU32(0));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(1));
                ctx->SetU64(31, 0x00160c38u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(0));
                sub_001E4380(ctx, ram);
                // F23 = 0x38d1b717, about 0.0001f, is the threshold that sends an axis to the
                // near-zero branch of the loop.
                ctx->SetS32(1, 0x38d10000);
                ctx->SetU64(1, ctx->GetU64(1) | 0x0000b717u);
                ctx->SetFpuBits(23, ctx->GetU32(1));
                ctx->SetFpuBits(20, ctx->GetU32(2));
                // The integer returned in GPR 2 is converted to float and then reduced by 1.0; for
                // example, a return of 640 gives 639.0f.
                ctx->F[20] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(20)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944416u));
                ctx->SetU64(31, 0x00160c5cu);
                ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[21]);
                sub_001E4378(ctx, ram);
                ctx->SetFpuBits(0, ctx->GetU32(2));
                // The second call's integer result is converted the same way, and the 1.0 is
                // subtracted below.
                ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
                // The stores and LDL/LDR copies that follow zero the triples at stack+64 and
                // stack+76. Then stack+76 becomes (first-1, second-1, first-1), while stack+64
                // stays (0,0,0).
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(22));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(22));
                ctx->SetS32(2, 0x004b0000);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(22));
                ctx->SetS32(3, 0x004b0000);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 103u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 96u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 83u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 76u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(4));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[21]);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 83u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 76u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 71u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 64u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(4));
                // These set the loop pointers. GPR 16 walks the lower limits at stack+64, GPR 18
                // the upper limits at stack+76, GPR 17 the start values at stack+96 and GPR 19 the
                // divisors at stack+16. GPR 22 keeps stack+144 for the final parameter.
                ctx->SetS32(22, ctx->GetS32(29) + 144);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(22));
                ctx->SetS32(18, ctx->GetS32(29) + 76);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(22));
                ctx->SetS32(17, ctx->GetS32(29) + 96);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(22));
                ctx->SetS32(16, ctx->GetS32(29) + 64);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 103u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 96u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 71u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 64u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(4));
                // Stack+96 briefly holds (first-1, second-1, first-1) only so it can be copied to
                // stack+76. The result+640 triple overwrites it afterwards.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(20));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 103u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 96u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 83u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 76u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(4));
                // F21 and F20 start the running interval from globals at 0x004b0000+1280 and
                // +1284. As axes are processed, F21 can only grow and F20 can only shrink.
                ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1280u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(2));
                ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1284u));
                bool thresholdLoaded = false;
                bool scanStopped = false;
                bool keepScanning;
                // Runs once per axis, at most three times, with GPR 21 counting 0, 1, 2. Each pass
                // either leaves through an early exit or narrows [F21, F20].
                do
                {
                    ctx->SetU64(31, 0x00160d30u);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    // sub_0035D6E8 receives the divisor in F12, and its F0 result is compared with
                    // F23. Below the threshold, the axis is treated as having no usable divisor.
                    sub_0035D6E8(ctx, ram);
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[23]);
                    if (ctx->Cop1Condition)
                    {
                        // With a near-zero divisor, the start value must lie within [lower,
                        // upper]. A value below the lower limit leaves with thresholdLoaded; a
                        // value above the upper limit sets the condition that stops the scan.
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                            thresholdLoaded = true;
                            break;
                        }
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                    }
                    else
                    {
                        // Otherwise each limit becomes t = (limit - start) / divisor, and the pair
                        // is ordered so F3 <= F1. For example, start 5, limits 0 and 10 and
                        // divisor -2 give 2.5 and -2.5, which are swapped to -2.5 and 2.5.
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                        ctx->F[3] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
                        ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[2]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[3]);
                        bool inOrder = !ctx->Cop1Condition;
                        ctx->SetFpuBits(0, ctx->GetFpuBits(3));
                        if (!inOrder)
                        {
                            ctx->SetFpuBits(3, ctx->GetFpuBits(1));
                            ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                        }
                        // F21 takes the larger near value and F20 the smaller far value, so the
                        // interval can only narrow.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[3]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetFpuBits(21, ctx->GetFpuBits(3));
                        }
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[20]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetFpuBits(20, ctx->GetFpuBits(1));
                        }
                        // A far end below zero leaves with thresholdLoaded. An empty interval (F20
                        // < F21) becomes the stop condition.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[22]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                            thresholdLoaded = true;
                            break;
                        }
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[21]);
                    }
                    bool stopNow = ctx->Cop1Condition;
                    // The counter increments even on the stopping pass, before the break.
                    ctx->SetS32(21, ctx->GetS32(21) + 1);
                    if (stopNow)
                    {
                        scanStopped = true;
                        break;
                    }
                    ctx->SetS32(18, ctx->GetS32(18) + 4);
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    // GPR 2 = (counter < 3) mirrors MIPS slt. After the third axis the counter is
                    // 3, GPR 2 is 0, and the loop ends with both flags false.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(21) < 3 ? 1 : 0));
                    keepScanning = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(19, ctx->GetS32(19) + 4);
                }
                while (keepScanning);
                // Both flags false means every axis passed. Either flag skips the point
                // computation and only reloads stack+56 into F1.
                if (!thresholdLoaded)
                {
                    if (!scanStopped)
                    {
                        // F20 is stored through GPR 22 at stack+144, replacing 1000.0f. Then start
                        // + divisor*F20 is computed per component, with the products at
                        // stack+128..136 and the point at stack+112..120. The point is copied to
                        // stack+48..56.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetFpuBits(20));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[20]);
                        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[20]);
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[20]);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(2));
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(5));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 119u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 112u);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 55u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 48u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(2));
                    }
                    // F1 becomes the word at stack+56, which on the path above is the point's
                    // third component.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                }

                // 0x40000000 is 2.0f. Object+344 gets 0 when 2.0 < F1 and 1 otherwise.
                ctx->SetS32(1, 0x40000000);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                ctx->SetS32(2, 1);
                if (ctx->Cop1Condition)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 344u, ctx->GetU32(0));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 344u, ctx->GetU32(2));
                }
                // 0x3d4ccccd is about 0.05f. It replaces the third word at stack+56 before the 12
                // bytes at stack+48 go to object+208..216, so object+208 gets the first two words
                // and this fixed third.
                ctx->SetS32(1, 0x3d4c0000);
                ctx->SetU64(1, ctx->GetU64(1) | 0x0000cccdu);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 55u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 48u);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(20) + 215u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(20) + 208u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 216u, ctx->GetU32(6));
            }

            // The shared epilogue restores each saved register from the slot the prologue used,
            // releases the 320 bytes and passes the restored return address to OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 312u));
            ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 304u));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 296u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 288u));
            ctx->SetS32(29, ctx->GetS32(29) + 320);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
