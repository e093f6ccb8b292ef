/*
 * Inserts a keyed node into a balanced binary search tree kept in emulated memory, and also
 * threads each inserted node into a doubly linked list kept in key order. sub_003CBDC0 fills a new
 * node and attaches it under a parent chosen by the caller, on the side its key selects. It then
 * splices the node into the list beside that parent and passes the container and node to
 * sub_003CBB88. That routine recolours and rotates toward the root in the manner of red-black
 * insertion fix-up, then colours the root 0. Both follow MIPS register use on CpuContext:
 * arguments from register 4, result in 2, stack 29, return address 31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Expects register 4 to hold the container, whose word at +8 is the root, and register 5
        /// the newly linked node, whose colour word at +20 is 1. Nodes are coloured 1 or 0, and the
        /// work repeats while the current node's parent has colour 1. Empty child links hold the
        /// marker value 4849664 - 728 = 4848936, kept in registers 11 and 8. A parent word of 0
        /// marks the root. The two checks are separate and must not be merged.
        /// </summary>
        public static unsafe void sub_003CBB88(CpuContext* ctx, byte* ram)
        {
            // The entry value equals the hex address in the method name, 0x3CBB88. When CheckEntry
            // returns true, the method returns without reading or writing anything.
            if (RuntimeDispatcher.CheckEntry(3980168, ctx, ram)) return;
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(4) + 8));
            // Register 2 holds the root here. Each path that reaches the final write reloads the
            // root into register 2, so that write always recolours the root.
            bool isRoot = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetS32(3, 1);
            if (!isRoot)
            {
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(5) + 8));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(6) + 20));
                // A parent whose colour is not 1 means no two adjacent nodes both have colour 1,
                // so the root is reloaded and only the final recolour happens.
                if ((*ctx).GetU64(2) != (*ctx).GetU64(3))
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(4) + 8));
                }
                else
                {
                    (*ctx).SetS32(10, 4849664);
                    (*ctx).SetS32(9, 1);
                    (*ctx).SetS32(11, (*ctx).GetS32(10) + -728);
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(6) + 8));
                    // Each pass treats register 5 as the current node, register 6 as its parent
                    // (colour 1) and register 2 as the grandparent. The grandparent is read
                    // without a check for 0, which relies on a parent of colour 1 never being the
                    // root. The closing root recolour keeps that true.
                    while (true)
                    {
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(2)));
                        // The uncle is the grandparent's other child. If the parent is the left
                        // child, the uncle is read from +4; otherwise register 3 already holds the
                        // left child just read.
                        bool parentIsLeft = (*ctx).GetU64(6) == (*ctx).GetU64(3);
                        if (parentIsLeft)
                        {
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(2) + 4));
                        }
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(3) + 20));
                        // An uncle with colour 1 needs only recolouring. Parent and uncle get 0
                        // from register 0, which reads as zero, and the grandparent gets 1. The
                        // grandparent then becomes the current node, so the test repeats two
                        // levels up. No links change in this case.
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(9))
                        {
                            Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(6) + 20, (*ctx).GetU32(0));
                            Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(3) + 20, (*ctx).GetU32(0));
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(5) + 8));
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(2) + 8));
                            Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(3) + 20, (*ctx).GetU32(9));
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(5) + 8));
                            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(2) + 8));
                        }
                        else
                        {
                            // Uncle has colour 0 and the parent is a left child. A node that is
                            // its parent's right child is first rotated left around the parent so
                            // both colour-1 nodes line up on the left. The grandparent is then
                            // rotated right.
                            if (parentIsLeft)
                            {
                                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(6) + 4));
                                // If the node is already its parent's left child, register 3 is
                                // set to that parent and only the single rotation below runs.
                                if ((*ctx).GetU64(5) != (*ctx).GetU64(7))
                                {
                                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(5) + 8));
                                }
                                else
                                {
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(7)));
                                    (*ctx).SetS32(3, (*ctx).GetS32(10) + -728);
                                    // Left rotation around the parent (register 6), with the node
                                    // (register 7) rising: the node's left subtree becomes the
                                    // parent's right subtree. Register 5 then switches to the old
                                    // parent, which is now the lower node of the pair.
                                    Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(6) + 4, (*ctx).GetU32(2));
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(7)));
                                    (*ctx).SetU64(5, (*ctx).GetU64(6) + (*ctx).GetU64(0));
                                    // The moved subtree's parent word is written only when the
                                    // subtree is a real node, never through the empty-child
                                    // marker.
                                    if ((*ctx).GetU64(2) != (*ctx).GetU64(3))
                                    {
                                        Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(2) + 8, (*ctx).GetU32(6));
                                    }
                                    // The risen node's parent word is updated only if it is not
                                    // the marker. The old parent's parent, the grandparent, ends
                                    // up in register 3 either way.
                                    if ((*ctx).GetU64(7) == (*ctx).GetU64(3))
                                    {
                                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(6) + 8));
                                    }
                                    else
                                    {
                                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(6) + 8));
                                        Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(7) + 8, (*ctx).GetU32(2));
                                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(6) + 8));
                                    }
                                    // A parent word of 0 means the old parent was the root, so the
                                    // container's root word at +8 takes the risen node. Otherwise
                                    // the grandparent's left or right link is redirected,
                                    // whichever pointed at the old parent.
                                    if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
                                    {
                                        Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(4) + 8, (*ctx).GetU32(7));
                                    }
                                    else
                                    {
                                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(3)));
                                        if ((*ctx).GetU64(6) != (*ctx).GetU64(2))
                                        {
                                            Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(3) + 4, (*ctx).GetU32(7));
                                        }
                                        else
                                        {
                                            Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(3), (*ctx).GetU32(7));
                                        }
                                    }
                                    // Completes the rotation. The old parent becomes the risen
                                    // node's left child, and its parent link is set back only if
                                    // it is not the marker.
                                    Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(7), (*ctx).GetU32(6));
                                    if ((*ctx).GetU64(6) != (*ctx).GetU64(11))
                                    {
                                        Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(6) + 8, (*ctx).GetU32(7));
                                    }
                                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(5) + 8));
                                }
                                (*ctx).SetS32(8, (*ctx).GetS32(10) + -728);
                                // Register 3 is the current node's parent. It gets colour 0 and
                                // the grandparent gets 1 before the grandparent is rotated right.
                                // Afterwards the new subtree top has colour 0 and both of its
                                // children have colour 1.
                                Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(3) + 20, (*ctx).GetU32(0));
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(5) + 8));
                                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(2) + 8));
                                Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(3) + 20, (*ctx).GetU32(9));
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(5) + 8));
                                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(2) + 8));
                                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(7)));
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(6) + 4));
                                // Right rotation around the grandparent (register 7), with its
                                // left child (register 6) rising: the left child's right subtree
                                // moves into the grandparent's left slot.
                                Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(7), (*ctx).GetU32(2));
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(6) + 4));
                                if ((*ctx).GetU64(2) != (*ctx).GetU64(8))
                                {
                                    Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(2) + 8, (*ctx).GetU32(7));
                                }
                                // The risen node takes over the grandparent's parent, except when
                                // the risen node is the marker.
                                if ((*ctx).GetU64(6) == (*ctx).GetU64(8))
                                {
                                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(7) + 8));
                                }
                                else
                                {
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(7) + 8));
                                    Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(6) + 8, (*ctx).GetU32(2));
                                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(7) + 8));
                                }
                                // If the grandparent's parent word is 0, the grandparent was the
                                // root and the container's root word now names the risen node.
                                // Otherwise the matching child link of the node above is
                                // redirected.
                                if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
                                {
                                    Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(4) + 8, (*ctx).GetU32(6));
                                }
                                else
                                {
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(3) + 4));
                                    if ((*ctx).GetU64(7) != (*ctx).GetU64(2))
                                    {
                                        Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(3), (*ctx).GetU32(6));
                                    }
                                    else
                                    {
                                        Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(3) + 4, (*ctx).GetU32(6));
                                    }
                                }
                                // The grandparent becomes the risen node's right child. Its own
                                // parent link is written after the two sides rejoin below.
                                Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(6) + 4, (*ctx).GetU32(7));
                            }
                            else
                            {
                                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(6)));
                                // Mirror of the left case with offsets +0 and +4 swapped. A node
                                // that is its parent's left child is first rotated right around
                                // the parent, then the grandparent is rotated left.
                                if ((*ctx).GetU64(5) != (*ctx).GetU64(7))
                                {
                                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(5) + 8));
                                }
                                else
                                {
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(7) + 4));
                                    (*ctx).SetS32(3, (*ctx).GetS32(10) + -728);
                                    // Right rotation around the parent: the node's right subtree
                                    // becomes the parent's left subtree, and register 5 moves to
                                    // the old parent.
                                    Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(6), (*ctx).GetU32(2));
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(7) + 4));
                                    (*ctx).SetU64(5, (*ctx).GetU64(6) + (*ctx).GetU64(0));
                                    if ((*ctx).GetU64(2) != (*ctx).GetU64(3))
                                    {
                                        Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(2) + 8, (*ctx).GetU32(6));
                                    }
                                    if ((*ctx).GetU64(7) == (*ctx).GetU64(3))
                                    {
                                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(6) + 8));
                                    }
                                    else
                                    {
                                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(6) + 8));
                                        Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(7) + 8, (*ctx).GetU32(2));
                                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(6) + 8));
                                    }
                                    if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
                                    {
                                        Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(4) + 8, (*ctx).GetU32(7));
                                    }
                                    else
                                    {
                                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(3) + 4));
                                        if ((*ctx).GetU64(6) != (*ctx).GetU64(2))
                                        {
                                            Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(3), (*ctx).GetU32(7));
                                        }
                                        else
                                        {
                                            Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(3) + 4, (*ctx).GetU32(7));
                                        }
                                    }
                                    // The old parent becomes the risen node's right child, and its
                                    // parent link is restored unless it is the marker.
                                    Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(7) + 4, (*ctx).GetU32(6));
                                    if ((*ctx).GetU64(6) != (*ctx).GetU64(11))
                                    {
                                        Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(6) + 8, (*ctx).GetU32(7));
                                    }
                                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(5) + 8));
                                }
                                (*ctx).SetS32(8, (*ctx).GetS32(10) + -728);
                                // Same recolouring as on the left side, before the grandparent is
                                // rotated left and its right child rises into register 6.
                                Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(3) + 20, (*ctx).GetU32(0));
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(5) + 8));
                                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(2) + 8));
                                Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(3) + 20, (*ctx).GetU32(9));
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(5) + 8));
                                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(2) + 8));
                                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(7) + 4));
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(6)));
                                // The rising right child's left subtree moves into the
                                // grandparent's right slot.
                                Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(7) + 4, (*ctx).GetU32(2));
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(6)));
                                if ((*ctx).GetU64(2) != (*ctx).GetU64(8))
                                {
                                    Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(2) + 8, (*ctx).GetU32(7));
                                }
                                if ((*ctx).GetU64(6) == (*ctx).GetU64(8))
                                {
                                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(7) + 8));
                                }
                                else
                                {
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(7) + 8));
                                    Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(6) + 8, (*ctx).GetU32(2));
                                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(7) + 8));
                                }
                                if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
                                {
                                    Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(4) + 8, (*ctx).GetU32(6));
                                }
                                else
                                {
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(3)));
                                    if ((*ctx).GetU64(7) != (*ctx).GetU64(2))
                                    {
                                        Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(3) + 4, (*ctx).GetU32(6));
                                    }
                                    else
                                    {
                                        Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(3), (*ctx).GetU32(6));
                                    }
                                }
                                // The grandparent becomes the risen node's left child.
                                Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(6), (*ctx).GetU32(7));
                            }
                            // Shared by both rotation sides: the grandparent (register 7) records
                            // the risen node as its parent, unless it is the marker.
                            if ((*ctx).GetU64(7) != (*ctx).GetU64(11))
                            {
                                Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(7) + 8, (*ctx).GetU32(6));
                            }
                        }
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(4) + 8));
                        // The loop ends once the current node is the root. After a rotation, the
                        // current node's parent has colour 0, so the next test ends the loop;
                        // after a recolour-only pass it may continue upward.
                        if ((*ctx).GetU64(5) == (*ctx).GetU64(2))
                        {
                            break;
                        }
                        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(5) + 8));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(6) + 20));
                        // A parent whose colour is not 1 ends the loop with the root reloaded into
                        // register 2. Otherwise the grandparent is read and another pass starts.
                        if ((*ctx).GetU64(2) != (*ctx).GetU64(9))
                        {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(4) + 8));
                            break;
                        }
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(6) + 8));
                    }
                }
            }
            // Colours the root 0 on every exit path. Example: inserting into an empty tree gives a
            // root with colour 1, and this write turns it to 0.
            Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(2) + 20, (*ctx).GetU32(0));
            // Control continues at the address in register 31, which the caller set before the
            // call.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Arguments are register 4 the container, 5 the parent (0 for an empty tree), 6 the key
        /// and 7 the value. The parent's child slot on the chosen side is overwritten without being
        /// read, so the caller must pass a parent whose slot on that side is empty. Returns the new
        /// node in register 2, or 0 when the call made with 32 in register 4 returns 0.
        /// </summary>
        public static unsafe void sub_003CBDC0(CpuContext* ctx, byte* ram)
        {
            // The entry value equals 0x3CBDC0. A true result from CheckEntry returns before the
            // stack frame is built.
            if (RuntimeDispatcher.CheckEntry(3980736, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -96);
            Ps2Memory.Write128(ctx,ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(18));
            Ps2Memory.Write128(ctx,ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(17));
            (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx,ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(19));
            (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx,ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(20));
            (*ctx).SetU64(19, (*ctx).GetU64(7) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx,ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(16));
            (*ctx).SetU64(20, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            Ps2Memory.Write64(ctx,ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetU64(31, 3980788);
            (*ctx).SetS32(4, 32);
            // Register 31 was set to 3980788, 52 past this method's entry value, and register 4
            // carries 32. The node fields written below span offsets 0 to 31.
            sub_003C03B0(ctx, ram);
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // The result is kept in register 16. Register 2 is zeroed first, so a zero result
            // makes the method return 0 without writing the tree or list.
            bool allocated = (*ctx).GetU64(16) != (*ctx).GetU64(0);
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (allocated)
            {
                (*ctx).SetS32(2, 4849664);
                (*ctx).SetS32(3, 1);
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -728);
                // The new node starts with colour 1, both child links set to the marker 4849664 -
                // 728 = 4848936, parent from register 17, key at +24 and value at +28. Its list
                // links at +12 and +16 are filled by the branch below.
                Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(16) + 20, (*ctx).GetU32(3));
                Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(16) + 4, (*ctx).GetU32(2));
                Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(16) + 28, (*ctx).GetU32(19));
                Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(16) + 8, (*ctx).GetU32(17));
                Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
                Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(16) + 24, (*ctx).GetU32(20));
                // A parent of 0 means the tree is empty. The node then becomes the root and is
                // pushed on the list front.
                if ((*ctx).GetU64(17) != (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(17) + 24));
                    (*ctx).SetU64(2, ((*ctx).GetU64(20) < (*ctx).GetU64(2)) ? (ulong)1 : (ulong)0);
                    // Compares the key with the parent's key at +24 as unsigned 64-bit register
                    // values, with the stored key sign-extended from 32 bits. Example: key 3 under
                    // a parent with key 7 gives 1, so the node goes left. Equal keys give 0, so
                    // the node goes right.
                    if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(17) + 12));
                        // As the parent's new left child, the node directly precedes the parent in
                        // key order, so it is spliced into the list just before the parent.
                        Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(17), (*ctx).GetU32(16));
                        // If the parent has no previous neighbour at +12, the node is pushed on
                        // the list front instead. That updates the container's head at +0 and, if
                        // the list had no head, its tail at +4.
                        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                        {
                            // Order matters here. The old previous neighbour's next link and the
                            // node's next link are written before the parent's previous link is
                            // overwritten and handed to the node.
                            Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(2) + 16, (*ctx).GetU32(16));
                            Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(16) + 16, (*ctx).GetU32(17));
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(17) + 12));
                            Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(17) + 12, (*ctx).GetU32(16));
                            Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(16) + 12, (*ctx).GetU32(2));
                        }
                        else
                        {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(18)));
                            Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(16) + 16, (*ctx).GetU32(2));
                            if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                            {
                                Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(2) + 12, (*ctx).GetU32(16));
                            }
                            else
                            {
                                Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(18) + 4, (*ctx).GetU32(16));
                            }
                            Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(16) + 12, (*ctx).GetU32(0));
                            Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(18), (*ctx).GetU32(16));
                        }
                    }
                    else
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(17) + 16));
                        // As a right child, the node directly follows the parent, so it takes over
                        // the parent's old next neighbour at +16.
                        Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(17) + 4, (*ctx).GetU32(16));
                        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                        {
                            Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(2) + 12, (*ctx).GetU32(16));
                            Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(16) + 12, (*ctx).GetU32(17));
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(17) + 16));
                            Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(17) + 16, (*ctx).GetU32(16));
                            Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(16) + 16, (*ctx).GetU32(2));
                        }
                        else
                        {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(18) + 4));
                            // If the parent has no next neighbour, the node is appended at the
                            // list tail, container +4. The head at +0 is also set if the list had
                            // no tail.
                            Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(16) + 12, (*ctx).GetU32(2));
                            if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                            {
                                Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(2) + 16, (*ctx).GetU32(16));
                            }
                            else
                            {
                                Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(18), (*ctx).GetU32(16));
                            }
                            Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(16) + 16, (*ctx).GetU32(0));
                            Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(18) + 4, (*ctx).GetU32(16));
                        }
                    }
                }
                else
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram, (*ctx).GetU32(18)));
                    // Empty tree: the container's root word at +8 takes the node. The node is
                    // pushed on the list front, and the tail is also set if the list had no head.
                    Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(18) + 8, (*ctx).GetU32(16));
                    Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(16) + 16, (*ctx).GetU32(2));
                    if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                    {
                        Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(2) + 12, (*ctx).GetU32(16));
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(18) + 4, (*ctx).GetU32(16));
                    }
                    Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(16) + 12, (*ctx).GetU32(0));
                    Ps2Memory.Write32(ctx,ram, (*ctx).GetU32(18), (*ctx).GetU32(16));
                }
                (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3981028);
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // Runs the balancing pass with the container in register 4 and the new node in
                // register 5; the return address is 3981028, 292 past the entry value. The new
                // node is copied into register 2 afterwards because the pass overwrites that
                // register.
                sub_003CBB88(ctx, ram);
                (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            }
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx,ram, (*ctx).GetU32(29) + 80));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx,ram, (*ctx).GetU32(29) + 64));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx,ram, (*ctx).GetU32(29) + 48));
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx,ram, (*ctx).GetU32(29) + 32));
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx,ram, (*ctx).GetU32(29) + 16));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx,ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);
            // Registers 16 to 20 and the return address have been restored from the frame and the
            // 96 bytes released, so the caller sees its registers unchanged apart from the result.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
