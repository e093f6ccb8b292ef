/*
 * Links a new node into a binary tree held in emulated PS2 memory, then restores red-black
 * balance, working only through guest registers in the CpuContext. On entry, register 4 holds the
 * new node, 5 the node it hangs from, 6 a header block and 7 a side flag. Each node keeps child
 * pointers at +0 and +4, its parent at +8 and a color byte at +12. The header keeps the root at +8
 * and the two outermost nodes at +0 and +4. Recoloring and rotations then climb from the new node,
 * and every path past the entry check paints the root with color 1 before returning to the address
 * in register 31.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0046B658(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the function returns at once,
        // without touching the tree or calling OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x46B658, ctx, ram)) return;
        // The new node points up at register 5 through its +8 link before any child link is made.
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(4) + 8u), ((uint)ctx->GetU32(5)));
        // Register 9 becomes header+8, the root slot; a header at 0x1000 gives 0x1008. Rotations
        // read and rewrite the root through this address.
        ctx->SetS32(9, (ctx->GetS32(6) + 8));
        // Both child slots start as register 0, which serves as null; later code tests children
        // against register 0 before writing through them.
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(4)), ((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(4) + 4u), ((uint)ctx->GetU32(0)));
        // The flag is compared as a full 64-bit register: only zero attaches the node at the
        // parent's +4 slot, and any other value attaches it at +0.
        bool insertOnSecondSide = (ulong)ctx->GetU64(7) == (ulong)ctx->GetU64(0);
        // Color byte 0 is the red value, so a new node starts red; the fixup below depends on that
        // when it checks the parent.
        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetU32(4) + 12u), ((byte)ctx->GetU32(0)));
        if (insertOnSecondSide)
        {
            // A parent equal to the header means the tree was empty, and the +4 write just below
            // then also sets the header's +4 entry to the new node.
            bool parentIsHeader = (ulong)ctx->GetU64(5) == (ulong)ctx->GetU64(6);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(5) + 4u), ((uint)ctx->GetU32(4)));
            if (parentIsHeader)
            {
                // Empty-tree case: header +0 and the root slot at +8 also receive the new node, so
                // all three header fields name it.
                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(6)), ((uint)ctx->GetU32(4)));
                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(6) + 8u), ((uint)ctx->GetU32(4)));
            }
            else
            {
                // The header's +4 entry moves only when the new node was hung below the node it
                // named, so it stays the outermost node on the +4 side.
                ctx->SetS32(2, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(6) + 4u))))));
                if ((ulong)ctx->GetU64(5) == (ulong)ctx->GetU64(2))
                {
                    Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(6) + 4u), ((uint)ctx->GetU32(4)));
                }
            }
        }
        else
        {
            // Mirror case: the node links at the parent's +0 slot, and the header's +0 entry moves
            // only if the parent was the node it named.
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(5)), ((uint)ctx->GetU32(4)));
            ctx->SetS32(2, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(6)))))));
            if ((ulong)ctx->GetU64(5) == (ulong)ctx->GetU64(2))
            {
                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(6)), ((uint)ctx->GetU32(4)));
            }
        }
        ctx->SetS32(3, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(9)))))));

        bool isRoot = (ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(3);
        ctx->SetS32(2, 1);
        if (!isRoot)
        {
            // Register 5 becomes the parent; its color byte is sign-extended into register 2 and
            // compared with zero.
            ctx->SetS32(5, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(4) + 8u))))));
            ctx->SetS32(2, ((sbyte)((byte)(Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetU32(5) + 12u))))));
            // A nonzero color counts as black and nothing needs fixing. Register 2 is reset to 1
            // on both branches for the final root write.
            bool parentBlack = (ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!parentBlack)
            {
                // Register 10 keeps the constant 1 that every recolor in the loop writes; register
                // 6 becomes the grandparent.
                ctx->SetS32(10, 1);
                ctx->SetS32(6, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(5) + 8u))))));
                while (true)
                {
                    // Loop invariant: register 4 is a red node, 5 its red parent and 6 the
                    // grandparent. The uncle is the grandparent's child opposite the parent: +0 if
                    // the parent sits at +4, otherwise +4.
                    ctx->SetS32(3, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(6) + 4u))))));
                    bool parentOnSecondSide = (ulong)ctx->GetU64(5) == (ulong)ctx->GetU64(3);
                    if (parentOnSecondSide)
                    {
                        ctx->SetS32(3, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(6)))))));
                    }
                    // A null uncle counts as black, so its color byte is never read.
                    bool uncleRed = false;
                    if ((ulong)ctx->GetU64(3) != (ulong)ctx->GetU64(0))
                    {
                        ctx->SetS32(2, ((sbyte)((byte)(Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetU32(3) + 12u))))));
                        uncleRed = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                    }

                    // Red uncle: the parent and uncle become black and the grandparent red, and
                    // the climb resumes from the grandparent, whose own parent may now be red.
                    if (uncleRed)
                    {
                        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetU32(5) + 12u), ((byte)ctx->GetU32(10)));
                        // Adding register 0 is a plain 64-bit move that makes the grandparent the
                        // current node.
                        ctx->SetU64(4, (ctx->GetU64(6) + ctx->GetU64(0)));
                        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetU32(3) + 12u), ((byte)ctx->GetU32(10)));
                        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetU32(6) + 12u), ((byte)ctx->GetU32(0)));
                    }
                    else
                    {
                        // Black uncle: rotations are needed. Register 7 reloads the parent from
                        // the node's +8 link.
                        ctx->SetS32(7, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(4) + 8u))))));
                        if (parentOnSecondSide)
                        {
                            // If the node is the parent's +0 child while the parent is the
                            // grandparent's +4 child, the pair forms a zig-zag, and a rotation at
                            // the parent straightens it before the main rotation.
                            ctx->SetS32(5, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(7)))))));
                            if ((ulong)ctx->GetU64(4) != (ulong)ctx->GetU64(5))
                            {
                                // Already straight: register 2 is simply the parent, which will be
                                // painted black.
                                ctx->SetS32(2, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(4) + 8u))))));
                            }
                            else
                            {
                                // Rotation at the parent: the node's +4 subtree moves to the
                                // parent's +0 slot, the node takes the parent's place, and the
                                // parent becomes the node's +4 child. Register 4 then names the
                                // old parent, so the remaining steps treat it as the lower red
                                // node.
                                ctx->SetS32(2, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(5) + 4u))))));
                                ctx->SetU64(4, (ctx->GetU64(7) + ctx->GetU64(0)));
                                ctx->SetS32(8, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(9)))))));
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(4)), ((uint)ctx->GetU32(2)));
                                ctx->SetS32(2, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(5) + 4u))))));
                                // A null moved subtree has no parent link to update.
                                if ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0))
                                {
                                    Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(2) + 8u), ((uint)ctx->GetU32(4)));
                                }
                                ctx->SetS32(2, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(4) + 8u))))));
                                bool wasRoot = (ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(8);
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(5) + 8u), ((uint)ctx->GetU32(2)));
                                if (wasRoot)
                                {
                                    ctx->SetU64(8, (ctx->GetU64(5) + ctx->GetU64(0)));
                                }
                                else
                                {
                                    // The slot that pointed at the old parent is found by
                                    // comparing it with its parent's +4 child; otherwise the +0
                                    // slot is rewritten.
                                    ctx->SetS32(3, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(4) + 8u))))));
                                    ctx->SetS32(2, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3) + 4u))))));
                                    if ((ulong)ctx->GetU64(4) != (ulong)ctx->GetU64(2))
                                    {
                                        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(3)), ((uint)ctx->GetU32(5)));
                                    }
                                    else
                                    {
                                        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(3) + 4u), ((uint)ctx->GetU32(5)));
                                    }
                                }
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(5) + 4u), ((uint)ctx->GetU32(7)));
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(7) + 8u), ((uint)ctx->GetU32(5)));
                                // The root slot is rewritten on every pass through this block,
                                // with the unchanged value when no replacement happened.
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(9)), ((uint)ctx->GetU32(8)));
                                // After the rotation, register 2 is the old node, which is now the
                                // parent of register 4.
                                ctx->SetS32(2, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(4) + 8u))))));
                            }
                            // The node that will rise is painted black and the grandparent red
                            // before the grandparent rotation moves them.
                            Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetU32(2) + 12u), ((byte)ctx->GetU32(10)));
                            Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetU32(6) + 12u), ((byte)ctx->GetU32(0)));
                            ctx->SetS32(5, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(6) + 4u))))));
                            ctx->SetS32(7, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(9)))))));
                            ctx->SetS32(2, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(5)))))));
                            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(6) + 4u), ((uint)ctx->GetU32(2)));
                            ctx->SetS32(2, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(5)))))));
                            if ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0))
                            {
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(2) + 8u), ((uint)ctx->GetU32(6)));
                            }
                            ctx->SetS32(2, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(6) + 8u))))));
                            // If the grandparent was the root, register 7 becomes the rising node;
                            // otherwise the great-grandparent's matching child slot is repointed.
                            bool grandparentWasRoot = (ulong)ctx->GetU64(6) == (ulong)ctx->GetU64(7);
                            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(5) + 8u), ((uint)ctx->GetU32(2)));
                            if (grandparentWasRoot)
                            {
                                ctx->SetU64(7, (ctx->GetU64(5) + ctx->GetU64(0)));
                            }
                            else
                            {
                                ctx->SetS32(3, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(6) + 8u))))));
                                ctx->SetS32(2, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3)))))));
                                if ((ulong)ctx->GetU64(6) != (ulong)ctx->GetU64(2))
                                {
                                    Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(3) + 4u), ((uint)ctx->GetU32(5)));
                                }
                                else
                                {
                                    Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(3)), ((uint)ctx->GetU32(5)));
                                }
                            }
                            // The rising node takes the grandparent as its +0 child. The
                            // grandparent's parent link and the root slot are written after the
                            // branches join.
                            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(5)), ((uint)ctx->GetU32(6)));
                        }
                        else
                        {
                            // Mirror of the block above with +0 and +4 swapped: a zig-zag when the
                            // node is the parent's +4 child, then a rotation at the grandparent
                            // toward +4.
                            ctx->SetS32(5, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(7) + 4u))))));
                            if ((ulong)ctx->GetU64(4) != (ulong)ctx->GetU64(5))
                            {
                                ctx->SetS32(2, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(4) + 8u))))));
                            }
                            else
                            {
                                ctx->SetS32(2, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(5)))))));
                                ctx->SetU64(4, (ctx->GetU64(7) + ctx->GetU64(0)));
                                ctx->SetS32(8, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(9)))))));
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(4) + 4u), ((uint)ctx->GetU32(2)));
                                ctx->SetS32(2, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(5)))))));
                                if ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0))
                                {
                                    Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(2) + 8u), ((uint)ctx->GetU32(4)));
                                }
                                ctx->SetS32(2, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(4) + 8u))))));
                                bool wasRoot = (ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(8);
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(5) + 8u), ((uint)ctx->GetU32(2)));
                                if (wasRoot)
                                {
                                    ctx->SetU64(8, (ctx->GetU64(5) + ctx->GetU64(0)));
                                }
                                else
                                {
                                    ctx->SetS32(3, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(4) + 8u))))));
                                    ctx->SetS32(2, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3)))))));
                                    if ((ulong)ctx->GetU64(4) != (ulong)ctx->GetU64(2))
                                    {
                                        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(3) + 4u), ((uint)ctx->GetU32(5)));
                                    }
                                    else
                                    {
                                        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(3)), ((uint)ctx->GetU32(5)));
                                    }
                                }
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(5)), ((uint)ctx->GetU32(7)));
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(7) + 8u), ((uint)ctx->GetU32(5)));
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(9)), ((uint)ctx->GetU32(8)));
                                ctx->SetS32(2, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(4) + 8u))))));
                            }
                            Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetU32(2) + 12u), ((byte)ctx->GetU32(10)));
                            Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetU32(6) + 12u), ((byte)ctx->GetU32(0)));
                            // Grandparent rotation toward +4: its +0 child rises, that child's +4
                            // subtree becomes the grandparent's +0 subtree, and the grandparent
                            // becomes its +4 child.
                            ctx->SetS32(5, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(6)))))));
                            ctx->SetS32(7, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(9)))))));
                            ctx->SetS32(2, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(5) + 4u))))));
                            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(6)), ((uint)ctx->GetU32(2)));
                            ctx->SetS32(2, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(5) + 4u))))));
                            if ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0))
                            {
                                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(2) + 8u), ((uint)ctx->GetU32(6)));
                            }
                            ctx->SetS32(2, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(6) + 8u))))));
                            bool grandparentWasRoot = (ulong)ctx->GetU64(6) == (ulong)ctx->GetU64(7);
                            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(5) + 8u), ((uint)ctx->GetU32(2)));
                            if (grandparentWasRoot)
                            {
                                ctx->SetU64(7, (ctx->GetU64(5) + ctx->GetU64(0)));
                            }
                            else
                            {
                                ctx->SetS32(3, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(6) + 8u))))));
                                ctx->SetS32(2, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3) + 4u))))));
                                if ((ulong)ctx->GetU64(6) != (ulong)ctx->GetU64(2))
                                {
                                    Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(3)), ((uint)ctx->GetU32(5)));
                                }
                                else
                                {
                                    Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(3) + 4u), ((uint)ctx->GetU32(5)));
                                }
                            }
                            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(5) + 4u), ((uint)ctx->GetU32(6)));
                        }
                        // Shared by both rotation sides. The risen node is black here, so the loop
                        // ends at the parent color test below.
                        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(6) + 8u), ((uint)ctx->GetU32(5)));
                        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(9)), ((uint)ctx->GetU32(7)));
                    }

                    // The loop ends when the current node is the root or its parent is black; in
                    // both cases register 2 is 1 and register 3 the root for the final write.
                    ctx->SetS32(3, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(9)))))));
                    bool reachedRoot = (ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(3);
                    ctx->SetS32(2, 1);
                    if (reachedRoot) break;
                    ctx->SetS32(5, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(4) + 8u))))));
                    ctx->SetS32(2, ((sbyte)((byte)(Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetU32(5) + 12u))))));
                    if ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0))
                    {
                        ctx->SetS32(2, 1);
                        break;
                    }
                    // The parent is still red, so the next pass needs the grandparent in register
                    // 6, with register 5 already holding the parent.
                    ctx->SetS32(6, (((int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(5) + 8u))))));
                }
            }
        }
        // Paints the root black on every path past the entry check, which also covers a root
        // turned red by recoloring at the top.
        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetU32(3) + 12u), ((byte)ctx->GetU32(2)));
        // Control resumes at the return address held in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
