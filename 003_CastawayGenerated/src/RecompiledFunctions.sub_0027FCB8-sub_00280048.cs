/*
 * Ten routines work on an emulated CPU context and a flat RAM byte array. Each takes its inputs
 * from register 4 and sometimes registers 5 and 6. Routines that need a frame keep saved registers
 * and the return address below the stack pointer in register 29, and every routine leaves through
 * RuntimeDispatcher.OnReturn with the address in register 31. The first three act on an object in
 * register 4: one stores a fixed address at offset 0x1AC and may call on, and two pass 35 of its
 * words through a helper before writing 1 or zero at offset 0x1A4. The next two index a table
 * whose address is held at 0x492F38: one fills slot offset 0x8C on first use, and the other
 * returns a float from offset 0x118. The last five share one logic: they read a small record, may
 * fetch an 8-byte table entry, adjust an object address and make an indirect call.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Stores 0x4C0000 + 0x5358 = 0x4C5358 into the word at offset 0x1AC of the object in register
    /// 4. It then calls sub_003C0480 only when bit 0 of register 5 is set, passing register 4
    /// unchanged and register 5 as the masked value 1.
    /// </summary>
    public static unsafe void sub_0027FCB8(CpuContext* ctx, byte* ram)
    {
        // A true result from the dispatcher's entry check skips the whole body, frame setup
        // included, so none of the register or memory changes below happen.
        if (RuntimeDispatcher.CheckEntry(0x0027FCB8u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -0x10);
        (*ctx).SetS32(2, 0x4C0000);
        // The return address is saved first because the conditional call overwrites register 31;
        // it is read back from this same slot before OnReturn.
        Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(0), (*ctx).GetU64(31));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 0x5358);
        (*ctx).SetU64(5, (*ctx).GetU64(5) & (ulong)(1L));
        // Register 0 reads as zero, so this tests the masked bit. The test is taken before the
        // store, so the store happens on both paths.
        bool b_0027FCDC = ((*ctx).GetU64(5) == (*ctx).GetU64(0));
        Write32(ctx, ram, (*ctx).GetU32(4) + (uint)(0x1AC), (*ctx).GetU32(2));
        if (!b_0027FCDC)
        {
            (*ctx).SetU64(31, 0x0027FCDCu);
            sub_003C0480(ctx, ram);
        }

        (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(0)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Passes each of 35 consecutive words of the object in register 4, at offsets 0 through 0x88,
    /// as register 5 to sub_004128A0, with register 4 set to 0x590000 - 0x18F0 = 0x58E710. It then
    /// writes 1 to the word at offset 0x1A4 of the same object.
    /// </summary>
    public static unsafe void sub_0027FCE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027FCE8u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -0x50);
        // Registers 16 to 19 are saved as full 128-bit values because the loop keeps the object,
        // cursor, counter and base in them across calls. Each is reloaded from the same frame slot
        // before returning.
        Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x20), (*ctx).GetVec(18));
        Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x40), (*ctx).GetVec(16));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x30), (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x10), (*ctx).GetVec(19));
        (*ctx).SetS32(17, 0x22);
        Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(0), (*ctx).GetU64(31));
        (*ctx).SetS32(19, 0x590000);
        (*ctx).SetS32(5, (int)Read32(ctx, ram, (*ctx).GetU32(16)));
        while (true)
        {
            (*ctx).SetS32(4, (*ctx).GetS32(19) + -0x18F0);
            (*ctx).SetS32(16, (*ctx).GetS32(16) + 0x4);
            (*ctx).SetU64(31, 0x0027FD28u);
            (*ctx).SetS32(17, (*ctx).GetS32(17) + -0x1);
            // The loop relies on the callee leaving registers 16, 17 and 19 unchanged, because
            // they carry the cursor, counter and base into the next pass.
            sub_004128A0(ctx, ram);
            if (((*ctx).GetS64(17) < 0)) break;
            (*ctx).SetS32(5, (int)Read32(ctx, ram, (*ctx).GetU32(16)));
        }

        (*ctx).SetS32(2, 0x1);
        (*ctx).SetVec(16, Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x40)));
        // Register 2 was set to 1 just above. sub_0027FD58 writes zero to this same offset.
        Write32(ctx, ram, (*ctx).GetU32(18) + (uint)(0x1A4), (*ctx).GetU32(2));
        (*ctx).SetVec(17, Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x30)));
        (*ctx).SetVec(18, Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x20)));
        (*ctx).SetVec(19, Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x10)));
        (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(0)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 0x50);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Performs the same walk over the 35 words at offsets 0 through 0x88 of the object in register
    /// 4 as the routine above. Here each word goes to sub_0040DE70 with register 6 set to 1, and
    /// afterwards the word at offset 0x1A4 is cleared.
    /// </summary>
    public static unsafe void sub_0027FD58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027FD58u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -0x50);
        Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x20), (*ctx).GetVec(18));
        Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x40), (*ctx).GetVec(16));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x30), (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x10), (*ctx).GetVec(19));
        (*ctx).SetS32(17, 0x22);
        Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(0), (*ctx).GetU64(31));
        (*ctx).SetS32(19, 0x590000);
        (*ctx).SetS32(5, (int)Read32(ctx, ram, (*ctx).GetU32(16)));
        while (true)
        {
            (*ctx).SetS32(4, (*ctx).GetS32(19) + -0x18F0);
            (*ctx).SetS32(6, 0x1);
            (*ctx).SetU64(31, 0x0027FD98u);
            (*ctx).SetS32(16, (*ctx).GetS32(16) + 0x4);
            sub_0040DE70(ctx, ram);
            (*ctx).SetS32(17, (*ctx).GetS32(17) + -0x1);
            // The decrement comes after the call here rather than before it. The counter still
            // starts at 34 and stops below zero, so the call count stays at 35.
            if (((*ctx).GetS64(17) < 0)) break;
            (*ctx).SetS32(5, (int)Read32(ctx, ram, (*ctx).GetU32(16)));
        }

        // Storing register 0 writes zero, the opposite of the 1 that sub_0027FCE8 writes at this
        // offset.
        Write32(ctx, ram, (*ctx).GetU32(18) + (uint)(0x1A4), (*ctx).GetU32(0));
        (*ctx).SetVec(16, Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x40)));
        (*ctx).SetVec(17, Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x30)));
        (*ctx).SetVec(18, Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x20)));
        (*ctx).SetVec(19, Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x10)));
        (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(0)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 0x50);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the word at slot offset 0x8C for the index in register 4, in a table
    /// whose address is the word at 0x490000 + 0x2F38 = 0x492F38. An empty slot is first filled by
    /// calling sub_0040D9C0 with the word at the same index at slot offset 0.
    /// </summary>
    public static unsafe void sub_0027FDC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027FDC8u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -0x30);
        Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x10), (*ctx).GetVec(17));
        (*ctx).SetS32(17, 0x490000);
        Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x20), (*ctx).GetVec(16));
        (*ctx).SetS32(5, (int)Read32(ctx, ram, (*ctx).GetU32(17) + (uint)(0x2F38)));
        bool b_0027FDE0 = !((*ctx).GetU64(5) == (*ctx).GetU64(0));
        Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(0), (*ctx).GetU64(31));
        // When the table address is zero, the result is zero and both the lookup and the call are
        // skipped. The flag is always 1, so the jump is always taken.
        if (!b_0027FDE0) { int b_0027FDE8; b_0027FDE8 = 0x1; (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (b_0027FDE8 != 0) goto L0;
        }

        (*ctx).SetS32(16, (int)((*ctx).GetU32(4) << 0x2));
        (*ctx).SetS32(2, (*ctx).GetS32(5) + (*ctx).GetS32(16));
        (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(0x8C)));
        // The slot is tested before register 3 is overwritten by the reload of the table address.
        // The index was scaled by 4, so index 3 reads table+12 and table+0x98.
        bool b_0027FE08 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
        (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(17) + (uint)(0x2F38)));
        // Only an empty slot leads to the call. A nonzero slot falls through and is simply read
        // again below.
        if (!b_0027FE08)
        {
            (*ctx).SetS32(4, 0x590000);
            (*ctx).SetS32(5, (int)Read32(ctx, ram, (*ctx).GetU32(2)));
            (*ctx).SetU64(31, 0x0027FE10u);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + -0x18F0);
            // The table address is fetched from 0x492F38 again after the call instead of being
            // reused. The code relies on register 16 still holding the scaled index.
            sub_0040D9C0(ctx, ram);
            (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(17) + (uint)(0x2F38)));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(16));
            // Whatever the call leaves in register 2 becomes the cached value. A result of zero
            // therefore leaves the slot empty, and the next lookup calls again.
            Write32(ctx, ram, (*ctx).GetU32(3) + (uint)(0x8C), (*ctx).GetU32(2));
            (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(17) + (uint)(0x2F38)));
        }

        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(16));
        (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(0x8C)));
        // Both paths meet here with the result in register 2. The saved registers and the return
        // address are restored, and the 0x30-byte frame is released.
        L0:
        (*ctx).SetVec(16, Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x20)));
        (*ctx).SetVec(17, Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x10)));
        (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(0)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Needs no frame. It puts into float register 0 the raw word at offset 0x118 + 4 × index of
    /// the same table, with the index in register 4, or zero bits when the table address at
    /// 0x492F38 is zero. Index 2, for example, reads table+0x120.
    /// </summary>
    public static unsafe void sub_0027FE40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027FE40u, ctx, ram)) return;
        (*ctx).SetS32(2, 0x490000);
        (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(0x2F38)));
        // The shift runs on both paths, but its result is only used when the table exists.
        bool b_0027FE4C = ((*ctx).GetU64(3) == (*ctx).GetU64(0));
        (*ctx).SetS32(2, (int)((*ctx).GetU32(4) << 0x2));
        if (!b_0027FE4C)
        {
            (*ctx).SetS32(2, (*ctx).GetS32(3) + (*ctx).GetS32(2));
            (*ctx).SetFpuBits(0, Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(0x118)));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }

        (*ctx).SetFpuBits(0, (*ctx).GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Makes an indirect call described by a record at register 4. The record holds a halfword
    /// adjustment at +0, a signed halfword mode at +2, a halfword offset at +4, a direct target
    /// word at +4 and an object address at +8. The word and the halfword at +4 share bytes, and
    /// each mode reads only one of them.
    /// </summary>
    public static unsafe void sub_0027FE68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027FE68u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -0x20);
        (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // The return address goes at frame offset 0x10 because offsets 0 to 7 receive the copied
        // table entry.
        Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(0x10), (*ctx).GetU64(31));
        (*ctx).SetS32(7, (int)(short)Read16(ctx, ram, (*ctx).GetU32(6) + (uint)(0x2)));
        // Both branches test the sign of register 7. Nothing changes it between the two tests, so
        // both paths always agree on the mode.
        bool b_0027FE9C = ((*ctx).GetS64(7) < 0);
        (*ctx).SetS32(8, (int)Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(0x8)));
        // In table mode the table address is the word at object + the +4 halfword. The entry used
        // is the 8 bytes just below table + index × 8, so index 2 with table T copies T+8 through
        // T+15.
        if (!b_0027FE9C)
        {
            (*ctx).SetS32(2, (int)(short)Read16(ctx, ram, (*ctx).GetU32(6) + (uint)(0x4)));
            (*ctx).SetS32(3, (int)((*ctx).GetU32(7) << 0x3));
            (*ctx).SetS32(2, (*ctx).GetS32(8) + (*ctx).GetS32(2));
            (*ctx).SetS32(4, (int)Read32(ctx, ram, (*ctx).GetU32(2)));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(4));
            // The left/right load pair reads those 8 bytes without needing alignment. The matching
            // store pair copies them to frame offsets 0 to 7 so their parts can be read
            // separately.
            LoadDoubleLeft(ctx, ram, 0x2, (*ctx).GetU32(3) + unchecked((uint)(-1)));
            LoadDoubleRight(ctx, ram, 0x2, (*ctx).GetU32(3) + unchecked((uint)(-8)));
            StoreDoubleLeft(ctx, ram, 0x2, (*ctx).GetU32(29) + (uint)(0x7));
            StoreDoubleRight(ctx, ram, 0x2, (*ctx).GetU32(29) + (uint)(0));
            // The target is the word at frame offset 4 (T+12 in the example). The always-set flag
            // then skips the direct-mode load of the record's +4 word.
            int b_0027FEC4; b_0027FEC4 = 0x1;
            (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(0x4)));
            if (b_0027FEC4 != 0) goto L0;
        }

        (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(0x4)));
        L0:
        bool b_0027FEC8 = ((*ctx).GetS64(7) < 0);
        (*ctx).SetS32(4, (int)(short)Read16(ctx, ram, (*ctx).GetU32(6)));
        // In table mode the entry's first halfword is added to the record's +0 halfword, so -8 and
        // 4 give -4. In direct mode register 2 is just a copy of the +0 halfword.
        if (!b_0027FEC8)
        {
            (*ctx).SetS32(2, (int)(short)Read16(ctx, ram, (*ctx).GetU32(29)));
            int b_0027FEF0; b_0027FEF0 = 0x1;
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
            if (b_0027FEF0 != 0) goto L1;
        }

        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        L1:
        uint jumpTarget_0027FF04 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 0x0027FED0u);
        (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(2));
        // The callee receives the object address plus the adjustment in register 4, so object
        // 0x1000 with adjustment -4 arrives as 0xFFC. Register 5 passes through untouched, and
        // registers 6 to 8 still hold the record, mode and object.
        RuntimeDispatcher.CallIndirect(jumpTarget_0027FF04, ctx, ram);
        (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(0x10)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 0x20);
        // The frame restore follows the indirect call, so any register 31 the callee leaves behind
        // is replaced by the saved one.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Performs the same record-driven indirect call as sub_0027FE68, but keeps the record in
    /// register 7, the mode in 8 and the object in 9.
    /// </summary>
    public static unsafe void sub_0027FEE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027FEE0u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -0x20);
        (*ctx).SetU64(7, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(0x10), (*ctx).GetU64(31));
        (*ctx).SetS32(8, (int)(short)Read16(ctx, ram, (*ctx).GetU32(7) + (uint)(0x2)));
        bool b_0027FF14 = ((*ctx).GetS64(8) < 0);
        (*ctx).SetS32(9, (int)Read32(ctx, ram, (*ctx).GetU32(7) + (uint)(0x8)));
        if (!b_0027FF14)
        {
            (*ctx).SetS32(2, (int)(short)Read16(ctx, ram, (*ctx).GetU32(7) + (uint)(0x4)));
            (*ctx).SetS32(3, (int)((*ctx).GetU32(8) << 0x3));
            (*ctx).SetS32(2, (*ctx).GetS32(9) + (*ctx).GetS32(2));
            (*ctx).SetS32(4, (int)Read32(ctx, ram, (*ctx).GetU32(2)));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(4));
            // As above, this reads the 8 bytes at table + (index - 1) × 8, so index 0 reaches the
            // 8 bytes just before the table.
            LoadDoubleLeft(ctx, ram, 0x2, (*ctx).GetU32(3) + unchecked((uint)(-1)));
            LoadDoubleRight(ctx, ram, 0x2, (*ctx).GetU32(3) + unchecked((uint)(-8)));
            StoreDoubleLeft(ctx, ram, 0x2, (*ctx).GetU32(29) + (uint)(0x7));
            StoreDoubleRight(ctx, ram, 0x2, (*ctx).GetU32(29) + (uint)(0));
            int b_0027FF48; b_0027FF48 = 0x1;
            (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(0x4)));
            if (b_0027FF48 != 0) goto L0;
        }

        (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(7) + (uint)(0x4)));
        L0:
        bool b_0027FF4C = ((*ctx).GetS64(8) < 0);
        (*ctx).SetS32(4, (int)(short)Read16(ctx, ram, (*ctx).GetU32(7)));
        if (!b_0027FF4C)
        {
            (*ctx).SetS32(2, (int)(short)Read16(ctx, ram, (*ctx).GetU32(29)));
            int b_0027FF74; b_0027FF74 = 0x1;
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
            if (b_0027FF74 != 0) goto L1;
        }

        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        L1:
        uint jumpTarget_0027FF88 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 0x0027FF48u);
        (*ctx).SetS32(4, (*ctx).GetS32(9) + (*ctx).GetS32(2));
        // Registers 5 and 6 are never written here, so the callee receives the caller's values in
        // them unchanged.
        RuntimeDispatcher.CallIndirect(jumpTarget_0027FF88, ctx, ram);
        (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(0x10)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Repeats sub_0027FE68 step for step with the same register assignments. Only the dispatcher
    /// entry address and the return address it loads differ.
    /// </summary>
    public static unsafe void sub_0027FF58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027FF58u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -0x20);
        (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(0x10), (*ctx).GetU64(31));
        (*ctx).SetS32(7, (int)(short)Read16(ctx, ram, (*ctx).GetU32(6) + (uint)(0x2)));
        bool b_0027FF8C = ((*ctx).GetS64(7) < 0);
        (*ctx).SetS32(8, (int)Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(0x8)));
        if (!b_0027FF8C)
        {
            (*ctx).SetS32(2, (int)(short)Read16(ctx, ram, (*ctx).GetU32(6) + (uint)(0x4)));
            (*ctx).SetS32(3, (int)((*ctx).GetU32(7) << 0x3));
            (*ctx).SetS32(2, (*ctx).GetS32(8) + (*ctx).GetS32(2));
            (*ctx).SetS32(4, (int)Read32(ctx, ram, (*ctx).GetU32(2)));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(4));
            LoadDoubleLeft(ctx, ram, 0x2, (*ctx).GetU32(3) + unchecked((uint)(-1)));
            LoadDoubleRight(ctx, ram, 0x2, (*ctx).GetU32(3) + unchecked((uint)(-8)));
            StoreDoubleLeft(ctx, ram, 0x2, (*ctx).GetU32(29) + (uint)(0x7));
            StoreDoubleRight(ctx, ram, 0x2, (*ctx).GetU32(29) + (uint)(0));
            int b_0027FFB8; b_0027FFB8 = 0x1;
            (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(0x4)));
            // The always-set flag again skips the direct-mode load once the entry's target word
            // has been taken from frame offset 4.
            if (b_0027FFB8 != 0) goto L0;
        }

        (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(0x4)));
        L0:
        bool b_0027FFBC = ((*ctx).GetS64(7) < 0);
        (*ctx).SetS32(4, (int)(short)Read16(ctx, ram, (*ctx).GetU32(6)));
        if (!b_0027FFBC)
        {
            (*ctx).SetS32(2, (int)(short)Read16(ctx, ram, (*ctx).GetU32(29)));
            int b_0027FFE4; b_0027FFE4 = 0x1;
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
            if (b_0027FFE4 != 0) goto L1;
        }

        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        L1:
        uint jumpTarget_0027FFF8 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 0x0027FFC0u);
        (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(2));
        // The adjusted object address in register 4 is the only argument this routine prepares;
        // register 5 passes through from the caller.
        RuntimeDispatcher.CallIndirect(jumpTarget_0027FFF8, ctx, ram);
        (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(0x10)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Performs the same record-driven call, but with the record in register 5, the mode in 6 and
    /// the object in 7. The callee therefore finds the record address in register 5 and the
    /// caller's register 8 untouched.
    /// </summary>
    public static unsafe void sub_0027FFD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027FFD0u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -0x20);
        (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(0x10), (*ctx).GetU64(31));
        (*ctx).SetS32(6, (int)(short)Read16(ctx, ram, (*ctx).GetU32(5) + (uint)(0x2)));
        bool b_00280004 = ((*ctx).GetS64(6) < 0);
        (*ctx).SetS32(7, (int)Read32(ctx, ram, (*ctx).GetU32(5) + (uint)(0x8)));
        if (!b_00280004)
        {
            (*ctx).SetS32(2, (int)(short)Read16(ctx, ram, (*ctx).GetU32(5) + (uint)(0x4)));
            (*ctx).SetS32(3, (int)((*ctx).GetU32(6) << 0x3));
            (*ctx).SetS32(2, (*ctx).GetS32(7) + (*ctx).GetS32(2));
            (*ctx).SetS32(4, (int)Read32(ctx, ram, (*ctx).GetU32(2)));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(4));
            LoadDoubleLeft(ctx, ram, 0x2, (*ctx).GetU32(3) + unchecked((uint)(-1)));
            LoadDoubleRight(ctx, ram, 0x2, (*ctx).GetU32(3) + unchecked((uint)(-8)));
            StoreDoubleLeft(ctx, ram, 0x2, (*ctx).GetU32(29) + (uint)(0x7));
            StoreDoubleRight(ctx, ram, 0x2, (*ctx).GetU32(29) + (uint)(0));
            int b_00280030; b_00280030 = 0x1;
            (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(0x4)));
            if (b_00280030 != 0) goto L0;
        }

        (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(5) + (uint)(0x4)));
        L0:
        bool b_00280034 = ((*ctx).GetS64(6) < 0);
        (*ctx).SetS32(4, (int)(short)Read16(ctx, ram, (*ctx).GetU32(5)));
        // The mode test is repeated from the unchanged register 6. A negative mode keeps the plain
        // +0 adjustment from register 4.
        if (!b_00280034)
        {
            (*ctx).SetS32(2, (int)(short)Read16(ctx, ram, (*ctx).GetU32(29)));
            int b_0028005C; b_0028005C = 0x1;
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
            if (b_0028005C != 0) goto L1;
        }

        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        L1:
        uint jumpTarget_00280070 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 0x00280038u);
        (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(2));
        // Register 4 holds the object plus the adjustment when the call is made. With mode -1 and
        // adjustment 0, the object address at +8 is passed unchanged.
        RuntimeDispatcher.CallIndirect(jumpTarget_00280070, ctx, ram);
        (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(0x10)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Repeats sub_0027FE68 with identical register assignments: record in 6, mode in 7, object in
    /// 8.
    /// </summary>
    public static unsafe void sub_00280048(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00280048u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -0x20);
        (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(0x10), (*ctx).GetU64(31));
        (*ctx).SetS32(7, (int)(short)Read16(ctx, ram, (*ctx).GetU32(6) + (uint)(0x2)));
        bool b_002800AC = ((*ctx).GetS64(7) < 0);
        (*ctx).SetS32(8, (int)Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(0x8)));
        if (!b_002800AC)
        {
            (*ctx).SetS32(2, (int)(short)Read16(ctx, ram, (*ctx).GetU32(6) + (uint)(0x4)));
            (*ctx).SetS32(3, (int)((*ctx).GetU32(7) << 0x3));
            (*ctx).SetS32(2, (*ctx).GetS32(8) + (*ctx).GetS32(2));
            (*ctx).SetS32(4, (int)Read32(ctx, ram, (*ctx).GetU32(2)));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(4));
            // As in the other four, the 8-byte entry is copied through frame offsets 0 to 7 rather
            // than read in place, so an unaligned table entry still loads correctly.
            LoadDoubleLeft(ctx, ram, 0x2, (*ctx).GetU32(3) + unchecked((uint)(-1)));
            LoadDoubleRight(ctx, ram, 0x2, (*ctx).GetU32(3) + unchecked((uint)(-8)));
            StoreDoubleLeft(ctx, ram, 0x2, (*ctx).GetU32(29) + (uint)(0x7));
            StoreDoubleRight(ctx, ram, 0x2, (*ctx).GetU32(29) + (uint)(0));
            int b_002800D8; b_002800D8 = 0x1;
            (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(0x4)));
            if (b_002800D8 != 0) goto L0;
        }

        (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(0x4)));
        L0:
        bool b_002800DC = ((*ctx).GetS64(7) < 0);
        (*ctx).SetS32(4, (int)(short)Read16(ctx, ram, (*ctx).GetU32(6)));
        if (!b_002800DC)
        {
            (*ctx).SetS32(2, (int)(short)Read16(ctx, ram, (*ctx).GetU32(29)));
            int b_00280104; b_00280104 = 0x1;
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
            if (b_00280104 != 0) goto L1;
        }

        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        L1:
        uint jumpTarget_00280118 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 0x002800B0u);
        (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(2));
        // The callee sees register 4 adjusted, register 5 as the caller left it, and registers 6
        // to 8 holding the record, mode and object.
        RuntimeDispatcher.CallIndirect(jumpTarget_00280118, ctx, ram);
        (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(0x10)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 0x20);
        // Control returns to the restored register 31 after the 0x20-byte frame is released.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
