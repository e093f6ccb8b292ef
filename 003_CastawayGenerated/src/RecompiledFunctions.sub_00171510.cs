/*
 * Inserts a count of copies of one 16-byte value at a position in a growable array of 16-byte
 * elements in emulated memory. The array is described by a three-word header holding the begin,
 * end and capacity-end addresses. When the spare capacity can hold the count, elements are shifted
 * up in place and the gap is filled. Otherwise a larger buffer is obtained from sub_003C0748, the
 * front part, the copies and the tail are written into it, the old buffer goes to sub_003C0540,
 * and the header is rewritten. Saved registers live in a 128-byte stack frame that every exit
 * restores before RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in register 4 (header address), 5 (insert position), 6 (count) and 7
    /// (address of the value); the only result is the updated header and array contents.
    /// </summary>
    public static void sub_00171510(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher handles this entry address itself, nothing below runs, so the frame
        // is neither built nor unwound.
        if (RuntimeDispatcher.CheckEntry(0x171510, ctx, ram))
            return;

        // Frame layout: registers 16 to 21 are saved at offsets 112 down to 32 and the return
        // address at 16, while offsets 0 to 15 hold a copy of the value in the in-place path.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        // Between the saves, the arguments move into registers 16 (value), 17 (count), 18 (header)
        // and 19 (position), since registers 4 to 7 are reused as scratch below.
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // Spare slots are (capacity end minus end) >> 4. Example: 32 spare bytes give 2 slots, and
        // a count of 3 makes the unsigned test true and takes the reallocation path further down.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
        ctx->SetS32(2, ctx->GetS32(2) >> 4);
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(17) ? 1 : 0));
        bool branch = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        if (!branch)
        {
            // A count of zero leaves the array unchanged and jumps straight to the register
            // restore.
            bool branch1 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(6) - ctx->GetS32(19));
            if (branch1) goto L1;
            // The value is copied to the stack before anything moves, so the fills below still see
            // the original bytes even if the source lies inside the range being shifted.
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            // Register 3 becomes the number of elements from the insert position to the end, which
            // chooses between the two in-place layouts.
            ctx->SetS32(3, ctx->GetS32(2) >> 4);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetS32(7, ctx->GetS32(29) + 8);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            ctx->SetU64(2, (ulong)(ctx->GetU64(17) < ctx->GetU64(3) ? 1 : 0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(1));
            bool branch2 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetFpuBits(0));
            // This branch runs when the count is smaller than the tail. The last count elements go
            // into the spare space, the rest of the tail shifts up by count, and the gap is
            // filled.
            if (!branch2)
            {
                // Register 5 keeps count times 16 in bytes for the later steps, and the source
                // start is the end minus that.
                ctx->SetS32(2, (int)(ctx->GetU32(17) << 4));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(6) - ctx->GetS32(2));
                bool branch3 = ctx->GetU64(2) == ctx->GetU64(6);
                ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                if (!branch3)
                {
                    // Copies the final count elements, 16 bytes per pass as four 32-bit words, to
                    // the slots starting at the old end; the loop stops when the source reaches
                    // the old end.
                    ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                    bool bc;
                    do
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                        ctx->SetS32(2, ctx->GetS32(2) + 16);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetFpuBits(1));
                        bc = !(ctx->GetU64(2) == ctx->GetU64(4));
                        ctx->SetS32(3, ctx->GetS32(3) + 16);
                    } while (bc);
                }
                // The end is advanced by count elements only after those slots hold their copies.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                // Register 3 starts at the old end minus count bytes, the upper bound of the part
                // that still has to shift.
                ctx->SetS32(3, ctx->GetS32(6) - ctx->GetS32(5));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                bool branch4 = ctx->GetU64(3) == ctx->GetU64(19);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));
                if (!branch4)
                {
                    // Moves [position, old end minus count) up by count, walking downward from the
                    // top so that overlapping bytes are read before they are overwritten; each
                    // pass moves 16 bytes as two unaligned 64-bit halves.
                    bool bc1;
                    do
                    {
                        ctx->SetS32(4, ctx->GetS32(4) + -16);
                        ctx->SetS32(3, ctx->GetS32(3) + -16);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 15);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 8);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 15);
                        bc1 = !(ctx->GetU64(3) == ctx->GetU64(19));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 8);
                    } while (bc1);
                }
                // Fills [position, position plus count) from the stack copy of the value; an equal
                // start and stop means nothing to fill.
                ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(19));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                bool branch5 = ctx->GetU64(19) == ctx->GetU64(2);
                ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));
                if (branch5) goto L1;
                bool bc2;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(4));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 15);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 8);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 15);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 8);
                    ctx->SetS32(3, ctx->GetS32(3) + 16);
                    bc2 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
                } while (bc2);
                // Registers 16 and 17 are already restored from the frame here, so the exit jumps
                // to L2 past their reload at L1.
                int ldx = 1;
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                if (ldx != 0) goto L2;
            }
            // This branch runs when the count is not smaller than the tail. Register 2 is the
            // number of extra copies placed past the old end, and register 8 keeps the tail length
            // in bytes. Example: a tail of 2 and a count of 5 give 3 extra copies and 32 bytes.
            ctx->SetS32(2, ctx->GetS32(17) - ctx->GetS32(3));
            ctx->SetS32(8, (int)(ctx->GetU32(3) << 4));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            bool branch6 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            if (!branch6)
            {
                bool bc3;
                do
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetFpuBits(1));
                    // Register 7 points 8 bytes into the stack copy, so offset 4 from it is the
                    // copy's fourth word.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetFpuBits(0));
                    bc3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(4) + 16);
                } while (bc3);
            }
            // The end is advanced past the extra copies, and register 5 becomes that new end, the
            // destination for moving the old tail.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 4));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            bool branch7 = ctx->GetU64(19) == ctx->GetU64(6);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));
            // Copies the old tail [position, old end) forward to start at the new end; this is
            // skipped when the position equals the old end.
            if (!branch7)
            {
                ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
                bool bc4;
                do
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
                    ctx->SetS32(4, ctx->GetS32(4) + 16);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetFpuBits(1));
                    bc4 = !(ctx->GetU64(4) == ctx->GetU64(2));
                    ctx->SetS32(5, ctx->GetS32(5) + 16);
                } while (bc4);
            }
            // The end grows again by the tail length kept in register 8, so the header covers the
            // moved tail.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(8));
            bool branch8 = ctx->GetU64(19) == ctx->GetU64(6);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));
            // With the position at the old end there are no old slots left to overwrite.
            if (branch8) goto L1;
            bool bc5;
            // Overwrites the old tail slots [position, old end) with the stack copy, which
            // completes count copies in total.
            do
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 15);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(4) + 8);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 15);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 8);
                ctx->SetS32(3, ctx->GetS32(3) + 16);
                bc5 = !(ctx->GetU64(3) == ctx->GetU64(6));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            } while (bc5);
            int ldx1 = 1;
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            if (ldx1 != 0) goto L2;
        }
        // Reallocation path: register 2 becomes the current element count, (end minus begin) >> 4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // The new capacity is twice the count, or 1 when the array is empty, raised to count plus
        // the insert count when that is larger. Example: 3 elements and an insert of 2 give max(6,
        // 5) = 6 slots, or 96 bytes; 0 elements and an insert of 5 give max(1, 5) = 5.
        ctx->SetS32(4, 1);
        ctx->SetS32(2, ctx->GetS32(6) - ctx->GetS32(2));
        ctx->SetS32(2, ctx->GetS32(2) >> 4);
        ctx->SetS32(5, (int)(ctx->GetU32(2) << 1));
        ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(17));
        if (ctx->GetU64(2) != 0)
            ctx->SetU64(4, ctx->GetU64(5));
        ctx->SetU64(3, (ulong)(ctx->GetU64(6) < ctx->GetU64(4) ? 1 : 0));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        if (ctx->GetU64(3) == 0)
            ctx->SetU64(2, ctx->GetU64(6));
        // A zero capacity skips the allocation and leaves the new buffer address and its size both
        // zero.
        bool branch9 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 4));
        if (!branch9)
        {
            // Register 4 carries the byte size to sub_003C0748, and register 31 holds the address
            // to resume at. The returned address becomes the new buffer in register 20, and
            // register 21 keeps the byte size.
            ctx->SetS32(5, 4915200);
            ctx->SetS32(8, 4915200);
            ctx->SetS32(5, ctx->GetS32(5) + -1984);
            ctx->SetS32(8, ctx->GetS32(8) + -1976);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(9, 209);
            ctx->SetU64(31, 0x1717a4);
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003C0748(ctx, ram);
            int ldx2 = 1;
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            if (ldx2 != 0) goto L0;
        }
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
    L0:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(3, ctx->GetU64(20) + ctx->GetU64(0));
        bool branch10 = ctx->GetU64(2) == ctx->GetU64(19);
        ctx->SetS32(5, (int)(ctx->GetU32(17) << 4));
        if (!branch10)
        {
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            bool bc6;
            do
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                ctx->SetS32(2, ctx->GetS32(2) + 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetFpuBits(1));
                bc6 = !(ctx->GetU64(2) == ctx->GetU64(4));
                ctx->SetS32(3, ctx->GetS32(3) + 16);
            } while (bc6);
        }
        // Writes count copies of the value into the gap. They are read directly from the caller's
        // address in register 16, because this path only reads the old buffer.
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        bool branch11 = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        if (!branch11)
        {
            // Register 2 points 8 bytes into the value, so offset 4 from it reads the fourth word.
            ctx->SetS32(2, ctx->GetS32(16) + 8);
            bool bc7;
            do
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(6, ctx->GetS32(6) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetFpuBits(0));
                bc7 = !(ctx->GetU64(6) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 16);
            } while (bc7);
        }
        // Register 2 becomes the first slot after the gap: the gap start in register 4 plus count
        // times 16 from register 5.
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        // Copies [position, old end) after the gap, or skips the copy when the tail is empty;
        // either way register 3 is reloaded with the old begin for the release below.
        if (ctx->GetU64(5) == ctx->GetU64(3))
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        else
        {
            bool bc8;
            do
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
                ctx->SetS32(5, ctx->GetS32(5) + 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(1));
                bc8 = !(ctx->GetU64(5) == ctx->GetU64(3));
                ctx->SetS32(2, ctx->GetS32(2) + 16);
            } while (bc8);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        }
        // Register 16 keeps the new end so it survives the release call.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
        bool branch12 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        if (!branch12)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 16);
            while (true)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, ctx->GetS32(3) + 16);
            }
        }
        // The old buffer, whose begin is in register 4, is handed to sub_003C0540 only when that
        // begin is nonzero, so an array that never had storage releases nothing.
        bool branch13 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
        if (!branch13)
        {
            ctx->SetU64(31, 0x1718b8);
            sub_003C0540(ctx, ram);
            // The capacity end (new buffer plus its byte size) is computed again after the call,
            // because the call may change register 2.
            ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
        }
        // The header is written only after all copies are done, with end, capacity end and begin
        // all pointing into the new buffer.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(20));
    // L1 restores registers 16 and 17; the paths that already restored them join at L2.
    L1:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
    L2:
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // Restores the saved return address, releases the 128-byte frame, and passes control to
        // the dispatcher with that address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
