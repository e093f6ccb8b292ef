/*
 * Runs a pool of 20-byte list nodes kept in an object passed in register 4. Offset 0 of the object
 * is the head of an in-use doubly linked list, offset 4 is its tail and offset 8 is the head of a
 * free list. In each node, offset 0 is the previous link, 4 the next link, 8 a key, 12 a value and
 * 16 a pointer set when the node is built. sub_0027B8D8 builds 300 nodes into the free list.
 * sub_0027BA38 and sub_0027BBB8 add and look up keys through sub_0047C808, where a zero result
 * counts as a match, and sub_0027BB08 and sub_0027B988 return nodes to the free list or visit
 * every node.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Fills the object in register 4 with an empty in-use list and a free list of 300 new nodes,
    /// and returns the object in register 2.
    /// </summary>
    public static unsafe void sub_0027B8D8(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the whole body is skipped; the same
        // guard opens every function here.
        if (RuntimeDispatcher.CheckEntry(0x27b8d8, ctx, ram)) return;
        // Register 29 is the stack pointer. An 80-byte frame saves registers 16 to 19 as 128-bit
        // values at offsets 64 down to 16, and the return address in register 31 at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)64), ctx->GetVec(16));
        // Builds the constant 4980736 + 22120 in two steps; sub_0027B988 writes the same value to
        // offset 12 of the object.
        ctx->SetS32(2, ctx->GetS32(2) + 22120);
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)48), ctx->GetVec(17));
        // Register 16 keeps the object for the whole function, because register 4 is reused to
        // pass the call argument.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)32), ctx->GetVec(18));
        ctx->SetS32(3, 4980736);
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)16), ctx->GetVec(19));
        // Register 17 holds the previously built node; it is zero before the first pass.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        // Register 19 = 4980736 + 22288, which is stored at offset 16 of every node the loop
        // builds.
        ctx->SetS32(19, ctx->GetS32(3) + 22288);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)12), (uint)ctx->GetU32(2));
        // Worked count: the counter starts at 299 and is decremented once per pass. The loop stops
        // when it first drops below zero (0 to -1), so it makes 300 passes and builds 300 nodes.
        ctx->SetS32(18, 299);
        // The in-use head and tail at offsets 0 and 4 start at zero, and so does the free-list
        // head at offset 8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)8), (uint)ctx->GetU32(0));
        bool d;
        do
        {
            // Register 31 is set to the address after the call before each call, so the callee
            // returns here.
            ctx->SetU64(31, 0x27b928);
            ctx->SetS32(4, 20);
            // sub_003C03B0 is called with 20 in register 4. Its result in register 2 is then used
            // as a node whose five words at offsets 0 to 16 are all written below.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // The free-list head is read after the call. It is zero only on the first pass,
            // because the first node is stored there.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)8)));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)16), (uint)ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)4), (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)8), (uint)ctx->GetU32(0));
            bool b = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)12), (uint)ctx->GetU32(0));
            // On the first pass the new node becomes the free-list head and gets no previous link.
            // The jump always happens, so the linking step is skipped.
            if (!b)
            {
                int c = (int)1;
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)8), (uint)ctx->GetU32(3));
                if (c != (int)0) goto L0;
            }
            // On later passes, the previous node's next link at offset 4 points to the new node,
            // and the new node's previous link at offset 0 points back. The result is a chain in
            // build order.
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)4), (uint)ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (uint)ctx->GetU32(17));
        L0:
            ctx->SetS32(18, ctx->GetS32(18) + -1);
            // The loop test uses the full 64-bit signed register value, so the count of 300 above
            // depends on the decrement going negative.
            d = ctx->GetS64(18) >= (long)0;
            ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
        }
        while (d);
        // Returns the object pointer in register 2.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)48)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)32)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Pops the 80-byte frame after the saved registers and return address are reloaded from
        // it.
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
    /// <summary>
    /// Visits every node through a per-node function table, then passes the object to sub_003C0480
    /// when bit 0 of register 5 is set.
    /// </summary>
    public static unsafe void sub_0027B988(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x27b988, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)48), ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 22120);
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)32), ctx->GetVec(17));
        // Register 16 keeps the object, because registers 4 and 5 are reused as call arguments.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)16), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)12), (uint)ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool b = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)8)));
        // If the in-use list is not empty, the tail's next link is pointed at the free-list head
        // and that node's previous link back at the tail. The walk then starts at the in-use head,
        // so it covers in-use nodes and then free nodes. Otherwise the walk starts at the
        // free-list head.
        if (!b)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)4), (uint)ctx->GetU32(6));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)8)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (uint)ctx->GetU32(2));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        // Bit 0 of register 5 is saved in register 18 before register 5 is overwritten, and
        // decides the final call.
        ctx->SetU64(18, ctx->GetU64(5) & (ulong)1);
        do
        {
            bool c = ctx->GetU64(6) == ctx->GetU64(0);
            // The next link is read before the indirect call, so a callee that changes this node's
            // links cannot change which node is visited next.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(6) + (uint)4)));
            if (!c)
            {
                // Offset 16 of the node points to a table. A signed 16-bit adjustment at offset 8
                // is added to the node address to form register 4, and the routine address is read
                // from offset 12.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(6) + (uint)16)));
                // Each routine is called with 3 in register 5.
                ctx->SetS32(5, (int)3);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)8)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)12)));
                uint d = (uint)ctx->GetU32(3);
                ctx->SetU64(31, 0x27b9f8);
                ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(d, ctx, ram);
            }
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        }
        while (!(ctx->GetU64(6) == ctx->GetU64(0)));
        // Bit 0 of the original register 5 was clear, so the object is not passed to sub_003C0480.
        if (ctx->GetU64(18) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)48)));
        }
        else
        {
            ctx->SetU64(31, 0x27ba14);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_003C0480 receives the object in register 4.
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)48)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
    /// <summary>
    /// Stores register 5 at offset 8 of the address in register 7, then runs sub_0027BA38 with all
    /// registers unchanged. Register 31 is left as the caller set it, so sub_0027BA38 returns
    /// straight to this function's caller.
    /// </summary>
    public static unsafe void sub_0027BA30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x27ba30, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(7) + (uint)8), (uint)ctx->GetU32(5));
        sub_0027BA38(ctx, ram);
    }
    /// <summary>
    /// Takes the free-list head and appends it to the in-use tail with key register 5 at offset 8
    /// and value register 6 at offset 12. Returns 1 in register 2 on success. Returns 0 if the free
    /// list is empty or an in-use key already matches.
    /// </summary>
    public static unsafe void sub_0027BA38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x27ba38, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)48), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)32), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)16), ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)64), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        // An empty free list (offset 8 equal to zero) goes to the end with result 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)8)));
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        if (!b)
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // An empty in-use list skips the duplicate scan and goes directly to taking the
            // free-list head.
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)8)));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)8)));
                do
                {
                    ctx->SetU64(31, 0x27ba80);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    // sub_0047C808 compares the stored key in register 4 with the new key in
                    // register 5.
                    sub_0047C808(ctx, ram);
                    bool c = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 2 is cleared before the jump is taken, so a match returns 0 and
                    // nothing is added.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (c) goto L1;
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
                    if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)8)));
                }
                while (true);
                // No key matched, so register 4 becomes the free-list head, the node that is about
                // to be used.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)8)));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)4)));
            bool d = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)8), (uint)ctx->GetU32(2));
            if (!d)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), (uint)ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // A non-empty in-use list gets the node linked after its tail. An empty one makes the
            // node the head with no previous link, and the jump always skips the tail linking.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)4)));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)ctx->GetU32(4));
                int e = (int)1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (uint)ctx->GetU32(0));
                if (e != (int)0) goto L0;
            }
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)4), (uint)ctx->GetU32(4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)4)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (uint)ctx->GetU32(3));
        L0:
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)4), (uint)ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)4), (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)12), (uint)ctx->GetU32(19));
            ctx->SetS32(2, (int)1);
            int f = (int)1;
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)8), (uint)ctx->GetU32(18));
            if (f != (int)0) goto L1;
        }
        // Result 0 when the free list was empty.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    L1:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)64)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)32)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
    /// <summary>
    /// Moves every in-use node whose value at offset 12 equals register 5 back to the front of the
    /// free list, clearing its key and value. Returns 1 in register 2 if any node moved, otherwise
    /// 0. It sets up no stack frame and makes no calls.
    /// </summary>
    public static unsafe void sub_0027BB08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x27bb08, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        bool b = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 6 carries the result. It starts at 0 and is set to 1 once a node is moved.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)12)));
            do
            {
                bool c = !(ctx->GetU64(2) == ctx->GetU64(5));
                // The next link is saved in register 7 first, because a moved node's offset 4 is
                // rewritten to link it into the free list.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)4)));
                if (!c)
                {
                    // Unlinking: the previous node's next link skips over this node when there is
                    // a previous node.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)4), (uint)ctx->GetU32(7));
                    }
                    // The next node's previous link is pointed at this node's previous node when
                    // there is a next node.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)4)));
                    if (ctx->GetU64(6) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), (uint)ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    }
                    // If this node was the head, the head moves to its next node.
                    if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)4)));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)4)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (uint)ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)4)));
                    }
                    // If this node was the tail, the tail moves to its previous node. In both
                    // cases the node's own previous link is then cleared.
                    if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (uint)ctx->GetU32(0));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)4), (uint)ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (uint)ctx->GetU32(0));
                    }
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)4), (uint)ctx->GetU32(0));
                    // An empty free list gets the node as its only member. Otherwise the node is
                    // linked in front of the old free head and becomes the new head.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)8)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)8), (uint)ctx->GetU32(3));
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)4), (uint)ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)8)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), (uint)ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)8), (uint)ctx->GetU32(3));
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)8)));
                    ctx->SetS32(6, (int)1);
                    // The key at offset 8 and value at offset 12 of the freed node are cleared.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)8), (uint)ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)8)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)12), (uint)ctx->GetU32(0));
                }
                // The scan continues from the saved next node, so every matching node is removed,
                // not just the first.
                ctx->SetU64(3, ctx->GetU64(7) + ctx->GetU64(0));
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)12)));
            }
            while (true);
        }
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
    /// <summary>
    /// Looks up the key in register 5 among in-use nodes and moves a match to the front of the
    /// list. It then calls the routine whose address is at offset 12 of that node's value, passing
    /// the value in register 4 and register 6 in register 5. With no match it calls sub_0047E0A8
    /// and returns 0.
    /// </summary>
    public static unsafe void sub_0027BBB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x27bbb8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)48), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)32), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)16), ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)64), ctx->GetVec(16));
        // An empty in-use list goes directly to the not-found path.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool b = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        if (!b)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)8)));
            do
            {
                ctx->SetU64(31, 0x27bbf0);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0047C808(ctx, ram);
                // A nonzero result from sub_0047C808 is a miss, so the scan moves to the next
                // node.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    // A match that is already the head is not moved; register 4 is loaded directly
                    // with its value.
                    if (ctx->GetU64(16) == ctx->GetU64(2))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)12)));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)4)));
                        // A matching middle node gets its next node's previous link pointed at its
                        // own previous node. A matching tail instead makes its previous node the
                        // new tail, and the jump always skips the middle-node step.
                        if (!(ctx->GetU64(16) == ctx->GetU64(2)))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            int c = (int)1;
                            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)4), (uint)ctx->GetU32(2));
                            if (c != (int)0) goto L0;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (uint)ctx->GetU32(2));
                    L0:
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)4), (uint)ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)ctx->GetU32(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4), (uint)ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (uint)ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)ctx->GetU32(16));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)12)));
                    }
                    // Register 4 holds the node's value, and the routine address is read from
                    // offset 12 of the memory that value points to.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)12)));
                    uint d = (uint)ctx->GetU32(2);
                    ctx->SetU64(31, 0x27bc58);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(d, ctx, ram);
                    // The jump always happens, so the routine's register 2 result becomes this
                    // function's result, and the not-found call is skipped.
                    int e = (int)1;
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)64)));
                    if (e != (int)0) goto L1;
                }
                if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)8)));
            }
            while (true);
        }
        // Not found: sub_0047E0A8 receives the key in register 4 and the constant 4980736 - 1216
        // in register 5.
        ctx->SetS32(5, 4980736);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x27bc78);
        ctx->SetS32(5, ctx->GetS32(5) + -1216);
        sub_0047E0A8(ctx, ram);
        // The not-found path returns 0 in register 2.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)64)));
    L1:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)32)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
