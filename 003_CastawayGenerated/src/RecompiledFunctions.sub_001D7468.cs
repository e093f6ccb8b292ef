/*
 * Inserts a given number of copies of one 72-byte element at a given position in a growable array,
 * using guest registers and guest memory. The array object holds three words: the start at +0, the
 * end at +4 and the storage limit at +8. Every element move copies 72 bytes as two 32-byte chunks
 * plus an 8-byte tail. When the free room between end and limit is at least the count, elements
 * are shifted inside the existing storage and the copies are written from a snapshot of the value
 * kept on the stack. Otherwise new storage comes from sub_003C0748, the prefix, the copies and the
 * suffix are built there, the old block is passed to sub_003C0540 and all three words are
 * replaced.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive in guest registers. Register 4 points at the array object, 5 is the
        /// insert position, 6 is the number of copies and 7 is the address of the value to copy.
        /// They are moved into registers 16, 18, 17 and 19. The prologue saves those registers
        /// before they are overwritten, and the epilogue restores them.
        /// </summary>
        public static unsafe void sub_001D7468(CpuContext* ctx, byte* ram)
        {
            // === function sub_001D7468 @ 0x001D7468 ===
    if (RuntimeDispatcher.CheckEntry(0x001D7468u, ctx, ram)) return;

    // Opens a 192-byte frame. Bytes 0 to 71 later hold the snapshot of the value, offset 80 holds
    // register 31, and 96 to 191 hold the six saved 128-bit registers.
    ctx->SetS32(29, (int)(ctx->GetS32(29) + -192));
    // With the OR applied two lines below, register 3 becomes 0x38E38E39, whose product with 9 is
    // 1 modulo 2^32. Multiplying a byte span that is a multiple of 72 by this value and keeping
    // the low 32 bits divides the span by 9. The following arithmetic shift by 3 divides by 8, so
    // together they turn the span into a count of 72-byte elements.
    ctx->SetS32(3, (int)(954400768));
    // The saves of registers 16 to 21 and 31 are interleaved with setup work. The epilogue reads
    // them back from exactly these offsets, so the offsets in both places must stay in step.
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
    ctx->SetU64(3, ctx->GetU64(3) | 36409ul);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
    // Register 16 keeps the array object address for the whole function. The words at +0, +4 and
    // +8 are reread through it wherever an earlier step may have rewritten them.
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
    // Register 17 holds the insert count and register 18 the insert position for the rest of the
    // function. The grow path later reuses register 17 for the new end.
    ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
    ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
    // Register 8 gets the current end and register 2 the limit. Their difference is the unused
    // tail of the storage in bytes.
    ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
    {
        // This is a signed 32-bit multiply as the guest performs it. LO gets the low word and HI
        // the high word, both sign-extended, and only the low word is kept in register 2. For a
        // free span of 144 bytes, 144 times 0x38E38E39 leaves 16 in the low word.
        long ___mulrslt = (long)(int)ctx->GetS32(2) * (long)(int)ctx->GetS32(3);
        ctx->LO = (ulong)(int)___mulrslt;
        ctx->HI = (ulong)(int)(___mulrslt >> 32);
        ctx->SetS32(2, (int)___mulrslt);
    }
    // The arithmetic shift by 3 finishes the division: the 16 from the example becomes 2 free
    // elements.
    ctx->SetS32(2, ctx->GetS32(2) >> 3);
    // Compares the free element count with the insert count as unsigned 64-bit values. With 2 free
    // and a count of 3 the flag is 1 and the grow path runs. With equal values the insert stays in
    // place.
    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(17) ? 1 : 0));
    bool needsGrow = !(ctx->GetU64(2) == ctx->GetU64(0));
    // Register 19 holds the value's address. The in-place path reads it only once, to build the
    // stack snapshot. The grow path copies from it directly for each element.
    ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
    if (!needsGrow)
    {
        // A zero count on the in-place path skips all copying and goes to the epilogue with the
        // array unchanged.
        bool nothingToInsert = ctx->GetU64(17) == ctx->GetU64(0);
        // Register 5 is pointed at the frame base, the destination of the 72-byte value snapshot.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        if (!nothingToInsert)
        {
            // Only the source's low three bits are tested here. When they are zero the plain
            // 64-bit reads run; otherwise the left/right load pairs read the source at any
            // alignment.
            ctx->SetU64(2, ctx->GetU64(19) & 0x7ul);
            bool valueAligned = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            if (!valueAligned)
            {
                // The stop address is source plus 64, so the do-while loop copies two 32-byte
                // chunks and leaves bytes 64 to 71 to the single move after the loop. For a value
                // at 0x1003 the loop runs with sources 0x1003 and 0x1023 and stops at 0x1043.
                ctx->SetS32(2, (int)(ctx->GetS32(19) + 64));
                bool moreChunks;
                do {
                    // Each LoadDoubleLeft at offset+7 paired with LoadDoubleRight at offset+0
                    // assembles the 8 bytes starting at that offset into one register, whatever
                    // the address alignment. The StoreDouble pairs below write them back the same
                    // way.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(4) + 7u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(4) + 0u));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(4) + 15u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(4) + 8u));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(4) + 23u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(4) + 16u));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(4) + 31u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(4) + 24u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(5) + 7u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(5) + 0u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(5) + 15u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(5) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(5) + 23u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(5) + 16u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(5) + 31u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(5) + 24u));
                    // Source and destination advance together by 32. The exit test uses the
                    // advanced source, which matches the stop address computed before the loop.
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                    moreChunks = !(ctx->GetU64(4) == ctx->GetU64(2));
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 32));
                } while (moreChunks);
            }
            else
            {
                // Uses the same stop address as the misaligned path. Here plain 64-bit reads and
                // writes move each 32-byte chunk through registers 9 to 12.
                ctx->SetS32(2, (int)(ctx->GetS32(19) + 64));
                bool moreChunks;
                do {
                    ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 0u));
                    ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 8u));
                    ctx->SetU64(11, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 16u));
                    ctx->SetU64(12, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 24u));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 0u, ctx->GetU64(9));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU64(10));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 16u, ctx->GetU64(11));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 24u, ctx->GetU64(12));
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                    moreChunks = !(ctx->GetU64(4) == ctx->GetU64(2));
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 32));
                } while (moreChunks);
            }
            // Register 9 rereads the end word and keeps this old end for the rest of the in-place
            // path. No loop below writes register 9.
            ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
            ctx->SetS32(3, (int)(954400768));
            // Moves bytes 64 to 71 of the value, at the addresses where the chunk loop left
            // registers 4 and 5. Register 3 is rebuilt to the multiplier between these steps
            // because the misaligned chunk loop used it as a data register.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 13, (uint)(ctx->GetU32(4) + 7u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 13, (uint)(ctx->GetU32(4) + 0u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 13, (uint)(ctx->GetU32(5) + 7u));
            ctx->SetU64(3, ctx->GetU64(3) | 36409ul);
            Ps2Memory.StoreDoubleRight(ctx, ram, 13, (uint)(ctx->GetU32(5) + 0u));
            // Takes the bytes from the insert position to the old end and converts them with the
            // same multiply and shift. The result, kept in register 10, is the number of elements
            // at or after the position.
            ctx->SetS32(2, (int)(ctx->GetS32(9) - ctx->GetS32(18)));
            {
                long ___mulrslt = (long)(int)ctx->GetS32(2) * (long)(int)ctx->GetS32(3);
                ctx->LO = (ulong)(int)___mulrslt;
                ctx->HI = (ulong)(int)(___mulrslt >> 32);
                ctx->SetS32(2, (int)___mulrslt);
            }
            ctx->SetS32(10, ctx->GetS32(2) >> 3);
            // The flag is 1 when the count is smaller than the elements after the position. In
            // that case existing elements fill every newly used slot at the end, and the first
            // branch runs. Otherwise the second branch writes some copies beyond the old end
            // directly.
            ctx->SetU64(3, (ulong)(ctx->GetU64(17) < ctx->GetU64(10) ? 1 : 0));
            bool insertCoversTail = ctx->GetU64(3) == ctx->GetU64(0);
            // Register 2 is preset to the element size, 72, as the multiplier for the byte size of
            // the inserted block.
            ctx->SetS32(2, (int)(72));
            if (!insertCoversTail)
            {
                {
                    // Computes the inserted byte size as count times 72. Register 5 becomes the
                    // old end minus that size, which is the first of the last count elements. With
                    // 4 elements after the position and a count of 1, this is just the last
                    // element.
                    long ___mulrslt = (long)(int)ctx->GetS32(17) * (long)(int)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)___mulrslt;
                    ctx->HI = (ulong)(int)(___mulrslt >> 32);
                    ctx->SetS32(2, (int)___mulrslt);
                }
                ctx->SetS32(5, (int)(ctx->GetS32(9) - ctx->GetS32(2)));
                // The count is nonzero on this path, so the addresses are equal only if count
                // times 72 wraps to zero in the low 32 bits.
                bool noMoveUp = ctx->GetU64(5) == ctx->GetU64(9);
                ctx->SetU64(6, ctx->GetU64(9) + ctx->GetU64(0));
                if (!noMoveUp)
                {
                    // Copies the last count elements, in order, into the slots starting at the old
                    // end. Register 5 walks the source and register 6 the destination, each
                    // stepping 72 bytes, until the source reaches the old end held in register 7.
                    ctx->SetU64(7, ctx->GetU64(9) + ctx->GetU64(0));
                    bool moreElements;
                    do {
                        // Source and destination are ORed together, so the plain 64-bit path is
                        // taken only when both are 8-byte aligned.
                        ctx->SetU64(2, ctx->GetU64(5) | ctx->GetU64(6));
                        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(2) & 0x7ul);
                        bool elementAligned = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                        if (!elementAligned)
                        {
                            // Same two-chunk scheme as the snapshot copy: the stop address is the
                            // element's source plus 64, with register 3 as source and register 4
                            // as destination.
                            ctx->SetS32(2, (int)(ctx->GetS32(5) + 64));
                            bool moreChunks;
                            do {
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(3) + 7u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(3) + 0u));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(3) + 15u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(3) + 8u));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(3) + 23u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(3) + 16u));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(3) + 31u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(3) + 24u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(4) + 7u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(4) + 0u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(4) + 15u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(4) + 8u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(4) + 23u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(4) + 16u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(4) + 31u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(4) + 24u));
                                ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
                                moreChunks = !(ctx->GetU64(3) == ctx->GetU64(2));
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                            } while (moreChunks);
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(ctx->GetS32(5) + 64));
                            bool moreChunks;
                            do {
                                ctx->SetU64(13, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 0u));
                                ctx->SetU64(14, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 8u));
                                ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 16u));
                                ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 24u));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 0u, ctx->GetU64(13));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU64(14));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU64(8));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU64(10));
                                ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
                                moreChunks = !(ctx->GetU64(3) == ctx->GetU64(2));
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                            } while (moreChunks);
                        }
                        // Moves the final 8 bytes of the element. The loop exit flag is computed
                        // between the two halves of the store, which does not change the bytes
                        // written.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(3) + 7u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(3) + 0u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(4) + 7u));
                        // Both walkers step to the next element; the loop repeats until the source
                        // reaches the old end.
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 72));
                        ctx->SetS32(6, (int)(ctx->GetS32(6) + 72));
                        moreElements = !(ctx->GetU64(5) == ctx->GetU64(7));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(4) + 0u));
                    } while (moreElements);
                }
                // Sets up the new end. The end word is reread while +4 still holds the old end, so
                // the value stored below is old end plus count times 72.
                ctx->SetS32(2, (int)(72));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                {
                    long ___mulrslt = (long)(int)ctx->GetS32(17) * (long)(int)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)___mulrslt;
                    ctx->HI = (ulong)(int)(___mulrslt >> 32);
                    ctx->SetS32(2, (int)___mulrslt);
                }
                ctx->SetU64(6, ctx->GetU64(9) + ctx->GetU64(0));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                // Register 5 becomes old end minus the inserted size, and register 6 was set to
                // the old end. When that source equals the position, no elements lie between them
                // and the shift is skipped.
                ctx->SetS32(5, (int)(ctx->GetS32(9) - ctx->GetS32(2)));
                bool noShift = ctx->GetU64(5) == ctx->GetU64(18);
                // The end word is updated before the backward shift. The shift uses only
                // registers, so it does not depend on +4.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                if (!noShift)
                {
                    bool moreElements;
                    do {
                        // Walks backwards: both pointers drop by 72 before each copy. Elements
                        // from the position up to old end minus the inserted size move up by the
                        // inserted size, highest first. Copying from the top means an overlapping
                        // source element is read before its slot is written. The loop stops once
                        // the source reaches the position.
                        ctx->SetS32(6, (int)(ctx->GetS32(6) + -72));
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + -72));
                        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                        // Same alignment test as the forward copy, applied to the decremented
                        // source and destination.
                        ctx->SetU64(2, ctx->GetU64(5) | ctx->GetU64(4));
                        ctx->SetU64(2, ctx->GetU64(2) & 0x7ul);
                        bool elementAligned = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                        if (!elementAligned)
                        {
                            ctx->SetS32(2, (int)(ctx->GetS32(5) + 64));
                            bool moreChunks;
                            do {
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(3) + 7u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(3) + 0u));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(3) + 15u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(3) + 8u));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(3) + 23u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(3) + 16u));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(3) + 31u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(3) + 24u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(4) + 7u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(4) + 0u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(4) + 15u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(4) + 8u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(4) + 23u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(4) + 16u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(4) + 31u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(4) + 24u));
                                ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
                                moreChunks = !(ctx->GetU64(3) == ctx->GetU64(2));
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                            } while (moreChunks);
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(ctx->GetS32(5) + 64));
                            bool moreChunks;
                            do {
                                ctx->SetU64(11, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 0u));
                                ctx->SetU64(12, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 8u));
                                ctx->SetU64(13, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 16u));
                                ctx->SetU64(14, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 24u));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 0u, ctx->GetU64(11));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU64(12));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU64(13));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU64(14));
                                ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
                                moreChunks = !(ctx->GetU64(3) == ctx->GetU64(2));
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                            } while (moreChunks);
                        }
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 7u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 0u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(4) + 7u));
                        // The backward loop ends when the source walker reaches the insert
                        // position in register 18.
                        moreElements = !(ctx->GetU64(5) == ctx->GetU64(18));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(4) + 0u));
                    } while (moreElements);
                }
                // Fill stage. Register 6 points at the value snapshot in the frame, register 3
                // becomes position plus count times 72, and register 5 walks the destination from
                // the position.
                ctx->SetS32(2, (int)(72));
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                {
                    long ___mulrslt = (long)(int)ctx->GetS32(17) * (long)(int)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)___mulrslt;
                    ctx->HI = (ulong)(int)(___mulrslt >> 32);
                    ctx->SetS32(4, (int)___mulrslt);
                }
                ctx->SetS32(3, (int)(ctx->GetS32(4) + ctx->GetS32(18)));
                // The fill is skipped only if position plus inserted size equals the position,
                // which means the size wrapped to zero.
                bool noFill = ctx->GetU64(18) == ctx->GetU64(3);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                if (!noFill)
                {
                    bool moreElements;
                    do {
                        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
                        // Only the destination is tested for alignment. The source is always the
                        // frame base.
                        ctx->SetU64(2, ctx->GetU64(5) & 0x7ul);
                        bool elementAligned = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                        if (!elementAligned)
                        {
                            // Register 2 saves the next destination before register 5 is reused as
                            // the chunk loop's stop address, frame base plus 64. These two
                            // assignments must stay in this order because the second one
                            // overwrites the destination held in register 5.
                            ctx->SetS32(2, (int)(ctx->GetS32(5) + 72));
                            ctx->SetS32(5, (int)(ctx->GetS32(4) + 64));
                            bool moreChunks;
                            do {
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(4) + 7u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(4) + 0u));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(4) + 15u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(4) + 8u));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(4) + 23u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(4) + 16u));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(4) + 31u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(4) + 24u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(7) + 7u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(7) + 0u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(7) + 15u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(7) + 8u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(7) + 23u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(7) + 16u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(7) + 31u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(7) + 24u));
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                                moreChunks = !(ctx->GetU64(4) == ctx->GetU64(5));
                                ctx->SetS32(7, (int)(ctx->GetS32(7) + 32));
                            } while (moreChunks);
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(ctx->GetS32(5) + 72));
                            ctx->SetS32(5, (int)(ctx->GetS32(4) + 64));
                            bool moreChunks;
                            do {
                                ctx->SetU64(12, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 0u));
                                ctx->SetU64(13, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 8u));
                                ctx->SetU64(14, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 16u));
                                ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 24u));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0u, ctx->GetU64(12));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetU64(13));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 16u, ctx->GetU64(14));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 24u, ctx->GetU64(8));
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                                moreChunks = !(ctx->GetU64(4) == ctx->GetU64(5));
                                ctx->SetS32(7, (int)(ctx->GetS32(7) + 32));
                            } while (moreChunks);
                        }
                        // Copies bytes 64 to 71 of the snapshot into the current slot.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(4) + 7u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(4) + 0u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(7) + 7u));
                        // Restores the destination walker from the saved next address. The fill
                        // stops when it reaches the end of the filled range in register 3.
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        moreElements = !(ctx->GetU64(5) == ctx->GetU64(3));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(7) + 0u));
                    } while (moreElements);
                }
            }
            else
            {
                // Second case: the count is at least the number of elements after the position.
                // Registers 3 and 11 hold count minus those elements, which is the number of
                // copies placed wholly beyond the old end. With 2 elements after the position and
                // a count of 5, this is 3.
                ctx->SetS32(3, (int)(ctx->GetS32(17) - ctx->GetS32(10)));
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(11, ctx->GetU64(3) + ctx->GetU64(0));
                // When the count equals the elements after the position, nothing goes beyond the
                // old end and the first loop is skipped.
                bool noExtraCopies = ctx->GetU64(11) == ctx->GetU64(0);
                // Register 8 walks the destination from the old end, stepping 72 bytes per extra
                // copy written from the snapshot.
                ctx->SetU64(8, ctx->GetU64(9) + ctx->GetU64(0));
                if (!noExtraCopies)
                {
                    bool moreElements;
                    do {
                        ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(8) & 0x7ul);
                        bool elementAligned = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                        if (!elementAligned)
                        {
                            // Register 2 holds the remaining extra count minus one. It is copied
                            // back into register 3 after the element because both chunk loops use
                            // register 3 as a data register.
                            ctx->SetS32(2, (int)(ctx->GetS32(3) + -1));
                            // Register 7 is the chunk loop's stop address, the snapshot source
                            // plus 64.
                            ctx->SetS32(7, (int)(ctx->GetS32(4) + 64));
                            bool moreChunks;
                            do {
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 13, (uint)(ctx->GetU32(4) + 7u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 13, (uint)(ctx->GetU32(4) + 0u));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 14, (uint)(ctx->GetU32(4) + 15u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 14, (uint)(ctx->GetU32(4) + 8u));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(4) + 23u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(4) + 16u));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(4) + 31u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(4) + 24u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 13, (uint)(ctx->GetU32(5) + 7u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 13, (uint)(ctx->GetU32(5) + 0u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 14, (uint)(ctx->GetU32(5) + 15u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 14, (uint)(ctx->GetU32(5) + 8u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(5) + 23u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(5) + 16u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(5) + 31u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(5) + 24u));
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                                moreChunks = !(ctx->GetU64(4) == ctx->GetU64(7));
                                ctx->SetS32(5, (int)(ctx->GetS32(5) + 32));
                            } while (moreChunks);
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(ctx->GetS32(3) + -1));
                            ctx->SetS32(7, (int)(ctx->GetS32(4) + 64));
                            bool moreChunks;
                            do {
                                ctx->SetU64(13, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 0u));
                                ctx->SetU64(14, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 8u));
                                ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 16u));
                                ctx->SetU64(12, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 24u));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 0u, ctx->GetU64(13));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU64(14));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 16u, ctx->GetU64(3));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 24u, ctx->GetU64(12));
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                                moreChunks = !(ctx->GetU64(4) == ctx->GetU64(7));
                                ctx->SetS32(5, (int)(ctx->GetS32(5) + 32));
                            } while (moreChunks);
                        }
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(8, (int)(ctx->GetS32(8) + 72));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 13, (uint)(ctx->GetU32(4) + 7u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 13, (uint)(ctx->GetU32(4) + 0u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 13, (uint)(ctx->GetU32(5) + 7u));
                        // The loop runs until the countdown reaches zero, once per extra copy.
                        moreElements = !(ctx->GetU64(3) == ctx->GetU64(0));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 13, (uint)(ctx->GetU32(5) + 0u));
                    } while (moreElements);
                }
                ctx->SetS32(2, (int)(72));
                // The end word becomes old end plus the extra count times 72, computed from +4
                // which still holds the old end. In the example this is old end plus 216.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                {
                    long ___mulrslt = (long)(int)ctx->GetS32(11) * (long)(int)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)___mulrslt;
                    ctx->HI = (ulong)(int)(___mulrslt >> 32);
                    ctx->SetS32(2, (int)___mulrslt);
                }
                // Register 5 walks the elements from the position and register 6 their
                // destination. Register 6 starts at the new end just computed, so the elements
                // after the position land right after the extra copies.
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                // The addresses are equal when the position is already the old end; then no
                // elements need to move and no old slots need overwriting.
                bool noRelocate = ctx->GetU64(18) == ctx->GetU64(9);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                if (!noRelocate)
                {
                    ctx->SetU64(7, ctx->GetU64(9) + ctx->GetU64(0));
                    bool moreElements;
                    do {
                        // Source and destination are ORed so the 64-bit path runs only when both
                        // are 8-byte aligned.
                        ctx->SetU64(2, ctx->GetU64(5) | ctx->GetU64(6));
                        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(2) & 0x7ul);
                        bool elementAligned = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                        if (!elementAligned)
                        {
                            ctx->SetS32(2, (int)(ctx->GetS32(5) + 64));
                            bool moreChunks;
                            do {
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(3) + 7u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(3) + 0u));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(3) + 15u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(3) + 8u));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(3) + 23u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(3) + 16u));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 13, (uint)(ctx->GetU32(3) + 31u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 13, (uint)(ctx->GetU32(3) + 24u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(4) + 7u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(4) + 0u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(4) + 15u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(4) + 8u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(4) + 23u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(4) + 16u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 13, (uint)(ctx->GetU32(4) + 31u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 13, (uint)(ctx->GetU32(4) + 24u));
                                ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
                                moreChunks = !(ctx->GetU64(3) == ctx->GetU64(2));
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                            } while (moreChunks);
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(ctx->GetS32(5) + 64));
                            bool moreChunks;
                            do {
                                ctx->SetU64(14, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 0u));
                                ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 8u));
                                ctx->SetU64(11, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 16u));
                                ctx->SetU64(12, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 24u));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 0u, ctx->GetU64(14));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU64(8));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU64(11));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU64(12));
                                ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
                                moreChunks = !(ctx->GetU64(3) == ctx->GetU64(2));
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                            } while (moreChunks);
                        }
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 13, (uint)(ctx->GetU32(3) + 7u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 13, (uint)(ctx->GetU32(3) + 0u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 13, (uint)(ctx->GetU32(4) + 7u));
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 72));
                        ctx->SetS32(6, (int)(ctx->GetS32(6) + 72));
                        // The move stops when the source reaches the old end in register 7.
                        moreElements = !(ctx->GetU64(5) == ctx->GetU64(7));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 13, (uint)(ctx->GetU32(4) + 0u));
                    } while (moreElements);
                }
                ctx->SetS32(2, (int)(72));
                // Adds the size of the moved elements to the end word. In the example, old end
                // plus 216 plus 144 gives old end plus 360, which is count times 72 in total.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                {
                    long ___mulrslt = (long)(int)ctx->GetS32(10) * (long)(int)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)___mulrslt;
                    ctx->HI = (ulong)(int)(___mulrslt >> 32);
                    ctx->SetS32(2, (int)___mulrslt);
                }
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                // Overwrites the slots from the position up to the old end with the snapshot,
                // completing the count copies. In the example, 2 copies go here in addition to the
                // 3 written beyond the old end.
                bool noOverwrite = ctx->GetU64(18) == ctx->GetU64(9);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                if (!noOverwrite)
                {
                    bool moreElements;
                    do {
                        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(5) & 0x7ul);
                        bool elementAligned = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                        if (!elementAligned)
                        {
                            // As in the first fill, register 2 saves the next destination before
                            // register 5 becomes the chunk stop address, frame base plus 64.
                            ctx->SetS32(2, (int)(ctx->GetS32(5) + 72));
                            ctx->SetS32(5, (int)(ctx->GetS32(3) + 64));
                            bool moreChunks;
                            do {
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(3) + 7u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(3) + 0u));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(3) + 15u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(3) + 8u));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(3) + 23u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(3) + 16u));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 13, (uint)(ctx->GetU32(3) + 31u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 13, (uint)(ctx->GetU32(3) + 24u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(4) + 7u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(4) + 0u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(4) + 15u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(4) + 8u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 12, (uint)(ctx->GetU32(4) + 23u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 12, (uint)(ctx->GetU32(4) + 16u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 13, (uint)(ctx->GetU32(4) + 31u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 13, (uint)(ctx->GetU32(4) + 24u));
                                ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
                                moreChunks = !(ctx->GetU64(3) == ctx->GetU64(5));
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                            } while (moreChunks);
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(ctx->GetS32(5) + 72));
                            ctx->SetS32(5, (int)(ctx->GetS32(3) + 64));
                            bool moreChunks;
                            do {
                                ctx->SetU64(14, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 0u));
                                ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 8u));
                                ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 16u));
                                ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 24u));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 0u, ctx->GetU64(14));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU64(7));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU64(8));
                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU64(10));
                                ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
                                moreChunks = !(ctx->GetU64(3) == ctx->GetU64(5));
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                            } while (moreChunks);
                        }
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(3) + 7u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(3) + 0u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(4) + 7u));
                        // Restores the destination walker, which stops when it reaches the old end
                        // in register 9.
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        moreElements = !(ctx->GetU64(5) == ctx->GetU64(9));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(4) + 0u));
                    } while (moreElements);
                }
            }
        }
    }
    else
    {
        // Grow path. End minus start is turned into the current element count with the same
        // multiply and shift, using the end read at entry into register 8.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)));
        ctx->SetS32(4, (int)(1));
        ctx->SetS32(2, (int)(ctx->GetS32(8) - ctx->GetS32(2)));
        {
            long ___mulrslt = (long)(int)ctx->GetS32(2) * (long)(int)ctx->GetS32(3);
            ctx->LO = (ulong)(int)___mulrslt;
            ctx->HI = (ulong)(int)(___mulrslt >> 32);
            ctx->SetS32(2, (int)___mulrslt);
        }
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        // Computes the new capacity in elements. It starts at twice the current count, or 1 when
        // the array is empty because the conditional move then leaves the preset 1. It is raised
        // to current count plus insert count when that is larger, using an unsigned compare.
        // Examples: 3 elements inserting 1 gives max(6, 4) = 6; 3 inserting 10 gives 13; an empty
        // array inserting 2 gives max(1, 2) = 2.
        ctx->SetS32(5, (int)ctx->GetU32(2) << 1);
        ctx->SetS32(6, (int)(ctx->GetS32(2) + ctx->GetS32(17)));
        if (ctx->GetU64(2) != 0) ctx->SetU64(4, ctx->GetU64(5));
        ctx->SetU64(3, (ulong)(ctx->GetU64(6) < ctx->GetU64(4) ? 1 : 0));
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        if (ctx->GetU64(3) == 0) ctx->SetU64(21, ctx->GetU64(6));
        // A zero capacity skips the call and uses address zero as the new storage.
        bool noAllocation = ctx->GetU64(21) == ctx->GetU64(0);
        ctx->SetS32(4, (int)(72));
        if (!noAllocation)
        {
            // Calls sub_003C0748 with these arguments: the byte size, capacity times 72, in
            // register 4 taken from LO; zero in registers 6 and 7; and the fixed values built in
            // registers 5, 8 and 9. The address returned in register 2 becomes the new storage in
            // register 20.
            ctx->SetS32(5, (int)(4915200));
            {
                // This multiply only sets LO and HI. LO is read into register 4 after the other
                // argument registers are filled.
                long ___mulrslt = (long)(int)ctx->GetS32(21) * (long)(int)ctx->GetS32(4);
                ctx->LO = (ulong)(int)___mulrslt;
                ctx->HI = (ulong)(int)(___mulrslt >> 32);
            }
            ctx->SetS32(8, (int)(4915200));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 19088));
            ctx->SetS32(8, (int)(ctx->GetS32(8) + 19096));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->LO);
            // Register 31 is loaded with a fixed guest address before the direct call. The
            // caller's value was saved at frame offset 80 and is restored in the epilogue.
            ctx->SetU64(31, 0x001D7AF4u);
            ctx->SetS32(9, (int)(209));
            sub_003C0748(ctx, ram);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Reads the start word. Elements from the start up to the position are copied into the new
        // storage, one 72-byte element at a time. Register 5 walks the old storage and register 6
        // the new, until register 5 reaches the position held in register 7.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)));
        bool noPrefix = ctx->GetU64(5) == ctx->GetU64(18);
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        if (!noPrefix)
        {
            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
            bool moreElements;
            do {
                // Source and destination are ORed together so the aligned path needs both to be
                // 8-byte aligned.
                ctx->SetU64(2, ctx->GetU64(5) | ctx->GetU64(6));
                ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) & 0x7ul);
                bool elementAligned = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                if (!elementAligned)
                {
                    ctx->SetS32(2, (int)(ctx->GetS32(5) + 64));
                    bool moreChunks;
                    do {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(3) + 7u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(3) + 0u));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(3) + 15u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(3) + 8u));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(3) + 23u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(3) + 16u));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(3) + 31u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(3) + 24u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(4) + 7u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(4) + 0u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(4) + 15u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(4) + 8u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(4) + 23u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(4) + 16u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(4) + 31u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(4) + 24u));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
                        moreChunks = !(ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                    } while (moreChunks);
                }
                else
                {
                    ctx->SetS32(2, (int)(ctx->GetS32(5) + 64));
                    bool moreChunks;
                    do {
                        ctx->SetU64(12, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 0u));
                        ctx->SetU64(13, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 8u));
                        ctx->SetU64(14, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 16u));
                        ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 24u));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 0u, ctx->GetU64(12));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU64(13));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU64(14));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU64(8));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
                        moreChunks = !(ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                    } while (moreChunks);
                }
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(3) + 7u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(3) + 0u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(4) + 7u));
                // Both walkers step by one element after its last 8 bytes are moved.
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 72));
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 72));
                moreElements = !(ctx->GetU64(5) == ctx->GetU64(7));
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(4) + 0u));
            } while (moreElements);
        }
        // Fill stage in the new storage. Register 3 keeps the first fill slot, register 8 walks
        // the destination, and register 7 counts the copies down from the insert count.
        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
        bool noCopies = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(8, ctx->GetU64(3) + ctx->GetU64(0));
        if (!noCopies)
        {
            bool moreElements;
            do {
                // The source is the value address passed in, reloaded for each copy; this path
                // uses no stack snapshot. Before this point the old storage has only been read, so
                // every copy sees the same source bytes.
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(8));
                ctx->SetU64(2, ctx->GetU64(2) & 0x7ul);
                bool elementAligned = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
                if (!elementAligned)
                {
                    // The countdown is decremented inside both alignment branches before the chunk
                    // copy. Neither chunk loop touches register 3, so it still marks the fill
                    // start afterwards.
                    ctx->SetS32(7, (int)(ctx->GetS32(7) + -1));
                    ctx->SetS32(2, (int)(ctx->GetS32(4) + 64));
                    bool moreChunks;
                    do {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 13, (uint)(ctx->GetU32(4) + 7u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 13, (uint)(ctx->GetU32(4) + 0u));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 14, (uint)(ctx->GetU32(4) + 15u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 14, (uint)(ctx->GetU32(4) + 8u));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(4) + 23u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(4) + 16u));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(4) + 31u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(4) + 24u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 13, (uint)(ctx->GetU32(5) + 7u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 13, (uint)(ctx->GetU32(5) + 0u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 14, (uint)(ctx->GetU32(5) + 15u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 14, (uint)(ctx->GetU32(5) + 8u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(5) + 23u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(5) + 16u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(5) + 31u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(5) + 24u));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                        moreChunks = !(ctx->GetU64(4) == ctx->GetU64(2));
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 32));
                    } while (moreChunks);
                }
                else
                {
                    ctx->SetS32(7, (int)(ctx->GetS32(7) + -1));
                    ctx->SetS32(2, (int)(ctx->GetS32(4) + 64));
                    bool moreChunks;
                    do {
                        ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 0u));
                        ctx->SetU64(11, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 8u));
                        ctx->SetU64(12, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 16u));
                        ctx->SetU64(13, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 24u));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 0u, ctx->GetU64(10));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU64(11));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 16u, ctx->GetU64(12));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 24u, ctx->GetU64(13));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                        moreChunks = !(ctx->GetU64(4) == ctx->GetU64(2));
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 32));
                    } while (moreChunks);
                }
                Ps2Memory.LoadDoubleLeft(ctx, ram, 14, (uint)(ctx->GetU32(4) + 7u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 14, (uint)(ctx->GetU32(4) + 0u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 14, (uint)(ctx->GetU32(5) + 7u));
                ctx->SetS32(8, (int)(ctx->GetS32(8) + 72));
                // Repeats until the countdown in register 7 reaches zero, one copy per iteration.
                moreElements = !(ctx->GetU64(7) == ctx->GetU64(0));
                Ps2Memory.StoreDoubleRight(ctx, ram, 14, (uint)(ctx->GetU32(5) + 0u));
            } while (moreElements);
        }
        // Suffix setup. Register 4 rereads the end word, register 6 holds count times 72, and
        // register 3 becomes fill start plus that size, the first slot after the copies.
        ctx->SetS32(2, (int)(72));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
        {
            long ___mulrslt = (long)(int)ctx->GetS32(17) * (long)(int)ctx->GetS32(2);
            ctx->LO = (ulong)(int)___mulrslt;
            ctx->HI = (ulong)(int)(___mulrslt >> 32);
            ctx->SetS32(6, (int)___mulrslt);
        }
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        bool noSuffix = ctx->GetU64(5) == ctx->GetU64(4);
        ctx->SetS32(3, (int)(ctx->GetS32(6) + ctx->GetS32(3)));
        // Copies the elements from the position up to the old end into the slots after the copies.
        // Register 5 walks the old storage and register 3 the new, until register 5 reaches the
        // old end held in register 6.
        if (!noSuffix)
        {
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            bool moreElements;
            do {
                ctx->SetU64(2, ctx->GetU64(5) | ctx->GetU64(3));
                ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) & 0x7ul);
                bool elementAligned = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                if (!elementAligned)
                {
                    ctx->SetS32(2, (int)(ctx->GetS32(5) + 64));
                    bool moreChunks;
                    do {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(4) + 7u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(4) + 0u));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(4) + 15u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(4) + 8u));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(4) + 23u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(4) + 16u));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(4) + 31u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(4) + 24u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(7) + 7u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(7) + 0u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(7) + 15u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(7) + 8u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(7) + 23u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(7) + 16u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 11, (uint)(ctx->GetU32(7) + 31u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 11, (uint)(ctx->GetU32(7) + 24u));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                        moreChunks = !(ctx->GetU64(4) == ctx->GetU64(2));
                        ctx->SetS32(7, (int)(ctx->GetS32(7) + 32));
                    } while (moreChunks);
                }
                else
                {
                    ctx->SetS32(2, (int)(ctx->GetS32(5) + 64));
                    bool moreChunks;
                    do {
                        ctx->SetU64(12, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 0u));
                        ctx->SetU64(13, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 8u));
                        ctx->SetU64(14, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 16u));
                        ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 24u));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0u, ctx->GetU64(12));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetU64(13));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 16u, ctx->GetU64(14));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 24u, ctx->GetU64(8));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                        moreChunks = !(ctx->GetU64(4) == ctx->GetU64(2));
                        ctx->SetS32(7, (int)(ctx->GetS32(7) + 32));
                    } while (moreChunks);
                }
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(4) + 7u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(4) + 0u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(7) + 7u));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 72));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 72));
                moreElements = !(ctx->GetU64(5) == ctx->GetU64(6));
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(7) + 0u));
            } while (moreElements);
        }
        // Register 17 now holds the address just past the last element written, which is the new
        // end. It is also right when the suffix loop is skipped, because register 3 already points
        // past the copies.
        ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
        // Rereads the old start and end. Register 4 keeps the old start for the call below. When
        // the start is below the end, register 5 steps from the start in 72-byte strides until it
        // reaches or passes the end; the loop only advances register 5.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(3) ? 1 : 0));
        bool noOldElements = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        if (!noOldElements)
        {
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 72));
            while (true)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(3) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 72));
            }
        }
        // A zero old start skips the call. Otherwise sub_003C0540 is called with the old start in
        // register 4, and register 2 is set to 72 again afterwards because the multiply below
        // needs it.
        bool noOldStorage = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(72));
        if (!noOldStorage)
        {
            ctx->SetU64(31, 0x001D7DB0u);
            sub_003C0540(ctx, ram);
            ctx->SetS32(2, (int)(72));
        }
        // The three words are written only after the old start has been read and passed on. +4
        // gets the new end, +0 the new storage, and +8 the new storage plus capacity times 72.
        // With capacity 6 and storage at 0x2000, +8 becomes 0x21B0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(17));
        {
            long ___mulrslt = (long)(int)ctx->GetS32(21) * (long)(int)ctx->GetS32(2);
            ctx->LO = (ulong)(int)___mulrslt;
            ctx->HI = (ulong)(int)(___mulrslt >> 32);
            ctx->SetS32(3, (int)___mulrslt);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(20));
        ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(20)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
    }
    // The epilogue restores the six saved registers and register 31 from the offsets the prologue
    // used, then releases the 192-byte frame.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
    ctx->SetS32(29, (int)(ctx->GetS32(29) + 192));
    // Control returns through the dispatcher, using the restored register 31 as the target.
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
