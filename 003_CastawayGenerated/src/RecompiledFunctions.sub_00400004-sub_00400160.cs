/*
 * Two routines that run against an emulated MIPS register file in CpuContext and a byte buffer of
 * PS2 memory, using register 29 as the stack pointer, register 31 as the return address and
 * register 0 as a constant zero. sub_00400004 follows the address in register 4 to a pointer and
 * then to an object, walks a linked list hanging off that object calling sub_0040BA08 per node,
 * and calls sub_0040BB58. It then unlinks the block around the pointer from a global doubly linked
 * list onto a free list and clears both pointer words. sub_00400160 fills fields of the object in
 * register 4, calls sub_004005B0, and returns that object in register 2. Both keep registers 16 to
 * 18 across their calls, so the callees must preserve them.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 holds the address of a slot; the slot holds a pointer P, and the word at P is the
    /// object whose offset 144 serves as a list cursor. The word 440 bytes below register 2's entry
    /// value counts saved cursors.
    /// </summary>
    public static void sub_00400004(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method leaves before building its frame, so there is
        // nothing to unwind.
        if (RuntimeDispatcher.CheckEntry(0x00400004u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        // The frame is 64 bytes: register 31 at offset 0 and registers 18, 17 and 16 as full
        // 128-bit values at 16, 32 and 48, restored in the same layout at the end.
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 16u), (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32u), (*ctx).GetVec(17));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 48u), (*ctx).GetVec(16));
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 4294966856u)));
        (*ctx).SetU64(2, (((*ctx).GetS64(4) < 8L) ? 1UL : 0UL));
        // Register 2 still holds the signed test count < 8 here; only when it is true is a cursor
        // pushed.
        bool branchCond0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        // Pushes the object's cursor (offset 144) onto the word array at 0x582038, indexed by the
        // count. Example: count 3 writes to 0x582044 and stores 4 back.
        if (!branchCond0)
        {
            (*ctx).SetS32(3, 5767168);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(5) + 144u)));
            (*ctx).SetS32(2, (int)(*ctx).GetU32(4) << 2);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 8248);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2), (*ctx).GetU32(5));
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(18) + 4294966856u), (*ctx).GetU32(4));
        }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 136u)));
        // The cursor is reset to the list head kept at offset 136 before the walk.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2) + 144u), (*ctx).GetU32(3));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(4) + 144u)));
        // A null head skips the walk and only rereads the count.
        if ((*ctx).GetU64(5) == (*ctx).GetU64(0))
        {
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(18) + 4294966856u)));
        }
        else
        {
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            // Each pass moves the cursor to the node's first word before calling sub_0040BA08 with
            // the object in register 4 and the node just left in register 5. The callee can
            // therefore change that node without losing the walk. The object and cursor are reread
            // after the call, and the loop ends when the cursor is zero.
            while (true)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(4) + 144u)));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(4) + 144u), (*ctx).GetU32(3));
                (*ctx).SetU64(31, 4194436UL);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                // Register 31 was just set so the callee has a return address to restore and hand
                // to OnReturn.
                sub_0040BA08(ctx, ram);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 144u)));
                if ((*ctx).GetU64(5) == (*ctx).GetU64(0)) break;
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            }
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(18) + 4294966856u)));
        }
        // When the count is nonzero it is decremented and the entry at that index is written back
        // to offset 144. Example: count 4 becomes 3 and the word at 0x582044 becomes the cursor
        // again.
        bool branchCond1 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        if (!branchCond1)
        {
            (*ctx).SetS32(4, (*ctx).GetS32(4) + -1);
            (*ctx).SetS32(2, 5767168);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 8248);
            (*ctx).SetS32(3, (int)(*ctx).GetU32(4) << 2);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(18) + 4294966856u), (*ctx).GetU32(4));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(5) + 144u), (*ctx).GetU32(2));
        }
        (*ctx).SetS32(2, 4849664);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        (*ctx).SetU64(31, 4194512UL);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 4294966848u)));
        // sub_0040BB58 receives the word at 0x49FE40 in register 4 and the object in register 5.
        sub_0040BB58(ctx, ram);
        // Clears the word at P that held the object; P itself is still in register 16 and in the
        // slot.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(0));
        (*ctx).SetS32(2, 5767168);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 8296u)));
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 8u)));
        // The word at 0x582068 points at a header with a count at +8, a free list head at +12 and
        // a list head at +16. The block being released starts 16 bytes before P, with next at +0
        // and previous at +4. A zero count skips the whole unlink.
        bool branchCond2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(5, (*ctx).GetS32(6) + -16);
        if (!branchCond2)
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 16u)));
            // If the block is the list head, the head moves on to its next block.
            if ((*ctx).GetU64(5) != (*ctx).GetU64(2))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(5) + 4u)));
            }
            else
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(6) + 4294967280u)));
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(3) + 16u), (*ctx).GetU32(2));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(5) + 4u)));
            }
            // With a previous block, that block's next becomes this block's next.
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(6) + 4294967280u)));
            }
            else
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(6) + 4294967280u)));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(2));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(6) + 4294967280u)));
            }
            // With a following block, its previous becomes this block's previous; this block's
            // previous is cleared either way.
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(5) + 4u), (*ctx).GetU32(0));
            }
            else
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(5) + 4u)));
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(4) + 4u), (*ctx).GetU32(2));
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(5) + 4u), (*ctx).GetU32(0));
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 12u)));
            // Pushes the block onto the free list and lowers the count. Example: count 5 with free
            // head F leaves block.next = F, free head = block and count 4.
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(6) + 4294967280u), (*ctx).GetU32(2));
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(3) + 12u), (*ctx).GetU32(5));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 8u)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(3) + 8u), (*ctx).GetU32(2));
        }
        // Clears the slot whose address came in register 4.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 48u)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32u)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 16u)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);

        // Registers 16 to 18 and 31 are back and the frame is released before the dispatcher gets
        // the return address.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Register 4 holds the object to fill, register 5 a second object read at offset 72, and
    /// register 6 a value stored and passed on; the object comes back in register 2.
    /// </summary>
    public static void sub_00400160(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00400160u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -96);
        (*ctx).SetS32(2, 5242880);
        // Register 16 keeps the object and register 17 points at a 12-byte scratch area at stack
        // offset 32; both must survive the call below.
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 80u), (*ctx).GetVec(16));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 2400);
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 64u), (*ctx).GetVec(17));
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 48u), (*ctx).GetU64(31));
        (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // Twelve zero bytes at stack offsets 0 to 11 serve as the source for zeroing object
        // fields.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 8u), (*ctx).GetU32(0));
        (*ctx).SetS32(17, (*ctx).GetS32(29) + 32);
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 4u), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
        // Offset 80 gets the address 0x500960.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 80u), (*ctx).GetU32(2));
        // Each LoadDoubleLeft/LoadDoubleRight pair reads eight possibly unaligned bytes, the left
        // form given the group's last byte (base + 7). Together with the next 32-bit access it
        // copies a 12-byte group; this one zeroes offsets 12 to 23.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((*ctx).GetU32(29) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 8u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((*ctx).GetU32(16) + 19u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((*ctx).GetU32(16) + 12u));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 20u), (*ctx).GetU32(3));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 24u), (*ctx).GetU32(0));
        (*ctx).SetS32(3, (*ctx).GetS32(16) + 56);
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 20u), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 16u), (*ctx).GetU32(0));
        // Copies offsets 12 to 23 to 0 to 11, which zeroes them as well.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ((*ctx).GetU32(16) + 19u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ((*ctx).GetU32(16) + 12u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 20u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ((*ctx).GetU32(16) + 7u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (*ctx).GetU32(16));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 8u), (*ctx).GetU32(2));
        // Zeroes offsets 36 to 47 from the second zero group at stack 16 to 27, and the next copy
        // clears 24 to 35. Both groups are overwritten with constants after the call.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ((*ctx).GetU32(29) + 23u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ((*ctx).GetU32(29) + 16u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 24u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ((*ctx).GetU32(16) + 43u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ((*ctx).GetU32(16) + 36u));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 44u), (*ctx).GetU32(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ((*ctx).GetU32(16) + 43u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ((*ctx).GetU32(16) + 36u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 44u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ((*ctx).GetU32(16) + 31u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ((*ctx).GetU32(16) + 24u));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 32u), (*ctx).GetU32(2));
        // Offset 48 is cleared and offset 52 keeps the register 5 object.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 48u), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 52u), (*ctx).GetU32(5));
        bool branchCond3;
        // Zeroes four words at offsets 56 to 68 with register 4 counting from zero. Example: the
        // fourth pass writes offset 68, raises the count to 4, and the unsigned test 4 < 4 ends
        // the loop.
        do
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(0));
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
            (*ctx).SetU64(2, (((*ctx).GetU64(4) < 4UL) ? 1UL : 0UL));
            branchCond3 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
        } while (branchCond3);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(5) + 72u)));
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(5, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // Offset 76 keeps register 6, and offset 72 gets one more than the register 5 object's
        // offset 72. That word is read before register 5 is replaced by register 6 for the call.
        // Example: 2 there gives 3.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 76u), (*ctx).GetU32(6));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
        (*ctx).SetU64(31, 4194884UL);
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 72u), (*ctx).GetU32(2));
        // sub_004005B0 gets the object in register 4 and the register 6 value in register 5.
        sub_004005B0(ctx, ram);
        (*ctx).SetS32(2, 5242880);
        (*ctx).SetS32(3, 5242880);
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 1784u)));
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 1788u)));
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // The bit pattern at 0x5006F8 is stored three times into the scratch area and then copied
        // to offsets 24 to 35. Register 2 already holds the object as the return value.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(17) + 8u), (*ctx).GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(17) + 4u), (*ctx).GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 32u), (*ctx).GetFpuBits(0));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 48u)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ((*ctx).GetU32(29) + 39u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ((*ctx).GetU32(29) + 32u));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 40u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ((*ctx).GetU32(16) + 31u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ((*ctx).GetU32(16) + 24u));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 32u), (*ctx).GetU32(3));
        // The pattern at 0x5006FC fills the scratch area the same way for offsets 36 to 47.
        // Register 17 is restored only after these stores.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(17) + 4u), (*ctx).GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(17) + 8u), (*ctx).GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 32u), (*ctx).GetFpuBits(1));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 64u)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ((*ctx).GetU32(29) + 39u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ((*ctx).GetU32(29) + 32u));
        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 40u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ((*ctx).GetU32(16) + 43u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ((*ctx).GetU32(16) + 36u));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 44u), (*ctx).GetU32(7));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 80u)));

        (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);

        // The 96-byte frame is released with register 2 still holding the object.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
