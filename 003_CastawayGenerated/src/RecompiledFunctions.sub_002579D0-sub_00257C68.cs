/*
 * Two methods work on a three-word record at the address in slot 4, whose words at offsets 0, 4
 * and 8 hold the start, end and capacity-end addresses of an array of 4-byte entries. sub_002579D0
 * inserts n copies of one word at a given position. When the spare capacity is enough it shifts
 * the tail in place; otherwise it builds a new buffer and rewrites the record. sub_00257C68 sets
 * the entry count to a value chosen by a callee, growing through sub_002579D0 with zero words or
 * removing entries from the end, and then visits each entry to clear it, build it or hand it on.
 * Both share CpuState and emulated RAM: slot 29 is the stack pointer, slot 31 is the return
 * address given to OnReturn, slots 4–7 carry call arguments, slot 2 carries results back, and the
 * saved slots from 16 upward are restored before return.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using CpuState = Castaway.Core.CpuContext;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Inserts copies of a word into the array of the record in slot 4. Slot 5 is the insertion
        /// address, slot 6 is the count n, and slot 7 is the address of the value word. When it
        /// finishes, the three record words describe the enlarged array.
        /// </summary>
        public static void sub_002579D0(CpuState* ctx, byte* ram)
        {
            // A true result from CheckEntry means the dispatcher has handled this entry, so the
            // method returns before it touches the stack; 2456016 is the hex value in the method
            // name.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2456016u, ctx, ram)) return;
            (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + -128));
            // The frame is 128 bytes: saved slots go at offsets 16 to 112 and the return address
            // at offset 0. The epilogue reads the same offsets, so each save and its restore must
            // stay paired.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(96u))), (*ctx).GetVec(17));
            // The saves are interleaved with copies of the arguments into saved slots: 17 gets n,
            // 19 the record, 20 the position and 21 the value address. Adding slot 0, which this
            // code uses as zero, makes a plain copy.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(64u))), (*ctx).GetVec(19));
            (*ctx).SetU64(17, (unchecked((*ctx).GetU64(6) + (*ctx).GetU64(0))));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(48u))), (*ctx).GetVec(20));
            (*ctx).SetU64(19, (unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0))));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(32u))), (*ctx).GetVec(21));
            (*ctx).SetU64(20, (unchecked((*ctx).GetU64(5) + (*ctx).GetU64(0))));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(112u))), (*ctx).GetVec(16));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(80u))), (*ctx).GetVec(18));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(16u))), (*ctx).GetVec(22));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(0u))), (*ctx).GetU64(31));
            (*ctx).SetS32(18, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (unchecked((*ctx).GetU32(19) + unchecked(4u)))))));
            (*ctx).SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (unchecked((*ctx).GetU32(19) + unchecked(8u)))))));
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) - (*ctx).GetS32(18)));
            (*ctx).SetS32(2, (int)((*ctx).GetS32(2) >> 2));
            (*ctx).SetU64(2, (*ctx).GetU64(2) < (*ctx).GetU64(17) ? 1ul : 0ul);
            // Spare room is (capacity-end − end) >> 2 entries, and the unsigned test sends control
            // to the rebuild path when n is larger. Example: end 0x100 and capacity-end 0x108 give
            // 2 spare, so n = 3 rebuilds and n = 2 stays in place.
            bool branch_251452e1682760135 = (unchecked((*ctx).GetU64(2) != (*ctx).GetU64(0)));
            (*ctx).SetU64(21, (unchecked((*ctx).GetU64(7) + (*ctx).GetU64(0))));
            if (!branch_251452e1682760135)
            {
                // n = 0 leaves the array untouched. Slot 2 still receives end − position, which is
                // the tail length in bytes.
                bool branch_251452e1682864397 = (unchecked((*ctx).GetU64(17)) == unchecked((*ctx).GetU64(0)));
                (*ctx).SetS32(2, unchecked((*ctx).GetS32(18) - (*ctx).GetS32(20)));
                // The value word is read before anything moves, so the fill writes the value as it
                // was on entry, even when slot 7 points into the array itself.
                if (!branch_251452e1682864397) {
                    (*ctx).SetS32(21, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21)))));
                    (*ctx).SetS32(5, (int)((*ctx).GetS32(2) >> 2));
                    (*ctx).SetU64(2, (*ctx).GetU64(17) < (*ctx).GetU64(5) ? 1ul : 0ul);
                    // The case depends on whether n is below the tail count, (end − position) >>
                    // 2, compared unsigned.
                    bool branch_251452e1682828358 = (unchecked((*ctx).GetU64(2) != (*ctx).GetU64(0)));
                    (*ctx).SetU64(16, (unchecked((*ctx).GetU64(18) + (*ctx).GetU64(0))));
                    // When n is below the tail count, the code copies the last n entries to just
                    // past the end, slides the rest of the tail up by n, and fills the gap.
                    // Example with a tail of 5 and n = 2: 8 bytes go from end − 8 to end, 12 bytes
                    // go from position to position + 8, end grows by 8, and two words are filled.
                    if (branch_251452e1682828358)
                    {
                        (*ctx).SetS32(16, unchecked((int)(*ctx).GetU32(17) << 2));
                        (*ctx).SetU64(4, (unchecked((*ctx).GetU64(18) + (*ctx).GetU64(0))));
                        (*ctx).SetS32(17, unchecked((*ctx).GetS32(18) - (*ctx).GetS32(16)));
                        (*ctx).SetU64(5, (unchecked((*ctx).GetU64(17) + (*ctx).GetU64(0))));
                        (*ctx).SetU64(31, unchecked(2456144u));
                        (*ctx).SetS32(6, unchecked((*ctx).GetS32(18) - (*ctx).GetS32(17)));
                        // Destination is end, source is end − 4n, length is 4n bytes; the two
                        // ranges are adjacent.
                        sub_00463750(ctx, ram);
                        (*ctx).SetS32(3, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(19) + 4u)))));
                        (*ctx).SetS32(17, unchecked((*ctx).GetS32(17) - (*ctx).GetS32(20)));
                        (*ctx).SetS32(4, unchecked((*ctx).GetS32(18) - (*ctx).GetS32(17)));
                        (*ctx).SetU64(6, (unchecked((*ctx).GetU64(17) + (*ctx).GetU64(0))));
                        (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + (*ctx).GetS32(16)));
                        (*ctx).SetU64(5, (unchecked((*ctx).GetU64(20) + (*ctx).GetU64(0))));
                        (*ctx).SetU64(31, unchecked(2456176u));
                        // The stored end grows by 4n here, before the rest of the tail is shifted.
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (unchecked((*ctx).GetU32(19) + 4u)), (*ctx).GetU32(3));
                        // Destination is position + 4n, source is position, and the length is old
                        // end − 4n − position; the ranges overlap whenever that length exceeds 4n.
                        sub_0047C384(ctx, ram);
                        (*ctx).SetS32(2, unchecked((*ctx).GetS32(16) + (*ctx).GetS32(20)));
                        // The fill bound is position + 4n, kept in slot 2.
                        bool branch_251452e1683038782 = (unchecked((*ctx).GetU64(20)) == unchecked((*ctx).GetU64(2)));
                        (*ctx).SetU64(3, (unchecked((*ctx).GetU64(20) + (*ctx).GetU64(0))));
                        if (!branch_251452e1683038782)
                        {
                            // One word is written per step and the bound is checked after each
                            // advance, so the words from position up to, but not including,
                            // position + 4n get the value.
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(21));
                            while (true)
                            {
                                (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + 4));
                                if (unchecked((*ctx).GetU64(3)) == unchecked((*ctx).GetU64(2)))
                                {
                                    break;
                                }
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(21));
                            }
                        }
                    }
                    else
                    {
                        (*ctx).SetS32(2, unchecked((*ctx).GetS32(17) - (*ctx).GetS32(5)));
                        (*ctx).SetU64(4, (unchecked((*ctx).GetU64(18) + (*ctx).GetU64(0))));
                        (*ctx).SetU64(3, (unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0))));
                        (*ctx).SetS32(17, unchecked((int)(*ctx).GetU32(5) << 2));
                        // When n is at least the tail count, the code writes n − tail extra copies
                        // at the old end, moves the old tail after them, and then refills the old
                        // tail range. Example with a tail of 2 and n = 5: 3 copies go at
                        // end..end+12, 8 bytes move to end + 12, and end grows by 12 and then 8.
                        // No extra copies are written when n equals the tail count.
                        bool branch_251452e1684163740 = (unchecked((*ctx).GetU64(3)) == unchecked((*ctx).GetU64(0)));
                        (*ctx).SetS32(6, unchecked((*ctx).GetS32(2) + -1));
                        if (!branch_251452e1684163740) {
                            bool branch_251452e1684154784;
                            // Slot 6 starts at extra − 1 and is tested before it is decremented,
                            // so exactly "extra" words are written.
                            do {
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(21));
                                (*ctx).SetU64(2, (unchecked((*ctx).GetU64(6) + (*ctx).GetU64(0))));
                                (*ctx).SetS32(4, unchecked((*ctx).GetS32(4) + 4));
                                branch_251452e1684154784 = (unchecked((*ctx).GetU64(2)) != unchecked((*ctx).GetU64(0)));
                                (*ctx).SetS32(6, unchecked((*ctx).GetS32(6) + -1));
                            } while (branch_251452e1684154784);
                        }
                        (*ctx).SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (unchecked((*ctx).GetU32(19) + unchecked(4u)))))));
                        (*ctx).SetS32(3, unchecked((int)(*ctx).GetU32(3) << 2));
                        (*ctx).SetU64(5, (unchecked((*ctx).GetU64(20) + (*ctx).GetU64(0))));
                        (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) - (*ctx).GetS32(20)));
                        (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) + (*ctx).GetS32(3)));
                        (*ctx).SetU64(4, (unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0))));
                        (*ctx).SetU64(31, unchecked(2456304u));
                        // End is first raised by 4 × extra so that the move below lands the old
                        // tail right after the extra copies.
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (unchecked((*ctx).GetU32(19) + 4u)), (*ctx).GetU32(2));
                        // Destination is old end + 4 × extra, source is position, and the length
                        // is old end − position.
                        sub_00463750(ctx, ram);
                        (*ctx).SetS32(3, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (unchecked((*ctx).GetU32(19) + unchecked(4u)))))));
                        (*ctx).SetU64(4, (unchecked((*ctx).GetU64(20) + (*ctx).GetU64(0))));
                        (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + (*ctx).GetS32(17)));
                        // The final end adds 4 × tail to the stored end, giving old end + 4n. When
                        // the position equals the old end, the tail is empty and nothing is
                        // refilled.
                        bool branch_251452e1684300470 = (unchecked((*ctx).GetU64(20)) == unchecked((*ctx).GetU64(16)));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (unchecked((*ctx).GetU32(19) + 4u)), (*ctx).GetU32(3));
                        if (!branch_251452e1684300470)
                        {
                            // The refill covers position up to the old end, kept in slot 16, with
                            // the value read on entry.
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(21));
                            while (true)
                            {
                                (*ctx).SetS32(4, unchecked((*ctx).GetS32(4) + 4));
                                if (unchecked((*ctx).GetU64(4)) == unchecked((*ctx).GetU64(16)))
                                {
                                    break;
                                }
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(21));
                            }
                        }
                    }
                }
            }
            else
            {
                (*ctx).SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)))));
                (*ctx).SetS32(4, 1);
                (*ctx).SetS32(2, unchecked((*ctx).GetS32(18) - (*ctx).GetS32(2)));
                (*ctx).SetS32(2, (int)((*ctx).GetS32(2) >> 2));
                (*ctx).SetS32(5, unchecked((int)(*ctx).GetU32(2) << 1));
                (*ctx).SetS32(6, unchecked((*ctx).GetS32(2) + (*ctx).GetS32(17)));
                // Size is (end − start) >> 2. The candidate capacity is twice the size, or 1 when
                // the size is zero, and slot 6 holds size + n.
                if (unchecked((*ctx).GetU64(2)) != 0ul)
                {
                    (*ctx).SetU64(4, (*ctx).GetU64(5));
                }
                (*ctx).SetU64(3, (*ctx).GetU64(6) < (*ctx).GetU64(4) ? 1ul : 0ul);
                (*ctx).SetU64(2, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
                // The new capacity is the larger of the two, compared unsigned. Examples: size 3
                // and n 2 give max(5, 6) = 6; size 3 and n 10 give 13; size 0 and n 2 give 2.
                if (unchecked((*ctx).GetU64(3)) == 0ul)
                {
                    (*ctx).SetU64(2, (*ctx).GetU64(6));
                }
                // A capacity of zero skips the call and leaves both the new start (slot 18) and
                // the byte capacity (slot 22) at zero.
                bool branch_251452e1685125973 = (unchecked((*ctx).GetU64(2)) == unchecked((*ctx).GetU64(0)));
                (*ctx).SetS32(2, unchecked((int)(*ctx).GetU32(2) << 2));
                if (!branch_251452e1685125973)
                {
                    (*ctx).SetS32(4, unchecked((*ctx).GetS32(19) + 12));
                    (*ctx).SetU64(5, (unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0))));
                    (*ctx).SetS32(6, 4);
                    (*ctx).SetU64(7, (unchecked((*ctx).GetU64(0) + (*ctx).GetU64(0))));
                    (*ctx).SetU64(31, unchecked(2456432ul));
                    (*ctx).SetU64(22, (unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0))));
                    // The arguments are record + 12, the byte capacity, 4 and 0. The slot-2 result
                    // becomes the new start in slot 18, and slot 22 keeps the byte capacity for
                    // the new capacity-end.
                    sub_001249B0(ctx, ram);
                    (*ctx).SetU64(18, (unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0))));
                }
                else
                {
                    (*ctx).SetU64(18, (unchecked((*ctx).GetU64(0) + (*ctx).GetU64(0))));
                    (*ctx).SetU64(22, (unchecked((*ctx).GetU64(0) + (*ctx).GetU64(0))));
                }
                (*ctx).SetS32(5, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)))));
                (*ctx).SetU64(4, (unchecked((*ctx).GetU64(18) + (*ctx).GetU64(0))));
                (*ctx).SetS32(16, unchecked((*ctx).GetS32(20) - (*ctx).GetS32(5)));
                (*ctx).SetU64(31, unchecked(2456468ul));
                (*ctx).SetU64(6, (unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0))));
                // Copies the prefix: destination is the new start, source is the old start, and
                // the length is position − old start in bytes, kept in slot 16.
                sub_00463750(ctx, ram);
                (*ctx).SetS32(4, unchecked((*ctx).GetS32(2) + (*ctx).GetS32(16)));
                (*ctx).SetS32(7, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21)))));
                (*ctx).SetS32(6, unchecked((int)(*ctx).GetU32(17) << 2));
                (*ctx).SetU64(5, (unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0))));
                // The fill starts at the copy call's slot-2 result plus the prefix length. It
                // writes n copies of the value read through slot 7, with slot 3 counting down from
                // n − 1.
                bool branch_251452e1685272368 = (unchecked((*ctx).GetU64(17)) == unchecked((*ctx).GetU64(0)));
                (*ctx).SetS32(3, unchecked((*ctx).GetS32(17) + -1));
                if (!branch_251452e1685272368) {
                    bool branch_251452e1685289147;
                    do {
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(7));
                        (*ctx).SetU64(2, (unchecked((*ctx).GetU64(3) + (*ctx).GetU64(0))));
                        (*ctx).SetS32(5, unchecked((*ctx).GetS32(5) + 4));
                        branch_251452e1685289147 = (unchecked((*ctx).GetU64(2)) != unchecked((*ctx).GetU64(0)));
                        (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + -1));
                    } while (branch_251452e1685289147);
                }
                (*ctx).SetS32(16, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (unchecked((*ctx).GetU32(19) + 4u))))));
                (*ctx).SetS32(4, unchecked((*ctx).GetS32(4) + (*ctx).GetS32(6)));
                (*ctx).SetU64(5, (unchecked((*ctx).GetU64(20) + (*ctx).GetU64(0))));
                (*ctx).SetS32(16, unchecked((*ctx).GetS32(16) - (*ctx).GetS32(20)));
                (*ctx).SetU64(31, unchecked(2456544ul));
                (*ctx).SetU64(6, (unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0))));
                // Copies the tail: destination is just past the filled run, source is the
                // position, and the length is old end − position. Slot 16 becomes this call's
                // slot-2 result plus that length, which is used as the new end.
                sub_00463750(ctx, ram);
                (*ctx).SetS32(4, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (unchecked((*ctx).GetU32(19) + 4u))))));
                (*ctx).SetS32(16, unchecked((*ctx).GetS32(2) + (*ctx).GetS32(16)));
                (*ctx).SetS32(3, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)))));
                (*ctx).SetU64(2, (*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1ul : 0ul);
                // Slot 3 steps from the old start in 4-byte strides until it reaches the old end.
                // The walk writes no memory, and slot 4 is then reloaded with the old start on
                // both paths.
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(4, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)))));
                } else {
                    (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + 4));
                    while (true)
                    {
                        (*ctx).SetU64(2, (*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1ul : 0ul);
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                        {
                            break;
                        }
                        (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + 4));
                    }
                    (*ctx).SetS32(4, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)))));
                }
                // A nonzero old start is passed to sub_003C0540 while the record still holds the
                // old addresses. New start + byte capacity is recomputed after the call because
                // the call may change slot 2.
                bool branch_251452e1685179054 = (unchecked((*ctx).GetU64(4)) == unchecked((*ctx).GetU64(0)));
                (*ctx).SetS32(2, unchecked((*ctx).GetS32(18) + (*ctx).GetS32(22)));
                if (!branch_251452e1685179054)
                {
                    (*ctx).SetU64(31, unchecked(2456620ul));
                    sub_003C0540(ctx, ram);
                    (*ctx).SetS32(2, unchecked((*ctx).GetS32(18) + (*ctx).GetS32(22)));
                }
                // The record is updated only here, in the order end, capacity-end, start, so every
                // call above sees the old record.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (unchecked((*ctx).GetU32(19) + 4u)), (*ctx).GetU32(16));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (unchecked((*ctx).GetU32(19) + 8u)), (*ctx).GetU32(2));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19), (*ctx).GetU32(18));
            }
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(112u)))));
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(96u)))));
            (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(80u)))));
            (*ctx).SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(64u)))));
            (*ctx).SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(48u)))));
            (*ctx).SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(32u)))));
            (*ctx).SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(16u)))));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 128));
            // The restored return address goes to the dispatcher; there is no C# return value.
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (unchecked((*ctx).GetU32(31))));
        }

        /// <summary>
        /// Sets the entry count of the array at the record in slot 4 to a count chosen by
        /// sub_001B7348, then handles every remaining entry. Slots 5 and 6 on entry are kept in
        /// slots 20 and 21 and passed along to the per-entry calls.
        /// </summary>
        public static void sub_00257C68(CpuState* ctx, byte* ram)
        {
            // A true result means the dispatcher has handled this entry; 2456680 is the hex value
            // in the method name.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2456680u, ctx, ram)) return;
            (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + -128));
            // The saves are interleaved with copies: slot 19 gets the record, 20 the second
            // argument and 21 the third. Slot 5 is pointed at stack offset 0 and slot 6 is set to
            // 1 for the first call.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(64u))), (*ctx).GetVec(19));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(48u))), (*ctx).GetVec(20));
            (*ctx).SetU64(19, (unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0))));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(32u))), (*ctx).GetVec(21));
            (*ctx).SetU64(20, (unchecked((*ctx).GetU64(5) + (*ctx).GetU64(0))));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(112u))), (*ctx).GetVec(16));
            (*ctx).SetU64(21, (unchecked((*ctx).GetU64(6) + (*ctx).GetU64(0))));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(96u))), (*ctx).GetVec(17));
            (*ctx).SetU64(5, (unchecked((*ctx).GetU64(29) + (*ctx).GetU64(0))));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(80u))), (*ctx).GetVec(18));
            (*ctx).SetS32(6, 1);
            // The return address goes at offset 16 because offsets 0, 4 and 8 hold words whose
            // addresses are passed to callees.
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(16u))), (*ctx).GetU64(31));
            (*ctx).SetU64(4, (unchecked((*ctx).GetU64(20) + (*ctx).GetU64(0))));
            (*ctx).SetS32(3, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)))));
            (*ctx).SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (unchecked((*ctx).GetU32(19) + unchecked(4u)))))));
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) - (*ctx).GetS32(3)));
            (*ctx).SetS32(2, (int)((*ctx).GetS32(2) >> 2));
            (*ctx).SetU64(31, 2456760ul);
            // The current count, (end − start) >> 2, is stored at stack offset 0. sub_001B7348
            // receives the second argument, that word's address and 1, and the word is read back
            // afterwards as the wanted count.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
            sub_001B7348(ctx, ram);
            (*ctx).SetS32(5, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (unchecked((*ctx).GetU32(19) + unchecked(4u)))))));
            (*ctx).SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)))));
            (*ctx).SetS32(6, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)))));
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(5) - (*ctx).GetS32(2)));
            (*ctx).SetS32(2, (int)((*ctx).GetS32(2) >> 2));
            (*ctx).SetU64(3, (*ctx).GetU64(2) < (*ctx).GetU64(6) ? 1ul : 0ul);
            // If the size is below the wanted count (unsigned), slot 6 becomes wanted − size and
            // that many entries are added.
            bool branch_251452e1686083703 = (unchecked((*ctx).GetU64(3)) == unchecked((*ctx).GetU64(0)));
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(6) - (*ctx).GetS32(2)));
            if (!branch_251452e1686083703) {
                // A zero word at stack offset 4 serves as the fill value. Slot 7 addresses it by
                // ORing 4 into the stack pointer, which equals offset 4 when bit 2 of the stack
                // pointer is clear.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + 4u), (*ctx).GetU32(0));
                (*ctx).SetU64(4, (unchecked((*ctx).GetU64(19) + (*ctx).GetU64(0))));
                (*ctx).SetU64(31, unchecked(2456808u));
                (*ctx).SetU64(7, unchecked((*ctx).GetU64(29) | 4ul));
                // Called with the record, the end address from the reload above and the shortfall,
                // so the growth appends zero words.
                sub_002579D0(ctx, ram);
            }
            (*ctx).SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (unchecked((*ctx).GetU32(19) + unchecked(4u)))))));
            (*ctx).SetS32(4, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)))));
            (*ctx).SetS32(3, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)))));
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) - (*ctx).GetS32(4)));
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) >> 2));
            (*ctx).SetU64(3, (*ctx).GetU64(3) < (*ctx).GetU64(2) ? 1ul : 0ul);
            // Shrinking happens only when the wanted count is below the current size; otherwise
            // control goes straight to the per-entry pass.
            if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(18, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)))));
            } else {
                bool branch_251452e1686191493;
                // Each pass takes the last entry at end − 4 and, if it is nonzero, passes it with
                // 3 to sub_00250D68. It then moves the bytes from the old end up to the stored end
                // down by 4 and stores end − 4.
                do {
                    (*ctx).SetS32(17, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (unchecked((*ctx).GetU32(19) + unchecked(4u)))))));
                    (*ctx).SetS32(4, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (unchecked((*ctx).GetU32(17) + 4294967292u))))));
                    bool branch_251452e1686075839 = (unchecked((*ctx).GetU64(4)) == unchecked((*ctx).GetU64(0)));
                    (*ctx).SetS32(18, unchecked((*ctx).GetS32(17) + -4));
                    if (!branch_251452e1686075839) {
                        (*ctx).SetU64(31, unchecked(2456864ul));
                        (*ctx).SetS32(5, 3);
                        sub_00250D68(ctx, ram);
                    }
                    (*ctx).SetS32(16, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (unchecked((*ctx).GetU32(19) + unchecked(4u)))))));
                    (*ctx).SetU64(4, (unchecked((*ctx).GetU64(18) + (*ctx).GetU64(0))));
                    (*ctx).SetU64(5, (unchecked((*ctx).GetU64(17) + (*ctx).GetU64(0))));
                    (*ctx).SetS32(16, unchecked((*ctx).GetS32(16) - (*ctx).GetS32(17)));
                    (*ctx).SetU64(31, unchecked(2456888ul));
                    (*ctx).SetU64(6, (unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0))));
                    // Destination is end − 4, source is the end read before the call, and the
                    // length is the stored end minus that. The length is zero unless sub_00250D68
                    // changed the stored end.
                    sub_00463750(ctx, ram);
                    (*ctx).SetS32(6, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (unchecked((*ctx).GetU32(19) + unchecked(4u)))))));
                    (*ctx).SetS32(3, unchecked((*ctx).GetS32(2) + (*ctx).GetS32(16)));
                    (*ctx).SetU64(2, (*ctx).GetU64(3) < (*ctx).GetU64(6) ? 1ul : 0ul);
                    // This walk only advances slot 3 toward the stored end and writes no memory.
                    bool branch_251452e1686383900 = (unchecked((*ctx).GetU64(2)) == unchecked((*ctx).GetU64(0)));
                    (*ctx).SetS32(4, unchecked((*ctx).GetS32(17) - (*ctx).GetS32(18)));
                    if (!branch_251452e1686383900) {
                        (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + 4));
                        bool branch_251452e1686450070;
                        do {
                            (*ctx).SetU64(2, (*ctx).GetU64(3) < (*ctx).GetU64(6) ? 1ul : 0ul);
                            branch_251452e1686450070 = (unchecked((*ctx).GetU64(2)) != unchecked((*ctx).GetU64(0)));
                            (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + 4));
                        } while (branch_251452e1686450070);
                    }
                    (*ctx).SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (unchecked((*ctx).GetU32(19) + unchecked(4u)))))));
                    (*ctx).SetS32(3, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)))));
                    (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) - (*ctx).GetS32(4)));
                    (*ctx).SetS32(4, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)))));
                    (*ctx).SetS32(3, unchecked((*ctx).GetS32(2) - (*ctx).GetS32(3)));
                    (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) >> 2));
                    (*ctx).SetU64(4, (*ctx).GetU64(4) < (*ctx).GetU64(3) ? 1ul : 0ul);
                    // The loop repeats while the wanted count is still below the new size. The end
                    // is stored after this test is computed but before it is acted on. Example:
                    // size 5 and wanted 3 give two passes, handling the entries at indices 4 and
                    // then 3.
                    branch_251452e1686191493 = (unchecked((*ctx).GetU64(4)) != unchecked((*ctx).GetU64(0)));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (unchecked((*ctx).GetU32(19) + 4u)), (*ctx).GetU32(2));
                } while (branch_251452e1686191493);
                (*ctx).SetS32(18, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)))));
            }
            (*ctx).SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (unchecked((*ctx).GetU32(19) + unchecked(4u)))))));
            // Slot 18 holds the start, so an empty array skips the per-entry loop. Slot 16 is
            // restored here because the loop does not use it, and it is restored again after the
            // loop.
            bool branch_251452e1687089577 = (unchecked((*ctx).GetU64(18)) == unchecked((*ctx).GetU64(2)));
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(112u)))));
            if (!branch_251452e1687089577) {
                (*ctx).SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)))));
                // The loop runs over entry addresses from start to end, re-reading the end each
                // time, so the stopping point follows any change the callees make to the record.
                while (true)
                {
                    (*ctx).SetU64(4, (unchecked((*ctx).GetU64(20) + (*ctx).GetU64(0))));
                    (*ctx).SetS32(5, unchecked((*ctx).GetS32(29) + 8));
                    (*ctx).SetS32(6, 1);
                    (*ctx).SetU64(2, (*ctx).GetU64(0) < (*ctx).GetU64(2) ? 1ul : 0ul);
                    (*ctx).SetU64(31, unchecked(2457016ul));
                    // The word at stack offset 8 gets 1 for a nonzero entry and 0 for a null one.
                    // sub_001DF0D0 receives the second argument, that word's address and 1, and
                    // the value read back decides what happens to the entry.
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(8u))), (*ctx).GetU32(2));
                    sub_001DF0D0(ctx, ram);
                    (*ctx).SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(8u)))))));
                    bool entryLoaded = false;
                    // A zero flag with a nonzero entry passes the entry with 3 to sub_00250D68 and
                    // then writes zero into the array; a null entry is left as it is.
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(4, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)))));
                        bool branch_251452e1687351950 = (unchecked((*ctx).GetU64(4)) == unchecked((*ctx).GetU64(0)));
                        (*ctx).SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(8u)))))));
                        if (!branch_251452e1687351950)
                        {
                            (*ctx).SetU64(31, unchecked(2457100ul));
                            (*ctx).SetS32(5, 3);
                            sub_00250D68(ctx, ram);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(0));
                            (*ctx).SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(8u)))))));
                        }
                    } else {
                        (*ctx).SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)))));
                        // A nonzero flag with an existing entry sends that entry on to
                        // sub_00201A90.
                        bool branch_251452e1687151884 = (unchecked((*ctx).GetU64(2)) == unchecked((*ctx).GetU64(0)));
                        if (!branch_251452e1687151884) {
                            (*ctx).SetS32(4, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)))));
                            entryLoaded = true;
                        } else {
                            (*ctx).SetU64(31, unchecked(2457048ul));
                            // A nonzero flag with a null entry builds a new entry by chaining
                            // three calls, each taking the previous slot-2 result. sub_003BFE00
                            // also receives 1, 404 and 0, and the last result is stored into the
                            // array.
                            sub_003BD250(ctx, ram);
                            (*ctx).SetU64(4, (unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0))));
                            (*ctx).SetS32(5, 1);
                            (*ctx).SetS32(6, 404);
                            (*ctx).SetU64(31, unchecked(2457068ul));
                            (*ctx).SetU64(7, (unchecked((*ctx).GetU64(0) + (*ctx).GetU64(0))));
                            sub_003BFE00(ctx, ram);
                            (*ctx).SetU64(31, unchecked(2457076ul));
                            (*ctx).SetU64(4, (unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0))));
                            sub_00250C88(ctx, ram);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(2));
                            (*ctx).SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(8u)))))));
                        }
                    }
                    // After the clear or build paths the flag is re-read from offset 8. Zero ends
                    // the work on this entry, and nonzero sends the stored entry to sub_00201A90.
                    if (!entryLoaded)
                    {
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                        {
                            (*ctx).SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (unchecked((*ctx).GetU32(19) + unchecked(4u)))))));
                        } else {
                            (*ctx).SetS32(4, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)))));
                            entryLoaded = true;
                        }
                    }
                    if (entryLoaded)
                    {
                        (*ctx).SetU64(5, (unchecked((*ctx).GetU64(20) + (*ctx).GetU64(0))));
                        (*ctx).SetU64(31, unchecked(2457132ul));
                        (*ctx).SetU64(6, (unchecked((*ctx).GetU64(21) + (*ctx).GetU64(0))));
                        // Called with the entry and the method's second and third arguments.
                        sub_00201A90(ctx, ram);
                        (*ctx).SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (unchecked((*ctx).GetU32(19) + unchecked(4u)))))));
                    }
                    (*ctx).SetS32(18, unchecked((*ctx).GetS32(18) + 4));
                    // The loop ends when the next address equals the end just read; slot 2 holds
                    // that end on every path reaching this test.
                    if ((*ctx).GetU64(18) == (*ctx).GetU64(2))
                    {
                        break;
                    }
                    (*ctx).SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)))));
                }
                (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(112u)))));
            }
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(96u)))));
            (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(80u)))));
            (*ctx).SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(64u)))));
            (*ctx).SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(48u)))));
            (*ctx).SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(32u)))));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (unchecked((*ctx).GetU32(29) + unchecked(16u)))));
            (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 128));
            // The saved slots and return address have been restored and the frame released;
            // control passes to the dispatcher with slot 31.
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (unchecked((*ctx).GetU32(31))));
        }
    }
}
