/*
 * Inserts one 72-byte element into a growable array whose header, at the address in register 4,
 * holds three words: begin, end and capacity end. The position to insert at comes in register 5
 * and a pointer to the new element's bytes in register 6; these are kept in registers 18, 17 and
 * 16 for the whole call. If the array has spare room, the elements from the position up to end are
 * shifted up by one slot, the new bytes are written into the freed slot, and end grows by 72. If
 * the array is full, a larger block is obtained from sub_003C0748 and filled with the elements
 * before the position, then the new element, then the rest. A nonzero old block is then passed to
 * sub_003C0540 and the header is rewritten. Registers 16 to 20 and the return address are saved in
 * a 96-byte frame and restored at the end.
 */
namespace Castaway.Generated;
using Castaway.Core;
using System.Runtime.Intrinsics;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works only through the emulated register file in ctx and the guest memory in ram; the one
    /// result is the updated array header and element contents in guest memory.
    /// </summary>
    public static unsafe void sub_001D6388(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, so neither
        // the frame nor the array is touched.
        if (RuntimeDispatcher.CheckEntry(0x001D6388u, ctx, ram)) return;
        // Opens a 96-byte frame. Offsets 16 to 80 hold the five 128-bit saved registers and offset
        // 0 holds the return address, so the frame layout must match the restore sequence at the
        // end.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        // Register 17 keeps the header address for the rest of the call, because register 4 is
        // reused as a copy destination and as a call argument.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        // Register 18 keeps the insert position. Every shift loop and prefix loop stops when its
        // cursor reaches this address, so the position must lie on a 72-byte boundary between
        // begin and end.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // Register 5 is reloaded with end from header offset 4 and register 2 with capacity end
        // from offset 8. Equality of the two means no free slot remains, and that case takes the
        // reallocation branch.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
        bool isFull = ctx->GetU64(5) == ctx->GetU64(2);
        // Register 16 keeps the pointer to the new element's bytes, which may point into this same
        // array.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        if (!isFull) {
            // Chooses where the new bytes will be read from once the shift is done. A source
            // before the position, or at or past end, does not move, so register 7 stays equal to
            // it. A source inside [position, end) moves up one slot, so register 7 becomes source
            // plus 72. Example: with position 0x1048, end 0x10D8 and source 0x1090, register 7
            // becomes 0x10D8, which is where that element sits after the shift.
            ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(18)) ? 1 : 0));
            bool beforeStart = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
            if (!beforeStart) {
                ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(5)) ? 1 : 0));
                ctx->SetS32(7, (int)(ctx->GetS32(16) + 72));
                if (ctx->GetU64(2) == 0) {
                    ctx->SetU64(7, ctx->GetU64(16));
                }
            }
            // Begins copying the last element (end minus 72) into the free slot at end. Register 3
            // is the source cursor and register 4 the destination.
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(5) & 7);
            bool srcAligned = ctx->GetU64(2) == ctx->GetU64(0);
            // Source and destination differ by 72, a multiple of 8, so testing end alone is enough
            // to pick the aligned or unaligned loop for both.
            ctx->SetS32(3, (int)(ctx->GetS32(5) + -72));
            if (!srcAligned) {
                ctx->SetS32(2, (int)(ctx->GetS32(5) + -8));
                // Register 8 marks source plus 64 for the later copy of the new element. None of
                // the shift loops below write registers 7 or 8, so both values survive until that
                // copy.
                ctx->SetS32(8, (int)(ctx->GetS32(7) + 64));
                bool moreChunks;
                do {
                    // Each LoadDoubleLeft and LoadDoubleRight pair reads 8 bytes at any alignment,
                    // and each store pair writes 8 bytes at any alignment. One pass moves 32
                    // bytes.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(3) + 7));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(3)));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(3) + 15));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(3) + 8));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(3) + 23));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(3) + 16));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(3) + 31));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(3) + 24));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(4) + 7));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(4)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(4) + 15));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(4) + 8));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(4) + 23));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(4) + 16));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(4) + 31));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(4) + 24));
                    // The loop ends when the source reaches end minus 8. Starting at end minus 72,
                    // that takes two 32-byte passes, or 64 bytes, and the tail copy after the loop
                    // moves the last 8.
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
                    moreChunks = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                } while (moreChunks);
            } else {
                // Same bounds as the unaligned loop, but plain 64-bit reads and writes are used
                // because both addresses are multiples of 8.
                ctx->SetS32(2, (int)(ctx->GetS32(5) + -8));
                ctx->SetS32(8, (int)(ctx->GetS32(7) + 64));
                bool moreChunks;
                do {
                    ctx->SetU64(11, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3))));
                    ctx->SetU64(12, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
                    ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
                    ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 24)));
                    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetU64(11));
                    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4) + 8), ctx->GetU64(12));
                    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4) + 16), ctx->GetU64(5));
                    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4) + 24), ctx->GetU64(6));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
                    moreChunks = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                } while (moreChunks);
            }
            // Copies the remaining 8 bytes of the 72-byte element. These unaligned-capable loads
            // and stores are used on both paths.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(3) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(3)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(4) + 7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(4)));
            // End is read again from the header; it has not been written yet, so register 2 still
            // holds the old end. Register 5 becomes the last element's address.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
            ctx->SetS32(5, (int)(ctx->GetS32(2) + -72));
            // When the last element is the insert position, nothing lies between them and no shift
            // is needed, for example when inserting just before the final element.
            bool atInsert = ctx->GetU64(5) == ctx->GetU64(18);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            if (!atInsert) {
                bool moreItems;
                do {
                    // Moves backward one slot at a time. The destination register 6 starts at end
                    // and the source register 5 at end minus 72, and both step down by 72 first.
                    // Each element is copied one slot higher, and going from the top down keeps
                    // any slot from being overwritten before it is read.
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + -72));
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + -72));
                    ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                    // Both source and destination must be multiples of 8 for the plain 64-bit
                    // loop; otherwise the byte-pair loop is used.
                    ctx->SetU64(2, ctx->GetU64(5) | ctx->GetU64(4));
                    ctx->SetU64(2, ctx->GetU64(2) & 7);
                    bool itemAligned = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                    if (!itemAligned) {
                        // The chunk loop stops at source plus 64, so two 32-byte passes happen
                        // before the 8-byte tail.
                        ctx->SetS32(2, (int)(ctx->GetS32(5) + 64));
                        bool moreChunks;
                        do {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(3) + 7));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(3)));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(3) + 15));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(3) + 8));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(3) + 23));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(3) + 16));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(3) + 31));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(3) + 24));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(4) + 7));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(4)));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(4) + 15));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(4) + 8));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(4) + 23));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(4) + 16));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(4) + 31));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(4) + 24));
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
                            moreChunks = !(ctx->GetU64(3) == ctx->GetU64(2));
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                        } while (moreChunks);
                    } else {
                        ctx->SetS32(2, (int)(ctx->GetS32(5) + 64));
                        bool moreChunks;
                        do {
                            ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3))));
                            ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
                            ctx->SetU64(11, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
                            ctx->SetU64(12, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 24)));
                            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetU64(9));
                            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4) + 8), ctx->GetU64(10));
                            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4) + 16), ctx->GetU64(11));
                            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4) + 24), ctx->GetU64(12));
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
                            moreChunks = !(ctx->GetU64(3) == ctx->GetU64(2));
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                        } while (moreChunks);
                    }
                    // Copies the element's last 8 bytes. The loop test below reads register 5,
                    // which this store does not change, so the exit check is unaffected by the
                    // order.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 7));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(4) + 7));
                    // Stops once the element at the insert position has been copied one slot up.
                    // Example: with position 0x1048 and end 0x10D8, one pass copies 0x1048 to
                    // 0x1090 and the loop ends.
                    moreItems = !(ctx->GetU64(5) == ctx->GetU64(18));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(4)));
                } while (moreItems);
            }
            // Writes the new element into the now-free slot at the position, reading from register
            // 7, the possibly adjusted source chosen earlier.
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(3, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(5));
            ctx->SetU64(2, ctx->GetU64(2) & 7);
            // Alignment is tested on the combined bits of source and destination, so a single
            // misaligned address selects the unaligned loop.
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                bool moreChunks;
                do {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(3) + 7));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(3)));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 15));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 8));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(3) + 23));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(3) + 16));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(3) + 31));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(3) + 24));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(5) + 7));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(5)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(5) + 15));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(5) + 8));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(5) + 23));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(5) + 16));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(5) + 31));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(5) + 24));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
                    moreChunks = !(ctx->GetU64(3) == ctx->GetU64(8));
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 32));
                } while (moreChunks);
            } else {
                bool moreChunks;
                do {
                    ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3))));
                    ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
                    ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
                    ctx->SetU64(11, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 24)));
                    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(5)), ctx->GetU64(7));
                    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(5) + 8), ctx->GetU64(9));
                    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(5) + 16), ctx->GetU64(10));
                    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(5) + 24), ctx->GetU64(11));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
                    moreChunks = !(ctx->GetU64(3) == ctx->GetU64(8));
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 32));
                } while (moreChunks);
            }
            Ps2Memory.LoadDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(3) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(3)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(5) + 7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(5)));
            // End is raised by one element width only after all copies finish.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 72));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(2));
        } else {
            // The array is full, so register 2 becomes the used byte length, end minus begin,
            // before the count calculation.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
            // Registers 3 and 20 are prepared for the count calculation; register 20 starts at 1,
            // the count used when the scaled length comes out zero.
            ctx->SetS32(3, 0x38E30000);
            ctx->SetU64(3, ctx->GetU64(3) | 0x8E39);
            ctx->SetS32(20, 1);
            // The byte length is multiplied by the constant, only the low 32 bits are kept, and
            // the result is shifted right arithmetically by 3 to give a count. HI and LO are also
            // set to mirror the multiply unit.
            ctx->SetS32(2, (int)(ctx->GetS32(5) - ctx->GetS32(2)));
            long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(2, (int)product);
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            // Register 3 is twice the count. It replaces the default of 1 in register 20 only when
            // the count is nonzero, so an empty array grows to one element and an array with count
            // 2 grows to 4.
            ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
            if (ctx->GetU64(2) != 0) {
                ctx->SetU64(20, ctx->GetU64(3));
            }
            // A count of zero in register 20, which doubling can produce when the high bit is
            // lost, skips the call and leaves the new block pointer at 0.
            bool noCapacity = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(4, 72);
            if (!noCapacity) {
                ctx->SetS32(5, 0x4B0000);
                // The allocation size in bytes is the new count times 72, read back from LO into
                // register 4. Example: a count of 4 asks for 288 bytes.
                long size = (long)ctx->GetS32(20) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)size;
                ctx->HI = (ulong)(int)(size >> 32);
                ctx->SetS32(8, 0x4B0000);
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 0x4A90));
                ctx->SetS32(8, (int)(ctx->GetS32(8) + 0x4A98));
                // Registers 5 to 9 and the return address are set up as the arguments this callee
                // reads; sub_003C0748 returns the new block in register 2.
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->LO);
                ctx->SetU64(31, 0x1D665Cul);
                ctx->SetS32(9, 209);
                sub_003C0748(ctx, ram);
                // Register 19 keeps the new block's base, since register 2 is reused immediately
                // by the copy loops.
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            } else {
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Register 5 walks the old elements from begin, register 6 walks the new block, and
            // register 8 marks the new element's source plus 64 for the copy after this loop.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            // When begin equals the position, there is no prefix to move and the new element goes
            // first in the new block.
            bool emptyPrefix = ctx->GetU64(5) == ctx->GetU64(18);
            ctx->SetS32(8, (int)(ctx->GetS32(16) + 64));
            if (!emptyPrefix) {
                ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                bool moreItems;
                // Copies each element before the position forward into the new block. Both cursors
                // advance by 72 after each element until register 5 reaches the position.
                do {
                    ctx->SetU64(2, ctx->GetU64(5) | ctx->GetU64(6));
                    ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(2) & 7);
                    bool itemAligned = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                    if (!itemAligned) {
                        ctx->SetS32(2, (int)(ctx->GetS32(5) + 64));
                        bool moreChunks;
                        do {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(3) + 7));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(3)));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(3) + 15));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(3) + 8));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(3) + 23));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(3) + 16));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(3) + 31));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(3) + 24));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(4) + 7));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(4)));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(4) + 15));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(4) + 8));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(4) + 23));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(4) + 16));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(4) + 31));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(4) + 24));
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
                            moreChunks = !(ctx->GetU64(3) == ctx->GetU64(2));
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                        } while (moreChunks);
                    } else {
                        ctx->SetS32(2, (int)(ctx->GetS32(5) + 64));
                        bool moreChunks;
                        do {
                            ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3))));
                            ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
                            ctx->SetU64(11, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
                            ctx->SetU64(12, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 24)));
                            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetU64(9));
                            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4) + 8), ctx->GetU64(10));
                            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4) + 16), ctx->GetU64(11));
                            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4) + 24), ctx->GetU64(12));
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
                            moreChunks = !(ctx->GetU64(3) == ctx->GetU64(2));
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                        } while (moreChunks);
                    }
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 7));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(4) + 7));
                    // Both cursors step forward by one element; the last StoreDoubleRight still
                    // writes through register 4, which holds the element's destination.
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 72));
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + 72));
                    moreItems = !(ctx->GetU64(5) == ctx->GetU64(7));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(4)));
                } while (moreItems);
            }
            // Register 4 is now the new element's slot in the new block. The new bytes are copied
            // there before sub_003C0540 is ever reached, so a source pointing into the old block
            // is read while that block is still intact.
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(6) | ctx->GetU64(4));
            ctx->SetU64(2, ctx->GetU64(2) & 7);
            bool newAligned = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            if (!newAligned) {
                // Register 2 becomes the slot plus 72, which is the position where the elements
                // after the insert point will begin.
                ctx->SetS32(2, (int)(ctx->GetS32(4) + 72));
                bool moreChunks;
                do {
                    // Copies 64 bytes in 32-byte passes until the source reaches register 8, then
                    // 8 more after the loop.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(6) + 7));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(6)));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(6) + 15));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(6) + 8));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(6) + 23));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(6) + 16));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(6) + 31));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(6) + 24));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(3) + 7));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(3)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(3) + 15));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(3) + 8));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(3) + 23));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(3) + 16));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(3) + 31));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(3) + 24));
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + 32));
                    moreChunks = !(ctx->GetU64(6) == ctx->GetU64(8));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
                } while (moreChunks);
            } else {
                ctx->SetS32(2, (int)(ctx->GetS32(4) + 72));
                bool moreChunks;
                do {
                    ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(6))));
                    ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(6) + 8)));
                    ctx->SetU64(11, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(6) + 16)));
                    ctx->SetU64(12, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(6) + 24)));
                    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU64(9));
                    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetU64(10));
                    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(3) + 16), ctx->GetU64(11));
                    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(3) + 24), ctx->GetU64(12));
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + 32));
                    moreChunks = !(ctx->GetU64(6) == ctx->GetU64(8));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
                } while (moreChunks);
            }
            // Copies the remaining 8 bytes of the new element into its slot.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(6) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(6)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(3) + 7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(3)));
            // Register 6 moves to the slot after the new element, register 5 to the insert
            // position, and register 2 to the old end.
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
            // When the position is the old end, no elements follow, and register 3 just takes
            // begin for the bookkeeping below.
            if (ctx->GetU64(5) == ctx->GetU64(2)) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
            } else {
                // Copies every element from the position up to the old end into the new block
                // after the new element, in the same 72-byte steps as the prefix copy.
                ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                bool moreItems;
                do {
                    ctx->SetU64(2, ctx->GetU64(5) | ctx->GetU64(6));
                    ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(2) & 7);
                    bool itemAligned = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                    if (!itemAligned) {
                        ctx->SetS32(2, (int)(ctx->GetS32(5) + 64));
                        bool moreChunks;
                        do {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(3) + 7));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(3)));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(3) + 15));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(3) + 8));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(3) + 23));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(3) + 16));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(3) + 31));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(3) + 24));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(4) + 7));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(4)));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(4) + 15));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(4) + 8));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(4) + 23));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(4) + 16));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(4) + 31));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(4) + 24));
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
                            moreChunks = !(ctx->GetU64(3) == ctx->GetU64(2));
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                        } while (moreChunks);
                    } else {
                        ctx->SetS32(2, (int)(ctx->GetS32(5) + 64));
                        bool moreChunks;
                        do {
                            ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3))));
                            ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
                            ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
                            ctx->SetU64(11, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 24)));
                            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetU64(8));
                            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4) + 8), ctx->GetU64(9));
                            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4) + 16), ctx->GetU64(10));
                            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4) + 24), ctx->GetU64(11));
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
                            moreChunks = !(ctx->GetU64(3) == ctx->GetU64(2));
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                        } while (moreChunks);
                    }
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(3) + 7));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(3)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(4) + 7));
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 72));
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + 72));
                    moreItems = !(ctx->GetU64(5) == ctx->GetU64(7));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(4)));
                } while (moreItems);
                // Register 3 gets the old begin only after the loop, because the loop uses
                // register 3 as its source cursor.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
            }
            // Register 16 now holds the new end: one past the last element copied into the new
            // block, or just past the new element when nothing followed it.
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
            // Register 4 keeps the old begin. The loop that follows only steps register 3 through
            // the old range in 72-byte increments while it is below the old end; nothing else is
            // done per element.
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
            bool noOldItems = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!noOldItems) {
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 72));
                bool moreOld;
                do {
                    ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                    moreOld = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 72));
                } while (moreOld);
            }
            // Passes the old begin to sub_003C0540 only when it is nonzero. An array that never
            // had a block, with begin at 0, skips the call.
            bool noOldBuffer = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 72);
            if (!noOldBuffer) {
                ctx->SetU64(31, 0x1D6900ul);
                sub_003C0540(ctx, ram);
                // Register 2 is set to 72 again because the call may overwrite it, and the
                // capacity product below needs it.
                ctx->SetS32(2, 72);
            }
            // Rewrites the header: end is the new end, begin is the new block, and capacity end is
            // begin plus count times 72. Example: a new block at 0x3000 with count 4 gives
            // capacity end 0x3120.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(16));
            long capacityBytes = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)capacityBytes;
            ctx->HI = (ulong)(int)(capacityBytes >> 32);
            ctx->SetS32(3, (int)capacityBytes);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(19));
            ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(19)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetU32(2));
        }
        // Restores registers 16 to 20 and the return address from the offsets they were saved at,
        // so callers find those registers unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        // Releases the 96-byte frame before returning.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
        // Hands control back to the dispatcher at the saved return address instead of returning
        // straight to the caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
