/*
 * Guest routines that run on an emulated register file and guest RAM; each begins with a
 * dispatcher entry check and ends by passing the return address in register 31 to the dispatcher.
 * Several share one object layout: a singly linked list with its head word at offset 0x88, a count
 * at 0x8C, and a link at offset 0x20 of each node. One routine inserts a node at either end and
 * recounts, one reads the count, and two identical ones walk the list, zeroing the head and count.
 * The rest build a pair of buffers through a chain of calls, set or clear a word at offset 0xA0,
 * or call through a descriptor that names its target directly or through an 8-byte table entry.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in register 4 and a second argument in register 5. It gets a pointer from
    /// sub_00344028 for a size of 0x2000 and feeds it through the calls below. It then gets a
    /// second pointer, sized from the last call's result, passes both to sub_003DFCA0, hands the
    /// first to sub_00344060, and returns the second in register 2.
    /// </summary>
    public static unsafe void sub_002BDFA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2BDFA0U, ctx, ram)) return;
        // Reserves a 64-byte frame. Registers 16 to 18 are saved as 128-bit values and the return
        // address at the frame base; all are restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030U, ctx->GetVec(16));
        // Register 18 keeps the object across calls. Adding register 0, which reads as zero, just
        // copies the value.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, 0x00002000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020U, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Before every call, register 31 is loaded with the address that follows the call, as a
        // jump-and-link would leave it.
        ctx->SetU64(31, 0x002BDFC4UL);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00344028(ctx, ram);
        // The pointer returned in register 2 is kept in register 17 and is the first argument of
        // most later calls.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, 0x004D0000);
        // A zero halfword is written at the start of that buffer before any later call receives
        // it.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), (ushort)ctx->GetU32(0));
        // The address is built in two steps: 0x004D0000 plus -14368 gives 0x004CC7E0. It is passed
        // to sub_0047C808 with the saved second argument.
        ctx->SetS32(4, ctx->GetS32(4) + -14368);
        ctx->SetU64(31, 0x002BDFDCUL);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0047C808(ctx, ram);
        // The flag is true when sub_0047C808 returned nonzero, so a zero result takes the first
        // branch below.
        bool firstMatched = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 4 gets the upper half before the branch. The first branch overwrites it; the
        // second adds -14384 to reach 0x004CC7D0.
        ctx->SetS32(4, 0x004D0000);
        if (!firstMatched)
        {
            // Only a nonzero list head at 0x88 leads to more calls. The result of sub_00261C50
            // becomes register 5 for sub_003DFCA0 along with the buffer.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000088U));
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x002BDFF8UL);
                sub_00261C50(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002BE004UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DFCA0(ctx, ram);
            }
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002BE018UL);
            ctx->SetS32(4, ctx->GetS32(4) + -14384);
            sub_0047C808(ctx, ram);
            // The second path repeats the lookup with the other address. If that call returns
            // zero, it passes the list head plus 4 rather than the head itself.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000088U));
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 0x002BE034UL);
                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                    sub_00261C50(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002BE040UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003DFCA0(ctx, ram);
                }
            }
        }
        // Both branches rejoin here. The buffer then goes through sub_003DFC40, sub_002753B8 and
        // two more sub_003DFC40 calls, in that order.
        ctx->SetU64(31, 0x002BE048UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 0x002BE050UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_002753B8(ctx, ram);
        ctx->SetU64(31, 0x002BE058UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 0x002BE060UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        // The last call's result plus one, doubled, is the size of the second request. For
        // example, a result of 5 gives (5+1)*2 = 12.
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetU64(31, 0x002BE06CUL);
        ctx->SetS32(4, (int)ctx->GetU32(2) << 1);
        sub_00344028(ctx, ram);
        // Register 16 holds the second pointer. It is callee-saved across sub_00344060 and then
        // moved to register 2 as the return value.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002BE07CUL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(31, 0x002BE084UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00344060(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020U));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Sets the word at offset 0xA0 of the object in register 4 to 1; sub_002BE0B0 clears the same
    /// word.
    /// </summary>
    public static unsafe void sub_002BE0A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2BE0A0U, ctx, ram)) return;
        ctx->SetS32(2, 0x00000001);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x000000A0U, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Clears the word at offset 0xA0, using register 0 as the zero source.
    /// </summary>
    public static unsafe void sub_002BE0B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2BE0B0U, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x000000A0U, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Links the node in register 5 into the list of the object in register 4, then recomputes the
    /// count at 0x8C by walking the list. A nonzero register 6 inserts at the head; zero appends at
    /// the tail. Register 2 is used as the running count.
    /// </summary>
    public static unsafe void sub_002BE0B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2BE0B8U, ctx, ram)) return;
        bool appendAtEnd = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(2, 0x00000001);
        if (!appendAtEnd)
        {
            // For head insertion, the old head is saved, the new node becomes the head and links
            // to it, and the count restarts at 1.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000088U));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000088U, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x00000020U, ctx->GetU32(3));
            bool wasEmpty = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x0000008CU, ctx->GetU32(2));
            // Each pass follows one link and adds one. For an old list A→B, the passes reach B and
            // then null, so the count ends at 3: the new node, A and B.
            if (!wasEmpty)
            {
                bool hasNext;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0000008CU));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000020U));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    hasNext = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x0000008CU, ctx->GetU32(2));
                } while (hasNext);
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // On the tail path the count is set to 1 first, which is the final value when the list was
        // empty.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000088U));
        bool hasHead = !(ctx->GetU64(6) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x0000008CU, ctx->GetU32(2));
        if (!hasHead)
        {
            // With no head, the node simply becomes the head.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000088U, ctx->GetU32(5));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // A head exists, so there are at least two nodes once this one is added.
        ctx->SetS32(3, 0x00000002);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x0000008CU, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000020U));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x00000020U, ctx->GetU32(5));
        }
        else
        {
            // Walks to the last node, adding one per link followed. With head A and A→B→null, the
            // walk stops on B with the count at 3, and B then links to the new node.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0000008CU));
            while (true)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000020U));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x0000008CU, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000020U));
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0000008CU));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x00000020U, ctx->GetU32(5));
        }
        // The appended node is now the tail, so its link is cleared.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x00000020U, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns the node count at offset 0x8C, which sub_002BE0B8 maintains and the list walks below
    /// set to zero.
    /// </summary>
    public static unsafe void sub_002BE150(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2BE150U, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0000008CU));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Walks the list of the object in register 4, passing each node and its fields at 0x08 to 0x14
    /// to the calls below and zeroing those fields. It leaves both the head and the count at zero.
    /// It saves registers 16 to 19 in an 80-byte frame.
    /// </summary>
    public static unsafe void sub_002BE158(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2BE158U, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040U, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010U, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000088U));
        bool listEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 19 holds the upper half 0x00590000. Adding -6384 gives 0x0058E710, the first
        // argument for sub_0040DE70.
        ctx->SetS32(19, 0x00590000);
        if (!listEmpty)
        {
            bool hasNext;
            do
            {
                // The head is reread on every pass because the bottom of the loop overwrites it
                // with the saved link.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000088U));
                bool entryNull = ctx->GetU64(16) == ctx->GetU64(0);
                // The node's link is saved in register 18 before any call. The walk therefore
                // continues from this saved value, whatever the calls do to the node.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000020U));
                if (!entryNull)
                {
                    // Fields 0x08 and 0x0C are handled as a pair. A nonzero 0x08 goes to
                    // sub_004525B8; otherwise a nonzero 0x0C goes to sub_0040DE70 with 1 in
                    // register 6. Whichever field was used is zeroed, and if both are zero nothing
                    // is called.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000008U));
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000000CU));
                        bool firstEmpty = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(19) + -6384);
                        if (!firstEmpty)
                        {
                            ctx->SetU64(31, 0x002BE1B8UL);
                            ctx->SetS32(6, 0x00000001);
                            sub_0040DE70(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000000CU, ctx->GetU32(0));
                        }
                    }
                    else
                    {
                        ctx->SetU64(31, 0x002BE1A0UL);
                        sub_004525B8(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000008U, ctx->GetU32(0));
                    }
                    // Fields 0x10 and 0x14 get the same treatment as the pair above.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000010U));
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000014U));
                        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(4, ctx->GetS32(19) + -6384);
                            ctx->SetU64(31, 0x002BE1ECUL);
                            ctx->SetS32(6, 0x00000001);
                            sub_0040DE70(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000014U, ctx->GetU32(0));
                        }
                    }
                    else
                    {
                        ctx->SetU64(31, 0x002BE1D0UL);
                        sub_004525B8(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000010U, ctx->GetU32(0));
                    }
                    // The node plus 4 and then the node itself are passed to sub_00261698 with 2
                    // in register 5. Last, the node goes to sub_003C0480.
                    ctx->SetS32(4, ctx->GetS32(16) + 4);
                    ctx->SetU64(31, 0x002BE1FCUL);
                    ctx->SetS32(5, 0x00000002);
                    sub_00261698(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002BE208UL);
                    ctx->SetS32(5, 0x00000002);
                    sub_00261698(ctx, ram);
                    ctx->SetU64(31, 0x002BE210UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003C0480(ctx, ram);
                }
                // Storing the saved link as the new head advances the walk. When the link is null,
                // the head ends at zero and the loop stops.
                hasNext = !(ctx->GetU64(18) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000088U, ctx->GetU32(18));
            } while (hasNext);
        }
        // The count is cleared to match the now empty head.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0000008CU, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Follows sub_002BE158 step for step, with its own resume addresses for each call.
    /// </summary>
    public static unsafe void sub_002BE238(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2BE238U, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040U, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010U, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000088U));
        bool listEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(19, 0x00590000);
        if (!listEmpty)
        {
            bool hasNext;
            do
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000088U));
                bool entryNull = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000020U));
                if (!entryNull)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000008U));
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000000CU));
                        bool firstEmpty = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(19) + -6384);
                        if (!firstEmpty)
                        {
                            ctx->SetU64(31, 0x002BE298UL);
                            ctx->SetS32(6, 0x00000001);
                            sub_0040DE70(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000000CU, ctx->GetU32(0));
                        }
                    }
                    else
                    {
                        ctx->SetU64(31, 0x002BE280UL);
                        sub_004525B8(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000008U, ctx->GetU32(0));
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000010U));
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000014U));
                        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(4, ctx->GetS32(19) + -6384);
                            ctx->SetU64(31, 0x002BE2CCUL);
                            ctx->SetS32(6, 0x00000001);
                            sub_0040DE70(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000014U, ctx->GetU32(0));
                        }
                    }
                    else
                    {
                        ctx->SetU64(31, 0x002BE2B0UL);
                        sub_004525B8(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000010U, ctx->GetU32(0));
                    }
                    ctx->SetS32(4, ctx->GetS32(16) + 4);
                    ctx->SetU64(31, 0x002BE2DCUL);
                    ctx->SetS32(5, 0x00000002);
                    sub_00261698(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002BE2E8UL);
                    ctx->SetS32(5, 0x00000002);
                    sub_00261698(ctx, ram);
                    ctx->SetU64(31, 0x002BE2F0UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003C0480(ctx, ram);
                }
                hasNext = !(ctx->GetU64(18) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000088U, ctx->GetU32(18));
            } while (hasNext);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0000008CU, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls through a descriptor passed in register 4. Its halfword at +0 is an offset, its signed
    /// halfword at +2 chooses how the target is found, +4 holds the target or a table offset, and
    /// the word at +8 is a base pointer. The base plus the combined offset goes in register 4, and
    /// the callee's return value is left in place.
    /// </summary>
    public static unsafe void sub_002BE318(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2BE318U, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000010U, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x00000002U));
        // A negative halfword at +2 means the word at +4 is the target itself and the +0 offset is
        // used alone.
        bool isDirect = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000008U));
        if (!isDirect)
        {
            // Otherwise, the base plus the signed halfword at +4 points at a word holding a table
            // address. The entry lies at table + index*8 - 8, so index 3 reads bytes 16 to 23.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x00000004U));
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // The left/right load pair reads those eight bytes even when they are unaligned. The
            // store pair then copies them to the stack at offsets 0 to 7.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFFU);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8U);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x00000007U);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            // The entry's word at +4 is the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000004U));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000004U));
        }
        bool isDirectOffset = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!isDirectOffset)
        {
            // The entry's halfword at +0 is added to the descriptor's. For example, offsets 8 and
            // -4 add 4 to the base.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x002BE380UL);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // Only the return address and stack pointer are restored, so register 2 still holds
        // whatever the callee returned.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000010U));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
