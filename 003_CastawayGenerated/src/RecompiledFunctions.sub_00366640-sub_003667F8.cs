/*
 * Each of the two routines gets a node and returns it in register 2, working on an emulated
 * register context and a flat RAM image. The node comes from the head of a singly linked list held
 * in the word at 4849664 − 2496. If the head is nonzero, the node is popped, gets bit 2 set in its
 * first word and, if there is room, is appended to a bounded array. If the list is empty, two
 * calls create a new node. Both routines then read the first word of the last entry in a second
 * array. When that word's top seven bits equal 1 or 42 and its bit 4 is set, they run a sequence
 * that raises and lowers 16-bit counts, and a count that reaches zero is passed to sub_003AD7F8.
 * Each routine starts with CheckEntry and ends with OnReturn, and both share the same global
 * addresses.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Always returns the node in register 2. The flag sequence always runs when its condition
        /// holds, and it updates the node's word at +12 inline.
        /// </summary>
        public static unsafe void sub_00366640(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the whole body is skipped: no frame is built and no
            // register is changed.
            if (RuntimeDispatcher.CheckEntry(0x00366640u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
            (*ctx).SetS32(7, 4849664);
            // The 64-byte frame holds the full 128-bit registers 16 and 17 at sp+48 and sp+32 and
            // register 31 at sp+16. The word at sp+0 is left free for the local slot used further
            // down.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 4294964800u));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
            // 4294964800u wraps in 32-bit arithmetic to an offset of −2496, so register 16 is the
            // list head at 4849664 − 2496. Zero means the list is empty and sends control to the
            // creation code after this if.
            bool b = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
            if (!b)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                (*ctx).SetS32(3, 4849664);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16u));
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294958964u));
                (*ctx).SetU64(6, (*ctx).GetU64(2) | 4ul);
                // This is the pop: the head now takes the node's word at +16. The node's first
                // word gets bit 2 (value 4) set. Register 7 still holds 4849664 here because no
                // call has happened in between.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 4294964800u, (*ctx).GetU32(4));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(6));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4u));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < (*ctx).GetS64(2) ? 1 : 0));
                // Register 5 points to a record at 4849664 − 8332 with a limit at +0, a count at
                // +4 and an array base at +8. The node is appended only when the signed comparison
                // count < limit holds.
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
                }
                else
                {
                    (*ctx).SetS32(2, -5);
                    (*ctx).SetU64(2, (*ctx).GetU64(6) & (*ctx).GetU64(2));
                    // -5 has every bit set except bit 2, so the AND undoes the bit set just above
                    // and the node is left out of the array. c is always 1, so this goto is always
                    // taken.
                    int c = 1;
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
                    if (c != 0) goto L0;
                }
                (*ctx).SetS32(3, (int)(*ctx).GetU32(4) << 2);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                // The node goes to base + old count × 4, and then count + 1 is written back. For
                // example, with limit 8 and count 7 the node lands at base + 28 and the count
                // becomes 8, so the next pop takes the full branch.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(16));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 4u, (*ctx).GetU32(4));
                L0: ;
                (*ctx).SetS32(17, (*ctx).GetS32(16) + 12);
                (*ctx).SetU64(31, 3565244ul);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // The argument is node + 12, kept in register 17 so the same pointer can be passed
                // again. The value placed in register 31 before each call is the address the
                // callee hands to OnReturn.
                sub_00364250(ctx, ram);
                // The test must be taken before register 2 is overwritten with 5439488, which is
                // the base that L1 reads from. Both ways out of this branch reach L1 with that
                // base and with register 16 still holding the popped node.
                bool d = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetS32(2, 5439488);
                if (d) goto L1;
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3565264ul);
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // Runs only when sub_00364250 returned zero, and receives the same node + 12
                // pointer with register 5 set to zero.
                sub_003B3B98(ctx, ram);
                int e = 1;
                (*ctx).SetS32(2, 5439488);
                if (e != 0) goto L1;
            }
            (*ctx).SetS32(2, 5439488);
            (*ctx).SetS32(5, 20);
            (*ctx).SetU64(31, 3565288ul);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
            // The list is empty: sub_003AD6B8 gets the word at 5439488 − 26344 and the size 20.
            // Its result goes to sub_003A4BC0, whose result becomes register 16 and so the return
            // value.
            sub_003AD6B8(ctx, ram);
            (*ctx).SetU64(31, 3565296ul);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_003A4BC0(ctx, ram);
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, 5439488);
            // The count is read at 5439488 − 26280 and the array base 8 bytes further on. The
            // element taken is at base + count × 4 − 4, which is the last one; for example, a
            // count of 3 reads base + 8.
            L1: ;
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294941016u));
            (*ctx).SetS32(6, 1);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -26280);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u));
            (*ctx).SetS32(3, (int)(*ctx).GetU32(3) << 2);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(4));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294967292u));
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
            (*ctx).SetS32(3, (int)(*ctx).GetU32(5) >>> 25);
            // Register 3 is the top seven bits of the element's first word. For example,
            // 0x02000010 gives 1 and also has bit 4 set, so register 7 becomes 1. Any other top
            // value leaves register 7 at 0 through the goto below.
            bool f = (*ctx).GetU64(3) == (*ctx).GetU64(6);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!f)
            {
                (*ctx).SetS32(2, 42);
                if (!((*ctx).GetU64(3) == (*ctx).GetU64(2))) goto L2;
            }
            (*ctx).SetS32(2, (*ctx).GetS32(5) >> 4);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul);
            // Register 6 still holds the 1 set before the load, so register 7 becomes 1.
            if ((*ctx).GetU64(2) != 0ul)
            {
                (*ctx).SetU64(7, (*ctx).GetU64(6));
            }
            L2: ;
            // Register 5 = sp becomes the second argument of sub_003A8AC8, and register 4 still
            // holds the last array element.
            bool g = (*ctx).GetU64(7) == (*ctx).GetU64(0);
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            if (!g)
            {
                (*ctx).SetS32(6, 4849664);
                (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 4294964776u));
                (*ctx).SetS32(2, (*ctx).GetS32(6) + -2520);
                // The slot at sp+0 starts out holding the address 4849664 − 2520, and the 16-bit
                // value at that address is incremented here. The calls below receive sp and may
                // replace the slot.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
                (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
                (*ctx).SetU64(31, 3565412ul);
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(6) + 4294964776u, (ushort)(*ctx).GetU32(3));
                sub_003A8AC8(ctx, ram);
                (*ctx).SetU64(31, 3565420ul);
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                // The slot is reread after this call, so any address the calls put there is the
                // one whose 16-bit value gets incremented next.
                sub_0036A630(ctx, ram);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3)));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(3), (ushort)(*ctx).GetU32(2));
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
                (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535ul);
                // The mask is needed because the register keeps the full 32-bit difference. When
                // the 16-bit count reaches zero, sub_003AD7F8 receives the word at 5439488 −
                // 26344, the counted address, and the 16-bit value at +4 plus 9. For example, a
                // value of 7 passes 16.
                bool h = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)(*ctx).GetU32(2));
                if (!h)
                {
                    (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
                    (*ctx).SetS32(2, 5439488);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                    (*ctx).SetU64(31, 3565480ul);
                    (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                // The node's +12 word now takes the slot's address, whose count was raised just
                // before to account for this new holder.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(2));
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535ul);
                bool i = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                // This drops the slot's own hold with the same decrement-and-release step, so the
                // net change for that address is zero unless its count runs out.
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)(*ctx).GetU32(2));
                if (!i)
                {
                    (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
                    (*ctx).SetS32(2, 5439488);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                    (*ctx).SetU64(31, 3565532ul);
                    (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
            }
            (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
            // Register 2 is set to the node before the saved registers are restored, and OnReturn
            // then continues at the restored register 31.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Gets a node the same way as sub_00366640, with the same array bookkeeping. The flag
        /// sequence runs only if the caller's register 5 is nonzero, and the node's +12 word is
        /// handed to sub_003B37D8 instead of being updated inline.
        /// </summary>
        public static unsafe void sub_003667F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003667F8u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
            (*ctx).SetS32(7, 4849664);
            // The 80-byte frame holds registers 16, 18 and 17 at sp+64, sp+32 and sp+48 and
            // register 31 at sp+16, and every one is restored before returning.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 4294964800u));
            (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
            // Register 18 keeps the caller's register 5 across the calls below, since this routine
            // saves and restores it.
            bool b = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
            if (!b)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                (*ctx).SetS32(3, 4849664);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16u));
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294958964u));
                (*ctx).SetU64(6, (*ctx).GetU64(2) | 4ul);
                // This is the same pop as in sub_00366640: the head takes the node's word at +16,
                // and bit 2 is set in the node's first word.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 4294964800u, (*ctx).GetU32(4));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(6));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4u));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < (*ctx).GetS64(2) ? 1 : 0));
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
                }
                else
                {
                    (*ctx).SetS32(2, -5);
                    (*ctx).SetU64(2, (*ctx).GetU64(6) & (*ctx).GetU64(2));
                    // c is always 1, so a full array always skips the append after the flag bit is
                    // cleared.
                    int c = 1;
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
                    if (c != 0) goto L0;
                }
                (*ctx).SetS32(3, (int)(*ctx).GetU32(4) << 2);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(16));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 4u, (*ctx).GetU32(4));
                L0: ;
                (*ctx).SetS32(17, (*ctx).GetS32(16) + 12);
                (*ctx).SetU64(31, 3565692ul);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                sub_00364250(ctx, ram);
                // A zero result calls sub_003B3B98 with node + 12 and register 5 set to zero, and
                // then control falls through to the register 18 test.
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                {
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 3565712ul);
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    sub_003B3B98(ctx, ram);
                }
            }
            else
            {
                (*ctx).SetS32(2, 5439488);
                (*ctx).SetS32(5, 20);
                (*ctx).SetU64(31, 3565736ul);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                // With the list empty, the node is built by sub_003AD6B8 with size 20 and then by
                // sub_003A4BC0.
                sub_003AD6B8(ctx, ram);
                (*ctx).SetU64(31, 3565744ul);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_003A4BC0(ctx, ram);
                (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            }
            // When the caller's register 5 was zero, the node is returned with no count changed.
            bool d = (*ctx).GetU64(18) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 5439488);
            if (!d)
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294941016u));
                (*ctx).SetS32(6, 1);
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -26280);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u));
                (*ctx).SetS32(3, (int)(*ctx).GetU32(3) << 2);
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(4));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294967292u));
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
                (*ctx).SetS32(3, (int)(*ctx).GetU32(5) >>> 25);
                // The flag is set only when the top seven bits are 1 or 42 and bit 4 of the
                // element's first word is set.
                bool e = (*ctx).GetU64(3) == (*ctx).GetU64(6);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!e)
                {
                    (*ctx).SetS32(2, 42);
                    if (!((*ctx).GetU64(3) == (*ctx).GetU64(2))) goto L1;
                }
                (*ctx).SetS32(2, (*ctx).GetS32(5) >> 4);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul);
                if ((*ctx).GetU64(2) != 0ul)
                {
                    (*ctx).SetU64(7, (*ctx).GetU64(6));
                }
                L1: ;
                bool f = (*ctx).GetU64(7) == (*ctx).GetU64(0);
                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                if (!f)
                {
                    (*ctx).SetS32(6, 4849664);
                    (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 4294964776u));
                    (*ctx).SetS32(2, (*ctx).GetS32(6) + -2520);
                    // The slot starts as the address 4849664 − 2520, and the 16-bit value there is
                    // incremented to match.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
                    (*ctx).SetU64(31, 3565864ul);
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(6) + 4294964776u, (ushort)(*ctx).GetU32(3));
                    sub_003A8AC8(ctx, ram);
                    (*ctx).SetU64(31, 3565872ul);
                    (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    // sub_0036A440 is called with sp, and then sub_003B37D8 with node + 12 and sp.
                    // There is no inline increment and no store into the node's +12 word.
                    sub_0036A440(ctx, ram);
                    (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 3565884ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
                    sub_003B37D8(ctx, ram);
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                    (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535ul);
                    // This drops the slot's hold; at zero, sub_003AD7F8 gets the word at 5439488 −
                    // 26344, the address and its 16-bit value at +4 plus 9.
                    bool g = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)(*ctx).GetU32(2));
                    if (!g)
                    {
                        (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
                        (*ctx).SetS32(2, 5439488);
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                        (*ctx).SetU64(31, 3565928ul);
                        (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
                        sub_003AD7F8(ctx, ram);
                    }
                }
            }
            (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
            // Register 2 holds the node; OnReturn continues at the restored register 31.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
