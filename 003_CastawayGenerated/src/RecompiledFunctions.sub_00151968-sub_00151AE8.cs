/*
 * Works on one object passed in r4, which holds a list of 32-bit words at offset 76 (begin at +76,
 * end at +80) and a table of 8-byte (key, value) entries at offset 20 (begin +20, end +24,
 * capacity end +28). The table is searched with a binary lower bound on the unsigned key word.
 * sub_00151968 scans the word list for the key in r5. When the key is present, it calls
 * sub_0040DE70, erases the matching table entry if there is one, closes the gap in the list
 * through sub_00463750 and returns 1; otherwise it returns 0. sub_00151AE8 returns the table value
 * for r5, or builds a value with sub_0040D9C0 and enters it into the table before returning it.
 * Both methods keep an r29 stack frame for the registers they spill and end by passing r31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object in r4 and a key in r5, and returns 1 or 0 in r2. The 80-byte frame holds
    /// the key at sp+0, r31 at sp+16, and r18, r17 and r16 as 128-bit slots at sp+32, sp+48 and
    /// sp+64.
    /// </summary>
    public static unsafe void sub_00151968(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body is skipped, including the frame setup, so
        // nothing is saved, restored or returned here.
        if (RuntimeDispatcher.CheckEntry(0x151968u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // r0 serves as zero, so adding it is a plain copy; r17 keeps the object pointer across the
        // calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // The key is spilled because r5 is reused as an argument register. The scan re-reads it
        // through r6 and the table check through r10, and both of those hold sp.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(5));
        // r16 starts at the list begin and r4 holds the list end; each element is 4 bytes.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u)));
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u)));
        bool atEnd = ctx->GetU64(16) == ctx->GetU64(4);
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        // This is a linear scan: r16 advances by 4 until it points at a word equal to the key or
        // reaches end. Example: for list [7, 9, 5] at P, key 9 stops with r16 = P+4, and key 8
        // ends with r16 = P+12, which is end.
        if (!atEnd)
        {
            // The first element is compared with r5 directly; later elements are compared with the
            // spilled copy, which holds the same value.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            bool match = ctx->GetU64(2) == ctx->GetU64(5);
            ctx->SetS32(3, ctx->GetS32(17) + 76);
            if (!match)
            {
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                while (true)
                {
                    bool done = ctx->GetU64(16) == ctx->GetU64(4);
                    ctx->SetS32(3, ctx->GetS32(17) + 76);
                    if (done) break;
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                    if (ctx->GetU64(3) == ctx->GetU64(2)) break;
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                }
            }
        }
        // r18 = obj+76 is kept so the list end can be re-read after the calls. If r16 reached end,
        // the key is absent and the method returns 0 with no call and no write.
        ctx->SetS32(3, ctx->GetS32(17) + 76);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
        bool notEnd = ctx->GetU64(16) != ctx->GetU64(2);
        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
        if (notEnd)
        {
            // sub_0040DE70 gets r4 = 5832704 - 6384, r5 = the key and r6 = 1. Before each call,
            // r31 is loaded with the address to resume at.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)));
            ctx->SetS32(4, 5832704);
            ctx->SetS32(4, ctx->GetS32(4) + -6384);
            ctx->SetU64(31, 0x001519ECUL);
            ctx->SetS32(6, 1);
            sub_0040DE70(ctx, ram);
            // r8 = obj+20 is the table header, with begin at +0 and end at +4. r7 is the entry
            // count, because entries are 8 bytes. r5 = r16+4, the word after the match, is kept
            // for the list shift.
            ctx->SetS32(8, ctx->GetS32(17) + 20);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4u)));
            ctx->SetU64(10, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            ctx->SetS32(7, ctx->GetS32(2) >> 3);
            bool empty = ctx->GetS64(7) <= 0L;
            ctx->SetS32(5, ctx->GetS32(16) + 4);
            // This is a binary lower bound. r4 (first) and r7 (count) narrow until count is 0,
            // which leaves r4 at the first entry whose key is not below the search key. Example:
            // for keys [10, 20, 30, 40] and key 25, half 2 probes 30, which is not below, so count
            // becomes 2. Half 1 then probes 20, which is below, so first moves to entry 2 and
            // count becomes 2-1-1 = 0.
            if (!empty)
            {
                ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)));
                ctx->SetS32(6, ctx->GetS32(7) >> 1);
                bool more;
                do
                {
                    ctx->SetS32(3, unchecked((int)ctx->GetU32(6) << 3));
                    ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                    // The test is unsigned. Both registers hold sign-extended 32-bit words, so
                    // they keep the unsigned 32-bit order.
                    ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(9) ? 1UL : 0UL);
                    bool less = ctx->GetU64(2) != ctx->GetU64(0);
                    // r2 = count - half is taken before the branch so that the "below" case also
                    // drops the probed entry: count becomes count - half - 1.
                    ctx->SetS32(2, ctx->GetS32(7) - ctx->GetS32(6));
                    if (less)
                    {
                        ctx->SetS32(4, ctx->GetS32(3) + 8);
                        ctx->SetS32(7, ctx->GetS32(2) + -1);
                    }
                    else
                    {
                        ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));
                    }
                    more = ctx->GetS64(7) > 0L;
                    ctx->SetS32(6, ctx->GetS32(7) >> 1);
                } while (more);
            }
            // If r4 is not at end but its key is greater than the search key, r4 is moved to end.
            // From here on, r4 != end means an exact match. In the example above, 25 < 30, so r4
            // moves to end and the table is not touched.
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4u)));
            bool tableEnd = ctx->GetU64(4) == ctx->GetU64(6);
            ctx->SetS32(3, ctx->GetS32(4) + 8);
            if (!tableEnd)
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10))));
                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL);
                if (ctx->GetU64(2) != 0UL)
                {
                    ctx->SetU64(4, ctx->GetU64(6));
                }
                bool stillEnd = ctx->GetU64(4) == ctx->GetU64(6);
                // To erase the entry, each later entry is copied one 8-byte slot down with paired
                // left/right doubleword loads and stores. If the match is the last entry (r4+8 ==
                // end), nothing is copied.
                ctx->SetS32(3, ctx->GetS32(4) + 8);
                if (!stillEnd)
                {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(6) ? 1UL : 0UL);
                    bool nothingToMove = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    if (!nothingToMove)
                    {
                        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                        bool moving;
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3));
                            ctx->SetS32(2, ctx->GetS32(2) + 8);
                            // The copy ends when the source pointer r2 reaches the table end held
                            // in r6.
                            moving = ctx->GetU64(2) != ctx->GetU64(6);
                            ctx->SetS32(3, ctx->GetS32(3) + 8);
                        } while (moving);
                    }
                    // The table end drops by one entry once the copy is done, or at once if no
                    // copy was needed.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4u)));
                    ctx->SetS32(2, ctx->GetS32(2) + -8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4u, ctx->GetU32(2));
                }
            }
            // The gap in the word list is closed only when the word after the match (r5) is still
            // before end. In that case sub_00463750 gets r4 = the matched slot, r5 = the next slot
            // and r6 = end - r5 bytes. Example: with the match at P+4 and end at P+12, r6 = 4.
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u)));
            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1UL : 0UL);
            bool noTail = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!noTail)
            {
                ctx->SetU64(31, 0x00151AC0UL);
                ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(5));
                sub_00463750(ctx, ram);
            }
            // The list end is reduced by one word, and r2 = 1 becomes the return value.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u)));
            ctx->SetS32(2, 1);
            ctx->SetS32(3, ctx->GetS32(3) + -4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(3));
        }
        else
        {
            // The key was not in the word list, so r2 = 0 is returned.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // The spilled registers and r31 are restored and the 80-byte frame is popped before the
        // return is passed to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the object in r4 and a key in r5 and returns a value in r2. The 144-byte frame holds
    /// r16 to r19 at sp+128, sp+112, sp+96 and sp+80, r31 at sp+64 and the key at sp+48. It also
    /// holds the (key, value) entry to insert at sp+32..39 and a (slot, flag) pair at sp+16..23.
    /// </summary>
    public static unsafe void sub_00151AE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x151AE8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        ctx->SetS32(8, ctx->GetS32(16) + 20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(5));
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4u)));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(7));
        ctx->SetS32(6, ctx->GetS32(2) >> 3);
        bool empty = ctx->GetS64(6) <= 0L;
        ctx->SetS32(9, ctx->GetS32(29) + 48);
        // This is the same lower-bound search as in sub_00151968, using r7 as first, r6 as count
        // and r4 as half, and comparing against r5 directly.
        if (!empty)
        {
            ctx->SetS32(4, ctx->GetS32(6) >> 1);
            bool more;
            do
            {
                ctx->SetS32(3, unchecked((int)ctx->GetU32(4) << 3));
                ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(3));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(5) ? 1UL : 0UL);
                bool less = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(6) - ctx->GetS32(4));
                if (less)
                {
                    ctx->SetS32(7, ctx->GetS32(3) + 8);
                    ctx->SetS32(6, ctx->GetS32(2) + -1);
                }
                else
                {
                    ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
                }
                more = ctx->GetS64(6) > 0L;
                ctx->SetS32(4, ctx->GetS32(6) >> 1);
            } while (more);
        }
        // r17 = obj+20 stays as the table header from here on. r7 is a hit only if it is not at
        // end and the key is not less than the entry's key; otherwise it is moved to end.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4u)));
        bool atEnd = ctx->GetU64(7) == ctx->GetU64(4);
        ctx->SetS32(17, ctx->GetS32(16) + 20);
        if (!atEnd)
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9))));
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL);
            if (ctx->GetU64(2) != 0UL)
            {
                ctx->SetU64(7, ctx->GetU64(4));
            }
        }
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
        // On a hit, the entry's second word at +4 is returned, with no call and no write.
        if (ctx->GetU64(7) != ctx->GetU64(2))
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u)));
        }
        else
        {
            // On a miss, sub_0040D9C0 gets r4 = 5832704 - 6384 and r5 = the key, and its result is
            // held in r19. A zero result returns 0 and leaves the table unchanged.
            ctx->SetS32(4, 5832704);
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u)));
            ctx->SetU64(31, 0x00151B90UL);
            ctx->SetS32(4, ctx->GetS32(4) + -6384);
            sub_0040D9C0(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            bool failed = ctx->GetU64(19) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u)));
            if (!failed)
            {
                // The entry to insert is built at sp+32 as (key, r19). sub_0017BF18 is then called
                // with the table header in r4, and its r2 picks one of two insertion paths.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                ctx->SetU64(31, 0x00151BB4UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(19));
                sub_0017BF18(ctx, ram);
                bool zero = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                bool storedDirect = false;
                // On a nonzero result, sub_00172AB8 gets the header and count+1, and the new entry
                // goes to index 0. If end differs from the capacity end at +8 and the table is
                // empty, the entry is written in place and end advances by 8. Otherwise
                // sub_00172BE8 gets r5 = begin and r6 = the entry's address.
                if (!zero)
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u)));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
                    ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(2));
                    ctx->SetS32(5, ctx->GetS32(5) >> 3);
                    ctx->SetU64(31, 0x00151BD4UL);
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    sub_00172AB8(ctx, ram);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
                    bool full = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u)));
                    if (!full && ctx->GetU64(5) == ctx->GetU64(3))
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u)));
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + 8);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(2));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00151BF8UL);
                        ctx->SetS32(6, ctx->GetS32(29) + 32);
                        sub_00172BE8(ctx, ram);
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                    }
                    // r3 = 0 is the byte offset of index 0 and is used to form the slot address
                    // below.
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(3, unchecked((int)ctx->GetU32(3) << 3));
                }
                else
                {
                    // On a zero result, the table is searched again with a new lower bound for the
                    // key stored at sp+32, with r5 keeping the end pointer.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u)));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(7));
                    ctx->SetS32(6, ctx->GetS32(2) >> 3);
                    bool none = ctx->GetS64(6) <= 0L;
                    ctx->SetS32(4, ctx->GetS32(6) >> 1);
                    if (!none)
                    {
                        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)));
                        bool more;
                        do
                        {
                            ctx->SetS32(3, unchecked((int)ctx->GetU32(4) << 3));
                            ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(3));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(8) ? 1UL : 0UL);
                            bool notLess = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, ctx->GetS32(6) - ctx->GetS32(4));
                            if (!notLess)
                            {
                                ctx->SetS32(7, ctx->GetS32(3) + 8);
                                ctx->SetS32(6, ctx->GetS32(2) + -1);
                            }
                            else
                            {
                                ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
                            }
                            more = ctx->GetS64(6) > 0L;
                            ctx->SetS32(4, ctx->GetS32(6) >> 1);
                        } while (more);
                    }
                    bool atTableEnd = ctx->GetU64(7) == ctx->GetU64(5);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)));
                    bool sameKey = false;
                    if (!atTableEnd)
                    {
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
                        sameKey = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    }
                    // If the key is now present, only its value word is overwritten with r19, and
                    // (slot, 0) is stored at sp+16, with no allocation call.
                    if (!atTableEnd && sameKey)
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(7));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
                        storedDirect = true;
                    }
                    else
                    {
                        // Otherwise r16, which is no longer needed as the object pointer, takes
                        // the slot index (lb - begin) / 8, and sub_00172AB8 gets the header and
                        // count+1. Example: with begin B, end B+32 and lb B+16, the index is 2 and
                        // r5 = 5. When lb is at end, the index equals the count.
                        if (!atTableEnd)
                        {
                            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                            ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(16));
                            ctx->SetS32(16, ctx->GetS32(7) - ctx->GetS32(16));
                            ctx->SetS32(5, ctx->GetS32(5) >> 3);
                            ctx->SetS32(16, ctx->GetS32(16) >> 3);
                            ctx->SetU64(31, 0x00151CB0UL);
                            ctx->SetS32(5, ctx->GetS32(5) + 1);
                            sub_00172AB8(ctx, ram);
                        }
                        else
                        {
                            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(16, ctx->GetS32(7) - ctx->GetS32(16));
                            ctx->SetS32(16, ctx->GetS32(16) >> 3);
                            ctx->SetU64(31, 0x00151D08UL);
                            ctx->SetS32(5, ctx->GetS32(16) + 1);
                            sub_00172AB8(ctx, ram);
                        }
                        // The slot is rebuilt as begin, re-read after the call, plus index*8,
                        // rather than taken from r7. If there is spare capacity and the slot is
                        // the end, the entry is appended in place; otherwise sub_00172BE8 inserts
                        // it at the slot. Example: index 2 gives r16 = 16, r18 = 2 and r5 =
                        // begin+16.
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                        ctx->SetS32(16, unchecked((int)ctx->GetU32(16) << 3));
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
                        ctx->SetS32(18, ctx->GetS32(16) >> 3);
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
                        bool tableFull = ctx->GetU64(4) == ctx->GetU64(2);
                        ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(16));
                        if (!tableFull && ctx->GetU64(5) == ctx->GetU64(4))
                        {
                            ctx->SetS32(2, ctx->GetS32(5) + 8);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                        }
                        else
                        {
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x00151D38UL);
                            ctx->SetS32(6, ctx->GetS32(29) + 32);
                            sub_00172BE8(ctx, ram);
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                        }
                        ctx->SetS32(3, unchecked((int)ctx->GetU32(18) << 3));
                    }
                }
                // For an insertion, the pair at sp+16 becomes (slot address, 1), whereas the
                // overwrite path stored (slot, 0). In both cases the pair is then copied to sp+0.
                if (!storedDirect)
                {
                    ctx->SetS32(4, 1);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
                }
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                // Every path that stores or updates an entry returns r19, the value produced by
                // sub_0040D9C0.
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        // The registers r16 to r19 and r31 are restored and the 144-byte frame is popped before
        // the return is passed to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
