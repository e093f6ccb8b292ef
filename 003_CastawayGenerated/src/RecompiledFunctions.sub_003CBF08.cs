/*
 * Restores red-black balance after a node is removed, working on nodes held in emulated memory
 * through a register context. A0 holds a tree header whose word at 0x8 is the root, and A1 holds
 * the node x that carries an extra black. Each node keeps its left child at 0x0, its right child
 * at 0x4, its parent at 0x8 and its colour at 0x14, where 1 is red and 0 is black. The loop climbs
 * from x, applying the sibling cases mirrored for a left or a right child, until x is the root or
 * red. It then paints x black and returns through RuntimeDispatcher.OnReturn with Ra.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated PS2 function recompilations.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from ELF 0x3CBF08
    /// </summary>
    public static unsafe void sub_003CBF08(CpuContext* ctx, byte* ram)
    {
        // Register indices follow MIPS numbering: arguments A0-A3 are 4-7, temporaries T0-T3 are
        // 8-11, and Ra is 31. Register 0 serves as Zero in comparisons and stores.
        const int Zero = 0, V0 = 2, V1 = 3, A0 = 4, A1 = 5, A2 = 6, A3 = 7, T0 = 8, T1 = 9, T2 = 10, T3 = 11, Ra = 31;

        // Entry dispatch — check if another module should handle this
        if (RuntimeDispatcher.CheckEntry(0x3CBF08, ctx, ram)) return;

        // V0 = root. If x already is the root, the code skips the loop and only paints x black.
        Lw(ctx, ram, V0, A0, 0x8);
        if (!Eq(ctx, A1, V0))
        {
            Lw(ctx, ram, V0, A1, 0x14);
            // A red x needs no loop, because painting it black at the end absorbs the extra black.
            bool isBlack = Eq(ctx, V0, Zero);
            // T2 is only a base for the address held in T3.
            ctx->SetS32(T2, 0x4A0000);
            if (isBlack)
            {
                // T1 = 1 is the red colour value. It is used both in tests and when painting nodes
                // red.
                ctx->SetS32(T1, 1);
                // T3 = 0x4A0000 - 728 = 0x49FD28. Rotations compare nodes against this address
                // before writing a parent link into them.
                ctx->SetS32(T3, ctx->GetS32(T2) - 728);
                // V0 = x->parent on entry. The loop's tail reloads it each time x moves.
                Lw(ctx, ram, V0, A1, 0x8);
                while (true)
                {
                    Lw(ctx, ram, V1, V0, 0x0);
                    // x is a left child when its parent's left field equals x. A3 keeps that
                    // parent p for the branch.
                    bool isLeftChild = Eq(ctx, A1, V1);
                    Move(ctx, A3, V0);
                    if (isLeftChild)
                    {
                        // A2 = sibling w = p->right. Its colour selects the red-sibling case
                        // first.
                        Lw(ctx, ram, A2, A3, 0x4);
                        Lw(ctx, ram, V0, A2, 0x14);
                        if (!Eq(ctx, V0, T1))
                        {
                            // Black sibling: T0 = w->left, the near nephew, is all this path needs
                            // before the nephew tests.
                            Lw(ctx, ram, T0, A2, 0x0);
                        }
                        else
                        {
                            // Red sibling: recolour and rotate the parent left
                            Sw(ctx, ram, Zero, A2, 0x14);
                            // V1 = the T3 address, used by the guards in the rotation below.
                            ctx->SetS32(V1, ctx->GetS32(T2) - 728);
                            Lw(ctx, ram, V0, A1, 0x8);
                            Sw(ctx, ram, T1, V0, 0x14);
                            // Left rotation of p: y = p->right takes p's place, and p->right
                            // becomes y->left. The parent of y->left is updated only if it is not
                            // the T3 address.
                            Lw(ctx, ram, A3, A1, 0x8);
                            Lw(ctx, ram, A2, A3, 0x4);
                            Lw(ctx, ram, V0, A2, 0x0);
                            Sw(ctx, ram, V0, A3, 0x4);
                            Lw(ctx, ram, V0, A2, 0x0);
                            if (!Eq(ctx, V0, V1)) Sw(ctx, ram, A3, V0, 0x8);
                            // If y is the T3 address, its parent is left alone, but V1 still
                            // receives p->parent for relinking.
                            if (Eq(ctx, A2, V1))
                            {
                                Lw(ctx, ram, V1, A3, 0x8);
                            }
                            else
                            {
                                Lw(ctx, ram, V0, A3, 0x8);
                                Sw(ctx, ram, V0, A2, 0x8);
                                Lw(ctx, ram, V1, A3, 0x8);
                            }
                            // A grandparent of 0 (not the T3 address) means p was the root, so the
                            // header's root field at 0x8 gets y. Otherwise, whichever grandparent
                            // slot held p now points at y.
                            if (Eq(ctx, V1, Zero))
                            {
                                Sw(ctx, ram, A2, A0, 0x8);
                            }
                            else
                            {
                                Lw(ctx, ram, V0, V1, 0x0);
                                if (!Eq(ctx, A3, V0)) Sw(ctx, ram, A2, V1, 0x4);
                                else Sw(ctx, ram, A2, V1, 0x0);
                            }
                            // The test runs before the store, so p's parent becomes y unless p
                            // itself is the T3 address.
                            bool parentIsNil = Eq(ctx, A3, T3);
                            Sw(ctx, ram, A3, A2, 0x0);
                            if (!parentIsNil) Sw(ctx, ram, A2, A3, 0x8);
                            // After rotating, p is still x->parent, but w must be re-read as
                            // p->right (the former near nephew) and T0 as its left child.
                            Lw(ctx, ram, V0, A1, 0x8);
                            Lw(ctx, ram, A2, V0, 0x4);
                            Move(ctx, A3, V0);
                            Lw(ctx, ram, T0, A2, 0x0);
                        }

                        // Example: near and far nephew colours of 0 and 0 take the recolour path,
                        // while a 1 in either sends the code to the rotation path.
                        Lw(ctx, ram, V0, T0, 0x14);
                        bool nearChildRed = !Eq(ctx, V0, Zero);
                        Lw(ctx, ram, V0, A2, 0x4);
                        Lw(ctx, ram, V1, V0, 0x14);
                        if (Eq(ctx, V1, Zero) && !nearChildRed)
                        {
                            // Both nephews black: recolour sibling and move up
                            Sw(ctx, ram, T1, A2, 0x14);
                            // Moving x up to p pushes the extra black one level higher. The loop
                            // tail decides whether to continue.
                            Lw(ctx, ram, A1, A1, 0x8);
                        }
                        else
                        {
                            if (!Eq(ctx, V1, Zero))
                            {
                                // Far nephew already red: V1 = p's colour, which w inherits below.
                                Lw(ctx, ram, V1, A3, 0x14);
                            }
                            else
                            {
                                // Far nephew black: rotate the sibling right
                                Sw(ctx, ram, Zero, T0, 0x14);
                                // Right rotation of w around its left child s (A3): s takes w's
                                // place and w->left becomes s->right. Afterwards s is the new
                                // sibling, with w as its red far child.
                                ctx->SetS32(V1, ctx->GetS32(T2) - 728);
                                Sw(ctx, ram, T1, A2, 0x14);
                                Lw(ctx, ram, A3, A2, 0x0);
                                Lw(ctx, ram, V0, A3, 0x4);
                                Sw(ctx, ram, V0, A2, 0x0);
                                Lw(ctx, ram, V0, A3, 0x4);
                                if (!Eq(ctx, V0, V1)) Sw(ctx, ram, A2, V0, 0x8);
                                if (Eq(ctx, A3, V1))
                                {
                                    Lw(ctx, ram, V1, A2, 0x8);
                                }
                                else
                                {
                                    Lw(ctx, ram, V0, A2, 0x8);
                                    Sw(ctx, ram, V0, A3, 0x8);
                                    Lw(ctx, ram, V1, A2, 0x8);
                                }
                                // Same root test as the parent rotations: a w whose parent is 0
                                // makes s the root in the header.
                                if (Eq(ctx, V1, Zero))
                                {
                                    Sw(ctx, ram, A3, A0, 0x8);
                                }
                                else
                                {
                                    Lw(ctx, ram, V0, V1, 0x4);
                                    if (!Eq(ctx, A2, V0)) Sw(ctx, ram, A3, V1, 0x0);
                                    else Sw(ctx, ram, A3, V1, 0x4);
                                }
                                // s's right field is set to w, and w's parent is set to s unless w
                                // is the T3 address.
                                bool siblingIsNil = Eq(ctx, A2, T3);
                                Sw(ctx, ram, A2, A3, 0x4);
                                if (!siblingIsNil) Sw(ctx, ram, A3, A2, 0x8);
                                // Reload p and the new sibling from x, and set V1 = p's colour for
                                // the final case.
                                Lw(ctx, ram, V0, A1, 0x8);
                                Lw(ctx, ram, A2, V0, 0x4);
                                Move(ctx, A3, V0);
                                Lw(ctx, ram, V1, A3, 0x14);
                            }

                            // Far nephew red: recolour and rotate the parent left
                            ctx->SetS32(A3, ctx->GetS32(T2) - 728);
                            // w takes p's colour, and p and the far nephew w->right turn black.
                            // Then p is rotated left, so w moves into p's position.
                            Sw(ctx, ram, V1, A2, 0x14);
                            Lw(ctx, ram, V0, A1, 0x8);
                            Sw(ctx, ram, Zero, V0, 0x14);
                            Lw(ctx, ram, V1, A2, 0x4);
                            Sw(ctx, ram, Zero, V1, 0x14);
                            // From here A1 holds p rather than x until it is reset below.
                            Lw(ctx, ram, A1, A1, 0x8);
                            Lw(ctx, ram, A2, A1, 0x4);
                            Lw(ctx, ram, V0, A2, 0x0);
                            Sw(ctx, ram, V0, A1, 0x4);
                            Lw(ctx, ram, V0, A2, 0x0);
                            if (!Eq(ctx, V0, A3)) Sw(ctx, ram, A1, V0, 0x8);
                            if (Eq(ctx, A2, A3))
                            {
                                Lw(ctx, ram, V1, A1, 0x8);
                            }
                            else
                            {
                                Lw(ctx, ram, V0, A1, 0x8);
                                Sw(ctx, ram, V0, A2, 0x8);
                                Lw(ctx, ram, V1, A1, 0x8);
                            }
                            if (Eq(ctx, V1, Zero))
                            {
                                Sw(ctx, ram, A2, A0, 0x8);
                            }
                            else
                            {
                                Lw(ctx, ram, V0, V1, 0x0);
                                if (!Eq(ctx, A1, V0)) Sw(ctx, ram, A2, V1, 0x4);
                                else Sw(ctx, ram, A2, V1, 0x0);
                            }
                            Sw(ctx, ram, A1, A2, 0x0);
                            if (!Eq(ctx, A1, T3)) Sw(ctx, ram, A2, A1, 0x8);
                            // Setting x to the root makes the tail test end the loop, since this
                            // case finishes the balancing.
                            Lw(ctx, ram, A1, A0, 0x8);
                        }
                    }
                    else
                    {
                        // Right-child mirror: w is p->left, already in V1, and every left/right
                        // offset below is swapped.
                        Move(ctx, A2, V1);
                        Lw(ctx, ram, V0, A2, 0x14);
                        if (!Eq(ctx, V0, T1))
                        {
                            // For the mirror, the near nephew is w->right.
                            Lw(ctx, ram, T0, A2, 0x4);
                        }
                        else
                        {
                            // Red sibling: recolour and rotate the parent right
                            Sw(ctx, ram, Zero, A2, 0x14);
                            ctx->SetS32(V1, ctx->GetS32(T2) - 728);
                            Lw(ctx, ram, V0, A1, 0x8);
                            Sw(ctx, ram, T1, V0, 0x14);
                            Lw(ctx, ram, A3, A1, 0x8);
                            Lw(ctx, ram, A2, A3, 0x0);
                            Lw(ctx, ram, V0, A2, 0x4);
                            Sw(ctx, ram, V0, A3, 0x0);
                            Lw(ctx, ram, V0, A2, 0x4);
                            if (!Eq(ctx, V0, V1)) Sw(ctx, ram, A3, V0, 0x8);
                            if (Eq(ctx, A2, V1))
                            {
                                Lw(ctx, ram, V1, A3, 0x8);
                            }
                            else
                            {
                                Lw(ctx, ram, V0, A3, 0x8);
                                Sw(ctx, ram, V0, A2, 0x8);
                                Lw(ctx, ram, V1, A3, 0x8);
                            }
                            if (Eq(ctx, V1, Zero))
                            {
                                Sw(ctx, ram, A2, A0, 0x8);
                            }
                            else
                            {
                                Lw(ctx, ram, V0, V1, 0x4);
                                if (!Eq(ctx, A3, V0)) Sw(ctx, ram, A2, V1, 0x0);
                                else Sw(ctx, ram, A2, V1, 0x4);
                            }
                            bool parentIsNil = Eq(ctx, A3, T3);
                            Sw(ctx, ram, A3, A2, 0x4);
                            if (!parentIsNil) Sw(ctx, ram, A2, A3, 0x8);
                            Lw(ctx, ram, V0, A1, 0x8);
                            Lw(ctx, ram, A2, V0, 0x0);
                            Move(ctx, A3, V0);
                            Lw(ctx, ram, T0, A2, 0x4);
                        }

                        Lw(ctx, ram, V0, T0, 0x14);
                        bool nearChildRed = !Eq(ctx, V0, Zero);
                        // The far nephew for the mirror case is w->left.
                        Lw(ctx, ram, V0, A2, 0x0);
                        Lw(ctx, ram, V1, V0, 0x14);
                        if (Eq(ctx, V1, Zero) && !nearChildRed)
                        {
                            // Both nephews black: recolour sibling and move up
                            Sw(ctx, ram, T1, A2, 0x14);
                            Lw(ctx, ram, A1, A1, 0x8);
                        }
                        else
                        {
                            if (!Eq(ctx, V1, Zero))
                            {
                                Lw(ctx, ram, V1, A3, 0x14);
                            }
                            else
                            {
                                // Far nephew black: rotate the sibling left
                                Sw(ctx, ram, Zero, T0, 0x14);
                                ctx->SetS32(V1, ctx->GetS32(T2) - 728);
                                Sw(ctx, ram, T1, A2, 0x14);
                                // Left rotation of w around its right child s, leaving s as the
                                // sibling with a red left child w.
                                Lw(ctx, ram, A3, A2, 0x4);
                                Lw(ctx, ram, V0, A3, 0x0);
                                Sw(ctx, ram, V0, A2, 0x4);
                                Lw(ctx, ram, V0, A3, 0x0);
                                if (!Eq(ctx, V0, V1)) Sw(ctx, ram, A2, V0, 0x8);
                                if (Eq(ctx, A3, V1))
                                {
                                    Lw(ctx, ram, V1, A2, 0x8);
                                }
                                else
                                {
                                    Lw(ctx, ram, V0, A2, 0x8);
                                    Sw(ctx, ram, V0, A3, 0x8);
                                    Lw(ctx, ram, V1, A2, 0x8);
                                }
                                if (Eq(ctx, V1, Zero))
                                {
                                    Sw(ctx, ram, A3, A0, 0x8);
                                }
                                else
                                {
                                    Lw(ctx, ram, V0, V1, 0x0);
                                    if (!Eq(ctx, A2, V0)) Sw(ctx, ram, A3, V1, 0x4);
                                    else Sw(ctx, ram, A3, V1, 0x0);
                                }
                                bool siblingIsNil = Eq(ctx, A2, T3);
                                Sw(ctx, ram, A2, A3, 0x0);
                                if (!siblingIsNil) Sw(ctx, ram, A3, A2, 0x8);
                                Lw(ctx, ram, V0, A1, 0x8);
                                Lw(ctx, ram, A2, V0, 0x0);
                                Move(ctx, A3, V0);
                                Lw(ctx, ram, V1, A3, 0x14);
                            }

                            // Far nephew red: recolour and rotate the parent right
                            ctx->SetS32(A3, ctx->GetS32(T2) - 728);
                            // w inherits p's colour, and p and the far nephew w->left turn black
                            // before p rotates right.
                            Sw(ctx, ram, V1, A2, 0x14);
                            Lw(ctx, ram, V0, A1, 0x8);
                            Sw(ctx, ram, Zero, V0, 0x14);
                            Lw(ctx, ram, V1, A2, 0x0);
                            Sw(ctx, ram, Zero, V1, 0x14);
                            Lw(ctx, ram, A1, A1, 0x8);
                            Lw(ctx, ram, A2, A1, 0x0);
                            Lw(ctx, ram, V0, A2, 0x4);
                            Sw(ctx, ram, V0, A1, 0x0);
                            Lw(ctx, ram, V0, A2, 0x4);
                            if (!Eq(ctx, V0, A3)) Sw(ctx, ram, A1, V0, 0x8);
                            if (Eq(ctx, A2, A3))
                            {
                                Lw(ctx, ram, V1, A1, 0x8);
                            }
                            else
                            {
                                Lw(ctx, ram, V0, A1, 0x8);
                                Sw(ctx, ram, V0, A2, 0x8);
                                Lw(ctx, ram, V1, A1, 0x8);
                            }
                            if (Eq(ctx, V1, Zero))
                            {
                                Sw(ctx, ram, A2, A0, 0x8);
                            }
                            else
                            {
                                Lw(ctx, ram, V0, V1, 0x4);
                                if (!Eq(ctx, A1, V0)) Sw(ctx, ram, A2, V1, 0x0);
                                else Sw(ctx, ram, A2, V1, 0x4);
                            }
                            Sw(ctx, ram, A1, A2, 0x4);
                            if (!Eq(ctx, A1, T3)) Sw(ctx, ram, A2, A1, 0x8);
                            // x = root, which ends the loop at its tail test.
                            Lw(ctx, ram, A1, A0, 0x8);
                        }
                    }

                    // The loop repeats only while x is not the root and x is black (colour 0). A
                    // red x stops it and is painted black below.
                    Lw(ctx, ram, V0, A0, 0x8);
                    if (Eq(ctx, A1, V0)) break;
                    Lw(ctx, ram, V0, A1, 0x14);
                    if (!Eq(ctx, V0, Zero)) break;
                    Lw(ctx, ram, V0, A1, 0x8);
                }
            }
        }

        // x is painted black on every path, whether it was the root, was red on entry, or ended
        // the loop.
        Sw(ctx, ram, Zero, A1, 0x14);
        // Control passes on to the return address held in Ra.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Ra));

        // Lw reads a 32-bit word at register rs plus offset and stores it sign-extended into rt.
        static void Lw(CpuContext* c, byte* m, int rt, int rs, uint offset) =>
            c->SetS32(rt, (int)Ps2Memory.Read32(c, m, c->GetU32(rs) + offset));

        // Sw writes only the low 32 bits of rt to rs plus offset.
        static void Sw(CpuContext* c, byte* m, int rt, int rs, uint offset) =>
            Ps2Memory.Write32(c, m, c->GetU32(rs) + offset, c->GetU32(rt));

        // Move copies the full 64-bit register, adding register 0 as the base.
        static void Move(CpuContext* c, int rd, int rs) =>
            c->SetU64(rd, c->GetU64(rs) + c->GetU64(0));

        // Eq compares the full 64-bit register values, not just their low 32 bits.
        static bool Eq(CpuContext* c, int ra, int rb) =>
            c->GetU64(ra) == c->GetU64(rb);
    }
}
