/*
 * Removes one node from a binary tree whose nodes hold a +0 link, a +4 link, a parent pointer at
 * +8 and a color byte at +0xC, then rebalances colors with the red-black erase scheme. Register 4
 * carries the node to remove; register 5 points at a header whose +0 and +4 words track the two
 * extreme nodes and whose +8 word holds the root. The node is first unlinked, either directly or
 * by moving a replacement node into its place and swapping their color bytes. The header's extreme
 * slots and root are then repaired. Only when the removed color byte is 1 does a loop recolor and
 * rotate nodes upward until balance is restored. All working state lives in guest registers and in
 * the nodes in guest memory.
 */
#nullable disable
#pragma warning disable CS8500, CS0162, CS0164

using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>MIPS: 0x0046B8B8</summary>
    public static void sub_0046B8B8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true the body is skipped, so no node or header
        // word is changed.
        if (RuntimeDispatcher.CheckEntry(0x0046B8B8u, ctx, ram)) return;
        // Adding register 0, the MIPS zero register, is a plain copy. Register 8 keeps the node
        // being removed (z) for the whole function, because register 4 is reused below.
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 10 points at the header's root slot. For a header at 0x1000 it is 0x1008,
        // register 4 becomes 0x1004 and register 5 stays 0x1000; those two are the slots that
        // track the extreme nodes.
        ctx->SetS32(10, (int)(ctx->GetS32(5) + 8));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x4));
        ctx->SetS32(4, (int)(ctx->GetS32(5) + 4));
        // Register 7 is the node that actually leaves its position (y). It starts as z and changes
        // only when z has both links set. Register 9 is the child (x) that moves up into y's
        // place, and register 6 will hold x's new parent.
        ctx->SetU64(7, ctx->GetU64(8) + ctx->GetU64(0));
        // With z's +4 link null, x is z's +0 child, which may itself be null, and y stays z.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x0));
            goto L_ChildFound;
        }
        // With the +4 link set but the +0 link null, x is the +4 child.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x0));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_ChildFound;
        }
        // Both links set: y is found by one step along z's +0 link, then following +4 links until
        // the next one is null. That node has no +4 child, so its +0 child becomes x.
        ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x4));
        while (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x4));
        }
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x0));

        // y equal to z means z has at most one child, so z can be spliced out by linking x
        // straight to z's parent.
        L_ChildFound:
        if (ctx->GetU64(7) == ctx->GetU64(8))
        {
            // x's parent becomes z's old parent. A null x has nothing to update, but register 6
            // still records that parent for the rebalancing loop.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x8));
            if (ctx->GetU64(9) != ctx->GetU64(0))
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 0x8, ctx->GetU32(6));
            // If z was the root, x becomes the root. Otherwise the parent's +4 link is compared
            // with z; the +4 slot is rewritten on a match and the +0 slot otherwise.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 0x0));
            if (ctx->GetU64(8) == ctx->GetU64(2))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 0x0, ctx->GetU32(9));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x8));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4));
                if (ctx->GetU64(8) != ctx->GetU64(2))
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0, ctx->GetU32(9));
                else
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x4, ctx->GetU32(9));
            }
            // If z was the extreme node kept at header+4, that slot moves. It goes to z's parent
            // when z has no +0 child, and otherwise to the end of the +4 chain starting at x.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0));
            if (ctx->GetU64(8) == ctx->GetU64(2))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x0, ctx->GetU32(2));
                }
                else
                {
                    // Walks from x along +4 links until a node whose +4 link is null; that last
                    // node becomes the new header+4 entry.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0x4));
                    ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                    while (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x0, ctx->GetU32(3));
                }
            }
            // Same repair for the extreme node kept at header+0, mirrored: z's +4 link is tested
            // and x's +0 chain is walked. The jump afterwards skips the two-child relinking.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x0));
            if (ctx->GetU64(8) != ctx->GetU64(2)) goto L_LoadRemovedColor;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x4));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x0, ctx->GetU32(2));
            }
            else
            {
                // Walks from x along +0 links to the last node, which becomes the new header+0
                // entry.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0x0));
                ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                while (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0));
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x0, ctx->GetU32(3));
            }
            goto L_LoadRemovedColor;
        }

        // Two-child case: y takes z's place. z's +4 subtree is handed to y (its parent pointer and
        // y's +4 link); this works because y was reached by following +4 links to a null one.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x4));
        // x_parent defaults to y itself. That is correct when y is z's direct +0 child, since x
        // then stays attached beneath y.
        ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x8, ctx->GetU32(7));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x4, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x0));
        // When y is z's direct +0 child, y keeps its own +0 subtree, and register 2 is loaded with
        // the root only for the comparison below.
        if (ctx->GetU64(6) == ctx->GetU64(2))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 0x0));
        }
        else
        {
            // Otherwise y is detached from deeper in the tree. x_parent becomes y's old parent, x
            // (if any) is hung on that parent's +4 link where y was, and z's +0 subtree is moved
            // under y.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x8));
            if (ctx->GetU64(9) != ctx->GetU64(0))
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 0x8, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x4, ctx->GetU32(9));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x0, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x8, ctx->GetU32(7));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 0x0));
        }
        // z's parent, or the root slot when z was the root, is pointed at y, using the same
        // +4-then-+0 link test as the one-child case.
        if (ctx->GetU64(8) == ctx->GetU64(2))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 0x0, ctx->GetU32(7));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x8));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4));
            if (ctx->GetU64(8) != ctx->GetU64(2))
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0, ctx->GetU32(7));
            else
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x4, ctx->GetU32(7));
        }
        // y inherits z's parent and the two color bytes are swapped. Example: y with byte 0 and z
        // with byte 1 leave y with 1 and z with 0, so z's byte now holds the color that vanished
        // from y's old position.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x8));
        ctx->SetS32(4, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 0xC)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x8, ctx->GetU32(2));
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 0xC));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 0xC, ((byte)ctx->GetU32(3)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(8) + 0xC, ((byte)ctx->GetU32(4)));

        // On both paths z's color byte now holds the color removed from the tree. Register 2 is
        // set to 1 so the next comparison tests for that value.
        L_LoadRemovedColor:
        ctx->SetS32(3, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 0xC)));
        ctx->SetS32(2, 1);
        // Only a removed byte of 1 unbalances the tree; any other value returns right after the
        // splice with no recoloring.
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            // Rebalancing is skipped when x is already the root.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 0x0));
            if (ctx->GetU64(9) != ctx->GetU64(2))
            {
                // The loop runs when x is null or has byte 1. An x with any other byte jumps
                // straight to being set to 1 below. Register 2 is primed with x_parent's +4 child,
                // which the loop compares with x to choose a side.
                if (ctx->GetU64(9) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4));
                }
                else
                {
                    ctx->SetS32(2, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(9) + 0xC)));
                    if (ctx->GetU64(2) != ctx->GetU64(3)) goto L_ColorChildBlack;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4));
                }
                // Each pass handles one level: x and x_parent are registers 9 and 6 and the
                // sibling ends up in register 4. The loop is left by break when x reaches the root
                // or a node whose byte is not 1, or after a final rotation.
                while (true)
                {
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    // x is x_parent's +4 child, so the sibling is x_parent's +0 child.
                    if (ctx->GetU64(9) == ctx->GetU64(2))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x0));
                        ctx->SetS32(2, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 0xC)));
                        // A sibling with byte 0 must be turned first. It is set to 1 and x_parent
                        // to 0, then x_parent is rotated so the sibling rises: the sibling's +4
                        // subtree moves onto x_parent's +0 link.
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4));
                        }
                        else
                        {
                            ctx->SetS32(2, 1);
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0xC, ((byte)ctx->GetU32(2)));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 0xC, ((byte)ctx->GetU32(0)));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x0));
                            // Register 5 holds the root value to write back. It becomes the rising
                            // node when x_parent was the root; otherwise the grandparent's +4 link
                            // is tested and the matching link is redirected.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 0x0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x0, ctx->GetU32(2));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4));
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x8, ctx->GetU32(6));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x8));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x8, ctx->GetU32(2));
                            if (ctx->GetU64(6) == ctx->GetU64(5))
                            {
                                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                            }
                            else
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x8));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4));
                                if (ctx->GetU64(6) != ctx->GetU64(2))
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0, ctx->GetU32(4));
                                else
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x4, ctx->GetU32(4));
                            }
                            // The rotation is completed by making x_parent the sibling's +4 child
                            // and storing the root. The new sibling and its +4 child are then
                            // reloaded.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x4, ctx->GetU32(6));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x8, ctx->GetU32(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 0x0, ctx->GetU32(5));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x0));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4));
                        }
                        // If both of the sibling's children are null or have byte 1, control
                        // reaches L_SiblingToRed. A child with byte 0 sends it on to the rotation
                        // paths. Register 5 gets the sibling's +0 child either way.
                        ctx->SetS32(2, 1);
                        if (ctx->GetU64(7) != ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 0xC)));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0));
                            if (ctx->GetU64(3) != ctx->GetU64(2)) goto L_MirrorSiblingChildren;
                        }
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0));
                        ctx->SetS32(2, 1);
                        if (ctx->GetU64(5) == ctx->GetU64(0)) goto L_SiblingToRed;
                        ctx->SetS32(3, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 0xC)));
                        if (ctx->GetU64(3) == ctx->GetU64(2)) goto L_SiblingToRed;

                        // A +0 child with byte 0 goes straight to the final rotation, carrying
                        // x_parent's color in register 2. Otherwise the +4 child is the one with
                        // byte 0, so the sibling is first rotated the other way.
                        L_MirrorSiblingChildren:
                        ctx->SetS32(2, 1);
                        if (ctx->GetU64(5) != ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 0xC)));
                            if (ctx->GetU64(3) != ctx->GetU64(2))
                            {
                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 0xC));
                                goto L_MirrorFinalRotate;
                            }
                        }
                        // The +4 child is set to 1 and the sibling to 0. The sibling is then
                        // rotated so its +4 child rises into its place and becomes the new
                        // sibling.
                        ctx->SetS32(2, 1);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 0xC, ((byte)ctx->GetU32(2)));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0xC, ((byte)ctx->GetU32(0)));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 0x0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x4, ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x0));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x8, ctx->GetU32(4));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x8));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x8, ctx->GetU32(2));
                        // Same root-or-parent-link repair as the other rotations, with the link
                        // tests mirrored.
                        if (ctx->GetU64(4) == ctx->GetU64(7))
                        {
                            ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x8));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0));
                            if (ctx->GetU64(4) != ctx->GetU64(2))
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x4, ctx->GetU32(5));
                            else
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0, ctx->GetU32(5));
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x0, ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x8, ctx->GetU32(5));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 0x0, ctx->GetU32(7));
                        // The new sibling is read back from x_parent's +0 link, and x_parent's
                        // color byte is carried into the final step.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x0));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 0xC));

                        // The sibling takes x_parent's color, while x_parent and the sibling's +0
                        // child get byte 1. x_parent is then rotated so the sibling replaces it,
                        // which ends the rebalancing.
                        L_MirrorFinalRotate:
                        ctx->SetS32(3, 1);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0xC, ((byte)ctx->GetU32(2)));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 0xC, ((byte)ctx->GetU32(3)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 0xC, ((byte)ctx->GetU32(3)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x0));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 0x0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x0, ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x8, ctx->GetU32(6));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x8));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x8, ctx->GetU32(2));
                        // When x_parent was the root, the sibling becomes the root value;
                        // otherwise the grandparent link that held x_parent is redirected to the
                        // sibling.
                        if (ctx->GetU64(6) == ctx->GetU64(5))
                        {
                            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x8));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4));
                            if (ctx->GetU64(6) != ctx->GetU64(2))
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0, ctx->GetU32(4));
                            else
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x4, ctx->GetU32(4));
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x4, ctx->GetU32(6));
                        // L_FinishRotate writes x_parent's parent and the root slot for both
                        // mirror cases.
                        goto L_FinishRotate;
                    }

                    // Mirror half: x is x_parent's +0 child and the sibling, already in register
                    // 4, is x_parent's +4 child. Every +0 and +4 use below is swapped relative to
                    // the half above.
                    ctx->SetS32(2, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 0xC)));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0));
                    }
                    else
                    {
                        // A sibling with byte 0 is recolored and rotated exactly as in the other
                        // half, with the sibling's +0 subtree moving onto x_parent's +4 link.
                        ctx->SetS32(2, 1);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0xC, ((byte)ctx->GetU32(2)));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 0xC, ((byte)ctx->GetU32(0)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 0x0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x4, ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x8, ctx->GetU32(6));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x8));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x8, ctx->GetU32(2));
                        if (ctx->GetU64(6) == ctx->GetU64(5))
                        {
                            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x8));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0));
                            if (ctx->GetU64(6) != ctx->GetU64(2))
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x4, ctx->GetU32(4));
                            else
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0, ctx->GetU32(4));
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x0, ctx->GetU32(6));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x8, ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 0x0, ctx->GetU32(5));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0));
                    }
                    // Same child test as the other half: a sibling with no 0-byte child goes to
                    // L_SiblingToRed.
                    ctx->SetS32(2, 1);
                    if (ctx->GetU64(7) != ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 0xC)));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4));
                        if (ctx->GetU64(3) != ctx->GetU64(2)) goto L_SiblingChildren;
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4));
                    ctx->SetS32(2, 1);
                    if (ctx->GetU64(5) != ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 0xC)));
                        if (ctx->GetU64(3) != ctx->GetU64(2)) goto L_SiblingChildren;
                    }

                    // Setting the sibling to 0 settles this subtree, and the imbalance moves up: x
                    // becomes x_parent and x_parent becomes its parent.
                    L_SiblingToRed:
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0xC, ((byte)ctx->GetU32(0)));
                    ctx->SetU64(9, ctx->GetU64(6) + ctx->GetU64(0));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0x8));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 0x0));
                    // The walk stops at the root or at a node whose byte is not 1; that node is
                    // set to 1 after the loop. Otherwise register 2 is reprimed with the new
                    // x_parent's +4 child for the next side test.
                    if (ctx->GetU64(9) == ctx->GetU64(2)) break;
                    if (ctx->GetU64(9) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(9) + 0xC)));
                        ctx->SetS32(2, 1);
                        if (ctx->GetU64(3) != ctx->GetU64(2)) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4));
                    }
                    continue;

                    // Mirror of L_MirrorSiblingChildren. A sibling +4 child with byte 0 goes
                    // directly to L_FinalRotate; otherwise the sibling's +0 child is first raised
                    // by a rotation.
                    L_SiblingChildren:
                    ctx->SetS32(2, 1);
                    if (ctx->GetU64(5) != ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 0xC)));
                        if (ctx->GetU64(3) != ctx->GetU64(2))
                        {
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 0xC));
                            goto L_FinalRotate;
                        }
                    }
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 0xC, ((byte)ctx->GetU32(2)));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0xC, ((byte)ctx->GetU32(0)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 0x0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x0, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x4));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x8, ctx->GetU32(4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x8, ctx->GetU32(2));
                    if (ctx->GetU64(4) == ctx->GetU64(7))
                    {
                        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x8));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4));
                        if (ctx->GetU64(4) != ctx->GetU64(2))
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0, ctx->GetU32(5));
                        else
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x4, ctx->GetU32(5));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x4, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x8, ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 0x0, ctx->GetU32(7));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 0xC));

                    // The sibling takes x_parent's color, while x_parent and the sibling's +4
                    // child get 1. x_parent is then rotated down into the sibling's +0 link.
                    L_FinalRotate:
                    ctx->SetS32(3, 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0xC, ((byte)ctx->GetU32(2)));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 0xC, ((byte)ctx->GetU32(3)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 0xC, ((byte)ctx->GetU32(3)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 0x0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x4, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x8, ctx->GetU32(6));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x8, ctx->GetU32(2));
                    if (ctx->GetU64(6) == ctx->GetU64(5))
                    {
                        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x8));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0));
                        if (ctx->GetU64(6) != ctx->GetU64(2))
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x4, ctx->GetU32(4));
                        else
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0, ctx->GetU32(4));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x0, ctx->GetU32(6));

                    // Both final rotations end here. x_parent's parent becomes the sibling, and
                    // the root slot receives register 5, which is the sibling when x_parent had
                    // been the root.
                    L_FinishRotate:
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x8, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 0x0, ctx->GetU32(5));
                    break;
                }
            }

            // Reached after the loop, or directly when x's byte was not 1. A non-null x is set to
            // 1; after a final rotation this is still the x from before the rotation.
            L_ColorChildBlack:
            ctx->SetS32(2, 1);
            if (ctx->GetU64(9) != ctx->GetU64(0))
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(9) + 0xC, ((byte)ctx->GetU32(2)));
        }
        // Control returns through the dispatcher to the address held in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
