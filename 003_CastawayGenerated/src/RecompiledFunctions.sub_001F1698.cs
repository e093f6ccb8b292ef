/*
 * Walks a set of signed state bytes held in a table that starts 4 bytes past the pointer passed in
 * r4, moving entries forward one step per call and returning in r2 a code that names the step
 * taken (0 when none was). Entry positions come from sub_001EFB40 lookups. A byte goes from 0 to 1
 * when first seen, from 1 to 2 when a word at offset 60 matches a number set per entry, and to 3
 * after a sub_001DDD08/sub_001B47A0 check, with sub_001F1698_ReportError run if that check returns
 * zero. The main routine builds a 112-byte frame holding r16–r21 and r31, and every exit after it
 * goes through sub_001F1698_Leave, which restores them and hands r31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated static recompiled functions from MIPS R5900 EE code.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the table base in r4 and, besides r2, keeps r16–r21 as seen by the caller. Inside, r18
    /// holds the table start, r20 the index of the first entry, r17 the index within a group, r19
    /// and r21 group flags, and r16 scratch or the id passed to sub_001B47A0.
    /// </summary>
    public static unsafe void sub_001F1698(CpuContext* ctx, byte* ram)
    {
        // 2037400 is this routine's guest address (0x1F1698) in decimal; when the dispatcher
        // reports it has handled the entry itself, nothing here runs and no frame is built.
        if (RuntimeDispatcher.CheckEntry(2037400u, ctx, ram))
        {
            return;
        }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + (-112));
        (*ctx).SetS32(5, 31);
        // r16 must be stored before the next line overwrites it with the argument, or
        // sub_001F1698_Leave would restore the argument instead of the caller's value.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (96u), (*ctx).GetVec(16));
        (*ctx).SetU64(16, (*ctx).GetU64(4) | (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (48u), (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (32u), (*ctx).GetVec(20));
        (*ctx).SetS32(4, 1);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (16u), (*ctx).GetVec(21));
        (*ctx).SetS32(19, 1);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (80u), (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (64u), (*ctx).GetVec(18));
        // The saved r31 at offset 0 and the six 16-byte slots at 16–96 fill the 112-byte frame
        // exactly; sub_001F1698_Leave reads them back from the same offsets.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (0u), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 2037456ul);
        (*ctx).SetS32(21, 1);
        // Looks up (1, 31) with r19 and r21 already set to 1 and r31 holding a return address
        // inside this routine; the result becomes the index in r20, so the byte at r16 + 4 + r20
        // is the first entry.
        sub_001EFB40(ctx, ram);
        (*ctx).SetU64(20, (*ctx).GetU64(2) | (*ctx).GetU64(0));
        (*ctx).SetS32(2, (*ctx).GetS32(16) + 4);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(20));
        (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2)));
        // A nonzero byte is left as it is and only r2 is reset to the table start. A zero byte is
        // raised to 1 from r21 and then tested against the threshold below.
        if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
        {
            (*ctx).SetS32(2, (*ctx).GetS32(16) + 4);
        }
        else
        {
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(2), (byte)(*ctx).GetU32(21));
            (*ctx).SetS32(2, 5308416);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (20136u)));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (60u)));
            (*ctx).SetU64(3, (ulong)((*ctx).GetS64(3) < 8L ? 1 : 0));
            // Reads the word at 5308416 + 20136, treats it as a pointer, and compares the word at
            // offset 60 from it, signed, against 8. A value of 7 takes the early exit, while 8 or
            // more falls through with the entry already set to 1.
            bool notBelow = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (*ctx).GetS32(16) + 4);
            if (!notBelow)
            {
                (*ctx).SetS32(16, 4784128);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (10540u)));
                // The word at 4784128 + 10540 is filled on first use: when it is zero,
                // sub_003C03B0 is called with 140, its result goes to sub_00273678, and the value
                // that returns is stored back and reloaded into r4.
                bool handlerSet = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (10540u)));
                if (!handlerSet)
                {
                    (*ctx).SetU64(31, 2037532ul);
                    (*ctx).SetS32(4, 140);
                    sub_003C03B0(ctx, ram);
                    (*ctx).SetU64(31, 2037540ul);
                    (*ctx).SetU64(4, (*ctx).GetU64(2) | (*ctx).GetU64(0));
                    sub_00273678(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (10540u), (*ctx).GetU32(2));
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (10540u)));
                }
                (*ctx).SetS32(5, -61800448);
                (*ctx).SetU64(31, 2037560ul);
                (*ctx).SetU64(5, (*ctx).GetU64(5) | 2759ul);
                // r5 is built in two steps, an upper constant and then an OR with 2759, before
                // sub_002737C8 runs with the stored word in r4; the routine then returns 47.
                sub_002737C8(ctx, ram);
                (*ctx).SetS32(2, 47);
                sub_001F1698_Leave(ctx, ram);
                return;
            }
        }

        (*ctx).SetS32(3, 1);
        (*ctx).SetU64(18, (*ctx).GetU64(2) | (*ctx).GetU64(0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(20));
        (*ctx).SetS32(16, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2)));
        // Only a first entry equal to 1 opens the group at index 311; any other value moves r20 to
        // the next entry and goes straight to the common section.
        if ((*ctx).GetU64(16) != (*ctx).GetU64(3))
        {
            (*ctx).SetS32(20, (*ctx).GetS32(20) + 1);
        }
        else
        {
            (*ctx).SetS32(4, 2);
            (*ctx).SetU64(31, 2037604ul);
            (*ctx).SetS32(5, 311);
            // Looks up (2, 311); r17 starts at that index and is raised by one for each following
            // id (312, 313, 314), so all four bytes are read from r18 + r17.
            sub_001EFB40(ctx, ram);
            (*ctx).SetU64(17, (*ctx).GetU64(2) | (*ctx).GetU64(0));
            (*ctx).SetS32(6, (*ctx).GetS32(18) + (*ctx).GetS32(17));
            (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(6)));
            // r16 still holds 1 here, the value read from the first entry, so this tests whether
            // entry 311 is also 1. Only then, and only when the offset-60 word equals 8, is the
            // byte raised to 2.
            bool e = (*ctx).GetU64(2) != (*ctx).GetU64(16);
            (*ctx).SetS32(2, (*ctx).GetS32(18) + (*ctx).GetS32(17));
            if (!e)
            {
                (*ctx).SetS32(4, 5308416);
                (*ctx).SetS32(5, 8);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (20136u)));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (60u)));
                bool f = (*ctx).GetU64(3) != (*ctx).GetU64(5);
                (*ctx).SetS32(2, (*ctx).GetS32(18) + (*ctx).GetS32(17));
                if (!f)
                {
                    (*ctx).SetS32(2, 2);
                    Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(6), (byte)(*ctx).GetU32(2));
                    (*ctx).SetS32(2, (*ctx).GetS32(18) + (*ctx).GetS32(17));
                }
            }
            (*ctx).SetS32(7, 2);
            (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2)));
            // A byte of 2 is finished here: sub_001DDD08's result is passed with id 311 and 0 to
            // sub_001B47A0, and the routine returns 48.
            bool g = (*ctx).GetU64(3) != (*ctx).GetU64(7);
            (*ctx).SetS32(2, 3);
            if (!g)
            {
                (*ctx).SetU64(31, 2037684ul);
                sub_001DDD08(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(2) | (*ctx).GetU64(0));
                (*ctx).SetS32(5, 311);
                (*ctx).SetU64(31, 2037700ul);
                (*ctx).SetU64(6, 0ul);
                sub_001B47A0(ctx, ram);
                bool h = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                (*ctx).SetS32(2, 3);
                if (!h)
                {
                    // The argument is the guest return address used for the sub_003C03B0 call in
                    // sub_001F1698_ReportError; the helper derives its later return addresses from
                    // it.
                    sub_001F1698_ReportError(ctx, ram, 2037732ul);
                }
                (*ctx).SetS32(3, (*ctx).GetS32(18) + (*ctx).GetS32(17));
                // r2 is 3 whether or not the error path ran, because sub_001F1698_ReportError sets
                // r2 to 3 before it returns, so the byte always ends at 3.
                Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(3), (byte)(*ctx).GetU32(2));
                (*ctx).SetS32(2, 48);
                sub_001F1698_Leave(ctx, ram);
                return;
            }

            // r2 was set to 3 just above, so any state other than 3 clears both r19 and r21,
            // marking the group as not yet finished.
            bool j = (*ctx).GetU64(3) == (*ctx).GetU64(2);
            (*ctx).SetS32(17, (*ctx).GetS32(17) + 1);
            if (!j)
            {
                (*ctx).SetU64(19, 0ul);
                (*ctx).SetU64(21, 0ul);
            }
            (*ctx).SetS32(6, (*ctx).GetS32(18) + (*ctx).GetS32(17));
            (*ctx).SetS32(3, 1);
            (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(6)));
            // Same pattern as for 311, but r16 is set to 312 so the later sub_001B47A0 call gets
            // the id from r16 rather than an immediate.
            bool k = (*ctx).GetU64(2) != (*ctx).GetU64(3);
            (*ctx).SetS32(16, 312);
            if (!k)
            {
                (*ctx).SetS32(4, 5308416);
                (*ctx).SetS32(5, 9);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (20136u)));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (60u)));
                // For entry 312 the offset-60 word must equal 9 for a byte of 1 to become 2; r7
                // holds 2 from before.
                if ((*ctx).GetU64(3) == (*ctx).GetU64(5))
                {
                    Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(6), (byte)(*ctx).GetU32(7));
                }
            }
            (*ctx).SetS32(2, (*ctx).GetS32(18) + (*ctx).GetS32(17));
            (*ctx).SetS32(7, 2);
            (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2)));
            bool l = (*ctx).GetU64(3) != (*ctx).GetU64(7);
            (*ctx).SetS32(2, 3);
            // A byte of 2 for entry 312 runs the check with id 312 from r16 and returns 49.
            if (!l)
            {
                (*ctx).SetU64(31, 2037868ul);
                sub_001DDD08(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(2) | (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(16) | (*ctx).GetU64(0));
                (*ctx).SetU64(31, 2037884ul);
                (*ctx).SetU64(6, 0ul);
                sub_001B47A0(ctx, ram);
                bool m = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                (*ctx).SetS32(2, 3);
                if (!m)
                {
                    sub_001F1698_ReportError(ctx, ram, 2037916ul);
                }
                (*ctx).SetS32(3, (*ctx).GetS32(18) + (*ctx).GetS32(17));
                Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(3), (byte)(*ctx).GetU32(2));
                (*ctx).SetS32(2, 49);
                sub_001F1698_Leave(ctx, ram);
                return;
            }

            bool o = (*ctx).GetU64(3) == (*ctx).GetU64(2);
            (*ctx).SetS32(17, (*ctx).GetS32(17) + 1);
            if (!o)
            {
                (*ctx).SetU64(19, 0ul);
                (*ctx).SetU64(21, 0ul);
            }
            (*ctx).SetS32(2, (*ctx).GetS32(16) + 1);
            (*ctx).SetS32(6, (*ctx).GetS32(18) + (*ctx).GetS32(17));
            (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 16);
            (*ctx).SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(6)));
            (*ctx).SetS32(3, 1);
            // The id for the next entry is derived from r16: 312 + 1 = 313, shifted left 16 and
            // arithmetically right 16, which keeps the low 16 bits sign-extended and leaves 313
            // unchanged.
            bool p = (*ctx).GetU64(4) != (*ctx).GetU64(3);
            (*ctx).SetS32(16, (*ctx).GetS32(2) >> 16);
            if (!p)
            {
                (*ctx).SetS32(4, 5308416);
                (*ctx).SetS32(5, 11);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (20136u)));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (60u)));
                // For entry 313 the offset-60 word must equal 11 before a byte of 1 becomes 2.
                if ((*ctx).GetU64(3) == (*ctx).GetU64(5))
                {
                    Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(6), (byte)(*ctx).GetU32(7));
                }
            }
            (*ctx).SetS32(2, (*ctx).GetS32(18) + (*ctx).GetS32(17));
            (*ctx).SetS32(7, 2);
            (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2)));
            bool q = (*ctx).GetU64(3) != (*ctx).GetU64(7);
            (*ctx).SetS32(2, 3);
            if (!q)
            {
                (*ctx).SetU64(31, 2038060ul);
                // Entry 313 needs three results to avoid the error path: sub_001B47A0 with 313,
                // then sub_001B4520 with 30 and with 27, each passed a fresh sub_001DDD08 result
                // and zeros.
                sub_001DDD08(ctx, ram);
                (*ctx).SetU64(5, (*ctx).GetU64(16) | (*ctx).GetU64(0));
                (*ctx).SetU64(4, (*ctx).GetU64(2) | (*ctx).GetU64(0));
                (*ctx).SetU64(31, 2038076ul);
                (*ctx).SetU64(6, 0ul);
                sub_001B47A0(ctx, ram);
                (*ctx).SetU64(31, 2038084ul);
                (*ctx).SetU64(16, (*ctx).GetU64(2) | (*ctx).GetU64(0));
                sub_001DDD08(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(2) | (*ctx).GetU64(0));
                (*ctx).SetS32(5, 30);
                (*ctx).SetU64(6, (*ctx).GetU64(0) | (*ctx).GetU64(0));
                (*ctx).SetU64(31, 2038104ul);
                (*ctx).SetU64(7, (*ctx).GetU64(0) | (*ctx).GetU64(0));
                sub_001B4520(ctx, ram);
                (*ctx).SetU64(2, (ulong)((*ctx).GetU64(0) < (*ctx).GetU64(2) ? 1 : 0));
                // Turns r2 into r16 != 0 AND result != 0. For example, sub_001B47A0 giving 0
                // forces r2 to 0 even if sub_001B4520 gave 5.
                if ((*ctx).GetU64(16) == 0ul)
                {
                    (*ctx).SetU64(2, (*ctx).GetU64(0));
                }
                (*ctx).SetU64(31, 2038120ul);
                (*ctx).SetU64(16, (*ctx).GetU64(2) | (*ctx).GetU64(0));
                sub_001DDD08(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(2) | (*ctx).GetU64(0));
                (*ctx).SetS32(5, 27);
                (*ctx).SetU64(6, (*ctx).GetU64(0) | (*ctx).GetU64(0));
                (*ctx).SetU64(31, 2038140ul);
                (*ctx).SetU64(7, (*ctx).GetU64(0) | (*ctx).GetU64(0));
                sub_001B4520(ctx, ram);
                (*ctx).SetU64(2, (ulong)((*ctx).GetU64(0) < (*ctx).GetU64(2) ? 1 : 0));
                (*ctx).SetU64(16, (*ctx).GetU64(16) & (*ctx).GetU64(2));
                // After the AND with the second sub_001B4520 test, r16 is nonzero only if all
                // three calls returned nonzero; otherwise the error path runs before the byte is
                // set to 3 and 50 is returned.
                bool r = (*ctx).GetU64(16) != (*ctx).GetU64(0);
                (*ctx).SetS32(2, 3);
                if (!r)
                {
                    sub_001F1698_ReportError(ctx, ram, 2038180ul);
                }
                (*ctx).SetS32(3, (*ctx).GetS32(18) + (*ctx).GetS32(17));
                Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(3), (byte)(*ctx).GetU32(2));
                (*ctx).SetS32(2, 50);
                sub_001F1698_Leave(ctx, ram);
                return;
            }

            // Same flag clearing for entry 313, then the id in r16 is stepped to 314 by the same
            // add, shift-left and shift-right sequence.
            bool t = (*ctx).GetU64(3) == (*ctx).GetU64(2);
            (*ctx).SetS32(17, (*ctx).GetS32(17) + 1);
            if (!t)
            {
                (*ctx).SetU64(19, 0ul);
                (*ctx).SetU64(21, 0ul);
            }
            (*ctx).SetS32(2, (*ctx).GetS32(16) + 1);
            (*ctx).SetS32(6, (*ctx).GetS32(18) + (*ctx).GetS32(17));
            (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 16);
            (*ctx).SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(6)));
            (*ctx).SetS32(3, 1);
            bool u = (*ctx).GetU64(4) != (*ctx).GetU64(3);
            (*ctx).SetS32(16, (*ctx).GetS32(2) >> 16);
            if (!u)
            {
                (*ctx).SetS32(4, 5308416);
                (*ctx).SetS32(5, 14);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (20136u)));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (60u)));
                // For entry 314 the offset-60 word must equal 14 before a byte of 1 becomes 2.
                if ((*ctx).GetU64(3) == (*ctx).GetU64(5))
                {
                    Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(6), (byte)(*ctx).GetU32(7));
                }
            }
            (*ctx).SetS32(2, (*ctx).GetS32(18) + (*ctx).GetS32(17));
            (*ctx).SetS32(3, 2);
            (*ctx).SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2)));
            // The byte is read into r4 here, not r3, so the later test against 3 uses r4.
            bool v = (*ctx).GetU64(4) != (*ctx).GetU64(3);
            (*ctx).SetS32(2, 3);
            if (!v)
            {
                (*ctx).SetU64(31, 2038324ul);
                sub_001DDD08(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(2) | (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(16) | (*ctx).GetU64(0));
                (*ctx).SetU64(31, 2038340ul);
                (*ctx).SetU64(6, 0ul);
                sub_001B47A0(ctx, ram);
                bool w = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                (*ctx).SetS32(2, 3);
                if (!w)
                {
                    sub_001F1698_ReportError(ctx, ram, 2038372ul);
                }
                (*ctx).SetS32(3, (*ctx).GetS32(18) + (*ctx).GetS32(17));
                Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(3), (byte)(*ctx).GetU32(2));
                (*ctx).SetS32(2, 51);
                sub_001F1698_Leave(ctx, ram);
                return;
            }

            // The last clear for the group; after it r19 is still nonzero only if bytes 311 to 314
            // were all 3 in this call.
            if ((*ctx).GetU64(4) != (*ctx).GetU64(2))
            {
                (*ctx).SetU64(19, 0ul);
                (*ctx).SetU64(21, 0ul);
            }
            // When the group is not complete, r20 moves to the next entry and control falls into
            // the common section. When it is complete, the first entry, which is 1 here, is
            // checked with id 31 and set to 3 at r18 + r20, and the routine returns 52.
            if ((*ctx).GetU64(19) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(20, (*ctx).GetS32(20) + 1);
            }
            else
            {
                (*ctx).SetU64(31, 2038452ul);
                sub_001DDD08(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(2) | (*ctx).GetU64(0));
                (*ctx).SetS32(5, 31);
                (*ctx).SetU64(31, 2038468ul);
                (*ctx).SetU64(6, 0ul);
                sub_001B47A0(ctx, ram);
                bool y = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                (*ctx).SetS32(2, 3);
                if (!y)
                {
                    sub_001F1698_ReportError(ctx, ram, 2038500ul);
                }
                (*ctx).SetS32(3, (*ctx).GetS32(18) + (*ctx).GetS32(20));
                Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(3), (byte)(*ctx).GetU32(2));
                (*ctx).SetS32(2, 52);
                sub_001F1698_Leave(ctx, ram);
                return;
            }
        }

        (*ctx).SetS32(3, (*ctx).GetS32(18) + (*ctx).GetS32(20));
        (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3)));
        // Common section: r20 has been advanced past the first entry, so this is the following
        // byte. A zero is raised to 1 from r19, which is reset to 1 for the next group, while r21
        // keeps any clear made earlier.
        bool aa = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        (*ctx).SetS32(19, 1);
        if (!aa)
        {
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(3), (byte)(*ctx).GetU32(19));
            (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3)));
        }
        bool ab = (*ctx).GetU64(2) != (*ctx).GetU64(19);
        (*ctx).SetS32(4, 2);
        // Only an entry equal to 1 opens the group at 321; r4 is set to 2 beforehand and serves
        // both as the lookup's first argument and as the state compared below.
        if (!ab)
        {
            (*ctx).SetU64(31, 2038588ul);
            (*ctx).SetS32(5, 321);
            // Looks up (2, 321); r17 then steps through ids 321, 322 and 323 by raising the index
            // by one each time.
            sub_001EFB40(ctx, ram);
            (*ctx).SetU64(17, (*ctx).GetU64(2) | (*ctx).GetU64(0));
            (*ctx).SetS32(4, 2);
            (*ctx).SetS32(2, (*ctx).GetS32(18) + (*ctx).GetS32(17));
            (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2)));
            bool ac = (*ctx).GetU64(2) != (*ctx).GetU64(4);
            (*ctx).SetS32(3, 3);
            // A byte of 2 for entry 321 runs the check with id 321, is set to 3 and returns 111.
            // Unlike the 311 group, this group has no 1-to-2 step driven by the offset-60 word.
            if (!ac)
            {
                (*ctx).SetU64(31, 2038620ul);
                sub_001DDD08(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(2) | (*ctx).GetU64(0));
                (*ctx).SetS32(5, 321);
                (*ctx).SetU64(31, 2038636ul);
                (*ctx).SetU64(6, 0ul);
                sub_001B47A0(ctx, ram);
                bool ad = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                (*ctx).SetS32(2, 3);
                if (!ad)
                {
                    sub_001F1698_ReportError(ctx, ram, 2038668ul);
                }
                (*ctx).SetS32(3, (*ctx).GetS32(18) + (*ctx).GetS32(17));
                Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(3), (byte)(*ctx).GetU32(2));
                (*ctx).SetS32(2, 111);
                sub_001F1698_Leave(ctx, ram);
                return;
            }

            // r3 is 3 here, so any state other than 3 clears r19 and r21 before moving on to 322.
            bool af = (*ctx).GetU64(2) == (*ctx).GetU64(3);
            (*ctx).SetS32(17, (*ctx).GetS32(17) + 1);
            if (!af)
            {
                (*ctx).SetU64(19, 0ul);
                (*ctx).SetU64(21, 0ul);
            }
            (*ctx).SetS32(2, (*ctx).GetS32(18) + (*ctx).GetS32(17));
            (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2)));
            // r4 still holds 2 from before the lookup, so this is the 2 test for entry 322, which
            // returns 112.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(4))
            {
                (*ctx).SetU64(31, 2038756ul);
                sub_001DDD08(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(2) | (*ctx).GetU64(0));
                (*ctx).SetS32(5, 322);
                (*ctx).SetU64(31, 2038772ul);
                (*ctx).SetU64(6, 0ul);
                sub_001B47A0(ctx, ram);
                bool ag = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                (*ctx).SetS32(2, 3);
                if (!ag)
                {
                    sub_001F1698_ReportError(ctx, ram, 2038804ul);
                }
                (*ctx).SetS32(3, (*ctx).GetS32(18) + (*ctx).GetS32(17));
                Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(3), (byte)(*ctx).GetU32(2));
                (*ctx).SetS32(2, 112);
                sub_001F1698_Leave(ctx, ram);
                return;
            }

            bool ai = (*ctx).GetU64(2) == (*ctx).GetU64(3);
            (*ctx).SetS32(17, (*ctx).GetS32(17) + 1);
            if (!ai)
            {
                (*ctx).SetU64(19, 0ul);
                (*ctx).SetU64(21, 0ul);
            }
            (*ctx).SetS32(2, (*ctx).GetS32(18) + (*ctx).GetS32(17));
            (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2)));
            // Same test for entry 323, which returns 113.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(4))
            {
                (*ctx).SetU64(31, 2038892ul);
                sub_001DDD08(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(2) | (*ctx).GetU64(0));
                (*ctx).SetS32(5, 323);
                (*ctx).SetU64(31, 2038908ul);
                (*ctx).SetU64(6, 0ul);
                sub_001B47A0(ctx, ram);
                bool aj = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                (*ctx).SetS32(2, 3);
                if (!aj)
                {
                    sub_001F1698_ReportError(ctx, ram, 2038940ul);
                }
                (*ctx).SetS32(3, (*ctx).GetS32(18) + (*ctx).GetS32(17));
                Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(3), (byte)(*ctx).GetU32(2));
                (*ctx).SetS32(2, 113);
                sub_001F1698_Leave(ctx, ram);
                return;
            }

            // Last clear for this group; r19 stays nonzero only if bytes 321 to 323 were all 3.
            if ((*ctx).GetU64(2) != (*ctx).GetU64(3))
            {
                (*ctx).SetU64(19, 0ul);
                (*ctx).SetU64(21, 0ul);
            }
            // With the group complete, the entry at r18 + r20 is checked with id 32, set to 3, and
            // the routine returns 121.
            if ((*ctx).GetU64(19) != (*ctx).GetU64(0))
            {
                (*ctx).SetU64(31, 2039020ul);
                sub_001DDD08(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(2) | (*ctx).GetU64(0));
                (*ctx).SetS32(5, 32);
                (*ctx).SetU64(31, 2039036ul);
                (*ctx).SetU64(6, 0ul);
                sub_001B47A0(ctx, ram);
                bool al = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                (*ctx).SetS32(2, 3);
                if (!al)
                {
                    sub_001F1698_ReportError(ctx, ram, 2039068ul);
                }
                (*ctx).SetS32(3, (*ctx).GetS32(18) + (*ctx).GetS32(20));
                Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(3), (byte)(*ctx).GetU32(2));
                (*ctx).SetS32(2, 121);
                sub_001F1698_Leave(ctx, ram);
                return;
            }
        }

        // r21 survives only if no group check in this call cleared it. When it is still set, the
        // lookup (0, 3) gives an index whose byte is written as 3.
        bool an = (*ctx).GetU64(21) == (*ctx).GetU64(0);
        (*ctx).SetU64(4, 0ul);
        if (!an)
        {
            (*ctx).SetU64(31, 2039132ul);
            (*ctx).SetS32(5, 3);
            sub_001EFB40(ctx, ram);
            (*ctx).SetS32(2, (*ctx).GetS32(18) + (*ctx).GetS32(2));
            (*ctx).SetS32(3, 3);
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(2), (byte)(*ctx).GetU32(3));
        }
        (*ctx).SetU64(2, (*ctx).GetU64(0) | (*ctx).GetU64(0));
        // The fall-through exit returns 0 in r2, restoring registers in the same way as the early
        // exits.
        sub_001F1698_Leave(ctx, ram);
    }

    /// <summary>
    /// Shared error step for the check failures. It clobbers r16, r4 and r5, and callers only use
    /// r17, r18 and r20 afterwards.
    /// </summary>
    private static unsafe void sub_001F1698_ReportError(CpuContext* ctx, byte* ram, ulong returnAddress)
    {
        (*ctx).SetS32(16, 4784128);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (10540u)));
        // Same first-use fill of the word at 4784128 + 10540 as in the main routine, with r31 set
        // to the passed address and that address plus 8 for the two calls.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            (*ctx).SetU64(31, returnAddress);
            (*ctx).SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            (*ctx).SetU64(31, returnAddress + 8ul);
            (*ctx).SetU64(4, (*ctx).GetU64(2) | (*ctx).GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (10540u), (*ctx).GetU32(2));
        }
        (*ctx).SetS32(5, -147914752);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (10540u)));
        (*ctx).SetU64(31, returnAddress + 28ul);
        (*ctx).SetU64(5, (*ctx).GetU64(5) | 2620ul);
        // r5 is built from an upper constant OR 2620, differing from the 47 path's constant, with
        // r31 set to the passed address plus 28. r2 is set to 3 afterwards because the call may
        // change it and callers store r2 as the new state.
        sub_002737C8(ctx, ram);
        (*ctx).SetS32(2, 3);
    }

    /// <summary>
    /// Undoes the prologue: it reads r16–r21 and r31 from the same offsets they were written to,
    /// and releases the 112 bytes only after every read, since all reads are relative to r29.
    /// </summary>
    private static unsafe void sub_001F1698_Leave(CpuContext* ctx, byte* ram)
    {
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (96u)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (80u)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (64u)));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (48u)));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (32u)));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (16u)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (0u)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
        // Control returns through the dispatcher using the restored r31 rather than a plain C#
        // return, so the dispatcher sees the guest return address.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
