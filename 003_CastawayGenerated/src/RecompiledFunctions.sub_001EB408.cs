/*
 * Runs one routine over the CPU context and emulated RAM. After the dispatcher entry check, it
 * builds a 96-byte stack frame, saves registers 16–18 and the return register, and calls
 * sub_0024A008. Only when that call returns 1 does it find a handle through sub_00256220 and
 * sub_001A60F0. It then has sub_001EB618 fill four stack words and turns them into two results at
 * sp+16 and sp+20. The handle and those results go to sub_001DBD30 and sub_001DBD50, unless a flag
 * test plus sub_001DBDE0 returning 2 skips them. Every path past the entry check restores the
 * saved registers and passes register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_001EB408(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports the entry as handled, the method returns before touching
            // the stack pointer or any saved register, so none of the frame setup or teardown
            // below runs.
            if (RuntimeDispatcher.CheckEntry(0x1EB408, ctx, ram)) { return; }
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            ctx->SetS32(2, 5308416);
            // Registers 16, 17 and 18 are saved as full 128-bit values and register 31 as 64 bits,
            // because this routine reuses them to keep arguments and the handle alive across its
            // calls.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18));
            // Adding register 0, which is zero, is a plain copy: register 18 keeps the first
            // argument and register 16 the second, since registers 4 and 5 are reused for later
            // call arguments.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16));
            // Adding this large constant to a 32-bit address wraps modulo 2^32, so the word read
            // lies below the base held in register 2; it becomes the argument to sub_0024A008.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944404U));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetU64(31));
            // Register 31 is set to a return point before each call; OnReturn at the end receives
            // the value restored from the frame, not these.
            ctx->SetU64(31, 2012208UL);
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            sub_0024A008(ctx, ram);
            ctx->SetS32(3, 1);
            // All further work happens only when sub_0024A008 returned exactly 1; any other result
            // goes straight to the register restore.
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetU64(31, 2012228UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00256220(ctx, ram);
                // The result of sub_00256220 is used as an address, and the word stored there
                // replaces the saved second argument in register 16.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, 5308416);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1424U));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2012256UL);
                // sub_001A60F0 receives the word at offset 88 of the pointer stored at base+1424,
                // the dereferenced value and zero; its result, kept in register 17, is the handle
                // for all later calls.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 88U));
                sub_001A60F0(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                bool eq_17_zero = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // A zero handle skips the calculation and both setter calls.
                if (!eq_17_zero)
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // Registers 6–9 point at four consecutive stack words that sub_001EB618 fills;
                    // below they are read back as w0..w3 from sp+0, +4, +8 and +12.
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(29) | 4UL);
                    ctx->SetU64(8, ctx->GetU64(29) | 8UL);
                    ctx->SetU64(31, 2012292UL);
                    ctx->SetU64(9, ctx->GetU64(29) | 12UL);
                    sub_001EB618(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    // Registers 6 and 8 now address the results at sp+16 and sp+20, which the
                    // adjustment and clamp steps below reach through them.
                    ctx->SetS32(6, ctx->GetS32(29) + 16);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
                    ctx->SetS32(8, ctx->GetS32(29) + 20);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8U));
                    ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(4));
                    bool ne_2_zero = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12U));
                    // When w0 + w1 is 0, the results are fixed at 0 and 512, and neither the +512
                    // step nor the clamp runs.
                    if (!ne_2_zero)
                    {
                        ctx->SetS32(2, 512);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20U, ctx->GetU32(2));
                    }
                    else
                    {
                        // Both comparisons are signed. The first decides which of w0 and w1 is
                        // larger; the second (w2 < w3) decides whether a 1024 offset applies.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(4) ? 1 : 0));
                        bool lt_5_4 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(7) < ctx->GetS64(3) ? 1 : 0));
                        bool apply_offset;
                        // Branch for w0 >= w1: sp+16 gets w0, the ratio is w1/w0, and the
                        // converted value is stored negated.
                        if (!lt_5_4)
                        {
                            ctx->SetFpuBits(1, ctx->GetU32(4));
                            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->SetFpuBits(2, ctx->GetU32(5));
                            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                            ctx->SetS32(1, 1140850688);
                            ctx->SetFpuBits(3, ctx->GetU32(1));
                            ctx->SetU64(3, (ulong)(ctx->GetS64(7) < ctx->GetS64(3) ? 1 : 0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(5));
                            // The float steps compute (f0 − smaller/larger) × f3, with f0 and f3
                            // loaded from constant bit patterns through register 1; the product is
                            // converted back to an integer.
                            ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[2]);
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                            ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                            ctx->SetS32(4, (int)(ctx->GetU32(0) - ctx->GetU32(2)));
                            bool slt_7_3_zero = ctx->GetU64(3) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20U, ctx->GetU32(4));
                            apply_offset = !slt_7_3_zero;
                            if (apply_offset)
                            {
                                ctx->SetS32(2, -1024);
                            }
                        }
                        else
                        {
                            // Branch for w0 < w1: the same formula with the operands swapped.
                            // sp+16 gets w1, the ratio is w0/w1, and the value is stored
                            // unnegated.
                            ctx->SetFpuBits(2, ctx->GetU32(4));
                            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->SetFpuBits(1, ctx->GetU32(5));
                            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                            ctx->SetS32(1, 1140850688);
                            ctx->SetFpuBits(3, ctx->GetU32(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(4));
                            ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[2]);
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                            ctx->SetS32(4, (int)ctx->GetFpuBits(1));
                            // Register 2 still holds the w2 < w3 test from before the branch,
                            // since this branch only writes registers 1 and 4 in between.
                            bool eq_2_zero = ctx->GetU64(2) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20U, ctx->GetU32(4));
                            apply_offset = !eq_2_zero;
                            if (apply_offset)
                            {
                                ctx->SetS32(2, 1024);
                            }
                        }
                        // The offset rewrites sp+20 as register 2 minus register 4: value − 1024
                        // in the first branch, 1024 − value in the second. Example: w0=100, w1=300
                        // and w2<w3 give sp+16 = 300 and sp+20 = 1024 minus the formula's result
                        // for 100/300.
                        if (apply_offset)
                        {
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20U, ctx->GetU32(2));
                        }
                        // Both branches for a nonzero sum add 512 to the sp+20 result.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                        ctx->SetS32(2, ctx->GetS32(2) + 512);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        // The sp+16 result is clamped to 0..1024: 2000 becomes 1024, −5 becomes 0,
                        // and 700 stays.
                        ctx->SetU64(3, (ulong)(ctx->GetS64(3) < 1025L ? 1 : 0));
                        if (!(ctx->GetU64(3) != ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, 1024);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        }
                        if (ctx->GetS64(2) < 0L)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(0));
                        }
                    }
                    // Register 3 becomes 1 if the word at offset 40 of the first argument is
                    // nonzero, else if the word at offset 44 is nonzero, and otherwise stays 0.
                    ctx->SetS32(4, ctx->GetS32(18) + 36);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
                    bool field_4_nonzero = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!field_4_nonzero)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8U));
                    }
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(3, 1);
                    }
                    bool eq_3_zero = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U));
                    bool eq_2_3_ = false;
                    // With the flag set, sub_001DBDE0 is called with the handle, and a result of 2
                    // skips both setter calls. With the flag clear, both calls always run.
                    if (!eq_3_zero)
                    {
                        ctx->SetU64(31, 2012636UL);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_001DBDE0(ctx, ram);
                        ctx->SetS32(3, 2);
                        eq_2_3_ = ctx->GetU64(2) == ctx->GetU64(3);
                        // sp+16 is reloaded because register 5 is not relied on across the call.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U));
                    }
                    if (!eq_2_3_)
                    {
                        ctx->SetU64(31, 2012656UL);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // sub_001DBD30 gets the handle and the sp+16 result, then sub_001DBD50
                        // gets the handle and the sp+20 result; the handle is reloaded into
                        // register 4 before each call.
                        sub_001DBD30(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20U));
                        ctx->SetU64(31, 2012668UL);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_001DBD50(ctx, ram);
                    }
                }
                // Register 16 is restored on both sides of the sub_0024A008 test.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
            }
            else
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
            // The restored register 31 is what OnReturn receives after the frame is released.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
