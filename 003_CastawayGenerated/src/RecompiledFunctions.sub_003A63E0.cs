/*
 * Takes a reference on a shared object with a 16-bit count, kept at a fixed address. When the
 * second argument is non-zero it builds a result record: it takes up to two values from the tail
 * of a global array and passes them, with the first argument, through helper calls that fill a
 * stack buffer. It then gets a node from a global free list or by allocation, and swaps a new
 * counted object into the node's field at +12. Each counted object is released by decrementing the
 * halfword at its start and calling sub_003AD7F8 when that reaches zero. Registers live in ctx,
 * with 29 as stack pointer, 31 as return address, 4 to 7 as arguments and 2 as the result.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 and 5. Register 5 chooses between a plain reference
    /// round-trip (zero) and the record-building path (non-zero), and its sign and size decide how
    /// many array entries are used.
    /// </summary>
    public static unsafe void sub_003A63E0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, the whole body is skipped, including the
        // frame set-up below.
        if (RuntimeDispatcher.CheckEntry(3826656u, ctx, ram)) return;
        (*ctx).SetS32(7, 4849664);
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -112);
        (*ctx).SetZ32(6, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(7) + 4294964776u));
        (*ctx).SetS32(8, (*ctx).GetS32(7) + -2520);
        // Registers 16 to 19 are saved as full 128-bit values in the 112-byte frame because this
        // routine reuses them across calls; the reads before return restore them.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(16));
        (*ctx).SetS32(18, 9961472);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(17));
        (*ctx).SetS32(2, (*ctx).GetS32(6) + 1);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(19));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // The return address is saved because each helper call below overwrites register 31.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(31));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // Register 8 holds the counter's address (register 7 minus 2520, by unsigned wraparound).
        // Parking it at sp+0 lets the final release find it after calls have clobbered register 8.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(8));
        (*ctx).SetS32(19, -1);
        // Stores the incremented count, taking a reference on the shared object for the length of
        // this call.
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(7) + 4294964776u, (ushort)(*ctx).GetU32(2));
        // Register 16 is a copy of the second argument; zero takes the short path.
        bool hasSecondArg = !((*ctx).GetU64(16) == (*ctx).GetU64(0));
        (*ctx).SetU64(18, (*ctx).GetU64(18) | 38527UL);
        bool releaseLast;
        if (!hasSecondArg)
        {
            (*ctx).SetS32(3, 5439488);
            // Writes back the pre-increment count, so the reference taken above is dropped at once
            // and the stored count ends as it started.
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(7) + 4294964776u, (ushort)(*ctx).GetU32(6));
            (*ctx).SetU64(2, (*ctx).GetU64(6) & 65535UL);
            // Tests the low 16 bits of that old count. Zero means the object is released by the
            // shared call at the end.
            bool counterNonZero = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294945772u));
            // releaseLast carries the decision to the common tail. There register 6 becomes the
            // halfword at +4 plus 9, register 4 a global word and register 5 the object.
            releaseLast = !counterNonZero;
            if (!counterNonZero)
            {
                (*ctx).SetZ32(6, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(8) + 4u));
                (*ctx).SetS32(2, 5439488);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                (*ctx).SetU64(5, (*ctx).GetU64(8) + (*ctx).GetU64(0));
            }
        }
        else
        {
            // This is a signed 64-bit test, so a negative second argument skips the first lookup
            // just as zero does, leaving register 19 at -1.
            bool countNotPositive = (*ctx).GetS64(16) <= 0L;
            (*ctx).SetS32(2, 5439488);
            // Reads a count from a global table based at 5439488-26280 and its array pointer at
            // +8, then passes the last entry, array[count-1], to sub_003A8700. For example, count
            // 3 and array base B load the word at B+8.
            if (!countNotPositive)
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294941016u));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -26280);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u));
                (*ctx).SetS32(3, (int)(*ctx).GetU32(3) << 2);
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(4));
                (*ctx).SetU64(31, 3826804UL);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294967292u));
                // The result becomes register 19, which later goes to sub_003B4700 as its third
                // argument.
                sub_003A8700(ctx, ram);
                (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            }
            (*ctx).SetU64(2, unchecked((ulong)(((*ctx).GetS64(16) < 2L) ? 1 : 0)));
            // Arguments below 2 use only one entry. Values of 2 or more also look up
            // array[count-2] (count-1, shifted left by 2, then minus 4). That result replaces the
            // constant that register 18 got at entry.
            if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
            {
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            }
            else
            {
                (*ctx).SetS32(2, 5439488);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294941016u));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -26280);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u));
                (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
                (*ctx).SetS32(3, (int)(*ctx).GetU32(3) << 2);
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(4));
                (*ctx).SetU64(31, 3826856UL);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294967292u));
                sub_003A8700(ctx, ram);
                (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            }
            (*ctx).SetU64(31, 3826872UL);
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // Both helpers work on the stack buffer at sp. sub_003A8AC8 gets the first argument
            // and the buffer, then sub_003B45E8 gets the buffer alone, and its result is folded
            // into register 19.
            sub_003A8AC8(ctx, ram);
            (*ctx).SetU64(31, 3826880UL);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            sub_003B45E8(ctx, ram);
            (*ctx).SetS32(7, 4849664);
            (*ctx).SetS32(3, -1);
            (*ctx).SetS32(2, (*ctx).GetS32(19) + (*ctx).GetS32(2));
            (*ctx).SetU64(3, unchecked((ulong)(((*ctx).GetS64(3) < (*ctx).GetS64(19)) ? 1 : 0)));
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 4294964800u));
            // Register 16 now holds the head of a free-node list read from a global word; null
            // falls back to allocation.
            bool freeListEmpty = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            // When register 19 is -1 or lower it becomes itself plus the sub_003B45E8 result: for
            // example, -1 and 5 give 4. A value of 0 or more is kept.
            if ((*ctx).GetU64(3) == 0UL)
                (*ctx).SetU64(19, (*ctx).GetU64(2));
            if (!freeListEmpty)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                (*ctx).SetS32(3, 4849664);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16u));
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294958964u));
                (*ctx).SetU64(6, (*ctx).GetU64(2) | 4UL);
                // Pops the head by storing the node's word at +16 as the new list head, then marks
                // the node by setting the bit with value 4 in its first word.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 4294964800u, (*ctx).GetU32(4));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(6));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4u));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                (*ctx).SetU64(2, unchecked((ulong)(((*ctx).GetS64(4) < (*ctx).GetS64(2)) ? 1 : 0)));
                // A record whose pointer is read from a global holds a count at +4, a limit at +0
                // and an array at +8. When count < limit the node is appended and the count
                // bumped: a count of 2 writes array[2] and stores 3.
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
                    (*ctx).SetS32(3, (int)(*ctx).GetU32(4) << 2);
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(16));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 4u, (*ctx).GetU32(4));
                }
                else
                {
                    (*ctx).SetS32(2, -5);
                    (*ctx).SetU64(2, (*ctx).GetU64(6) & (*ctx).GetU64(2));
                    // With no room the mark is cleared again, since mask -5 clears only the bit
                    // with value 4. The flag thus shows whether the node was recorded.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
                }
                (*ctx).SetS32(17, (*ctx).GetS32(16) + 12);
                (*ctx).SetU64(31, 3827004UL);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // sub_00364250 is asked about the block at node+12. A zero result makes
                // sub_003B3B98 run on the same address with a zero second argument.
                sub_00364250(ctx, ram);
                bool lookupFound = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                if (!lookupFound)
                {
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 3827024UL);
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    sub_003B3B98(ctx, ram);
                    (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                }
            }
            else
            {
                (*ctx).SetS32(2, 5439488);
                (*ctx).SetS32(5, 20);
                (*ctx).SetU64(31, 3827048UL);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                // When the list is empty, sub_003AD6B8 is called with a global word and 20. Its
                // result goes to sub_003A4BC0, whose result is the node used from here on.
                sub_003AD6B8(ctx, ram);
                (*ctx).SetU64(31, 3827056UL);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_003A4BC0(ctx, ram);
                (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            }
            (*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            (*ctx).SetU64(7, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3827080UL);
            (*ctx).SetS32(4, (*ctx).GetS32(29) + 16);
            // Fills sp+16 with a counted object pointer, built from the stack buffer and the
            // values in registers 19 and 18.
            sub_003B4700(ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetZ32(2, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
            // Takes a reference on the new object before dropping the one the node held at +12, so
            // the swap holds even when both are the same object.
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(3), (ushort)(*ctx).GetU32(2));
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
            (*ctx).SetZ32(2, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535UL);
            bool oldStillHeld = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)(*ctx).GetU32(2));
            if (!oldStillHeld)
            {
                (*ctx).SetZ32(6, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
                (*ctx).SetS32(2, 5439488);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                (*ctx).SetU64(31, 3827140UL);
                (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
                // The old object's count reached zero, so it is released with its halfword at +4
                // plus 9 as the third argument, as in every release here.
                sub_003AD7F8(ctx, ram);
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
            // The node's field at +12 now points at the new object.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(2));
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetZ32(2, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535UL);
            // Decrements the new object once, balancing the earlier increment. If the count
            // reaches zero here, the object is released at once.
            bool newStillHeld = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)(*ctx).GetU32(2));
            if (!newStillHeld)
            {
                (*ctx).SetZ32(6, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
                (*ctx).SetS32(2, 5439488);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                (*ctx).SetU64(31, 3827192UL);
                (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetZ32(2, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535UL);
            // Drops the reference on the shared object taken at entry, through the pointer parked
            // at sp+0.
            bool lastStillHeld = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)(*ctx).GetU32(2));
            releaseLast = !lastStillHeld;
            if (!lastStillHeld)
            {
                (*ctx).SetZ32(6, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
                (*ctx).SetS32(2, 5439488);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
            }
        }
        // This release is shared by both paths; register 5 still holds the object, and register 6
        // holds its halfword at +4 before the add.
        if (releaseLast)
        {
            (*ctx).SetU64(31, 3827236UL);
            (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
        // Register 2 returns register 16: the node on the non-zero path, or the global word read
        // on the zero path. Control then goes to the dispatcher with the restored return address.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
