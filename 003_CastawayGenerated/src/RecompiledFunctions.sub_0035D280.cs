/*
 * Computes a single-precision result in FPU register f0 from the float argument in f12 by testing
 * the magnitude of the argument's bit pattern. NaN and very large inputs get a direct answer, tiny
 * inputs may return the argument itself, and the rest map the argument to a reduced value in f12
 * and a band index in $4, square it into f10 and feed it to a two-chain polynomial whose
 * coefficients are read from guest memory. The local `next` routes each branch into those shared
 * steps, so f12, f10 and $4 must be set before a branch joins step 0 or 1. Registers $16, $17 and
 * $31 stay in a 48-byte stack frame from entry to exit because one band calls sub_0035D6E8.
 */
#nullable disable
#pragma warning disable CS0219
#pragma warning disable CS8625

using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0035D280(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it handled this entry, the function returns before touching
        // the stack, so the frame setup and the restore at the end stay paired.
        if(RuntimeDispatcher.CheckEntry(0x35D280, ctx, ram)) return;
            // Opens a 48-byte frame on the guest stack ($29) and saves $17 at offset 16, $31 at 32
            // and $16 at 0. These offsets are reloaded at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            // Moves the raw IEEE 754 bits of f12 into $2, sign-extended, so the range tests below
            // compare integers rather than floats.
            ctx->SetS32(2, (int)(ctx->GetFpuBits(12)));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(17));
            // Register 0 always reads zero, so this copies the bits into $17, which keeps the
            // argument's sign for the final steps.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(31));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(16));
            // Builds 0x7FFFFFFF in two steps, and the AND below clears the sign bit, leaving |x|
            // bits in $16. For non-negative IEEE floats, integer order matches numeric order, so
            // each later signed compare against $16 is a magnitude test.
            ctx->SetS32(3, 2147418112);
            ctx->SetU64(3, ctx->GetU64(3) | 65535);
            ctx->SetS32(2, 1350500352);
            ctx->SetU64(16, ctx->GetU64(17) & ctx->GetU64(3));
            ctx->SetU64(2, ctx->GetU64(2) | 65535);
            // $2 becomes 1 only when the |x| bits exceed 0x507FFFFF, which selects the large
            // branch.
            ctx->SetU64(2, ((ctx->GetS64(2)) < (ctx->GetS64(16)) ? 1UL : 0));
            bool notLarge = (ctx->GetU64(2)) == ctx->GetU64(0);
            // 0x7F800000 is the infinity bit pattern, and anything above it in $16 is a NaN
            // encoding.
            ctx->SetS32(2, 2139095040);
            // 0: square the reduced argument, 1: evaluate the polynomial, 2: return
            int next;
            if (!notLarge)
            {
                ctx->SetU64(2, ((ctx->GetS64(2)) < (ctx->GetS64(16)) ? 1UL : 0));
                if (!((ctx->GetU64(2)) == ctx->GetU64(0)))
                {
                    // For NaN input, f0 gets x + x, which carries the NaN through as the result.
                    ctx->F[0] = Add(ctx->F[12], ctx->F[12]);
                }
                else
                {
                    // Uses the full signed bits in $17, so the sign of x picks which of the two
                    // constant sums is returned.
                    bool notPositive = (ctx->GetS64(17)) <= 0L;
                    ctx->SetS32(2, 5111808);
                    if (!notPositive)
                    {
                        ctx->SetS32(3, 5111808);
                        // 0x4E0000 plus 4294954556 wraps modulo 2^32 to 0x4E0000 − 12740, and the
                        // load at 4294954572 is 0x4E0000 − 12724. For positive x these two words
                        // are added.
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294954556)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294954572)));
                        ctx->F[0] = Add(ctx->F[1], ctx->F[0]);
                    }
                    else
                    {
                        ctx->SetS32(3, 5111808);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294954556)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294954572)));
                        // For negative x the same two words give −a − b, the negation of the
                        // positive result.
                        ctx->F[0] = Neg(ctx->F[0]);
                        ctx->F[0] = Sub(ctx->F[0], ctx->F[1]);
                    }
                }
                // Large and NaN results are already final in f0, so step 2 skips the polynomial.
                next = 2;
            }
            else
            {
                // Builds the threshold 0x3EDFFFFF, and magnitudes at or below it skip band
                // reduction.
                ctx->SetS32(2, 1054801920);
                ctx->SetU64(2, ctx->GetU64(2) | 65535);
                ctx->SetU64(2, ((ctx->GetS64(2)) < (ctx->GetS64(16)) ? 1UL : 0));
                bool aboveSmall = !((ctx->GetU64(2)) == ctx->GetU64(0));
                ctx->SetS32(2, 822018048);
                if (!aboveSmall)
                {
                    ctx->SetU64(2, ctx->GetU64(2) | 65535);
                    ctx->SetU64(2, ((ctx->GetS64(2)) < (ctx->GetS64(16)) ? 1UL : 0));
                    bool aboveTiny = !((ctx->GetU64(2)) == ctx->GetU64(0));
                    // $4 = −1 marks no reduction, so the polynomial result is later formed without
                    // any table lookup.
                    ctx->SetS32(4, -1);
                    if (aboveTiny)
                    {
                        next = 0;
                    }
                    else
                    {
                        // Loads the bit pattern 0x7149F2CA into f0 and 1.0 (0x3F800000) into f1,
                        // then compares x plus that constant against 1.0.
                        ctx->SetS32(1, 1900609536);
                        ctx->SetU64(1, ctx->GetU64(1) | 62154);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->F[0] = Add(ctx->F[12], ctx->F[0]);
                        ctx->Cop1Condition = CompareLt(ctx->F[1], ctx->F[0]);
                        // When the sum is not above 1.0, x is squared and goes to the polynomial
                        // with $4 = −1. Otherwise x's bits are returned unchanged.
                        if (!ctx->Cop1Condition)
                        {
                            ctx->F[10] = Mul(ctx->F[12], ctx->F[12]);
                            next = 1;
                        }
                        else
                        {
                            ctx->SetFpuBits(0, ctx->GetFpuBits(12));
                            next = 2;
                        }
                    }
                }
                else
                {
                    // Sets $31 to the address after the call, as a MIPS jal would. $31 is reloaded
                    // from the frame at exit, so this does not change this function's own return.
                    ctx->SetU64(31, 0x35D360UL);
                    sub_0035D6E8(ctx, ram);
                    ctx->SetS32(2, 1066860544);
                    ctx->SetU64(2, ctx->GetU64(2) | 65535);
                    ctx->SetU64(2, ((ctx->GetS64(2)) < (ctx->GetS64(16)) ? 1UL : 0));
                    bool aboveMiddle = !((ctx->GetU64(2)) == ctx->GetU64(0));
                    // The callee's f0 becomes the working value t in f12, while the band tests
                    // below still use $16, the magnitude bits taken at entry.
                    ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                    if (!aboveMiddle)
                    {
                        ctx->SetS32(2, 1060044800);
                        ctx->SetU64(2, ctx->GetU64(2) | 65535);
                        ctx->SetU64(2, ((ctx->GetS64(2)) < (ctx->GetS64(16)) ? 1UL : 0));
                        bool aboveHalf = !((ctx->GetU64(2)) == ctx->GetU64(0));
                        // Band 0 ($4 = 0) maps t to (2t − 1)/(2 + t), with 1.0 and 2.0 built from
                        // their IEEE bits. For example, t = 0.5 gives (1 − 1)/2.5 = 0.
                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!aboveHalf)
                        {
                            ctx->F[0] = Add(ctx->F[12], ctx->F[12]);
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(2, ctx->GetU32(1));
                            ctx->SetS32(1, 1073741824);
                            ctx->SetFpuBits(1, ctx->GetU32(1));
                            ctx->F[0] = Sub(ctx->F[0], ctx->F[2]);
                            ctx->F[1] = Add(ctx->F[12], ctx->F[1]);
                            ctx->F[12] = Div(ctx->F[0], ctx->F[1]);
                            ctx->F[10] = Mul(ctx->F[12], ctx->F[12]);
                            next = 1;
                        }
                        else
                        {
                            // Band 1 ($4 = 1) maps t to (t − 1)/(t + 1), so t = 1 gives 0.
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->F[1] = Add(ctx->F[12], ctx->F[0]);
                            ctx->F[0] = Sub(ctx->F[12], ctx->F[0]);
                            ctx->F[12] = Div(ctx->F[0], ctx->F[1]);
                            ctx->SetS32(4, 1);
                            next = 0;
                        }
                    }
                    else
                    {
                        ctx->SetS32(2, 1075511296);
                        ctx->SetU64(2, ctx->GetU64(2) | 65535);
                        ctx->SetU64(2, ((ctx->GetS64(2)) < (ctx->GetS64(16)) ? 1UL : 0));
                        bool aboveHigh = !((ctx->GetU64(2)) == ctx->GetU64(0));
                        // $4 defaults to 3 and becomes 2 only when the magnitude is at or below
                        // 0x401BFFFF.
                        ctx->SetS32(4, 3);
                        if (!aboveHigh)
                        {
                            // Band 2 uses 0x3FC00000, which is 1.5, so t becomes (t − 1.5)/(1 +
                            // 1.5t) and t = 1.5 gives 0.
                            ctx->SetS32(1, 1069547520);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(2, ctx->GetU32(1));
                            ctx->F[1] = Mul(ctx->F[12], ctx->F[0]);
                            ctx->F[0] = Sub(ctx->F[12], ctx->F[0]);
                            ctx->F[1] = Add(ctx->F[1], ctx->F[2]);
                            ctx->F[12] = Div(ctx->F[0], ctx->F[1]);
                            ctx->SetS32(4, 2);
                        }
                        else
                        {
                            // Band 3 uses 0xBF800000, which is −1.0, giving −1/t.
                            ctx->SetS32(1, -1082130432);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->F[12] = Div(ctx->F[0], ctx->F[12]);
                        }
                        next = 0;
                    }
                }
            }

            // Step 0 squares the reduced value into f10. Branches that jump straight to step 1
            // have already set f10.
            if (next == 0)
            {
                ctx->F[10] = Mul(ctx->F[12], ctx->F[12]);
                next = 1;
            }

            if (next == 1)
            {
                // Reads eleven coefficient words from 0x4E0000 − 12720 at offsets 0 to 40, where
                // the f9 load at 4294954576 is offset 0. With z = f10 and w = z², the f9 chain
                // runs Horner over offsets 40, 32, 24, 16, 8, 0 and is scaled by z. The f1 chain
                // uses offsets 36, 28, 20, 12, 4 and is scaled by w.
                ctx->SetS32(3, 5111808);
                ctx->SetS32(2, ctx->GetS32(3) + -12720);
                ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294954576)));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 40)));
                ctx->F[0] = Mul(ctx->F[10], ctx->F[10]);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 32)));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 36)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 28)));
                ctx->F[3] = Mul(ctx->F[0], ctx->F[3]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 24)));
                ctx->F[4] = Mul(ctx->F[0], ctx->F[4]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20)));
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 16)));
                ctx->F[5] = Add(ctx->F[5], ctx->F[3]);
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                ctx->F[1] = Add(ctx->F[1], ctx->F[4]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
                ctx->F[5] = Mul(ctx->F[0], ctx->F[5]);
                ctx->F[1] = Mul(ctx->F[0], ctx->F[1]);
                ctx->F[6] = Add(ctx->F[6], ctx->F[5]);
                ctx->F[2] = Add(ctx->F[2], ctx->F[1]);
                ctx->F[6] = Mul(ctx->F[0], ctx->F[6]);
                ctx->F[2] = Mul(ctx->F[0], ctx->F[2]);
                ctx->F[7] = Add(ctx->F[7], ctx->F[6]);
                ctx->F[3] = Add(ctx->F[3], ctx->F[2]);
                ctx->F[7] = Mul(ctx->F[0], ctx->F[7]);
                ctx->F[3] = Mul(ctx->F[0], ctx->F[3]);
                ctx->F[8] = Add(ctx->F[8], ctx->F[7]);
                ctx->F[4] = Add(ctx->F[4], ctx->F[3]);
                ctx->F[8] = Mul(ctx->F[0], ctx->F[8]);
                ctx->F[1] = Mul(ctx->F[0], ctx->F[4]);
                ctx->F[9] = Add(ctx->F[9], ctx->F[8]);
                // A negative $4, which is only −1 here, selects the unreduced result.
                bool hasOffset = (ctx->GetS64(4)) >= 0L;
                ctx->F[0] = Mul(ctx->F[10], ctx->F[9]);
                if (!hasOffset)
                {
                    // With s the summed chains and t in f12, returns t − t·s.
                    ctx->F[0] = Add(ctx->F[0], ctx->F[1]);
                    ctx->F[0] = Mul(ctx->F[12], ctx->F[0]);
                    ctx->F[0] = Sub(ctx->F[12], ctx->F[0]);
                }
                else
                {
                    ctx->F[0] = Add(ctx->F[0], ctx->F[1]);
                    ctx->SetS32(2, 5111808);
                    // Turns the band index into a word offset, so band 2 gives 8 and the loads
                    // read 0x4E0000 − 12736 + 8 and 0x4E0000 − 12752 + 8.
                    ctx->SetS32(4, (int)(ctx->GetU32(4)) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + -12736);
                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                    ctx->SetS32(3, 5111808);
                    ctx->F[0] = Mul(ctx->F[12], ctx->F[0]);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                    ctx->SetS32(3, ctx->GetS32(3) + -12752);
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                    // Forms B[i] − ((t·s − A[i]) − t), with A the table at −12736 and B the table
                    // at −12752. The grouping fixes the order of the rounded float operations.
                    ctx->F[0] = Sub(ctx->F[0], ctx->F[2]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                    ctx->F[0] = Sub(ctx->F[0], ctx->F[12]);
                    // The reduced bands worked on the value from sub_0035D6E8, so the original
                    // argument's sign from $17 is reapplied here.
                    bool notNegative = (ctx->GetS64(17)) >= 0L;
                    ctx->F[0] = Sub(ctx->F[1], ctx->F[0]);
                    if (!notNegative)
                    {
                        ctx->F[0] = Neg(ctx->F[0]);
                    }
                }
            }

        // Restores $31, $17 and $16 from their entry offsets and frees the 48 bytes, then returns
        // to the dispatcher through the restored $31.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }
}
