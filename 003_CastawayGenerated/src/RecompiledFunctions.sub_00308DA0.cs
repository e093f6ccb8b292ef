/*
 * Advances the float at offset 1804 of the object passed in register 4 by a step, and returns 1 in
 * register 2 when it does so, otherwise 0. The step comes from sub_00346148's result squared with
 * its sign kept. That is scaled by a global factor and by a per-object factor chosen through
 * sub_00177FC8/sub_00177F18 probes and record flags, then the carry at offset 1892 is added. The
 * step is applied only when sub_0035D6E8 of it exceeds 0.5; it is then wrapped by 360, and the
 * point at offset 1788 may be pulled toward one produced by sub_0030DD18. Registers follow MIPS
 * conventions: register 0 reads as zero, f12 and f0 carry float arguments and results, and saved
 * registers live in a 160-byte frame.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The object pointer arrives in register 4, and the result is left in register 2 for the
    /// caller.
    /// </summary>
    public static unsafe void sub_00308DA0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body, frame setup included, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x00308da0, ctx, ram))
            return;

        // Frame layout: sp+48 holds the return address, sp+64..96 holds 128-bit registers 18, 17
        // and 16, and sp+112..144 holds f20–f24; sp+16..43 is scratch for the vectors built near
        // the end.
        ctx->SetS32(29, ctx->GetS32(29) - 160);
        Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // Register 16 keeps the object pointer for the whole function; adding register 0 is a
        // plain copy because MIPS register 0 reads as zero.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(24));
        Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(23));
        Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(21));
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(22));
        // Register 31 gets a link value before each call; the caller's own return address was
        // saved at sp+48 just before.
        ctx->SetU64(31, 3182032ul);
        Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(20));
        sub_00346148(ctx, ram);
        // f24 keeps the raw result for the first layout's check, while f21 becomes its signed
        // square, e.g. -0.5 gives -0.5*0.5 = -0.25.
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16)));
        ctx->F[0] = Abs(ctx->F[21]);
        ctx->SetFpuBits(24, ctx->GetFpuBits(21));
        // f23 defaults to the float at offset 112 of the record whose pointer is the object's
        // first word.
        ctx->SetFpuBits(23, Read32(ctx, ram, ctx->GetU32(2) + 112u));
        ctx->F[21] = Mul(ctx->F[21], ctx->F[0]);
        ctx->SetU64(31, 3182064ul);
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        // sub_0035D6E8 of the signed square is compared with the square of the record's float at
        // 120; when the result is larger, f23 switches to the float at 116.
        sub_0035D6E8(ctx, ram);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(2) + 120u));
        ctx->F[1] = Mul(ctx->F[1], ctx->F[1]);
        ctx->Cop1Condition = CompareLt(ctx->F[1], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(23, Read32(ctx, ram, ctx->GetU32(2) + 116u));
        }

        ctx->SetU64(31, 3182100ul);
        // Each probe passes sub_00177FC8's result as a0, zero as a1 and a selector in a2 to
        // sub_00177F18; this first probe uses -1.
        sub_00177FC8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3182116ul);
        ctx->SetS32(6, -1);
        sub_00177F18(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // A zero result from the -1 probe leaves register 2 at 0, so the check fails without a
        // second probe.
        bool firstIsZero = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!firstIsZero)
        {
            ctx->SetU64(31, 3182136ul);
            sub_00177FC8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 3182152ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00177F18(ctx, ram);
            // XOR followed by "< 1" yields 1 only when both probes returned the same value, e.g. 5
            // and 5 give 1, while 5 and 6 give 0.
            ctx->SetU64(2, ctx->GetU64(17) ^ ctx->GetU64(2));
            ctx->SetU64(2, ctx->GetU64(2) < 1ul ? 1ul : 0ul);
        }

        bool useFirstLayout = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(3, 5308416);
        // If the first pair fails, the same test is repeated with selectors -1 and 8, and passing
        // it also selects the first layout.
        if (!useFirstLayout)
        {
            ctx->SetU64(31, 3182176ul);
            sub_00177FC8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 3182192ul);
            ctx->SetS32(6, -1);
            sub_00177F18(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            bool secondIsZero = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!secondIsZero)
            {
                ctx->SetU64(31, 3182212ul);
                sub_00177FC8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 3182228ul);
                ctx->SetS32(6, 8);
                sub_00177F18(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(17) ^ ctx->GetU64(2));
                ctx->SetU64(2, ctx->GetU64(2) < 1ul ? 1ul : 0ul);
            }

            useFirstLayout = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(3, 5308416);
        }

        if (useFirstLayout)
        {
            ctx->SetS32(4, ctx->GetS32(3) + 19760);
            // Register 18 keeps the base in register 3 so that base+19760 can be rebuilt after
            // later calls.
            ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
            // The record pointer at base+19760+504 is read; a nonzero word at its offset 40 flips
            // the sign of the factor f23.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 504u));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 40u));
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->F[23] = Neg(ctx->F[23]);
            }

            ctx->SetS32(3, 4849664);
            // The offset constant wraps modulo 2^32 in uint arithmetic, so the word read lies
            // below the 4849664 base; a nonzero word skips the block that may clear the carry.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 4294944660u));
            bool locked = ctx->GetU64(2) != ctx->GetU64(0);
            // f22 holds |f21|, the magnitude tested against zero after the layouts merge.
            ctx->F[22] = Abs(ctx->F[21]);
            if (!locked)
            {
                // f20 is 0.0 here and is used as the zero for the comparisons below.
                ctx->SetFpuBits(20, ctx->GetU32(0));
                ctx->SetU64(31, 3182296ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // Only when |sub_003461A0(object)| and |f21| are both above zero is sub_0035D6E8
                // called on the raw input kept in f24; a nonzero result zeroes the carry at 1892.
                sub_003461A0(ctx, ram);
                ctx->F[0] = Abs(ctx->F[0]);
                ctx->Cop1Condition = CompareLt(ctx->F[20], ctx->F[0]);
                bool isMoving = ctx->Cop1Condition;
                ctx->SetS32(2, 4849664);
                if (isMoving)
                {
                    ctx->Cop1Condition = CompareLt(ctx->F[20], ctx->F[22]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetU64(31, 3182340ul);
                        ctx->SetFpuBits(12, ctx->GetFpuBits(24));
                        sub_0035D6E8(ctx, ram);
                        ctx->Cop1Condition = CompareEq(ctx->F[0], ctx->F[20]);
                        if (!ctx->Cop1Condition)
                        {
                            Write32(ctx, ram, ctx->GetU32(16) + 1892u, ctx->GetFpuBits(20));
                        }
                    }
                }
            }
        }
        else
        {
            ctx->SetS32(4, ctx->GetS32(3) + 19760);
            ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 504u));
            // The second layout uses the word at offset 28 of the same record as the sign flag for
            // f23.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 28u));
            bool notInverted = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->F[22] = Abs(ctx->F[21]);
            if (!notInverted)
            {
                ctx->F[23] = Neg(ctx->F[23]);
            }
        }

        ctx->SetS32(2, 4849664);
        // From here f24 is 0.0 for the rest of the function; its entry value is on the stack.
        ctx->SetFpuBits(24, ctx->GetU32(0));
        // step = f21 * global factor * f23 + carry. For example, f21 0.25, factor 2, f23 -1 and
        // carry 0.1 give 0.25*2*-1+0.1 = -0.4.
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(16) + 1892u));
        ctx->Cop1Condition = CompareLt(ctx->F[24], ctx->F[22]);
        ctx->F[0] = Mul(ctx->F[21], ctx->F[0]);
        ctx->F[0] = Mul(ctx->F[0], ctx->F[23]);
        bool hasInput = ctx->Cop1Condition;
        ctx->F[20] = Add(ctx->F[0], ctx->F[1]);
        if (hasInput)
        {
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[20] = Mul(ctx->F[20], ctx->F[0]);
        }

        // The carry at 1892 is zeroed before the step is tested, so each carry is added once.
        Write32(ctx, ram, ctx->GetU32(16) + 1892u, ctx->GetFpuBits(24));
        ctx->SetU64(31, 3182456ul);
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        sub_0035D6E8(ctx, ram);
        // 1056964608 is the bit pattern of 0.5f; the step path runs only when sub_0035D6E8 of the
        // step exceeds it. Register 2 is preset to 3, the value compared with the state word at
        // 1780.
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->Cop1Condition = CompareLt(ctx->F[1], ctx->F[0]);
        bool isTurning = ctx->Cop1Condition;
        ctx->SetS32(2, 3);
        if (isTurning)
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 1780u));
            bool proceed = true;
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16) + 1804u));
            }
            else
            {
                // In state 3, a zero word at this global makes the function return 0 without
                // changing offset 1804.
                ctx->SetS32(17, 4849664);
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 4294944664u));
                bool snapClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                proceed = false;
                if (!snapClear)
                {
                    ctx->SetU64(31, 3182520ul);
                    ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                    sub_0035D6E8(ctx, ram);
                    // The two halves form 0x3F666666, about 0.9f. If sub_0035D6E8 of f21 reaches
                    // it, the step becomes 90.0f, or -90.0f for a negative step, and the global is
                    // cleared so that this path needs it set again.
                    ctx->SetS32(1, 1063649280);
                    ctx->SetU64(1, ctx->GetU64(1) | 26214ul);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->Cop1Condition = CompareLe(ctx->F[1], ctx->F[0]);
                    bool aboveThreshold = ctx->Cop1Condition;
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (aboveThreshold)
                    {
                        ctx->Cop1Condition = CompareLt(ctx->F[20], ctx->F[24]);
                        ctx->SetS32(1, 1119092736);
                        ctx->SetFpuBits(12, ctx->GetU32(1));
                        bool turnsLeft = ctx->Cop1Condition;
                        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
                        if (turnsLeft)
                        {
                            ctx->SetS32(1, -1028390912);
                            ctx->SetFpuBits(12, ctx->GetU32(1));
                            ctx->SetFpuBits(20, ctx->GetFpuBits(12));
                        }

                        Write32(ctx, ram, ctx->GetU32(17) + 4294944664u, ctx->GetU32(0));
                        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16) + 1804u));
                        proceed = true;
                    }
                }
            }

            if (proceed)
            {
                // 1135869952 is 360.0f. The sum is stored and then corrected once, so 350+20 = 370
                // becomes 10 and -15 becomes 345; a sum beyond 720 or below -360 stays outside
                // 0..360.
                ctx->SetS32(1, 1135869952);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->F[1] = Add(ctx->F[0], ctx->F[20]);
                // Offset 1856 is cleared while a step is applied and set to 1 on the
                // below-threshold path.
                Write32(ctx, ram, ctx->GetU32(16) + 1856u, ctx->GetU32(0));
                ctx->Cop1Condition = CompareLt(ctx->F[2], ctx->F[1]);
                bool overFullTurn = ctx->Cop1Condition;
                Write32(ctx, ram, ctx->GetU32(16) + 1804u, ctx->GetFpuBits(1));
                if (overFullTurn)
                {
                    ctx->F[0] = Sub(ctx->F[1], ctx->F[2]);
                    Write32(ctx, ram, ctx->GetU32(16) + 1804u, ctx->GetFpuBits(0));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetFpuBits(0, ctx->GetU32(0));
                    ctx->Cop1Condition = CompareLt(ctx->F[1], ctx->F[0]);
                    bool belowZero = ctx->Cop1Condition;
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    if (belowZero)
                    {
                        ctx->F[0] = Add(ctx->F[1], ctx->F[2]);
                        Write32(ctx, ram, ctx->GetU32(16) + 1804u, ctx->GetFpuBits(0));
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    }
                }

                ctx->SetU64(31, 3182680ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_0030DD18 receives the stack buffer at sp in a0 and the object in a1.
                // Register 17 starts at 0 and gates the pull below.
                sub_0030DD18(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3182696ul);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                // A nonzero return from sub_00345D20(object, sp) makes register 17 equal 1 when
                // the word at 688 of the record at base+19760+464 differs from 8.
                sub_00345D20(ctx, ram);
                bool noTarget = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(18) + 19760);
                if (!noTarget)
                {
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 464u));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 688u));
                    ctx->SetU64(3, ctx->GetU64(3) ^ 8ul);
                    ctx->SetU64(17, ctx->GetU64(0) < ctx->GetU64(3) ? 1ul : 0ul);
                }

                bool skipNudge = ctx->GetU64(17) == ctx->GetU64(0);
                // The second sub_0030DD18 call fills sp+32..40 with a point. The difference
                // between the object's point at 1788..1796 and it is saved at sp+16..24.
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                if (!skipNudge)
                {
                    ctx->SetU64(31, 3182736ul);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0030DD18(ctx, ram);
                    ctx->SetFpuBits(6, Read32(ctx, ram, ctx->GetU32(16) + 1788u));
                    ctx->SetS32(2, ctx->GetS32(16) + 1788);
                    ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 32u));
                    ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 36u));
                    ctx->F[5] = Sub(ctx->F[6], ctx->F[0]);
                    ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->F[3] = Sub(ctx->F[3], ctx->F[1]);
                    ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 40u));
                    Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(5));
                    ctx->F[4] = Sub(ctx->F[2], ctx->F[0]);
                    ctx->F[0] = Mul(ctx->F[5], ctx->F[5]);
                    Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(3));
                    ctx->F[1] = Mul(ctx->F[3], ctx->F[3]);
                    ctx->F[2] = Mul(ctx->F[4], ctx->F[4]);
                    Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(4));
                    ctx->F[0] = Add(ctx->F[0], ctx->F[1]);
                    ctx->F[0] = Add(ctx->F[0], ctx->F[2]);
                    // The gap length divided by the float at offset 1640 must be below 1069547520,
                    // which is 1.5f, for the pull to happen.
                    ctx->F[0] = Sqrt(ctx->F[0]);
                    ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(16) + 1640u));
                    ctx->SetS32(1, 1069547520);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->F[0] = Div(ctx->F[0], ctx->F[1]);
                    ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[2]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->F[1] = Abs(ctx->F[20]);
                        // The halves form 0x3C23D70A, about 0.01f, so k = |step|*0.01. sp+32..40
                        // receives k times the difference, and each coordinate at 1788..1796 loses
                        // it. For example, step 90 gives k 0.9, so a gap of 10 shrinks to 1.
                        ctx->SetS32(1, 1008926720);
                        ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->F[1] = Mul(ctx->F[1], ctx->F[0]);
                        ctx->F[2] = Mul(ctx->F[1], ctx->F[5]);
                        ctx->F[0] = Mul(ctx->F[1], ctx->F[4]);
                        ctx->F[1] = Mul(ctx->F[1], ctx->F[3]);
                        ctx->F[3] = Sub(ctx->F[6], ctx->F[2]);
                        Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(2));
                        Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(0));
                        Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(1));
                        Write32(ctx, ram, ctx->GetU32(16) + 1788u, ctx->GetFpuBits(3));
                        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->F[0] = Sub(ctx->F[0], ctx->F[1]);
                        Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 40u));
                        ctx->F[2] = Sub(ctx->F[2], ctx->F[1]);
                        Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(2));
                    }
                }

                // Register 2 = 1 reports that the step was applied.
                ctx->SetS32(2, 1);
            }
        }
        else
        {
            // Below the threshold in state 3, the global tested by the state-3 path is set to 1.
            // Offset 1856 becomes 1 and the function returns 0.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 1780u));
            bool otherState = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(3, 1);
            if (!otherState)
            {
                ctx->SetS32(3, 4849664);
                ctx->SetS32(2, 1);
                Write32(ctx, ram, ctx->GetU32(3) + 4294944664u, ctx->GetU32(2));
                ctx->SetS32(3, 1);
            }

            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(16) + 1856u, ctx->GetU32(3));
        }

        // Restores the saved registers and f20–f24 from the frame, then passes the restored return
        // address to OnReturn.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetFpuBits(24, Read32(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetFpuBits(23, Read32(ctx, ram, ctx->GetU32(29) + 136u));
        ctx->SetFpuBits(22, Read32(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetFpuBits(21, Read32(ctx, ram, ctx->GetU32(29) + 120u));
        ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
