/*
 * Three routines operate on a CPU register context and emulated RAM, using register 29 as the
 * stack frame and register 31 as the return value handed to RuntimeDispatcher.OnReturn. The first
 * maps a small code in register 5 to one of four construction paths and returns the resulting
 * pointer, or zero for any other code. The other two each turn three floats from an input array
 * into three new values, one by stepping toward targets and clamping to limits, one by removing a
 * dead zone. Both then pass those values in F12 to F14, with a pointer to a four-word block built
 * on the stack, to sub_003CB2D8. They copy that block to the output pointer from register 4 and
 * return the same pointer in register 2.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Chooses a construction path from the code in register 5 (0, 1, 5 or 6) and returns the
    /// result in register 2. Any other code returns zero, because register 4 is cleared on entry
    /// and register 2 is taken from register 4 on exit.
    /// </summary>
    public static void sub_00110880(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry reports the call as handled, the function leaves before building its
        // frame, so nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(1116288u, ctx, ram)) return;
        // Opens a 32-byte frame: the 128-bit register 16 is saved at offset 16 and register 31 at
        // offset 0, and every exit path restores both and releases the frame.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 4 is cleared first so that the unmatched codes fall through to the exits and
        // return zero.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetS32(2, 1);
        // The comparison is taken before register 31 is saved, but it only depends on registers 5
        // and 2, so the later store does not change it.
        bool isOne = ctx->GetU64(5) == ctx->GetU64(2);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (isOne)
        {
            // Register 31 is set before each call so that the callee's return goes back to the
            // matching point in this sequence.
            ctx->SetU64(31, 1116452u);
            sub_003BD250(ctx, ram);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // Arguments for sub_003BFC60: register 4 is the result of sub_003BD250, register 5 is
            // 2192, register 6 is 16, and registers 7 and 8 are zero.
            ctx->SetS32(5, 2192);
            ctx->SetU64(31, 1116476u);
            ctx->SetS32(6, 16);
            sub_003BFC60(ctx, ram);
            // The new pointer is kept in register 16 because the following calls may overwrite
            // registers 2 and 4.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1116496u);
            ctx->SetS32(6, 2192);
            // Called with the new pointer, zero and the same size of 2192 that was used for the
            // creation call.
            sub_0047C480(ctx, ram);
            ctx->SetU64(31, 1116504u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00121480(ctx, ram);
            // Builds a 32-bit value from two constants and stores it in the first word of the new
            // object. Register 4 is set to the object so that this path returns the object itself.
            ctx->SetS32(3, 4915200);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) + -32248);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        }
        else
        {
            // Register 2 becomes 1 when register 5 is below 2 as a signed value, so this test
            // splits codes under 2 from codes of 2 and above. For example, code 3 gives 0 here and
            // continues into the branch that checks for 5 and 6.
            ctx->SetU64(2, (ulong)(ctx->GetS64(5) < (long)2 ? 1L : 0L));
            bool atLeastTwo = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5);
            if (!atLeastTwo)
            {
                // Only 0 or a negative code can reach this point. Register 16 is restored ahead of
                // time for the early return; on the code 0 path it is overwritten and restored
                // again at the common exit.
                bool isZero = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
                // A negative code returns zero through register 4.
                if (!isZero)
                {
                    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(29, ctx->GetS32(29) + 32);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                ctx->SetU64(31, 1116372u);
                sub_003BD250(ctx, ram);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 2192);
                ctx->SetU64(31, 1116396u);
                ctx->SetS32(6, 16);
                sub_003BFC60(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1116416u);
                ctx->SetS32(6, 2192);
                sub_0047C480(ctx, ram);
                ctx->SetU64(31, 1116424u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00121480(ctx, ram);
                // This path is the same as code 1 apart from the stored word: it has a different
                // constant, built the same way from two parts.
                ctx->SetS32(3, 4849664);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 32696);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            }
            else
            {
                // Register 2 was just loaded with 5, so this compares the code with 5. Register 2
                // is then reused as 6 for the next comparison.
                bool isFive = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(2, 6);
                if (isFive)
                {
                    ctx->SetU64(31, 1116532u);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    // Code 5 uses a size of 2208 instead of 2192, and it stores no constant word
                    // after the calls.
                    ctx->SetS32(5, 2208);
                    ctx->SetU64(31, 1116556u);
                    ctx->SetS32(6, 16);
                    sub_003BFC60(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 1116576u);
                    ctx->SetS32(6, 2208);
                    sub_0047C480(ctx, ram);
                    ctx->SetU64(31, 1116584u);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00122838(ctx, ram);
                    // For code 5 the function returns the result of sub_00122838, not the pointer
                    // it created.
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    bool isSix = ctx->GetU64(5) == ctx->GetU64(2);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
                    // Codes of 2 and above other than 5 and 6, such as 3, return zero through
                    // register 4.
                    if (!isSix)
                    {
                        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(29, ctx->GetS32(29) + 32);
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                    ctx->SetU64(31, 1116600u);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 2192);
                    ctx->SetU64(31, 1116624u);
                    ctx->SetS32(6, 16);
                    sub_003BFC60(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 1116644u);
                    ctx->SetS32(6, 2192);
                    sub_0047C480(ctx, ram);
                    ctx->SetU64(31, 1116652u);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // For code 6 the size is 2192 and the function returns the result of
                    // sub_001237D0.
                    sub_001237D0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                }
            }
        }
        // Common exit for the three building paths: it restores register 16 and register 31, moves
        // register 4 into register 2 as the return value, and releases the 32-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Moves three current values toward their targets by a step, clamps the results to symmetric
    /// limits, and passes the clamped values to sub_003CB2D8. Register 5 points to the current
    /// values at offset 12 and the targets 28 bytes further on. Register 6 points to three limits,
    /// F12 scales the step, and register 4 receives the four-word result.
    /// </summary>
    public static void sub_00110A08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1116680u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // The constant is loaded as raw float bits into F0 and becomes the fourth word of the
        // block passed to sub_003CB2D8. The first three words are zero.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(3, ctx->GetS32(29) + 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
        // Register 8 holds the block address at frame offset 16 for the later call, because
        // register 3 is reused as the output cursor.
        ctx->SetU64(8, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
        // Register 7 marks the end of the limit array: three floats of 4 bytes each.
        ctx->SetS32(7, ctx->GetS32(6) + 12);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetFpuBits(0));
        ctx->SetS32(5, ctx->GetS32(5) + 12);
        // The step factor is read from a fixed address built from the upper part in register 2
        // plus 30840, and F5 is zero for the sign test.
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30840));
        // Register 3 points to the clamped outputs at frame offset 32, and register 4 points to
        // scratch at offset 0 that holds each stepped value.
        ctx->SetS32(3, ctx->GetS32(29) + 32);
        ctx->SetFpuBits(5, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // This runs once for each of the three values; all four pointers advance 4 bytes together
        // at the bottom of the loop.
        do
        {
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 28));
            // When the current value already equals its target, it is used as is and not stepped.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[3], ctx->F[2]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            }
            else
            {
                // The step is F12 times F4 and is negated when the target is below the current
                // value. For example, with current 10, target 0 and step 3, the stepped value is
                // 7.
                ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[5]);
                bool flag = !ctx->Cop1Condition;
                ctx->F[1] = Ps2Float.Mul(ctx->F[12], ctx->F[4]);
                if (!flag)
                {
                    ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
                }
                ctx->F[0] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[2]);
                bool flag2 = !ctx->Cop1Condition;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(0));
                bool reachedTarget = false;
                // When moving upward and the step reaches or passes the target, the target is
                // used. For example, current 9, target 10 and step 3 give 12, which becomes 10.
                if (!flag2)
                {
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[0]);
                    reachedTarget = ctx->Cop1Condition;
                }
                if (reachedTarget)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 28));
                }
                else
                {
                    // When moving downward, the target is used once the stepped value is at or
                    // below it. Otherwise the stepped value is read back from scratch.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[3]);
                    if (!ctx->Cop1Condition)
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    }
                    else
                    {
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 28));
                        }
                        else
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        }
                    }
                }
                // The chosen value replaces the current value in the input array, so repeated
                // calls keep moving it toward the target.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            }
            // The clamp only changes the copy written to the output slot, not the stored current
            // value. For example, with limit 5, the value 7 becomes 5 and -7 becomes -5.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            bool flag3 = ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(1));
            bool clamp = flag3;
            if (!flag3)
            {
                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                clamp = ctx->Cop1Condition;
            }
            if (clamp)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(0));
            }
            ctx->SetS32(6, ctx->GetS32(6) + 4);
            ctx->SetS32(5, ctx->GetS32(5) + 4);
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            // Register 2 holds the loop condition, which is true while the limit pointer is still
            // below the end in register 7.
            ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(7) ? 1L : 0L));
            ctx->SetS32(4, ctx->GetS32(4) + 4);
        }
        while (ctx->GetU64(2) != ctx->GetU64(0));
        // The three clamped values become F12 to F14, and register 4 becomes the four-word block,
        // for the call to sub_003CB2D8.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
        ctx->SetU64(31, 1116976u);
        ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
        sub_003CB2D8(ctx, ram);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
        // The four words of the block, as left by sub_003CB2D8, are copied to the caller's output,
        // and that output pointer is returned in register 2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(2));
        // Restores register 16 and register 31 and releases the 80-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Applies a dead zone to three values at register 5 plus 12, using widths from register 6,
    /// then builds the result in register 4 through sub_003CB2D8 in the same way as the previous
    /// routine.
    /// </summary>
    public static void sub_00110B68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1117032u, ctx, ram)) return;
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        // The block at frame offset 0 starts as zero, zero, zero and the F0 bits. The three
        // adjusted values are written at offset 16.
        ctx->SetS32(5, ctx->GetS32(5) + 12);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(0));
        // Register 3 counts down from 2, and the loop continues while it is zero or more, so it
        // runs exactly three times.
        ctx->SetS32(3, 2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        do
        {
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            // A value above its width is reduced by the width: for example, value 5 with width 2
            // gives 3.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[2]);
            bool flag = !ctx->Cop1Condition;
            // Zero is written first, so a value within the width, including one equal to it, stays
            // zero: for example, value 1 with width 2 gives 0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            bool store = true;
            if (!flag)
            {
                ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[1]);
            }
            else
            {
                // A value below the negated width is moved up by the width: for example, value -5
                // with width 2 gives -3.
                ctx->F[0] = Ps2Float.Neg(ctx->F[1]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                store = ctx->Cop1Condition;
                if (store)
                {
                    ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                }
            }
            if (store)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
            }
            ctx->SetS32(6, ctx->GetS32(6) + 4);
            ctx->SetS32(5, ctx->GetS32(5) + 4);
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            ctx->SetS32(2, ctx->GetS32(2) + 4);
        }
        while (ctx->GetS64(3) >= (long)0);
        // The three adjusted values become F12 to F14, and register 4 points to the block at the
        // frame base for sub_003CB2D8.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
        ctx->SetU64(31, 1117188u);
        ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
        sub_003CB2D8(ctx, ram);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        // The block is copied to the output pointer held in register 16, that pointer is returned,
        // and the 64-byte frame is released.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
