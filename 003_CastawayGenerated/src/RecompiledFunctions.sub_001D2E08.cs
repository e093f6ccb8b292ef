/*
 * Inserts a given number of copies of one 12-byte value into a growable array. The array is
 * described by three word pointers at r4: start at +0, end at +4 and limit at +8. r5 is the
 * insertion point, r6 the count and r7 the address of the value. If the room between end and limit
 * is large enough, elements are shifted inside the existing block and a stack copy of the value
 * fills the gap. Otherwise sub_003C0748 supplies a new block, head, copies and tail are copied
 * into it, the old start goes to sub_003C0540 if it is non-zero, and all three pointers are
 * rewritten.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in r4–r7 and are moved into r16, r18, r17 and r20, so they survive the
    /// calls on the reallocation path. All element data is reached through Ps2Memory in ram.
    /// </summary>
    public static unsafe void sub_001D2E08(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this address, the method returns before building a frame, so
        // no registers or memory are touched.
        if (RuntimeDispatcher.CheckEntry(0x001D2E08, ctx, ram))
        {
            return;
        }

        // The 128-byte frame holds a 12-byte temporary at sp+0, r31 at sp+16, and the full 128-bit
        // contents of r16–r21 at sp+32 through sp+127.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        ctx->SetS32(3, -1431699456);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        ctx->SetU64(3, ctx->GetU64(3) | 43691UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        // Adding r0, which is always zero, is a plain register copy; here the object pointer goes
        // to r16.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // r8 keeps the old end for the rest of the method, and r2 becomes the byte room between
        // end and limit.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
        // Like a MIPS mult, LO and HI receive the sign-extended low and high 32-bit halves; only
        // the low half feeds r2.
        long spareProduct = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
        ctx->LO = (ulong)(int)spareProduct;
        ctx->HI = (ulong)(int)(spareProduct >> 32);
        ctx->SetS32(2, (int)spareProduct);
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        // The comparison is unsigned on the 64-bit register values. A room count below the
        // requested count selects the reallocation path in the else branch.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(17) ? 1 : 0));
        bool needsGrowth = !(ctx->GetU64(2) == ctx->GetU64(0));
        // r20 is set before the branch so that both paths read the value from the same address.
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        if (!needsGrowth)
        {
            bool nothingToInsert = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(8) - ctx->GetS32(18));
            if (!nothingToInsert)
            {
                // The value is copied to the stack temporary before any element moves. The fill
                // loops read from sp, so a value that lies inside the moved range is still
                // inserted as it was on entry.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(20) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(20));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29));
                long tailProduct = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)tailProduct;
                ctx->HI = (ulong)(int)(tailProduct >> 32);
                ctx->SetS32(2, (int)tailProduct);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(5));
                ctx->SetS32(6, ctx->GetS32(2) >> 2);
                ctx->SetU64(3, (ulong)(ctx->GetU64(17) < ctx->GetU64(6) ? 1 : 0));
                bool countCoversTail = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, 12);
                if (!countCoversTail)
                {
                    // Example: count 2 with 5 elements after the insertion point gives r2 = old
                    // end − 24, the start of the last two elements.
                    long movedProduct = (long)ctx->GetS32(17) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)movedProduct;
                    ctx->HI = (ulong)(int)(movedProduct >> 32);
                    ctx->SetS32(2, (int)movedProduct);
                    ctx->SetS32(2, ctx->GetS32(8) - ctx->GetS32(2));
                    bool noneToMove = ctx->GetU64(2) == ctx->GetU64(8);
                    ctx->SetU64(3, ctx->GetU64(8) + ctx->GetU64(0));
                    if (!noneToMove)
                    {
                        // Copies the last count elements into the space just past the old end. The
                        // source and destination ranges do not overlap, so a forward copy is
                        // enough.
                        ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                        bool moreToMove;
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(2) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(2));
                            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(10));
                            ctx->SetS32(2, ctx->GetS32(2) + 12);
                            moreToMove = !(ctx->GetU64(2) == ctx->GetU64(4));
                            ctx->SetS32(3, ctx->GetS32(3) + 12);
                        } while (moreToMove);
                    }

                    ctx->SetS32(2, 12);
                    // The end pointer grows by count*12 before the remaining shift. From here on,
                    // r4 starts at the old end and r2 stops at the old end − count*12.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    long shiftProduct = (long)ctx->GetS32(17) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)shiftProduct;
                    ctx->HI = (ulong)(int)(shiftProduct >> 32);
                    ctx->SetS32(2, (int)shiftProduct);
                    ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(2, ctx->GetS32(8) - ctx->GetS32(2));
                    bool noneToShift = ctx->GetU64(2) == ctx->GetU64(18);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
                    if (!noneToShift)
                    {
                        bool moreToShift;
                        // Steps both pointers down by 12 before each copy, moving the elements
                        // from the insertion point up to the old end − count*12 so that they
                        // finish at the old end. Copying backward keeps this overlapping move
                        // toward higher addresses from overwriting elements not yet read.
                        do
                        {
                            ctx->SetS32(4, ctx->GetS32(4) + -12);
                            ctx->SetS32(2, ctx->GetS32(2) + -12);
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4));
                            moreToShift = !(ctx->GetU64(2) == ctx->GetU64(18));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(7));
                        } while (moreToShift);
                    }

                    // The filled range runs from the insertion point to the insertion point +
                    // count*12, so with count 2 the loop stores exactly two elements.
                    ctx->SetS32(2, 12);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    long fillProduct = (long)ctx->GetS32(17) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)fillProduct;
                    ctx->HI = (ulong)(int)(fillProduct >> 32);
                    ctx->SetS32(3, (int)fillProduct);
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(18));
                    bool noneToFill = ctx->GetU64(18) == ctx->GetU64(2);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!noneToFill)
                    {
                        // r5 never advances, so every slot receives the same stack copy.
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(5));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(7));
                            ctx->SetS32(4, ctx->GetS32(4) + 12);
                        } while (!(ctx->GetU64(4) == ctx->GetU64(2)));
                    }
                }
                else
                {
                    // r2 and r5 hold how many copies go past the old end. Example: count 5 with 2
                    // elements after the insertion point gives 3 copies starting at the old end.
                    ctx->SetS32(2, ctx->GetS32(17) - ctx->GetS32(6));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    bool noExtraCopies = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(8) + ctx->GetU64(0));
                    if (!noExtraCopies)
                    {
                        bool moreCopies;
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(4) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(4));
                            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(3) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(3));
                            // r2 counts the remaining copies down to zero, while r3 advances 12
                            // bytes per copy.
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(11));
                            moreCopies = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(3, ctx->GetS32(3) + 12);
                        } while (moreCopies);
                    }

                    // The end pointer is advanced by the extra copies. r5 takes the same address
                    // as the destination where the tail is moved next.
                    ctx->SetS32(2, 12);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    long extraProduct = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)extraProduct;
                    ctx->HI = (ulong)(int)(extraProduct >> 32);
                    ctx->SetS32(2, (int)extraProduct);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                    bool emptyTail = ctx->GetU64(18) == ctx->GetU64(8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
                    // Moves the elements from the insertion point to the old end, unchanged in
                    // order, so that they sit after the extra copies. The ranges do not overlap.
                    if (!emptyTail)
                    {
                        ctx->SetU64(2, ctx->GetU64(8) + ctx->GetU64(0));
                        bool moreTail;
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(4) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(4));
                            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(5) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(5));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(11));
                            ctx->SetS32(4, ctx->GetS32(4) + 12);
                            moreTail = !(ctx->GetU64(4) == ctx->GetU64(2));
                            ctx->SetS32(5, ctx->GetS32(5) + 12);
                        } while (moreTail);
                    }

                    // Adding the tail size makes the total growth exactly count*12. With the
                    // example above this is 3*12 + 2*12 = 60 bytes.
                    ctx->SetS32(2, 12);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    long tailSizeProduct = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)tailSizeProduct;
                    ctx->HI = (ulong)(int)(tailSizeProduct >> 32);
                    ctx->SetS32(2, (int)tailSizeProduct);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    bool emptyRange = ctx->GetU64(18) == ctx->GetU64(8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
                    if (!emptyRange)
                    {
                        // Overwrites the original tail slots, from the insertion point to the old
                        // end, with the stack copy.
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(5) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(5));
                            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(10));
                            ctx->SetS32(4, ctx->GetS32(4) + 12);
                        } while (!(ctx->GetU64(4) == ctx->GetU64(8)));
                    }
                }
            }
        }
        else
        {
            // r2 becomes the current element count, from the start to the end pointer, and r4
            // starts at 1 as the minimum size.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ctx->GetS32(8) - ctx->GetS32(2));
            long sizeProduct = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)sizeProduct;
            ctx->HI = (ulong)(int)(sizeProduct >> 32);
            ctx->SetS32(2, (int)sizeProduct);
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetS32(5, (int)ctx->GetU32(2) << 1);
            // r6 = size + count. r4 is doubled only when size is non-zero.
            ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(17));
            if (ctx->GetU64(2) != 0UL)
            {
                ctx->SetU64(4, ctx->GetU64(5));
            }

            // r21 takes the larger of r4 and r6. Example: size 5, count 3 gives max(10, 8) = 10;
            // size 5, count 20 gives 25; size 0, count 2 gives 2.
            ctx->SetU64(3, (ulong)(ctx->GetU64(6) < ctx->GetU64(4) ? 1 : 0));
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            if (ctx->GetU64(3) == 0UL)
            {
                ctx->SetU64(21, ctx->GetU64(6));
            }

            bool zeroCapacity = ctx->GetU64(21) == ctx->GetU64(0);
            ctx->SetS32(4, 12);
            if (!zeroCapacity)
            {
                ctx->SetS32(5, 4915200);
                long allocProduct = (long)ctx->GetS32(21) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)allocProduct;
                ctx->HI = (ulong)(int)(allocProduct >> 32);
                ctx->SetS32(8, 4915200);
                ctx->SetS32(5, ctx->GetS32(5) + 19088);
                ctx->SetS32(8, ctx->GetS32(8) + 19096);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->LO);
                // r31 is set to the address that follows the call site before the call is made.
                ctx->SetU64(31, 0x001D3088UL);
                ctx->SetS32(9, 209);
                sub_003C0748(ctx, ram);
                // The value returned in r2 becomes the new base, held in r19 across the remaining
                // loops.
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                // With zero capacity no call is made, and the new base is zero.
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool emptyHead = ctx->GetU64(2) == ctx->GetU64(18);
            ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));
            if (!emptyHead)
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                bool moreHead;
                // Copies the elements from the start to the insertion point into the new block. r3
                // ends just past them.
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(6));
                    ctx->SetS32(2, ctx->GetS32(2) + 12);
                    moreHead = !(ctx->GetU64(2) == ctx->GetU64(4));
                    ctx->SetS32(3, ctx->GetS32(3) + 12);
                } while (moreHead);
            }

            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            bool noCopies = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            // These copies read straight from r20 instead of the stack temporary. The old block is
            // released only after all copying, so the value is still intact.
            if (!noCopies)
            {
                bool moreCopies;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(20) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(20));
                    ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(2) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(2));
                    ctx->SetS32(4, ctx->GetS32(4) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(10));
                    moreCopies = !(ctx->GetU64(4) == ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + 12);
                } while (moreCopies);
            }

            // r2 skips the head and the count*12 bytes of copies. r3 is unchanged by the copy
            // loop, so it still marks the end of the head.
            ctx->SetS32(2, 12);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            long copiedProduct = (long)ctx->GetS32(17) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)copiedProduct;
            ctx->HI = (ulong)(int)(copiedProduct >> 32);
            ctx->SetS32(6, (int)copiedProduct);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            bool emptyRest = ctx->GetU64(5) == ctx->GetU64(4);
            ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(3));
            if (!emptyRest)
            {
                // Copies the elements from the insertion point to the old end after the copies. r2
                // finishes at the new end.
                ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                bool moreRest;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(5) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(5));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(8));
                    ctx->SetS32(5, ctx->GetS32(5) + 12);
                    moreRest = !(ctx->GetU64(5) == ctx->GetU64(3));
                    ctx->SetS32(2, ctx->GetS32(2) + 12);
                } while (moreRest);
            }

            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // The count in r17 is no longer needed, so r17 keeps the new end across the release
            // call.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(3) ? 1 : 0));
            bool oldEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            // Advances r5 in 12-byte strides while it stays below the old end. The loop touches no
            // memory.
            if (!oldEmpty)
            {
                ctx->SetS32(5, ctx->GetS32(5) + 12);
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(3) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }

                    ctx->SetS32(5, ctx->GetS32(5) + 12);
                }
            }

            // sub_003C0540 is called with r4 = old start only when the old start is non-zero.
            bool noOldStorage = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 12);
            if (!noOldStorage)
            {
                ctx->SetU64(31, 0x001D3180UL);
                sub_003C0540(ctx, ram);
                // r2 is reloaded with 12 because the call may have changed it.
                ctx->SetS32(2, 12);
            }

            // The end, start and limit pointers are written last. The limit is the new base +
            // capacity*12; with capacity 10 that is base + 120.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(17));
            long capacityProduct = (long)ctx->GetS32(21) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)capacityProduct;
            ctx->HI = (ulong)(int)(capacityProduct >> 32);
            ctx->SetS32(3, (int)capacityProduct);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(19));
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(19));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
        }

        // Restores r16–r21 and r31 from the offsets used in the prologue and pops the 128-byte
        // frame. Both insertion paths reach this point.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        // Control returns through the dispatcher using the restored r31, not a C# return to the
        // caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
