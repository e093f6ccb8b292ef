/*
 * Manages a container in guest memory that holds an active doubly linked list (head at +0, tail at
 * +4), a free list (head at +8) and an address at +12, over a pool of 32 six-word nodes whose +0
 * and +4 words are the prev and next links. Setup chains fresh nodes into the free list. Insertion
 * moves the free head to the active tail and stores three caller values in it. Removal returns
 * chosen nodes to the front of the free list. The two walks call a handler through each active
 * node's +12 object, split by the node's +8 value, and a teardown walk visits every node through
 * its +20 descriptor. Every function uses MIPS register roles in CpuContext: arguments in 4–7,
 * result in 2, stack pointer 29, return address 31, with the callee-saved registers 16–20 it uses
 * spilled to its stack frame and reloaded before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Walks the active list of the container at a0 and, for each node whose +8 value is 51 or more
    /// and whose +12 word is non-zero, calls the handler stored at offset 12 of that +12 object,
    /// passing the object in a0.
    /// </summary>
    public static void sub_00280898(CpuContext* ctx, byte* ram)
{
    // When the dispatcher reports this entry as handled, the whole body, frame setup included, is
    // skipped.
    if (RuntimeDispatcher.CheckEntry(0x00280898, ctx, ram)) return;

    // Reserves 32 bytes: the return address goes at sp+0 and the 128-bit s0 at sp+16.
    ctx->SetS32(29, ctx->GetS32(29) + -32);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
    // A zero active head means there are no nodes, and the loop is skipped.
    bool isEmpty = ctx->GetU64(4) == ctx->GetU64(0);
    // s0 is reloaded here for the empty path; the loop then reuses s0 as its next-node cursor, so
    // it is reloaded again after the loop.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    if (!isEmpty)
    {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        while (true)
        {
            // Signed test on the sign-extended +8 word: a value of 50 sets the flag to 1 and the
            // node is skipped, while 51 sets it to 0 and the handler runs.
            ctx->SetU64(2, ctx->GetS64(2) < 51 ? (ulong)1 : (ulong)0);
            // The next link is read before any call, so the walk goes on from the saved link even
            // if the handler changes the current node.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    // The handler address comes from the +12 object's own +12 word, and that
                    // object stays in a0 as the call's argument; register 31 holds the guest
                    // return address for the indirect call.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
                    ctx->SetU64(31, 0x002808DCul);
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                }
            }
            // Advance to the saved next node; a zero link ends the walk.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (ctx->GetU64(4) == ctx->GetU64(0)) break;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    }
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

    /// <summary>
    /// Same walk as sub_00280898 with the test inverted: handlers run for nodes whose +8 value is
    /// below 51, such as 50 or any negative value, and the +12 object is used without the zero test
    /// the other walk applies.
    /// </summary>
    public static void sub_002808F8(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x002808F8, ctx, ram)) return;

    ctx->SetS32(29, ctx->GetS32(29) + -32);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
    bool isEmpty = ctx->GetU64(4) == ctx->GetU64(0);
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    if (!isEmpty)
    {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        while (true)
        {
            // The flag is 1 for values below 51, so -3 and 50 run the handler and 51 does not.
            ctx->SetU64(2, ctx->GetS64(2) < 51 ? (ulong)1 : (ulong)0);
            // The next link is saved before the handler runs, so the walk does not depend on the
            // current node after the call.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
                ctx->SetU64(31, 0x00280934ul);
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            }
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (ctx->GetU64(4) == ctx->GetU64(0)) break;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    }
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

    /// <summary>
    /// Initializes the container at a0 with empty lists and chains 32 newly obtained nodes into its
    /// free list in creation order, then returns the container in v0.
    /// </summary>
    public static void sub_00280950(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x00280950, ctx, ram)) return;

    ctx->SetS32(29, ctx->GetS32(29) + -80);
    ctx->SetS32(2, 0x004C0000);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
    // This address is stored at container+12; sub_00280A00 stores the same value there.
    ctx->SetS32(2, ctx->GetS32(2) + 22048);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
    ctx->SetS32(3, 0x004C0000);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    // Written into each node's +20 word, which sub_00280A00 later reads as that node's descriptor.
    ctx->SetS32(19, ctx->GetS32(3) + 22216);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(2));
    // The counter runs from 31 down and the loop repeats while it is non-negative, so it makes
    // exactly 32 passes.
    ctx->SetS32(18, 31);
    // Active head, active tail and free head all start at zero.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
    do
    {
        ctx->SetU64(31, 0x002809A0ul);
        ctx->SetS32(4, 24);
        // Called with 24, which matches the six words at offsets 0 to 20 written into the block it
        // returns in v0.
        sub_003C03B0(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // The free head is read before the new node is linked, so it is zero only on the first
        // pass.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20, ctx->GetU32(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16, ctx->GetU32(0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // The first node becomes the free head, with both its links zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        }
        else
        {
            // Later nodes are appended after the previous one held in s1: on the second pass
            // node1+4 becomes node2 and node2+0 becomes node1, which leaves the last node's +4 at
            // zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(17));
        }
        ctx->SetS32(18, ctx->GetS32(18) + -1);
        // s1 tracks the most recently linked node for the next pass.
        ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
    } while (ctx->GetS64(18) >= 0);
    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 80);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

    /// <summary>
    /// Visits the active nodes and then the free ones, calling each node's descriptor handler with
    /// a1 = 3, and afterwards passes the container to sub_003C0480 when bit 0 of the incoming a1 is
    /// set.
    /// </summary>
    public static void sub_00280A00(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x00280A00, ctx, ram)) return;

    ctx->SetS32(29, ctx->GetS32(29) + -64);
    ctx->SetS32(2, 0x004C0000);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
    ctx->SetS32(2, ctx->GetS32(2) + 22048);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    // Resets container+12 to the address that sub_00280950 stores there.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(2));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
    bool isEmpty = ctx->GetU64(3) == ctx->GetU64(0);
    // The walk starts at the free head unless the active list is non-empty.
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
    if (!isEmpty)
    {
        // With a non-empty active list, the free list is spliced after the active tail (tail.next
        // = free head, free head.prev = tail), so one pass from the active head reaches both
        // lists; this relies on the tail at +4 being set whenever the head is.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(6));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(2));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
    }
    // Only bit 0 of a1 is kept, in s2, because a1 is overwritten with 3 before each handler call.
    ctx->SetU64(18, ctx->GetU64(5) & 1);
    do
    {
        bool isNull = ctx->GetU64(6) == ctx->GetU64(0);
        // The next link goes into s1 before the handler runs, so the walk does not rely on the
        // node after the call.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        if (!isNull)
        {
            // The descriptor at node+20 holds a signed 16-bit offset at +8 and a handler address
            // at +12; the handler gets a0 = node + offset, so a node at 0x1000 with offset -8 is
            // passed as 0x0FF8.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            ctx->SetU64(31, 0x00280A70ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        }
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
    } while (ctx->GetU64(6) != ctx->GetU64(0));
    if (ctx->GetU64(18) == ctx->GetU64(0))
    {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
    }
    else
    {
        ctx->SetU64(31, 0x00280A8Cul);
        // a0 is reloaded from s0 because the handler calls may have changed it, which is also why
        // s0 is reloaded only after this call.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
    }
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 64);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

    /// <summary>
    /// Takes the free head, stores a1, a2 and a3 in it at +8, +12 and +16, appends it to the active
    /// list and returns 1; returns 0 when there is no free node or sub_00280C80 returns non-zero.
    /// </summary>
    public static void sub_00280AA8(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x00280AA8, ctx, ram)) return;

    ctx->SetS32(29, ctx->GetS32(29) + -80);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
    // The arguments move to saved registers so that they survive the call to sub_00280C80.
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
    ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
    ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
    ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
    bool stored = false;
    if (ctx->GetU64(2) != ctx->GetU64(0))
    {
        ctx->SetU64(31, 0x00280AE0ul);
        // sub_00280C80 receives the unchanged a0 to a3, and only a zero result lets the insertion
        // proceed.
        sub_00280C80(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // The free head is popped, and the new free head, if any, gets a zero prev link.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(0));
            }
            // The handler walks compare +8 against 51, they call through the +12 object,
            // sub_00280B68 passes +12 to sub_003C0480 on removal, and it passes +16 to
            // sub_0047C808 in its test.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(19));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            // Append at the tail: in a non-empty list the old tail links forward to the node and
            // the node links back to it, while in an empty list the node becomes the head with a
            // zero prev.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(3));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(0));
            }
            // The node becomes the new tail with a zero next link.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
            ctx->SetS32(2, 1);
            stored = true;
        }
    }
    if (!stored)
    {
        // On failure the a2 value, which was not stored in any node, goes to sub_003C0480, the
        // same routine a stored +12 value reaches when sub_00280B68 removes its node.
        ctx->SetU64(31, 0x00280B44ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    }
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 80);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

    /// <summary>
    /// Moves each active node of the container at a0 for which sub_0047C808, given the node's +16
    /// word and the caller's a1, returns zero to the front of the free list, and returns 1 if any
    /// node moved, otherwise 0.
    /// </summary>
    public static void sub_00280B68(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x00280B68, ctx, ram)) return;

    ctx->SetS32(29, ctx->GetS32(29) + -96);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
    // a1 is kept in s4 because each call to sub_0047C808 may change it.
    ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
    if (ctx->GetU64(16) != ctx->GetU64(0))
    {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        while (true)
        {
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00280BACul);
            // The next link is saved in s3 before the test because unlinking zeroes the node's +4
            // word.
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            sub_0047C808(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // A non-zero result keeps the node where it is and moves on.
                ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
            }
            else
            {
                // Unlink: a previous node, if any, takes this node's next as its own next; on both
                // branches v1 ends up holding this node's next.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                }
                // A next node, if any, takes this node's prev as its own prev.
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
                }
                // If the node is the active head, the head moves on to its next.
                if (ctx->GetU64(2) != ctx->GetU64(16))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                }
                // If the node is the tail, the tail moves back to its prev; on either branch the
                // node's prev link is cleared, and its next link right after.
                if (ctx->GetU64(2) != ctx->GetU64(16))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(0));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(0));
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                // Push onto the free front: an empty free list just takes the node, otherwise
                // node.next becomes the old head and old head.prev becomes the node.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(16));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(16));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                // Marks that at least one node was removed; this becomes the return value.
                ctx->SetS32(18, 1);
                // A non-zero +12 word is passed to sub_003C0480 and then cleared, and +16 is
                // cleared below; +8 is left unchanged.
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x00280C40ul);
                    sub_003C0480(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));
                ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
            }
            // The walk ends when the saved next link is zero.
            if (ctx->GetU64(16) == ctx->GetU64(0)) break;
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        }
    }
    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 96);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}
