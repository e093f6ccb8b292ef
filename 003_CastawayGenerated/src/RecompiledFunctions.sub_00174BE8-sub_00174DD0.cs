/*
 * Two routines manage a growable array of 8-byte elements. The array is described by a three-word
 * header in emulated memory: word 0 is the first element, word 4 is one past the last, and word 8
 * is one past the reserved space. sub_00174BE8 inserts one element before a given position: it
 * shifts the tail in place when a free slot remains, and otherwise moves everything into a block
 * twice as large (one element when empty). sub_00174DD0 grows the reserved space to a requested
 * element count. Both build their own frame below register 29, allocate through sub_003C0748,
 * release the old block through sub_003C0540, and hand control back with OnReturn using the saved
 * register 31.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs arrive in registers 4 (header address), 5 (insert position) and 6 (address of the
    /// 8-byte value to insert). On return the header counts one more element, and registers 16 to
    /// 20 and 31 hold their entry values again.
    /// </summary>
    public static void sub_00174BE8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so no frame is built and no
        // memory changes.
        if (RuntimeDispatcher.CheckEntry(0x0017_4BE8, ctx, ram)) return;
        // Reserves a 96-byte frame: registers 16 to 20 are saved as 16-byte values at offsets 80
        // down to 16, and the return address at offset 0. They are restored from the same offsets
        // before returning, because the body reuses those registers.
        ctx->SetS32(29, (ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(17));
        // Register 0 reads as zero, so adding it is a plain copy. The insert position moves to
        // register 16 so it survives the calls below.
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Loads the end and reserved-end words; equal values mean no free slot, which selects the
        // reallocating path.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
        bool full = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));
        if (!full)
        {
            // The value may lie inside the array itself. If its address is at or after the
            // position and before the end, the shift below moves it one slot up, so the source
            // becomes address+8. Example: position 0x100, end 0x118, value at 0x108 gives a source
            // of 0x110, where the shifted copy lands.
            ctx->SetU64(2, ((ulong)((ctx->GetU64(18) < ctx->GetU64(16)) ? 1 : 0)));
            bool valueBelow = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            if (!valueBelow)
            {
                ctx->SetU64(2, ((ulong)((ctx->GetU64(18) < ctx->GetU64(3)) ? 1 : 0)));
                ctx->SetS32(4, (ctx->GetS32(18) + 8));
                if (ctx->GetU64(2) == 0UL) ctx->SetU64(4, ctx->GetU64(18));
            }
            // Each left/right double pair moves 8 bytes without needing alignment. This pair reads
            // the last element at end-8 and writes it into the free slot at end.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(3) - 1u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(3) - 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(3) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
            // End is read again from the header. Register 3 becomes the write cursor and register
            // 2 the read cursor, one element below it.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, (ctx->GetS32(2) + -8));
            // When the insert position is the last element, the copy above already made room and
            // the shift is skipped.
            if (ctx->GetU64(2) != ctx->GetU64(16))
            {
                bool more;
                do
                {
                    // Walks downward, copying each element one slot up so none is overwritten
                    // before it moves. The loop stops after copying the element at the insert
                    // position.
                    ctx->SetS32(3, (ctx->GetS32(3) + -8));
                    ctx->SetS32(2, (ctx->GetS32(2) + -8));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(2) + 7u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(3) + 7u));
                    more = ctx->GetU64(2) != ctx->GetU64(16);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3));
                } while (more);
            }
            // The value is read only now, after the shift, which is why its source address was
            // adjusted above.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(4) + 7u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(16) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16));
            // Raises the end word by one 8-byte element.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
            ctx->SetS32(2, (ctx->GetS32(2) + 8));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 4u), ctx->GetU32(2));
        }
        else
        {
            // Element count is (end - begin) >> 3, and the new capacity is twice that, or 1 when
            // empty. Example: 3 elements give capacity 6 and a 48-byte request; 0 elements give an
            // 8-byte request.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, (ctx->GetS32(3) - ctx->GetS32(2)));
            ctx->SetS32(2, (ctx->GetS32(2) >> 3));
            ctx->SetS32(3, ((int)ctx->GetU32(2) << 1));
            if (ctx->GetU64(2) != 0UL) ctx->SetU64(4, ctx->GetU64(3));
            // A zero capacity skips allocation and leaves the new block address and its byte size
            // at zero.
            bool noCapacity = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(5, 0x004B_0000);
            if (!noCapacity)
            {
                // The byte size goes to register 4 and is kept in register 20 for the reserved-end
                // sum. The other argument registers get fixed values, and register 31 is set to
                // the address the call returns to. The new block address comes back in register 2
                // and is held in register 19.
                ctx->SetS32(2, ((int)ctx->GetU32(4) << 3));
                ctx->SetS32(8, 0x004B_0000);
                ctx->SetS32(5, (ctx->GetS32(5) + -1984));
                ctx->SetS32(8, (ctx->GetS32(8) + -1976));
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(9, 209);
                ctx->SetU64(31, 0x0017_4CDCUL);
                ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_003C0748(ctx, ram);
                ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
            }
            else
            {
                ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            // Copies the elements before the insert position into the new block in ascending
            // order; register 2 ends at the slot for the new value.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            bool nothingBefore = ctx->GetU64(3) == ctx->GetU64(16);
            ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0)));
            if (!nothingBefore)
            {
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                bool more;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(3) + 7u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(2) + 7u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2));
                    ctx->SetS32(3, (ctx->GetS32(3) + 8));
                    more = ctx->GetU64(3) != ctx->GetU64(4);
                    ctx->SetS32(2, (ctx->GetS32(2) + 8));
                } while (more);
            }
            // Writes the new value while the old block is still allocated, so a value held inside
            // the old array is still readable here.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(18) + 7u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(18));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(2) + 7u));
            // Register 2 steps past the new value, then the elements from the position up to the
            // old end are copied after it.
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
            bool nothingAfter = ctx->GetU64(5) == ctx->GetU64(3);
            ctx->SetS32(2, (ctx->GetS32(2) + 8));
            if (!nothingAfter)
            {
                bool more;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(5) + 7u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(5));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(2) + 7u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                    ctx->SetS32(5, (ctx->GetS32(5) + 8));
                    more = ctx->GetU64(5) != ctx->GetU64(3);
                    ctx->SetS32(2, (ctx->GetS32(2) + 8));
                } while (more);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // Register 16 now holds the new end address for the header.
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
            ctx->SetU64(2, ((ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0)));
            bool emptyOld = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
            if (!emptyOld)
            {
                ctx->SetS32(3, (ctx->GetS32(3) + 8));
                while (true)
                {
                    ctx->SetU64(2, ((ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0)));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, (ctx->GetS32(3) + 8));
                }
            }
            // The old block is passed to sub_003C0540 only when its begin word is nonzero. The
            // reserved-end sum is recomputed after the call, which may leave another value in
            // register 2.
            bool noOldBlock = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (ctx->GetS32(19) + ctx->GetS32(20)));
            if (!noOldBlock)
            {
                ctx->SetU64(31, 0x0017_4DA0UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, (ctx->GetS32(19) + ctx->GetS32(20)));
            }
            // Header update order: end, then reserved end (new block plus byte size), then begin.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 4u), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 8u), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(19));
        }
        // Restores the saved registers and the frame, then returns through the address in register
        // 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Inputs: register 4 holds the header address and register 5 the wanted capacity in elements.
    /// Nothing changes unless that count exceeds the current capacity.
    /// </summary>
    public static void sub_00174DD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0017_4DD0, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Current capacity is (reserved end - begin) >> 3 elements, compared unsigned with the
        // request. Example: begin 0x1000 and reserved end 0x1020 give 4, so a request of 4 or less
        // returns at once.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u)));
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(19)));
        ctx->SetS32(2, (ctx->GetS32(2) >> 3));
        ctx->SetU64(2, ((ulong)((ctx->GetU64(2) < ctx->GetU64(5)) ? 1 : 0)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // This early path restores register 16 here; the other saved registers are restored
            // after the branch.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        }
        else
        {
            bool noCapacity = ctx->GetU64(5) == ctx->GetU64(0);
            // The old end is kept in register 18 as the copy limit.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
            if (!noCapacity)
            {
                // Allocation follows the insert path: the byte size goes in register 4 and also in
                // register 20, the other argument registers get fixed values, and the returned
                // block address is kept in register 17.
                ctx->SetS32(2, ((int)ctx->GetU32(5) << 3));
                ctx->SetS32(8, 0x004B_0000);
                ctx->SetS32(5, 0x004B_0000);
                ctx->SetS32(8, (ctx->GetS32(8) + -1976));
                ctx->SetS32(5, (ctx->GetS32(5) + -1984));
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(9, 209);
                ctx->SetU64(31, 0x0017_4E40UL);
                ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_003C0748(ctx, ram);
                ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
            }
            else
            {
                ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            // Copies each 8-byte element from the old block into the new one in order, stopping at
            // the old end.
            ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0)));
            bool emptyOld = ctx->GetU64(2) == ctx->GetU64(18);
            ctx->SetU64(3, (ctx->GetU64(17) + ctx->GetU64(0)));
            if (!emptyOld)
            {
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                bool more;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(2) + 7u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(3) + 7u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3));
                    ctx->SetS32(2, (ctx->GetS32(2) + 8));
                    more = ctx->GetU64(2) != ctx->GetU64(4);
                    ctx->SetS32(3, (ctx->GetS32(3) + 8));
                } while (more);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
            ctx->SetU64(2, ((ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            else
            {
                ctx->SetS32(3, (ctx->GetS32(3) + 8));
                bool more;
                do
                {
                    ctx->SetU64(2, ((ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0)));
                    more = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, (ctx->GetS32(3) + 8));
                } while (more);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            // Register 4 holds the old begin; a nonzero value is handed to sub_003C0540 to release
            // the old block.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
            }
            else
            {
                ctx->SetU64(31, 0x0017_4EC4UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
            }
            // New reserved end is block plus byte size. New end is block plus (old end - old
            // begin), rounded down to whole elements. Example: old begin 0x1000, end 0x1018 and a
            // request of 8 into block B give end B+24 and reserved end B+64.
            ctx->SetS32(3, (ctx->GetS32(17) + ctx->GetS32(20)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), ctx->GetU32(3));
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(4)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(17));
            ctx->SetS32(2, (ctx->GetS32(2) >> 3));
            ctx->SetS32(2, ((int)ctx->GetU32(2) << 3));
            ctx->SetS32(2, (ctx->GetS32(17) + ctx->GetS32(2)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        }
        // Restores the remaining saved registers and the frame, then returns through register 31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
