/*
 * These routines work on a structure that holds a ring of 12 entries of 64 bytes each, with two
 * word counters at offsets 768 and 772 whose difference is the number of live entries. A relative
 * index is mapped to a slot by adding it to the counter at 768 and taking the remainder by 12.
 * sub_001A6238 checks that an index is in range, compares its slot against a value through several
 * helper calls, and may then call further routines on it. It uses sub_001A6418 to search forward
 * from an index for an entry whose flags qualify. Each routine saves the registers it uses in a
 * 112-byte frame below register 29, restores them before returning, and reports the return address
 * held in register 31 to the dispatcher.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments: register 4 holds the structure, register 5 a value to compare and register 6 a
    /// relative index. It returns 0 in register 2 when the index is not below the live count, and 1
    /// on every other path.
    /// </summary>
    public static void sub_001A6238(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped entirely, and no
        // frame is built or released.
        if (RuntimeDispatcher.CheckEntry(0x1A6238, ctx, ram)) return;
        // Reserves 112 bytes on the stack and saves registers 16 to 20 and the return address
        // there. The epilogue reads them back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        // Register 17 keeps the structure, register 19 the index and, below, register 20 the
        // compare value. These must survive the helper calls.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // The live count is the counter at 772 minus the counter at 768, taken as a 32-bit
        // difference. For example, 5 and 9 give a count of 4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 768));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 772));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        // The comparison is unsigned, so an index of 2 against a count of 4 passes, and an index
        // at or above the count leads to a return of 0.
        ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(2) ? 1UL : 0UL);
        bool inRange = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        if (!inRange)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // The slot number is the counter at 768 plus the index, modulo 12. With a counter of 5
            // and an index of 2 this gives slot 7 at byte offset 448. With 10 and 3 it wraps to
            // slot 1 at offset 64.
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(19));
            ctx->SetS32(18, 12);
            {
                // An unsigned divide that leaves the quotient in LO and the remainder in HI. A
                // zero divisor gives all ones in LO and the dividend in HI.
                uint dividend = ctx->GetU32(2);
                uint divisor = ctx->GetU32(18);
                if (divisor == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)dividend; }
                else { ctx->LO = (ulong)(int)(dividend / divisor); ctx->HI = (ulong)(int)(dividend % divisor); }
            }
            // Register 18 was set to 12 just above, so this divide-by-zero trap is not taken.
            if (ctx->GetU64(18) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 0x00007);
            ctx->SetU64(3, ctx->HI);
            // Shifting left by 6 multiplies by the 64-byte entry size. Register 16 then holds the
            // slot address, which is used for the rest of the function.
            ctx->SetS32(3, (int)ctx->GetU32(3) << 6);
            ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(3));
            ctx->SetU64(31, 0x001A62A4);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0024D730(ctx, ram);
            // When sub_0024D730 returns the compare value for this slot, every remaining step is
            // skipped and the function returns 1.
            bool sameEntry = ctx->GetU64(2) == ctx->GetU64(20);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            if (!sameEntry)
            {
                ctx->SetU64(31, 0x001A62B4);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_0024D738 receives the slot in register 4 and the compare value in register
                // 5, which were set before the branch.
                sub_0024D738(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001A62C0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // sub_001DC4D8 is called with the structure and the slot address. Its result picks
                // one of the two branches below.
                sub_001DC4D8(ctx, ram);
                bool found = !(ctx->GetU64(2) == ctx->GetU64(0));
                // This base value is kept in register 2 for the path that follows. There it is
                // combined with offsets 19460 or 19376.
                ctx->SetS32(2, 0x510000);
                if (!found)
                {
                    // A nonzero byte at offset 776 ends this path at once, with a result of 1.
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 776));
                    bool flagged = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 0x1);
                    if (!flagged)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 772));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 768));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                        // The count is re-read, and this check compares signed values where the
                        // entry check compared unsigned ones.
                        ctx->SetU64(2, ctx->GetS64(19) < ctx->GetS64(2) ? 1UL : 0UL);
                        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(19));
                        if (!outOfRange)
                        {
                            ctx->SetS32(4, 12);
                            {
                                // This divide uses register 18, loaded with 12 before the first
                                // division, while the zero check below tests register 4.
                                uint dividend = ctx->GetU32(2);
                                uint divisor = ctx->GetU32(18);
                                if (divisor == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)dividend; }
                                else { ctx->LO = (ulong)(int)(dividend / divisor); ctx->HI = (ulong)(int)(dividend % divisor); }
                            }
                            if (ctx->GetU64(4) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 0x00007);
                            ctx->SetS32(2, 0x510000);
                            // The word at base plus 19460 is loaded. When it is zero, the call to
                            // sub_002BBD28 is skipped.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19460));
                            ctx->SetU64(3, ctx->HI);
                            ctx->SetS32(3, (int)ctx->GetU32(3) << 6);
                            bool noHandler = ctx->GetU64(4) == ctx->GetU64(0);
                            ctx->SetS32(5, ctx->GetS32(17) + ctx->GetS32(3));
                            if (!noHandler)
                            {
                                ctx->SetU64(31, 0x001A631C);
                                // sub_002BBD28 receives that word in register 4 and the recomputed
                                // slot address in register 5.
                                sub_002BBD28(ctx, ram);
                                ctx->SetS32(2, 0x1);
                            }
                        }
                    }
                }
                else
                {
                    // Register 20 now holds base plus 19376. The word at offset 84 from it is read
                    // here and again later.
                    ctx->SetS32(20, ctx->GetS32(2) + 19376);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 84));
                    // When that word is nonzero, the byte at offset 776 is cleared. The read that
                    // follows then sees zero and continues past the flag check.
                    if (!(ctx->GetU64(3) == ctx->GetU64(0))) Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 776, (byte)(ctx->GetU32(0)));
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 776));
                    bool flagged = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 0x1);
                    if (!flagged)
                    {
                        // The slot address is recomputed from the current counter at 768, since
                        // the helper calls above may have run in the meantime.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 768));
                        ctx->SetS32(2, 12);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 0x00007);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(19));
                        {
                            uint dividend = ctx->GetU32(3);
                            uint divisor = ctx->GetU32(18);
                            if (divisor == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)dividend; }
                            else { ctx->LO = (ulong)(int)(dividend / divisor); ctx->HI = (ulong)(int)(dividend % divisor); }
                        }
                        ctx->SetU64(2, ctx->HI);
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 6);
                        ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(2));
                        ctx->SetU64(31, 0x001A6370);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        // sub_001DC4D8 is called again with the structure and slot. A zero result
                        // skips all remaining work.
                        sub_001DC4D8(ctx, ram);
                        bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 0x1);
                        if (!notFound)
                        {
                            ctx->SetU64(31, 0x001A6380);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_0024D730(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x001A638C);
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            // Register 29 is passed as register 5, so sub_003260E8 can leave a
                            // word at the bottom of the frame. That word is read back several
                            // times below.
                            sub_003260E8(ctx, ram);
                            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                            bool hasResult = !(ctx->GetU64(18) == ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            bool proceed = true;
                            // With a zero result in register 18, the code goes on only if the word
                            // stored at the frame bottom is nonzero.
                            if (!hasResult)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                proceed = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(2, 0x1);
                            }
                            if (proceed)
                            {
                                ctx->SetU64(31, 0x001A63AC);
                                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                // The search starts from the same index. Its result overwrites
                                // register 17, so the structure pointer is no longer available
                                // after this point.
                                sub_001A6418(ctx, ram);
                                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 84));
                                bool noCallback = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                if (!noCallback)
                                {
                                    ctx->SetU64(31, 0x001A63C4);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    // The value sub_0024D628 returns for the slot becomes the
                                    // third argument of sub_002BBC60.
                                    sub_0024D628(ctx, ram);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 84));
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x001A63E0);
                                    ctx->SetU64(9, ctx->GetU64(17) + ctx->GetU64(0));
                                    // Arguments to sub_002BBC60, in order: the word at offset 84,
                                    // the slot, the sub_0024D628 result, the sub_003260E8 result,
                                    // the frame word and the search result.
                                    sub_002BBC60(ctx, ram);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                }
                                // Register 4 holds the frame word on both branches. sub_004525B8
                                // is called only when that word is nonzero.
                                bool nothingToFree = ctx->GetU64(4) == ctx->GetU64(0);
                                ctx->SetS32(2, 0x1);
                                if (!nothingToFree)
                                {
                                    ctx->SetU64(31, 0x001A63F4);
                                    sub_004525B8(ctx, ram);
                                }
                            }
                        }
                    }
                }
            }
            // All paths that passed the range check reach this point, so they return 1 whatever
            // the helper calls returned.
            ctx->SetS32(2, 0x1);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        // This releases the frame. It must come after the restores, because they address the saved
        // values through register 29.
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Searches from the relative index in register 5 to the end of the ring of the structure in
    /// register 4. It returns the word at offset 48 of the first qualifying slot, or 0 if no slot
    /// qualifies or the start index is out of range.
    /// </summary>
    public static void sub_001A6418(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1A6418, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        // Register 16 keeps the structure and register 19 the running index. Both are preserved
        // across sub_0024D730.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 772));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 768));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(2) ? 1UL : 0UL);
        bool empty = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 20 holds the ring size 12 as the divisor, and register 21 the constant 1 used
        // to mark a candidate.
        ctx->SetS32(20, 12);
        bool found = false;
        if (!empty)
        {
            ctx->SetS32(21, 1);
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 768));
                if (ctx->GetU64(20) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 0x00007);
                // Each entry starts as no candidate. It becomes one only if sub_0024D730 returns
                // nonzero and bit 4 of the flag word at offset 52 is clear.
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                {
                    uint dividend = ctx->GetU32(2);
                    uint divisor = ctx->GetU32(20);
                    if (divisor == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)dividend; }
                    else { ctx->LO = (ulong)(int)(dividend / divisor); ctx->HI = (ulong)(int)(dividend % divisor); }
                }
                ctx->SetU64(3, ctx->HI);
                ctx->SetS32(3, (int)ctx->GetU32(3) << 6);
                ctx->SetS32(17, ctx->GetS32(16) + ctx->GetS32(3));
                ctx->SetU64(31, 0x001A648C);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0024D730(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // The flag word at offset 52 is shifted right by 4 and masked with 1 to test
                    // bit 4. A set bit disqualifies the slot.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52));
                    ctx->SetU64(18, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) >> 4);
                    ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                    if (ctx->GetU64(2) != 0) { ctx->SetU64(18, ctx->GetU64(0)); }
                }
                bool notCandidate = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                if (!notCandidate)
                {
                    // A candidate with bit 1 clear qualifies immediately. One with bit 1 set
                    // qualifies only if it is the slot at the counter at 768.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52));
                    ctx->SetS32(2, ctx->GetS32(2) >> 1);
                    ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                    bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!flagClear)
                    {
                        // When both counters are equal the ring is empty, and the candidate is
                        // rejected.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 772));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 768));
                        if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                        {
                            {
                                // The slot of the counter at 768 is that counter modulo 12, times
                                // 64, plus the structure address. For a counter of 14 this is
                                // offset 128.
                                uint dividend = ctx->GetU32(3);
                                uint divisor = ctx->GetU32(20);
                                if (divisor == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)dividend; }
                                else { ctx->LO = (ulong)(int)(dividend / divisor); ctx->HI = (ulong)(int)(dividend % divisor); }
                            }
                            if (ctx->GetU64(20) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 0x00007);
                            ctx->SetU64(2, ctx->HI);
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 6);
                            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                            // The XOR is nonzero exactly when the candidate's address differs from
                            // that slot's address, which clears the candidate mark.
                            ctx->SetU64(2, ctx->GetU64(17) ^ ctx->GetU64(2));
                            if (ctx->GetU64(2) != 0) { ctx->SetU64(18, ctx->GetU64(0)); }
                            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                    }
                }
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 772));
                }
                else
                {
                    // On a match, the word at offset 48 of the slot becomes the result and the
                    // loop ends.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));
                    found = true;
                    break;
                }
                // The index is advanced, and the bound is rebuilt from counters read after this
                // iteration's calls. The loop goes on while the index stays below the count,
                // compared unsigned.
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 768));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                ctx->SetU64(3, ctx->GetU64(19) < ctx->GetU64(3) ? 1UL : 0UL);
            } while (!(ctx->GetU64(3) == ctx->GetU64(0)));
        }
        // Leaving the loop without a match, or never entering it, yields 0.
        if (!found)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Saves registers 16, 17, 18 and 20 into a 112-byte frame and copies arguments 4 and 5 into
    /// registers 16 and 20, then passes control to sub_001A656C.
    /// </summary>
    public static void sub_001A6550(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1A6550, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        // The frame stays allocated and register 31 is not set before this call. This method has
        // no epilogue and does not call OnReturn itself.
        sub_001A656C(ctx, ram);
    }
}
