/*
 * Inserts a count of copies of an 8-byte value at a position inside a growable array whose header
 * at register 4 holds three 32-bit addresses: begin at +0, finish at +4 and end of capacity at +8.
 * Register 5 gives the position, register 6 the count and register 7 the address of the value.
 * When spare capacity covers the count, elements are shifted in place using one of two strategies
 * chosen by how many elements follow the position. Otherwise a larger buffer comes from
 * sub_003C0748, the old contents and the copies are laid out in it, the old buffer goes to
 * sub_003C0540, and the header is rewritten. Registers 16–21 and 31 are saved on a 128-byte stack
 * frame and restored before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments are moved into registers that survive calls: header into 16, position into 18,
        /// count into 17 and value address into 20.
        /// </summary>
        public static unsafe void sub_001D1390(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it handled this entry, the method returns before
            // touching the stack or the header.
            if (RuntimeDispatcher.CheckEntry(0x001D1390, ctx, ram)) return;
            // The 128-byte frame holds the saved registers at offsets 16–127, and offset 0 later
            // holds a private copy of the value.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(17));
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(18));
            ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(20));
            ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
            // Register 8 keeps the old finish address, which later steps use as a loop bound.
            ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8))));
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(8)));
            // Spare capacity in elements is (capacity end − finish) / 8; for example, 0x40 spare
            // bytes give 8 elements.
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            // The comparison is unsigned, so a new buffer is needed exactly when the spare
            // elements are fewer than the count.
            ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(17)) ? 1u : 0u);
            bool needsRealloc = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(20, (ctx->GetU64(7) + ctx->GetU64(0)));
            if (!needsRealloc)
            {
                // A count of zero skips all copying, and the header is left unchanged.
                bool fbc000c = ctx->GetU64(17) == ctx->GetU64(0);
                // Register 3 holds the byte distance from the position to finish, which becomes
                // the number of elements after the position once it is shifted.
                ctx->SetS32(3, (ctx->GetS32(8) - ctx->GetS32(18)));
                if (!(fbc000c))
                {
                    // The value is copied to the stack before any element moves, so the fills
                    // below use its original contents even if register 20 points into the shifted
                    // region.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(20) + 7));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(20)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 7));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29)));
                    ctx->SetS32(3, ctx->GetS32(3) >> 3);
                    // The strategy is picked by comparing the count with the elements after the
                    // position; for example, with 5 elements after it, a count of 2 takes the
                    // first branch and a count of 7 takes the second.
                    ctx->SetU64(2, (ctx->GetU64(17) < ctx->GetU64(3)) ? 1u : 0u);
                    bool fbc0284 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(ctx->GetU32(17) << 3));
                    if (!(fbc0284))
                    {
                        // Register 5 keeps the count in bytes for the later finish update and fill
                        // bound.
                        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(3, (ctx->GetU64(8) + ctx->GetU64(0)));
                        // The last count elements, [finish − count·8, finish), are copied into the
                        // uninitialised slots just past finish.
                        ctx->SetS32(2, (ctx->GetS32(8) - ctx->GetS32(2)));
                        bool fbc0290 = ctx->GetU64(2) == ctx->GetU64(8);
                        if (!(fbc0290))
                        {
                            ctx->SetU64(4, (ctx->GetU64(8) + ctx->GetU64(0)));
                            bool fbc02a8;
                            do
                            {
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(2) + 7));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(2)));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(3) + 7));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(3)));
                                ctx->SetS32(2, (ctx->GetS32(2) + 8));
                                fbc02a8 = ctx->GetU64(2) == ctx->GetU64(4);
                                ctx->SetS32(3, (ctx->GetS32(3) + 8));
                            } while (!(fbc02a8));
                        }
                        // Finish advances by the count before the backward move, and the header is
                        // written immediately.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4))));
                        ctx->SetU64(4, (ctx->GetU64(8) + ctx->GetU64(0)));
                        // Register 3 starts at old finish − count·8, the end of the range that
                        // still has to move up.
                        ctx->SetS32(3, (ctx->GetS32(8) - ctx->GetS32(5)));
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5)));
                        bool fbc02c8 = ctx->GetU64(3) == ctx->GetU64(18);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4), ctx->GetU32(2));
                        if (!(fbc02c8))
                        {
                            // This copies backwards, because the destination overlaps the source
                            // at a higher address and a forward copy would overwrite elements
                            // before reading them.
                            bool fbc02dc;
                            do
                            {
                                ctx->SetS32(4, (ctx->GetS32(4) + -8));
                                ctx->SetS32(3, (ctx->GetS32(3) + -8));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(3) + 7));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(3)));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(4) + 7));
                                fbc02dc = ctx->GetU64(3) == ctx->GetU64(18);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(4)));
                            } while (!(fbc02dc));
                        }
                        // The vacated range [position, position + count) is filled from the stack
                        // copy. For example, with 6 elements, the position at index 1 and a count
                        // of 2, elements 4–5 go to slots 6–7, elements 1–3 go to slots 3–5, and
                        // slots 1–2 receive the value.
                        ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(18)));
                        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                        bool fbc02e4 = ctx->GetU64(18) == ctx->GetU64(2);
                        ctx->SetU64(3, (ctx->GetU64(18) + ctx->GetU64(0)));
                        if (!(fbc02e4))
                        {
                            do
                            {
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (ctx->GetU32(4) + 7));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 9, (ctx->GetU32(4)));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (ctx->GetU32(3) + 7));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 9, (ctx->GetU32(3)));
                                ctx->SetS32(3, (ctx->GetS32(3) + 8));
                            } while (!(ctx->GetU64(3) == ctx->GetU64(2)));
                        }
                    }
                    else
                    {
                        // The second branch first writes count − elements-after copies of the
                        // value past finish, using register 2 as a down-counter.
                        ctx->SetS32(2, (ctx->GetS32(17) - ctx->GetS32(3)));
                        ctx->SetS32(6, (int)(ctx->GetU32(3) << 3));
                        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                        bool fbc0304 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetU64(4, (ctx->GetU64(8) + ctx->GetU64(0)));
                        if (!(fbc0304))
                        {
                            bool fbc0318;
                            do
                            {
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(5) + 7));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(5)));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(4) + 7));
                                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(4)));
                                fbc0318 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(4, (ctx->GetS32(4) + 8));
                            } while (!(fbc0318));
                        }
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4))));
                        // Finish advances by those extra copies, so the moved elements land after
                        // them.
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 3));
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                        bool fbc0338 = ctx->GetU64(18) == ctx->GetU64(8);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4), ctx->GetU32(2));
                        // Elements [position, old finish) are copied forward to start at the new
                        // finish; the copy is skipped when the position equals old finish.
                        if (!(fbc0338))
                        {
                            ctx->SetU64(2, (ctx->GetU64(8) + ctx->GetU64(0)));
                            bool fbc034c;
                            do
                            {
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx->GetU32(4) + 7));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ctx->GetU32(4)));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(5) + 7));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(5)));
                                ctx->SetS32(4, (ctx->GetS32(4) + 8));
                                fbc034c = ctx->GetU64(4) == ctx->GetU64(2);
                                ctx->SetS32(5, (ctx->GetS32(5) + 8));
                            } while (!(fbc034c));
                        }
                        // Finish advances again by the number of moved elements, for a total
                        // advance of count·8 bytes.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4))));
                        ctx->SetU64(3, (ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(6)));
                        bool fbc0360 = ctx->GetU64(18) == ctx->GetU64(8);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4), ctx->GetU32(2));
                        // The old range [position, old finish) is overwritten with the value. For
                        // example, with 2 elements after the position and a count of 5, 3 copies
                        // go past finish, then the 2 moved elements, and then 2 copies in place: 5
                        // copies in all.
                        if (!(fbc0360))
                        {
                            do
                            {
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 11, (ctx->GetU32(3) + 7));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 11, (ctx->GetU32(3)));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 11, (ctx->GetU32(4) + 7));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 11, (ctx->GetU32(4)));
                                ctx->SetS32(4, (ctx->GetS32(4) + 8));
                            } while (!(ctx->GetU64(4) == ctx->GetU64(8)));
                        }
                    }
                }
            }
            else
            {
                // The growth path starts from the current size in elements, (finish − begin) / 8.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
                ctx->SetS32(4, 1);
                ctx->SetS32(2, (ctx->GetS32(8) - ctx->GetS32(2)));
                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                // The base for the new length is 1 for an empty array and twice the size
                // otherwise.
                ctx->SetS32(5, (int)(ctx->GetU32(2) << 1));
                ctx->SetS32(6, (ctx->GetS32(2) + ctx->GetS32(17)));
                if (ctx->GetU64(2) != 0)
                {
                    ctx->SetU64(4, (ctx->GetU64(5) + ctx->GetU64(0)));
                }
                // The new length is the larger of that base and size + count. For example, with
                // size 3 and count 1, max(6, 4) = 6; with size 0 and count 5, max(1, 5) = 5.
                ctx->SetU64(3, (ctx->GetU64(6) < ctx->GetU64(4)) ? 1u : 0u);
                ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
                if (ctx->GetU64(3) == 0)
                {
                    ctx->SetU64(2, (ctx->GetU64(6) + ctx->GetU64(0)));
                }
                // A zero length skips the allocation and leaves the new buffer address and byte
                // length at 0.
                bool fbc00b0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                if (!(fbc00b0))
                {
                    // The allocation call receives the byte length in register 4, two addresses
                    // built from 4915200 plus fixed offsets in registers 5 and 8, zeros in 6 and
                    // 7, and 209 in 9. Register 31 holds the return address.
                    ctx->SetS32(5, 4915200);
                    ctx->SetS32(8, 4915200);
                    ctx->SetS32(5, (ctx->GetS32(5) + 19088));
                    ctx->SetS32(8, (ctx->GetS32(8) + 19096));
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(9, 209);
                    ctx->SetU64(31, 0x001D15B4ul);
                    ctx->SetU64(21, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_003C0748(ctx, ram);
                    // The returned buffer address is kept in register 19 and the byte length in
                    // register 21, because both survive the later release call.
                    ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
                }
                else
                {
                    ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(21, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
                // The prefix [begin, position) is copied to the start of the new buffer. Register
                // 3 ends just past it.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
                ctx->SetU64(3, (ctx->GetU64(19) + ctx->GetU64(0)));
                bool fbc012c = ctx->GetU64(2) == ctx->GetU64(18);
                ctx->SetS32(5, (int)(ctx->GetU32(17) << 3));
                if (!(fbc012c))
                {
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    bool fbc0140;
                    do
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(2) + 7));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(2)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(3) + 7));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(3)));
                        ctx->SetS32(2, (ctx->GetS32(2) + 8));
                        fbc0140 = ctx->GetU64(2) == ctx->GetU64(4);
                        ctx->SetS32(3, (ctx->GetS32(3) + 8));
                    } while (!(fbc0140));
                }
                // The copies of the value are written right after the prefix. They read from
                // register 20's address because the old buffer has not been modified at this
                // point.
                ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
                bool fbc0158 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
                if (!(fbc0158))
                {
                    bool fbc016c;
                    do
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 11, (ctx->GetU32(20) + 7));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 11, (ctx->GetU32(20)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 11, (ctx->GetU32(2) + 7));
                        ctx->SetS32(6, (ctx->GetS32(6) + -1));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 11, (ctx->GetU32(2)));
                        fbc016c = ctx->GetU64(6) == ctx->GetU64(0);
                        ctx->SetS32(2, (ctx->GetS32(2) + 8));
                    } while (!(fbc016c));
                }
                // Register 2 points just past the copied values, where the suffix goes.
                ctx->SetS32(2, (ctx->GetS32(4) + ctx->GetS32(5)));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4))));
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                // The suffix [position, old finish) is copied; it is empty when the position
                // equals old finish.
                bool fbc0188 = ctx->GetU64(5) == ctx->GetU64(3);
                if (!(fbc0188))
                {
                    bool fbc019c;
                    do
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (ctx->GetU32(5) + 7));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (ctx->GetU32(5)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (ctx->GetU32(2) + 7));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (ctx->GetU32(2)));
                        ctx->SetS32(5, (ctx->GetS32(5) + 8));
                        fbc019c = ctx->GetU64(5) == ctx->GetU64(3);
                        ctx->SetS32(2, (ctx->GetS32(2) + 8));
                    } while (!(fbc019c));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
                }
                else
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
                }
                // Register 17 now holds the new finish, the end of the suffix copy.
                ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4))));
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1u : 0u);
                bool fbc01e0 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 4 keeps the old begin as the argument for the release call.
                ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
                if (!(fbc01e0))
                {
                    bool fbc01f0;
                    do
                    {
                        ctx->SetS32(3, (ctx->GetS32(3) + 8));
                        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1u : 0u);
                        fbc01f0 = ctx->GetU64(2) == ctx->GetU64(0);
                    } while (!(fbc01f0));
                }
                // The old buffer is released only when its begin address is nonzero, so an array
                // that never had storage makes no release call.
                bool fbc0200 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, (ctx->GetS32(19) + ctx->GetS32(21)));
                if (!(fbc0200))
                {
                    ctx->SetU64(31, 0x001D1698ul);
                    sub_003C0540(ctx, ram);
                    // The end of capacity (new buffer + byte length) is recomputed because the
                    // call can overwrite register 2.
                    ctx->SetS32(2, (ctx->GetS32(19) + ctx->GetS32(21)));
                }
                // The header fields are written last, so the array keeps its old buffer until the
                // new one is fully populated.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4), ctx->GetU32(17));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(19));
            }
            // Saved registers are restored in the reverse layout of the prologue, and the frame is
            // released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)));
            ctx->SetS32(29, (ctx->GetS32(29) + 128));
            // Control is handed to the dispatcher with the restored return address from register
            // 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
