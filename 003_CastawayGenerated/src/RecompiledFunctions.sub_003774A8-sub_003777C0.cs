/*
 * Three routines that work on a CpuContext register file and a flat byte RAM. They use register 29
 * as the stack pointer, 31 as the return address, 4 to 11 as arguments and 2 as the result. The
 * first two each carve an aligned record out of a region whose cursor word is reached through
 * register 5, and copy 8 bytes from the object in register 4 into it. They then either append the
 * result to that object's array (count at +0, base at +8) and call a method through its table, or
 * pass it to sub_00365690 together with a handle kept in a stack slot and released by a 16-bit
 * count. The third runs a method on the last element of such an array, removes it, and may call
 * sub_003B35D8 once the array is empty. Each routine sets up a stack frame, saves the registers it
 * uses, and restores them before handing register 31 to RuntimeDispatcher.OnReturn.
 */
#nullable enable
#pragma warning disable CS0219, CS1717
#pragma warning disable CS8500 // sizeof of managed types

using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// The object in register 4 and the region descriptor in register 5 are kept across calls in
    /// registers 19 and 18. The descriptor holds the cursor word at +0 and further words at +4 and
    /// +8. The frame is 112 bytes: registers 16 to 19 are saved at 96, 80, 64 and 48, the return
    /// address at 32, and handle slots sit at 0 and 16.
    /// </summary>
    public static void sub_003774A8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, including the
        // frame setup.
        if (RuntimeDispatcher.CheckEntry(0x003774A8u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -112);
        (*ctx).SetS32(3, (int)-65536);
        // Between the register saves, register 3 is built into the mask 0xFFFFFFFC: -65536 forms
        // the high half, and OR with 65532 fills the low half. It is used to round the cursor up
        // to a multiple of 4.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80U, (*ctx).GetVec(17));
        (*ctx).SetU64(3, (*ctx).GetU64(3) | (ulong)65532);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64U, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48U, (*ctx).GetVec(19));
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (ulong)(*ctx).GetU64(0));
        // The return address is saved at sp+32 because every call below overwrites register 31.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32U, (*ctx).GetU64(31));
        (*ctx).SetU64(19, (*ctx).GetU64(4) + (ulong)(*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96U, (*ctx).GetVec(16));
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (ulong)(*ctx).GetU64(0));
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
        (*ctx).SetS32(16, (*ctx).GetS32(16) + 3);
        (*ctx).SetU64(16, (*ctx).GetU64(16) & (ulong)(*ctx).GetU64(3));
        (*ctx).SetS32(2, (*ctx).GetS32(16) + 24);
        // Rounds the cursor up to 4 and reserves a 24-byte header. For example, a cursor of 0x1001
        // becomes 0x1004 in register 16 and is rewritten as 0x101C. That stored cursor is then
        // advanced again by the word found at +12 of the new record.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(2));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(2));
        // The Left/Right pair, with offsets 7 apart, moves the 8 bytes at 52..59 of the object
        // into bytes 16..23 of the record through register 2. Neither address needs 8-byte
        // alignment.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(19) + 59u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(19) + 52u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(16) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(16) + 16u);
        (*ctx).SetU64(31, (ulong)0x0037750CU);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        // Register 31 is set before each direct call to the address to resume at. This call gets
        // the stack slot at sp and the record's first word, and afterwards the slot at sp holds
        // the handle that the tail releases.
        sub_003B5168(ctx, ram);
        (*ctx).SetS32(2, (int)5439488);
        (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940956u));
        (*ctx).SetU64(31, (ulong)0x00377520U);
        (*ctx).SetS32(5, (int)56);
        // Register 17 keeps the descriptor's +4 word. The call receives the word read at 5439488 -
        // 26340 and the constant 56, and its result in register 2 becomes the first argument of
        // the next call.
        sub_003ACFC8(ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 48u));
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (ulong)(*ctx).GetU64(0));
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (ulong)(*ctx).GetU64(0));
        (*ctx).SetU64(31, (ulong)0x00377534U);
        (*ctx).SetU64(7, (*ctx).GetU64(17) + (ulong)(*ctx).GetU64(0));
        // Arguments are the previous result, the object's word at +48, the record in register 6
        // and the descriptor's +4 word in register 7. The result replaces register 16 for the rest
        // of the routine.
        sub_003AFBC0(ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (ulong)(*ctx).GetU64(0));
        (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(5)));
        // Register 5 was loaded from the record's first word before register 16 was replaced, so
        // the test reads the signed byte that word points at. Zero selects the append-and-call
        // path and any other value selects the handle path. Register 6 is set before the branch,
        // so both paths see 5111808 in it.
        bool r_bne = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(6, (int)5111808);
        if (!r_bne)
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
            (*ctx).SetS32(5, (int)5111808);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8u));
            (*ctx).SetS32(2, (int)(*ctx).GetU32(3) << 2);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -6480);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
            // Appends register 16 to the object's array. For example, with a count of 3 and base
            // B, the element goes to B + 12 and the count becomes 4.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2), (*ctx).GetU32(16));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -6424);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19), (*ctx).GetU32(3));
            (*ctx).SetS32(7, (int)138);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
            // Dispatches through the table pointer at +8 of the new object. The signed halfword at
            // table+8 is added to the object pointer to form register 4, and the word at table+12
            // is the target. Registers 5 to 7 carry two values formed from 5111808, plus 138.
            uint r_15 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, (ulong)0x00377588U);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            // The target is captured in r_15 before register 4 is adjusted. After the call,
            // register 5 reloads the handle from sp for the tail release.
            RuntimeDispatcher.CallIndirect(r_15, ctx, ram);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        }
        else
        {
            (*ctx).SetU64(31, (ulong)0x00377598U);
            (*ctx).SetS32(4, (*ctx).GetS32(29) + 16);
            // Fills the second handle slot at sp+16, using the same record word still held in
            // register 5.
            sub_003B5168(ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
            // Raises the 16-bit count of the sp+16 handle before the sp handle is released and
            // overwritten. If both slots name the same handle, its count therefore cannot reach
            // zero in between.
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(3), (ushort)(*ctx).GetU32(2));
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            (*ctx).SetU64(3, (*ctx).GetU64(2) & (ulong)65535);
            // This release step recurs below. The count is decremented, masked to 16 bits and
            // tested: a count of 1 becomes 0 and triggers sub_003AD7F8, while a count of 0 wraps
            // to 65535 and does not.
            bool r_bne2 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)(*ctx).GetU32(2));
            if (!r_bne2)
            {
                (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
                (*ctx).SetS32(2, (int)5439488);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                (*ctx).SetU64(31, (ulong)0x003775D4U);
                (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
                // Release call arguments: the word at 5439488 - 26344, the handle itself (still in
                // register 5), and the handle's halfword at +4 plus 9.
                sub_003AD7F8(ctx, ram);
            }
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
            // Copies the sp+16 handle into the sp slot. That handle is then decremented here and
            // again in the tail, one more time than the single increment above.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(5));
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            (*ctx).SetU64(3, (*ctx).GetU64(2) & (ulong)65535);
            bool r_bne3 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)(*ctx).GetU32(2));
            if (!r_bne3)
            {
                (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
                (*ctx).SetS32(2, (int)5439488);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                (*ctx).SetU64(31, (ulong)0x00377604U);
                (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
            (*ctx).SetU64(4, (*ctx).GetU64(19) + (ulong)(*ctx).GetU64(0));
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
            (*ctx).SetU64(8, (*ctx).GetU64(16) + (ulong)(*ctx).GetU64(0));
            (*ctx).SetU64(7, (*ctx).GetU64(29) + (ulong)(*ctx).GetU64(0));
            (*ctx).SetS32(9, (int)1);
            (*ctx).SetS32(10, (int)1);
            (*ctx).SetU64(31, (ulong)0x00377628U);
            (*ctx).SetU64(11, (*ctx).GetU64(0) + (ulong)(*ctx).GetU64(0));
            // Passes the record on with these arguments: the object (4), the descriptor's +4 and
            // +8 words (5, 6), the slot address sp (7), the record (8), then 1, 1 and 0 in
            // registers 9 to 11.
            sub_00365690(ctx, ram);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        }
        (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
        (*ctx).SetU64(3, (*ctx).GetU64(2) & (ulong)65535);
        // This tail is shared by both paths and releases the handle that each path reloaded from
        // sp into register 5.
        bool r_bne4 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)(*ctx).GetU32(2));
        if (!r_bne4)
        {
            (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
            (*ctx).SetS32(2, (int)5439488);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
            (*ctx).SetU64(31, (ulong)0x00377654U);
            (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
        // Registers 16 to 19 and the return address are restored from the frame, and the 112 bytes
        // are popped, before the dispatcher continues at the saved address.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Follows the same steps as sub_003774A8, with a 96-byte frame and a 28-byte header. Here the
    /// extra length comes from +16 of the record, the 8 object bytes land at 20..27, and
    /// sub_003AFC68 builds the result. No handle is taken before the branch, so only the handle
    /// path uses the slot at sp.
    /// </summary>
    public static void sub_00377670(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00377670u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -96);
        (*ctx).SetS32(3, (int)-65536);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48U, (*ctx).GetVec(18));
        (*ctx).SetU64(3, (*ctx).GetU64(3) | (ulong)65532);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32U, (*ctx).GetVec(19));
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (ulong)(*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64U, (*ctx).GetVec(17));
        (*ctx).SetU64(19, (*ctx).GetU64(4) + (ulong)(*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16U, (*ctx).GetU64(31));
        (*ctx).SetS32(6, (int)5439488);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80U, (*ctx).GetVec(16));
        (*ctx).SetS32(5, (int)56);
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
        (*ctx).SetS32(16, (*ctx).GetS32(16) + 3);
        (*ctx).SetU64(16, (*ctx).GetU64(16) & (ulong)(*ctx).GetU64(3));
        (*ctx).SetS32(2, (*ctx).GetS32(16) + 28);
        // For example, a cursor of 0x2002 gives a record at 0x2004 and a stored cursor of 0x2020,
        // which is then increased by the record's word at +16.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(2));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16u));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(2));
        // Bytes 52..59 of the object are copied to bytes 20..27 of the record.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(19) + 59u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(19) + 52u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(16) + 27u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(16) + 20u);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4294940956u));
        (*ctx).SetU64(31, (ulong)0x003776DCU);
        (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
        // Register 4 comes from 5439488 - 26340 via register 6 and register 5 is 56. Register 17
        // keeps the descriptor's +4 word for the next call.
        sub_003ACFC8(ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 48u));
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (ulong)(*ctx).GetU64(0));
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (ulong)(*ctx).GetU64(0));
        (*ctx).SetU64(31, (ulong)0x003776F0U);
        (*ctx).SetU64(7, (*ctx).GetU64(17) + (ulong)(*ctx).GetU64(0));
        sub_003AFC68(ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (ulong)(*ctx).GetU64(0));
        (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(5)));
        // Register 5 holds the record's first word, read before register 16 took the result of
        // sub_003AFC68. A zero byte at that address selects the append-and-call path.
        bool r_bne5 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(6, (int)5111808);
        if (!r_bne5)
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
            (*ctx).SetS32(5, (int)5111808);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8u));
            (*ctx).SetS32(2, (int)(*ctx).GetU32(3) << 2);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -6480);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
            // Performs the same append as in sub_003774A8: the element goes to base + count*4 and
            // the count is incremented.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2), (*ctx).GetU32(16));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -6424);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19), (*ctx).GetU32(3));
            (*ctx).SetS32(7, (int)138);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
            uint r_15b = (*ctx).GetU32(3);
            (*ctx).SetU64(31, (ulong)0x00377744U);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(r_15b, ctx, ram);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        }
        else
        {
            (*ctx).SetU64(31, (ulong)0x00377754U);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (ulong)(*ctx).GetU64(0));
            // Takes a handle into the slot at sp from the record word in register 5. Unlike
            // sub_003774A8, no second slot is used.
            sub_003B5168(ctx, ram);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
            (*ctx).SetU64(4, (*ctx).GetU64(19) + (ulong)(*ctx).GetU64(0));
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
            (*ctx).SetU64(8, (*ctx).GetU64(16) + (ulong)(*ctx).GetU64(0));
            (*ctx).SetU64(7, (*ctx).GetU64(29) + (ulong)(*ctx).GetU64(0));
            (*ctx).SetS32(9, (int)1);
            (*ctx).SetS32(10, (int)1);
            (*ctx).SetU64(31, (ulong)0x00377778U);
            (*ctx).SetU64(11, (*ctx).GetU64(0) + (ulong)(*ctx).GetU64(0));
            // Uses the same arguments as the matching call in sub_003774A8, with the slot address
            // sp in register 7.
            sub_00365690(ctx, ram);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            (*ctx).SetU64(3, (*ctx).GetU64(2) & (ulong)65535);
            // The handle is released once after the call, and sub_003AD7F8 runs if its 16-bit
            // count drops from 1 to 0.
            bool r_bne6 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)(*ctx).GetU32(2));
            if (!r_bne6)
            {
                (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
                (*ctx).SetS32(2, (int)5439488);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                (*ctx).SetU64(31, (ulong)0x003777A4U);
                (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);
        // Restores registers 17 to 19 and the return address, then pops the 96-byte frame.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Takes an object with an array (count at +0, base at +8) in register 4 and a cursor word
    /// address in register 5, keeping them in registers 16 and 17. It reserves one aligned word
    /// from the cursor, passes the array's last element to sub_003A88E8, and may grow the
    /// reservation by the reserved word's value.
    /// </summary>
    public static void sub_003777C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003777C0u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48U, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32U, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (ulong)(*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16U, (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (ulong)(*ctx).GetU64(0));
        // The frame is 64 bytes: registers 16 to 18 are saved at 48, 32 and 16, and the return
        // address at 0.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(5, (int)-65536);
        (*ctx).SetU64(5, (*ctx).GetU64(5) | (ulong)65532);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 3);
        (*ctx).SetU64(18, (*ctx).GetU64(2) & (ulong)(*ctx).GetU64(5));
        (*ctx).SetS32(3, (*ctx).GetS32(18) + 4);
        // Aligns the cursor and reserves 4 bytes. For example, a cursor of 0x3005 gives register
        // 18 = 0x3008 and a stored cursor of 0x300C.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(3));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
        (*ctx).SetU64(31, (ulong)0x00377810U);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294967292u));
        // The argument is the last array element, read at base + count*4 - 4 (4294967292 wraps to
        // -4). With a count of 2 and base B, it reads B + 4.
        sub_003A88E8(ctx, ram);
        (*ctx).SetS32(3, (int)1);
        // Only a result of exactly 1 advances the cursor further, by the word at the reserved
        // address. For example, a cursor of 0x300C and a word of 16 give 0x301C.
        if (!((*ctx).GetU64(2) == (*ctx).GetU64(3)))
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        }
        else
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(2));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        }
        // Register 2 holds the array count on both paths. The signed test skips the method call
        // and pop when the count is 0 or negative, and the count is scaled by 4 in either case.
        bool r_blez = !(((*ctx).GetS64(2) > 0));
        (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
        if (!r_blez)
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            (*ctx).SetS32(5, (int)5111808);
            (*ctx).SetS32(6, (int)5111808);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -6264);
            (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294967292u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -6424);
            (*ctx).SetS32(7, (int)160);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 16u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20u));
            // Dispatches on the last element through its table pointer at +8. The signed halfword
            // at table+16 is added to the element to form register 4, and the word at table+20 is
            // the target. Registers 5 to 7 carry two values formed from 5111808, plus 160.
            uint r_15c = (*ctx).GetU32(3);
            (*ctx).SetU64(31, (ulong)0x0037786CU);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(r_15c, ctx, ram);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            // Removes the element by decrementing the count after the call; the array slot itself
            // is not written.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
        }
        (*ctx).SetS32(2, (int)4849664);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294958964u));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
        // Loads a pointer from 4849664 - 8332 and tests its word at +4. When that word is zero,
        // only register 16 is restored here.
        if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
        {
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        }
        else
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            bool r_bne7 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            // sub_003B35D8 runs only when that word is nonzero and the array count is now zero.
            // Register 16 is restored a second time after the call, since the first restore ran
            // before it.
            if (!r_bne7)
            {
                (*ctx).SetU64(31, (ulong)0x003778A0U);
                sub_003B35D8(ctx, ram);
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            }
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        // Restores registers 17 and 18 and the return address, pops the 64-byte frame and returns
        // through the dispatcher.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
