/*
 * Rebalances a red-black tree held in emulated PS2 memory, following the standard deletion fix-up,
 * with all state kept in guest registers in ctx and 32-bit reads and writes into ram. The tree
 * header in r4 keeps the root at +8. Each node keeps its left child at +0, its right child at +4,
 * its parent at +8 and a color word at +0x14, where 1 serves as red and 0 as black. Starting from
 * the node in r5, the loop picks one of two mirrored branches by side, recolors, and rotates
 * inline; it then either climbs to the parent or jumps to the root. The final node is painted 0,
 * and the return address in r31 goes to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>Auto-generated static recompilation of the MIPS R5900 binary.</summary>
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>Recompiled from MIPS 0x003C6ED0.</summary>
        public static void sub_003C6ED0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the method returns at once and skips every memory
            // write below as well as the OnReturn call at the end.
            if (RuntimeDispatcher.CheckEntry(0x003C6ED0u, ctx, ram)) return;
            // r2 gets the root pointer from the tree header at r4+8; if r5 already is the root, no
            // rebalancing runs and only the final color write happens.
            ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(004) + 0x_0000_0008));
            if (ctx->GetU64(005) != ctx->GetU64(002))
            {
                // Reads the starting node's color word at +0x14; the loop runs only when it is 0,
                // and a nonzero node is simply painted 0 at the end.
                ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0014));
                bool colorSet = ctx->GetU64(002) != ctx->GetU64(000);
                // r10 holds only a base. Every use subtracts 0x320, giving the fixed address
                // 0x4A0000 - 0x320 = 0x49FCE0 that child links are compared against, so that no
                // parent back-pointer is written into it.
                ctx->SetS32(10, 0x_004A_0000);
                if (!colorSet)
                {
                    // r9 holds the color value 1 for the whole loop; it is used both to test a
                    // sibling against 1 and to paint a node 1.
                    ctx->SetS32(09, 0x_0000_0001);
                    // r11 keeps 0x49FCE0 for the loop's rotations, which test the node being moved
                    // down against it before writing that node's parent field.
                    ctx->SetS32(11, ctx->GetS32(010) - 0x_0000_0320);
                    // r2 carries the current node's parent into each iteration; the loop bottom
                    // reloads it the same way before continuing.
                    ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008));

                    while (true)
                    {
                        // Comparing r5 with its parent's left link at +0 selects the branch: equal
                        // means r5 is a left child, and anything else takes the mirrored branch
                        // below.
                        ctx->SetS32(003, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(002)));
                        bool notLeft = ctx->GetU64(005) != ctx->GetU64(003);
                        // r7 is a copy of the parent (adding r0, which is zero), kept for the
                        // rotations and the final test.
                        ctx->SetU64(007, ctx->GetU64(002) + ctx->GetU64(000));
                        if (!notLeft)
                        {
                            // For a left child the sibling r6 is the parent's right child at +4,
                            // and r2 gets the sibling's color.
                            ctx->SetS32(006, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(007) + 0x_0000_0004));
                            ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006) + 0x_0000_0014));
                            // A sibling colored 1 forces a preliminary step: it is painted 0, the
                            // parent is painted 1, and the parent is rotated left so that the new
                            // sibling is colored 0. Any other color goes straight to the nephew
                            // tests.
                            if (ctx->GetU64(002) != ctx->GetU64(009))
                            {
                                // r8 becomes the sibling's left child, the nephew nearer to r5,
                                // which the nephew test below reads.
                                ctx->SetS32(008, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006)));
                            }
                            else
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(006) + 0x_0000_0014, ctx->GetU32(000));
                                ctx->SetS32(003, ctx->GetS32(010) - 0x_0000_0320);
                                ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(002) + 0x_0000_0014, ctx->GetU32(009));
                                // Left rotation around the parent r7: its right child r6 moves up,
                                // and r6's left subtree (r2) becomes r7's right subtree.
                                ctx->SetS32(007, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008));
                                ctx->SetS32(006, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(007) + 0x_0000_0004));
                                ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(007) + 0x_0000_0004, ctx->GetU32(002));
                                ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006)));
                                // Only a link that differs from 0x49FCE0 gets its parent pointer
                                // redirected to r7; the fixed address is never written.
                                if (ctx->GetU64(002) != ctx->GetU64(003))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(002) + 0x_0000_0008, ctx->GetU32(007));
                                }
                                // r6 takes over r7's parent. The write is skipped when r6 is
                                // 0x49FCE0, but r3 ends up holding r7's parent in both cases.
                                if (ctx->GetU64(006) == ctx->GetU64(003))
                                {
                                    ctx->SetS32(003, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(007) + 0x_0000_0008));
                                }
                                else
                                {
                                    ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(007) + 0x_0000_0008));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(006) + 0x_0000_0008, ctx->GetU32(002));
                                    ctx->SetS32(003, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(007) + 0x_0000_0008));
                                }
                                // A parent of 0 marks r7 as the old root, so the header's root at
                                // r4+8 becomes r6. Otherwise, whichever grandparent link (left or
                                // right) pointed at r7 is redirected to r6.
                                if (ctx->GetU64(003) == ctx->GetU64(000))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(004) + 0x_0000_0008, ctx->GetU32(006));
                                }
                                else
                                {
                                    ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(003)));
                                    if (ctx->GetU64(007) != ctx->GetU64(002))
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(003) + 0x_0000_0004, ctx->GetU32(006));
                                    }
                                    else
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(003), ctx->GetU32(006));
                                    }
                                }
                                // Finishes the rotation: r7 becomes r6's left child, and r6
                                // becomes r7's parent unless r7 is 0x49FCE0.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(006), ctx->GetU32(007));
                                if (ctx->GetU64(007) != ctx->GetU64(011))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(007) + 0x_0000_0008, ctx->GetU32(006));
                                }
                                // The rotation changed the sibling, so the parent, the new sibling
                                // (right child) and the near nephew are reloaded from memory, with
                                // r7 again a copy of the parent.
                                ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008));
                                ctx->SetS32(006, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(002) + 0x_0000_0004));
                                ctx->SetU64(007, ctx->GetU64(002) + ctx->GetU64(000));
                                ctx->SetS32(008, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006)));
                            }
                            // nearSet records whether the near nephew r8 has a nonzero color; r3
                            // then gets the far nephew's color, read through the sibling's right
                            // link.
                            ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(008) + 0x_0000_0014));
                            bool nearSet = ctx->GetU64(002) != ctx->GetU64(000);
                            ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006) + 0x_0000_0004));
                            ctx->SetS32(003, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(002) + 0x_0000_0014));
                            // With both nephews colored 0, the sibling is painted 1 and r5 moves
                            // up to its parent, whose color the loop test checks next.
                            if (!nearSet && ctx->GetU64(003) == ctx->GetU64(000))
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(006) + 0x_0000_0014, ctx->GetU32(009));
                                ctx->SetS32(005, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008));
                            }
                            else
                            {
                                // If the far nephew is nonzero, the code goes straight to the
                                // final rotation with r3 holding the parent's color. Otherwise the
                                // near nephew must be nonzero: it is painted 0, the sibling is
                                // painted 1, and the sibling is rotated right so that the new far
                                // nephew (the old sibling) is colored 1.
                                if (ctx->GetU64(003) != ctx->GetU64(000))
                                {
                                    ctx->SetS32(003, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(007) + 0x_0000_0014));
                                }
                                else
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(008) + 0x_0000_0014, ctx->GetU32(000));
                                    ctx->SetS32(003, ctx->GetS32(010) - 0x_0000_0320);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(006) + 0x_0000_0014, ctx->GetU32(009));
                                    // Right rotation around the sibling r6: its left child r7
                                    // moves up, and r7's right subtree becomes r6's left subtree;
                                    // the 0x49FCE0 checks follow the left rotation above.
                                    ctx->SetS32(007, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006)));
                                    ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(007) + 0x_0000_0004));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(006), ctx->GetU32(002));
                                    ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(007) + 0x_0000_0004));
                                    if (ctx->GetU64(002) != ctx->GetU64(003))
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(002) + 0x_0000_0008, ctx->GetU32(006));
                                    }
                                    if (ctx->GetU64(007) == ctx->GetU64(003))
                                    {
                                        ctx->SetS32(003, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006) + 0x_0000_0008));
                                    }
                                    else
                                    {
                                        ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006) + 0x_0000_0008));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(007) + 0x_0000_0008, ctx->GetU32(002));
                                        ctx->SetS32(003, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006) + 0x_0000_0008));
                                    }
                                    // Same root rule as before: a parent of 0 makes r7 the root.
                                    // Otherwise the grandparent's link is redirected, choosing the
                                    // side by comparing r6 with the grandparent's right child.
                                    if (ctx->GetU64(003) == ctx->GetU64(000))
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(004) + 0x_0000_0008, ctx->GetU32(007));
                                    }
                                    else
                                    {
                                        ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(003) + 0x_0000_0004));
                                        if (ctx->GetU64(006) != ctx->GetU64(002))
                                        {
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(003), ctx->GetU32(007));
                                        }
                                        else
                                        {
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(003) + 0x_0000_0004, ctx->GetU32(007));
                                        }
                                    }
                                    // r6 becomes r7's right child and, unless r6 is 0x49FCE0, gets
                                    // r7 as its parent.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(007) + 0x_0000_0004, ctx->GetU32(006));
                                    if (ctx->GetU64(006) != ctx->GetU64(011))
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(006) + 0x_0000_0008, ctx->GetU32(007));
                                    }
                                    // Reloads the parent and the new sibling after the rotation;
                                    // r3 ends with the parent's color for the final step.
                                    ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008));
                                    ctx->SetS32(006, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(002) + 0x_0000_0004));
                                    ctx->SetU64(007, ctx->GetU64(002) + ctx->GetU64(000));
                                    ctx->SetS32(003, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(007) + 0x_0000_0014));
                                }
                                // Terminal case: the sibling takes the parent's color (r3), the
                                // parent and the far nephew are painted 0, and the parent is
                                // rotated left. r7 is reused as 0x49FCE0 for that rotation's
                                // checks.
                                ctx->SetS32(007, ctx->GetS32(010) - 0x_0000_0320);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(006) + 0x_0000_0014, ctx->GetU32(003));
                                ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(002) + 0x_0000_0014, ctx->GetU32(000));
                                ctx->SetS32(003, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006) + 0x_0000_0004));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(003) + 0x_0000_0014, ctx->GetU32(000));
                                // r5 now holds the parent, and the left rotation moves its right
                                // child r6 into its place.
                                ctx->SetS32(005, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008));
                                ctx->SetS32(006, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0004));
                                ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(005) + 0x_0000_0004, ctx->GetU32(002));
                                ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006)));
                                if (ctx->GetU64(002) != ctx->GetU64(007))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(002) + 0x_0000_0008, ctx->GetU32(005));
                                }
                                if (ctx->GetU64(006) == ctx->GetU64(007))
                                {
                                    ctx->SetS32(003, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008));
                                }
                                else
                                {
                                    ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(006) + 0x_0000_0008, ctx->GetU32(002));
                                    ctx->SetS32(003, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008));
                                }
                                // As in every rotation here, a parent of 0 means the rotated node
                                // was the root, so r6 is stored at r4+8.
                                if (ctx->GetU64(003) == ctx->GetU64(000))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(004) + 0x_0000_0008, ctx->GetU32(006));
                                }
                                else
                                {
                                    ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(003)));
                                    if (ctx->GetU64(005) != ctx->GetU64(002))
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(003) + 0x_0000_0004, ctx->GetU32(006));
                                    }
                                    else
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(003), ctx->GetU32(006));
                                    }
                                }
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(006), ctx->GetU32(005));
                                if (ctx->GetU64(005) != ctx->GetU64(011))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008, ctx->GetU32(006));
                                }
                                // After this rotation the tree needs no more work, so r5 is set to
                                // the root from r4+8, which makes the loop's exit test succeed.
                                ctx->SetS32(005, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(004) + 0x_0000_0008));
                            }
                        }
                        else
                        {
                            // Mirrored branch for a right child: the sibling r6 is the parent's
                            // left child, and every left/right use above is swapped.
                            ctx->SetU64(006, ctx->GetU64(003) + ctx->GetU64(000));
                            ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006) + 0x_0000_0014));
                            // A sibling whose color differs from 1 only loads the near nephew, the
                            // sibling's right child at +4, into r8.
                            if (ctx->GetU64(002) != ctx->GetU64(009))
                            {
                                ctx->SetS32(008, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006) + 0x_0000_0004));
                            }
                            else
                            {
                                // A sibling colored 1 is painted 0 and the parent is painted 1,
                                // then the parent is rotated right.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(006) + 0x_0000_0014, ctx->GetU32(000));
                                ctx->SetS32(003, ctx->GetS32(010) - 0x_0000_0320);
                                ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(002) + 0x_0000_0014, ctx->GetU32(009));
                                ctx->SetS32(007, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008));
                                // Right rotation around the parent r7: its left child r6 moves up,
                                // and r6's right subtree becomes r7's left subtree.
                                ctx->SetS32(006, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(007)));
                                ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006) + 0x_0000_0004));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(007), ctx->GetU32(002));
                                ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006) + 0x_0000_0004));
                                if (ctx->GetU64(002) != ctx->GetU64(003))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(002) + 0x_0000_0008, ctx->GetU32(007));
                                }
                                if (ctx->GetU64(006) == ctx->GetU64(003))
                                {
                                    ctx->SetS32(003, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(007) + 0x_0000_0008));
                                }
                                else
                                {
                                    ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(007) + 0x_0000_0008));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(006) + 0x_0000_0008, ctx->GetU32(002));
                                    ctx->SetS32(003, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(007) + 0x_0000_0008));
                                }
                                if (ctx->GetU64(003) == ctx->GetU64(000))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(004) + 0x_0000_0008, ctx->GetU32(006));
                                }
                                else
                                {
                                    // Here the grandparent's right link is tested, so its left
                                    // link is written when r7 was not its right child.
                                    ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(003) + 0x_0000_0004));
                                    if (ctx->GetU64(007) != ctx->GetU64(002))
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(003), ctx->GetU32(006));
                                    }
                                    else
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(003) + 0x_0000_0004, ctx->GetU32(006));
                                    }
                                }
                                // r7 becomes r6's right child, with the back-pointer skipped for
                                // 0x49FCE0.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(006) + 0x_0000_0004, ctx->GetU32(007));
                                if (ctx->GetU64(007) != ctx->GetU64(011))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(007) + 0x_0000_0008, ctx->GetU32(006));
                                }
                                // Reloads the parent, the new sibling (left child) and the near
                                // nephew (its right child) after the rotation.
                                ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008));
                                ctx->SetS32(006, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(002)));
                                ctx->SetU64(007, ctx->GetU64(002) + ctx->GetU64(000));
                                ctx->SetS32(008, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006) + 0x_0000_0004));
                            }
                            // nearSet tests the near nephew r8; r3 gets the color of the sibling's
                            // left child, which is the far nephew on this side.
                            ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(008) + 0x_0000_0014));
                            bool nearSet = ctx->GetU64(002) != ctx->GetU64(000);
                            ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006)));
                            ctx->SetS32(003, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(002) + 0x_0000_0014));
                            // With both nephews colored 0, the sibling is painted 1 and r5 climbs
                            // to its parent.
                            if (!nearSet && ctx->GetU64(003) == ctx->GetU64(000))
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(006) + 0x_0000_0014, ctx->GetU32(009));
                                ctx->SetS32(005, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008));
                            }
                            else
                            {
                                // If the far nephew is nonzero, r3 takes the parent's color and
                                // the code goes straight to the final rotation. Otherwise the near
                                // nephew is painted 0, the sibling is painted 1, and the sibling
                                // is rotated left.
                                if (ctx->GetU64(003) != ctx->GetU64(000))
                                {
                                    ctx->SetS32(003, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(007) + 0x_0000_0014));
                                }
                                else
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(008) + 0x_0000_0014, ctx->GetU32(000));
                                    ctx->SetS32(003, ctx->GetS32(010) - 0x_0000_0320);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(006) + 0x_0000_0014, ctx->GetU32(009));
                                    // Left rotation around the sibling r6: its right child r7
                                    // moves up, and r7's left subtree becomes r6's right subtree.
                                    ctx->SetS32(007, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006) + 0x_0000_0004));
                                    ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(007)));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(006) + 0x_0000_0004, ctx->GetU32(002));
                                    ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(007)));
                                    if (ctx->GetU64(002) != ctx->GetU64(003))
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(002) + 0x_0000_0008, ctx->GetU32(006));
                                    }
                                    if (ctx->GetU64(007) == ctx->GetU64(003))
                                    {
                                        ctx->SetS32(003, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006) + 0x_0000_0008));
                                    }
                                    else
                                    {
                                        ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006) + 0x_0000_0008));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(007) + 0x_0000_0008, ctx->GetU32(002));
                                        ctx->SetS32(003, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006) + 0x_0000_0008));
                                    }
                                    // A parent of 0 makes r7 the root; otherwise the grandparent's
                                    // left link is compared with r6 to pick the side to redirect.
                                    if (ctx->GetU64(003) == ctx->GetU64(000))
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(004) + 0x_0000_0008, ctx->GetU32(007));
                                    }
                                    else
                                    {
                                        ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(003)));
                                        if (ctx->GetU64(006) != ctx->GetU64(002))
                                        {
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(003) + 0x_0000_0004, ctx->GetU32(007));
                                        }
                                        else
                                        {
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(003), ctx->GetU32(007));
                                        }
                                    }
                                    // r6 becomes r7's left child, and its parent becomes r7 unless
                                    // r6 is 0x49FCE0.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(007), ctx->GetU32(006));
                                    if (ctx->GetU64(006) != ctx->GetU64(011))
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(006) + 0x_0000_0008, ctx->GetU32(007));
                                    }
                                    // Reloads the parent, the new sibling and the parent's color
                                    // in r3 after the rotation.
                                    ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008));
                                    ctx->SetS32(006, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(002)));
                                    ctx->SetU64(007, ctx->GetU64(002) + ctx->GetU64(000));
                                    ctx->SetS32(003, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(007) + 0x_0000_0014));
                                }
                                // Terminal mirrored case: the sibling takes the parent's color,
                                // the parent and the far (left) nephew are painted 0, and the
                                // parent is rotated right.
                                ctx->SetS32(007, ctx->GetS32(010) - 0x_0000_0320);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(006) + 0x_0000_0014, ctx->GetU32(003));
                                ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(002) + 0x_0000_0014, ctx->GetU32(000));
                                ctx->SetS32(003, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(003) + 0x_0000_0014, ctx->GetU32(000));
                                ctx->SetS32(005, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008));
                                // The right rotation around the parent r5 lifts its left child r6;
                                // r6's right subtree becomes r5's left subtree.
                                ctx->SetS32(006, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005)));
                                ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006) + 0x_0000_0004));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(005), ctx->GetU32(002));
                                ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(006) + 0x_0000_0004));
                                if (ctx->GetU64(002) != ctx->GetU64(007))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(002) + 0x_0000_0008, ctx->GetU32(005));
                                }
                                if (ctx->GetU64(006) == ctx->GetU64(007))
                                {
                                    ctx->SetS32(003, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008));
                                }
                                else
                                {
                                    ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(006) + 0x_0000_0008, ctx->GetU32(002));
                                    ctx->SetS32(003, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008));
                                }
                                // The root rule again: r5 with a parent of 0 gives way to r6 as
                                // the root in the header at r4+8.
                                if (ctx->GetU64(003) == ctx->GetU64(000))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(004) + 0x_0000_0008, ctx->GetU32(006));
                                }
                                else
                                {
                                    ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(003) + 0x_0000_0004));
                                    if (ctx->GetU64(005) != ctx->GetU64(002))
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(003), ctx->GetU32(006));
                                    }
                                    else
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(003) + 0x_0000_0004, ctx->GetU32(006));
                                    }
                                }
                                // r5 becomes r6's right child, with the back-pointer skipped for
                                // 0x49FCE0.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(006) + 0x_0000_0004, ctx->GetU32(005));
                                if (ctx->GetU64(005) != ctx->GetU64(011))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008, ctx->GetU32(006));
                                }
                                // r5 = root, which ends the loop at the next test.
                                ctx->SetS32(005, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(004) + 0x_0000_0008));
                            }
                        }
                        // The loop continues only while r5 is not the root and its color word is
                        // 0; reaching the root or a nonzero color stops it.
                        ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(004) + 0x_0000_0008));
                        if (ctx->GetU64(005) == ctx->GetU64(002))
                        {
                            break;
                        }
                        // A nonzero color on the node reached by climbing also ends the loop; that
                        // node is then painted 0 below.
                        ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0014));
                        if (ctx->GetU64(002) != ctx->GetU64(000))
                        {
                            break;
                        }
                        // Loads the new current node's parent for the next iteration, matching the
                        // setup before the loop.
                        ctx->SetS32(002, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(005) + 0x_0000_0008));
                    }
                }
            }
            // The node where rebalancing stopped is painted 0. This is the root, the first nonzero
            // node met, or the original r5 when the loop never ran; for example, a starting color
            // of 1 becomes 0 with no other change.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(005) + 0x_0000_0014, ctx->GetU32(000));
            // Hands the return address in r31 to the dispatcher, which is how control leaves this
            // guest function.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(031));
        }
    }
}
