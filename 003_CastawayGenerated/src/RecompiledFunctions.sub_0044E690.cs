/*
 * Inserts a given number of copies of one 32-bit word at a position inside a growable array of
 * 4-byte elements. The array's descriptor, pointed to by r4, holds three pointers: start of
 * storage at +0, end of used elements at +4 and end of storage at +8. The position arrives in r5,
 * the count in r6 and a pointer to the word in r7. When the spare room fits the count, elements
 * are shifted and filled in place; otherwise a larger block comes from sub_003C0748, the old
 * contents and the new copies are laid into it, the old block is passed to sub_003C0540, and the
 * descriptor is rewritten. Words are moved with left/right load and store pairs, so element
 * addresses need not be 4-byte aligned.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0044E690(CpuContext* ctx, byte* ram)
    {
        // Skips the whole body when RuntimeDispatcher.CheckEntry returns true for this address,
        // before any register or guest memory is changed.
        if (RuntimeDispatcher.CheckEntry(0x0044E690u, ctx, ram)) return;

        // Opens a 128-byte frame. r16–r21 are saved as full 128-bit registers and restored at
        // exit, since they hold the descriptor, count, position, value pointer, new start and byte
        // size across the calls below. sp+0..3 later holds a copy of the inserted word.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        // Each of r16, r17, r18 and r20 is overwritten only after its old value has been saved
        // just above, so these interleaved lines must keep that order.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Spare room in elements is (end of storage − end of used) >> 2; for example, 40 free
        // bytes give 10. The in-place path is taken only when the count is not larger than that.
        ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(17) ? 1 : 0));
        bool notEnoughCapacity = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        if (!notEnoughCapacity)
        {
            bool countIsZero = ctx->GetU64(17) == ctx->GetU64(0);
            // r3 gets the bytes from the position to the end of used elements. With a count of
            // zero the in-place path does nothing further.
            ctx->SetS32(3, ctx->GetS32(8) - ctx->GetS32(18));
            if (!countIsZero)
            {
                // Copies the inserted word to sp+0 before any element moves, so the fills below
                // use the saved value even if r7 pointed at an element that gets shifted.
                Ps2Memory.LoadWordLeft(ctx, ram, 2, ctx->GetU32(20) + 3u);
                Ps2Memory.LoadWordRight(ctx, ram, 2, ctx->GetU32(20));
                Ps2Memory.StoreWordLeft(ctx, ram, 2, ctx->GetU32(29) + 3u);
                Ps2Memory.StoreWordRight(ctx, ram, 2, ctx->GetU32(29));
                // r3 becomes the number of elements after the position, and the branch below
                // splits on whether the count is smaller than that tail.
                ctx->SetS32(3, ctx->GetS32(3) >> 2);
                ctx->SetU64(2, (ulong)(ctx->GetU64(17) < ctx->GetU64(3) ? 1 : 0));
                bool countNotBelowTail = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)ctx->GetU32(17) << 2);
                // Count smaller than the tail, for example tail 5 and count 2: the last 2 elements
                // are copied past the old end, the end pointer grows by 8 bytes, the other 3 move
                // up by 2 slots, and then the 2 slots at the position receive the word.
                if (!countNotBelowTail)
                {
                    // r5 keeps count×4 bytes. r2 starts at old end − r5, and the loop copies
                    // forward up to the old end into the space just after it.
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(8) - ctx->GetS32(2));
                    bool moveRangeEmpty = ctx->GetU64(2) == ctx->GetU64(8);
                    ctx->SetU64(3, ctx->GetU64(8) + ctx->GetU64(0));
                    if (!moveRangeEmpty)
                    {
                        ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                        bool moreToMove;
                        do
                        {
                            Ps2Memory.LoadWordLeft(ctx, ram, 7, ctx->GetU32(2) + 3u);
                            Ps2Memory.LoadWordRight(ctx, ram, 7, ctx->GetU32(2));
                            Ps2Memory.StoreWordLeft(ctx, ram, 7, ctx->GetU32(3) + 3u);
                            Ps2Memory.StoreWordRight(ctx, ram, 7, ctx->GetU32(3));
                            ctx->SetS32(2, ctx->GetS32(2) + 4);
                            moreToMove = !(ctx->GetU64(2) == ctx->GetU64(4));
                            ctx->SetS32(3, ctx->GetS32(3) + 4);
                        } while (moreToMove);
                    }

                    // Publishes the new end, old end + count×4, before the backward move. r4 and
                    // r3 then walk down from the old end and from old end − count×4.
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(8) - ctx->GetS32(5));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                    bool backwardRangeEmpty = ctx->GetU64(3) == ctx->GetU64(18);
                    Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                    if (!backwardRangeEmpty)
                    {
                        bool moreBackward;
                        // Copies back to front so that overlapping source words are read before
                        // they are overwritten. The loop stops after the element at the position
                        // has moved.
                        do
                        {
                            ctx->SetS32(4, ctx->GetS32(4) + -4);
                            ctx->SetS32(3, ctx->GetS32(3) + -4);
                            Ps2Memory.LoadWordLeft(ctx, ram, 2, ctx->GetU32(3) + 3u);
                            Ps2Memory.LoadWordRight(ctx, ram, 2, ctx->GetU32(3));
                            Ps2Memory.StoreWordLeft(ctx, ram, 2, ctx->GetU32(4) + 3u);
                            moreBackward = !(ctx->GetU64(3) == ctx->GetU64(18));
                            Ps2Memory.StoreWordRight(ctx, ram, 2, ctx->GetU32(4));
                        } while (moreBackward);
                    }

                    // Fills count slots from the position with the word saved at sp+0, stopping at
                    // position + count×4.
                    ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(18));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    bool fillRangeEmpty = ctx->GetU64(18) == ctx->GetU64(2);
                    ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!fillRangeEmpty)
                    {
                        do
                        {
                            Ps2Memory.LoadWordLeft(ctx, ram, 9, ctx->GetU32(4) + 3u);
                            Ps2Memory.LoadWordRight(ctx, ram, 9, ctx->GetU32(4));
                            Ps2Memory.StoreWordLeft(ctx, ram, 9, ctx->GetU32(3) + 3u);
                            Ps2Memory.StoreWordRight(ctx, ram, 9, ctx->GetU32(3));
                            ctx->SetS32(3, ctx->GetS32(3) + 4);
                        } while (!(ctx->GetU64(3) == ctx->GetU64(2)));
                    }
                }
                else
                {
                    // Count at least the tail, for example tail 2 and count 4: 2 extra copies go
                    // at the old end first, the 2 tail elements are copied after them, and finally
                    // the 2 old tail slots are overwritten with the word, giving 4 new elements at
                    // the position.
                    ctx->SetS32(2, ctx->GetS32(17) - ctx->GetS32(3));
                    // r6 keeps the tail in bytes for the second end-pointer update, while r3 keeps
                    // the extra count for the first update.
                    ctx->SetS32(6, (int)ctx->GetU32(3) << 2);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    bool extraFillEmpty = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                    // When the count equals the tail, the extra count is zero and this loop is
                    // skipped.
                    if (!extraFillEmpty)
                    {
                        bool moreExtraFill;
                        do
                        {
                            Ps2Memory.LoadWordLeft(ctx, ram, 7, ctx->GetU32(5) + 3u);
                            Ps2Memory.LoadWordRight(ctx, ram, 7, ctx->GetU32(5));
                            Ps2Memory.StoreWordLeft(ctx, ram, 7, ctx->GetU32(4) + 3u);
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            Ps2Memory.StoreWordRight(ctx, ram, 7, ctx->GetU32(4));
                            moreExtraFill = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(4, ctx->GetS32(4) + 4);
                        } while (moreExtraFill);
                    }

                    // The end pointer advances by the extra copies. r5 starts at that new end as
                    // the destination for copying the words from the position up to the old end in
                    // r8.
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    bool tailEmpty = ctx->GetU64(18) == ctx->GetU64(8);
                    Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                    if (!tailEmpty)
                    {
                        ctx->SetU64(2, ctx->GetU64(8) + ctx->GetU64(0));
                        bool moreTail;
                        do
                        {
                            Ps2Memory.LoadWordLeft(ctx, ram, 3, ctx->GetU32(4) + 3u);
                            Ps2Memory.LoadWordRight(ctx, ram, 3, ctx->GetU32(4));
                            Ps2Memory.StoreWordLeft(ctx, ram, 3, ctx->GetU32(5) + 3u);
                            Ps2Memory.StoreWordRight(ctx, ram, 3, ctx->GetU32(5));
                            ctx->SetS32(4, ctx->GetS32(4) + 4);
                            moreTail = !(ctx->GetU64(4) == ctx->GetU64(2));
                            ctx->SetS32(5, ctx->GetS32(5) + 4);
                        } while (moreTail);
                    }

                    // The end pointer advances again by the tail bytes, making the total growth
                    // count×4.
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
                    bool tailRangeEmpty = ctx->GetU64(18) == ctx->GetU64(8);
                    Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                    // Overwrites the slots from the position to the old end with the saved word;
                    // this is skipped when the position equals the old end.
                    if (!tailRangeEmpty)
                    {
                        do
                        {
                            Ps2Memory.LoadWordLeft(ctx, ram, 11, ctx->GetU32(3) + 3u);
                            Ps2Memory.LoadWordRight(ctx, ram, 11, ctx->GetU32(3));
                            Ps2Memory.StoreWordLeft(ctx, ram, 11, ctx->GetU32(4) + 3u);
                            Ps2Memory.StoreWordRight(ctx, ram, 11, ctx->GetU32(4));
                            ctx->SetS32(4, ctx->GetS32(4) + 4);
                        } while (!(ctx->GetU64(4) == ctx->GetU64(8)));
                    }
                }
            }
        }
        else
        {
            // Reallocation path. Size is (end − start) >> 2. The new length is twice the size, or
            // 1 when the size is 0, raised to size + count if that is larger. For example, size 3
            // and count 2 give max(6, 5) = 6; size 0 and count 3 give max(1, 3) = 3.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ctx->GetS32(8) - ctx->GetS32(2));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetS32(5, (int)ctx->GetU32(2) << 1);
            ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(17));
            if (ctx->GetU64(2) != 0ul) ctx->SetU64(4, ctx->GetU64(5));
            // These comparisons act on unsigned 64-bit register values.
            ctx->SetU64(3, (ulong)(ctx->GetU64(6) < ctx->GetU64(4) ? 1 : 0));
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            if (ctx->GetU64(3) == 0ul) ctx->SetU64(2, ctx->GetU64(6));
            bool newLengthZero = ctx->GetU64(2) == ctx->GetU64(0);
            // r2 becomes the new length in bytes. A zero length skips the call and leaves the new
            // start and byte size at zero.
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            if (!newLengthZero)
            {
                // Calls sub_003C0748 with the byte size in r4 and fixed arguments in r5–r9, with
                // r31 set to the guest return address. Its result in r2 becomes the new start in
                // r19, and r21 keeps the byte size for the new end of storage.
                ctx->SetS32(5, 5242880);
                ctx->SetS32(8, 5242880);
                ctx->SetS32(5, ctx->GetS32(5) + 18544);
                ctx->SetS32(8, ctx->GetS32(8) + 18552);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(9, 209);
                ctx->SetU64(31, 4516020ul);
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003C0748(ctx, ram);
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            }

            // Copies the old elements before the position into the new block; r3 ends just past
            // them.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));
            bool prefixEmpty = ctx->GetU64(2) == ctx->GetU64(18);
            ctx->SetS32(5, (int)ctx->GetU32(17) << 2);
            if (!prefixEmpty)
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                bool morePrefix;
                do
                {
                    Ps2Memory.LoadWordLeft(ctx, ram, 7, ctx->GetU32(2) + 3u);
                    Ps2Memory.LoadWordRight(ctx, ram, 7, ctx->GetU32(2));
                    Ps2Memory.StoreWordLeft(ctx, ram, 7, ctx->GetU32(3) + 3u);
                    Ps2Memory.StoreWordRight(ctx, ram, 7, ctx->GetU32(3));
                    ctx->SetS32(2, ctx->GetS32(2) + 4);
                    morePrefix = !(ctx->GetU64(2) == ctx->GetU64(4));
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                } while (morePrefix);
            }

            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            bool fillCountZero = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            // Writes count copies of the word, read through r7 on every pass. The old block is
            // untouched at this point, so the word read there keeps its original content.
            if (!fillCountZero)
            {
                bool moreFill;
                do
                {
                    Ps2Memory.LoadWordLeft(ctx, ram, 11, ctx->GetU32(20) + 3u);
                    Ps2Memory.LoadWordRight(ctx, ram, 11, ctx->GetU32(20));
                    Ps2Memory.StoreWordLeft(ctx, ram, 11, ctx->GetU32(2) + 3u);
                    ctx->SetS32(6, ctx->GetS32(6) + -1);
                    Ps2Memory.StoreWordRight(ctx, ram, 11, ctx->GetU32(2));
                    moreFill = !(ctx->GetU64(6) == ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + 4);
                } while (moreFill);
            }

            // r2 is the first slot after the new copies, and the elements from the position to the
            // old end are copied there. When the position equals the old end, only the old start
            // is loaded into r3.
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(5));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            if (ctx->GetU64(5) == ctx->GetU64(3))
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
            }
            else
            {
                bool moreSuffix;
                do
                {
                    Ps2Memory.LoadWordLeft(ctx, ram, 9, ctx->GetU32(5) + 3u);
                    Ps2Memory.LoadWordRight(ctx, ram, 9, ctx->GetU32(5));
                    Ps2Memory.StoreWordLeft(ctx, ram, 9, ctx->GetU32(2) + 3u);
                    Ps2Memory.StoreWordRight(ctx, ram, 9, ctx->GetU32(2));
                    ctx->SetS32(5, ctx->GetS32(5) + 4);
                    moreSuffix = !(ctx->GetU64(5) == ctx->GetU64(3));
                    ctx->SetS32(2, ctx->GetS32(2) + 4);
                } while (moreSuffix);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
            }

            // r17 now holds the new end of used elements, past the copied suffix.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
            // Walks r3 from the old start toward the old end in 4-byte steps without reading or
            // writing memory; only r4, the old start, is used afterwards.
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
            bool noOldElements = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!noOldElements)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
            }

            // r2 is new start + byte size, the new end of storage. A non-null old start is handed
            // to sub_003C0540 in r4, and r2 is computed again after that call because the call may
            // change it.
            bool oldStorageNull = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(21));
            if (!oldStorageNull)
            {
                ctx->SetU64(31, 4516248ul);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(21));
            }

            // Rewrites the descriptor: end of used elements, end of storage, then start.
            Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(17));
            Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
            Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(19));
        }

        // Restores the saved registers and the return address, pops the frame, and hands the
        // return address to RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }
}
