/*
 * Operates on a three-word header in PS2 memory that holds begin (+0), end (+4) and capacity-end
 * (+8) pointers to a packed array of 16-bit elements. sub_00173220 grows the storage to hold at
 * least a requested count, and sub_00173340 inserts one element before a given position. Both use
 * the MIPS register convention held in CpuContext: arguments in $4–$6, callee-saved registers
 * spilled to a stack frame, and the return address in $31. When either method grows the array, it
 * allocates through sub_003C0748 and copies the old bytes with sub_00463750. It then releases the
 * old block through sub_003C0540 if its begin is nonzero, and rewrites all three header words.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using Castaway.Generated;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Ensures the array whose header is at $4 has room for at least $5 elements; the header is
    /// left unchanged when the current capacity already suffices.
    /// </summary>
    public static unsafe void sub_00173220(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes this entry address, the body is skipped entirely.
        if (RuntimeDispatcher.CheckEntry(0x173220, ctx, ram)) return;
        // Opens a 96-byte frame and saves $16–$20 and $31, because $16–$20 carry the header
        // pointer, new buffer, byte size, old begin and old end across the calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Capacity in elements is (capEnd - begin) >> 1; for begin 0x1000 and capEnd 0x1008 it is
        // 4.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        ctx->SetS32(2, ctx->GetS32(2) -  ctx->GetS32(19));
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        // This is an unsigned compare: $2 becomes 1 only when the capacity is below the requested
        // count, and only that case takes the growth path.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(5) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // No growth is needed, so only $16 is restored here; the other saved registers are
            // restored after both branches.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        else
        {
            var cond = ctx->GetU64(5) == ctx->GetU64(0);
            // The old end is loaded before the allocation call so that it survives in $20.
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            if (!cond)
            {
                // The byte size is count * 2, so a count of 10 needs 20 bytes; it goes to the
                // allocator in $4 and is kept in $18 for the new capacity end.
                ctx->SetS32(2, (int)ctx->GetU32(5) << 1);
                // Both constants are built in two steps and, together with zeroed $6 and $7 and
                // 209 in $9, form the remaining allocator arguments.
                ctx->SetS32(8, 4915200);
                ctx->SetS32(5, 4915200);
                ctx->SetS32(8, ctx->GetS32(8) + -1976);
                ctx->SetS32(5, ctx->GetS32(5) + -1984);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(9, 209);
                // Before each call, $31 is loaded with the address that follows the call site, as
                // a MIPS jump-and-link would do.
                ctx->SetU64(31, 0x173290);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003C0748(ctx, ram);
                // The value the allocator leaves in $2 becomes the new begin.
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                // With a zero count, the new buffer and byte size are both zero and no allocation
                // is made.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Copies end - begin bytes from the old begin into the new buffer; sub_00463750 takes
            // the destination in $4, the source in $5 and the length in $6.
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1732B0);
            ctx->SetS32(6, ctx->GetS32(20) -  ctx->GetS32(5));
            sub_00463750(ctx, ram);
            // Begin and end are reloaded from the header after the call, rather than taken from
            // registers the call may have changed.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            }
            else
            {
                // Steps $3 through the old elements two bytes at a time while it stays below the
                // old end; nothing is stored during the walk.
                ctx->SetS32(3, ctx->GetS32(3) + 2);
                for (; ctx->GetU64(2) != ctx->GetU64(0); ctx->SetS32(3, ctx->GetS32(3) + 2))
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            }
            // The old storage goes to sub_003C0540 only when its begin is nonzero, so an array
            // that never had storage is not released.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            }
            else
            {
                ctx->SetU64(31, 0x1732F4);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            }
            // Writes the new header: capEnd = new + byte size, begin = new, and end = new + old
            // length. The >>1 followed by <<1 rounds the length down to whole elements, so an old
            // end - begin of 6 gives new + 6.
            ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(18));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
            ctx->SetS32(2, ctx->GetS32(2) -  ctx->GetS32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(17));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        // Restores the saved registers and the stack pointer, then hands control to the address in
        // $31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Inserts the 16-bit value found at address $6 before position $5 in the array whose header is
    /// at $4. With spare capacity it shifts the tail up in place; otherwise it reallocates at
    /// double size.
    /// </summary>
    public static unsafe void sub_00173340(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x173340, ctx, ram)) return;
        // Opens a 112-byte frame and saves $16–$21 and $31; $17 keeps the header, $18 the position
        // and $19 the value address across the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        // Equal end and capacity-end means there is no free slot, which forces the reallocation
        // path.
        var isFull = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        if (!isFull)
        {
            // If the value's address lies in [position, end), the shift below moves it up one
            // element, so the source pointer is advanced by 2. Addresses below the position, or at
            // or past the end, are used as they are.
            ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(18) ? 1 : 0));
            var valueBefore = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
            if (!valueBefore)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(3) ? 1 : 0));
                ctx->SetS32(16, ctx->GetS32(19) + 2);
                if (ctx->GetU64(2) == 0)
                {
                    ctx->SetU64(16, ctx->GetU64(19));
                }
            }
            // The last element is first copied into the free slot at end. sub_0047C384 then moves
            // [position, end-2) up by two bytes, so for position p and end e the destination is
            // p+2 and the length is e-2-p.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFE));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0, (ushort)ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(6, ctx->GetS32(4) + -2);
            ctx->SetS32(6, ctx->GetS32(6) -  ctx->GetS32(18));
            ctx->SetU64(31, 0x1733B0);
            ctx->SetS32(4, ctx->GetS32(4) -  ctx->GetS32(6));
            sub_0047C384(ctx, ram);
            // The value is read after the shift from the adjusted address and stored at the
            // position; the end then advances by 2.
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 0, (ushort)ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(2, ctx->GetS32(2) + 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        }
        else
        {
            // The new count is twice the current size, or 1 when the array is empty. A size of 3
            // gives 6 elements (12 bytes), and an empty array gives 1 element (2 bytes).
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ctx->GetS32(3) -  ctx->GetS32(2));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
            if (ctx->GetU64(2) != 0) { ctx->SetU64(4, ctx->GetU64(3)); }
            // With a zero count, the new buffer and size stay zero and the allocator is not
            // called.
            var noCapacity = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)ctx->GetU32(4) << 1);
            if (!noCapacity)
            {
                // The allocator arguments are set up the same way as in sub_00173220, with the
                // byte size kept in $21.
                ctx->SetS32(5, 4915200);
                ctx->SetS32(8, 4915200);
                ctx->SetS32(5, ctx->GetS32(5) + -1984);
                ctx->SetS32(8, ctx->GetS32(8) + -1976);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(9, 209);
                ctx->SetU64(31, 0x173410);
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003C0748(ctx, ram);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Copies the prefix [begin, position) into the new buffer; $16 keeps its length in
            // bytes.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(18) -  ctx->GetS32(5));
            ctx->SetU64(31, 0x173434);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            // The value is read while the old buffer is still allocated. It is stored at the $2
            // left by sub_00463750 plus the prefix length, so inserting a copy of one of the
            // array's own elements still reads valid memory.
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 0));
            ctx->SetS32(2, ctx->GetS32(2) +  ctx->GetS32(16));
            ctx->SetS32(4, ctx->GetS32(2) + 2);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0, (ushort)ctx->GetU32(3));
            // Copies the suffix [position, end) to just after the inserted element; $16 then
            // becomes the new end, which is that call's $2 plus the suffix length.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(16, ctx->GetS32(16) -  ctx->GetS32(18));
            ctx->SetU64(31, 0x173458);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(16, ctx->GetS32(2) +  ctx->GetS32(16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            }
            else
            {
                // Steps $3 through the old elements two bytes at a time, as in sub_00173220.
                ctx->SetS32(3, ctx->GetS32(3) + 2);
                while (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, ctx->GetS32(3) + 2);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            }
            // The old block is released only when its begin is nonzero, and $2 is recomputed after
            // the call because the call overwrites it.
            var noOldBuffer = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(20) +  ctx->GetS32(21));
            if (!noOldBuffer)
            {
                ctx->SetU64(31, 0x1734A4);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(20) +  ctx->GetS32(21));
            }
            // Rewrites the header with the new end, capEnd = new + byte size, and begin = new
            // buffer.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(20));
        }
        // Restores the saved registers and the stack pointer, then returns through $31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
