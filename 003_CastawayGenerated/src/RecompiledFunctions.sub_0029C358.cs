/*
 * Recompiled guest routine that takes an object in a0, a key in a1 and a third argument in a2,
 * then tests the key against a series of fixed guest addresses with sub_0047C808 and takes the
 * branch of the first one for which that call returns zero. Most branches first require
 * sub_002BB490(object, a2) to return non-zero and the object's word at +332 to equal 3. They then
 * either send a notification through a global pointer at 4784128+10540 that is created on first
 * use, or step the index at +180 up or down with wrap-around. Callee-saved s0–s3 and ra are
 * spilled to an 80-byte frame. Each exit from the do/while(false) block reloads s0 before the
 * shared epilogue restores the rest.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register numbers follow the MIPS convention: 4–8 are a0–a3 and t0, 2–3 are v0–v1, 16–19 are
    /// s0–s3, 29 is sp and 31 is ra. Register 0 always reads zero, so adding it is a plain move.
    /// </summary>
    public static unsafe void sub_0029C358(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, stack adjustment included, so
        // the guest frame is left untouched.
        if (RuntimeDispatcher.CheckEntry(0x0029C358, ctx, ram))
        {
            return;
        }
        // Frame layout: ra at sp+0, s3 at +16, s2 at +32, s1 at +48, s0 at +64. The full 128-bit
        // register contents are saved.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        // Arguments are moved into callee-saved registers because every call below may overwrite
        // a0–a3. s3 keeps the object, s0 the key and s1 the third argument.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // Each key comparison builds its table address from this base plus an offset. Here that is
        // 5046272 - 22840 = 5023432, passed in a0 with the key still in a1.
        ctx->SetS32(4, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        // Before every call, ra is loaded with the guest return address of that call site, as the
        // guest's jump-and-link would set it.
        ctx->SetU64(31, 2737032UL);
        ctx->SetS32(4, ctx->GetS32(4) + -22840);
        sub_0047C808(ctx, ram);
        // Only a zero v0 selects a branch. a0 is reset to the base right after, so the next test
        // only has to add its own offset.
        bool firstMismatch = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        // The do/while(false) is only a block to break out of. Every case ends with break and
        // falls through to the shared epilogue, after first reloading s0 from sp+64, since several
        // paths reuse register 16.
        do
        {
            if (!firstMismatch)
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2737052UL);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                // sub_002BB490 receives the object and the third argument. A zero result ends the
                // case with no changes, and v0 is then reused to hold the required state 3.
                sub_002BB490(ctx, ram);
                bool notAccepted = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 3);
                if (notAccepted)
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                    break;
                }
                // The state word at object+332 must equal 3. Any other value leaves without
                // changes.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 332u));
                bool wrongState = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                if (wrongState)
                {
                    break;
                }
                // s0 now holds the base of the global slot at +10540. The key it held is no longer
                // needed on this path, and being callee-saved, s0 survives the calls below.
                ctx->SetS32(16, 4784128);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                }
                else
                {
                    // Creation on first use: sub_003C03B0 is called with 140, its v0 is passed to
                    // sub_00273678, and that call's v0 is stored in the slot. Either way a0 ends
                    // up holding the slot's contents.
                    ctx->SetU64(31, 2737096UL);
                    ctx->SetS32(4, 140);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 2737104UL);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00273678(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                }
                // a1 is a 32-bit value built from an upper half and an OR'd lower half. Together
                // with the global in a0, it forms the arguments for sub_002737C8 in RunNotifyTail.
                ctx->SetS32(5, -812056576);
                ctx->SetU64(5, ctx->GetU64(5) | 56094UL);
                RunNotifyTail(ctx, ram);
                break;
            }
            // Key did not match the first entry: restore a1 from s0 and compare against base -
            // 22824.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2737136UL);
            ctx->SetS32(4, ctx->GetS32(4) + -22824);
            sub_0047C808(ctx, ram);
            bool secondMismatch = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (!secondMismatch)
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2737156UL);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_002BB490(ctx, ram);
                bool notAccepted = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 3);
                if (notAccepted)
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                    break;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 332u));
                bool wrongState = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                if (wrongState)
                {
                    break;
                }
                // Unlike the first case, this one also requires a non-zero word at object+204.
                // Zero exits without notifying.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 204u));
                bool optionClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(16, 4784128);
                if (optionClear)
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                }
                else
                {
                    ctx->SetU64(31, 2737208UL);
                    ctx->SetS32(4, 140);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 2737216UL);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00273678(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                }
                ctx->SetS32(5, -812056576);
                ctx->SetU64(5, ctx->GetU64(5) | 56094UL);
                RunNotifyTail(ctx, ram);
                break;
            }
            // Third entry, base - 22800.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2737248UL);
            ctx->SetS32(4, ctx->GetS32(4) + -22800);
            sub_0047C808(ctx, ram);
            bool thirdMismatch = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (!thirdMismatch)
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2737268UL);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_002BB490(ctx, ram);
                bool notAccepted = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 3);
                if (notAccepted)
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                    break;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 332u));
                bool wrongState = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                if (wrongState)
                {
                    break;
                }
                // This case instead requires a non-zero word at object+196.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 196u));
                bool optionClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(16, 4784128);
                if (optionClear)
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                    break;
                }
                // v1 still holds the +332 state, which equals 3 here, so 3 is written to the index
                // at object+180 before notifying.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 180u, ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                }
                else
                {
                    ctx->SetU64(31, 2737324UL);
                    ctx->SetS32(4, 140);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 2737332UL);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00273678(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                }
                // Same notification path as the first two cases, but with a different a1 value.
                ctx->SetS32(5, 716111872);
                ctx->SetU64(5, ctx->GetU64(5) | 62296UL);
                RunNotifyTail(ctx, ram);
                break;
            }
            // Fourth entry, base - 22872: step the index down.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2737384UL);
            ctx->SetS32(4, ctx->GetS32(4) + -22872);
            sub_0047C808(ctx, ram);
            bool fourthMismatch = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (!fourthMismatch)
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2737404UL);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_002BB490(ctx, ram);
                bool notAccepted = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 3);
                if (notAccepted)
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                    break;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 332u));
                if (ctx->GetU64(3) != ctx->GetU64(2))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                    break;
                }
                // Decrement with wrap. a0 keeps the old index for the change test below, and v1 =
                // old - 1. The word at +320 is copied to +324 through FPU register 0 before the
                // index changes.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 180u));
                ctx->SetS32(2, -1);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 320u));
                ctx->SetS32(3, ctx->GetS32(4) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 324u, ctx->GetFpuBits(0));
                // An old index of 0 gives -1, which wraps to count - 1, with the count read from
                // +168. For example, a count of 5 gives a new index of 4.
                bool wentBelowStart = ctx->GetU64(3) == ctx->GetU64(2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 180u, ctx->GetU32(3));
                if (wentBelowStart)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 168u));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 180u, ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 168u));
                    // Otherwise the new index is (old - 1) mod count, taken from HI. For example,
                    // old 3 and count 5 gives 2 % 5 = 2.
                    int dividend = ctx->GetS32(3);
                    int divisor = ctx->GetS32(2);
                    // C# division would throw on a zero divisor and on int.MinValue / -1, so those
                    // two inputs store fixed LO/HI values instead. The second case's LO is
                    // int.MinValue sign-extended to 64 bits.
                    if (divisor == 0)
                    {
                        ctx->LO = (ulong)((dividend < 0) ? 1L : (-1L));
                        ctx->HI = (ulong)dividend;
                    }
                    else if (dividend == int.MinValue && divisor == -1)
                    {
                        ctx->LO = 18446744071562067968UL;
                        ctx->HI = 0UL;
                    }
                    else
                    {
                        ctx->LO = (ulong)(dividend / divisor);
                        ctx->HI = (ulong)(dividend % divisor);
                    }
                    // A zero count is reported through RuntimeDispatcher.Break with code 7 after
                    // the division results are set, and HI is still stored afterwards.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7U);
                    }
                    ctx->SetU64(3, ctx->HI);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 180u, ctx->GetU32(3));
                }
                // If the stored index equals the old one, nothing more happens; this covers a
                // count of 1, where 0 wraps back to 0. Otherwise RunStepTail runs with the object
                // in a0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 180u));
                bool unchanged = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                if (unchanged)
                {
                    break;
                }
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                RunStepTail(ctx, ram);
                break;
            }
            // Fifth entry, base - 22856: step the index up.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2737524UL);
            ctx->SetS32(4, ctx->GetS32(4) + -22856);
            sub_0047C808(ctx, ram);
            bool fifthMismatch = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (!fifthMismatch)
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2737544UL);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_002BB490(ctx, ram);
                bool notAccepted = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 3);
                if (notAccepted)
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                    break;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 332u));
                bool wrongState = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                if (wrongState)
                {
                    break;
                }
                // Increment with wrap. a1 keeps the old index and v1 the count, and the new index
                // is (old + 1) mod count. For example, old 4 and count 5 gives 0. old + 1 is
                // written first and then overwritten with the remainder.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 180u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 168u));
                ctx->SetS32(2, ctx->GetS32(5) + 1);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 320u));
                int dividend = ctx->GetS32(2);
                int divisor = ctx->GetS32(3);
                if (divisor == 0)
                {
                    ctx->LO = (ulong)((dividend < 0) ? 1L : (-1L));
                    ctx->HI = (ulong)dividend;
                }
                else if (dividend == int.MinValue && divisor == -1)
                {
                    ctx->LO = 18446744071562067968UL;
                    ctx->HI = 0UL;
                }
                else
                {
                    ctx->LO = (ulong)(dividend / divisor);
                    ctx->HI = (ulong)(dividend % divisor);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 180u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 324u, ctx->GetFpuBits(0));
                // The zero test uses v1, the count, because v0 was already replaced by old + 1.
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    RuntimeDispatcher.Break(ctx, ram, 7U);
                }
                ctx->SetU64(4, ctx->HI);
                // As in the decrement case, an unchanged index skips RunStepTail.
                bool unchanged = ctx->GetU64(5) == ctx->GetU64(4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 180u, ctx->GetU32(4));
                if (unchanged)
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                    break;
                }
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                RunStepTail(ctx, ram);
                break;
            }
            // Sixth entry, base - 22776. On a match, the object's sub-object is set up and the
            // state moves to 2.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2737692UL);
            ctx->SetS32(4, ctx->GetS32(4) + -22776);
            sub_0047C808(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // s2 holds 1 across all the calls below. It is written to +144 now and to +148 at
                // the end.
                ctx->SetS32(18, 1);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 144u, ctx->GetU32(18));
                ctx->SetU64(31, 2737720UL);
                // s1 is repointed to object+336, the sub-object passed in a0 to most calls below.
                // The third argument is not used on this path.
                ctx->SetS32(17, ctx->GetS32(19) + 336);
                sub_002BB298(ctx, ram);
                // s0 becomes base - 22432. It is passed to sub_0027BD20, then to sub_0027BD98 with
                // a1 = 0, and later as a1 of sub_00275C98.
                ctx->SetS32(16, 5046272);
                ctx->SetS32(16, ctx->GetS32(16) + -22432);
                ctx->SetU64(31, 2737736UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0027BD20(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2737752UL);
                // v0 from sub_0027BD20 is saved at object+360 before sub_0027BD98 runs, since that
                // call may overwrite v0.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 360u, ctx->GetU32(2));
                sub_0027BD98(ctx, ram);
                ctx->SetU64(31, 2737760UL);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_0029D9C8(ctx, ram);
                ctx->SetU64(31, 2737768UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0027D850(ctx, ram);
                ctx->SetS32(16, 5046272);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(16, ctx->GetS32(16) + -22408);
                ctx->SetU64(31, 2737788UL);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0027DA00(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2737800UL);
                ctx->SetS32(5, 1);
                sub_00276758(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2737812UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0027E2A0(ctx, ram);
                ctx->SetU64(31, 2737820UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0027D910(ctx, ram);
                // sub_00275C98 gets five arguments: the sub-object, the s0 address, 175, zero, and
                // t0 = base - 22920. That t0 is the same address a later key test uses.
                ctx->SetS32(8, 5046272);
                ctx->SetS32(6, 175);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(8, ctx->GetS32(8) + -22920);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2737848UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00275C98(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2737860UL);
                ctx->SetS32(5, 255);
                sub_00276218(ctx, ram);
                ctx->SetU64(31, 2737868UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0027D190(ctx, ram);
                // Finishes by writing 1 to +148 and state 2 to +332.
                ctx->SetS32(2, 2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 148u, ctx->GetU32(18));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 332u, ctx->GetU32(2));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                break;
            }
            // Seventh entry, base - 22936. A match here skips the whole block below, so the
            // function returns without changing anything.
            ctx->SetS32(4, 5046272);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2737896UL);
            ctx->SetS32(4, ctx->GetS32(4) + -22936);
            sub_0047C808(ctx, ram);
            bool sixthMatch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            if (!sixthMatch)
            {
                ctx->SetS32(4, 5046272);
                ctx->SetU64(31, 2737916UL);
                ctx->SetS32(4, ctx->GetS32(4) + -22920);
                sub_0047C808(ctx, ram);
                // Match on base - 22920: the state at +332 becomes 3. sub_002BB370 runs on the
                // object only when the count at +168 is zero.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, 3);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 168u));
                    bool hasEntries = ctx->GetU64(3) != ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 332u, ctx->GetU32(2));
                    if (hasEntries)
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                        break;
                    }
                    ctx->SetU64(31, 2737948UL);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_002BB370(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                    break;
                }
                // Last entry, base - 22896. A match clears +148 and calls sub_002BB428 on the
                // object. A key matching no entry leaves with no effect.
                ctx->SetS32(4, 5046272);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2737968UL);
                ctx->SetS32(4, ctx->GetS32(4) + -22896);
                sub_0047C808(ctx, ram);
                bool lastMismatch = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                if (lastMismatch)
                {
                    break;
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 148u, ctx->GetU32(0));
                ctx->SetU64(31, 2737988UL);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_002BB428(ctx, ram);
            }
            // Reached after sub_002BB428 or after the base - 22936 match. Both need s0 reloaded
            // before the epilogue.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        while (false);
        // s0 was already reloaded on every path. The rest are restored from the same frame
        // offsets, then sp is raised by 80 to drop the frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // The guest return goes through OnReturn using the restored ra.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));

        // Shared end of the notify cases. Expects a0 = global pointer and a1 = the caller's
        // constant, calls sub_002737C8 with them, then sub_002BB248 on the object from s3. It
        // reloads s0 so the caller can break straight to the epilogue.
        static unsafe void RunNotifyTail(CpuContext* ctx, byte* ram)
        {
            ctx->SetU64(31, 2737356UL);
            sub_002737C8(ctx, ram);
            ctx->SetU64(31, 2737364UL);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_002BB248(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }

        // Shared end of the index-step cases. Expects the object in a0, calls sub_002BB0F8,
        // creates the global on first use as the notify cases do, then calls sub_002737C8 with the
        // global and 6553600 | 44053.
        static unsafe void RunStepTail(CpuContext* ctx, byte* ram)
        {
            ctx->SetU64(31, 2737624UL);
            // s0 is set before sub_002BB0F8. Because it is callee-saved, it still holds the slot
            // base for the access after the call.
            ctx->SetS32(16, 4784128);
            sub_002BB0F8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
            bool hasInstance = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(5, 6553600);
            if (!hasInstance)
            {
                ctx->SetU64(31, 2737644UL);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2737652UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
                // a1 is set again because the two creation calls may overwrite it.
                ctx->SetS32(5, 6553600);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
            ctx->SetU64(31, 2737672UL);
            // The OR completes a1 only after the creation branch, so both paths pass the same
            // value.
            ctx->SetU64(5, ctx->GetU64(5) | 44053UL);
            sub_002737C8(ctx, ram);
            // As in RunNotifyTail, s0 is reloaded here so every caller's break reaches the
            // epilogue with it restored.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
    }
}
