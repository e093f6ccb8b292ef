/*
 * Inserts n copies of one 32-byte element into a contiguous array at a given position, and grows
 * the array's buffer when its spare capacity cannot hold them. On entry, register 4 holds the
 * address of a descriptor (begin at +0, end at +4, capacity end at +8), register 5 the insertion
 * position, register 6 the count n, and register 7 the source element. When enough spare slots
 * exist, elements are shifted in place: the tail is moved into unused slots, the rest is moved up,
 * and the gap is filled from a copy of the element kept on the stack. Otherwise a new buffer is
 * obtained from sub_003C0748 and filled with the prefix, the n copies and the suffix. The old
 * buffer is then passed to sub_003C0540, and the descriptor is updated last. Registers 16–21 and
 * 31 are saved in a 144-byte frame and restored through labels L1 and L2 before control returns
 * via RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_0044E9D0(CpuContext* ctx, byte* ram)
        {
            // If the dispatcher reports that it handled this entry address, the function returns
            // before touching the stack or any register.
            if (RuntimeDispatcher.CheckEntry(0x0044E9D0u, ctx, ram)) return;
            // Opens a 144-byte frame. Bytes 0–31 hold the stack copy of the element, 32 holds the
            // saved return address, and 48–143 hold the six saved 128-bit registers 16 through 21.
            ctx->SetS32(29, ctx->GetS32(29) + -144);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), (ctx->GetVec(16)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), (ctx->GetVec(17)));
            // Register 16 keeps the source element address for the whole call. The saves are
            // interleaved with these moves, but each of registers 16–19 is stored before it is
            // overwritten.
            ctx->SetU64(16, (ctx->GetU64(7) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), (ctx->GetVec(18)));
            // Register 17 holds the insert count n for the rest of the function; every later byte
            // count for the new elements is derived from it by shifting left 5.
            ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), (ctx->GetVec(19)));
            // Register 18 holds the descriptor address; its three words are read and rewritten at
            // several points below.
            ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), (ctx->GetVec(20)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), (ctx->GetVec(21)));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), (ctx->GetU64(31)));
            // Spare slots = (capacity end - end) >> 5, since each element is 32 bytes; for
            // example, a difference of 96 bytes gives 3 free slots.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8u)));
            ctx->SetS32(2, ((int)ctx->GetU32(2) + (int)-(int)ctx->GetU32(3)));
            ctx->SetS32(2, (int)ctx->GetU32(2) >> (int)5);
            // The unsigned compare leaves 1 in register 2 when spare slots < n, which selects the
            // reallocation path that starts after the in-place block.
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(17)) ? 1 : 0));
            bool needsRealloc = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 19 keeps the insertion position; every range below is measured against it.
            ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
            if (!(needsRealloc))
            {
                // With enough room, n == 0 means nothing moves, so the function goes straight to
                // the epilogue at L1 without writing memory.
                bool isEmpty = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetU64(8, (ctx->GetU64(29) + ctx->GetU64(0)));
                if (isEmpty) goto L1;
                // Copies the element at register 16 into sp+0..31 field by field: words at 0, 4
                // and 8, bytes at 12 and 13, two bytes at 14–15 in the loop, then words at 16, 20,
                // 24 and 28. Every later in-place write reads from this stack copy, so a source
                // element inside the array keeps its value while slots move.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
                ctx->SetS32(5, (int)(ctx->GetU32(29) + 14));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u)));
                ctx->SetS32(6, 1);
                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 12u)));
                ctx->SetS32(4, (int)(ctx->GetU32(16) + 14));
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 13u)));
                ctx->SetS32(9, (int)(ctx->GetU32(16) + 16));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (ctx->GetFpuBits(1)));
                ctx->SetS32(7, -1);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), (ctx->GetFpuBits(2)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), (ctx->GetFpuBits(0)));
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 12u), (byte)(ctx->GetU32(3)));
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 13u), (byte)(ctx->GetU32(2)));
                bool moreBytes1;
                // The byte counter starts at 1 and the loop stops once it reaches -1 (register 7),
                // so exactly two bytes are copied, from offsets 14 and 15.
                do
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4))));
                    ctx->SetS32(6, (int)(ctx->GetU32(6) + -1));
                    ctx->SetS32(4, (int)(ctx->GetU32(4) + 1));
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(5)), (byte)(ctx->GetU32(2)));
                    moreBytes1 = !(ctx->GetU64(6) == ctx->GetU64(7));
                    ctx->SetS32(5, (int)(ctx->GetU32(5) + 1));
                } while (moreBytes1);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16u)));
                ctx->SetS32(4, (int)(ctx->GetU32(8) + 16));
                // Register 11 takes the current end (the old end). Register 2 becomes elemsAfter =
                // (end - pos) >> 5, the number of elements at or after the insertion position.
                ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(8) + 16u), (ctx->GetFpuBits(0)));
                ctx->SetS32(2, ((int)ctx->GetU32(11) + (int)-(int)ctx->GetU32(19)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + 4u)));
                ctx->SetS32(2, (int)ctx->GetU32(2) >> (int)5);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28u)));
                // Register 3 is 1 when n < elemsAfter, meaning the existing elements past the
                // position alone can fill the n new slots at the end.
                ctx->SetU64(3, (ulong)((ctx->GetU64(17) < ctx->GetU64(2)) ? 1 : 0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4u), (ctx->GetFpuBits(1)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + 8u)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8u), (ctx->GetFpuBits(0)));
                bool noShift = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(8) + 28u), (ctx->GetU32(5)));
                if (!(noShift))
                {
                    // Case n < elemsAfter. Register 12 = n*32 bytes, and register 6 starts at
                    // oldEnd - n*32, so the loop copies the last n elements into the unused slots
                    // beginning at oldEnd. Example: slots 0..4 with pos at slot 1 and n = 2; slots
                    // 3 and 4 are copied to 5 and 6.
                    ctx->SetS32(2, (int)ctx->GetU32(17) << (int)5);
                    ctx->SetU64(4, (ctx->GetU64(11) + ctx->GetU64(0)));
                    ctx->SetS32(6, ((int)ctx->GetU32(11) + (int)-(int)ctx->GetU32(2)));
                    // Equal only when n*32 is 0, in which case there is nothing to copy past the
                    // end.
                    bool noMove1 = ctx->GetU64(6) == ctx->GetU64(11);
                    ctx->SetU64(12, (ctx->GetU64(2) + ctx->GetU64(0)));
                    if (!(noMove1))
                    {
                        // Register 9 = -1 is the stop value of the two-byte inner loop, and
                        // register 10 is the source stop address (old end).
                        ctx->SetS32(9, -1);
                        ctx->SetU64(10, (ctx->GetU64(11) + ctx->GetU64(0)));
                        bool moreEntries1;
                        do
                        {
                            // Copies one 32-byte element in the same field order as the stack
                            // copy. Register 6 is the source and register 4 the destination; each
                            // advances by 32 per element.
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
                            ctx->SetS32(7, (int)(ctx->GetU32(4) + 14));
                            ctx->SetS32(8, 1);
                            ctx->SetS32(5, (int)(ctx->GetU32(6) + 14));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), (ctx->GetFpuBits(1)));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 4u)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4u), (ctx->GetFpuBits(0)));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 8u)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8u), (ctx->GetFpuBits(1)));
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(6) + 12u)));
                            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 12u), (byte)(ctx->GetU32(2)));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(6) + 13u)));
                            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 13u), (byte)(ctx->GetU32(3)));
                            bool moreBytes2;
                            do
                            {
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(5))));
                                ctx->SetS32(8, (int)(ctx->GetU32(8) + -1));
                                ctx->SetS32(5, (int)(ctx->GetU32(5) + 1));
                                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(7)), (byte)(ctx->GetU32(2)));
                                moreBytes2 = !(ctx->GetU64(8) == ctx->GetU64(9));
                                ctx->SetS32(7, (int)(ctx->GetU32(7) + 1));
                            } while (moreBytes2);
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 16u)));
                            ctx->SetS32(2, (int)(ctx->GetU32(6) + 16));
                            ctx->SetS32(3, (int)(ctx->GetU32(4) + 16));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 16u), (ctx->GetFpuBits(1)));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4u)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4u), (ctx->GetFpuBits(0)));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8u)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8u), (ctx->GetFpuBits(1)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 28u)));
                            ctx->SetS32(6, (int)(ctx->GetU32(6) + 32));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 28u), (ctx->GetU32(2)));
                            moreEntries1 = !(ctx->GetU64(6) == ctx->GetU64(10));
                            ctx->SetS32(4, (int)(ctx->GetU32(4) + 32));
                        } while (moreEntries1);
                    }
                    // Stores end + n*32 as the new end. Register 3 = oldEnd - n*32 marks the end
                    // of the block [pos, oldEnd - n*32) that still has to shift up.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));
                    ctx->SetU64(4, (ctx->GetU64(11) + ctx->GetU64(0)));
                    ctx->SetS32(3, ((int)ctx->GetU32(11) + (int)-(int)ctx->GetU32(12)));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) + (int)ctx->GetU32(12)));
                    // When pos already equals oldEnd - n*32, that block is empty and the backward
                    // move is skipped.
                    bool noBackCopy = ctx->GetU64(3) == ctx->GetU64(19);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4u), (ctx->GetU32(2)));
                    if (!(noBackCopy))
                    {
                        bool moreBackCopy;
                        do
                        {
                            // Moves the block up by n*32 bytes, walking from its high end down, so
                            // each slot is read before the overlapping destination overwrites it.
                            // In the example, slot 2 goes to 4 and then slot 1 to 3. Each element
                            // moves as four unaligned doubleword load/store pairs.
                            ctx->SetS32(4, (int)(ctx->GetU32(4) + -32));
                            ctx->SetS32(3, (int)(ctx->GetU32(3) + -32));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(3) + 7u));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(3)));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(3) + 15u));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(3) + 8u));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(3) + 23u));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(3) + 16u));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(3) + 31u));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(3) + 24u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(4) + 7u));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(4)));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(4) + 15u));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (ctx->GetU32(4) + 8u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(4) + 23u));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(4) + 16u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(4) + 31u));
                            // The loop ends when the source pointer has stepped back to the
                            // insertion position.
                            moreBackCopy = !(ctx->GetU64(3) == ctx->GetU64(19));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(4) + 24u));
                        } while (moreBackCopy);
                    }
                    // The fill range is [pos, pos + n*32). Register 4 stays on the stack copy
                    // while register 3 walks the slots; in the example, slots 1 and 2 receive the
                    // value.
                    ctx->SetS32(2, (int)(ctx->GetU32(12) + ctx->GetU32(19)));
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    bool noInsertCopy = ctx->GetU64(19) == ctx->GetU64(2);
                    ctx->SetU64(3, (ctx->GetU64(19) + ctx->GetU64(0)));
                    if (noInsertCopy) goto L1;
                    bool moreInsertCopy;
                    do
                    {
                        // Copies the 32 bytes of the stack element into the slot at register 3
                        // through registers 8, 5, 6 and 7. Register 4 is never advanced, so every
                        // slot gets identical bytes.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(4) + 7u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ctx->GetU32(4)));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(4) + 15u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(4) + 8u));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(4) + 23u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(4) + 16u));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(4) + 31u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(4) + 24u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(3) + 7u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(3)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(3) + 15u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (ctx->GetU32(3) + 8u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(3) + 23u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(3) + 16u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(3) + 31u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(3) + 24u));
                        ctx->SetS32(3, (int)(ctx->GetU32(3) + 32));
                        moreInsertCopy = !(ctx->GetU64(3) == ctx->GetU64(2));
                        // Register 16 is reloaded from its save slot on every pass; the copy
                        // itself uses only registers 3 and 4.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
                    } while (moreInsertCopy);
                    // The flag is always 1, so control jumps to L2 once register 17 is restored
                    // here; L1 would only restore registers 16 and 17 again.
                    int insertDone = 1;
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
                    if ((int)(insertDone) != 0) goto L2;
                }
                // Case n >= elemsAfter; register 2 still holds elemsAfter. Register 13 = n -
                // elemsAfter copies go into unused slots starting at oldEnd, and register 14 =
                // elemsAfter*32. Example: slots 0..4 with pos at slot 3 and n = 4; elemsAfter = 2,
                // so two copies go to slots 5 and 6.
                ctx->SetS32(6, ((int)ctx->GetU32(17) + (int)-(int)ctx->GetU32(2)));
                ctx->SetS32(14, (int)ctx->GetU32(2) << (int)5);
                ctx->SetU64(13, (ctx->GetU64(6) + ctx->GetU64(0)));
                ctx->SetU64(7, (ctx->GetU64(29) + ctx->GetU64(0)));
                bool noSplitCopy = ctx->GetU64(13) == ctx->GetU64(0);
                ctx->SetU64(4, (ctx->GetU64(11) + ctx->GetU64(0)));
                // Skipped when n equals elemsAfter, because no copies then land beyond the old
                // end.
                if (!(noSplitCopy))
                {
                    // Register 7 stays fixed at sp and register 10 = sp+16 supplies words 20 and
                    // 24, so each new slot gets the stack copy.
                    ctx->SetS32(10, (int)(ctx->GetU32(29) + 16));
                    ctx->SetS32(12, -1);
                    bool moreEntries2;
                    do
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7))));
                        ctx->SetS32(6, (int)(ctx->GetU32(6) + -1));
                        ctx->SetS32(8, (int)(ctx->GetU32(4) + 14));
                        ctx->SetS32(9, 1);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), (ctx->GetFpuBits(0)));
                        ctx->SetS32(5, (int)(ctx->GetU32(7) + 14));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 4u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4u), (ctx->GetFpuBits(0)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 8u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8u), (ctx->GetFpuBits(1)));
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7) + 12u)));
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 12u), (byte)(ctx->GetU32(2)));
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7) + 13u)));
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 13u), (byte)(ctx->GetU32(3)));
                        bool moreBytes3;
                        do
                        {
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(5))));
                            ctx->SetS32(9, (int)(ctx->GetU32(9) + -1));
                            ctx->SetS32(5, (int)(ctx->GetU32(5) + 1));
                            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(8)), (byte)(ctx->GetU32(2)));
                            moreBytes3 = !(ctx->GetU64(9) == ctx->GetU64(12));
                            ctx->SetS32(8, (int)(ctx->GetU32(8) + 1));
                        } while (moreBytes3);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 16u)));
                        ctx->SetS32(3, (int)(ctx->GetU32(4) + 16));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 16u), (ctx->GetFpuBits(1)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(10) + 4u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4u), (ctx->GetFpuBits(0)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(10) + 8u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8u), (ctx->GetFpuBits(1)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 28u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 28u), (ctx->GetU32(2)));
                        // Register 6 counts down from n - elemsAfter and the loop stops at zero.
                        moreEntries2 = !(ctx->GetU64(6) == ctx->GetU64(0));
                        ctx->SetS32(4, (int)(ctx->GetU32(4) + 32));
                    } while (moreEntries2);
                }
                // Stores end + (n - elemsAfter)*32. That new end, in register 5, becomes the
                // destination for relocating [pos, oldEnd); in the example, slots 3 and 4 move to
                // 7 and 8.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));
                ctx->SetS32(3, (int)ctx->GetU32(13) << (int)5);
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)(ctx->GetU32(2) + ctx->GetU32(3)));
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                // When pos equals oldEnd, no existing elements follow the position and the
                // relocation is skipped.
                bool noMove2 = ctx->GetU64(19) == ctx->GetU64(11);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4u), (ctx->GetU32(2)));
                if (!(noMove2))
                {
                    // Forward copy. The destination starts at or beyond oldEnd and the source ends
                    // at oldEnd, so the two ranges do not overlap.
                    ctx->SetS32(9, -1);
                    ctx->SetU64(10, (ctx->GetU64(11) + ctx->GetU64(0)));
                    bool moreEntries3;
                    do
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4))));
                        ctx->SetS32(7, (int)(ctx->GetU32(5) + 14));
                        ctx->SetS32(8, 1);
                        ctx->SetS32(6, (int)(ctx->GetU32(4) + 14));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5)), (ctx->GetFpuBits(1)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4u), (ctx->GetFpuBits(0)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 8u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 8u), (ctx->GetFpuBits(1)));
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 12u)));
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(5) + 12u), (byte)(ctx->GetU32(2)));
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 13u)));
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(5) + 13u), (byte)(ctx->GetU32(3)));
                        bool moreBytes4;
                        do
                        {
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(6))));
                            ctx->SetS32(8, (int)(ctx->GetU32(8) + -1));
                            ctx->SetS32(6, (int)(ctx->GetU32(6) + 1));
                            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(7)), (byte)(ctx->GetU32(2)));
                            moreBytes4 = !(ctx->GetU64(8) == ctx->GetU64(9));
                            ctx->SetS32(7, (int)(ctx->GetU32(7) + 1));
                        } while (moreBytes4);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 16u)));
                        ctx->SetS32(2, (int)(ctx->GetU32(4) + 16));
                        ctx->SetS32(3, (int)(ctx->GetU32(5) + 16));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 16u), (ctx->GetFpuBits(1)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4u), (ctx->GetFpuBits(0)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8u), (ctx->GetFpuBits(1)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 28u)));
                        ctx->SetS32(4, (int)(ctx->GetU32(4) + 32));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 28u), (ctx->GetU32(2)));
                        moreEntries3 = !(ctx->GetU64(4) == ctx->GetU64(10));
                        ctx->SetS32(5, (int)(ctx->GetU32(5) + 32));
                    } while (moreEntries3);
                }
                // Advances the stored end by elemsAfter*32 more, giving oldEnd + n*32 in total. In
                // the example, that is slot 9.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(3, (ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)(ctx->GetU32(2) + ctx->GetU32(14)));
                // Overwrites the original slots [pos, oldEnd) with the stack copy, which in the
                // example are slots 3 and 4. When pos equals oldEnd there is nothing to fill, and
                // the function exits through L1.
                bool noTailCopy = ctx->GetU64(19) == ctx->GetU64(11);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4u), (ctx->GetU32(2)));
                if (noTailCopy) goto L1;
                bool moreTailCopy;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(4) + 7u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ctx->GetU32(4)));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(4) + 15u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(4) + 8u));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(4) + 23u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(4) + 16u));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(4) + 31u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(4) + 24u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(3) + 7u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(3)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(3) + 15u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(3) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(3) + 23u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, (ctx->GetU32(3) + 16u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(3) + 31u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(3) + 24u));
                    ctx->SetS32(3, (int)(ctx->GetU32(3) + 32));
                    moreTailCopy = !(ctx->GetU64(3) == ctx->GetU64(11));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
                } while (moreTailCopy);
                // The flag is always 1, so control jumps to L2 once register 17 is restored.
                int tailDone = 1;
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
                if ((int)(tailDone) != 0) goto L2;
            }
            // Reallocation path; register 3 still holds the end read at entry. Register 2 becomes
            // size = (end - begin) >> 5, register 5 = 2*size, and register 6 = size + n.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ((int)ctx->GetU32(3) + (int)-(int)ctx->GetU32(2)));
            ctx->SetS32(2, (int)ctx->GetU32(2) >> (int)5);
            ctx->SetS32(5, (int)ctx->GetU32(2) << (int)1);
            ctx->SetS32(6, (int)(ctx->GetU32(2) + ctx->GetU32(17)));
            // Register 4 stays 1 when size is 0; otherwise it becomes 2*size.
            if (ctx->GetU64(2) != 0ul) ctx->SetU64(4, (ctx->GetU64(5)));
            ctx->SetU64(3, (ulong)((ctx->GetU64(6) < ctx->GetU64(4)) ? 1 : 0));
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
            // New capacity = max(that value, size + n). Examples: size 3 and n 1 give 6; size 3
            // and n 5 give 8; size 0 and n 2 give 2.
            if (ctx->GetU64(3) == 0ul) ctx->SetU64(2, (ctx->GetU64(6)));
            bool noAlloc = ctx->GetU64(2) == ctx->GetU64(0);
            // Converts the new capacity from elements to bytes by multiplying by 32.
            ctx->SetS32(2, (int)ctx->GetU32(2) << (int)5);
            if (!(noAlloc))
            {
                // Sets up the call to sub_003C0748. Register 4 is the byte size, registers 5 and 8
                // are constants formed as 5242880 plus an offset, registers 6 and 7 are zero, and
                // register 9 is 209. Register 31 receives the return address before the call.
                ctx->SetS32(5, 5242880);
                ctx->SetS32(8, 5242880);
                ctx->SetS32(5, (int)(ctx->GetU32(5) + 18544));
                ctx->SetS32(8, (int)(ctx->GetU32(8) + 18552));
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(9, 209);
                ctx->SetU64(31, 4517428ul);
                // Register 21 keeps the byte size, and register 20 takes the pointer returned in
                // register 2, so register 20 + register 21 later gives the new capacity end.
                ctx->SetU64(21, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_003C0748(ctx, ram);
                int allocated = 1;
                ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
                // The flag is always 1, so control skips the zeroing below and continues at L0.
                if ((int)(allocated) != 0) goto L0;
            }
            // Reached only when the new capacity is 0; the new buffer pointer and its byte size
            // are then both zero.
            ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(21, (ctx->GetU64(0) + ctx->GetU64(0)));
            L0: ;
            // Copies the prefix [begin, pos) to the start of the new buffer, with register 5 as
            // the destination; the loop stops when the source reaches pos.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
            bool noPrefixCopy = ctx->GetU64(4) == ctx->GetU64(19);
            // Register 12 = n*32 is used after the fill to locate where the suffix starts in the
            // new buffer.
            ctx->SetS32(12, (int)ctx->GetU32(17) << (int)5);
            if (!(noPrefixCopy))
            {
                ctx->SetS32(9, -1);
                ctx->SetU64(10, (ctx->GetU64(19) + ctx->GetU64(0)));
                bool moreEntries4;
                do
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4))));
                    ctx->SetS32(7, (int)(ctx->GetU32(5) + 14));
                    ctx->SetS32(8, 1);
                    ctx->SetS32(6, (int)(ctx->GetU32(4) + 14));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5)), (ctx->GetFpuBits(1)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4u)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4u), (ctx->GetFpuBits(0)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 8u)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 8u), (ctx->GetFpuBits(1)));
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 12u)));
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(5) + 12u), (byte)(ctx->GetU32(2)));
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 13u)));
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(5) + 13u), (byte)(ctx->GetU32(3)));
                    bool moreBytes5;
                    do
                    {
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(6))));
                        ctx->SetS32(8, (int)(ctx->GetU32(8) + -1));
                        ctx->SetS32(6, (int)(ctx->GetU32(6) + 1));
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(7)), (byte)(ctx->GetU32(2)));
                        moreBytes5 = !(ctx->GetU64(8) == ctx->GetU64(9));
                        ctx->SetS32(7, (int)(ctx->GetU32(7) + 1));
                    } while (moreBytes5);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 16u)));
                    ctx->SetS32(2, (int)(ctx->GetU32(4) + 16));
                    ctx->SetS32(3, (int)(ctx->GetU32(5) + 16));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 16u), (ctx->GetFpuBits(1)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4u)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4u), (ctx->GetFpuBits(0)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8u)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8u), (ctx->GetFpuBits(1)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 28u)));
                    ctx->SetS32(4, (int)(ctx->GetU32(4) + 32));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 28u), (ctx->GetU32(2)));
                    moreEntries4 = !(ctx->GetU64(4) == ctx->GetU64(10));
                    ctx->SetS32(5, (int)(ctx->GetU32(5) + 32));
                } while (moreEntries4);
            }
            // Register 11 marks where the n new elements begin in the new buffer, just past the
            // copied prefix.
            ctx->SetU64(11, (ctx->GetU64(5) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
            bool noInsert = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetU64(4, (ctx->GetU64(11) + ctx->GetU64(0)));
            if (!(noInsert))
            {
                // Fills n slots directly from the element at register 16 rather than from a stack
                // copy. The old buffer is only read on this path, so the source bytes stay the
                // same for every copy.
                ctx->SetS32(9, (int)(ctx->GetU32(16) + 16));
                ctx->SetS32(10, -1);
                bool moreEntries5;
                do
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
                    ctx->SetS32(6, (int)(ctx->GetU32(6) + -1));
                    ctx->SetS32(7, (int)(ctx->GetU32(4) + 14));
                    ctx->SetS32(8, 1);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), (ctx->GetFpuBits(0)));
                    ctx->SetS32(5, (int)(ctx->GetU32(16) + 14));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4u), (ctx->GetFpuBits(0)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8u), (ctx->GetFpuBits(1)));
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 12u)));
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 12u), (byte)(ctx->GetU32(2)));
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 13u)));
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 13u), (byte)(ctx->GetU32(3)));
                    bool moreBytes6;
                    do
                    {
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(5))));
                        ctx->SetS32(8, (int)(ctx->GetU32(8) + -1));
                        ctx->SetS32(5, (int)(ctx->GetU32(5) + 1));
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(7)), (byte)(ctx->GetU32(2)));
                        moreBytes6 = !(ctx->GetU64(8) == ctx->GetU64(10));
                        ctx->SetS32(7, (int)(ctx->GetU32(7) + 1));
                    } while (moreBytes6);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16u)));
                    ctx->SetS32(3, (int)(ctx->GetU32(4) + 16));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 16u), (ctx->GetFpuBits(1)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + 4u)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4u), (ctx->GetFpuBits(0)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + 8u)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8u), (ctx->GetFpuBits(1)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28u)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 28u), (ctx->GetU32(2)));
                    // Register 6 counts down from n; the loop ends when it reaches zero.
                    moreEntries5 = !(ctx->GetU64(6) == ctx->GetU64(0));
                    ctx->SetS32(4, (int)(ctx->GetU32(4) + 32));
                } while (moreEntries5);
            }
            // Copies the suffix [pos, old end) to newBuffer + prefix + n*32. Register 4 finishes
            // one past the last copied slot, which is the new end.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            bool noSuffixCopy = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(4, (int)(ctx->GetU32(11) + ctx->GetU32(12)));
            if (!(noSuffixCopy))
            {
                ctx->SetU64(10, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(9, -1);
                bool moreEntries6;
                do
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
                    ctx->SetS32(7, (int)(ctx->GetU32(4) + 14));
                    ctx->SetS32(8, 1);
                    ctx->SetS32(6, (int)(ctx->GetU32(5) + 14));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), (ctx->GetFpuBits(1)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4u)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4u), (ctx->GetFpuBits(0)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8u)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8u), (ctx->GetFpuBits(1)));
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(5) + 12u)));
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 12u), (byte)(ctx->GetU32(2)));
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(5) + 13u)));
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 13u), (byte)(ctx->GetU32(3)));
                    bool moreBytes7;
                    do
                    {
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(6))));
                        ctx->SetS32(8, (int)(ctx->GetU32(8) + -1));
                        ctx->SetS32(6, (int)(ctx->GetU32(6) + 1));
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(7)), (byte)(ctx->GetU32(2)));
                        moreBytes7 = !(ctx->GetU64(8) == ctx->GetU64(9));
                        ctx->SetS32(7, (int)(ctx->GetU32(7) + 1));
                    } while (moreBytes7);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 16u)));
                    ctx->SetS32(2, (int)(ctx->GetU32(5) + 16));
                    ctx->SetS32(3, (int)(ctx->GetU32(4) + 16));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 16u), (ctx->GetFpuBits(1)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4u)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4u), (ctx->GetFpuBits(0)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8u)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8u), (ctx->GetFpuBits(1)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 28u)));
                    ctx->SetS32(5, (int)(ctx->GetU32(5) + 32));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 28u), (ctx->GetU32(2)));
                    moreEntries6 = !(ctx->GetU64(5) == ctx->GetU64(10));
                    ctx->SetS32(4, (int)(ctx->GetU32(4) + 32));
                } while (moreEntries6);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            // Register 16 now holds the new end, since its role as source pointer is finished.
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
            bool noDestroy = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
            // When begin < end, register 3 steps from begin + 32 in 32-byte strides until it
            // reaches or passes end; this loop reads and writes no memory.
            if (!(noDestroy))
            {
                ctx->SetS32(3, (int)(ctx->GetU32(3) + 32));
                while (true)
                {
                    ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, (int)(ctx->GetU32(3) + 32));
                }
            }
            // The old buffer is handed to sub_003C0540 only when begin is nonzero, with register 4
            // still holding the old begin as the argument. The capacity end (register 20 +
            // register 21) is recomputed after that call.
            bool noOldBuffer = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(ctx->GetU32(20) + ctx->GetU32(21)));
            if (!(noOldBuffer))
            {
                ctx->SetU64(31, 4517984ul);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, (int)(ctx->GetU32(20) + ctx->GetU32(21)));
            }
            // The new end, capacity end and begin are written only after every copy and the
            // release, so until then the descriptor still describes the old buffer.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4u), (ctx->GetU32(16)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 8u), (ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)), (ctx->GetU32(20)));
            // L1 restores registers 16 and 17. Paths that already restored both of them jump past
            // it to L2.
            L1: ;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
            L2: ;
            // Restores registers 18–21 and the return address, pops the 144-byte frame, and passes
            // the restored return address to the dispatcher.
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetS32(29, (int)(ctx->GetU32(29) + 144));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); }
    }
}
