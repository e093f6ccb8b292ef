/*
 * Keeps a pool of doubly linked 20-byte nodes owned by a 16-byte header, plus one routine that
 * clears per-index slots of an object passed to it. Each routine works on a CpuContext register
 * file and a ram image. Inputs arrive in register 4 onward and results leave in register 2.
 * Register 29 is the stack pointer for save areas, and register 31 holds the address handed to
 * RuntimeDispatcher.OnReturn. sub_0027B220 builds the header and a chain of 200 free nodes;
 * sub_0027B380 moves a free node to the active tail with a key and value, sub_0027B450 moves
 * matching active nodes back to the free list, and sub_0027B2D0 walks both lists calling a
 * per-node handler. The header holds active head +0, active tail +4, free head +8 and a fixed
 * address +12; a node holds previous +0, next +4, key +8, value +12 and a table address +16.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0027B168(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this entry address, the whole body is
        // skipped.
        if (RuntimeDispatcher.CheckEntry(0x0027B168u, ctx, ram)) return;
        // Opens an 80-byte frame: register 31 goes at +0 and the full 128-bit registers 19, 18, 17
        // and 16 at +16, +32, +48 and +64, all restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, (int)(0x00510000u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // The word at 0x00510000 + 20860 gates all work: when it is zero only the save and restore
        // happen.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20860u)));
        // Register 17 keeps the object pointer from register 4, since register 4 is rewritten for
        // each call below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        bool b0 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!(b0))
        {
            // Register 5 is an index scaled by 4 into four parallel word arrays at +16, +36, +56
            // and +116; index 2 gives offset 8, so slots +24, +44, +64 and +124.
            ctx->SetS32(16, (int)((int)(ctx->GetU32(5)) << 2));
            ctx->SetS32(2, ctx->GetS32(17) + 16);
            ctx->SetS32(19, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
            bool b1 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(17) + 56);
            if (!(b1))
            {
                // Register 18 keeps the address of the +56 slot so it can be cleared after the
                // call; a zero in that slot ends the work.
                ctx->SetS32(18, ctx->GetS32(2) + ctx->GetS32(16));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                bool b2 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(0x00590000u));
                if (!(b2))
                {
                    // sub_0040DE70 gets the word at 0x00590000 + 28656 in register 4, the +56 slot
                    // value in register 5 and 1 in register 6.
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, 0x0027B1C4ul);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28656u)));
                    sub_0040DE70(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(16));
                    // After the call the +56 and +36 slots for this index are zeroed, while the
                    // +16 slot is kept and passed on below.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36u, ctx->GetU32(0));
                    ctx->SetS32(3, ctx->GetS32(17) + 116);
                    // Register 16 now addresses the +116 slot, which is only acted on when nonzero
                    // and is zeroed after the indirect call.
                    ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(16));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    bool b3 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, (int)(0x004A0000u));
                    if (!(b3))
                    {
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                        // The word at 0x004A0000 + 1648 is an object whose first word points to a
                        // table; the table's halfword at +176, sign-extended, is added to the
                        // object address for register 4, its word at +180 is the target, and
                        // register 5 carries the +16 slot.
                        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1648u)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 176u))));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 180u)));
                        uint t5 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x0027B200ul);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(t5, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                    }
                }
            }
        }
        // Every path ends here, reloading the saved registers, releasing the frame and resuming at
        // register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Initializes the header in register 4, links 200 new nodes into its free list and returns the
    /// header in register 2.
    /// </summary>
    public static unsafe void sub_0027B220(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027B220u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, (int)(0x004C0000u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 22168);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetS32(3, (int)(0x004C0000u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        // Register 17 tracks the previous node; the first node is recognized by the empty free
        // head, not by this register.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Every node gets 0x004C0000 + 22336 at +16, and the header got 0x004C0000 + 22168 at +12,
        // the same value sub_0027B2D0 writes.
        ctx->SetS32(19, ctx->GetS32(3) + 22336);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
        // Register 18 counts down from 199 and the loop repeats while it is nonnegative after
        // decrementing, so it runs 200 times, the last taking it from 0 to -1.
        ctx->SetS32(18, 199);
        // Zeroing the free head here is what makes the first pass store its node as the head.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
        bool b5;
        do
        {
            ctx->SetU64(31, 0x0027B270ul);
            ctx->SetS32(4, 20);
            // The address returned in register 2 for a request of 20 becomes the new node, and all
            // five words from +0 to +16 are written.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
            // Only the first pass finds the free head zero; later passes point the previous node's
            // next at the new node and the new node's previous back at it.
            bool b4 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(0));
            if (!(b4))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(17));
            }
            ctx->SetS32(18, ctx->GetS32(18) + -1);
            b5 = ctx->GetS64(18) >= 0L;
            // The node just built becomes the previous node for the next pass, so the last node
            // keeps a zero next.
            ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
        } while (b5);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Walks the active list then the free list of the header in register 4, calling each node's
    /// handler with 3, and afterwards calls sub_003C0480 on the header when bit 0 of register 5 is
    /// set.
    /// </summary>
    public static unsafe void sub_0027B2D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027B2D0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, (int)(0x004C0000u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 22168);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool b6 = ctx->GetU64(3) == ctx->GetU64(0);
        // With an empty active list the walk starts at the free head.
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
        if (!(b6))
        {
            // A nonempty active list has its tail's next set to the free head and the free head's
            // previous set to the tail, so one walk covers both lists; these links remain after
            // returning.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(6));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        }
        // Bit 0 is kept in register 18 because register 5 is overwritten with 3 for each handler
        // call.
        ctx->SetU64(18, ctx->GetU64(5) & 1ul);
        do
        {
            bool b7 = ctx->GetU64(6) == ctx->GetU64(0);
            // The next pointer is read before the handler runs, so the walk follows the link as it
            // was even if the handler changes the node.
            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)));
            if (!(b7))
            {
                // The node's +16 word addresses a table whose sign-extended halfword at +8 is
                // added to the node address for register 4 and whose word at +12 is the target; a
                // node at 0x1000 with adjustment -4 passes 0xFFC.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16u)));
                ctx->SetS32(5, 3);
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u)));
                uint t6 = ctx->GetU32(3);
                ctx->SetU64(31, 0x0027B340ul);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t6, ctx, ram);
            }
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        } while (!(ctx->GetU64(6) == ctx->GetU64(0)));
        // With bit 0 clear only the registers are restored; with it set, sub_003C0480 first
        // receives the header in register 4.
        if (ctx->GetU64(18) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        else
        {
            ctx->SetU64(31, 0x0027B35Cul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Stores register 5 at register 7 + 8, then runs sub_0027B380 with the same context.
    /// </summary>
    public static unsafe void sub_0027B378(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027B378u, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetU32(5));
        sub_0027B380(ctx, ram);
    }
    /// <summary>
    /// Moves the free head to the active tail with key register 5 and value register 6, returning
    /// 1, or 0 when the free list is empty or an active key matches.
    /// </summary>
    public static unsafe void sub_0027B380(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027B380u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
        bool b8 = ctx->GetU64(2) == ctx->GetU64(0);
        // Registers 18 and 19 hold key and value across calls to sub_0047C808, which reuse the
        // argument registers.
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        // An empty free list returns 0 before any key is compared.
        if (b8)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            bool b10 = false;
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
            }
            else
            {
                // Each active node's key at +8 goes in register 4, the new key in register 5; a
                // zero result from sub_0047C808 counts as a match.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                while (true)
                {
                    ctx->SetU64(31, 0x0027B3C8ul);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_0047C808(ctx, ram);
                    b10 = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 2 is zeroed on each pass so that leaving on a match returns 0.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (b10) break;
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                    if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                }
                if (!(b10))
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
                }
            }
            if (!(b10))
            {
                // The free head moves to the taken node's next, and that next, if any, loses its
                // previous link.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));
                bool b11 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
                if (!(b11))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                // With active nodes the taken node follows the old tail; otherwise it becomes the
                // head with no previous.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(4));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
                }
                // The node becomes the tail with no next, stores value at +12 and key at +8, and 1
                // is returned.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(19));
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(18));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Moves each active node whose value at +12 equals register 5 onto the front of the free list,
    /// returning 1 if any moved, else 0; it opens no frame and makes no calls besides the
    /// dispatcher's.
    /// </summary>
    public static unsafe void sub_0027B450(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027B450u, ctx, ram)) return;
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        bool b12 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!(b12))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u)));
            while (true)
            {
                bool b13 = !(ctx->GetU64(2) == ctx->GetU64(5));
                // The next pointer is saved in register 7 before unlinking, because the matched
                // node's links are rewritten below.
                ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
                if (!(b13))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(7));
                    }
                    // The following node, if any, takes the matched node's previous; register 6 is
                    // reused here and reset to 1 later.
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
                    if (ctx->GetU64(6) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                    }
                    // A matched head moves the head to its next and a matched tail moves the tail
                    // to its previous; a lone node leaves both zero.
                    if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));
                    }
                    if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
                    // The node is pushed at the free head, linking to the old head when one
                    // exists.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(3));
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(3));
                    }
                    // The pushed node, read back from the free head, has key and value cleared.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));
                    ctx->SetS32(6, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(0));
                }
                // The scan resumes from the saved next, so several matching nodes are all moved.
                ctx->SetU64(3, ctx->GetU64(7) + ctx->GetU64(0));
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u)));
            }
        }
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
