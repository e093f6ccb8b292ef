/*
 * Two routines that each take three arguments in registers 4 to 6, call sub_001DCA20, and then
 * make a chain of calls whose addresses are read from tables in memory. Along the way they write
 * status words through the second and third arguments and leave a small code in register 2 for the
 * caller. Both follow the same calling shape: check entry with RuntimeDispatcher, save registers
 * into a frame under register 29, set register 31 before each call, then restore and pass register
 * 31 to OnReturn. The first routine can also turn the last two entries of an 8-byte-entry array
 * into a direction code from 0 to 7. The second routine applies a window of fewer than 30 counts
 * measured against a stored start value.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 7 in register 2 when the result of the first table call is zero and the halfword at
    /// +1352 is zero; on every other path it returns 8.
    /// </summary>
    public static unsafe void sub_001AAE78(CpuContext* ctx, byte* ram)
    {
        // 1748600 is the method's own address 0x1AAE78 in decimal; when CheckEntry returns true
        // the body is skipped and no frame is built.
        if (RuntimeDispatcher.CheckEntry(1748600u, ctx, ram)) return;
        // Register 29 is the stack pointer here: a 128-byte frame is made, with saved registers at
        // +32 to +112 and the return address at +16; bytes +0 to +15 serve as scratch for the
        // unaligned copy further down.
        ctx->SetS32(29, ctx->GetS32(29) + (-128));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        // Register 0 acts as the zero operand, so these adds are plain copies: r17, r20 and r21
        // keep the three arguments across the calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Register 31 is loaded with the address to resume at before each call, and reloaded from
        // the frame before OnReturn.
        ctx->SetU64(31, 1748648ul);
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        // The arguments still sit in r4 to r6; its result is kept in r19, and on every path the
        // word at r19+140 is written as a status.
        sub_001DCA20(ctx, ram);
        // A nonzero signed halfword at +1416 makes sub_001DD9B8 run with 33 and that halfword
        // before the first table call.
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 1416u));
        bool flagClear = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        if (!flagClear)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1748672ul);
            ctx->SetS32(5, 33);
            sub_001DD9B8(ctx, ram);
            // The table call uses the same layout on every branch: the word at r17+80 points to a
            // table whose signed halfword (+304 here) is added to r17 to form r4 and whose next
            // word (+308) is the address called; r5 = r17+196, r6 = the word at r17+224, r7 = r8 =
            // 0.
            ctx->SetS32(16, ctx->GetS32(17) + 196);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224u));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 304u));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 308u));
            // r18 = r17+196 on both branches, because r16 is overwritten by the call result and
            // the later call needs this value as r5.
            ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
            uint queryTarget = ctx->GetU32(2);
            ctx->SetU64(31, 1748716ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(queryTarget, ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // When the table call returns zero, sub_001DD9B8 runs again with 33 but with 0 as its
            // third argument.
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, 33);
                ctx->SetU64(31, 1748744ul);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001DD9B8(ctx, ram);
            }
        }
        else
        {
            // The same table call as above, without the earlier sub_001DD9B8 call; r9 only carries
            // r17+196.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
            ctx->SetS32(9, ctx->GetS32(17) + 196);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224u));
            ctx->SetU64(5, ctx->GetU64(9) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 304u));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 308u));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            uint altQueryTarget = ctx->GetU32(2);
            ctx->SetU64(31, 1748796ul);
            ctx->SetU64(18, ctx->GetU64(9) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(altQueryTarget, ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        }
        bool skipFinish = false;
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            // A zero result from the table call leaves the decision to the signed halfword at
            // +1352.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 1352u));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // Nonzero halfword: status 0, 1 written to the word at the second argument, 64-bit
                // 1 to the third, and the final sub_001AB758 call still runs.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 140u, ctx->GetU32(0));
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(2));
                ctx->SetS32(3, 1);
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(21), ctx->GetU64(3));
            }
            else
            {
                // Zero halfword: status 1, 0 written to the second argument, the third is left
                // untouched, and the method returns 7 without calling sub_001AB758.
                ctx->SetS32(3, 1);
                ctx->SetS32(2, 7);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 140u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(0));
                skipFinish = true;
            }
        }
        else
        {
            // Nonzero result: the second table entry (+312/+316) is called with the same argument
            // shape, r5 taken from r18 before r18 becomes r17+1436.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224u));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 312u));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 316u));
            ctx->SetS32(18, ctx->GetS32(17) + 1436);
            uint updateTarget = ctx->GetU32(3);
            ctx->SetU64(31, 1748848ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(updateTarget, ctx, ram);
            // The words at r17+1436 and +1440 bound an array of 8-byte entries, so (end − start)
            // >> 3 gives the count; for example start 0x1000 and end 0x1030 give 6. With fewer
            // than 2 entries no direction can be formed, and only status 0 is written.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1436u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 2ul ? 1 : 0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 140u, ctx->GetU32(0));
            }
            else
            {
                // sub_00215868 runs with r17+132 and 9, and the signed halfword at the address it
                // returns is tested; when that halfword is nonzero only status 0 is written.
                ctx->SetS32(16, ctx->GetS32(17) + 132);
                ctx->SetS32(5, 9);
                ctx->SetU64(31, 1748892ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00215868(ctx, ram);
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 140u, ctx->GetU32(0));
                }
                else
                {
                    // The second-to-last entry sits at start + (count − 2) × 8; its 8 bytes are
                    // copied by left/right double-word loads and stores to the stack scratch, so
                    // they can be read back as two 32-bit words whatever their alignment.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1436u));
                    ctx->SetS32(5, -1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                    ctx->SetS32(2, ctx->GetS32(2) >> 3);
                    ctx->SetS32(2, ctx->GetS32(2) + -2);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->SetS32(3, ctx->GetS32(3) >> 3);
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 3);
                    // The last entry sits at start + (count − 1) × 8; its words at +0 and +4 are
                    // read directly.
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                    // r7 is the difference of the first words (last minus previous) and r8 the
                    // difference of the second words.
                    ctx->SetS32(7, ctx->GetS32(2) - ctx->GetS32(7));
                    ctx->SetS32(8, ctx->GetS32(3) - ctx->GetS32(6));
                    // With r5 = −1, the test −1 < d means d ≥ 0, so r4 ends as |r7| and r3 as
                    // |r8|.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(7) ? 1 : 0));
                    ctx->SetS32(4, ctx->GetS32(0) - ctx->GetS32(7));
                    ctx->SetU64(5, (ulong)(ctx->GetS64(5) < ctx->GetS64(8) ? 1 : 0));
                    if (ctx->GetU64(2) != 0ul)
                    {
                        ctx->SetU64(4, ctx->GetU64(7));
                    }
                    ctx->SetS32(3, ctx->GetS32(0) - ctx->GetS32(8));
                    if (ctx->GetU64(5) != 0ul)
                    {
                        ctx->SetU64(3, ctx->GetU64(8));
                    }
                    // Code r6 is 4 when 2|r7| < |r8|, otherwise 2 when 2|r8| < |r7|, otherwise 3;
                    // for example (1,5) gives 4, (5,1) gives 2 and (3,2) gives 3.
                    ctx->SetS32(2, (int)ctx->GetU32(4) << 1);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                    bool firstDominant = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(6, 4);
                    if (!firstDominant)
                    {
                        ctx->SetS32(2, (int)ctx->GetU32(3) << 1);
                        ctx->SetS32(6, 3);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0));
                        ctx->SetS32(3, 2);
                        if (ctx->GetU64(2) != 0ul)
                        {
                            ctx->SetU64(6, ctx->GetU64(3));
                        }
                    }
                    // A negative r7 mirrors the code: 2 becomes 6, 3 becomes 5, and 4 stays; at
                    // the inner test r2 already holds 3.
                    bool firstNonNegative = ctx->GetS64(7) >= 0L;
                    ctx->SetS32(2, 2);
                    if (!firstNonNegative)
                    {
                        bool matchesTwo = ctx->GetU64(6) == ctx->GetU64(2);
                        ctx->SetS32(2, 3);
                        if (!matchesTwo)
                        {
                            if (ctx->GetU64(6) == ctx->GetU64(2))
                            {
                                ctx->SetS32(6, 5);
                            }
                        }
                        else
                        {
                            ctx->SetS32(6, 6);
                        }
                    }
                    // A negative r8 maps 4 to 0, 3 to 1 and 5 to 7, leaving 2 and 6, so the eight
                    // sign and ratio cases give codes 0 to 7; for example (−4,−4) goes 3 → 5 → 7.
                    // A zero difference counts as non-negative.
                    bool secondNonNegative = ctx->GetS64(8) >= 0L;
                    // r4 = r17+132 is set on every branch as the first argument to sub_00215D90.
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!secondNonNegative)
                    {
                        ctx->SetS32(2, 4);
                        bool matchesFour = ctx->GetU64(6) == ctx->GetU64(2);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(6) < 5L ? 1 : 0));
                        if (!matchesFour)
                        {
                            bool notBelowFive = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, 3);
                            if (!notBelowFive)
                            {
                                if (ctx->GetU64(6) == ctx->GetU64(2))
                                {
                                    ctx->SetS32(6, 1);
                                }
                            }
                            else
                            {
                                ctx->SetS32(2, 5);
                                bool matchesFive = ctx->GetU64(6) == ctx->GetU64(2);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                if (matchesFive)
                                {
                                    ctx->SetS32(6, 7);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                }
                            }
                        }
                        else
                        {
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                    }
                    // sub_00215D90 receives r17+132, 1 and the direction code in r6.
                    ctx->SetU64(31, 1749184ul);
                    ctx->SetS32(5, 1);
                    sub_00215D90(ctx, ram);
                    // The third table entry (+376/+380) is called with only r4 set; r5 to r8 hold
                    // whatever sub_00215D90 left.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 376u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 380u));
                    uint finishTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 1749204ul);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(finishTarget, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 140u, ctx->GetU32(0));
                }
            }
            // All three outcomes of a nonzero first result meet here: 64-bit 1 to the third
            // argument and 1 to the second.
            ctx->SetS32(2, 1);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(21), ctx->GetU64(2));
            ctx->SetS32(3, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(3));
        }
        if (!skipFinish)
        {
            // sub_001AB758 runs with r17 and 8; r2 is then set to 8, so its own result is not
            // passed on.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1749284ul);
            ctx->SetS32(5, 8);
            sub_001AB758(ctx, ram);
            ctx->SetS32(2, 8);
        }
        // Registers are reloaded from the same frame offsets they were saved at, and the 128 bytes
        // are released before OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 7 when the check call succeeds, 13 when the query and action calls both succeed, and
    /// 1 otherwise.
    /// </summary>
    public static unsafe void sub_001AB150(CpuContext* ctx, byte* ram)
    {
        // 1749328 is this method's address 0x1AB150 in decimal.
        if (RuntimeDispatcher.CheckEntry(1749328u, ctx, ram)) return;
        // 80-byte frame with the return address at sp+0; r16, r19 and r18 keep the three
        // arguments.
        ctx->SetS32(29, ctx->GetS32(29) + (-80));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1749368ul);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // The sub_001DCA20 result is kept in r17, whose words at +96 and +140 are used below.
        sub_001DCA20(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 1749380ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_001AEAD0 gets r16 as its first argument; a zero result skips the check call.
        sub_001AEAD0(ctx, ram);
        bool done = false;
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u));
        }
        else
        {
            // The word at r16+1520 points to an object whose first word points to a table: +136 is
            // a signed offset added to the object for r4, and +140 is the address called.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140u));
            uint checkTarget = ctx->GetU32(2);
            ctx->SetU64(31, 1749412ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(checkTarget, ctx, ram);
            // A nonzero check result writes 4 to r17+140 and returns 7, with nothing else written.
            bool checkFailed = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, 4);
            if (!checkFailed)
            {
                ctx->SetS32(2, 7);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140u, ctx->GetU32(3));
                done = true;
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u));
            }
        }
        if (!done)
        {
            // r4 holds the stored start value from r17+96; when it is zero it is replaced by the
            // current word at +156 of the object pointed to from 5285248.
            bool hasStart = ctx->GetU64(4) != ctx->GetU64(0);
            ctx->SetS32(3, 5308416);
            if (!hasStart)
            {
                // 5308416 + 4294944384 wraps in 32 bits to 5308416 − 23168 = 5285248.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944384u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 156u));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944384u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156u));
            // The elapsed count is current − start, and the method continues only when it is below
            // 30 (signed); for example start 100 with current 120 gives 20 and goes on, while
            // current 130 gives 30 and falls to the reset. A replaced zero start reads the same
            // address, so it gives 0 unless the word changes between the two reads.
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 30L ? 1 : 0));
            bool limitReached = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, 4915200);
            if (!limitReached)
            {
                // Query call: the word at r16+236, then its word at +12, is an object whose first
                // word points to a table (+72 offset, +76 address); r5 = 4915200 + 23560 =
                // 4938760.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236u));
                ctx->SetS32(5, ctx->GetS32(5) + 23560);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
                uint queryTarget = ctx->GetU32(2);
                ctx->SetU64(31, 1749508ul);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(queryTarget, ctx, ram);
                bool queryFailed = ctx->GetU64(2) == ctx->GetU64(0);
                // The query result is copied to r7 so that it becomes the fourth argument of the
                // action call.
                ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                if (!queryFailed)
                {
                    // The action entry is in the table pointed to by r16+80 (+232 offset, +236
                    // address), with r5 = r16 and r6 = r8 = 0.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232u));
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236u));
                    uint actionTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 1749548ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(actionTarget, ctx, ram);
                    bool actionFailed = ctx->GetU64(2) == ctx->GetU64(0);
                    // r2 is set to 3 before the test, so on success a 64-bit 3 is written to the
                    // third argument and 1 to the second, and the method returns 13.
                    ctx->SetS32(2, 3);
                    if (!actionFailed)
                    {
                        ctx->SetS32(3, 1);
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(18), ctx->GetU64(2));
                        ctx->SetS32(2, 13);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(3));
                        done = true;
                    }
                }
            }
            if (!done)
            {
                // Reset path for an elapsed count of 30 or more or a failed call: the start value
                // is cleared, the byte at +1636 of the object at r16+1520 is cleared, and the
                // method returns 1.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 96u, ctx->GetU32(0));
                ctx->SetS32(2, 1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520u));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 1636u, (byte)ctx->GetU32(0));
            }
        }
        // Registers are restored from the offsets they were saved at, the 80-byte frame is
        // released and control goes to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
