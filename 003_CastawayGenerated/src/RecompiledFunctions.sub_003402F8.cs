/*
 * Sorts, in place, an array of 32-bit words in guest memory. The start address arrives in register
 * 4, the end address in register 5, and an ordering callback address in register 6. The callback
 * is reached through RuntimeDispatcher.CallIndirect with two element addresses, and its register 2
 * result is read as a yes/no answer. Ranges of 29 or more elements are partitioned around a median
 * of three: the upper part goes to sub_00350758 and the loop continues on the lower part, until
 * parts are small or a budget of twice floor(log2 n) is spent. A spent budget leads to a heap pass
 * that starts with sub_00340180, and insertion sorting finishes the range.
 */
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Working values live in CpuContext registers and in a 192-byte frame below register 29.
    /// Registers 16 to 23, 30 and 31 are saved on entry and restored before OnReturn; registers 2
    /// to 7 are left holding scratch values.
    /// </summary>
    public static unsafe void sub_003402F8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check reports true, the method returns at once, before any
        // frame is built or register saved.
        if (RuntimeDispatcher.CheckEntry(0x003402F8, ctx, ram)) return;
        // Reserves a 192-byte frame. Offsets 0, 8, 12, 16 and 20 each hold one element value
        // during a scan, offset 24 the original byte length, offset 32 the saved register 31, and
        // offsets 48 to 176 the saved 128-bit registers.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -192));
        // Saves the full 128-bit contents of each callee register this method reuses, so the
        // matching reads at the end give the caller its values back unchanged.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(21));
        // Adding register 0, which reads as zero on this CPU, is a plain copy: register 20 becomes
        // the range start and stays fixed throughout.
        ctx->SetU64(20, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(30));
        // Register 21 keeps the callback address for every indirect call below.
        ctx->SetU64(21, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
        // Register 30 keeps the range end, one element past the last one.
        ctx->SetU64(30, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(23));
        // Records which of registers 16 and 17 the chosen branch has already reloaded from the
        // frame, so the shared exit reloads just the rest: 0 means neither, 1 means register 16,
        // and 2 means both.
        int _restoreFrom = 0;
        {
            // An empty range, where start equals end, skips all work and goes straight to the
            // restore code.
            bool _eqEnds = ctx->GetU64(20) == ctx->GetU64(30);
            // Register 31 is saved here because every indirect call below overwrites it with a
            // fixed value for that call site.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
            if (!_eqEnds)
            {
                ctx->SetS32(2, (int)(ctx->GetS32(30) - ctx->GetS32(20)));
                // The byte length is stored at frame offset 24 because registers 2 and 3 are
                // reused. It is reloaded later to choose between guarded-only and
                // guarded-plus-unguarded insertion.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(2));
                // Turns the byte length into an element count, since each element is 4 bytes.
                ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
                {
                    bool _zero = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 3 starts at zero and counts how many halvings it takes to empty the
                    // count.
                    ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!_zero)
                    {
                        // Example: 100 elements halve to 50, 25, 12, 6, 3, 1 and 0, so register 3
                        // ends at 7; a count of 1 gives 1.
                        do
                        {
                            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 1));
                            {
                                bool _ne = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
                                if (!_ne) break;
                            }
                        } while (true);
                    }
                }
                ctx->SetS32(4, (int)(ctx->GetS32(30) - ctx->GetS32(20)));
                // Subtracting one leaves floor(log2 n): 6 for 100 elements, 0 for 1 element.
                ctx->SetS32(3, (int)(ctx->GetS32(3) + -1));
                ctx->SetS32(2, (int)(ctx->GetS32(4) >> 2));
                // The depth budget is twice that, 12 for 100 elements. It stays 0 for a single
                // element, which later steers that case into the heap branch, where the pop loop
                // does not run.
                ctx->SetS32(22, (int)((uint)ctx->GetU32(3) << 1));
                // Register 2 becomes 1 when fewer than 29 elements are present; ranges of 29 or
                // more are partitioned.
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 29L) ? 1L : 0L));
                {
                    bool _large = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 23 is the end of the part still being partitioned; it moves down as
                    // each upper part is handed off.
                    ctx->SetU64(23, (ulong)(ctx->GetU64(30) + ctx->GetU64(0)));
                    if (_large)
                    {
                        bool _le = ctx->GetS64(22) <= 0L;
                        // Register 3 is the sign bit of the byte length. It is added before
                        // halving so that the midpoint division rounds toward zero.
                        ctx->SetS32(3, (int)ctx->GetU32(4) >>> 31);
                        if (!_le)
                        {
                            // Each pass partitions [register 20, register 23) around a median of
                            // three, passes the upper part to sub_00350758, and keeps working on
                            // the lower part.
                            do
                            {
                                // The middle index is count/2, scaled back to bytes; for 100
                                // elements the middle element sits 200 bytes past the start.
                                ctx->SetS32(2, (int)(ctx->GetS32(4) >> 2));
                                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                                ctx->SetU64(16, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                                ctx->SetS32(2, (int)(ctx->GetS32(2) >> 1));
                                ctx->SetU64(17, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
                                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
                                // Register 19 addresses the last element, 4 bytes before the
                                // current end.
                                ctx->SetS32(19, (int)(ctx->GetS32(23) + -4));
                                ctx->SetS32(18, (int)(ctx->GetS32(2) + ctx->GetS32(20)));
                                ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                                {
                                    // The callback receives two element addresses in registers 4
                                    // and 5, register 31 is loaded with a fixed per-site value,
                                    // and the answer comes back in register 2.
                                    uint _tgt = ctx->GetU32(21);
                                    ctx->SetU64(31, 3408820);
                                    ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                                    RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                                }
                                {
                                    // Median of three: after start is compared with middle, at
                                    // most two more callback calls leave in register 4 the address
                                    // of the value among start, middle and last that lies between
                                    // the other two under the callback's order.
                                    bool _eqA = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                                    if (!_eqA)
                                    {
                                        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                                        {
                                            uint _tgt = ctx->GetU32(21);
                                            ctx->SetU64(31, 3408840);
                                            ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                                            RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                                        }
                                        // Example with a less-than callback and values 5, 9, 7:
                                        // start before middle is yes and middle before last is no.
                                        // Start before last is then yes, so the last element, 7,
                                        // is chosen.
                                        bool _eqB = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                                        if (!_eqB)
                                        {
                                            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                                        }
                                        else
                                        {
                                            {
                                                uint _tgt = ctx->GetU32(21);
                                                ctx->SetU64(31, 3408864);
                                                ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                                                RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                                            }
                                            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                                            // If start is not ordered before last either, start is
                                            // the median.
                                            if (ctx->GetU64(2) == 0)
                                            {
                                                ctx->SetU64(4, (ulong)ctx->GetU64(20));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        {
                                            uint _tgt = ctx->GetU32(21);
                                            ctx->SetU64(31, 3408884);
                                            ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                                            RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                                        }
                                        // This branch handles start not before middle; if start
                                        // comes before last, register 4 keeps start as the median.
                                        bool _neC = ctx->GetU64(2) != ctx->GetU64(0);
                                        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                                        if (!_neC)
                                        {
                                            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                                            {
                                                uint _tgt = ctx->GetU32(21);
                                                ctx->SetU64(31, 3408904);
                                                ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                                                RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                                            }
                                            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                                            // If middle is not before last, the middle element is
                                            // the median; otherwise register 4 keeps last.
                                            if (ctx->GetU64(2) == 0)
                                            {
                                                ctx->SetU64(4, (ulong)ctx->GetU64(18));
                                            }
                                        }
                                    }
                                }
                                // The pivot value is copied to frame offset 0 so that swaps during
                                // the partition cannot change it; the callback is handed that
                                // frame address instead of an array slot.
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)))));
                                // Register 18 holds the budget for the parts this pass produces,
                                // one less than the current one.
                                ctx->SetS32(18, (int)(ctx->GetS32(22) + -1));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                                // Hoare-style partition: register 16 walks up from the start and
                                // register 17 walks down from the end, and each pass swaps one
                                // out-of-place pair.
                                do
                                {
                                    // Register 17 steps down before its scan, so it starts on the
                                    // last element and never re-tests a slot it has just swapped.
                                    ctx->SetS32(17, (int)(ctx->GetS32(17) + -4));
                                    // Advances the left cursor while the callback says its element
                                    // comes before the pivot. There is no bound check, so the scan
                                    // stops only on a zero result.
                                    while (true)
                                    {
                                        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                                        {
                                            uint _tgt = ctx->GetU32(21);
                                            ctx->SetU64(31, 3408948);
                                            ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                                            RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                                        }
                                        {
                                            bool _eq = ctx->GetU64(2) == ctx->GetU64(0);
                                            if (_eq) break;
                                        }
                                        ctx->SetS32(16, (int)(ctx->GetS32(16) + 4));
                                    }
                                    ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                                    // Retreats the right cursor while the pivot comes before its
                                    // element, with the same rule that only a zero result stops
                                    // it.
                                    while (true)
                                    {
                                        {
                                            uint _tgt = ctx->GetU32(21);
                                            ctx->SetU64(31, 3408980);
                                            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                                            RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                                        }
                                        {
                                            bool _eq = ctx->GetU64(2) == ctx->GetU64(0);
                                            if (_eq) break;
                                        }
                                        ctx->SetS32(17, (int)(ctx->GetS32(17) + -4));
                                        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                                    }
                                    // Unsigned address comparison. Once the cursors meet or cross,
                                    // register 16 is the split point.
                                    ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(17)) ? 1L : 0L));
                                    {
                                        bool _eq = ctx->GetU64(2) == ctx->GetU64(0);
                                        // The reduced budget is copied into register 22 on both
                                        // outcomes, so it is already decremented whichever way the
                                        // loop exits.
                                        ctx->SetU64(22, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                                        if (_eq) break;
                                    }
                                    // Swaps the two out-of-place words, then steps the left cursor
                                    // past the swapped slot.
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));
                                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                                    ctx->SetS32(16, (int)(ctx->GetS32(16) + 4));
                                } while (true);
                                // sub_00350758 is called with the split point, the current end,
                                // the reduced budget and the callback in registers 4 to 7.
                                ctx->SetU64(5, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
                                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                                ctx->SetU64(6, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
                                ctx->SetU64(7, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
                                ctx->SetU64(31, 3409052);
                                // Register 23 is set to the split point before the call and read
                                // after it, as is register 20. The loop therefore relies on the
                                // callee leaving both unchanged.
                                ctx->SetU64(23, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                                sub_00350758(ctx, ram);
                                // Work continues on the lower part [start, split), and the loop is
                                // left once that part has fewer than 29 elements.
                                ctx->SetS32(4, (int)(ctx->GetS32(23) - ctx->GetS32(20)));
                                ctx->SetS32(2, (int)(ctx->GetS32(4) >> 2));
                                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 29L) ? 1L : 0L));
                                {
                                    bool _neq = ctx->GetU64(2) != ctx->GetU64(0);
                                    if (_neq) break;
                                }
                                // Refreshes the rounding bit for the next midpoint from the new
                                // byte length in register 4.
                                ctx->SetS32(3, (int)ctx->GetU32(4) >>> 31);
                            } while (ctx->GetS64(22) > 0L);
                        }
                    }
                }
                {
                    // A zero budget sends [start, register 23) through the heap branch; it can
                    // come from exhausting the budget or from a one-element range. A nonzero
                    // budget leaves insertion sorting as the only remaining step.
                    bool _depthLeft = ctx->GetU64(22) != ctx->GetU64(0);
                    // Loads the saved byte length for the final-phase test; the heap branch
                    // reloads it again because it overwrites register 3.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24)));
                    if (!_depthLeft)
                    {
                        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                        ctx->SetU64(5, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
                        ctx->SetU64(31, 3409104);
                        ctx->SetU64(6, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
                        // sub_00340180 receives start, end and callback first. The pop loop below
                        // then treats index 0 as the top, with the children of index i at 2i+1 and
                        // 2i+2.
                        sub_00340180(ctx, ram);
                        ctx->SetU64(5, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
                        ctx->SetS32(6, (int)(ctx->GetS32(5) - ctx->GetS32(20)));
                        ctx->SetS32(2, (int)(ctx->GetS32(6) >> 2));
                        // Pops continue while at least 2 elements remain in the heap part.
                        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 2L) ? 1L : 0L));
                        bool _small = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24)));
                        if (!_small)
                        {
                            bool _more;
                            // Each pass moves the top element into the last slot of the heap part
                            // and shrinks that part by one, so finished elements collect from the
                            // end downward.
                            do
                            {
                                ctx->SetS32(2, (int)(ctx->GetS32(6) >> 2));
                                // Adding -32768 here and 32764 as the load offset nets to end
                                // minus 4, the last slot of the heap part.
                                ctx->SetS32(4, (int)(ctx->GetS32(5) + -32768));
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20)))));
                                ctx->SetS32(18, (int)(ctx->GetS32(2) + -1));
                                // The last slot's value is held in register 19, and later at frame
                                // offset 8, while the hole moves.
                                ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32764))));
                                // The hole starts at index 0 in register 17 and register 16 starts
                                // at the right child index 2; register 18 is the new heap size,
                                // one less than before.
                                ctx->SetS32(16, 2);
                                ctx->SetS32(22, (int)(ctx->GetS32(5) + -4));
                                ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                                ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(18)) ? 1L : 0L));
                                {
                                    bool _eq = ctx->GetU64(2) == ctx->GetU64(0);
                                    // Writes the old top value into the last slot, which now lies
                                    // outside the heap part.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32764, ctx->GetU32(3));
                                    if (!_eq)
                                    {
                                        // Sifts the hole down. The right child is compared with
                                        // the left; when the callback answers yes, the left child
                                        // is taken, and the chosen child moves up into the hole.
                                        do
                                        {
                                            ctx->SetS32(4, (int)((uint)ctx->GetU32(16) << 2));
                                            ctx->SetS32(5, (int)(ctx->GetS32(4) + -4));
                                            ctx->SetS32(4, (int)(ctx->GetS32(20) + ctx->GetS32(4)));
                                            {
                                                uint _tgt = ctx->GetU32(21);
                                                ctx->SetU64(31, 3409196);
                                                ctx->SetS32(5, (int)(ctx->GetS32(20) + ctx->GetS32(5)));
                                                RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                                            }
                                            ctx->SetS32(3, (int)(ctx->GetS32(16) + -1));
                                            ctx->SetS32(5, (int)((uint)ctx->GetU32(17) << 2));
                                            // Conditional move; register 3 holds the left child
                                            // index computed just above.
                                            if (ctx->GetU64(2) != 0) ctx->SetU64(16, (ulong)ctx->GetU64(3));
                                            ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(20)));
                                            ctx->SetS32(2, (int)((uint)ctx->GetU32(16) << 2));
                                            ctx->SetU64(17, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                                            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(20)));
                                            ctx->SetS32(3, (int)((uint)ctx->GetU32(17) << 1));
                                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
                                            // The next right child is 2 times the hole plus 2; for
                                            // example, hole 3 gives children 7 and 8.
                                            ctx->SetS32(16, (int)(ctx->GetS32(3) + 2));
                                            ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(18)) ? 1L : 0L));
                                            {
                                                bool _neq = ctx->GetU64(2) != ctx->GetU64(0);
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(4));
                                                if (!_neq) break;
                                            }
                                        } while (true);
                                    }
                                }
                                {
                                    // When the right child index equals the size, just a left
                                    // child exists, and it moves into the hole as one last step.
                                    bool _eq = ctx->GetU64(16) == ctx->GetU64(18);
                                    ctx->SetS32(2, (int)(ctx->GetS32(17) + -1));
                                    if (_eq)
                                    {
                                        ctx->SetS32(2, (int)((uint)ctx->GetU32(16) << 2));
                                        ctx->SetS32(3, (int)((uint)ctx->GetU32(17) << 2));
                                        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(20)));
                                        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(20)));
                                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) - 4u))));
                                        ctx->SetS32(17, (int)(ctx->GetS32(16) + -1));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                                        ctx->SetS32(2, (int)(ctx->GetS32(17) + -1));
                                    }
                                    // Stores the displaced value in the frame so the callback can
                                    // be given its address.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(19));
                                }
                                // Register 18 is the parent of the hole, (hole-1)/2; for example,
                                // hole 6 has parent 2.
                                ctx->SetS32(18, (int)(ctx->GetS32(2) >> 1));
                                // Sifts up: while the hole is not at the top and its parent comes
                                // before the saved value, the parent is pulled down into the hole.
                                while (true)
                                {
                                    {
                                        bool _le = ctx->GetS64(17) <= 0L;
                                        ctx->SetS32(2, (int)((uint)ctx->GetU32(18) << 2));
                                        if (_le) break;
                                    }
                                    ctx->SetS32(5, (int)(ctx->GetS32(29) + 8));
                                    ctx->SetS32(16, (int)(ctx->GetS32(20) + ctx->GetS32(2)));
                                    {
                                        uint _tgt = ctx->GetU32(21);
                                        ctx->SetU64(31, 3409352);
                                        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                                        RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                                    }
                                    {
                                        bool _neq = ctx->GetU64(2) != ctx->GetU64(0);
                                        ctx->SetS32(2, (int)((uint)ctx->GetU32(17) << 2));
                                        if (!_neq) break;
                                    }
                                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
                                    ctx->SetU64(17, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(20)));
                                    ctx->SetS32(3, (int)(ctx->GetS32(17) + -1));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
                                    ctx->SetS32(18, (int)(ctx->GetS32(3) >> 1));
                                }
                                // Register 22, end minus 4, becomes the end for the next pop.
                                ctx->SetU64(5, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
                                ctx->SetS32(2, (int)((uint)ctx->GetU32(17) << 2));
                                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8))));
                                ctx->SetS32(6, (int)(ctx->GetS32(5) - ctx->GetS32(20)));
                                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(20)));
                                ctx->SetS32(3, (int)(ctx->GetS32(6) >> 2));
                                ctx->SetU64(3, (ulong)((ctx->GetS64(3) < 2L) ? 1L : 0L));
                                _more = ctx->GetU64(3) == ctx->GetU64(0);
                                // Places the saved value in its final hole.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
                            } while (_more);
                            // Reloads the byte length for the insertion-mode test that follows.
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24))));
                        }
                    }
                }
                // If the original range has fewer than 29 elements, one guarded insertion sort
                // follows. Otherwise the first 28 elements get a guarded sort and the remaining
                // elements an unguarded one.
                ctx->SetS32(2, (int)(ctx->GetS32(3) >> 2));
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 29L) ? 1L : 0L));
                {
                    bool _short = ctx->GetU64(2) != ctx->GetU64(0);
                    // Register 19 marks 112 bytes, or 28 elements, past the start.
                    ctx->SetS32(19, (int)(ctx->GetS32(20) + 112));
                    if (!_short)
                    {
                        {
                            bool _eq = ctx->GetU64(20) == ctx->GetU64(19);
                            // Register 22 holds that 28-element bound for the guarded loop below.
                            ctx->SetU64(22, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                            if (!_eq)
                            {
                                ctx->SetS32(3, (int)(ctx->GetS32(20) + 4));
                                if (ctx->GetU64(3) != ctx->GetU64(19))
                                {
                                    bool _more;
                                    // Guarded insertion: each next value is parked at frame offset
                                    // 12. Earlier elements shift up one slot while the value comes
                                    // before them and the hole has not reached the start.
                                    do
                                    {
                                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))));
                                        ctx->SetU64(16, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
                                        ctx->SetS32(17, (int)(ctx->GetS32(3) + -4));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(2));
                                        ctx->SetS32(18, (int)(ctx->GetS32(3) + 4));
                                        while (true)
                                        {
                                            {
                                                bool _atStart = ctx->GetU64(16) == ctx->GetU64(20);
                                                ctx->SetS32(4, (int)(ctx->GetS32(29) + 12));
                                                if (_atStart) break;
                                            }
                                            {
                                                uint _tgt = ctx->GetU32(21);
                                                ctx->SetU64(31, 3409492);
                                                ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                                                RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                                            }
                                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));
                                            ctx->SetS32(17, (int)(ctx->GetS32(17) + -4));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                                            ctx->SetS32(16, (int)(ctx->GetS32(16) + -4));
                                        }
                                        // Drops the parked value into the hole, then moves on to
                                        // the element at register 18.
                                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 12))));
                                        ctx->SetU64(3, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                                        _more = ctx->GetU64(3) != ctx->GetU64(22);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                                    } while (_more);
                                }
                            }
                        }
                        ctx->SetU64(3, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                        {
                            bool _eq = ctx->GetU64(3) == ctx->GetU64(30);
                            ctx->SetS32(19, (int)(ctx->GetS32(29) + 16));
                            if (!_eq)
                            {
                                // Unguarded insertion over the rest, with the same shifting but no
                                // start check. The loop ends only when the callback returns zero
                                // against an earlier element.
                                bool _more;
                                do
                                {
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))));
                                    ctx->SetU64(17, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
                                    ctx->SetS32(16, (int)(ctx->GetS32(3) + -4));
                                    // The value is parked at frame offset 16, and register 19
                                    // holds that frame address for each callback.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
                                    ctx->SetS32(18, (int)(ctx->GetS32(3) + 4));
                                    while (true)
                                    {
                                        ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                                        {
                                            uint _tgt = ctx->GetU32(21);
                                            ctx->SetU64(31, 3409576);
                                            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                                            RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                                        }
                                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
                                        ctx->SetS32(16, (int)(ctx->GetS32(16) + -4));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                                        ctx->SetS32(17, (int)(ctx->GetS32(17) + -4));
                                    }
                                    // Writes the parked value into its hole and advances until
                                    // register 3 reaches the range end.
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16))));
                                    ctx->SetU64(3, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                                    _more = ctx->GetU64(3) != ctx->GetU64(30);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                                } while (_more);
                            }
                        }
                        // Register 16 is reloaded here instead of at the shared exit, and the flag
                        // records that.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176)));
                        _restoreFrom = 1;
                    }
                    else
                    {
                        // Small-range path. Register 16 is reloaded before the tests below, and
                        // the flag tells the exit not to reload it again.
                        bool _emptyRange = ctx->GetU64(20) == ctx->GetU64(30);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176)));
                        if (_emptyRange)
                        {
                            _restoreFrom = 1;
                        }
                        else
                        {
                            ctx->SetS32(3, (int)(ctx->GetS32(20) + 4));
                            // With a single element there is nothing to insert. Register 17 is
                            // reloaded as well, so the flag is set to 2.
                            bool _single = ctx->GetU64(3) == ctx->GetU64(30);
                            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160)));
                            if (_single)
                            {
                                _restoreFrom = 2;
                            }
                            else
                            {
                                bool _more;
                                // Guarded insertion sort over the whole range, parking each value
                                // at frame offset 20. Each hole stops at the start or where the
                                // callback returns zero.
                                do
                                {
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))));
                                    ctx->SetU64(16, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
                                    ctx->SetS32(17, (int)(ctx->GetS32(3) + -4));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(2));
                                    ctx->SetS32(18, (int)(ctx->GetS32(3) + 4));
                                    // Example with a less-than callback on 3, 1, 2: inserting 1
                                    // shifts 3 up and stops at the start, giving 1, 3, 2.
                                    // Inserting 2 shifts 3 and stops at 1, giving 1, 2, 3.
                                    while (true)
                                    {
                                        {
                                            bool _atStart = ctx->GetU64(16) == ctx->GetU64(20);
                                            ctx->SetS32(4, (int)(ctx->GetS32(29) + 20));
                                            if (_atStart) break;
                                        }
                                        {
                                            uint _tgt = ctx->GetU32(21);
                                            ctx->SetU64(31, 3409684);
                                            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                                            RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
                                        }
                                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));
                                        ctx->SetS32(17, (int)(ctx->GetS32(17) + -4));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                                        ctx->SetS32(16, (int)(ctx->GetS32(16) + -4));
                                    }
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20))));
                                    ctx->SetU64(3, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                                    _more = ctx->GetU64(3) != ctx->GetU64(30);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                                } while (_more);
                            }
                        }
                    }
                }
            }
        }
        // Reloads the registers that the chosen path has not already reloaded, according to the
        // flag.
        if (_restoreFrom == 0) ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176)));
        if (_restoreFrom <= 1) ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        // Restores register 31 and releases the frame, then returns through the dispatcher using
        // that restored value.
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 192));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
