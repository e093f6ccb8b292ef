/*
 * Inserts a count of copies of one 8-byte element at a given position in a growable array whose
 * header in emulated RAM holds begin, end and capacity-end pointers at offsets 0, 4 and 8. The
 * arguments arrive in registers 4 to 7: the header address, the insert position, the count and a
 * pointer to the value. They are kept in callee-saved registers 16 to 20 for the whole body. When
 * the free capacity holds the count, elements are shifted in place and the gap is filled from a
 * stack copy of the value. Otherwise a larger buffer is obtained from sub_001249B0, the three
 * parts are copied into it, and the old buffer is passed to sub_003C0540. Every exit after the
 * entry check passes through L1, which restores the saved registers and the stack pointer before
 * returning through the dispatcher.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes its arguments from ctx registers and keeps all lasting results in guest memory:
        /// the array's elements and its three header words.
        /// </summary>
        public static unsafe void sub_0044F098(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true for this guest address, the body is skipped
            // entirely, so no frame is built and nothing needs restoring.
            if (RuntimeDispatcher.CheckEntry(0x0044F098, ctx, ram)) return;
            // Reserves a 128-byte frame. Offsets 32 to 127 hold registers 16 to 21 as 128-bit
            // values, offset 16 holds the return address, and offsets 0 to 7 hold the temporary
            // copy of the inserted value.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, (uint)(((uint)ctx->GetS32(29)) + 112), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(((uint)ctx->GetS32(29)) + 96), ctx->GetVec(17));
            // Register 16 keeps the header address, 17 the count, 18 the insert position and 20
            // the value pointer; the interleaving of these copies with the saves does not change
            // the result.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(((uint)ctx->GetS32(29)) + 80), ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(((uint)ctx->GetS32(29)) + 48), ctx->GetVec(20));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(((uint)ctx->GetS32(29)) + 64), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)(((uint)ctx->GetS32(29)) + 32), ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetS32(29)) + 16), ctx->GetU64(31));
            // Register 8 keeps the old end pointer for the rest of the function; capacity end
            // minus end, shifted right by 3, is the number of free 8-byte slots.
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetS32(16)) + 4)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetS32(16)) + 8)));
            ctx->SetS32(2, 0 + (ctx->GetS32(2) - ctx->GetS32(8)));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            // Unsigned compare: a nonzero result means the free slots cannot hold the count, which
            // selects the reallocation path that follows this block.
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(17) ? 1UL : 0UL);
            bool switchTaken_988 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetU64(20, 0 + (ctx->GetU64(7) + ctx->GetU64(0)));
            if (!switchTaken_988)
            {
                // In-place path. A zero count returns with nothing changed; register 3 takes the
                // byte distance from the position to the old end.
                bool switchTaken_1448 = !((ctx->GetU64(17) == ctx->GetU64(0)));
                ctx->SetS32(3, ctx->GetS32(8) - ctx->GetS32(18));
                if (!switchTaken_1448)
                {
                    goto L1;
                }

                // The value is copied to the stack slot before any element moves, so a value
                // pointer into the array still yields the original value after shifting. Each
                // left/right load and store pair moves one 8-byte element without requiring either
                // address to be 8-aligned.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(((uint)ctx->GetS32(20)) + 7));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((uint)ctx->GetS32(20)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(((uint)ctx->GetS32(29)) + 7));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((uint)ctx->GetS32(29)));
                // Register 3 becomes the number of elements after the position. When the count is
                // smaller, the branch below runs; otherwise the code after it handles a count that
                // reaches or passes the old end.
                ctx->SetS32(3, ctx->GetS32(3) >> 3);
                ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(3) ? 1UL : 0UL);
                bool switchTaken_2492 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ((int)ctx->GetU32(17)) << 3);
                if (!switchTaken_2492)
                {
                    // Count below the tail: first the last count elements are copied past the old
                    // end. Example: 5 elements after the position and a count of 2 copy the final
                    // 2 into the two new slots.
                    ctx->SetU64(5, 0 + (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(2, ctx->GetS32(8) - ctx->GetS32(2));
                    // This copy loop is skipped only when the count shifted left by 3 is zero.
                    bool switchTaken_2704 = ctx->GetU64(2) == ctx->GetU64(8);
                    ctx->SetU64(3, 0 + (ctx->GetU64(8) + ctx->GetU64(0)));
                    if (!switchTaken_2704)
                    {
                        ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                        bool switchTaken_3048;
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(((uint)ctx->GetS32(2)) + 7));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)((uint)ctx->GetS32(2)));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(((uint)ctx->GetS32(3)) + 7));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)((uint)ctx->GetS32(3)));
                            ctx->SetS32(2, ctx->GetS32(2) + 8);
                            switchTaken_3048 = !((ctx->GetU64(2) == ctx->GetU64(4)));
                            ctx->SetS32(3, ctx->GetS32(3) + 8);
                        }
                        while (switchTaken_3048);
                    }
                    // End is advanced by the count in bytes and stored. Register 3 starts at old
                    // end minus count and register 4 at the old end, ready for a backward copy.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetS32(16)) + 4)));
                    ctx->SetU64(4, 0 + (ctx->GetU64(8) + ctx->GetU64(0)));
                    ctx->SetS32(3, ctx->GetS32(8) - ctx->GetS32(5));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                    bool switchTaken_43 = ctx->GetU64(3) == ctx->GetU64(18);
                    Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetS32(16)) + 4), (uint)ctx->GetS32(2));
                    if (!switchTaken_43)
                    {
                        // Copies the remaining tail elements from high addresses to low, so the
                        // overlapping source and destination never clobber unread elements; in the
                        // example, 3 elements move up by 2 slots.
                        bool switchTaken_118;
                        do
                        {
                            ctx->SetS32(4, 0 + (ctx->GetS32(4) + -8));
                            ctx->SetS32(3, 0 + (ctx->GetS32(3) + -8));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(((uint)ctx->GetS32(3)) + 7));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((uint)ctx->GetS32(3)));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(((uint)ctx->GetS32(4)) + 7));
                            switchTaken_118 = !((ctx->GetU64(3) == ctx->GetU64(18)));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((uint)ctx->GetS32(4)));
                        }
                        while (switchTaken_118);
                    }
                    // Fills count slots starting at the position with the stack copy, stopping
                    // when register 3 reaches position plus count bytes.
                    ctx->SetS32(2, (int)(((uint)ctx->GetS32(5)) + (uint)ctx->GetS32(18)));
                    ctx->SetU64(4, 0 + (ctx->GetU64(29) + ctx->GetU64(0)));
                    bool switchTaken_191 = ctx->GetU64(18) == ctx->GetU64(2);
                    ctx->SetU64(3, 0 + (ctx->GetU64(18) + ctx->GetU64(0)));
                    if (switchTaken_191)
                    {
                        goto L1;
                    }

                    do
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(((uint)ctx->GetS32(4)) + 7));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)((uint)ctx->GetS32(4)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(((uint)ctx->GetS32(3)) + 7));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)((uint)ctx->GetS32(3)));
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                    }
                    while (!((ctx->GetU64(3) == ctx->GetU64(2))));
                    goto L1;
                }

                // Count at or above the tail: register 2 is the count minus the tail elements and
                // register 6 is the tail in bytes. Example: a count of 4 with 3 elements after the
                // position gives 1 extra copy appended at the old end.
                ctx->SetS32(2, (int)(((uint)ctx->GetS32(17)) - (uint)ctx->GetS32(3)));
                ctx->SetS32(6, ((int)ctx->GetU32(3)) << 3);
                ctx->SetU64(3, 0 + (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(5, 0 + (ctx->GetU64(29) + ctx->GetU64(0)));
                bool switchTaken_1290 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(4, 0 + (ctx->GetU64(8) + ctx->GetU64(0)));
                if (!switchTaken_1290)
                {
                    bool switchTaken_1764;
                    do
                    {
                        // Writes the extra copies from the stack into the slots from the old end
                        // upward, counting register 2 down to zero.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(((uint)ctx->GetS32(5)) + 7));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)((uint)ctx->GetS32(5)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(((uint)ctx->GetS32(4)) + 7));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)((uint)ctx->GetS32(4)));
                        switchTaken_1764 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                        ctx->SetS32(4, ctx->GetS32(4) + 8);
                    }
                    while (switchTaken_1764);
                }
                // End moves up by the extra copies and is stored before the tail is moved, because
                // the tail's destination starts at that new end.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetS32(16)) + 4)));
                ctx->SetS32(3, ((int)ctx->GetU32(3)) << 3);
                ctx->SetU64(4, 0 + (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetU64(5, 0 + (ctx->GetU64(2) + ctx->GetU64(0)));
                bool switchTaken_2260 = ctx->GetU64(18) == ctx->GetU64(8);
                Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetS32(16)) + 4), (uint)ctx->GetS32(2));
                if (!switchTaken_2260)
                {
                    ctx->SetU64(2, 0 + (ctx->GetU64(8) + ctx->GetU64(0)));
                    bool switchTaken_2556;
                    do
                    {
                        // Moves the old tail, from the position to the old end, to just past the
                        // extra copies. The destination begins at or past the old end, so the
                        // forward copy never overwrites unread source.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(((uint)ctx->GetS32(4)) + 7));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)((uint)ctx->GetS32(4)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(((uint)ctx->GetS32(5)) + 7));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)((uint)ctx->GetS32(5)));
                        ctx->SetS32(4, ctx->GetS32(4) + 8);
                        switchTaken_2556 = !((ctx->GetU64(4) == ctx->GetU64(2)));
                        ctx->SetS32(5, ctx->GetS32(5) + 8);
                    }
                    while (switchTaken_2556);
                }
                // End advances again by the tail size, giving the old end plus count elements in
                // total; in the example, 1 plus 3 equals the count of 4.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetS32(16)) + 4)));
                ctx->SetU64(3, 0 + (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(4, 0 + (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
                bool switchTaken_2608 = ctx->GetU64(18) == ctx->GetU64(8);
                Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetS32(16)) + 4), (uint)ctx->GetS32(2));
                if (switchTaken_2608)
                {
                    goto L1;
                }

                // Overwrites the tail's original slots, from the position up to the old end, with
                // the stack copy; this is skipped when the position equals the old end.
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 11, (uint)(((uint)ctx->GetS32(3)) + 7));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 11, (uint)((uint)ctx->GetS32(3)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 11, (uint)(((uint)ctx->GetS32(4)) + 7));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 11, (uint)((uint)ctx->GetS32(4)));
                    ctx->SetS32(4, ctx->GetS32(4) + 8);
                }
                while (!((ctx->GetU64(4) == ctx->GetU64(8))));
                goto L1;
            }

            // Reallocation path. The new capacity in elements is twice the current size, or 1 for
            // an empty array, raised to size plus count when that is larger. Example: size 3 and
            // count 1 give max(6, 4) = 6; size 3 and count 10 give 13.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16)));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, 0 + (ctx->GetS32(8) - ctx->GetS32(2)));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetS32(5, ((int)ctx->GetU32(2)) << 1);
            ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(17));
            if (ctx->GetU64(2) != 0ul)
            {
                ctx->SetU64(4, 0 + (ctx->GetU64(5)));
            }

            // The unsigned compare keeps the doubled size unless size plus count exceeds it.
            ctx->SetU64(3, ctx->GetU64(6) < ctx->GetU64(4) ? 1UL : 0UL);
            ctx->SetU64(2, 0 + (ctx->GetU64(4) + ctx->GetU64(0)));
            if (ctx->GetU64(3) == 0ul)
            {
                ctx->SetU64(2, 0 + (ctx->GetU64(6)));
            }

            bool switchTaken_418 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            // The element count becomes bytes before either branch, so register 21 ends up holding
            // the buffer size in bytes.
            ctx->SetS32(2, ((int)ctx->GetU32(2)) << 3);
            if (switchTaken_418)
            {
                // sub_001249B0 receives the address 12 bytes into the header, the byte size, 4 and
                // 0 in registers 4 to 7. Its register 2 result becomes the new buffer start in
                // register 19.
                ctx->SetS32(4, ctx->GetS32(16) + 12);
                ctx->SetU64(5, 0 + (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(6, 4);
                ctx->SetU64(7, 0 + (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0044F2ACUL);
                ctx->SetU64(21, 0 + (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_001249B0(ctx, ram);
                ctx->SetU64(19, 0 + (ctx->GetU64(2) + ctx->GetU64(0)));
                goto L0;
            }

            // A zero capacity leaves both the new buffer and its size at zero without a call.
            ctx->SetU64(19, 0 + (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(21, 0 + (ctx->GetU64(0) + ctx->GetU64(0)));
        L0:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16)));
            ctx->SetU64(3, 0 + (ctx->GetU64(19) + ctx->GetU64(0)));
            bool switchTaken_683 = ctx->GetU64(2) == ctx->GetU64(18);
            ctx->SetS32(5, ((int)ctx->GetU32(17)) << 3);
            if (!switchTaken_683)
            {
                ctx->SetU64(4, 0 + (ctx->GetU64(18) + ctx->GetU64(0)));
                bool switchTaken_1053;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(((uint)ctx->GetS32(2)) + 7));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)((uint)ctx->GetS32(2)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(((uint)ctx->GetS32(3)) + 7));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)((uint)ctx->GetS32(3)));
                    ctx->SetS32(2, 0 + (ctx->GetS32(2) + 8));
                    switchTaken_1053 = !((ctx->GetU64(2) == ctx->GetU64(4)));
                    ctx->SetS32(3, 0 + (ctx->GetS32(3) + 8));
                }
                while (switchTaken_1053);
            }

            // Writes count copies read directly through the value pointer. No stack copy is needed
            // here because the old buffer is untouched until it is released.
            ctx->SetU64(4, 0 + (ctx->GetU64(3) + ctx->GetU64(0)));
            ctx->SetU64(6, 0 + (ctx->GetU64(17) + ctx->GetU64(0)));
            bool switchTaken_1561 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetU64(2, 0 + (ctx->GetU64(4) + ctx->GetU64(0)));
            if (!switchTaken_1561)
            {
                bool switchTaken_2037;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 11, (uint)(((uint)ctx->GetS32(20)) + 7));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 11, (uint)((uint)ctx->GetS32(20)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 11, (uint)(((uint)ctx->GetS32(2)) + 7));
                    ctx->SetS32(6, ctx->GetS32(6) + -1);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 11, (uint)((uint)ctx->GetS32(2)));
                    switchTaken_2037 = !((ctx->GetU64(6) == ctx->GetU64(0)));
                    ctx->SetS32(2, 0 + (ctx->GetS32(2) + 8));
                }
                while (switchTaken_2037);
            }

            // Register 2 is the slot after the inserted copies, from the fill start plus count
            // bytes; the elements from the position to the old end are then copied there.
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(5));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetS32(16)) + 4)));
            ctx->SetU64(5, 0 + (ctx->GetU64(18) + ctx->GetU64(0)));
            bool switchTaken_2418 = ctx->GetU64(5) == ctx->GetU64(3);
            if (switchTaken_2418)
            {
                // Both branches reload the old begin into register 3 for the stepping loop and the
                // release call.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16)));
            }

            else
            {
                bool switchTaken_2550;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(((uint)ctx->GetS32(5)) + 7));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)((uint)ctx->GetS32(5)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(((uint)ctx->GetS32(2)) + 7));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)((uint)ctx->GetS32(2)));
                    ctx->SetS32(5, ctx->GetS32(5) + 8);
                    switchTaken_2550 = !((ctx->GetU64(5) == ctx->GetU64(3)));
                    ctx->SetS32(2, 0 + (ctx->GetS32(2) + 8));
                }
                while (switchTaken_2550);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16)));
            }

            // Register 17 now holds the new end, since the count is no longer needed.
            ctx->SetU64(17, 0 + (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetS32(16)) + 4)));
            // Steps register 3 from the old begin toward the old end in 8-byte strides without
            // reading or writing memory; register 4 keeps the old begin for the call below.
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
            bool switchTaken_2138 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, 0 + (ctx->GetU64(3) + ctx->GetU64(0)));
            if (!switchTaken_2138)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 8);
            M0:
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                    goto M0;
                }

            }

            // A null old begin skips sub_003C0540, which otherwise receives the old buffer in
            // register 4. Register 2 is recomputed after the call as new buffer plus byte size,
            // because the call may change it.
            bool switchTaken_2291 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(((uint)ctx->GetS32(19)) + (uint)ctx->GetS32(21)));
            if (!switchTaken_2291)
            {
                ctx->SetU64(31, 0x0044F390UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, (int)(((uint)ctx->GetS32(19)) + (uint)ctx->GetS32(21)));
            }

            // The header stores come after the release call, in this order: new end, new capacity
            // end, then new begin.
            Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetS32(16)) + 4), (uint)ctx->GetS32(17));
            Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetS32(16)) + 8), (uint)ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16), (uint)ctx->GetS32(19));
        L1:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((uint)ctx->GetS32(29)) + 112)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(((uint)ctx->GetS32(29)) + 96)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(((uint)ctx->GetS32(29)) + 80)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(((uint)ctx->GetS32(29)) + 64)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(((uint)ctx->GetS32(29)) + 48)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(((uint)ctx->GetS32(29)) + 32)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetS32(29)) + 16)));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
            return;
        }

    }
}
