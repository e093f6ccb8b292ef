/*
 * Two guest routines insert a node into a structure that is both a binary search tree keyed by a
 * float and a doubly linked list kept in key order. sub_003C6D80 gets a node address from
 * sub_003C03B0 and fills it in. It hangs the node under the caller's parent on the side chosen by
 * comparing keys, splices it into the list beside that parent, then calls sub_003C6B48.
 * sub_003C6B48 walks from the new node toward the root, recoloring and rotating in red-black
 * fashion. The header holds the list head at +0, the tail at +4 and the root at +8. A node holds
 * left and right at +0 and +4, parent at +8, previous and next at +12 and +16, a colour flag at
 * +20, a payload at +24 and the key at +28.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Restores balance after sub_003C6D80 links the node in register 5 into the tree whose header
    /// is in register 4. Flag 1 at +20 acts as red and 0 as black. A red node with a red parent is
    /// fixed by recoloring when the uncle is red, or by one or two rotations when the uncle is
    /// black. Child slots holding 4848864 count as empty, while a parent link of 0 marks the root.
    /// </summary>
    public static unsafe void sub_003C6B48(CpuContext* ctx, byte* ram)
    {
        // CheckEntry gets this routine's guest address; when it returns true the body is skipped.
        if (RuntimeDispatcher.CheckEntry(3959624u, ctx, ram))
        {
            return;
        }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u));
        // If the new node is itself the root, nothing is out of balance and control falls straight
        // to L4, which only paints it 0.
        bool b = (*ctx).GetU64(5) == (*ctx).GetU64(2);
        (*ctx).SetS32(3, 1);
        if (!b)
        {
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 20u));
            // A parent whose flag is not 1 means there is no red-red pair, so only the root is
            // repainted.
            if (!((*ctx).GetU64(2) == (*ctx).GetU64(3)))
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u));
            }
            else
            {
                (*ctx).SetS32(10, unchecked((int)4849664u));
                (*ctx).SetS32(9, unchecked((int)1));
                (*ctx).SetS32(11, (*ctx).GetS32(10) + unchecked((int)4294966496u));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 8u));
                // Before the loop, register 9 is 1 (red) and register 11 is 4849664 + (-800) =
                // 4848864, the empty-child marker. At the top of each pass register 2 holds the
                // grandparent, register 5 the current node and register 6 its parent.
                while (true)
                {
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                    if (!((*ctx).GetU64(6) == (*ctx).GetU64(3)))
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
                    }
                    else
                    {
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
                        // A red uncle on the right needs no rotation: the parent is set to 0 here,
                        // and L0 clears the uncle and reds the grandparent.
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(9))
                        {
                            // The write runs before the jump to L0, so the parent is black before
                            // the uncle and grandparent are recolored.
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 20u, (*ctx).GetU32(0));
                            goto L0;
                        }
                        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4u));
                        // If the node is the parent's right child, the parent is first rotated
                        // left so that node and parent both lie on the left, and the single
                        // rotation below can finish.
                        if (!((*ctx).GetU64(5) == (*ctx).GetU64(7)))
                        {
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
                        }
                        else
                        {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7)));
                            (*ctx).SetS32(3, (*ctx).GetS32(10) + unchecked((int)4294966496u));
                            // The node's left subtree becomes the parent's right subtree.
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 4u, (*ctx).GetU32(2));
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7)));
                            // Register 5 moves to the old parent, which is now the lower node that
                            // the later steps and the next pass work from.
                            bool c = (*ctx).GetU64(2) == (*ctx).GetU64(3);
                            (*ctx).SetU64(5, (*ctx).GetU64(6) + (*ctx).GetU64(0));
                            if (!c)
                            {
                                // Only a real child gets a new parent link; the shared marker's
                                // fields are never written here.
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 8u, (*ctx).GetU32(6));
                            }
                            if ((*ctx).GetU64(7) == (*ctx).GetU64(3))
                            {
                                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 8u));
                            }
                            else
                            {
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 8u));
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 8u, (*ctx).GetU32(2));
                                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 8u));
                            }
                            // A parent link of 0 on the rotated node means the old parent was the
                            // root, so the header's root pointer at +8 is moved instead of a child
                            // slot.
                            if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
                            {
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 8u, (*ctx).GetU32(7));
                            }
                            else
                            {
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                                // Otherwise whichever slot of the grandparent held the old parent,
                                // left or right, is redirected to the rotated node.
                                if (!((*ctx).GetU64(6) == (*ctx).GetU64(2)))
                                {
                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4u, (*ctx).GetU32(7));
                                }
                                else
                                {
                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(7));
                                }
                            }
                            // The old parent becomes the left child of the node rotated above it,
                            // and it gets a back link unless it is the marker.
                            bool d = (*ctx).GetU64(6) == (*ctx).GetU64(11);
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7), (*ctx).GetU32(6));
                            if (!d)
                            {
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 8u, (*ctx).GetU32(7));
                            }
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
                        }
                        (*ctx).SetS32(8, (*ctx).GetS32(10) + unchecked((int)4294966496u));
                        // Black-uncle case: the parent gets 0 and the grandparent 1, then a right
                        // rotation around the grandparent lifts the parent into its place.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 20u, (*ctx).GetU32(0));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 20u, (*ctx).GetU32(9));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
                        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u));
                        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7)));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4u));
                        // The lifted node's right subtree becomes the grandparent's left subtree.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7), (*ctx).GetU32(2));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4u));
                        // That moved subtree is re-parented to the grandparent unless it is the
                        // marker.
                        if (!((*ctx).GetU64(2) == (*ctx).GetU64(8)))
                        {
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 8u, (*ctx).GetU32(7));
                        }
                        if ((*ctx).GetU64(6) == (*ctx).GetU64(8))
                        {
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 8u));
                        }
                        else
                        {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 8u));
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 8u, (*ctx).GetU32(2));
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 8u));
                        }
                        // If the grandparent's parent link is 0, the grandparent was the root and
                        // the header's root pointer takes the lifted node.
                        if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 8u, (*ctx).GetU32(6));
                        }
                        else
                        {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
                            if (!((*ctx).GetU64(7) == (*ctx).GetU64(2)))
                            {
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(6));
                            }
                            else
                            {
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4u, (*ctx).GetU32(6));
                            }
                        }
                        // After the grandparent becomes the lifted node's right child, the jump to
                        // L2 is always taken. The lifted node is now black, so the check after L3
                        // ends the loop.
                        int e = 1;
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 4u, (*ctx).GetU32(7));
                        if (e != 0)
                        {
                            goto L2;
                        }
                    }
                    // Mirror side: when the uncle, the grandparent's left child, is not red,
                    // register 7 is loaded with the parent's left child and L1 does the rotations.
                    // A red uncle falls through to recoloring.
                    if (!((*ctx).GetU64(2) == (*ctx).GetU64(9)))
                    {
                        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
                        goto L1;
                    }
                    // The parent is painted 0 here, and L0 handles the uncle and grandparent. This
                    // path is shared by both sides.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 20u, (*ctx).GetU32(0));
                    L0:
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 20u, (*ctx).GetU32(0));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 20u, (*ctx).GetU32(9));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
                    
                    // The jump to L3 is always taken. First register 5 climbs to the grandparent,
                    // which is now red and may clash with its own parent.
                    int f = 1;
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u));
                    if (f != 0)
                    {
                        goto L3;
                    }
                    // L1, the right-side mirror: if the node is the parent's left child, the
                    // parent is rotated right first, then a left rotation around the grandparent
                    // follows.
                    L1:
                    if (!((*ctx).GetU64(5) == (*ctx).GetU64(7)))
                    {
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
                    }
                    else
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 4u));
                        (*ctx).SetS32(3, (*ctx).GetS32(10) + unchecked((int)4294966496u));
                        // The node's right subtree becomes the parent's left subtree.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6), (*ctx).GetU32(2));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 4u));
                        bool g = (*ctx).GetU64(2) == (*ctx).GetU64(3);
                        (*ctx).SetU64(5, (*ctx).GetU64(6) + (*ctx).GetU64(0));
                        if (!g)
                        {
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 8u, (*ctx).GetU32(6));
                        }
                        if ((*ctx).GetU64(7) == (*ctx).GetU64(3))
                        {
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 8u));
                        }
                        else
                        {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 8u));
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 8u, (*ctx).GetU32(2));
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 8u));
                        }
                        // A parent link of 0 means the rotated old parent was the root, so the
                        // header's root pointer is updated.
                        if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 8u, (*ctx).GetU32(7));
                        }
                        else
                        {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
                            if (!((*ctx).GetU64(6) == (*ctx).GetU64(2)))
                            {
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(7));
                            }
                            else
                            {
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4u, (*ctx).GetU32(7));
                            }
                        }
                        bool h = (*ctx).GetU64(6) == (*ctx).GetU64(11);
                        // The old parent becomes the right child of the node rotated above it.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 4u, (*ctx).GetU32(6));
                        if (!h)
                        {
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 8u, (*ctx).GetU32(7));
                        }
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
                    }
                    (*ctx).SetS32(8, (*ctx).GetS32(10) + unchecked((int)4294966496u));
                    // The parent is painted 0 and the grandparent 1 before the left rotation
                    // around the grandparent.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 20u, (*ctx).GetU32(0));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 20u, (*ctx).GetU32(9));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
                    (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u));
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 4u));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
                    // The lifted node's left subtree becomes the grandparent's right subtree.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 4u, (*ctx).GetU32(2));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
                    if (!((*ctx).GetU64(2) == (*ctx).GetU64(8)))
                    {
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 8u, (*ctx).GetU32(7));
                    }
                    if ((*ctx).GetU64(6) == (*ctx).GetU64(8))
                    {
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 8u));
                    }
                    else
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 8u));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 8u, (*ctx).GetU32(2));
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 8u));
                    }
                    // If the grandparent was the root, the header now points at the lifted node.
                    if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 8u, (*ctx).GetU32(6));
                    }
                    else
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                        if (!((*ctx).GetU64(7) == (*ctx).GetU64(2)))
                        {
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4u, (*ctx).GetU32(6));
                        }
                        else
                        {
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(6));
                        }
                    }
                    // The grandparent becomes the lifted node's left child.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6), (*ctx).GetU32(7));
                    // L2 is shared by both rotation paths: register 7 holds the lowered
                    // grandparent and register 6 the lifted node, and the back link is written
                    // unless the lowered node is the marker.
                    L2:
                    if (!((*ctx).GetU64(7) == (*ctx).GetU64(11)))
                    {
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 8u, (*ctx).GetU32(6));
                    }
                    // L3: the walk stops at the root. Otherwise it repeats only while the current
                    // node's parent has flag 1, with register 2 loaded with the next grandparent
                    // for the following pass.
                    L3:
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u));
                    if ((*ctx).GetU64(5) == (*ctx).GetU64(2))
                    {
                        goto L4;
                    }
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 20u));
                    if (!((*ctx).GetU64(2) == (*ctx).GetU64(9)))
                    {
                        // The loop ends once the parent is black; the root is then reloaded for
                        // L4.
                        break;
                    }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 8u));
                }
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u));
            }
        }
        // L4 is reached on every path and writes 0 (register 0 reads as zero) to the root's flag,
        // so the root always ends black.
        L4:
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 20u, (*ctx).GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Inserts a node with the float key in FPU register 12 and the payload in register 6, under
    /// the parent in register 5, into the tree headed at register 4. It returns the node in
    /// register 2, or 0 when sub_003C03B0 returns 0. The caller chooses the parent; this code only
    /// picks the side and the list neighbours. For example, with a parent key of 2.0, a new key of
    /// 1.5 goes to the left and before the parent, while 2.0 goes to the right and after it.
    /// </summary>
    public static unsafe void sub_003C6D80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3960192u, ctx, ram))
        {
            return;
        }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)4294967200u));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(19));
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetFpuBits(20));
        (*ctx).SetU64(19, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
        (*ctx).SetFpuBits(20, (*ctx).GetFpuBits(12));
        // The return address is saved at frame offset 0 before register 31 is overwritten with
        // this call's return point.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3960244ul);
        (*ctx).SetS32(4, unchecked((int)32u));
        // sub_003C03B0 is called with 32 in register 4, and its result in register 2 is used as
        // the new node's address.
        sub_003C03B0(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // Register 2 is cleared first, so a zero result skips all linking and returns 0.
        bool b = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!b)
        {
            (*ctx).SetS32(2, unchecked((int)4849664u));
            (*ctx).SetS32(3, unchecked((int)1u));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + unchecked((int)4294966496u));
            // The new node gets flag 1, both child slots set to the marker 4848864, the parent
            // from register 17, the payload at +24 and the key at +28.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20u, (*ctx).GetU32(3));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(2));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 24u, (*ctx).GetU32(19));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(17));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
            bool c = (*ctx).GetU64(17) == (*ctx).GetU64(0);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 28u, (*ctx).GetFpuBits(20));
            if (!c)
            {
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 28u));
                (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[20], (*ctx).F[0]);
                if (!(*ctx).Cop1Condition)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 16u));
                }
                else
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12u));
                    // A smaller key makes the node the parent's left child, spliced into the list
                    // just before the parent.
                    bool d = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(16));
                    if (!d)
                    {
                        // With a predecessor p: p.next becomes the node, node.next the parent,
                        // parent.prev the node, and node.prev p. The jump to L4 then skips the
                        // head update.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 16u, (*ctx).GetU32(16));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 16u, (*ctx).GetU32(17));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12u));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 12u, (*ctx).GetU32(16));
                        int e = 1;
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(2));
                        if (e != 0)
                        {
                            goto L4;
                        }
                    }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                    bool f = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 16u, (*ctx).GetU32(2));
                    if (f)
                    {
                        goto L1;
                    }
                    int g = 1;
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 4u, (*ctx).GetU32(16));
                    if (g != 0)
                    {
                        goto L3;
                    }
                }
                // A key not less than the parent's makes the node the parent's right child,
                // spliced just after the parent.
                bool h = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4u, (*ctx).GetU32(16));
                if (!h)
                {
                    // With a successor s: s.prev becomes the node, node.prev the parent,
                    // parent.next the node, and node.next s.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 12u, (*ctx).GetU32(16));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(17));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 16u));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 16u, (*ctx).GetU32(16));
                    int i = 1;
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 16u, (*ctx).GetU32(2));
                    if (i != 0)
                    {
                        goto L4;
                    }
                }
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
                // With no successor, the node becomes the tail: the old tail's next link points to
                // it, or, if the tail is 0, the header head takes it as well.
                bool j = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(2));
                if (!j)
                {
                    int k = 1;
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 16u, (*ctx).GetU32(16));
                    if (k != 0)
                    {
                        goto L0;
                    }
                }
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(16));
                // L0 ends the list at the new node and stores it as the header's tail.
                L0:
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 16u, (*ctx).GetU32(0));
                int l = 1;
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 4u, (*ctx).GetU32(16));
                if (l != 0)
                {
                    goto L4;
                }
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
            // The new node becomes the root at header +8, and its next link takes the old head.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 8u, (*ctx).GetU32(16));
            bool m = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 16u, (*ctx).GetU32(2));
            if (m)
            {
                goto L2;
            }
            // L1 makes the old head point back to the new node before L3 makes the node the head.
            L1:
            int n = 1;
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 12u, (*ctx).GetU32(16));
            if (n != 0)
            {
                goto L3;
            }
            // L2 runs only for an empty list, where the new node is also the tail.
            L2:
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 4u, (*ctx).GetU32(16));
            // L3 clears the node's previous link and stores it as the header's head.
            L3:
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(16));
            // L4 passes the header and the node to sub_003C6B48 for rebalancing, and then returns
            // the node in register 2.
            L4:
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3960488ul);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_003C6B48(ctx, ram);
            (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)96u));
        // The saved registers and f20 are reloaded above and the 96-byte frame is released before
        // returning through register 31.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
