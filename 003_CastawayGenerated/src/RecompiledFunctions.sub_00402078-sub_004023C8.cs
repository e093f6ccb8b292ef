/*
 * These three methods work on a three-word record in PS2 RAM. The word at +0 is used as the
 * address of a buffer of 32-bit elements, +4 as the element count, and +8 as the capacity in
 * elements. sub_00402078 and sub_004023C8 insert a run of words from a source address at a given
 * index. When the capacity is too small they call a grow routine, then move the tail up by the run
 * length and copy the new words in. sub_004021D8 sets the count and capacity: on a capacity change
 * it obtains a new buffer from sub_003BFB58 and copies the kept elements, and on a requested
 * capacity of zero it clears the record. Each method saves the registers it uses in a stack frame
 * and ends by passing the reloaded return address (register 31) to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inserts words into the record. Register 4 holds the record address, 5 the source address, 6
    /// the insert index and 7 the number of words. Example: count 3, capacity 4, index 1, run 2
    /// gives a new count of 5. That exceeds the capacity, so sub_00401E88 is called with capacity
    /// 8. Old elements 2 and 1 then move to slots 4 and 3, and the two source words land in slots 1
    /// and 2.
    /// </summary>
    public static unsafe void sub_00402078(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this entry address, the method returns at once without
        // touching the frame, registers or RAM.
        if (RuntimeDispatcher.CheckEntry(0x402078u, ctx, ram)) return;
        // Opens a 112-byte frame. Vector registers 16–21 go into 16-byte slots at offsets 16–96
        // and register 31 goes at offset 0; the same slots are read back before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        // Adding register 0, which reads as zero, copies a register. The record address, run
        // length, source and index are moved into registers 18, 20, 21 and 16, which this method
        // saves and restores.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // Register 17 keeps the old element count for the tail shift after both branches; register
        // 2 briefly holds the capacity.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->SetS32(5, ctx->GetS32(17) + ctx->GetS32(20));
        // A signed compare of capacity against the new count chooses the path: only a capacity
        // below the new count takes the grow branch.
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(5) ? 1 : 0));
        bool c0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        if (!c0)
        {
            // Doubles a value starting at 1 until it is no longer below the new count, giving the
            // smallest power of two at or above it. A new count of 5 goes 1, 2, 4, 8; a new count
            // of 1 or less leaves 1.
            ctx->SetS32(6, 1);
            ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(5) ? 1 : 0));
            bool c1 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 19 is the index scaled to a byte offset (index times 4), used by both the
            // shift and the copy-in below.
            ctx->SetS32(19, ((int)ctx->GetU32(16)) << 2);
            if (!c1)
            {
                ctx->SetS32(6, ((int)ctx->GetU32(6)) << 1);
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(5) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(6, ((int)ctx->GetU32(6)) << 1);
                }
            }
            // Register 31 is set to the address after the call, register 4 to the record, register
            // 5 still holds the new count and register 6 the doubled capacity.
            ctx->SetU64(31, 0x4020F0u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00401E88(ctx, ram);
        }
        else
        {
            // With enough room, the new count is written straight into the +4 field and no buffer
            // work is done.
            ctx->SetS32(3, ctx->GetS32(5) - ctx->GetS32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(5));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            ctx->SetS32(2, -1);
            bool c2 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(19, ((int)ctx->GetU32(16)) << 2);
            if (!c2)
            {
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                while (true)
                {
                    if (ctx->GetU64(3) == ctx->GetU64(2)) break;
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                }
            }
        }
        // When the index equals the old count, nothing follows the insert point, so the tail shift
        // is skipped.
        bool c3 = ctx->GetU64(16) == ctx->GetU64(17);
        // Tail length: old count minus index, the number of elements that must move up.
        ctx->SetS32(6, ctx->GetS32(17) - ctx->GetS32(16));
        if (!c3)
        {
            // The buffer address is read again from the record here because the grow branch may
            // have stored a new one.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            // Builds end pointers. Register 3 becomes the address of the last old element and
            // register 4 that address plus run length times 4. Example: index 1, old count 3, run
            // 2, buffer B gives a source of B+8 and a destination of B+16.
            ctx->SetS32(2, ((int)ctx->GetU32(6)) << 2);
            ctx->SetS32(4, ((int)ctx->GetU32(20)) << 2);
            ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(2) + -4);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            ctx->SetS32(6, ctx->GetS32(6) + -1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
            ctx->SetS32(2, -1);
            bool c4 = ctx->GetU64(6) == ctx->GetU64(2);
            ctx->SetS32(5, -1);
            if (!c4)
            {
                bool more;
                do
                {
                    // Copies one word per pass from high to low addresses, running tail-length
                    // times, with register 6 counting down to the sentinel −1 in register 5. Going
                    // backwards keeps overlapping source words from being overwritten before they
                    // are read, since the destination lies above the source.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(6, ctx->GetS32(6) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + -4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                    more = ctx->GetU64(6) != ctx->GetU64(5);
                    ctx->SetS32(4, ctx->GetS32(4) + -4);
                } while (more);
            }
        }
        // Copies the run forward from the source into the buffer at buffer plus index times 4.
        // Register 6 counts from run minus 1 down to −1, and a run of 0 skips the loop.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(20) + -1);
        bool c5 = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(2));
        if (!c5)
        {
            ctx->SetS32(4, -1);
            bool more;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(6, ctx->GetS32(6) + -1);
                ctx->SetS32(5, ctx->GetS32(5) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                more = ctx->GetU64(6) != ctx->GetU64(4);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (more);
        }
        // Restores registers 16–21 and 31, releases the frame and hands the return address to
        // OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets the record's count and capacity. Register 4 holds the record, 5 the new count and 6 the
    /// requested capacity; a zero in register 6 means the new count is used as the capacity.
    /// </summary>
    public static unsafe void sub_004021D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4021D8u, ctx, ram)) return;
        // Opens a 128-byte frame: vector registers 16–22 in slots 16–112 and register 31 at offset
        // 0.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(21) ? 1 : 0));
        bool c0 = ctx->GetU64(2) == ctx->GetU64(0);
        // Conditional move: register 19 becomes register 6 when that is nonzero, otherwise the new
        // count. With new count 5, a register 6 of 0 gives 5 and a register 6 of 8 gives 8.
        if (ctx->GetU64(6) != 0UL) ctx->SetU64(19, ctx->GetU64(6));
        if (!c0)
        {
            ctx->SetS32(3, ctx->GetS32(21) - ctx->GetS32(18));
            ctx->SetS32(2, -1);
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            while (true)
            {
                if (ctx->GetU64(3) == ctx->GetU64(2)) break;
                ctx->SetS32(3, ctx->GetS32(3) + -1);
            }
        }
        // A requested capacity of zero passes the old buffer address, together with the result of
        // sub_003BD250, to sub_003BFF60, then clears all three record fields.
        if (ctx->GetU64(19) == ctx->GetU64(0))
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(31, 0x402254u);
            // Register 22 records whether the old count was below the new one; every path sets it
            // before it is tested at the end.
            ctx->SetU64(22, (ulong)(ctx->GetS64(21) < ctx->GetS64(18) ? 1 : 0));
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x402260u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
        }
        else
        {
            // A requested capacity equal to the stored one needs no new buffer, so only the count
            // field is updated.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            bool c1 = ctx->GetU64(2) == ctx->GetU64(19);
            ctx->SetS32(16, ((int)ctx->GetU32(19)) << 2);
            if (c1)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(18));
                ctx->SetU64(22, (ulong)(ctx->GetS64(21) < ctx->GetS64(18) ? 1 : 0));
            }
            else
            {
                ctx->SetU64(22, (ulong)(ctx->GetS64(21) < ctx->GetS64(18) ? 1 : 0));
                ctx->SetU64(16, ctx->GetU64(16) << 32);
                ctx->SetU64(31, 0x402294u);
                ctx->SetU64(16, ctx->GetU64(16) >> 32);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) << 32);
                ctx->SetS64(5, ctx->GetS64(5) >> 32);
                ctx->SetU64(31, 0x4022A8u);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
                // Register 20 receives the new buffer address. A zero result leaves all three
                // record fields as they were.
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                if (ctx->GetU64(20) != 0UL)
                {
                    // When the record has no buffer yet, nothing is copied; only the capacity is
                    // stored, then the address and count at the shared writes below.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(19));
                    }
                    else
                    {
                        // Register 6 becomes the smaller of old and new count, the number of
                        // elements kept. Old 3 and new 5 keep 3; old 5 and new 2 keep 2.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(18) ? 1 : 0));
                        ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                        if (ctx->GetU64(2) == 0UL) ctx->SetU64(6, ctx->GetU64(18));
                        bool c2 = ctx->GetU64(6) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(6) + -1);
                        if (!c2)
                        {
                            ctx->SetS32(3, -1);
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            bool more;
                            do
                            {
                                more = ctx->GetU64(2) != ctx->GetU64(3);
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                            } while (more);
                        }
                        // Forward copy of the kept words from the old buffer (register 5) to the
                        // new one (register 4); zero kept elements skips it.
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        bool c3 = ctx->GetU64(6) == ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(6) + -1);
                        if (!c3)
                        {
                            ctx->SetS32(6, -1);
                            bool more;
                            do
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                ctx->SetS32(3, ctx->GetS32(3) + -1);
                                ctx->SetS32(5, ctx->GetS32(5) + 4);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                                more = ctx->GetU64(3) != ctx->GetU64(6);
                                ctx->SetS32(4, ctx->GetS32(4) + 4);
                            } while (more);
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        ctx->SetS32(2, -1);
                        // The old buffer address is reloaded and passed to sub_003BFF60 along with
                        // the result of sub_003BD250, after its elements have been copied.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        bool pending;
                        do
                        {
                            pending = ctx->GetU64(3) != ctx->GetU64(2);
                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                        } while (pending);
                        ctx->SetU64(31, 0x402358u);
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x402364u);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(19));
                    }
                    // Both inner paths end here: the new buffer address and the new count are
                    // stored, only when register 20 is nonzero.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(18));
                }
            }
        }

        // Both arms restore register 16 from the same slot; register 22 only chooses whether the
        // arm that counts register 5 down runs first.
        if (ctx->GetU64(22) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        }
        else
        {
            ctx->SetS32(5, ctx->GetS32(18) - ctx->GetS32(21));
            ctx->SetS32(2, -1);
            ctx->SetS32(5, ctx->GetS32(5) + -1);
            while (true)
            {
                if (ctx->GetU64(5) == ctx->GetU64(2)) break;
                ctx->SetS32(5, ctx->GetS32(5) + -1);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        }

        // Restores registers 17–22 and 31, releases the frame and passes the return address to
        // OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same insert steps as sub_00402078, with the grow branch calling sub_004021D8, which saves
    /// and restores registers 16–22. The old count, index, run, record and source therefore remain
    /// valid after that call.
    /// </summary>
    public static unsafe void sub_004023C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4023C8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->SetS32(5, ctx->GetS32(17) + ctx->GetS32(20));
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(5) ? 1 : 0));
        bool c0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        if (!c0)
        {
            // Smallest power of two at or above the new count, starting from 1; a new count of 9
            // gives 16.
            ctx->SetS32(6, 1);
            ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(5) ? 1 : 0));
            bool c1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(19, ((int)ctx->GetU32(16)) << 2);
            if (!c1)
            {
                ctx->SetS32(6, ((int)ctx->GetU32(6)) << 1);
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(5) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(6, ((int)ctx->GetU32(6)) << 1);
                }
            }
            // Register 6 is at least 1, so sub_004021D8 does not take its clear-the-record path.
            // When the new count is at least 1, register 6 is at or above it and above the stored
            // capacity, so it takes the allocate-and-copy path.
            ctx->SetU64(31, 0x402440u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_004021D8(ctx, ram);
        }
        else
        {
            // Room already exists, so the new count is stored directly and the buffer is left in
            // place.
            ctx->SetS32(3, ctx->GetS32(5) - ctx->GetS32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(5));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            ctx->SetS32(2, -1);
            bool c2 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(19, ((int)ctx->GetU32(16)) << 2);
            if (!c2)
            {
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                while (true)
                {
                    if (ctx->GetU64(3) == ctx->GetU64(2)) break;
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                }
            }
        }
        bool c3 = ctx->GetU64(16) == ctx->GetU64(17);
        ctx->SetS32(6, ctx->GetS32(17) - ctx->GetS32(16));
        if (!c3)
        {
            // Reading +0 here picks up the buffer address that sub_004021D8 stored when it
            // allocated.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(2, ((int)ctx->GetU32(6)) << 2);
            ctx->SetS32(4, ((int)ctx->GetU32(20)) << 2);
            ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(2) + -4);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            ctx->SetS32(6, ctx->GetS32(6) + -1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
            ctx->SetS32(2, -1);
            bool c4 = ctx->GetU64(6) == ctx->GetU64(2);
            ctx->SetS32(5, -1);
            if (!c4)
            {
                bool more;
                do
                {
                    // Backward word copy of the tail, as in sub_00402078, so overlapping elements
                    // are read before they are overwritten.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(6, ctx->GetS32(6) + -1);
                    ctx->SetS32(3, ctx->GetS32(3) + -4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                    more = ctx->GetU64(6) != ctx->GetU64(5);
                    ctx->SetS32(4, ctx->GetS32(4) + -4);
                } while (more);
            }
        }
        // Copies the run of words from the source address into the opened gap, starting at buffer
        // plus index times 4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(20) + -1);
        bool c5 = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(2));
        if (!c5)
        {
            ctx->SetS32(4, -1);
            bool more;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(6, ctx->GetS32(6) + -1);
                ctx->SetS32(5, ctx->GetS32(5) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                more = ctx->GetU64(6) != ctx->GetU64(4);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (more);
        }
        // Restores registers 16–21 and 31, releases the 112-byte frame and passes the return
        // address to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
