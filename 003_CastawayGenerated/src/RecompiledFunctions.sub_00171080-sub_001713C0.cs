/*
 * Implements two operations on an array header stored in emulated memory: the word at offset 0 is
 * the first element, offset 4 is the end of the used elements, and offset 8 is the end of the
 * storage. sub_00171080 inserts n copies of one 8-byte value at a given position. When enough room
 * is free it shifts elements within the storage; otherwise it copies everything into a new block.
 * sub_001713C0 grows the storage of a 16-byte-element array to at least a requested count and
 * keeps its contents. Both get new storage from sub_003C0748, pass a nonzero old begin to
 * sub_003C0540, and rewrite the header only after all copying ends.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 4 holds the header address, register 5 the insert position, register 6 the
        /// count n and register 7 the address of the value to insert. They are moved into registers
        /// 16, 18, 17 and 20 so they survive the calls below. The result is the updated header and
        /// element memory, not a register value.
        /// </summary>
        public static unsafe void sub_00171080(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the whole body is skipped, including the frame setup.
            if (RuntimeDispatcher.CheckEntry(0x00171080u, ctx, ram)) return;
            // Opens a 128-byte frame. Registers 16–21 are saved as full 128-bit values and
            // register 31 as 64 bits, at offsets that the restore code at L1 and L2 reads back, so
            // both sides must stay in step.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
            // Each callee-saved register is stored before it is overwritten with an argument copy.
            // Swapping such a pair would save the argument instead of the caller's value.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            // Free room in elements is (capacity end − end) >> 3, since each element is 8 bytes.
            // For example, end 0x1000 and capacity end 0x1020 give 4 free slots, so inserting n =
            // 5 sets register 2 to 1 and takes the reallocation path further down.
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(17) ? 1UL : 0UL);
            bool local_0x1714c_cond = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
            // Enough free room (free >= n) means the insert happens in place, without new storage.
            if (!local_0x1714c_cond)
            {
                // When n is zero nothing changes, and control jumps straight to the register
                // restore. Register 3 starts as the byte distance from the position to the old
                // end.
                bool local_0x17108_cond = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(8) - ctx->GetS32(18));
                if (local_0x17108_cond)
                {
                    goto L1_001716c0;
                }
                // Each LoadDoubleLeft/Right pair at address+7 and address moves one 8-byte word
                // whether or not it is 8-byte aligned. Here the value is copied to the stack slot
                // at offset 0 before any element moves, and later fills read that copy rather than
                // memory the moves may overwrite.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(20) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(20));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                // Register 3 becomes elemsAfter, the number of elements from the position to the
                // old end. The next test picks a case by comparing n with it.
                ctx->SetS32(3, ctx->GetS32(3) >> 3);
                ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(3) ? 1UL : 0UL);
                bool local_0x170e8_cond = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)ctx->GetU32(17) << 3);
                // Case n < elemsAfter: the last n elements move into the room past the end, the
                // rest shift back by n, then the gap is filled. Example with 5 elements, position
                // index 1 (elemsAfter 4) and n 2: indices 3–4 go to 5–6, indices 1–2 go to 3–4,
                // and indices 1–2 receive the value.
                if (!local_0x170e8_cond)
                {
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(8) - ctx->GetS32(2));
                    // Copies the last n elements, in order, from old end − n·8 into the room that
                    // starts at the old end.
                    bool sameSource = ctx->GetU64(2) == ctx->GetU64(8);
                    ctx->SetU64(3, ctx->GetU64(8) + ctx->GetU64(0));
                    if (!sameSource)
                    {
                        ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                        bool local_0x17524_cond;
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(3));
                            ctx->SetS32(2, ctx->GetS32(2) + 8);
                            local_0x17524_cond = !(ctx->GetU64(2) == ctx->GetU64(4));
                            ctx->SetS32(3, ctx->GetS32(3) + 8);
                        } while (local_0x17524_cond);
                    }
                    // The end field grows by n·8 before the backward shift. The shift itself works
                    // from the old end kept in register 8, not from the new field.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(8) - ctx->GetS32(5));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                    bool local_0x17150_cond = ctx->GetU64(3) == ctx->GetU64(18);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                    // Copies [position, old end − n·8) backward, with both cursors decremented
                    // first, so the block ends at the old end. Going backward means overlapping
                    // source elements are read before they are overwritten.
                    if (!local_0x17150_cond)
                    {
                        bool local_0x17164_cond;
                        do
                        {
                            ctx->SetS32(4, ctx->GetS32(4) + -8);
                            ctx->SetS32(3, ctx->GetS32(3) + -8);
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7u);
                            local_0x17164_cond = !(ctx->GetU64(3) == ctx->GetU64(18));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4));
                        } while (local_0x17164_cond);
                    }
                    // Fills [position, position + n·8) from the stack copy of the value. The
                    // equality test guards an empty range.
                    ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(18));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    bool emptyFill = ctx->GetU64(18) == ctx->GetU64(2);
                    ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
                    if (emptyFill)
                    {
                        goto L1_001716c0;
                    }
                    do
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(3));
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                    } while (!(ctx->GetU64(3) == ctx->GetU64(2)));
                    // Register 16 is restored here, and the jump goes to L2, which skips the
                    // second restore of register 16 at L1.
                    int skipToRestore = 1;
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
                    if (skipToRestore != 0)
                    {
                        goto L2_00171168;
                    }
                }
                // Case n >= elemsAfter: first n − elemsAfter copies of the value go past the old
                // end, then the elemsAfter old elements move after them, then the old range from
                // the position is overwritten. Example with 3 elements, position index 2 and n 3:
                // copies land at indices 3–4, the element at 2 moves to 5, and index 2 gets the
                // value.
                ctx->SetS32(2, ctx->GetS32(17) - ctx->GetS32(3));
                // Register 6 keeps elemsAfter·8 so the end field can be advanced once the moved
                // elements are in place.
                ctx->SetS32(6, (int)ctx->GetU32(3) << 3);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                bool fillTailEmpty = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                if (!fillTailEmpty)
                {
                    bool fillTailMore;
                    do
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(5) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(5));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 7u);
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4));
                        fillTailMore = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, ctx->GetS32(4) + 8);
                    } while (fillTailMore);
                }
                // The end field grows by the extra copies right after they are written, and again
                // by elemsAfter·8 after the move, so it always points just past the last element
                // written so far.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetS32(3, (int)ctx->GetU32(3) << 3);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                // When the position equals the old end, elemsAfter is 0: there is nothing to move,
                // and the overwrite loop below is also skipped.
                bool noMoveTail = ctx->GetU64(18) == ctx->GetU64(8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                if (!noMoveTail)
                {
                    ctx->SetU64(2, ctx->GetU64(8) + ctx->GetU64(0));
                    bool moveTailMore;
                    do
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(4));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(5));
                        ctx->SetS32(4, ctx->GetS32(4) + 8);
                        moveTailMore = !(ctx->GetU64(4) == ctx->GetU64(2));
                        ctx->SetS32(5, ctx->GetS32(5) + 8);
                    } while (moveTailMore);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
                bool emptyHead = ctx->GetU64(18) == ctx->GetU64(8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                if (emptyHead)
                {
                    goto L1_001716c0;
                }
                // Overwrites [position, old end) with the stack copy of the value.
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(3) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(3));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(4) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(4));
                    ctx->SetS32(4, ctx->GetS32(4) + 8);
                } while (!(ctx->GetU64(4) == ctx->GetU64(8)));
                int skipToRestoreAfterHead = 1;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
                if (skipToRestoreAfterHead != 0)
                {
                    goto L2_00171168;
                }
            }
            // Reallocation path: register 2 becomes the current size in elements, (old end −
            // begin) >> 3, and register 4 starts at 1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ctx->GetS32(8) - ctx->GetS32(2));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetS32(5, (int)ctx->GetU32(2) << 1);
            // The new capacity is max(size ? 2·size : 1, size + n). For example, size 3 with n 2
            // gives max(6, 5) = 6, size 3 with n 5 gives max(6, 8) = 8, and size 0 with n 3 gives
            // max(1, 3) = 3.
            ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(17));
            if (ctx->GetU64(2) != 0) {
                ctx->SetU64(4, ctx->GetU64(5));
            }
            ctx->SetU64(3, ctx->GetU64(6) < ctx->GetU64(4) ? 1UL : 0UL);
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            if (ctx->GetU64(3) == 0) {
                ctx->SetU64(2, ctx->GetU64(6));
            }
            bool allocEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            // The capacity in bytes is elements·8. Register 21 keeps it so the new capacity end
            // can be formed at the end.
            ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
            if (!allocEmpty)
            {
                // Registers 4–9 are the arguments for sub_003C0748: the byte size in register 4
                // and fixed values in 5–9. Register 31 is set to the return address, and the
                // address returned in register 2 is kept in register 19 as the new buffer.
                ctx->SetS32(5, 4915200);
                ctx->SetS32(8, 4915200);
                ctx->SetS32(5, ctx->GetS32(5) + -1984);
                ctx->SetS32(8, ctx->GetS32(8) + -1976);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(9, 209);
                ctx->SetU64(31, 0x1712A4u);
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003C0748(ctx, ram);
                // The constant condition always jumps past the zeroing below, so the zeroing runs
                // only when the byte size is zero.
                int local_0x1717c_cond = 1;
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                if (local_0x1717c_cond != 0) {
                    goto L0_0017122c;
                }
            }
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            // Copies the elements before the position, [begin, position), to the start of the new
            // buffer. Register 3 ends as the write cursor just past them.
            L0_0017122c:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));
            bool local_0x1720c_cond = ctx->GetU64(2) == ctx->GetU64(18);
            ctx->SetS32(5, (int)ctx->GetU32(17) << 3);
            if (!local_0x1720c_cond)
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                bool local_0x17234_cond;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(3));
                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                    local_0x17234_cond = !(ctx->GetU64(2) == ctx->GetU64(4));
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                } while (local_0x17234_cond);
            }
            // Writes n copies of the value, read directly through register 20. The old buffer is
            // not written anywhere on this path, so that read still sees the original value.
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            bool local_0x17248_cond = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            if (!local_0x17248_cond)
            {
                bool local_0x17260_cond;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(20) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(20));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(2) + 7u);
                    ctx->SetS32(6, ctx->GetS32(6) + -1);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(2));
                    local_0x17260_cond = !(ctx->GetU64(6) == ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                } while (local_0x17260_cond);
            }
            // Then copies [position, old end) after the inserted copies. Register 2 ends as the
            // new end, which is saved in register 17.
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(5));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            bool local_0x17278_cond = ctx->GetU64(5) == ctx->GetU64(3);
            if (local_0x17278_cond)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            else
            {
                bool local_0x17294_cond;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(5) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(5));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(2) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(2));
                    ctx->SetS32(5, ctx->GetS32(5) + 8);
                    local_0x17294_cond = !(ctx->GetU64(5) == ctx->GetU64(3));
                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                } while (local_0x17294_cond);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
            bool noOldElements = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!noOldElements)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                while (true)
                {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                }
            }
            // sub_003C0540 is called with the old begin in register 4, and only when that begin is
            // nonzero. Register 2, the new capacity end, is computed again after the call instead
            // of being kept across it.
            bool noOldStorage = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(21));
            if (!noOldStorage)
            {
                ctx->SetU64(31, 0x171388u);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(21));
            }
            // The header is rewritten last, in the order end, capacity end, then begin. Until here
            // the header still describes the old buffer.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(19));
            // L1 restores register 16. L2 is reached directly from the in-place paths, which
            // restore register 16 themselves; it restores the rest and pops the 128-byte frame.
            L1_001716c0:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            L2_00171168:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            // Hands the restored return address in register 31 to OnReturn before the C# method
            // returns.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Register 4 holds the header of an array of 16-byte elements, and register 5 holds the
        /// requested element count. Storage grows only when the current capacity is smaller than
        /// the request, and the elements keep their order.
        /// </summary>
        public static unsafe void sub_001713C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001713C0u, ctx, ram)) return;
            // Opens a 96-byte frame. Registers 16–20 and 31 are saved at offsets that the shared
            // restore at the end reads back.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Capacity in elements is (capacity end − begin) >> 4. For example, begin 0x2000 and
            // capacity end 0x2040 give 4: a request of 4 or fewer restores register 16 and returns
            // with the header unchanged, while a request of 6 continues.
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(19));
            ctx->SetS32(2, ctx->GetS32(2) >> 4);
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(5) ? 1UL : 0UL);
            bool local_0x171a8_cond = ctx->GetU64(2) == ctx->GetU64(0);
            if (local_0x171a8_cond)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            }
            else
            {
                bool local_0x1743c_cond = ctx->GetU64(5) == ctx->GetU64(0);
                // Register 18 keeps the old end, which bounds the copy loop and is compared again
                // in the scan below.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                if (!local_0x1743c_cond)
                {
                    // The byte size is count·16, kept in register 20 for the new capacity end. The
                    // arguments to sub_003C0748 match those in sub_00171080 except for the size,
                    // and the returned address becomes the new buffer in register 17.
                    ctx->SetS32(2, (int)ctx->GetU32(5) << 4);
                    ctx->SetS32(8, 4915200);
                    ctx->SetS32(5, 4915200);
                    ctx->SetS32(8, ctx->GetS32(8) + -1976);
                    ctx->SetS32(5, ctx->GetS32(5) + -1984);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(9, 209);
                    ctx->SetU64(31, 0x171430u);
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003C0748(ctx, ram);
                    int local_0x17474_cond = 1;
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    if (local_0x17474_cond != 0) {
                        goto L0_00171470;
                    }
                }
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                L0_00171470:
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                bool local_0x17454_cond = ctx->GetU64(2) == ctx->GetU64(18);
                ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
                // Copies each 16-byte element as four 32-bit words, passed through FPU registers 0
                // and 1, from [begin, old end) into the new buffer.
                if (!local_0x17454_cond)
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    bool local_0x1747c_cond;
                    do
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        ctx->SetS32(2, ctx->GetS32(2) + 16);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(1));
                        local_0x1747c_cond = !(ctx->GetU64(2) == ctx->GetU64(4));
                        ctx->SetS32(3, ctx->GetS32(3) + 16);
                    } while (local_0x1747c_cond);
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                bool local_0x1746c_cond = ctx->GetU64(2) == ctx->GetU64(0);
                if (local_0x1746c_cond)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                else
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 16);
                    bool moreToScan;
                    do
                    {
                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                        moreToScan = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + 16);
                    } while (moreToScan);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                // sub_003C0540 receives the old begin in register 4 and runs only when that begin
                // is nonzero. Either way, the end field is read afterward for the size
                // computation.
                bool local_0x1744c_cond = ctx->GetU64(4) == ctx->GetU64(0);
                if (local_0x1744c_cond)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                }
                else
                {
                    ctx->SetU64(31, 0x1714C4u);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                }
                // The new capacity end is new buffer + byte size. The old begin is read before the
                // begin field is overwritten, because the new end is new buffer + (old end − old
                // begin), rounded down to a multiple of 16 by the shift pair. For example, old
                // begin 0x2000, old end 0x2030 and new buffer 0x5000 give a new end of 0x5030.
                ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(20));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(17));
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                // Register 16 is restored on this path just as the early-exit branch restores it,
                // so both branches reach the shared restore below in the same state.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            // Hands the restored return address in register 31 to OnReturn after popping the
            // 96-byte frame.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
