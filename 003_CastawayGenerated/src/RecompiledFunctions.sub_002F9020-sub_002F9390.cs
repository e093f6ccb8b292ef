/*
 * Each method works on the register file in ctx and on ram, and keeps its own stack frame through
 * register 29: it moves the register down, saves the registers it uses, restores them, and hands
 * register 31 to RuntimeDispatcher.OnReturn. sub_002F9020 inserts a 4-byte value into an array
 * described by start, end and capacity-end words; it grows the buffer when the array is full.
 * Three methods each write a fixed address into their object and call sub_00261698 on words inside
 * it. They call sub_003C0480 on the object only when bit 0 of register 5 is set. The last three
 * find a call target through a record and run it with RuntimeDispatcher.CallIndirect.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 points at three words: start at +0, end at +4 and capacity end at +8. The value
    /// at the address in register 6 is inserted before the position in register 5. If end and
    /// capacity end differ, the tail shifts up one slot in place. Otherwise a new buffer is built,
    /// both halves are copied around the new value, and the old buffer is released.
    /// </summary>
    public static void sub_002F9020(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry reports true for this entry address, the whole body is skipped, including
        // the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x002F9020u, ctx, ram)) return;
        (*ctx).SetS32(29,((*ctx).GetS32(29) + (-112))); // 0x002F9020
        // Registers 16 to 21 are saved as 128-bit values and restored at the end, because this
        // method keeps its working pointers in them across calls.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(18));
        (*ctx).SetU64(17,((*ctx).GetU64(4) + (*ctx).GetU64(0))); // 0x002F9024
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(19));
        (*ctx).SetU64(18,((*ctx).GetU64(5) + (*ctx).GetU64(0))); // 0x002F9028
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(20));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(21));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u))); // 0x002F902C
        (*ctx).SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u))); // 0x002F9030
        // When end and capacity end are equal there is no free slot, so the reallocating branch
        // runs.
        bool atCapacity = (*ctx).GetU64(3) == (*ctx).GetU64(2);
        (*ctx).SetU64(19,((*ctx).GetU64(6) + (*ctx).GetU64(0)));
        if (!atCapacity) {
            (*ctx).SetU64(2,((*ctx).GetU64(19) < (*ctx).GetU64(18) ? 1u : 0u));
            (*ctx).SetU64(16,((*ctx).GetU64(19) + (*ctx).GetU64(0)));
            // This runs when the value's address is not below the position. If it is also below
            // the end, the value lies inside the range that shifts up one slot, so it is read 4
            // bytes later. For example, a value at pos+8 is read from pos+12.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                (*ctx).SetU64(2,((*ctx).GetU64(19) < (*ctx).GetU64(3) ? 1u : 0u));
                (*ctx).SetS32(16,((*ctx).GetS32(19) + 4));
                (*ctx).SetU64(16, ((*ctx).GetU64(2) == 0) ? (*ctx).GetU64(19) : (*ctx).GetU64(16));
            }
            (*ctx).SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294967292u)));
            (*ctx).SetU64(5,((*ctx).GetU64(18) + (*ctx).GetU64(0)));
            // The last element is copied into the free slot past the end first, so the call below
            // only has to handle the span from the position up to the old last element.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(2));
            (*ctx).SetS32(4,(int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u)));
            (*ctx).SetS32(6,((*ctx).GetS32(4) + (-4)));
            (*ctx).SetS32(6,((*ctx).GetS32(6) - (*ctx).GetS32(18)));
            (*ctx).SetU64(31, 0x002F9090u);
            (*ctx).SetS32(4,((*ctx).GetS32(4) - (*ctx).GetS32(6)));
            // Traced arguments: register 4 = old end − (old end − 4 − position) = position + 4,
            // register 5 = position, and register 6 = that byte span. With position 0x100 and end
            // 0x10C they are 0x104, 0x100 and 8.
            sub_0047C384(ctx, ram);
            (*ctx).SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
            // The value is stored only after the shift, and it is read through register 16, so a
            // value that moved is still the right one.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(3));
            (*ctx).SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u)));
            (*ctx).SetS32(2,((*ctx).GetS32(2) + 4));
            // End advances one 4-byte slot. Start and capacity end stay as they were.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4u, (*ctx).GetU32(2));
        } else {
            (*ctx).SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17))));
            (*ctx).SetS32(4, 1);
            (*ctx).SetS32(2,((*ctx).GetS32(3) - (*ctx).GetS32(2)));
            (*ctx).SetS32(2,((*ctx).GetS32(2) >> 2));
            (*ctx).SetS32(3,((int)(uint)(*ctx).GetS32(2) << (int)(1 & 31)));
            (*ctx).SetU64(4, ((*ctx).GetU64(2) != 0) ? (*ctx).GetU64(3) : (*ctx).GetU64(4));
            // Register 4 now holds the new element count: twice the old count, or 1 when the array
            // was empty. For example, 3 elements (12 bytes) become 6, which is 24 bytes. A zero
            // count skips the allocation and leaves the new start and its byte size at 0.
            bool emptyCount = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetS32(2,((int)(uint)(*ctx).GetS32(4) << (int)(2 & 31)));
            if (!emptyCount) {
                (*ctx).SetS32(5, 5046272);
                (*ctx).SetS32(8, 5046272);
                (*ctx).SetS32(5,((*ctx).GetS32(5) + 17456));
                (*ctx).SetS32(8,((*ctx).GetS32(8) + 17464));
                (*ctx).SetU64(4,((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                (*ctx).SetU64(6,((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                (*ctx).SetU64(7,((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                (*ctx).SetS32(9, 209);
                (*ctx).SetU64(31, 0x002F90F0u);
                (*ctx).SetU64(21,((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                // sub_003C0748 gets the byte size in register 4, zeros in 6 and 7, two fixed
                // addresses in 5 and 8, and 209 in 9. Register 21 keeps the byte size, and
                // register 2 after the call becomes the new start.
                sub_003C0748(ctx, ram);
                (*ctx).SetU64(20,((*ctx).GetU64(2) + (*ctx).GetU64(0)));
            } else {
                (*ctx).SetU64(20,((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                (*ctx).SetU64(21,((*ctx).GetU64(0) + (*ctx).GetU64(0)));
            }
            (*ctx).SetS32(5,(int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17))));
            (*ctx).SetU64(4,((*ctx).GetU64(20) + (*ctx).GetU64(0)));
            (*ctx).SetS32(16,((*ctx).GetS32(18) - (*ctx).GetS32(5)));
            (*ctx).SetU64(31, 0x002F9114u);
            (*ctx).SetU64(6,((*ctx).GetU64(16) + (*ctx).GetU64(0)));
            // First copy call: the destination is the new start, the source is the old start, and
            // the length is the bytes before the position (kept in register 16).
            sub_00463750(ctx, ram);
            (*ctx).SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19))));
            (*ctx).SetS32(2,((*ctx).GetS32(2) + (*ctx).GetS32(16)));
            (*ctx).SetS32(4,((*ctx).GetS32(2) + 4));
            (*ctx).SetU64(5,((*ctx).GetU64(18) + (*ctx).GetU64(0)));
            // The new value is stored at the value sub_00463750 left in register 2 plus the prefix
            // length. The second call starts 4 bytes past that slot.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2), (*ctx).GetU32(3));
            (*ctx).SetS32(16,(int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u)));
            (*ctx).SetS32(16,(int)((*ctx).GetS32(16) - (*ctx).GetS32(18)));
            (*ctx).SetU64(31, 0x002F9138u);
            (*ctx).SetU64(6,((*ctx).GetU64(16) + (*ctx).GetU64(0)));
            // This call moves the bytes from the position to the old end. Register 2 after it,
            // plus that length, becomes the new end that is stored at +4.
            sub_00463750(ctx, ram);
            (*ctx).SetS32(4,(int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u)));
            (*ctx).SetS32(16,((*ctx).GetS32(2) + (*ctx).GetS32(16)));
            (*ctx).SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17))));
            (*ctx).SetU64(2,((*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1u : 0u));
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                (*ctx).SetS32(4,(int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17))));
            } else {
                (*ctx).SetS32(3,((*ctx).GetS32(3) + 4));
                (*ctx).SetU64(2,((*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1u : 0u));
                // Register 3 steps from the old start in 4-byte strides until it is no longer
                // below the old end. No element is read or written in these steps.
                while ((*ctx).GetU64(2) != (*ctx).GetU64(0)) {
                    (*ctx).SetS32(3,((*ctx).GetS32(3) + 4));
                    (*ctx).SetU64(2,((*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1u : 0u));
                }
                (*ctx).SetS32(4,(int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17))));
            }
            // sub_003C0540 gets the old start only when that start is nonzero, so an array that
            // never had storage skips the call.
            bool noOldBuffer = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetS32(2,((*ctx).GetS32(20) + (*ctx).GetS32(21)));
            if (!noOldBuffer) {
                (*ctx).SetU64(31, 0x002F9184u);
                sub_003C0540(ctx, ram);
                (*ctx).SetS32(2,((*ctx).GetS32(20) + (*ctx).GetS32(21)));
            }
            // The three words are written last: end at +4, capacity end (new start + byte size) at
            // +8, then start at +0. The object keeps its old pointers until both copies and the
            // release are done.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4u, (*ctx).GetU32(16));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8u, (*ctx).GetU32(2));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(20));
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29,((*ctx).GetS32(29) + 112));
        // Register 31 has been restored from the frame, so OnReturn receives the caller's return
        // address after the 112-byte frame is popped.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Writes a fixed address into word +16 of the object in register 4. It then calls sub_00261698
    /// with the object plus 4 and 2 in register 5. sub_003C0480 runs on the object only if bit 0 of
    /// the entry value of register 5 is set.
    /// </summary>
    public static void sub_002F91B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002F91B8u, ctx, ram)) return;
        //   Call targets: sub_00261698, sub_003C0480
        (*ctx).SetS32(29,((*ctx).GetS32(29) + (-48))); // 0x002F91B8
        (*ctx).SetS32(2, 5046272); // 0x002F91BC
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        (*ctx).SetS32(2,((*ctx).GetS32(2) + 25648));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        (*ctx).SetU64(16,((*ctx).GetU64(5) + (*ctx).GetU64(0))); // 0x002F91C8
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(17,((*ctx).GetU64(4) + (*ctx).GetU64(0))); // 0x002F91D0
        // The address built from the two constants is stored before the member call.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 16u, (*ctx).GetU32(2));
        (*ctx).SetS32(4,((*ctx).GetS32(17) + 4)); // 0x002F91D4
        (*ctx).SetU64(31, 0x002F91E8u);
        (*ctx).SetS32(5, 2);
        sub_00261698(ctx, ram);
        (*ctx).SetU64(16,((*ctx).GetU64(16) & 1u));
        // Register 5 was copied to register 16 before the call, so bit 0 is tested on the caller's
        // value and not on what the call leaves in register 5.
        bool releaseSelf = (*ctx).GetU64(16) != (*ctx).GetU64(0);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        // Register 16 is reloaded from the frame before the branch and again after the call, so
        // the caller's value is back on either path.
        if (releaseSelf) {
            (*ctx).SetU64(31, 0x002F91FCu);
            (*ctx).SetU64(4,((*ctx).GetU64(17) + (*ctx).GetU64(0)));
            sub_003C0480(ctx, ram);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29,((*ctx).GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Follows the same steps as sub_002F91B8 but with its own constant, and it writes the address
    /// to word +12 instead of +16.
    /// </summary>
    public static void sub_002F9210(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002F9210u, ctx, ram)) return;
        //   Call targets: sub_00261698, sub_003C0480
        (*ctx).SetS32(29,((*ctx).GetS32(29) + (-48))); // 0x002F9210
        (*ctx).SetS32(2, 5046272); // 0x002F9214
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        (*ctx).SetS32(2,((*ctx).GetS32(2) + 25624));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        (*ctx).SetU64(16,((*ctx).GetU64(5) + (*ctx).GetU64(0))); // 0x002F9220
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(17,((*ctx).GetU64(4) + (*ctx).GetU64(0))); // 0x002F9228
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 12u, (*ctx).GetU32(2));
        (*ctx).SetS32(4,((*ctx).GetS32(17) + 4)); // 0x002F922C
        (*ctx).SetU64(31, 0x002F9240u);
        (*ctx).SetS32(5, 2);
        sub_00261698(ctx, ram);
        (*ctx).SetU64(16,((*ctx).GetU64(16) & 1u));
        bool releaseSelf = (*ctx).GetU64(16) != (*ctx).GetU64(0);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        if (releaseSelf) {
            (*ctx).SetU64(31, 0x002F9254u);
            (*ctx).SetU64(4,((*ctx).GetU64(17) + (*ctx).GetU64(0)));
            sub_003C0480(ctx, ram);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29,((*ctx).GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Writes a fixed address into word +84 of the object in register 4. It calls sub_00261698 with
    /// 0 on the words at +76, +72 and +68, in that order, then with 2 on +52 and +48. Last, it
    /// calls sub_003C0480 on the object when bit 0 of the entry value of register 5 is set.
    /// </summary>
    public static void sub_002F9268(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002F9268u, ctx, ram)) return;
        //   Call targets: sub_00261698, sub_003C0480
        (*ctx).SetS32(29,((*ctx).GetS32(29) + (-80))); // 0x002F9268
        (*ctx).SetS32(2, 5046272); // 0x002F926C
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
        (*ctx).SetS32(2,((*ctx).GetS32(2) + 25600));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(19));
        (*ctx).SetU64(17,((*ctx).GetU64(4) + (*ctx).GetU64(0))); // 0x002F9278
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
        (*ctx).SetS32(3,((*ctx).GetS32(17) + 68)); // 0x002F9280
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
        (*ctx).SetU64(19,((*ctx).GetU64(5) + (*ctx).GetU64(0))); // 0x002F9288
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // Register 3 holds the object address plus 68, so this test and the one against +80
        // compare computed addresses, not stored values.
        bool noElements = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 84u, (*ctx).GetU32(2));
        if (!noElements) {
            (*ctx).SetS32(16,((*ctx).GetS32(17) + 80));
            bool reachedEnd = (*ctx).GetU64(3) == (*ctx).GetU64(16);
            (*ctx).SetU64(18,((*ctx).GetU64(3) + (*ctx).GetU64(0)));
            if (!reachedEnd) {
                (*ctx).SetS32(16,((*ctx).GetS32(16) + (-4)));
                bool more;
                // Trace: register 16 starts at +76. After the call at +76, the test against +68
                // fails and it moves to +72. After +72 it moves to +68. After the call at +68 the
                // test matches and the loop ends, so there are three calls.
                do {
                    (*ctx).SetU64(5,((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                    (*ctx).SetU64(31, 0x002F92BCu);
                    (*ctx).SetU64(4,((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                    sub_00261698(ctx, ram);
                    // The comparison is made before register 16 is decremented, so the word at +68
                    // is still handled.
                    more = (*ctx).GetU64(18) != (*ctx).GetU64(16);
                    (*ctx).SetS32(16,((*ctx).GetS32(16) + (-4)));
                } while (more);
            }
        }
        (*ctx).SetS32(4,((*ctx).GetS32(17) + 52));
        (*ctx).SetU64(31, 0x002F92D4u);
        (*ctx).SetS32(5, 2);
        // The two remaining calls pass 2 in register 5, while the loop passed 0.
        sub_00261698(ctx, ram);
        (*ctx).SetS32(4,((*ctx).GetS32(17) + 48));
        (*ctx).SetU64(31, 0x002F92E0u);
        (*ctx).SetS32(5, 2);
        sub_00261698(ctx, ram);
        (*ctx).SetU64(2,((*ctx).GetU64(19) & 1u));
        // Bit 0 is taken from register 19, which holds the caller's register 5, because register 5
        // is overwritten for every call above.
        bool releaseSelf = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        if (releaseSelf) {
            (*ctx).SetU64(31, 0x002F92F4u);
            (*ctx).SetU64(4,((*ctx).GetU64(17) + (*ctx).GetU64(0)));
            sub_003C0480(ctx, ram);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29,((*ctx).GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Moves register 29 up 16 bytes and then runs sub_002F9318 directly. Nothing here takes the 16
    /// bytes back afterward, and the OnReturn step is left to sub_002F9318.
    /// </summary>
    public static void sub_002F9310(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002F9310u, ctx, ram)) return;
        //   Call targets: sub_002F9318
        (*ctx).SetS32(29,((*ctx).GetS32(29) + 16)); // 0x002F9310
        sub_002F9318(ctx, ram);
        return;
    }

    /// <summary>
    /// Register 4 holds a record: halfword +0 is an offset, halfword +2 an index, halfword +4 a
    /// table-pointer offset, word +4 a direct target and word +8 a base address. A negative index
    /// calls word +4 with base + offset. Otherwise the target and an extra offset come from an
    /// 8-byte table entry.
    /// </summary>
    public static void sub_002F9318(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002F9318u, ctx, ram)) return;
        (*ctx).SetS32(29,((*ctx).GetS32(29) + (-32))); // 0x002F9318
        (*ctx).SetU64(6,((*ctx).GetU64(4) + (*ctx).GetU64(0))); // 0x002F931C
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        (*ctx).SetS32(7,(int)((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 2u))); // 0x002F9320
        // The index is sign-extended from 16 bits, so halfwords 0x8000 and above count as negative
        // and take the direct path.
        bool negativeIndex = (*ctx).GetS64(7) < 0L;
        (*ctx).SetS32(8,(int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 8u)));
        if (!negativeIndex) {
            (*ctx).SetS32(2,(int)((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 4u)));
            (*ctx).SetS32(3,((int)(uint)(*ctx).GetS32(7) << (int)(3 & 31)));
            (*ctx).SetS32(2,((*ctx).GetS32(8) + (*ctx).GetS32(2)));
            (*ctx).SetS32(4,(int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))));
            (*ctx).SetS32(3,((*ctx).GetS32(3) + (*ctx).GetS32(4)));
            // The table address is read from base + halfword +4. The entry lies at table + index ×
            // 8 − 8, so index 1 selects the first entry and index 3 reads bytes table+16 to
            // table+23. This pair loads them without needing alignment.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(3) + uint.MaxValue);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(3) + 4294967288u);
            // The entry is copied to the bottom of the frame so its parts can be read separately.
            // Word +4 becomes the call target, and halfword +0 is added to the record's offset
            // below.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29));
            (*ctx).SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u)));
        } else {
            (*ctx).SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4u)));
        }
        bool cond_0x002F935C = (*ctx).GetS64(7) >= 0L;
        (*ctx).SetS32(4,(int)((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6))));
        // With a table entry, the address passed on is base + record offset + entry offset. On the
        // direct path it is base + record offset. For example, base 0x1000, record offset 8 and
        // entry offset −8 give 0x1000.
        if (cond_0x002F935C) {
            (*ctx).SetS32(2,(int)((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29))));
            (*ctx).SetS32(2,((*ctx).GetS32(2) + (*ctx).GetS32(4)));
        } else {
            (*ctx).SetU64(2,((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        }
        // The target is captured before register 4 is overwritten. Register 5 reaches the callee
        // unchanged, while registers 6 and 7 still hold the record and the index.
        uint target_0x002F9374 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 0x002F9380u);
        (*ctx).SetS32(4,((*ctx).GetS32(8) + (*ctx).GetS32(2)));
        // After the indirect call, register 31 is reloaded from the frame and the 32-byte frame is
        // released.
        RuntimeDispatcher.CallIndirect(target_0x002F9374, ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetS32(29,((*ctx).GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Resolves the target the same way as sub_002F9318. Here the record is kept in register 7 and
    /// the index and base in registers 8 and 9, so registers 5 and 6 reach the target as the caller
    /// set them.
    /// </summary>
    public static void sub_002F9390(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002F9390u, ctx, ram)) return;
        (*ctx).SetS32(29,((*ctx).GetS32(29) + (-32))); // 0x002F9390
        (*ctx).SetU64(7,((*ctx).GetU64(4) + (*ctx).GetU64(0))); // 0x002F9394
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        (*ctx).SetS32(8,(int)((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(7) + 2u))); // 0x002F9398
        bool negativeIndex = (*ctx).GetS64(8) < 0L;
        (*ctx).SetS32(9,(int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 8u)));
        if (!negativeIndex) {
            (*ctx).SetS32(2,(int)((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(7) + 4u)));
            (*ctx).SetS32(3,((int)(uint)(*ctx).GetS32(8) << (int)(3 & 31)));
            (*ctx).SetS32(2,((*ctx).GetS32(9) + (*ctx).GetS32(2)));
            (*ctx).SetS32(4,(int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))));
            (*ctx).SetS32(3,((*ctx).GetS32(3) + (*ctx).GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(3) + uint.MaxValue);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29));
            (*ctx).SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u)));
        } else {
            (*ctx).SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 4u)));
        }
        // Both paths meet before this point, so the sign of the index is tested again to choose
        // how the address passed on is formed.
        bool cond_0x002F93D4 = (*ctx).GetS64(8) >= 0L;
        (*ctx).SetS32(4,(int)((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(7))));
        if (cond_0x002F93D4) {
            (*ctx).SetS32(2,(int)((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29))));
            (*ctx).SetS32(2,((*ctx).GetS32(2) + (*ctx).GetS32(4)));
        } else {
            (*ctx).SetU64(2,((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        }
        uint target_0x002F93F8 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 0x002F93F8u);
        (*ctx).SetS32(4,((*ctx).GetS32(9) + (*ctx).GetS32(2)));
        RuntimeDispatcher.CallIndirect(target_0x002F93F8, ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetS32(29,((*ctx).GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
