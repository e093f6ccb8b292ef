/*
 * Two routines that work on emulated CPU registers and RAM, keyed by an object whose address
 * arrives in register 4 and is kept in register 17. sub_002962C0 also takes a lookup pointer in
 * register 5. It searches the circular list headed at object+1684 for a matching entry and unlinks
 * the first match. Only if nothing was removed there does it search the doubly linked list headed
 * at object+224 (tail at +228), unlink the first match, update the selection word at +1676 and
 * call sub_00296538. sub_00296538 walks that +224 list and gives eligible nodes slot numbers 0
 * through 8, filling each node from a per-slot table at object+136. Both routines save registers
 * 16–21 and 31 in a stack frame on entry, restore them at the end and hand the return address to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 holds the object and register 5 the lookup pointer. Entries in both lists are
    /// matched against the word at lookup+48 and against what sub_0024D728 leaves in register 2 for
    /// the lookup pointer.
    /// </summary>
    public static unsafe void sub_002962C0(CpuContext* ctx, byte* ram)
    {
        // CheckEntry receives this routine's own address. When it reports true, the method returns
        // before any frame is built, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(2712256, ctx, ram)) return;
        // Builds a 160-byte frame: 128-bit saves of registers 16–21 at offsets 64–144 and the
        // return address at 48. Offsets 0, 16 and 32 are scratch words for the first loop.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // Register 3 counts the nodes of the circular list. It starts at zero, since register 0 is
        // the zero register used as a zero source throughout.
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        // The object pointer moves to register 17 so that it survives the calls below. Register 19
        // keeps the lookup pointer in the same way.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        // Register 4 now holds the address of the list head itself, which also serves as the
        // sentinel the walk stops at.
        ctx->SetS32(4, ctx->GetS32(17) + 1684);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1684)));
        // A head whose first word points back at itself is an empty list. The count then stays
        // zero and the first search is skipped.
        if (ctx->GetU64(2) == ctx->GetU64(4))
        {
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        }
        else
        {
            // Follows the next words at offset 0 until it gets back to the head, adding one per
            // node. With two nodes the walk goes first node, second node, head, giving a count of
            // 2.
            do
            {
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
            } while (!(ctx->GetU64(2) == ctx->GetU64(4)));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        }

        // Register 20 records whether an entry was removed from the circular list. It later
        // decides whether the second list is searched.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        // The count is only tested for being non-zero and is not read again.
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1684)));
            ctx->SetS32(18, ctx->GetS32(17) + 1684);
            // Register 21 is the constant 1 that keeps the loop running until a removal or a wrap
            // back to the head clears register 2.
            ctx->SetS32(21, 1);
            // The current node lives at sp+0 and is reloaded from there after each call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            do
            {
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                // First half of the match: the node's word at +8 is a payload pointer, and the
                // payload's own word at +8 must equal the word at lookup+48.
                ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48)));
                ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8)));
                ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
                // On a mismatch, register 4 is just reloaded with the current node for the advance
                // step below.
                if (!(ctx->GetU64(3) == ctx->GetU64(4)))
                {
                    ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                }
                else
                {
                    // Register 31 gets the return address that the callee hands to OnReturn. The
                    // same pattern comes before every direct and indirect call here.
                    ctx->SetU64(31, 2712392);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    // Second half of the match: the value sub_0024D728 leaves in register 2 for
                    // the lookup pointer must equal the payload's first word.
                    sub_0024D728(ctx, ram);
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                    {
                        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                    }
                    else
                    {
                        // Match found: sets the removal flag and unlinks the node, whose offset 0
                        // is the next pointer and offset 4 the previous pointer.
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                        ctx->SetS32(20, 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(3));
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
                        // Reads next->prev, which in a consistent list is the matched node. It
                        // then sets prev->next = node->next and next->prev = node->prev, leaving
                        // the node's own two links unchanged.
                        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4)));
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32)));
                        // A non-zero unlinked node address is passed to sub_003C0540 in register
                        // 4. The saved successor is reloaded from sp+32 afterwards.
                        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                        {
                            ctx->SetU64(31, 2712468);
                            sub_003C0540(ctx, ram);
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32)));
                        }

                        // sp+16 receives the successor here, but it is overwritten with the head
                        // address before the next pass.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
                        // A node with a payload gets an indirect call. The record at payload+28
                        // supplies a signed 16-bit offset at +8, which is added to the payload
                        // address to form register 4, and a function address at +12. Register 5
                        // carries 3.
                        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28)));
                            ctx->SetS32(5, 3);
                            ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8)));
                            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12)));
                            var __fn = ctx->GetU32(3);
                            {
                                ctx->SetU64(31, 2712504);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(__fn, ctx, ram);
                            }
                        }

                        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                    }
                }

                // Continue flag: 1 unless a removal happened, so at most one entry is removed per
                // call.
                ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
                if (ctx->GetU64(20) != 0)
                {
                    ctx->SetU64(2, ctx->GetU64(0));
                }

                // Advances through offset 0 of the node just examined. Reaching the head, seen
                // when the XOR with register 18 is zero, also ends the loop.
                ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(18));
                ctx->SetU64(4, ctx->GetU64(3) ^ ctx->GetU64(18));
                if (ctx->GetU64(4) == 0)
                {
                    ctx->SetU64(2, ctx->GetU64(0));
                }

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            // Restores register 16 from its save slot, because the loop used it for payload
            // pointers.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        }

        // The second list is searched only when nothing was removed from the circular list, which
        // includes the case where that list was empty.
        if (ctx->GetU64(20) == ctx->GetU64(0))
        {
            // Walks the list at object+224 through next pointers at offset 72. A removal sets
            // register 18 to 1 and ends the loop; a null next also ends it.
            ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224)));
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            do
            {
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    break;
                }

                // The cheap test comes first: node+60 against lookup+48. Only on equality is
                // sub_0024D728 called and its result compared with node+68.
                ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48)));
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60)));
                if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                {
                    ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72)));
                }
                else
                {
                    ctx->SetU64(31, 2712592);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_0024D728(ctx, ram);
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68)));
                    if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                    {
                        ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72)));
                    }
                    else
                    {
                        // Unlinks the node using prev at +76 and next at +72, keeping the head at
                        // object+224 and the tail at object+228 consistent.
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76)));
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72)));
                        // No predecessor: the successor becomes the head and has its prev cleared.
                        // With no successor either, the list is now empty, so the tail is cleared
                        // too.
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 224, ctx->GetU32(2));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 76, ctx->GetU32(0));
                            }
                            else
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 228, ctx->GetU32(0));
                            }
                        }
                        else
                        {
                            // Middle or tail node: the predecessor skips over it and any successor
                            // takes its prev. If the node was the tail, its predecessor becomes
                            // the tail.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 72, ctx->GetU32(2));
                            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72)));
                            if (ctx->GetU64(3) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 228)));
                            }
                            else
                            {
                                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 76, ctx->GetU32(2));
                                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 228)));
                            }

                            if (ctx->GetU64(16) == ctx->GetU64(2))
                            {
                                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 228, ctx->GetU32(2));
                            }
                        }

                        // When object+1676 refers to the removed node, it is moved before the node
                        // is processed further.
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1676)));
                        ctx->SetS32(18, 1);
                        if (ctx->GetU64(2) == ctx->GetU64(16))
                        {
                            // With a successor, object+1680 is cleared, object+1676 advances to
                            // the successor and sub_00296848 runs on the object. Without one,
                            // sub_002B90F8 runs instead.
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72)));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1680, ctx->GetU32(0));
                                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72)));
                                ctx->SetU64(31, 2712724);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1676, ctx->GetU32(2));
                                sub_00296848(ctx, ram);
                            }
                            else
                            {
                                ctx->SetU64(31, 2712740);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_002B90F8(ctx, ram);
                            }
                        }

                        ctx->SetU64(31, 2712748);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // sub_002B9058 runs on the object in every removal case.
                        sub_002B9058(ctx, ram);
                        // Node+16 is a slot index. The float at object+140+index*8 is converted to
                        // an integer and stored, plus 128, at node+24. For example, slot 2 with
                        // 5.0 stored at object+156 gives 133.
                        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16)));
                        ctx->SetS32(3, 1);
                        ctx->SetS32(2, ((int)(ctx->GetU32(4) << 3)));
                        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140));
                        // Sets node+12 to 1; sub_00296538 passes over nodes whose +12 word is
                        // non-zero.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(3));
                        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ref ctx->F[0]));
                        ctx->SetS32(2, ((int)ctx->GetFpuBits(1)));
                        ctx->SetS32(2, ctx->GetS32(2) + 128);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(2));
                        // For a node that sat in slot 0, sub_0027A1D0 is called with node+48 in
                        // register 5, but only when both the object's first word and object+28 are
                        // non-zero.
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48)));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28)));
                                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                                {
                                    // This register 6 value is the same one sub_00296538 uses when
                                    // a node leaves slot 0.
                                    ctx->SetS32(6, -583729152);
                                    ctx->SetS32(7, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124)));
                                    ctx->SetU64(6, ctx->GetU64(6) | 26638);
                                    ctx->SetU64(31, 2712836);
                                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                    sub_0027A1D0(ctx, ram);
                                }
                            }
                        }

                        ctx->SetU64(31, 2712844);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // Renumbers the nodes still in the list after one has been removed.
                        sub_00296538(ctx, ram);
                    }
                }
            } while (ctx->GetU64(18) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        }

        // Register 16 is not restored here, because every path above passes through at least one
        // of the two earlier restores from sp+144.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        // OnReturn receives the caller's return address restored from the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Takes the object in register 4. It walks the list at object+224 and gives each eligible node
    /// the next slot index in list order, starting at 0.
    /// </summary>
    public static unsafe void sub_00296538(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2712888, ctx, ram)) return;
        // 112-byte frame: the return address at sp+0, and registers 21 down to 16 at offsets 16
        // through 96.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        // Register 18 is the next slot to hand out. An empty list goes straight to the epilogue.
        ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224)));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
        {
            // Registers 20 and 19 point at the two floats of slot 0 in the table, which has 8
            // bytes per slot. Register 21 holds 8, the cap on the slot index.
            ctx->SetS32(20, ctx->GetS32(17) + 136);
            ctx->SetS32(19, ctx->GetS32(17) + 140);
            ctx->SetS32(21, 8);
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
            while (true)
            {
                // Nodes with a non-zero word at +8 or +12 are passed over and take no slot.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72)));
                }
                else
                {
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12)));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72)));
                    }
                    else
                    {
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16)));
                        // A node already in the expected slot keeps it; only the counter advances.
                        if (ctx->GetU64(2) == ctx->GetU64(18))
                        {
                            ctx->SetS32(18, ctx->GetS32(18) + 1);
                        }
                        else
                        {
                            // A node moving into slot 0 from another slot triggers sub_0027A1D0
                            // with one register 6 value. A node leaving slot 0 triggers it with
                            // another. Both calls also need the object's first word and object+28
                            // to be non-zero.
                            if (ctx->GetU64(18) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                                ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48)));
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28)));
                                    ctx->SetS32(6, 1055981568);
                                    if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                                    {
                                        ctx->SetS32(7, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124)));
                                        ctx->SetU64(6, ctx->GetU64(6) | 13175);
                                        ctx->SetU64(31, 2713032);
                                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                        sub_0027A1D0(ctx, ram);
                                    }
                                }
                            }
                            else if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                                ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48)));
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28)));
                                    if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                                    {
                                        ctx->SetS32(6, -583729152);
                                        ctx->SetS32(7, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124)));
                                        ctx->SetU64(6, ctx->GetU64(6) | 26638);
                                        ctx->SetU64(31, 2713092);
                                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                        sub_0027A1D0(ctx, ram);
                                    }
                                }
                            }

                            // Records the new slot, then converts its two floats to integers:
                            // object+136+slot*8 goes to node+20 and object+140+slot*8 to node+24,
                            // with no offset added. For example, slot 3 reads object+160 and
                            // object+164.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(18));
                            ctx->SetS32(2, ((int)((uint)ctx->GetU32(18) << 3)));
                            ctx->SetS32(3, ctx->GetS32(20) + ctx->GetS32(2));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ref ctx->F[0]));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetFpuBits(1));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ref ctx->F[1]));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetFpuBits(0));
                            ctx->SetS32(18, ctx->GetS32(18) + 1);
                        }

                        // Clamp: when the counter reaches 9 it is reset to 8, so every later
                        // eligible node shares slot 8. For example, the tenth eligible node gets
                        // 8, not 9.
                        ctx->SetU64(2, ctx->GetS64(18) < 9 ? 1UL : 0UL);
                        if (ctx->GetU64(2) == 0) { ctx->SetU64(18, ctx->GetU64(21)); }
                        ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72)));
                    }
                }

                // Advances through next at +72; a null next ends the walk. The next node's +8 word
                // is loaded for the test at the top of the loop.
                if (ctx->GetU64(16) == ctx->GetU64(0)) { break; }
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
            }
        }

        // Restores every saved register, including 16, and releases the 112-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }


}
