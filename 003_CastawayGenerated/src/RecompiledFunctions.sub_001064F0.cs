/*
 * Updates the float at offset 200 of the object passed in register 4, choosing a path by a state
 * word at offset 1972 and a mode word at offset 196. In the plain path it scales the first float
 * argument by the result of sub_001063A0. If the result of sub_0035D6E8 does not exceed that
 * product, it stores the second float argument directly. Otherwise it steps the value by the
 * product, in the sign of the third float argument, and wraps it into (-pi, pi]. State 1 with mode
 * 2 or 3 and a zero byte at offset 1636 instead uses an entry found through sub_00120CC8. Register
 * 2 returns register 17, which is 1 once any path has stored the second float argument, and 0
 * otherwise.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001064F0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims entry at this address, the method returns before building its
        // frame, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x001064f0u, ctx, ram))
        {
            return;
        }

        // Register 29 acts as the stack pointer. This 80-byte frame holds register 31 at 0,
        // registers 17 and 16 as 128-bit values at 16 and 32, and float registers 20, 21 and 22 at
        // 48, 56 and 64. The epilogue reloads them from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(22));
        // Register 0 reads as zero, so adding it is a plain copy. Register 16 keeps the object
        // pointer for the whole method.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(21));
        // The three float arguments from registers 12, 13 and 14 move into the saved registers 22,
        // 21 and 20. Each move comes after that register's old value has been stored.
        ctx->SetFpuBits(22, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20));
        ctx->SetFpuBits(21, ctx->GetFpuBits(13));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1972u));
        var stateIsZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetFpuBits(20, ctx->GetFpuBits(14));

        var skipBody = false;
        var useTargetPath = false;
        var snapHeading = false;

        if (stateIsZero)
        {
            // Register 31 is loaded with a fixed return address before each call, as the callee's
            // return expects. Register 17, the result, starts at 0.
            ctx->SetU64(31, 1074476ul);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001063A0(ctx, ram);
            // The first float argument becomes itself times the helper's result in float register
            // 0. This product is the step size used later.
            ctx->F[22] = Ps2Float.Mul(ctx->F[22], ctx->F[0]);
            ctx->SetU64(31, 1074488ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_0035D6E8(ctx, ram);
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[22]);
            // Set when the second helper's result is less than or equal to the scaled step.
            snapHeading = ctx->Cop1Condition;
        }
        else
        {
            // Register 2 is loaded with 1 only so the state can be compared against it. It is then
            // cleared to 0, which is the return value when the state is neither 0 nor 1.
            ctx->SetS32(2, 1);
            var stateIsNotOne = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (stateIsNotOne)
            {
                skipBody = true;
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
                ctx->SetS32(2, ctx->GetS32(2) + -2);
                // Subtracting 2 and testing below 2 as unsigned accepts only modes 2 and 3. For
                // example, mode 1 gives -1, which is a huge unsigned value and so fails the test.
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 2ul ? 1 : 0));
                var modeOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                if (!modeOutOfRange)
                {
                    // The target path needs mode 2 or 3 and a sign-extended byte at offset 1636
                    // equal to zero.
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1636u));
                    useTargetPath = ctx->GetU64(2) == ctx->GetU64(0);
                }

                if (!useTargetPath)
                {
                    // The same scaling and comparison as the state-0 branch, with register 4 reset
                    // to the object pointer first.
                    ctx->SetU64(31, 1074788ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001063A0(ctx, ram);
                    ctx->F[22] = Ps2Float.Mul(ctx->F[22], ctx->F[0]);
                    ctx->SetU64(31, 1074800ul);
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    sub_0035D6E8(ctx, ram);
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[22]);
                    snapHeading = ctx->Cop1Condition;
                }
            }
        }

        if (!skipBody)
        {
            if (useTargetPath)
            {
                ctx->SetU64(31, 1075084ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00120CC8(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // The returned pointer is kept in register 3, and its word at offset 8 is an
                // index. An index of -1 means there is no entry, and the flags count as 0.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->SetS32(2, -1);
                var noEntry = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetS32(2, 208);
                if (!noEntry)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
                    {
                        // The entry address is the table base at offset 76 plus index times 208.
                        // For index 2 that is base + 416, and the flags word then sits 56 bytes
                        // further on.
                        var result = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                        ctx->LO = unchecked((ulong)unchecked((int)result));
                        ctx->HI = unchecked((ulong)unchecked((int)(result >> 32)));
                        ctx->SetS32(2, unchecked((int)result));
                    }
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }

                // Only bits 2 and 3 of the flags (mask 12) matter. If both are clear, the target
                // path skips straight to loading the word at offset 424.
                ctx->SetU64(2, ctx->GetU64(2) & 12ul);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 1075148ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // sub_00120CC8 is called again because registers 2 and 3 have been
                    // overwritten. Its result, with 12 in register 5, is passed to sub_003F3B20,
                    // and a zero result skips the write below.
                    sub_00120CC8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 1075160ul);
                    ctx->SetS32(5, 12);
                    sub_003F3B20(ctx, ram);
                    var checkFailed = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 3);
                    if (!checkFailed)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
                        // Register 17 becomes 1 and the second float argument is stored at offset
                        // 200 whatever the mode. sub_0011FDF0 is called only for mode 3.
                        ctx->SetS32(17, 1);
                        var modeIsThree = ctx->GetU64(3) == ctx->GetU64(2);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200u, ctx->GetFpuBits(21));
                        if (modeIsThree)
                        {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 1075196ul);
                            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                            sub_0011FDF0(ctx, ram);
                        }
                    }

                    ctx->SetS32(2, 1);
                    // The word at offset 1732 is set to 1 whenever bits 2 or 3 were set, even if
                    // the check failed.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1732u, ctx->GetU32(2));
                }

                // Every body path leaves the word at offset 424 in float register 0 for the shared
                // test after the branches.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 424u));
            }
            else if (snapHeading)
            {
                // Snaps the value at offset 200 to the second float argument and passes the same
                // value to sub_0011FDF0 in float register 12.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200u, ctx->GetFpuBits(21));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                ctx->SetU64(31, 1074836ul);
                ctx->SetS32(17, 1);
                sub_0011FDF0(ctx, ram);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 424u));
            }
            else
            {
                // Register 1 becomes the sign of the third float argument: 0.0 when it is zero,
                // otherwise the bit pattern of 1.0, replaced by -1.0 when the argument is
                // negative.
                ctx->SetFpuBits(1, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[1]);
                if (!ctx->Cop1Condition)
                {
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[1]);
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(1, -1082130432);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                    }
                }

                // Multiplying by the scaled step turns the sign into a signed increment. A zero
                // third argument leaves the value unchanged.
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[22]);

                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
                // ORing 4059 into the upper half builds the single-precision bit pattern of pi.
                // The same pattern is built later for 2*pi and -pi.
                ctx->SetS32(1, 1078525952);
                ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                var aboveUpperBound = ctx->Cop1Condition;
                // The unwrapped sum is stored first. It is overwritten only if it falls outside
                // the range.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200u, ctx->GetFpuBits(0));
                if (aboveUpperBound)
                {
                    ctx->SetS32(1, 1086914560);
                    ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    // 2*pi is subtracted until the value is no longer above pi. For example, 4.0
                    // becomes about -2.28.
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                    while (true)
                    {
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                        if (!ctx->Cop1Condition)
                        {
                            break;
                        }

                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                    }

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200u, ctx->GetFpuBits(0));
                }

                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
                ctx->SetS32(1, -1068957696);
                ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[2]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(1, 1086914560);
                    ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                    ctx->SetFpuBits(3, ctx->GetU32(1));
                    bool belowLowerBound;
                    // 2*pi is added until the value is above -pi. Float register 0 holds the final
                    // sum that gets stored.
                    do
                    {
                        ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]);
                        belowLowerBound = ctx->Cop1Condition;
                        ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                    }
                    while (belowLowerBound);

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200u, ctx->GetFpuBits(0));
                }

                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 424u));
            }

            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 432u));
            // Bit pattern of 2.0. If the word at 424 times the word at 432 reaches 2.0, the value
            // at offset 200 is reset to the second float argument and sub_0011FDF0 runs.
            ctx->SetS32(1, 1073741824);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[0]);
            var reachedLimit = ctx->Cop1Condition;
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (reachedLimit)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200u, ctx->GetFpuBits(21));
                ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                ctx->SetU64(31, 1075256ul);
                ctx->SetS32(17, 1);
                sub_0011FDF0(ctx, ram);
            }

            // The result in register 2 is the flag in register 17. This step is skipped for
            // unknown states, which keep the 0 set earlier.
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        }

        // Restores the saved registers from their frame offsets and releases the 80 bytes before
        // returning through the saved register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
