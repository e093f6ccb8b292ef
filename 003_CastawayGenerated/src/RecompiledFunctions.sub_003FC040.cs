/*
 * Processes an object whose address arrives in register 4 and stays in register 17 throughout.
 * Once sub_003FBBD8 returns nonzero, sub_003FBE50 runs and each entry of the 80-byte array at
 * object+20 (count at object+24) has its per-item byte codes matched against the 12-byte records
 * at object+72 (count at object+76). Each match copies the item's three values into the record's
 * next 20-byte slot, stores a packed entry/item key, calls sub_0043B5E0 and bumps the record's
 * slot count. Then, if the word at object+48 is zero, sub_003FAFB0 runs and the object+44 array's
 * buffers go to sub_0047C480, and field +12 of each object+44 entry is zeroed.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes its only argument, the object address, in register 4. Register 0 reads as zero, so
    /// each GetU64(x) + GetU64(0) below is a plain register copy.
    /// </summary>
    public static unsafe void sub_003FC040(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, the method returns before building a frame, so no
        // register or stack state is changed.
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)0x003FC040), ctx, ram))
        {
            return;
        }
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + -224));
        // With register 29 already lowered by 224, registers 17, 16, 18–23 and 30 are saved as
        // 128-bit values and register 31 as 64 bits at offsets 64–223. Offsets 0–11, 16–27, 32–43
        // and 48 below them serve as scratch.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 192, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 208, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144, (*ctx).GetVec(20));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetVec(21));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetVec(22));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetVec(23));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(30));
        // Register 31 must be saved because every call below first loads it with a fixed code
        // value, and the epilogue has to return through the caller's value.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetU64(31));
        (*ctx).SetU64(31, (ulong)(unchecked((ulong)0x003FC070) + 4));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // Called with the object still in register 4. From here on register 17 keeps the object
        // across this call and all later ones, and a zero result in register 2 skips all the work
        // straight to the epilogue.
        sub_003FBBD8(ctx, ram);
        // The test is taken before register 16 is reloaded from its save slot. That reload happens
        // on both branches (here and again before the epilogue) because the shared epilogue
        // restores only the other saved registers.
        bool a_if_else = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 208));
        if (!a_if_else)
        {
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, (ulong)(unchecked((ulong)0x003FC084) + 4));
            (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // sub_003FBE50 also gets the object in register 4. Register 19, the outer entry index,
            // is zeroed beforehand so the entry loop starts at entry 0 after the call.
            sub_003FBE50(ctx, ram);
            (*ctx).SetS32(2, (int)((*ctx).GetS32(17) + 44));
            (*ctx).SetS32(3, (int)((*ctx).GetS32(17) + 20));
            // Registers 2 and 3 hold addresses here, not loaded values. Object+44 is parked at
            // stack+48 for the later object+48 check, and object+20 stays in register 30 so the
            // entry count at object+24 can be reread after each entry.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetU32(2));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4));
            // A count of zero or less skips the entry loop entirely. The loop below is do-while,
            // so this guard is what keeps it from making one pass over an empty array.
            bool b_if_else = (*ctx).GetS64(2) <= 0L;
            (*ctx).SetU64(30, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            if (!b_if_else)
            {
                (*ctx).SetS32(3, 80);
                bool b_loop_end;
                // Outer loop over the 80-byte entries of the object+20 array, with register 19 as
                // the index. In each entry, +0 points to the item values, +12 points to the byte
                // codes and +44 holds the item count.
                do
                {
                    {
                        // Signed 32×32 multiply: LO and HI receive the sign-extended low and high
                        // halves of the 64-bit product. Only the low half is used, as the byte
                        // offset; for example, index 3 gives 240.
                        long scaled = (long)(*ctx).GetS32(19) * (long)(*ctx).GetS32(3);
                        (*ctx).LO = unchecked((ulong)(int)scaled);
                        (*ctx).HI = unchecked((ulong)(int)(scaled >> 32));
                        (*ctx).SetS32(4, (int)scaled);
                    }
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 20));
                    (*ctx).SetU64(6, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                    (*ctx).SetS32(3, (int)((*ctx).GetS32(3) + (*ctx).GetS32(4)));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12));
                    // An entry whose code pointer at +12 is zero is skipped, but register 23 (the
                    // next index) is still set so the loop advances.
                    bool b_if_else_2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(23, (int)((*ctx).GetS32(19) + 1));
                    if (!b_if_else_2)
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 44));
                        // Entries with an item count of zero or less are skipped too. Register 5,
                        // the item index, starts at 0.
                        bool c_if_else = (*ctx).GetS64(2) <= 0L;
                        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        if (!c_if_else)
                        {
                            (*ctx).SetS32(2, 80);
                            (*ctx).SetU64(20, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                            {
                                // Index×80 is computed again into register 22 so register 8 can
                                // address the entry even though register 6 gets overwritten inside
                                // the record loop. Register 20 holds the same offset for the item
                                // loop.
                                long scaled = (long)(*ctx).GetS32(19) * (long)(*ctx).GetS32(2);
                                (*ctx).LO = unchecked((ulong)(int)scaled);
                                (*ctx).HI = unchecked((ulong)(int)(scaled >> 32));
                                (*ctx).SetS32(22, (int)scaled);
                            }
                            bool c_loop_end;
                            // Loop over items with register 5 as the index. Register 14 keeps
                            // index×4, and the code read is the byte at codes+index×4, so one byte
                            // per 4-byte step. Register 21 holds the next index because register 5
                            // is reused below.
                            do
                            {
                                (*ctx).SetS32(2, (int)((*ctx).GetS32(6) + (*ctx).GetS32(20)));
                                (*ctx).SetS32(3, (int)(*ctx).GetU32(5) << 2);
                                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12));
                                (*ctx).SetU64(14, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                                (*ctx).SetS32(3, (int)((*ctx).GetS32(3) + (*ctx).GetS32(4)));
                                (*ctx).SetZ32(2, Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3)));
                                // A zero code matches no record, so the item goes straight to the
                                // next one.
                                bool c_if_else_2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                                (*ctx).SetS32(21, (int)((*ctx).GetS32(5) + 1));
                                if (!c_if_else_2)
                                {
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 76));
                                    (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                    // Register 11 keeps the record count from object+76 and
                                    // register 7 counts the records checked. With no records,
                                    // nothing is matched.
                                    bool c_if_else_3 = (*ctx).GetS64(2) <= 0L;
                                    (*ctx).SetU64(11, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                                    // Sets values that stay fixed for the whole record scan. F3
                                    // gets a fixed float bit pattern used to scale 16-bit values,
                                    // and register 9 gets the key (entry<<16)|item, e.g. entry 2,
                                    // item 5 gives 0x20005. Registers 12 and 10 get item×16 and
                                    // item×8, register 13 the slot size 20, and register 18 the
                                    // record byte offset.
                                    if (!c_if_else_3)
                                    {
                                        (*ctx).SetS32(2, (int)((*ctx).GetU32(19) << 16));
                                        (*ctx).SetS32(1, 964689920);
                                        (*ctx).SetFpuBits(3, (*ctx).GetU32(1));
                                        (*ctx).SetU64(9, (*ctx).GetU64(2) | (*ctx).GetU64(5));
                                        (*ctx).SetS32(8, (int)((*ctx).GetS32(6) + (*ctx).GetS32(22)));
                                        (*ctx).SetS32(12, (int)((*ctx).GetU32(5) << 4));
                                        (*ctx).SetS32(13, 20);
                                        (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                        (*ctx).SetS32(10, (int)((*ctx).GetU32(5) << 3));
                                        bool c_if_else_4;
                                        // Scans the 12-byte records at object+72 and stops at the
                                        // first match. In each record, +0 points to a block whose
                                        // byte at +128 is compared, +4 is the used-slot count and
                                        // +8 points to the 20-byte slots.
                                        do
                                        {
                                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 72));
                                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 12));
                                            (*ctx).SetS32(6, (int)((*ctx).GetS32(18) + (*ctx).GetS32(2)));
                                            (*ctx).SetS32(3, (int)((*ctx).GetS32(14) + (*ctx).GetS32(3)));
                                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
                                            (*ctx).SetZ32(2, Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3)));
                                            (*ctx).SetZ32(5, Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + 128));
                                            (*ctx).SetS32(2, (int)((*ctx).GetU32(2) << 1));
                                            // The code is doubled before the compare, so code 7
                                            // matches a record whose byte is 14. Both reads are
                                            // zero-extended, so codes of 128 or more can never
                                            // match a byte value.
                                            if (!((*ctx).GetU64(2) == (*ctx).GetU64(5)))
                                            {
                                                (*ctx).SetS32(7, (int)((*ctx).GetS32(7) + 1));
                                            }
                                            else
                                            {
                                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 16));
                                                (*ctx).SetU64(2, (*ctx).GetU64(2) & unchecked((ulong)(long)16));
                                                // Bit value 16 of the flag word at object+16 picks
                                                // the item layout. When set, each item is three
                                                // signed 16-bit values in an 8-byte step; when
                                                // clear, three 32-bit floats in a 16-byte step.
                                                bool d_if_else = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4));
                                                if (!d_if_else)
                                                {
                                                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 8));
                                                    {
                                                        // Slot address = the record's +8 pointer + used
                                                        // count×20. For example, with 3 slots used, the new
                                                        // slot starts 60 bytes in, and its +12 word receives
                                                        // the key.
                                                        long scaled = (long)(*ctx).GetS32(2) * (long)(*ctx).GetS32(13);
                                                        (*ctx).LO = unchecked((ulong)(int)scaled);
                                                        (*ctx).HI = unchecked((ulong)(int)(scaled >> 32));
                                                        (*ctx).SetS32(2, (int)scaled);
                                                    }
                                                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8)));
                                                    (*ctx).SetS32(3, (int)((*ctx).GetS32(3) + (*ctx).GetS32(10)));
                                                    (*ctx).SetS32(2, (int)((*ctx).GetS32(2) + (*ctx).GetS32(4)));
                                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 12, (*ctx).GetU32(9));
                                                    (*ctx).SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 4));
                                                    (*ctx).SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3)));
                                                    (*ctx).SetS32(5, (short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 2));
                                                    (*ctx).SetFpuBits(0, (*ctx).GetU32(4));
                                                    (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
                                                    (*ctx).SetFpuBits(1, (*ctx).GetU32(2));
                                                    (*ctx).F[1] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(1));
                                                    (*ctx).SetFpuBits(2, (*ctx).GetU32(5));
                                                    (*ctx).F[2] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(2));
                                                    (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[3]);
                                                    (*ctx).F[1] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[3]);
                                                    (*ctx).F[2] = Ps2Float.Mul((*ctx).F[2], (*ctx).F[3]);
                                                    // Each short is sign-extended, converted to float
                                                    // and multiplied by F3. The stores put item+0 at
                                                    // stack+16, item+2 at +20 and item+4 at +24, so the
                                                    // triple lands in source order.
                                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 24, (*ctx).GetFpuBits(0));
                                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetFpuBits(1));
                                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 20, (*ctx).GetFpuBits(2));
                                                }
                                                else
                                                {
                                                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 8));
                                                    {
                                                        long scaled = (long)(*ctx).GetS32(2) * (long)(*ctx).GetS32(13);
                                                        (*ctx).LO = unchecked((ulong)(int)scaled);
                                                        (*ctx).HI = unchecked((ulong)(int)(scaled >> 32));
                                                        (*ctx).SetS32(2, (int)scaled);
                                                    }
                                                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8)));
                                                    (*ctx).SetS32(3, (int)((*ctx).GetS32(3) + (*ctx).GetS32(12)));
                                                    (*ctx).SetS32(2, (int)((*ctx).GetS32(2) + (*ctx).GetS32(4)));
                                                    // Same slot address and key write as the other
                                                    // branch, but the item pointer steps by 16 and the
                                                    // three floats are copied bit for bit, without
                                                    // scaling.
                                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 12, (*ctx).GetU32(9));
                                                    (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8));
                                                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                                                    (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4));
                                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetFpuBits(0));
                                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 20, (*ctx).GetFpuBits(1));
                                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 24, (*ctx).GetFpuBits(2));
                                                }
                                                // The left/right load pair reads the 8 bytes at
                                                // stack+16 whatever their alignment. Together with
                                                // the word at +24, this copies the 12-byte triple to
                                                // stack+0..11.
                                                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + 23);
                                                Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(29) + 16);
                                                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 24));
                                                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + 7);
                                                Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(29));
                                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8, (*ctx).GetU32(5));
                                                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 72));
                                                (*ctx).SetS32(4, (int)((*ctx).GetS32(29) + 16));
                                                (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                                                (*ctx).SetS32(6, (int)((*ctx).GetS32(29) + 32));
                                                (*ctx).SetS32(3, (int)((*ctx).GetS32(18) + (*ctx).GetS32(3)));
                                                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4));
                                                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 8));
                                                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8));
                                                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4));
                                                // A second copy of the triple goes to stack+32..43.
                                                // Stack+16 and stack+32 are then passed as registers
                                                // 4 and 6 to sub_0043B5E0.
                                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetFpuBits(2));
                                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 36, (*ctx).GetFpuBits(0));
                                                {
                                                    // The slot address is recomputed into register 16,
                                                    // which keeps its value across the call: the
                                                    // record's +8 pointer plus count×20.
                                                    long scaled = (long)(*ctx).GetS32(16) * (long)(*ctx).GetS32(13);
                                                    (*ctx).LO = unchecked((ulong)(int)scaled);
                                                    (*ctx).HI = unchecked((ulong)(int)(scaled >> 32));
                                                    (*ctx).SetS32(16, (int)scaled);
                                                }
                                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 40, (*ctx).GetFpuBits(1));
                                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4));
                                                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8));
                                                (*ctx).SetS32(16, (int)((*ctx).GetS32(16) + (*ctx).GetS32(5)));
                                                {
                                                    // Register 7 becomes slot+16, the fourth argument.
                                                    // Register 5, loaded next, is the record's +0
                                                    // pointer, the second argument.
                                                    long scaled = (long)(*ctx).GetS32(2) * (long)(*ctx).GetS32(13);
                                                    (*ctx).LO = unchecked((ulong)(int)scaled);
                                                    (*ctx).HI = unchecked((ulong)(int)(scaled >> 32));
                                                    (*ctx).SetS32(2, (int)scaled);
                                                }
                                                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                                                (*ctx).SetS32(7, (int)((*ctx).GetS32(7) + (*ctx).GetS32(2)));
                                                (*ctx).SetU64(31, (ulong)(unchecked((ulong)0x003FC26C) + 4));
                                                (*ctx).SetS32(7, (int)((*ctx).GetS32(7) + 16));
                                                // Called with (stack+16, record's +0 block,
                                                // stack+32, slot+16). Afterwards the 12 bytes at
                                                // stack+16 are written into the slot, so the slot
                                                // keeps whatever the call leaves there.
                                                sub_0043B5E0(ctx, ram);
                                                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + 23);
                                                Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(29) + 16);
                                                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 24));
                                                // Slots are 20 bytes apart, so every other slot
                                                // starts on a 4-byte boundary rather than an 8-byte
                                                // one. The left/right store pair writes the 8 bytes
                                                // whatever the alignment.
                                                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(16) + 7);
                                                Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(16));
                                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8, (*ctx).GetU32(5));
                                                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 72));
                                                (*ctx).SetS32(3, (int)((*ctx).GetS32(18) + (*ctx).GetS32(3)));
                                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4));
                                                (*ctx).SetS32(2, (int)((*ctx).GetS32(2) + 1));
                                                // The record's +4 count is incremented only after
                                                // the slot is filled, so the next match on this
                                                // record goes to the following slot.
                                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4, (*ctx).GetU32(2));
                                                // Only the first matching record takes the item.
                                                // Leaving here skips the loop condition and the
                                                // 12-byte step.
                                                break;
                                            }
                                            (*ctx).SetU64(2, ((*ctx).GetS64(7) < (*ctx).GetS64(11) ? 1U : 0U));
                                            // On a miss, register 7 has already been incremented.
                                            // The scan continues while it stays below the record
                                            // count, and register 18 steps by 12.
                                            c_if_else_4 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                            (*ctx).SetS32(18, (int)((*ctx).GetS32(18) + 12));
                                        } while (c_if_else_4);
                                    }
                                }
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 20));
                                (*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                                (*ctx).SetS32(4, (int)((*ctx).GetS32(2) + (*ctx).GetS32(20)));
                                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 44));
                                (*ctx).SetU64(3, ((*ctx).GetS64(5) < (*ctx).GetS64(3) ? 1U : 0U));
                                // Register 6 was overwritten in the record loop, so it is reloaded
                                // from object+20 here. The item count is reread from entry+44 each
                                // pass rather than cached.
                                c_loop_end = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                                (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                            } while (c_loop_end);
                        }
                    }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + 4));
                    (*ctx).SetU64(19, (*ctx).GetU64(23) + (*ctx).GetU64(0));
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(19) < (*ctx).GetS64(2) ? 1 : 0));
                    // The entry count at object+24 is reread through register 30 on every pass, so
                    // the limit is whatever that word holds at the end of each entry.
                    b_loop_end = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(3, 80);
                } while (b_loop_end);
            }
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 48));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4));
            // A nonzero word at object+48 skips sub_003FAFB0 and the buffer loop. Every branch
            // ends with register 2 holding the count from object+24 for the clearing loop.
            if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + 4));
            }
            else
            {
                (*ctx).SetU64(31, (ulong)(unchecked((ulong)0x003FC2EC) + 4));
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // sub_003FAFB0 receives the object. Object+48 is read again afterwards, so the
                // loop count is whatever the call left there.
                sub_003FAFB0(ctx, ram);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 48));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4));
                // The loop below counts register 16 down and stops only when it reaches zero, so
                // only a positive count may enter it.
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + 4));
                }
                else if (!((*ctx).GetS64(2) > 0L))
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + 4));
                }
                else
                {
                    (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 44));
                    // Walks the object+44 array in 80-byte steps, with register 18 as the offset,
                    // rereading the array base from object+44 each pass. Each entry's +0 pointer
                    // and a size derived from its +44 count go to sub_0047C480.
                    while (true)
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 16));
                        (*ctx).SetS32(3, (int)((*ctx).GetS32(3) + (*ctx).GetS32(18)));
                        (*ctx).SetU64(2, (*ctx).GetU64(2) & unchecked((ulong)(long)16));
                        // Uses the same flag bit at object+16 as the matching loop: set sizes each
                        // entry as count×8, clear as count×16, matching the 8-byte and 16-byte
                        // item layouts.
                        bool e_if_else = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 44));
                        if (!e_if_else)
                        {
                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                            (*ctx).SetS32(6, (int)((*ctx).GetU32(6) << 3));
                            (*ctx).SetU64(31, (ulong)(unchecked((ulong)0x003FC334) + 4));
                            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            // Arguments are (entry+0 pointer, 0, count×8).
                            sub_0047C480(ctx, ram);
                            (*ctx).SetS32(18, (int)((*ctx).GetS32(18) + 80));
                        }
                        else
                        {
                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                            (*ctx).SetS32(6, (int)((*ctx).GetU32(6) << 4));
                            (*ctx).SetU64(31, (ulong)(unchecked((ulong)0x003FC34C) + 4));
                            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            // Arguments are (entry+0 pointer, 0, count×16); for example, a count
                            // of 10 passes 160.
                            sub_0047C480(ctx, ram);
                            (*ctx).SetS32(18, (int)((*ctx).GetS32(18) + 80));
                        }
                        (*ctx).SetS32(16, (int)((*ctx).GetS32(16) + -1));
                        // Register 16 counts the entries left, so the loop ends after exactly the
                        // object+48 count of entries.
                        if ((*ctx).GetU64(16) == (*ctx).GetU64(0))
                        {
                            break;
                        }
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 44));
                    }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + 4));
                }
            }
            // On every path, register 2 now holds the object+24 count. If it is zero or less, the
            // clearing loop is skipped.
            bool f_if_else = (*ctx).GetS64(2) <= 0L;
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!f_if_else)
            {
                (*ctx).SetU64(3, (*ctx).GetU64(30) + (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                bool f_loop_end;
                // Zeros the word at +12 of each 80-byte entry of the object+44 array for indices 0
                // to count−1, using the object+24 count reread each pass. Register 5 is the byte
                // offset and register 4 the index.
                do
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 44));
                    (*ctx).SetS32(4, (int)((*ctx).GetS32(4) + 1));
                    (*ctx).SetS32(2, (int)((*ctx).GetS32(2) + (*ctx).GetS32(5)));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 12, (*ctx).GetU32(0));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4));
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < (*ctx).GetS64(2) ? 1 : 0));
                    f_loop_end = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(5, (int)((*ctx).GetS32(5) + 80));
                } while (f_loop_end);
            }
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 208));
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 192));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112));
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96));
        (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 64));
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 224));
        // After every saved register is restored and the 224-byte frame is released, control
        // passes to the dispatcher with the caller's return address.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
