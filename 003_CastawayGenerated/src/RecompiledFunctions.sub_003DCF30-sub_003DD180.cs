/*
 * Maintains doubly linked lists in guest memory: a list header holds a head pointer at offset 0
 * and a tail pointer at offset 4, and each 12-byte node holds a 32-bit value at 0, a previous link
 * at 4 and a next link at 8. The routines follow MIPS register conventions on CpuContext.
 * Arguments arrive in registers 4 to 6 and results return in register 2, while register 29 is the
 * stack pointer and register 31 the return address passed to OnReturn. Node storage comes from
 * sub_003C03B0 called with 12 in register 4, and clearing a list hands nodes one at a time to
 * sub_003C0480. The append, copy, insert-after, clear and move routines all keep the header's head
 * and tail consistent with the nodes' links.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Appends the value in register 5 to the tail of the list whose header is at register 4, and
    /// returns the new node in register 2. It returns zero when sub_003C03B0 returned zero, and the
    /// list is then left untouched. Header and value are kept in registers 16 and 17 across the
    /// call, so those registers and 31 are saved in a 48-byte frame first.
    /// </summary>
    public static unsafe void sub_003DCF30(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x003DCF30u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetU64(16, (ulong)((long)(((long)(ctx->GetU64(4)) + (long)(ctx->GetU64(0))))));
        Ps2Memory.Write128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(17, (ulong)((long)(((long)(ctx->GetU64(5)) + (long)(ctx->GetU64(0))))));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // Before the call, register 31 gets the guest address just past the call site so the
        // callee's OnReturn resumes there; the caller's own return address was already saved at
        // sp+0.
        ctx->SetU64(31, 0x3DCF50ul);
        ctx->SetS32(4, 12);
        sub_003C03B0(ctx, ram);
        // A zero result means there is no node, so only the saved register 16 is restored, and
        // zero is returned in register 2.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 32)));
        }
        else
        {
            // The current tail is read before anything is linked, because the new node's prev
            // becomes that old tail.
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0), ctx->GetU32(17));
            bool branchTaken0 = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetU32(3));
            // For a non-empty list the old tail's next points to the node; for an empty list (tail
            // zero) the node also becomes the head. Example: appending to an empty header {0,0}
            // yields {node,node}, with the node holding {value,0,0}.
            if (!branchTaken0)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetU32(2));
            else
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(2));
            // Clearing the next link last makes the new node the end of the list.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 32)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Moves the stack pointer up by 64 and falls into sub_003DCF98, whose 64-byte reservation
    /// cancels it, so that routine's frame starts at the stack pointer this entry was given.
    /// </summary>
    public static unsafe void sub_003DCF90(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x003DCF90u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        sub_003DCF98(ctx, ram);
    }

    /// <summary>
    /// Copies every value of the list at register 5 onto the tail of the list at register 4, in
    /// head-to-tail order, using the same append steps as sub_003DCF30 written inline. The source
    /// list is only read.
    /// </summary>
    public static unsafe void sub_003DCF98(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x003DCF98u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // Register 5 becomes the source head; an empty source skips the loop and leaves the
        // destination unchanged.
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))))));
        bool branchTaken1 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(17, (ulong)((long)(((long)(ctx->GetU64(4)) + (long)(ctx->GetU64(0))))));
        if (!branchTaken1)
        {
            ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))))));
            while (true)
            {
                ctx->SetS32(4, 12);
                ctx->SetU64(31, 0x3DCFCCul);
                // The next source node is fetched into register 18 before the call because the
                // call may change register 5; register 16 holds the current value.
                ctx->SetS32(18, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)))));
                sub_003C03B0(ctx, ram);
                bool branchTaken2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, (ulong)((long)(((long)(ctx->GetU64(18)) + (long)(ctx->GetU64(0))))));
                // When sub_003C03B0 returns zero, that value is skipped and the walk continues, so
                // the copy can end up shorter than the source.
                if (!branchTaken2)
                {
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)))));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0), ctx->GetU32(16));
                    bool branchTaken3 = ctx->GetU64(3) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetU32(3));
                    if (!branchTaken3)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetU32(2));
                    else
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetU32(0));
                    ctx->SetU64(5, (ulong)((long)(((long)(ctx->GetU64(18)) + (long)(ctx->GetU64(0))))));
                }
                // The loop stops after the source tail, whose next link is zero. Example: copying
                // source 7,8,9 onto destination 1 gives 1,7,8,9.
                if (ctx->GetU64(5) == ctx->GetU64(0)) break;
                ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))))));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses the same cancelling 64-byte stack adjustment as sub_003DCF90, falling into
    /// sub_003DD028.
    /// </summary>
    public static unsafe void sub_003DD020(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x003DD020u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        sub_003DD028(ctx, ram);
    }

    /// <summary>
    /// Inserts the value in register 6 into the list at register 4 directly after the anchor node
    /// at register 5. Returns the new node in register 2, or zero if sub_003C03B0 returned zero.
    /// </summary>
    public static unsafe void sub_003DD028(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x003DD028u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        ctx->SetU64(17, (ulong)((long)(((long)(ctx->GetU64(4)) + (long)(ctx->GetU64(0))))));
        Ps2Memory.Write128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetU64(16, (ulong)((long)(((long)(ctx->GetU64(5)) + (long)(ctx->GetU64(0))))));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(18, (ulong)((long)(((long)(ctx->GetU64(6)) + (long)(ctx->GetU64(0))))));
        ctx->SetU64(31, 0x3DD050ul);
        ctx->SetS32(4, 12);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(3, (ulong)((long)(((long)(ctx->GetU64(2)) + (long)(ctx->GetU64(0))))));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 48)));
        }
        else
        {
            // Register 2 takes the anchor's next link; a nonzero link means the node goes between
            // the anchor and its successor.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)))));
            bool branchTaken4 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0), ctx->GetU32(18));
            if (!branchTaken4)
            {
                // The links are set in order as successor.prev, node.prev, anchor.next and
                // node.next. The anchor's next is reread just before it is overwritten, so the
                // node's next gets the old successor. Example: A<->C with anchor A gives
                // A<->node<->C.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetU32(16));
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)))));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetU32(2));
            }
            else
            {
                // With no successor, the node is appended after the header's tail pointer, as in
                // sub_003DCF30, and becomes the new tail; if that tail is zero, the node also
                // becomes the head.
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)))));
                bool branchTaken5 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetU32(2));
                if (!branchTaken5)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetU32(3));
                else
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetU32(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 48)));
        }
        // The result moves from register 3 to register 2; on the failure path register 3 is zero.
        ctx->SetU64(2, (ulong)((long)(((long)(ctx->GetU64(3)) + (long)(ctx->GetU64(0))))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Hands every node of the list at register 4 to sub_003C0480, walking from tail to head, and
    /// then zeroes the header's head and tail. An empty list only has its header zeroed.
    /// </summary>
    public static unsafe void sub_003DD0C0(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x003DD0C0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(17, (ulong)((long)(((long)(ctx->GetU64(4)) + (long)(ctx->GetU64(0))))));
        Ps2Memory.Write128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)))));
        bool branchTaken6 = ctx->GetU64(16) == ctx->GetU64(0);
        if (!branchTaken6)
        {
            ctx->SetU64(4, (ulong)((long)(((long)(ctx->GetU64(16)) + (long)(ctx->GetU64(0))))));
            bool branchTaken7;
            do
            {
                ctx->SetU64(31, 0x3DD0F0ul);
                // Each node's prev link is read into register 16 before the node is passed to
                // sub_003C0480 in register 4, so the walk never reads a node after passing it on.
                ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)))));
                sub_003C0480(ctx, ram);
                branchTaken7 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetU64(4, (ulong)((long)(((long)(ctx->GetU64(16)) + (long)(ctx->GetU64(0))))));
            } while (!branchTaken7);
        }
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Counts the nodes of the list at register 4 by following next links from the head and returns
    /// the count in register 2, building no stack frame. Example: three nodes take three passes and
    /// give 3; an empty list gives 0.
    /// </summary>
    public static unsafe void sub_003DD120(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x003DD120u, ctx, ram)) return;
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))))));
        bool branchTaken8 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, (ulong)((long)(((long)(ctx->GetU64(0)) + (long)(ctx->GetU64(0))))));
        if (!branchTaken8)
        {
            bool branchTaken9;
            do
            {
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)))));
                branchTaken9 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(2) + 1);
            } while (!branchTaken9);
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the first node, searching from the head, whose value equals register
    /// 5. Returns zero if no node matches or the list is empty. Values are compared as whole 64-bit
    /// registers.
    /// </summary>
    public static unsafe void sub_003DD150(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x003DD150u, ctx, ram)) return;
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))))));
        bool branchTaken10 = ctx->GetU64(4) == ctx->GetU64(0);
        if (!branchTaken10)
        {
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))))));
            while (true)
            {
                bool branchTaken11 = ctx->GetU64(2) == ctx->GetU64(5);
                if (branchTaken11)
                {
                    ctx->SetU64(2, (ulong)((long)(((long)(ctx->GetU64(4)) + (long)(ctx->GetU64(0))))));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                // Advances along the next links; a zero link ends the search with no match.
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)))));
                bool branchTaken12 = ctx->GetU64(4) == ctx->GetU64(0);
                if (branchTaken12) break;
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))))));
            }
        }
        ctx->SetU64(2, (ulong)((long)(((long)(ctx->GetU64(0)) + (long)(ctx->GetU64(0))))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Makes the list at register 4 take over the nodes of the list at register 5. Its own nodes
    /// first go to sub_003C0480 from tail to head, as in sub_003DD0C0. Then the source header's
    /// head and tail are copied in, and the source header is zeroed. The moved nodes are not
    /// written, so their links stay intact.
    /// </summary>
    public static unsafe void sub_003DD180(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x003DD180u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetU64(17, (ulong)((long)(((long)(ctx->GetU64(4)) + (long)(ctx->GetU64(0))))));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)))));
        bool branchTaken13 = ctx->GetU64(16) == ctx->GetU64(0);
        // The source header is kept in register 18 because the calls may change register 5.
        ctx->SetU64(18, (ulong)((long)(((long)(ctx->GetU64(5)) + (long)(ctx->GetU64(0))))));
        if (!branchTaken13)
        {
            ctx->SetU64(4, (ulong)((long)(((long)(ctx->GetU64(16)) + (long)(ctx->GetU64(0))))));
            bool branchTaken14;
            do
            {
                ctx->SetU64(31, 0x3DD1B0ul);
                ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)))));
                sub_003C0480(ctx, ram);
                branchTaken14 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetU64(4, (ulong)((long)(((long)(ctx->GetU64(16)) + (long)(ctx->GetU64(0))))));
            } while (!branchTaken14);
        }
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0), ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 48)));
        // Register 2 still holds this moved head when the routine returns.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))))));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 0), ctx->GetU32(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
