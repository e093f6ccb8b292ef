/*
 * Inserts a given number of copies of a pointer value into a growable array of object pointers
 * kept in emulated memory. The array header is the address in register 4, and it holds begin, end
 * and capacity-end words at offsets 0, 4 and 8. Register 5 gives the insert position, register 6
 * the count and register 7 the address of the value. When the spare capacity covers the count,
 * elements are shifted in place; otherwise sub_003C0748 supplies a larger buffer, which is filled
 * in three runs, and the old buffer is emptied and passed to sub_003C0540. CallVirtual makes every
 * per-element call: slot 16 when a pointer is copied into a new place, and slot 24 when a stored
 * copy is overwritten or dropped.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls the virtual-table entry at byte offset slot for the object whose address is in
    /// register objectRegister. The object's first word is its table address. The entry holds a
    /// signed 16-bit adjustment at slot and the target address at slot+4. The adjustment is added
    /// to the object address to form register 4. Example: an object at 4096 whose entry has
    /// adjustment 8 calls the target with register 4 holding 4104. Registers 2, 3, 4 and 31 are
    /// overwritten here, so callers reload anything they kept in them.
    /// </summary>
    private static unsafe void CallVirtual(CpuContext* ctx, byte* ram, int objectRegister, uint slot, ulong returnAddress)
    {
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(objectRegister)));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + slot));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + slot + 4u));
        uint target = (*ctx).GetU32(2);
        (*ctx).SetU64(31, returnAddress);
        (*ctx).SetS32(4, (*ctx).GetS32(objectRegister) + (*ctx).GetS32(4));
        // Register 31 already holds returnAddress; each call site passes its own constant.
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
    }

    /// <summary>
    /// Takes the header address in register 4, the position in register 5 (an element address from
    /// begin to end), the count in register 6 and the address of the value in register 7.
    /// </summary>
    public static unsafe void sub_0025ACE0(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher's entry check returns true, nothing below runs and no frame is built.
        if (RuntimeDispatcher.CheckEntry(0x0025ace0u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -192);
        // The 192-byte frame saves registers 16 to 23 and 30 as full 128-bit values, and register
        // 31 as 64 bits. Offset 0 holds the temporary value copy, offset 16 the value address and
        // offset 20 the new buffer size in bytes.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(20));
        (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(21));
        (*ctx).SetU64(20, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176u, (*ctx).GetVec(16));
        (*ctx).SetU64(21, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(22));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(23));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(30));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(31));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 4u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8u));
        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
        (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
        (*ctx).SetU64(2, (*ctx).GetU64(2) < (*ctx).GetU64(20) ? 1UL : 0UL);
        // The free element slots are (capacity-end minus end) shifted right by 2, compared
        // unsigned with the count. Example: end 100 and capacity-end 108 give 2 free slots, so a
        // count of 3 takes the grow branch.
        bool mustGrow = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        // The value address is kept at offset 16 because the grow path rereads it after every
        // virtual call.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(7));
        if (!mustGrow)
        {
            // A count of zero only restores register 16 and leaves the array untouched.
            bool countZero = (*ctx).GetU64(20) == (*ctx).GetU64(0);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u));
            if (!countZero)
            {
                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7)));
                // The value is read once, before any element moves, and stored at offset 0 with
                // its own slot 16 call if it is non-null. Later fills therefore use the value as
                // it was on entry, even if register 7 pointed inside this same array.
                bool valueNull = (*ctx).GetU64(7) == (*ctx).GetU64(0);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(7));
                if (!valueNull)
                {
                    CallVirtual(ctx, ram, 7, 16u, 2469212UL);
                }
                (*ctx).SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 4u));
                (*ctx).SetS32(2, (*ctx).GetS32(18) - (*ctx).GetS32(21));
                (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
                (*ctx).SetU64(3, (*ctx).GetU64(20) < (*ctx).GetU64(2) ? 1UL : 0UL);
                // Register 2 becomes the number of elements after the position, (end minus
                // position) shifted right by 2. If the count is smaller, the existing tail alone
                // fills the new slots past the end (the first branch). Otherwise the else branch
                // further down runs. Example: with 5 elements after, a count of 2 takes the first
                // branch and a count of 5 the second.
                bool reachesEnd = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                (*ctx).SetU64(17, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                if (!reachesEnd)
                {
                    (*ctx).SetS32(2, (int)(*ctx).GetU32(20) << 2);
                    (*ctx).SetU64(20, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    (*ctx).SetS32(16, (*ctx).GetS32(18) - (*ctx).GetS32(2));
                    // Register 16 starts count elements before the end, registers 20 and 18 hold
                    // the old end, and register 23 keeps count times 4 bytes.
                    bool noMove = (*ctx).GetU64(16) == (*ctx).GetU64(18);
                    (*ctx).SetU64(23, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    if (!noMove)
                    {
                        bool more;
                        // Copies the last count elements into the unused slots just past the end,
                        // walking both pointers forward. The source stops at the old end, and each
                        // non-null pointer gets a slot 16 call.
                        do
                        {
                            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                            bool isNull = (*ctx).GetU64(5) == (*ctx).GetU64(0);
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(5));
                            if (!isNull)
                            {
                                CallVirtual(ctx, ram, 5, 16u, 2469288UL);
                            }
                            (*ctx).SetS32(16, (*ctx).GetS32(16) + 4);
                            more = (*ctx).GetU64(16) != (*ctx).GetU64(20);
                            (*ctx).SetS32(17, (*ctx).GetS32(17) + 4);
                        } while (more);
                    }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 4u));
                    (*ctx).SetU64(17, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    (*ctx).SetS32(18, (*ctx).GetS32(18) - (*ctx).GetS32(23));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(23));
                    // The end word grows by count times 4 before the backward pass. Register 18
                    // walks down from old end minus count times 4, and register 17 walks down from
                    // the slot below the old end, until the source reaches the position.
                    bool atStart = (*ctx).GetU64(18) == (*ctx).GetU64(21);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + 4u, (*ctx).GetU32(2));
                    if (!atStart)
                    {
                        (*ctx).SetS32(17, (*ctx).GetS32(17) + -4);
                        bool more;
                        // Assigns from high addresses to low, so overlapping source and
                        // destination never read an element that was already overwritten.
                        do
                        {
                            (*ctx).SetS32(18, (*ctx).GetS32(18) + -4);
                            // Equal addresses or equal pointers skip the assignment. Otherwise the
                            // incoming pointer gets slot 16, then the pointer being replaced gets
                            // slot 24, then the store happens.
                            if ((*ctx).GetU64(18) != (*ctx).GetU64(17))
                            {
                                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                                if ((*ctx).GetU64(16) != (*ctx).GetU64(2))
                                {
                                    if ((*ctx).GetU64(16) == (*ctx).GetU64(0))
                                    {
                                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                                    }
                                    else
                                    {
                                        // Register 5 is read from the destination only after this
                                        // call, because CallVirtual overwrites the low registers.
                                        CallVirtual(ctx, ram, 16, 16u, 2469384UL);
                                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                                    }
                                    if ((*ctx).GetU64(5) == (*ctx).GetU64(0))
                                    {
                                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(16));
                                    }
                                    else
                                    {
                                        CallVirtual(ctx, ram, 5, 24u, 2469416UL);
                                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(16));
                                    }
                                }
                            }
                            more = (*ctx).GetU64(18) != (*ctx).GetU64(21);
                            (*ctx).SetS32(17, (*ctx).GetS32(17) + -4);
                        } while (more);
                    }
                    (*ctx).SetS32(19, (*ctx).GetS32(23) + (*ctx).GetS32(21));
                    (*ctx).SetU64(18, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    // Fills the count slots from the position with the temporary. Register 18
                    // holds the address of frame offset 0, so a destination equal to that slot, or
                    // already holding the same pointer, is skipped.
                    bool emptyRange = (*ctx).GetU64(21) == (*ctx).GetU64(19);
                    (*ctx).SetU64(17, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                    if (!emptyRange)
                    {
                        bool more;
                        do
                        {
                            // A match here only advances the destination by one element.
                            if ((*ctx).GetU64(18) == (*ctx).GetU64(17))
                            {
                                (*ctx).SetS32(17, (*ctx).GetS32(17) + 4);
                            }
                            else
                            {
                                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                                if ((*ctx).GetU64(16) == (*ctx).GetU64(2))
                                {
                                    (*ctx).SetS32(17, (*ctx).GetS32(17) + 4);
                                }
                                else
                                {
                                    if ((*ctx).GetU64(16) == (*ctx).GetU64(0))
                                    {
                                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                                    }
                                    else
                                    {
                                        // The same order as the backward pass: slot 16 on the
                                        // temporary's pointer, slot 24 on the overwritten one,
                                        // then the store.
                                        CallVirtual(ctx, ram, 16, 16u, 2469500UL);
                                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                                    }
                                    if ((*ctx).GetU64(5) == (*ctx).GetU64(0))
                                    {
                                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(16));
                                    }
                                    else
                                    {
                                        CallVirtual(ctx, ram, 5, 24u, 2469532UL);
                                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(16));
                                    }
                                    (*ctx).SetS32(17, (*ctx).GetS32(17) + 4);
                                }
                            }
                            // Register 5 is reloaded with the temporary on each pass, so it holds
                            // the temporary when the loop ends, ready for the final slot 24 call.
                            more = (*ctx).GetU64(17) != (*ctx).GetU64(19);
                            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                        } while (more);
                    }
                    else
                    {
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                    }
                }
                else
                {
                    (*ctx).SetS32(16, (*ctx).GetS32(20) - (*ctx).GetS32(2));
                    (*ctx).SetS32(23, (int)(*ctx).GetU32(2) << 2);
                    (*ctx).SetU64(22, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    // The count reaches past the old end. Registers 16 and 22 get count minus the
                    // elements after the position, which is the number of copies that land beyond
                    // the old end. Register 23 holds the elements-after count times 4. Example: 2
                    // after and a count of 5 give 3 extra copies.
                    bool noExtra = (*ctx).GetU64(22) == (*ctx).GetU64(0);
                    (*ctx).SetU64(20, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    if (!noExtra)
                    {
                        bool more;
                        // Builds the extra copies of the temporary from the old end onward, one
                        // slot 16 call per non-null copy.
                        do
                        {
                            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20)));
                            bool isNull = (*ctx).GetU64(5) == (*ctx).GetU64(0);
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(5));
                            if (!isNull)
                            {
                                CallVirtual(ctx, ram, 5, 16u, 2469608UL);
                            }
                            (*ctx).SetS32(16, (*ctx).GetS32(16) + -1);
                            more = (*ctx).GetU64(16) != (*ctx).GetU64(0);
                            (*ctx).SetS32(17, (*ctx).GetS32(17) + 4);
                        } while (more);
                    }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 4u));
                    (*ctx).SetS32(3, (int)(*ctx).GetU32(22) << 2);
                    (*ctx).SetU64(20, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    (*ctx).SetU64(16, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                    (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    bool noTail = (*ctx).GetU64(21) == (*ctx).GetU64(18);
                    // The end word moves past the extra copies. The old tail, from the position to
                    // the old end, is then copied behind them.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + 4u, (*ctx).GetU32(2));
                    if (!noTail)
                    {
                        bool more;
                        do
                        {
                            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                            bool isNull = (*ctx).GetU64(5) == (*ctx).GetU64(0);
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(5));
                            if (!isNull)
                            {
                                // Each moved tail element is a new copy, so it gets slot 16; its
                                // old slot is reassigned in the next loop.
                                CallVirtual(ctx, ram, 5, 16u, 2469688UL);
                            }
                            (*ctx).SetS32(16, (*ctx).GetS32(16) + 4);
                            more = (*ctx).GetU64(16) != (*ctx).GetU64(20);
                            (*ctx).SetS32(17, (*ctx).GetS32(17) + 4);
                        } while (more);
                    }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 4u));
                    (*ctx).SetU64(20, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    (*ctx).SetU64(17, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(23));
                    bool emptyTail = (*ctx).GetU64(21) == (*ctx).GetU64(18);
                    // The end grows by the elements-after count times 4 more, for a total of count
                    // times 4. Example: 2 after and a count of 5 give an end 20 bytes beyond the
                    // old one.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + 4u, (*ctx).GetU32(2));
                    if (!emptyTail)
                    {
                        // Assigns the temporary over the old tail slots, from the position to the
                        // old end held in register 18, with the same skip rules as the first
                        // branch.
                        do
                        {
                            if ((*ctx).GetU64(20) == (*ctx).GetU64(17))
                            {
                                (*ctx).SetS32(17, (*ctx).GetS32(17) + 4);
                            }
                            else
                            {
                                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20)));
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                                if ((*ctx).GetU64(16) == (*ctx).GetU64(2))
                                {
                                    (*ctx).SetS32(17, (*ctx).GetS32(17) + 4);
                                }
                                else
                                {
                                    if ((*ctx).GetU64(16) == (*ctx).GetU64(0))
                                    {
                                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                                    }
                                    else
                                    {
                                        CallVirtual(ctx, ram, 16, 16u, 2469780UL);
                                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                                    }
                                    if ((*ctx).GetU64(5) == (*ctx).GetU64(0))
                                    {
                                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(16));
                                    }
                                    else
                                    {
                                        CallVirtual(ctx, ram, 5, 24u, 2469812UL);
                                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(16));
                                    }
                                    (*ctx).SetS32(17, (*ctx).GetS32(17) + 4);
                                }
                            }
                        } while ((*ctx).GetU64(17) != (*ctx).GetU64(18));
                    }
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                }
                // Both in-place branches leave the temporary in register 5. A non-null temporary
                // gets slot 24, matching the slot 16 call made when it was copied to offset 0, and
                // register 16 is restored again afterwards.
                bool tempNull = (*ctx).GetU64(5) == (*ctx).GetU64(0);
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u));
                if (!tempNull)
                {
                    CallVirtual(ctx, ram, 5, 24u, 2469860UL);
                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u));
                }
            }
        }
        else
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
            (*ctx).SetS32(4, 1);
            (*ctx).SetS32(2, (*ctx).GetS32(3) - (*ctx).GetS32(2));
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
            (*ctx).SetS32(5, (int)(*ctx).GetU32(2) << 1);
            (*ctx).SetS32(6, (*ctx).GetS32(2) + (*ctx).GetS32(20));
            // The new capacity in elements is the larger, unsigned, of size plus count and twice
            // the size, with 1 used for an empty array. Examples: size 3 and count 1 give 6; size
            // 3 and count 10 give 13; size 0 and count 2 give 2.
            if ((*ctx).GetU64(2) != 0UL)
            {
                (*ctx).SetU64(4, (*ctx).GetU64(5));
            }
            (*ctx).SetU64(3, (*ctx).GetU64(6) < (*ctx).GetU64(4) ? 1UL : 0UL);
            (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            if ((*ctx).GetU64(3) == 0UL)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(6));
            }
            // The zero test uses the element count before it is scaled to bytes.
            bool zeroCapacity = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
            if (!zeroCapacity)
            {
                (*ctx).SetS32(5, 4980736);
                (*ctx).SetS32(8, 4980736);
                (*ctx).SetS32(5, (*ctx).GetS32(5) + -12624);
                (*ctx).SetS32(8, (*ctx).GetS32(8) + -12616);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetS32(9, 209);
                (*ctx).SetU64(31, 2469956UL);
                // The byte size is saved at offset 20 and passed in register 4, with fixed values
                // in registers 5 to 9. The result in register 2 becomes the new buffer in register
                // 30.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 20u, (*ctx).GetU32(2));
                sub_003C0748(ctx, ram);
                (*ctx).SetU64(30, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            }
            else
            {
                // A zero capacity makes no call and leaves both the new buffer and the saved size
                // at zero.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 20u, (*ctx).GetU32(0));
                (*ctx).SetU64(30, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
            (*ctx).SetU64(18, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            (*ctx).SetU64(17, (*ctx).GetU64(30) + (*ctx).GetU64(0));
            // First run: elements from begin up to the position go to the start of the new buffer,
            // each non-null pointer getting slot 16.
            bool noHead = (*ctx).GetU64(16) == (*ctx).GetU64(21);
            (*ctx).SetS32(23, (int)(*ctx).GetU32(20) << 2);
            if (!noHead)
            {
                bool more;
                do
                {
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                    bool isNull = (*ctx).GetU64(5) == (*ctx).GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(5));
                    if (!isNull)
                    {
                        CallVirtual(ctx, ram, 5, 16u, 2470024UL);
                    }
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + 4);
                    more = (*ctx).GetU64(16) != (*ctx).GetU64(18);
                    (*ctx).SetS32(17, (*ctx).GetS32(17) + 4);
                } while (more);
            }
            (*ctx).SetU64(16, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            bool noValues = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            (*ctx).SetU64(22, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // Second run: count fresh copies of the value. Its address is reread from offset 16 on
            // each pass because CallVirtual overwrites register 2. Register 22 marks where this
            // run starts.
            if (!noValues)
            {
                bool more;
                do
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                    bool isNull = (*ctx).GetU64(5) == (*ctx).GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(5));
                    if (!isNull)
                    {
                        CallVirtual(ctx, ram, 5, 16u, 2470084UL);
                    }
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + -1);
                    more = (*ctx).GetU64(16) != (*ctx).GetU64(0);
                    (*ctx).SetS32(17, (*ctx).GetS32(17) + 4);
                } while (more);
            }
            (*ctx).SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 4u));
            (*ctx).SetU64(16, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            bool noTail = (*ctx).GetU64(16) == (*ctx).GetU64(18);
            (*ctx).SetS32(17, (*ctx).GetS32(22) + (*ctx).GetS32(23));
            // Third run: the elements from the position to the old end follow the inserted run.
            // Register 17 ends at the new end, which is kept in register 18.
            if (!noTail)
            {
                bool more;
                do
                {
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                    bool isNull = (*ctx).GetU64(5) == (*ctx).GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(5));
                    if (!isNull)
                    {
                        CallVirtual(ctx, ram, 5, 16u, 2470144UL);
                    }
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + 4);
                    more = (*ctx).GetU64(16) != (*ctx).GetU64(18);
                    (*ctx).SetS32(17, (*ctx).GetS32(17) + 4);
                } while (more);
            }
            (*ctx).SetU64(18, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
            (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 4u));
            (*ctx).SetU64(2, (*ctx).GetU64(16) < (*ctx).GetU64(17) ? 1UL : 0UL);
            // Every old element from begin up to end, compared unsigned, gets slot 24 if non-null.
            // Nothing is visited when begin is not below end, and register 4 is then loaded with
            // the old begin.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
            }
            else
            {
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                while (true)
                {
                    if ((*ctx).GetU64(5) == (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(16, (*ctx).GetS32(16) + 4);
                    }
                    else
                    {
                        CallVirtual(ctx, ram, 5, 24u, 2470212UL);
                        (*ctx).SetS32(16, (*ctx).GetS32(16) + 4);
                    }
                    (*ctx).SetU64(2, (*ctx).GetU64(16) < (*ctx).GetU64(17) ? 1UL : 0UL);
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                    {
                        break;
                    }
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                }
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
            }
            // sub_003C0540 gets the old begin in register 4, and only when that is non-zero. The
            // byte size is read again from offset 20 after the call.
            bool noOldBuffer = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 20u));
            if (!noOldBuffer)
            {
                (*ctx).SetU64(31, 2470248UL);
                sub_003C0540(ctx, ram);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 20u));
            }
            // The header is written last: end becomes the new end, begin the new buffer, and
            // capacity-end the new buffer plus the byte size. Example: a buffer at 4000 with
            // capacity 6 gets capacity-end 4024.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + 4u, (*ctx).GetU32(18));
            (*ctx).SetS32(2, (*ctx).GetS32(30) + (*ctx).GetS32(3));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19), (*ctx).GetU32(30));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + 8u, (*ctx).GetU32(2));
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u));
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 192);
        // After the saved registers are restored and the 192 bytes popped, the restored return
        // address goes to the dispatcher's OnReturn.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
