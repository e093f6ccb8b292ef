/*
 * Each routine obtains a record, appends it to a list passed by the caller, and then calls a
 * function reached through a pointer stored in that record. To get the record, each routine first
 * pops one from a global free list. It sets bit value 4 in the record's flags and, when there is
 * room, also adds the record to a bounded global array. When the free list is empty, it gets a new
 * record through sub_003AD6B8 and a follow-up setup call. The first two routines also replace a
 * reference-counted pointer at record offset 12 and release the old target when its 16-bit count
 * reaches zero. All state lives in CpuContext registers and emulated RAM: register 4 carries the
 * caller's list, register 29 is the stack pointer, and register 31 holds the address handed to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

#pragma warning disable CS0219, CS0168, CS1591

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The caller's list header arrives in register 4, with a count word at +0 and a word-array
    /// pointer at +8; the record comes from the free list or from a fresh allocation.
    /// </summary>
    public static unsafe void sub_00377DE0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports the entry as handled, the whole body is skipped, including
        // the frame setup, and no registers are saved.
        if (RuntimeDispatcher.CheckEntry(0x377DE0u, ctx, ram)) return;
        // Opens a 64-byte frame: the return address goes to +0 and vector registers 18, 17 and 16
        // go to +16, +32 and +48. The epilogue reads them back from the same offsets, so both
        // sides must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(7, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // Register 16 receives the head of a global free list, and zero selects the allocation
        // branch. Register 18 keeps the list argument because register 4 is reused for call
        // arguments.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + unchecked((uint)-2496)));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        bool condResult00377DFC = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!condResult00377DFC)
        {
            // Pops the head: the word at record +16 is the next link and becomes the new global
            // head, and the flags word at +0 is rewritten with bit value 4 set.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            ctx->SetS32(3, 4849664);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            // Register 5 points at a bounded global array whose capacity is at +0, count at +4 and
            // word array at +8.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)-8332)));
            ctx->SetU64(6, ctx->GetU64(2) | 4UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + unchecked((uint)-2496), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
            // Signed comparison of count against capacity; the record is added only while count <
            // capacity. For example, count 3 with capacity 4 stores the record at array +12 and
            // makes the count 4, while count 4 with capacity 4 takes the else branch.
            ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
            }
            else
            {
                // The array is full, so the bit set above is cleared again by ANDing with -5,
                // which keeps every bit except value 4: flags 0x13 became 0x17 and go back to
                // 0x13.
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
            }
            // Register 17 holds the address of record field +12. sub_00364250 receives that
            // address, and if it returns zero, sub_003B3B98 is called on the same address with
            // zero as its second argument.
            ctx->SetS32(17, ctx->GetS32(16) + 12);
            ctx->SetU64(31, 0x377e64UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00364250(ctx, ram);
            bool condResult00377E5C = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5439488);
            if (!condResult00377E5C)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x377e78UL);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003B3B98(ctx, ram);
                // Reloaded because the call just made returns its result in register 2, and the
                // code after the branch needs this base there.
                ctx->SetS32(2, 5439488);
            }
        }
        else
        {
            // Free list empty: sub_003AD6B8 is called with the word at 5439488 - 26344 and the
            // value 20. Its result goes to sub_003A4BC0, and that call's result becomes the record
            // in register 16.
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 20);
            ctx->SetU64(31, 0x377e90UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-26344)));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(31, 0x377e98UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003A4BC0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 5439488);
        }
        // Register 17 becomes a global table base, and its pointer at +656 is the new target for
        // record field +12. The new target's 16-bit count is incremented before the old target's
        // count is decremented, so when both are the same object the count never passes through
        // zero.
        ctx->SetS32(17, ctx->GetS32(2) + -21480);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 656u));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0u));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0u, (ushort)ctx->GetU32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        // Decrements the old target's 16-bit count and tests only the low 16 bits. A count of 1
        // reaches zero and leads to sub_003AD7F8, while a stored 0 wraps to 0xFFFF and makes no
        // call.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0u));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
        bool condResult00377ED4 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0u, (ushort)ctx->GetU32(2));
        if (!condResult00377ED4)
        {
            // The release call gets the global word, the old target pointer, and that target's
            // 16-bit field at +4 plus 9; for example, 23 gives 32.
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-26344)));
            ctx->SetU64(31, 0x377ee0UL);
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        // The new target pointer is stored into record +12 whether or not the old one was
        // released. Registers 5, 6 and 7 are loaded here only as arguments for the indirect call
        // at the end.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 656u));
        ctx->SetS32(5, 5111808);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + -6480);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
        ctx->SetS32(6, ctx->GetS32(6) + -6424);
        ctx->SetS32(7, 138);
        // Appends the record to the caller's list: the slot is the array base at +8 plus count ×
        // 4, and count + 1 is written back. There is no capacity check here, unlike the global
        // array; for example, count 2 writes at base +8 and stores 3.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0u, ctx->GetU32(3));
        // The word at record +8 points to a table. Its signed 16-bit value at +8 adjusts the
        // record pointer passed in register 4, and its word at +12 is the call target; a value of
        // -4 would pass the record address minus 4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
        uint callTarget = ctx->GetU32(3);
        ctx->SetU64(31, 0x377f2cUL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        // Control passes through RuntimeDispatcher.CallIndirect, with register 31 holding the
        // continuation address set just above.
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        // Restores the saved registers from their frame offsets and pops the 64 bytes before
        // handing the return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Runs the same steps as sub_00377DE0. The differences are that the new target for record +12
    /// is read from global table offset +28 instead of +656, and the continuation addresses differ.
    /// </summary>
    public static unsafe void sub_00377F48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x377F48u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(7, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + unchecked((uint)-2496)));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        bool condResult00377F64 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!condResult00377F64)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            ctx->SetS32(3, 4849664);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)-8332)));
            ctx->SetU64(6, ctx->GetU64(2) | 4UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + unchecked((uint)-2496), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
            ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
            }
            else
            {
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
            }
            ctx->SetS32(17, ctx->GetS32(16) + 12);
            ctx->SetU64(31, 0x377fccUL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00364250(ctx, ram);
            bool condResult00377FC4 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5439488);
            if (!condResult00377FC4)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x377fe0UL);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003B3B98(ctx, ram);
                ctx->SetS32(2, 5439488);
            }
        }
        else
        {
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 20);
            ctx->SetU64(31, 0x377ff8UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-26344)));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(31, 0x378000UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003A4BC0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 5439488);
        }
        // The pointer at table +28 is incremented here and stored into record +12 later, so both
        // reads must use the same offset.
        ctx->SetS32(17, ctx->GetS32(2) + -21480);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0u));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0u, (ushort)ctx->GetU32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0u));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
        bool condResult00378040 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0u, (ushort)ctx->GetU32(2));
        if (!condResult00378040)
        {
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-26344)));
            ctx->SetU64(31, 0x378048UL);
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        // Re-reads +28 instead of reusing register 3, which was overwritten by the masked count.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
        ctx->SetS32(5, 5111808);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + -6480);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
        ctx->SetS32(6, ctx->GetS32(6) + -6424);
        ctx->SetS32(7, 138);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0u, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
        uint callTarget = ctx->GetU32(3);
        ctx->SetU64(31, 0x378094UL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Works like the routines above, with these differences: a separate free list at 4849664 -
    /// 2524 whose next link is at record +12, no reference-count swap, and a 48-byte frame that
    /// saves only vector registers 17 and 16.
    /// </summary>
    public static unsafe void sub_003780B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3780B0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(8, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + unchecked((uint)-2524)));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        bool condResult003780C8 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!condResult003780C8)
        {
            // The popped record's +12 link becomes the new head; after the global-array step, that
            // link is zeroed.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
            ctx->SetS32(3, 4849664);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)-8332)));
            ctx->SetU64(7, ctx->GetU64(2) | 4UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + unchecked((uint)-2524), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, ctx->GetU32(7));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
            ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(4));
            }
            else
            {
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, ctx->GetU32(2));
            }
            // Register 8 carries the record out of both branches, because register 16 is set only
            // on the allocation path.
            ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(0));
        }
        else
        {
            // Allocation path: sub_003AD6B8 is called with the value 16, then sub_003ACB48 on its
            // result with 7. The record then gets a zero link at +12 and, at +8, a table pointer
            // formed from 5242880 - 27280, which the indirect call below reads.
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 16);
            ctx->SetU64(31, 0x378140UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-26344)));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 7);
            ctx->SetU64(31, 0x378150UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, 5242880);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -27280);
            ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        }
        // Appends register 8 to the caller's list without a capacity check, interleaved with
        // loading call arguments 5, 6 and 7.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        ctx->SetS32(5, 5111808);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(5, ctx->GetS32(5) + -6480);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(8));
        ctx->SetS32(6, ctx->GetS32(6) + -6424);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetU32(3));
        ctx->SetS32(7, 138);
        // Dispatches through the table at record +8, as above, adjusting register 8 by the signed
        // value at table +8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
        uint callTarget = ctx->GetU32(3);
        ctx->SetU64(31, 0x3781a8UL);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        // Restores registers 16 and 17 from +32 and +16, mirroring the prologue, then pops the 48
        // bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
