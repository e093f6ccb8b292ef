/*
 * Computes an interpolated float for a position x (passed in F12) against a record whose address
 * arrives in register 4. It returns 0.0 in F0 when x is negative, when x is above the halfword at
 * +52 minus one, or when the word at +0 is zero. Otherwise the integer pair at +12 and +16 is
 * moved by repeated helper calls until it brackets x, and t = (x - [+12]) / ([+16] - [+12]) is
 * computed. The byte at +61 then chooses between a linear and a cubic Hermite blend of the floats
 * stored at +28..+40. Registers 16 and 31 and F20 are saved in a 48-byte stack frame and restored
 * on every path before control returns through RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using FpuRegFile = Castaway.Core.FpuRegFile;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Registers follow MIPS numbering: 29 is the stack pointer, 31 the return address, 16 holds
    /// the record pointer across calls, 4 carries the record pointer into each callee, and F0
    /// carries the float result.
    /// </summary>
    public static void sub_003D4410(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the whole body is skipped, including the
        // frame setup, so nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x003D4410u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // F0 is set to the bits of register 0, giving 0.0. It is left untouched on every early
        // exit, so those paths return 0.0.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(20));
        // x moves into F20 so it survives the helper calls below; this is why the caller's F20 was
        // saved on the line before.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // The first test is x < 0; a negative position skips straight to the epilogue.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        bool branchCond0 = !ctx->Cop1Condition;
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (branchCond0)
        {
            // The upper limit is the sign-extended halfword at +52 minus one. For example, 10
            // gives a limit of 9.0, and any x above it exits with 0.0.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 52u));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetFpuBits(2, ctx->GetU32(2));
            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[20]);
            if (!ctx->Cop1Condition)
            {
                // If the word at +0 equals zero, no interpolation happens and the result stays
                // 0.0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                bool branchCond1 = ctx->GetU64(2) == ctx->GetU64(0);
                if (!branchCond1)
                {
                    // [+16] and [+12] hold integers, which are converted to floats in F0 and F1 so
                    // they can be compared with x.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                    bool reloadLower;
                    if (ctx->Cop1Condition)
                    {
                        // This branch runs when x is past [+16]. F1 = x - [+16] and F0 = limit -
                        // x. For example, with x = 7, [+16] = 5 and a limit of 9, we get 2 <= 2,
                        // so the sub_003D4668 loop runs instead of the sub_003D4AA0 path.
                        ctx->F[1] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
                        ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[20]);
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                        bool branchCond3 = !ctx->Cop1Condition;
                        // Register 4 is reloaded with the record pointer before each call, because
                        // a callee need not preserve it.
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!branchCond3)
                        {
                            bool branchCond2;
                            do
                            {
                                // Register 31 receives the address execution resumes at, as a MIPS
                                // call would set it, and F12 is set to x as the argument.
                                ctx->SetU64(31, 0x003D44A8UL);
                                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                                sub_003D4668(ctx, ram);
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                // The loop repeats while the freshly read [+16] is still below x.
                                // On exit, F0 already holds float([+16]).
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                                branchCond2 = ctx->Cop1Condition;
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            } while (branchCond2);
                            // Only [+12] still needs reading to form the width, because F0 already
                            // holds float([+16]) from the last pass.
                            reloadLower = true;
                        }
                        else
                        {
                            ctx->SetU64(31, 0x003D44D0UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            // sub_003D4AA0 is called with the record pointer. F12 still holds the
                            // incoming x, since nothing in this function has written it yet.
                            sub_003D4AA0(ctx, ram);
                            bool branchCond4;
                            do
                            {
                                // [+12] is reread on each pass, and sub_003D4808 is called while x
                                // < [+12]. On exit, F1 holds float([+12]) and is no greater than
                                // x.
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[1]);
                                branchCond4 = ctx->Cop1Condition;
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                if (branchCond4)
                                {
                                    ctx->SetU64(31, 0x003D44E0UL);
                                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                                    sub_003D4808(ctx, ram);
                                }
                            } while (branchCond4);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                            reloadLower = false;
                        }
                    }
                    else
                    {
                        // Here x <= [+16]. If [+12] <= x too, the pair already brackets x and the
                        // width is formed directly.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[1]);
                        bool branchCond5 = ctx->Cop1Condition;
                        if (!branchCond5)
                        {
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                            reloadLower = false;
                        }
                        else
                        {
                            // This branch runs when x < [+12]. F0 = [+12] - x is compared with x
                            // itself. For example, x = 2 and [+12] = 3 give 1 <= 2, so the
                            // sub_003D4808 loop runs. x = 1 and [+12] = 4 give 3 > 2, so
                            // sub_003D49A8 and then the sub_003D4668 loop run.
                            ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[20]);
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]);
                            bool branchCond6 = !ctx->Cop1Condition;
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            if (!branchCond6)
                            {
                                bool branchCond7;
                                do
                                {
                                    ctx->SetU64(31, 0x003D4538UL);
                                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                                    sub_003D4808(ctx, ram);
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[1]);
                                    branchCond7 = ctx->Cop1Condition;
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                } while (branchCond7);
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                                reloadLower = false;
                            }
                            else
                            {
                                ctx->SetU64(31, 0x003D4568UL);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                // After sub_003D49A8, the loop below calls sub_003D4668 only while
                                // [+16] is still below x, so it may make no calls at all.
                                sub_003D49A8(ctx, ram);
                                bool branchCond8;
                                do
                                {
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                                    branchCond8 = ctx->Cop1Condition;
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    if (branchCond8)
                                    {
                                        ctx->SetU64(31, 0x003D4578UL);
                                        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                                        sub_003D4668(ctx, ram);
                                    }
                                } while (branchCond8);
                                reloadLower = true;
                            }
                        }
                    }
                    // Paths that end in a sub_003D4668 loop need [+12] loaded here. The other
                    // paths already computed the width in F0 and left float([+12]) in F1.
                    if (reloadLower)
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                    }
                    // The sign-extended byte at +61 selects the blend: nonzero chooses linear,
                    // zero chooses cubic.
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 61u));
                    ctx->F[1] = Ps2Float.Sub(ctx->F[20], ctx->F[1]);
                    // F11 = t = (x - [+12]) / width. For example, [+12] = 3, [+16] = 5 and x = 3.5
                    // give t = 0.5 / 2 = 0.25.
                    ctx->F[11] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
                    bool branchCond9 = ctx->GetU64(2) == ctx->GetU64(0);
                    // The bits of x are stored at +24 on every path that reaches a blend.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetFpuBits(20));
                    if (!branchCond9)
                    {
                        // 1065353216 is the bit pattern of 1.0f. The result is (1 - t) * [+28] + t
                        // * [+40], so t = 0.25 gives 0.75 * [+28] + 0.25 * [+40].
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[11]);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[11], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                    }
                    else
                    {
                        // The constants are the float bit patterns of 3.0, 1.0 and -2.0. The
                        // result is [+28]*(2t³-3t²+1) + [+32]*(t³-2t²+t) + [+40]*(3t²-2t³) +
                        // [+36]*(t³-t²), the cubic Hermite basis. At t = 0.5 the weights are 0.5,
                        // 0.125, 0.5 and -0.125.
                        ctx->F[6] = Ps2Float.Mul(ctx->F[11], ctx->F[11]);
                        ctx->SetS32(1, 1077936128);
                        ctx->SetFpuBits(5, ctx->GetU32(1));
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(10, ctx->GetU32(1));
                        ctx->SetS32(1, -1073741824);
                        ctx->SetFpuBits(4, ctx->GetU32(1));
                        // F0 = t³ is reused: doubled for 2t³ in F2, and scaled by -2.0 for -2t³ in
                        // F4.
                        ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[11]);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                        ctx->F[5] = Ps2Float.Mul(ctx->F[6], ctx->F[5]);
                        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                        ctx->F[3] = Ps2Float.Add(ctx->F[6], ctx->F[6]);
                        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
                        ctx->F[2] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
                        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                        ctx->F[4] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                        ctx->F[3] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[5]);
                        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[5]);
                        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[11]);
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[10]);
                        // F0 becomes t³ - t², the weight for [+36]. F0 is free to reuse because t³
                        // was already consumed.
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[6]);
                        ctx->F[8] = Ps2Float.Mul(ctx->F[8], ctx->F[3]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                        ctx->F[9] = Ps2Float.Mul(ctx->F[9], ctx->F[4]);
                        ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[8]);
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[9]);
                        // The four weighted terms are summed into F0, the return register.
                        ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[7]);
                    }
                }
            }
        }
        // The saved registers are restored from the offsets used at entry, so the caller's
        // register 16, return address and F20 come back unchanged on every path.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // Control goes back through the dispatcher using the restored return address, rather than
        // by a plain C# return alone.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
