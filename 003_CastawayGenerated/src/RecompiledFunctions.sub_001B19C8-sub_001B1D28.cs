/*
 * These four routines run on guest memory through a CpuContext and follow MIPS register roles: r4
 * to r7 carry arguments, r2 the result, r29 the stack pointer and r31 the return address.
 * sub_001B19C8 inserts an 8-byte entry into a bounded array kept in ascending float-key order,
 * then rebuilds a parallel table of reciprocal gaps between neighbouring keys. sub_001B1B20 walks
 * a NUL-terminated string and cuts out each parenthesised group. It passes the group to
 * sub_003D6C98, and on a result of 2 it hands the two integers it gets back, as a float pair, to
 * sub_001B19C8. sub_001B1C50 and sub_001B1D28 share one shape: they return a cached word from a
 * record, or look up a related object, call through a slot of its table and store the result.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes r4 as a header (+0 entry array, +4 reciprocal table, +8 count, +12 capacity) and r5 as
    /// the address of an 8-byte entry whose first word is a float key. A full array or a key equal
    /// to an existing one leaves memory unchanged.
    /// </summary>
    public static void sub_001B19C8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this address, the whole body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x001B19C8u, ctx, ram)) return;
        (*ctx).SetU64(7, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(7) + 8u)));
        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(7) + 12u)));
        // A count equal to capacity means there is no room, so the routine falls straight to the
        // return without writing anything.
        bool isFull = (*ctx).GetU64(4) == (*ctx).GetU64(2);
        (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!isFull)
        {
            // An empty array skips the search, and r3 (zeroed next) makes the insertion index 0.
            bool isEmpty = (*ctx).GetS64(4) <= 0L;
            (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!isEmpty)
            {
                (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(7))));
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(5)));
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(2)));
                (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[1], (*ctx).F[0]);
                // A key equal to the first entry's key is a duplicate, and the routine returns
                // with no change.
                bool found = (*ctx).Cop1Condition;
                (*ctx).SetFpuBits(2, (*ctx).GetFpuBits(0));
                if (found)
                {
                    RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                    return;
                }
                (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[2], (*ctx).F[1]);
                // If the key is below the first key, r3 stays 0. Otherwise the scan starts at
                // index 1, with r4 stepping 8 bytes per entry and r6 holding the count.
                if (!(*ctx).Cop1Condition)
                {
                    (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                    (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(2));
                    (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    (*ctx).SetS32(3, (*ctx).GetS32(8) + 1);
                    // Ends with r3 at the first index whose key exceeds the new key, or at the
                    // count if none does. For example, keys 1.0, 3.0, 5.0 with new key 4.0 stop at
                    // r3 = 2.
                    while (true)
                    {
                        (*ctx).SetS32(4, (*ctx).GetS32(4) + 8);
                        (*ctx).SetU64(2, ((*ctx).GetS64(3) < (*ctx).GetS64(6) ? 1UL : 0UL));
                        bool atEnd = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetU64(8, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                        if (atEnd)
                        {
                            break;
                        }
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(4)));
                        (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[0], (*ctx).F[1]);
                        // An equal key anywhere in the array aborts the insertion, so keys stay
                        // distinct.
                        if ((*ctx).Cop1Condition)
                        {
                            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                            return;
                        }
                        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[2], (*ctx).F[0]);
                        // The first larger key fixes the insertion index. Otherwise r3 advances
                        // through r8 and the loop reads the next entry.
                        if ((*ctx).Cop1Condition)
                        {
                            break;
                        }
                        (*ctx).SetS32(3, (*ctx).GetS32(8) + 1);
                    }
                }
            }
            (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(7) + 8u)));
            (*ctx).SetS32(8, (*ctx).GetS32(3) + 1);
            (*ctx).SetS32(9, (int)((*ctx).GetU32(3) << (int)(3 & 31)));
            (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
            (*ctx).SetU64(3, ((*ctx).GetS64(6) < (*ctx).GetS64(8) ? 1UL : 0UL));
            // True when the insertion index is at or past the old count (count < index+1), which
            // is an append, so no entries need to move.
            bool atInsertPoint = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
            // The count is raised before the shift, so the reciprocal pass below works over the
            // new length.
            Ps2Memory.Write32(ctx, ram, (* ctx).GetU32(7) + 8u, (*ctx).GetU32(2));
            if (!atInsertPoint)
            {
                (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(7))));
                // Shifts entries right by one slot, from the end down to the insertion index. With
                // old count 3 and index 1 it copies entry 2 to slot 3, then entry 1 to slot 2, and
                // stops when r6 drops below index+1.
                while (true)
                {
                    (*ctx).SetS32(3, (int)((*ctx).GetU32(6) << (int)(3 & 31)));
                    (*ctx).SetS32(6, (*ctx).GetS32(6) + -1);
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                    (*ctx).SetU64(4, ((*ctx).GetS64(6) < (*ctx).GetS64(8) ? 1UL : 0UL));
                    // The left/right load pair at r3-1 and r3-8 together reads the whole
                    // doubleword at r3-8, the preceding entry, even if it is unaligned.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (* ctx).GetU32(3) - 1u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (* ctx).GetU32(3) - 8u);
                    // The matching store pair writes those 8 bytes to the doubleword at r3, one
                    // slot higher.
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (* ctx).GetU32(3) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (* ctx).GetU32(3));
                    if (!((*ctx).GetU64(4) == (*ctx).GetU64(0)))
                    {
                        break;
                    }
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(7))));
                }
            }
            (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(7))));
            (*ctx).SetS32(3, (*ctx).GetS32(9) + (*ctx).GetS32(3));
            // Copies the caller's 8-byte entry into the opened slot at base + index*8 (r9,
            // computed before the shift).
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (* ctx).GetU32(5) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (* ctx).GetU32(5));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (* ctx).GetU32(3) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (* ctx).GetU32(3));
            (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(7) + 8u)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            // With fewer than two entries there is no gap, so the reciprocal table is left alone.
            bool noIntervals = (*ctx).GetS64(2) <= 0L;
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // 1065353216 is the IEEE 754 single-precision bit pattern of 1.0, loaded into f2 as
            // the numerator of each reciprocal.
            if (!noIntervals)
            {
                (*ctx).SetS32(1, 1065353216);
                (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
                (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(7))));
                // For each i below count-1, stores 1 / (key[i+1] - key[i]) into word i of the
                // table at +4. Keys 1.0, 3.0, 5.0 give 0.5 and 0.5. The header fields are re-read
                // on every pass.
                while (true)
                {
                    (*ctx).SetS32(2, (int)((*ctx).GetU32(6) << (int)(3 & 31)));
                    (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(7) + 4u)));
                    (*ctx).SetS32(3, (int)((*ctx).GetU32(6) << (int)(2 & 31)));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                    (*ctx).SetS32(6, (*ctx).GetS32(6) + 1);
                    (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(2)));
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(5));
                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(2) + 8u));
                    (*ctx).F[0] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[1]);
                    (*ctx).F[0] = Ps2Float.Div((*ctx).F[2], (*ctx).F[0]);
                    // Every gap is rewritten, not only the two beside the new entry, because the
                    // shift moved the entries after it to new indices.
                    Ps2Memory.Write32(ctx, ram, (* ctx).GetU32(3), (*ctx).GetFpuBits(0));
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(7) + 8u)));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                    (*ctx).SetU64(2, ((*ctx).GetS64(6) < (*ctx).GetS64(2) ? 1UL : 0UL));
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                    {
                        break;
                    }
                    (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(7))));
                }
            }
        }
        // The full-array, appended and shifted cases all return here.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Takes r4 as the header that is passed on to sub_001B19C8, and r5 as a NUL-terminated string.
    /// Each "(...)" group in the string is parsed and, when parsing succeeds, inserted.
    /// </summary>
    public static void sub_001B1B20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001B1B20u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -352);
        // r16 to r18 are saved as full 128-bit values and r31 near the top of a 352-byte frame.
        // The frame start holds the group copy, +256/+260 the float pair and +272/+276 the two
        // integer results.
        Ps2Memory.Write128(ctx, ram, (* ctx).GetU32(29) + 336u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (* ctx).GetU32(29) + 304u, (*ctx).GetVec(18));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (* ctx).GetU32(29) + 320u, (*ctx).GetVec(17));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (* ctx).GetU32(29) + 288u, (*ctx).GetU64(31));
        // Each pass consumes one group. The loop ends at the terminator, or when a '(' has no
        // closing ')'.
        while (true)
        {
            (*ctx).SetS32(3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (* ctx).GetU32(16))));
            bool atTerminator = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 40);
            // Skips ahead to the next '(' (ASCII 40) or to the terminator, leaving r16 on that
            // character and r3 holding it.
            if (!atTerminator)
            {
                bool atOpen = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                (*ctx).SetS32(3, 40);
                if (!atOpen)
                {
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                    while (true)
                    {
                        (*ctx).SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (* ctx).GetU32(16))));
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0) || (*ctx).GetU64(2) == (*ctx).GetU64(3))
                        {
                            break;
                        }
                        (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                    }
                }
                (*ctx).SetS32(3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (* ctx).GetU32(16))));
            }
            bool atEnd = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // r17 becomes the length from the '(' up to, but not including, the next ')' (ASCII
            // 41) or the terminator.
            if (!atEnd)
            {
                (*ctx).SetS32(2, 41);
                if (!((*ctx).GetU64(3) == (*ctx).GetU64(2)))
                {
                    (*ctx).SetS32(3, 41);
                    (*ctx).SetS32(17, (*ctx).GetS32(17) + 1);
                    while (true)
                    {
                        (*ctx).SetS32(2, (*ctx).GetS32(16) + (*ctx).GetS32(17));
                        (*ctx).SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (* ctx).GetU32(2))));
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0) || (*ctx).GetU64(2) == (*ctx).GetU64(3))
                        {
                            break;
                        }
                        (*ctx).SetS32(17, (*ctx).GetS32(17) + 1);
                    }
                }
            }
            // r3 here is either '(' or 0, so a zero length occurs only when r16 sits on the
            // terminator, which ends parsing.
            bool isEmptyToken = (*ctx).GetU64(17) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (*ctx).GetS32(16) + (*ctx).GetS32(17));
            if (isEmptyToken)
            {
                break;
            }
            (*ctx).SetS32(3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (* ctx).GetU32(2))));
            // A group cut off by the terminator stops parsing without calling the parser.
            // Otherwise r17 grows by one so the ')' is included.
            bool unterminated = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(17, (*ctx).GetS32(17) + 1);
            if (unterminated)
            {
                break;
            }
            (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, 4915200);
            (*ctx).SetS32(6, (*ctx).GetS32(29) + 272);
            // r17 is at least 2 at this point, so this byte copy of the whole group, parentheses
            // included, always runs.
            bool nothingToCopy = (*ctx).GetS64(17) <= 0L;
            (*ctx).SetS32(7, (*ctx).GetS32(29) + 276);
            if (!nothingToCopy)
            {
                bool more;
                do
                {
                    (*ctx).SetS32(2, (*ctx).GetS32(16) + (*ctx).GetS32(8));
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + (*ctx).GetS32(8));
                    (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (* ctx).GetU32(2)));
                    (*ctx).SetS32(8, (*ctx).GetS32(8) + 1);
                    (*ctx).SetU64(2, ((*ctx).GetS64(8) < (*ctx).GetS64(17) ? 1UL : 0UL));
                    more = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    Ps2Memory.Write8(ctx, ram, (* ctx).GetU32(4), (byte)((*ctx).GetU32(3)));
                } while (more);
            }
            (*ctx).SetS32(2, (*ctx).GetS32(29) + (*ctx).GetS32(17));
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 24328);
            // NUL-terminates the copy so it can be passed as a string at sp in r4.
            Ps2Memory.Write8(ctx, ram, (* ctx).GetU32(2), (byte)((*ctx).GetU32(0)));
            (*ctx).SetU64(31, 1776640ul);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // Called with the copy in r4, r5 = 4915200 + 24328, and the addresses of the two
            // integer slots in r6 and r7. r31 was set to an address inside this routine, as a jal
            // would set it.
            sub_003D6C98(ctx, ram);
            (*ctx).SetS32(3, 2);
            // Only a result of 2 leads to an insertion; any other result just steps past the
            // group. Both branches advance r16 by r17, to just past the ')'.
            if (!((*ctx).GetU64(2) == (*ctx).GetU64(3)))
            {
                (*ctx).SetS32(16, (*ctx).GetS32(16) + (*ctx).GetS32(17));
            }
            else
            {
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(29) + 272u));
                (*ctx).F[1] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(1));
                (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(29) + 276u));
                (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
                (*ctx).SetS32(5, (*ctx).GetS32(29) + 256);
                // The two integers, converted to floats, form the 8-byte entry at sp+256, which is
                // passed to sub_001B19C8 with the saved header r18 in r4.
                Ps2Memory.Write32(ctx, ram, (* ctx).GetU32(29) + 256u, (*ctx).GetFpuBits(1));
                (*ctx).SetU64(31, 1776688ul);
                Ps2Memory.Write32(ctx, ram, (* ctx).GetU32(29) + 260u, (*ctx).GetFpuBits(0));
                sub_001B19C8(ctx, ram);
                (*ctx).SetS32(16, (*ctx).GetS32(16) + (*ctx).GetS32(17));
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (* ctx).GetU32(29) + 336u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (* ctx).GetU32(29) + 320u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (* ctx).GetU32(29) + 304u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (* ctx).GetU32(29) + 288u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 352);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Takes r4 as a record and r5 as the address of an output word. Returns 1 in r2 after writing
    /// a cached or looked-up value. The type-3 path writes a fixed value but returns 0, and other
    /// failures return 0 without writing.
    /// </summary>
    public static void sub_001B1C50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001B1C50u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (* ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (* ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (* ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(4) + 12u)));
        // A nonzero word at +12 short-cuts everything: the word at its +4 is copied out and 1 is
        // returned.
        bool noCached = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        if (!noCached)
        {
            (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(2) + 4u)));
            (*ctx).SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, (* ctx).GetU32(17), (*ctx).GetU32(3));
        }
        else
        {
            (*ctx).SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, (* ctx).GetU32(4) + 2u)));
            (*ctx).SetS32(2, 1);
            // Only a signed 16-bit type at +2 equal to 1 or 6 leads to the lookup. Other values
            // fall to the type-3 test below, with r2 preloaded to 3 for that comparison.
            bool lookup = (*ctx).GetU64(3) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, 5308416);
            if (!lookup)
            {
                (*ctx).SetS32(2, 6);
                lookup = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                if (lookup)
                {
                    (*ctx).SetS32(2, 5308416);
                }
                else
                {
                    (*ctx).SetS32(2, 3);
                }
            }
            if (lookup)
            {
                (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(4) + 4u)));
                (*ctx).SetU64(31, 1776808ul);
                (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(2) + 4294944412u)));
                // Called with the global word at r2 - 22884 (the 4294944412 offset wraps modulo
                // 2^32) and the record's word at +4. A zero result returns 0 and leaves the output
                // untouched.
                sub_00254590(ctx, ram);
                (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                bool notFound = (*ctx).GetU64(16) == (*ctx).GetU64(0);
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!notFound)
                {
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(16) + 144u)));
                    // The word at +144 is filled from sub_00254718 (given the +128 word and the
                    // object) only while it is zero, so later calls reuse the stored value.
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(16) + 128u)));
                        (*ctx).SetU64(31, 1776844ul);
                        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        sub_00254718(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (* ctx).GetU32(16) + 144u, (*ctx).GetU32(2));
                    }
                    (*ctx).SetU64(31, 1776856ul);
                    (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(16) + 144u)));
                    // The result's first word points to a table. The signed 16-bit value at +24 is
                    // added to the result to form r4, and the word at +28 is the call target,
                    // whose r2 becomes the output value.
                    sub_0019EDB0(ctx, ram);
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(2))));
                    (*ctx).SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (* ctx).GetU32(3) + 24u)));
                    (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(3) + 28u)));
                    uint target = (*ctx).GetU32(5);
                    (*ctx).SetU64(31, 1776876ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (* ctx).GetU32(17), (*ctx).GetU32(2));
                    (*ctx).SetS32(2, 1);
                }
            }
            else
            {
                // Type 3 writes 4784128 + 9120 to the output yet returns 0. Any other type writes
                // nothing.
                bool otherType = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!otherType)
                {
                    (*ctx).SetS32(2, 4784128);
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + 9120);
                    Ps2Memory.Write32(ctx, ram, (* ctx).GetU32(17), (*ctx).GetU32(2));
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                }
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (* ctx).GetU32(29) + 32u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (* ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (* ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Mirrors sub_001B1C50 with different offsets: the cached word is read from +8, the table slot
    /// uses +32/+36, and the type-3 value is 4784128 + 9124. Keep the two routines in step when
    /// changing shared logic.
    /// </summary>
    public static void sub_001B1D28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001B1D28u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (* ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (* ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (* ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(4) + 12u)));
        bool noCached = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // The cached path copies the word at +8 of the cached object rather than +4.
        if (!noCached)
        {
            (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(2) + 8u)));
            (*ctx).SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, (* ctx).GetU32(17), (*ctx).GetU32(3));
        }
        else
        {
            (*ctx).SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, (* ctx).GetU32(4) + 2u)));
            (*ctx).SetS32(2, 1);
            bool lookup = (*ctx).GetU64(3) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, 5308416);
            if (!lookup)
            {
                (*ctx).SetS32(2, 6);
                lookup = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                if (lookup)
                {
                    (*ctx).SetS32(2, 5308416);
                }
                else
                {
                    (*ctx).SetS32(2, 3);
                }
            }
            // The lookup path, the zero-result exit and the lazy fill at +144 match sub_001B1C50
            // exactly.
            if (lookup)
            {
                (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(4) + 4u)));
                (*ctx).SetU64(31, 1777024ul);
                (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(2) + 4294944412u)));
                sub_00254590(ctx, ram);
                (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                bool notFound = (*ctx).GetU64(16) == (*ctx).GetU64(0);
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!notFound)
                {
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(16) + 144u)));
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(16) + 128u)));
                        (*ctx).SetU64(31, 1777060ul);
                        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        sub_00254718(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (* ctx).GetU32(16) + 144u, (*ctx).GetU32(2));
                    }
                    (*ctx).SetU64(31, 1777072ul);
                    (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(16) + 144u)));
                    // The offset and the call target come from the next table entry, +32 and +36,
                    // so r4 is the result plus that signed offset.
                    sub_0019EDB0(ctx, ram);
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(2))));
                    (*ctx).SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (* ctx).GetU32(3) + 32u)));
                    (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (* ctx).GetU32(3) + 36u)));
                    uint target = (*ctx).GetU32(5);
                    (*ctx).SetU64(31, 1777092ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (* ctx).GetU32(17), (*ctx).GetU32(2));
                    (*ctx).SetS32(2, 1);
                }
            }
            else
            {
                bool otherType = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // Type 3 writes 4784128 + 9124, four more than sub_001B1C50 writes, and still
                // returns 0.
                if (!otherType)
                {
                    (*ctx).SetS32(2, 4784128);
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + 9124);
                    Ps2Memory.Write32(ctx, ram, (* ctx).GetU32(17), (*ctx).GetU32(2));
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                }
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (* ctx).GetU32(29) + 32u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (* ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (* ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
