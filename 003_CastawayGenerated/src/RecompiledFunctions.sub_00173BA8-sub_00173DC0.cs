/*
 * Two matching guest routines that assign one object holding three 32-bit pointers (begin at +0,
 * end at +4, capacity end at +8) from another such object, copying elements 8 bytes at a time.
 * Each takes the destination in register 4 and the source in register 5, keeps the destination in
 * register 16 and returns it in register 2. If the source count fits the destination's capacity,
 * it overwrites in place or overwrites and then appends. Otherwise it gets new storage from
 * sub_001249B0, copies into it and passes the old begin to sub_003C0540. Registers 16–20 and the
 * return address stay in a 96-byte stack frame for the whole call.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Guest routine entered with the destination object in register 4 and the source in register
    /// 5. Control goes back to the caller through RuntimeDispatcher.OnReturn, using the register 31
    /// value restored from the frame.
    /// </summary>
    public static unsafe void sub_00173BA8(CpuContext* ctx, byte* ram)
    {
        // CheckEntry gets this routine's own guest address, which matches the method name. A true
        // result means the dispatcher has handled the call, so the whole body is skipped, frame
        // setup included, and nothing needs undoing.
        if (RuntimeDispatcher.CheckEntry(1522600, ctx, ram))
            return;
        // Opens a 96-byte frame. Registers 16–20 are saved as full 128-bit values at offsets 80
        // down to 16, and the return address as 64 bits at offset 0. The epilogue reads them back
        // from the same offsets, so any change here must be mirrored there.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-96));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)64), ctx->GetVec(17));
        // Register 16 keeps the destination pointer for the whole routine because register 4 is
        // reused below as a count and as a cursor.
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)48), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)32), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)16), ctx->GetVec(20));
        // Assigning an object to itself skips all copying; the routine still returns the
        // destination in register 2.
        var v4 = ctx->GetU64(5) == ctx->GetU64(16);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        if (!v4)
        {
            // Registers 19 and 17 hold the source end and begin. Registers 2 and 6 take the
            // destination capacity end (+8) and begin (+0).
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + (uint)4)));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)8)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
            // Both spans become element counts by an arithmetic shift right by 3, so elements are
            // 8 bytes. Register 4 is the source count and register 2 the destination capacity; for
            // example, begin 0x1000 and capacity end 0x1030 give a capacity of 6.
            ctx->SetS32(3, (int)(ctx->GetS32(19) - ctx->GetS32(17)));
            ctx->SetS32(4, (int)(ctx->GetS32(3) >> 3));
            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(6)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 3));
            // Unsigned test of capacity < source count. A nonzero result means the destination
            // cannot hold the source, and control goes to the reallocating else-branch.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(4) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Capacity suffices, so the current size (end − begin, in elements) is compared
                // with the source count. Register 20 keeps the source size in bytes for the final
                // end update.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)4)));
                ctx->SetS32(3, (int)(ctx->GetS32(3) - ctx->GetS32(6)));
                ctx->SetS32(2, (int)(ctx->GetS32(3) >> 3));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(4) ? 1 : 0));
                var v6 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(20, (int)((uint)ctx->GetU32(4) << 3));
                // This branch runs when the current size is smaller than the source count. For
                // example, with size 2, count 4 and capacity 6, it first overwrites the 2 existing
                // elements and then writes the other 2 past the old end.
                if (!v6)
                {
                    // Register 2 becomes the source address that lies the destination's byte size
                    // past the source begin; the first copy stops there.
                    ctx->SetS32(2, (int)(ctx->GetS32(17) + ctx->GetS32(3)));
                    var v7 = ctx->GetU64(17) == ctx->GetU64(2);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    // Skipped when the destination is empty, since a do-while body always runs at
                    // least once.
                    if (!v7)
                    {
                        bool v8;
                        do
                        {
                            // Each pass moves one 8-byte element through register 9 using
                            // left/right double-word load and store pairs, which accept unaligned
                            // addresses. The loop ends only when the cursor lands exactly on the
                            // stop address, so the span must be a multiple of 8.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 7);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(6) + 7);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(6));
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 8));
                            v8 = !(ctx->GetU64(4) == ctx->GetU64(2));
                            ctx->SetS32(6, (int)(ctx->GetS32(6) + 8));
                        } while (v8);
                    }

                    // Fresh reads set up the second copy. Register 6 becomes the old destination
                    // end, register 4 the matching source position (source begin plus old byte
                    // size), and register 5 the source end.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)4)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                    ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + (uint)4)));
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
                    // Copies the rest of the source into the destination's unused capacity; with
                    // size 2 and count 4 this moves elements 2 and 3.
                    if (ctx->GetU64(4) != ctx->GetU64(5))
                    {
                        bool v9;
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 7);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(6) + 7);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(6));
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 8));
                            v9 = !(ctx->GetU64(4) == ctx->GetU64(5));
                            ctx->SetS32(6, (int)(ctx->GetS32(6) + 8));
                        } while (v9);
                    }
                }
                else
                {
                    // Here the size is at least the source count, so every source element
                    // overwrites the destination from its begin, with register 8 as the transfer
                    // register.
                    ctx->SetU64(3, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    var v10 = ctx->GetU64(3) == ctx->GetU64(19);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
                    if (!v10)
                    {
                        bool v11;
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
                            v11 = !(ctx->GetU64(3) == ctx->GetU64(19));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + 8));
                        } while (v11);
                    }

                    // After the copy, register 2 points just past the last element written. The
                    // loop below moves a cursor from there in 8-byte steps until it reaches the
                    // old end, reading and writing no memory; with size 5 and count 3 it visits 2
                    // positions.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)4)));
                    ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
                        while (true)
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                                break;
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
                        }
                    }
                }
            }
            else
            {
                // Reallocating path. Register 2 becomes the new size in bytes. A zero count skips
                // the call and leaves the new begin and byte size (registers 18 and 20) at zero.
                var v2 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, (int)((uint)ctx->GetU32(4) << 3));
                if (!v2)
                {
                    // Arguments for sub_001249B0: register 4 is the destination plus 12, register
                    // 5 the byte count, register 6 is 4 and register 7 zero. Register 31 is set to
                    // the guest address that follows the call, which serves as the callee's return
                    // target.
                    ctx->SetS32(6, (int)4);
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + 12));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31, (uint)1522712);
                    ctx->SetU64(20, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_001249B0(ctx, ram);
                    // The value returned in register 2 is kept in register 18 as the new begin.
                    ctx->SetU64(18, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                }
                else
                {
                    ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(20, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                }

                // Copies every source element into the new block through register 5. The source
                // pointer can be overwritten because its begin and end are already cached in
                // registers 17 and 19.
                ctx->SetU64(2, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                var v3 = ctx->GetU64(17) == ctx->GetU64(19);
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                if (!v3)
                {
                    ctx->SetU64(3, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                    bool v5;
                    do
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + 8));
                        v5 = !(ctx->GetU64(2) == ctx->GetU64(3));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 8));
                    } while (v5);
                }

                // Registers 3 and 4 take the old begin and end. The walk from the old begin to the
                // old end touches no memory; afterwards register 4 is reloaded with the old begin,
                // which is the argument for the release call.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)4)));
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                }
                else
                {
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
                    while (true)
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                            break;
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
                    }

                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                }

                // An old begin of zero means there is no previous block, so sub_003C0540 is called
                // only for a nonzero pointer. Register 2 is recomputed after the call because the
                // call can change it.
                var v1 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(ctx->GetS32(18) + ctx->GetS32(20)));
                if (!v1)
                {
                    ctx->SetU64(31, (uint)1522844);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(18) + ctx->GetS32(20)));
                }

                // The new begin goes to +0, and begin plus the byte size goes to +8; for example,
                // begin 0x2000 with 3 elements gives a capacity end of 0x2018.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(18));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)8), ctx->GetU32(2));
            }

            // All three paths meet here. The end pointer (+4) is set to begin plus the source byte
            // size held in register 20, so the size now equals the source count.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(20)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)4), ctx->GetU32(2));
        }

        // Register 2 returns the destination pointer. The saved registers and return address are
        // then restored from the frame before the frame is released.
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)64)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)32)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs the same assignment as sub_00173BA8, statement for statement. Only the entry
    /// address passed to CheckEntry and the return addresses stored in register 31 before the two
    /// calls differ, so any behaviour change made to one routine must be made to both.
    /// </summary>
    public static unsafe void sub_00173DC0(CpuContext* ctx, byte* ram)
    {
        // The entry check uses this routine's own guest address; a true result bypasses the body
        // entirely.
        if (RuntimeDispatcher.CheckEntry(1523136, ctx, ram))
            return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-96));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)64), ctx->GetVec(17));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)48), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)32), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)16), ctx->GetVec(20));
        var v4 = ctx->GetU64(5) == ctx->GetU64(16);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        if (!v4)
        {
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + (uint)4)));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)8)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
            ctx->SetS32(3, (int)(ctx->GetS32(19) - ctx->GetS32(17)));
            ctx->SetS32(4, (int)(ctx->GetS32(3) >> 3));
            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(6)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 3));
            // Worked case: source begin 0x3000 and end 0x3018 give count 3, and destination begin
            // 0x4000 with capacity end 0x4010 gives capacity 2. Since 2 < 3 yields 1, the
            // reallocating branch runs.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(4) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)4)));
                ctx->SetS32(3, (int)(ctx->GetS32(3) - ctx->GetS32(6)));
                ctx->SetS32(2, (int)(ctx->GetS32(3) >> 3));
                // When capacity is enough, register 2 ends up 1 if the current size is below the
                // source count and 0 otherwise; 0 selects the overwrite-only path further down.
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(4) ? 1 : 0));
                var v6 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(20, (int)((uint)ctx->GetU32(4) << 3));
                if (!v6)
                {
                    ctx->SetS32(2, (int)(ctx->GetS32(17) + ctx->GetS32(3)));
                    var v7 = ctx->GetU64(17) == ctx->GetU64(2);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    if (!v7)
                    {
                        bool v8;
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 7);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(6) + 7);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(6));
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 8));
                            // The stop address in register 2 is the source begin plus the old byte
                            // size, so with an old size of 1 the loop runs exactly once.
                            v8 = !(ctx->GetU64(4) == ctx->GetU64(2));
                            ctx->SetS32(6, (int)(ctx->GetS32(6) + 8));
                        } while (v8);
                    }

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)4)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                    ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + (uint)4)));
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
                    // Register 4 holds the source begin plus the old byte size and register 5 the
                    // source end. If they are equal there is nothing to append, and the loop is
                    // skipped.
                    if (ctx->GetU64(4) != ctx->GetU64(5))
                    {
                        bool v9;
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 7);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(6) + 7);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(6));
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 8));
                            v9 = !(ctx->GetU64(4) == ctx->GetU64(5));
                            ctx->SetS32(6, (int)(ctx->GetS32(6) + 8));
                        } while (v9);
                    }
                }
                else
                {
                    ctx->SetU64(3, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    var v10 = ctx->GetU64(3) == ctx->GetU64(19);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
                    if (!v10)
                    {
                        bool v11;
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
                            // The loop ends when the source cursor reaches the source end in
                            // register 19; register 2 is then the destination address just past
                            // the copied data.
                            v11 = !(ctx->GetU64(3) == ctx->GetU64(19));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + 8));
                        } while (v11);
                    }

                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)4)));
                    ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                    // No walk is done when the destination size equals the source count, because
                    // the copy already ends at the old end.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
                        while (true)
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                                break;
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
                        }
                    }
                }
            }
            else
            {
                var v2 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, (int)((uint)ctx->GetU32(4) << 3));
                // A zero element count leaves the new begin and byte size at zero, and no storage
                // is requested.
                if (!v2)
                {
                    ctx->SetS32(6, (int)4);
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + 12));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    // The return address for the call is placed in register 31 before the call is
                    // made.
                    ctx->SetU64(31, (uint)1523248);
                    ctx->SetU64(20, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_001249B0(ctx, ram);
                    ctx->SetU64(18, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                }
                else
                {
                    ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(20, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                }

                ctx->SetU64(2, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                var v3 = ctx->GetU64(17) == ctx->GetU64(19);
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                // When the source is empty the copy loop is skipped; otherwise it runs once per
                // element.
                if (!v3)
                {
                    ctx->SetU64(3, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                    bool v5;
                    do
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + 8));
                        v5 = !(ctx->GetU64(2) == ctx->GetU64(3));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 8));
                    } while (v5);
                }

                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)4)));
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                // If the old begin is not below the old end there is nothing to walk. Both
                // branches reload the old begin into register 4 for the release test.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                }
                else
                {
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
                    while (true)
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                            break;
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
                    }

                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                }

                var v1 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(ctx->GetS32(18) + ctx->GetS32(20)));
                // The release happens only after the copy, so the source and the old storage are
                // both still intact while elements are moved.
                if (!v1)
                {
                    ctx->SetU64(31, (uint)1523380);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(18) + ctx->GetS32(20)));
                }

                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(18));
                // Capacity end equals begin plus the exact byte size requested, so no spare room
                // is reserved.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)8), ctx->GetU32(2));
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(20)));
            // On every non-self path the end pointer is the last field written.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)4), ctx->GetU32(2));
        }

        ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)64)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)32)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        // Pops the 96-byte frame and resumes the caller through the dispatcher at the restored
        // return address.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
