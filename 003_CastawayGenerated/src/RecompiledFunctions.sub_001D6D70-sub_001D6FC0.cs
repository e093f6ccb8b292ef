/*
 * Inserts one element at a given position in a growable array whose header is three 32-bit guest
 * pointers: start at offset 0, end at offset 4 and capacity end at offset 8. The array comes in
 * register 4, the position in register 5 and a pointer to the new value in register 6.
 * sub_001D6D70 handles 72-byte elements and moves them through the helpers sub_00262B80,
 * sub_00262DC0 and sub_00262D98, while sub_001D6FC0 handles 16-byte elements and copies their
 * bytes directly. When end differs from capacity end, elements are shifted up in place; otherwise
 * a larger block is obtained, the prefix, new value and suffix are copied into it, the old block
 * goes to sub_003C0540 and all three header words are rewritten. Each routine saves its
 * callee-saved registers and return address on the guest stack at register 29 and leaves through
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inserts the 72-byte value addressed by register 6 into the array in register 4 at the
    /// position in register 5; registers 16 to 23 hold the array, position, value, cursors and new
    /// block across the helper calls, which is why all eight are saved.
    /// </summary>
    public static unsafe void sub_001D6D70(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the function returns before changing any register or guest
        // memory, so the frame is only built on the normal path.
        if (RuntimeDispatcher.CheckEntry(0x001D6D70u, ctx, ram))
            return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -144);
        // Register 29 is the guest stack pointer; the 144-byte frame keeps 128-bit saves of
        // registers 16 to 23 at offsets 16 to 128 and the 64-bit return address at offset 0, and
        // the epilogue reads them back from the same offsets.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(20));
        (*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(21));
        (*ctx).SetU64(20, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(22));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(23));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 4u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 8u));
        // Register 17 holds end and register 2 capacity end; equal means no free slot, so the grow
        // path runs, otherwise the slot at end is free for an in-place shift.
        bool atCapacity = (*ctx).GetU64(17) == (*ctx).GetU64(2);
        (*ctx).SetU64(21, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        if (!atCapacity)
        {
            (*ctx).SetU64(2, (*ctx).GetU64(21) < (*ctx).GetU64(19) ? 1ul : 0ul);
            bool valueBelowPosition = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            (*ctx).SetU64(18, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            // Register 18 picks where the value will be read from after the shift: a value below
            // position, or at or past end, keeps its address, while one inside [position, end) is
            // moved up one slot by the shift.
            if (!valueBelowPosition)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(21) < (*ctx).GetU64(17) ? 1ul : 0ul);
                (*ctx).SetS32(18, (*ctx).GetS32(21) + 72);
                // Example: position P, end P+216 and value at P+72 give register 18 = P+144, the
                // slot holding those same bytes once the shift is done.
                if ((*ctx).GetU64(2) == 0ul)
                    (*ctx).SetU64(18, (*ctx).GetU64(21));
            }
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, (*ctx).GetS32(17) + 8);
            (*ctx).SetS32(6, 64);
            (*ctx).SetU64(31, 0x001D6DDCu);
            (*ctx).SetS32(16, (*ctx).GetS32(17) + -72);
            // The free slot at end is set up by sub_00262B80 with the slot, the slot plus 8 and
            // 64, then filled by sub_00262DC0 from the old last element at end minus 72 with -1 as
            // third argument; register 31 is loaded with a return address before each call.
            sub_00262B80(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x001D6DECu);
            (*ctx).SetS32(6, -1);
            sub_00262DC0(ctx, ram);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 4u));
            (*ctx).SetS32(16, (*ctx).GetS32(2) + -72);
            // End is reloaded from offset 4 after the calls; register 16 starts at the old last
            // element, and when that already equals position the only move needed was into the new
            // slot, so the loop is skipped.
            bool shiftDone = (*ctx).GetU64(16) == (*ctx).GetU64(19);
            (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            if (!shiftDone)
            {
                (*ctx).SetS32(16, (*ctx).GetS32(16) + -72);
                bool moreToShift;
                // Walks downward with register 17 as destination and register 16 as source one
                // slot below it, assigning through sub_00262D98 until the source equals position.
                // Example: end E and position E-216 give two passes, E-72 from E-144 and then
                // E-144 from E-216.
                do
                {
                    (*ctx).SetS32(17, (*ctx).GetS32(17) + -72);
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 0x001D6E10u);
                    (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    sub_00262D98(ctx, ram);
                    moreToShift = (*ctx).GetU64(16) != (*ctx).GetU64(19);
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + -72);
                } while (moreToShift);
            }
            (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x001D6E24u);
            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // The value is assigned into position only after the shift, from the address chosen in
            // register 18, so a value that lived in the shifted range is read from its moved copy.
            sub_00262D98(ctx, ram);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 4u));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 72);
            // End advances by one 72-byte slot; capacity end at offset 8 is unchanged on this
            // path.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + 4u, (*ctx).GetU32(2));
        }
        else
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20)));
            (*ctx).SetS32(3, 954400768);
            (*ctx).SetU64(3, (*ctx).GetU64(3) | 36409ul);
            (*ctx).SetS32(23, 1);
            (*ctx).SetS32(2, (*ctx).GetS32(17) - (*ctx).GetS32(2));
            // Register 2 holds end minus start in bytes; it is multiplied by the constant built in
            // register 3, LO and HI receive the two halves of the 64-bit product, and only the low
            // word is then shifted right by 3 and doubled into register 3.
            long countProduct = (long)(*ctx).GetS32(2) * (long)(*ctx).GetS32(3);
            (*ctx).LO = (ulong)(int)countProduct;
            (*ctx).HI = (ulong)(int)(countProduct >> 32);
            (*ctx).SetS32(2, (int)countProduct);
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 3);
            (*ctx).SetS32(3, (int)((*ctx).GetU32(2) << 1));
            // Register 23 starts at 1 and takes the doubled value only when the shifted value is
            // nonzero, so an empty array gets a single slot.
            if ((*ctx).GetU64(2) != 0ul)
                (*ctx).SetU64(23, (*ctx).GetU64(3));
            bool zeroCapacity = (*ctx).GetU64(23) == (*ctx).GetU64(0);
            (*ctx).SetS32(4, 72);
            if (!zeroCapacity)
            {
                (*ctx).SetS32(5, 4915200);
                // The new block size is register 23 times 72, passed from LO in register 4 to
                // sub_003C0748 together with two values built from 4915200 in registers 5 and 8,
                // zeros in 6 and 7 and 209 in register 9; the result in register 2 becomes the new
                // start in register 22.
                long byteCount = (long)(*ctx).GetS32(23) * (long)(*ctx).GetS32(4);
                (*ctx).LO = (ulong)(int)byteCount;
                (*ctx).HI = (ulong)(int)(byteCount >> 32);
                (*ctx).SetS32(8, 4915200);
                (*ctx).SetS32(5, (*ctx).GetS32(5) + 19088);
                (*ctx).SetS32(8, (*ctx).GetS32(8) + 19096);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(4, (*ctx).LO);
                (*ctx).SetU64(31, 0x001D6E88u);
                (*ctx).SetS32(9, 209);
                sub_003C0748(ctx, ram);
                (*ctx).SetU64(22, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            }
            else
            {
                (*ctx).SetU64(22, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
            (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20)));
            (*ctx).SetU64(18, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            // Register 17 walks the old elements from start and register 16 the new block; when
            // start equals position there is no prefix and the copy loop is skipped.
            bool nothingBefore = (*ctx).GetU64(17) == (*ctx).GetU64(19);
            (*ctx).SetU64(16, (*ctx).GetU64(22) + (*ctx).GetU64(0));
            if (!nothingBefore)
            {
                bool moreBefore;
                // Each prefix slot is set up by sub_00262B80 and filled by sub_00262DC0 from the
                // old element; register 17 is advanced before the second call because register 5
                // already holds the source, and the loop ends once it reaches position.
                do
                {
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetS32(5, (*ctx).GetS32(16) + 8);
                    (*ctx).SetU64(31, 0x001D6EB8u);
                    (*ctx).SetS32(6, 64);
                    sub_00262B80(ctx, ram);
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    (*ctx).SetS32(6, -1);
                    (*ctx).SetU64(31, 0x001D6ECCu);
                    (*ctx).SetS32(17, (*ctx).GetS32(17) + 72);
                    sub_00262DC0(ctx, ram);
                    moreBefore = (*ctx).GetU64(17) != (*ctx).GetU64(18);
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + 72);
                } while (moreBefore);
            }
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, (*ctx).GetS32(16) + 8);
            (*ctx).SetS32(6, 64);
            (*ctx).SetU64(31, 0x001D6EE8u);
            (*ctx).SetU64(17, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            // The new value from register 21 is built into the slot after the prefix the same way;
            // the old block is still allocated here, so a value inside it can still be read.
            sub_00262B80(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            (*ctx).SetS32(6, -1);
            (*ctx).SetU64(31, 0x001D6EFCu);
            (*ctx).SetS32(16, (*ctx).GetS32(16) + 72);
            sub_00262DC0(ctx, ram);
            (*ctx).SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 4u));
            // Register 18 is now old end; when position equals it there is no suffix, otherwise
            // the loop copies [position, end) after the new value with both cursors stepping 72
            // bytes.
            if ((*ctx).GetU64(17) == (*ctx).GetU64(18))
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20)));
            }
            else
            {
                bool moreAfter;
                do
                {
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetS32(5, (*ctx).GetS32(16) + 8);
                    (*ctx).SetU64(31, 0x001D6F18u);
                    (*ctx).SetS32(6, 64);
                    sub_00262B80(ctx, ram);
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    (*ctx).SetS32(6, -1);
                    (*ctx).SetU64(31, 0x001D6F2Cu);
                    (*ctx).SetS32(17, (*ctx).GetS32(17) + 72);
                    sub_00262DC0(ctx, ram);
                    moreAfter = (*ctx).GetU64(17) != (*ctx).GetU64(18);
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + 72);
                } while (moreAfter);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20)));
            }
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 4u));
            (*ctx).SetU64(2, (*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1ul : 0ul);
            // Register 4 keeps old start for the release call; the loop below only steps register
            // 3 through the old range in 72-byte strides until it is no longer below end, with no
            // calls or memory writes.
            bool nothingToRelease = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            if (!nothingToRelease)
            {
                (*ctx).SetS32(3, (*ctx).GetS32(3) + 72);
                bool moreToRelease;
                do
                {
                    (*ctx).SetU64(2, (*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1ul : 0ul);
                    moreToRelease = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + 72);
                } while (moreToRelease);
            }
            // The old block goes to sub_003C0540 only when old start is nonzero, so an array that
            // never had storage releases nothing; register 2 is set to 72 again afterwards because
            // it is the call's result register.
            bool oldBlockNull = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 72);
            if (!oldBlockNull)
            {
                (*ctx).SetU64(31, 0x001D6F78u);
                sub_003C0540(ctx, ram);
                (*ctx).SetS32(2, 72);
            }
            // The header is rewritten: end becomes register 16, one slot past the last copied
            // element, start the new block and capacity end start plus slot count times 72.
            // Example: 5 slots at block B give capacity end B+360.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + 4u, (*ctx).GetU32(16));
            long capacityBytes = (long)(*ctx).GetS32(23) * (long)(*ctx).GetS32(2);
            (*ctx).LO = (ulong)(int)capacityBytes;
            (*ctx).HI = (ulong)(int)(capacityBytes >> 32);
            (*ctx).SetS32(3, (int)capacityBytes);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20), (*ctx).GetU32(22));
            (*ctx).SetS32(2, (*ctx).GetS32(3) + (*ctx).GetS32(22));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + 8u, (*ctx).GetU32(2));
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 144);
        // Control goes back to the restored return address through OnReturn, after the stack
        // pointer has been restored by 144.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Inserts the 16-byte value addressed by register 6 into the array in register 4 at the
    /// position in register 5; elements are plain bytes moved in two 8-byte halves, so the in-place
    /// path calls no helper.
    /// </summary>
    public static unsafe void sub_001D6FC0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the function returns before building its frame.
        if (RuntimeDispatcher.CheckEntry(0x001D6FC0u, ctx, ram))
            return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -96);
        // The 96-byte frame keeps 128-bit saves of registers 16 to 20 at offsets 16 to 80 and the
        // return address at offset 0.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(20));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        // Register 3 holds end and register 2 capacity end; equal means the array is full and the
        // grow path runs.
        bool atCapacity = (*ctx).GetU64(3) == (*ctx).GetU64(2);
        (*ctx).SetU64(18, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        if (!atCapacity)
        {
            (*ctx).SetU64(2, (*ctx).GetU64(18) < (*ctx).GetU64(17) ? 1ul : 0ul);
            bool valueBelowPosition = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            if (!valueBelowPosition)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(18) < (*ctx).GetU64(3) ? 1ul : 0ul);
                (*ctx).SetS32(4, (*ctx).GetS32(18) + 16);
                // Register 4 becomes the address the value is read from after the shift: unchanged
                // below position or at or past end, 16 higher inside [position, end). Example:
                // position P, end P+48, value at P+16 gives P+32.
                if ((*ctx).GetU64(2) == 0ul)
                    (*ctx).SetU64(4, (*ctx).GetU64(18));
            }
            // Each left/right load pair fills one 64-bit register from 8 bytes and each store pair
            // writes one back, so these eight calls duplicate the 16 bytes at end minus 16 into
            // the free slot at end.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(3) + 4294967287u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(3) + 4294967280u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (*ctx).GetU32(3) + uint.MaxValue);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (*ctx).GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(3) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(3));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (*ctx).GetU32(3) + 15u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (*ctx).GetU32(3) + 8u);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
            (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -16);
            // Register 3 is the destination and register 2 the source, starting at end and end
            // minus 16; if the old last element already sits at position, no further element
            // moves.
            if ((*ctx).GetU64(2) != (*ctx).GetU64(17))
            {
                bool moreToShift;
                // Each pass lowers both cursors by 16 and copies one element; the loop test is
                // taken before the final store, which still runs, and the loop stops after the
                // source equals position.
                do
                {
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + -16);
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + -16);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (*ctx).GetU32(2) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, (*ctx).GetU32(2));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (*ctx).GetU32(2) + 15u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, (*ctx).GetU32(2) + 8u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (*ctx).GetU32(3) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, (*ctx).GetU32(3));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (*ctx).GetU32(3) + 15u);
                    moreToShift = (*ctx).GetU64(2) != (*ctx).GetU64(17);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, (*ctx).GetU32(3) + 8u);
                } while (moreToShift);
            }
            // The value is copied from register 4 into position only after the shift, so an
            // aliased value is read from where it now sits.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (*ctx).GetU32(4) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, (*ctx).GetU32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(4) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(4) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (*ctx).GetU32(17) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, (*ctx).GetU32(17));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(17) + 15u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(17) + 8u);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 16);
            // End advances by 16; capacity end is unchanged on this path.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(2));
        }
        else
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(4, 1);
            (*ctx).SetS32(2, (*ctx).GetS32(3) - (*ctx).GetS32(2));
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 4);
            (*ctx).SetS32(3, (int)((*ctx).GetU32(2) << 1));
            // The current count is end minus start shifted right by 4; the new count in register 4
            // is twice that when nonzero, else 1. Example: 48 bytes give 3 elements and 6 slots;
            // an empty array gets 1 slot.
            if ((*ctx).GetU64(2) != 0ul)
                (*ctx).SetU64(4, (*ctx).GetU64(3));
            bool zeroCapacity = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetS32(6, 4);
            // The byte size, count shifted left 4, goes to sub_001249B0 in register 5 with the
            // array address plus 12 in register 4, 4 in register 6 and 0 in register 7; register
            // 20 keeps the byte size and register 19 the returned block.
            if (!zeroCapacity)
            {
                (*ctx).SetS32(2, (int)((*ctx).GetU32(4) << 4));
                (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
                (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x001D70D4u);
                (*ctx).SetU64(20, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_001249B0(ctx, ram);
                (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            }
            else
            {
                (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(20, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            // Register 3 walks old elements from start to position while register 2 walks the new
            // block; equal start and position skips the prefix copy.
            bool nothingBefore = (*ctx).GetU64(3) == (*ctx).GetU64(17);
            (*ctx).SetU64(2, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            if (!nothingBefore)
            {
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                bool moreBefore;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(3) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(3));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (*ctx).GetU32(3) + 15u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, (*ctx).GetU32(3) + 8u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(2) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(2));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (*ctx).GetU32(2) + 15u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, (*ctx).GetU32(2) + 8u);
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + 16);
                    moreBefore = (*ctx).GetU64(3) != (*ctx).GetU64(4);
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + 16);
                } while (moreBefore);
            }
            // The value is copied from register 18 into the slot after the prefix while the old
            // block is still allocated, so a value inside the old array is read before its storage
            // is released.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(18) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(18));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (*ctx).GetU32(18) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, (*ctx).GetU32(18) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(2) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(2));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (*ctx).GetU32(2) + 15u);
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, (*ctx).GetU32(2) + 8u);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
            // Register 2 has been stepped past the new value; register 5 then walks from position
            // to old end, copying the suffix, and the loop is skipped when position equals end.
            bool nothingAfter = (*ctx).GetU64(5) == (*ctx).GetU64(3);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 16);
            if (!nothingAfter)
            {
                bool moreAfter;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(5) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(5));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(5) + 15u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(5) + 8u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(2) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(2));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(2) + 15u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(2) + 8u);
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 16);
                    moreAfter = (*ctx).GetU64(5) != (*ctx).GetU64(3);
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + 16);
                } while (moreAfter);
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
            (*ctx).SetU64(2, (*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1ul : 0ul);
            // Register 17 keeps the new end and register 4 old start for the release call; the
            // loop below only advances register 3 through the old range in 16-byte strides, with
            // no calls or memory writes.
            bool nothingToRelease = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            if (!nothingToRelease)
            {
                (*ctx).SetS32(3, (*ctx).GetS32(3) + 16);
                while (true)
                {
                    (*ctx).SetU64(2, (*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1ul : 0ul);
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                        break;
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + 16);
                }
            }
            // The release call is skipped when old start is zero; register 2 is recomputed
            // afterwards as new block plus byte size because it is the call's result register.
            bool oldBlockNull = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (*ctx).GetS32(19) + (*ctx).GetS32(20));
            if (!oldBlockNull)
            {
                (*ctx).SetU64(31, 0x001D71C8u);
                sub_003C0540(ctx, ram);
                (*ctx).SetS32(2, (*ctx).GetS32(19) + (*ctx).GetS32(20));
            }
            // The header is rewritten: end from register 17, capacity end from block plus byte
            // size, start from the new block. Example: 3 old elements, 6 slots at block B give end
            // B+64 and capacity end B+96.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(17));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(2));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(19));
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);
        // Control goes back to the restored return address through OnReturn, after the stack
        // pointer has been restored by 96.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
