/*
 * Looks up the node whose +16 word equals the value passed in r5, in a doubly linked chain whose
 * head is stored at +3384 of the object passed in r4. It then merges the node with any neighbours
 * in that chain that are already members of a second list headed at +3388. A member neighbour
 * after it is unlinked from both lists and passed to sub_00412CE0. If the node before it is a
 * member, the found node is absorbed into it the same way; if not, the found node is pushed onto
 * the head of the second list. The surviving node is then moved forward so the second list stays
 * in ascending order of span, the gap between the next chain node's +16 value and its own. Two
 * calls through a table at the object's first word surround this work, the first with r5 set to
 * all ones and the second with r5 holding the object.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// The object (r4) and key (r5) are kept in r19 and r17, and r16 to r19 plus r31 are saved in a
    /// 96-byte stack frame that is reloaded before returning.
    /// </summary>
    public static void sub_00416F08(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns before the stack pointer or any saved
        // register is touched.
        if (RuntimeDispatcher.CheckEntry(0x00416F08u, ctx, ram)) return;
        // addiu r29, r29, -0x60
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // sq r19, 0x20(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        // addu r19, r4, r0
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        // sq r16, 0x50(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        // sq r17, 0x40(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // sq r18, 0x30(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        // addu r17, r5, r0
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // sd ra, 0x10(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // lui r5, 0xffff
        ctx->SetS32(5, -65536);
        // sw r19, 0(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(19));
        // ori r5, r5, 0xffff
        ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
        // lw r3, 0(r19)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        // lh r4, 0x10(r3)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        // lw r2, 0x14(r3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        // Call via register 2
        uint _ctargetRA0016 = ctx->GetU32(2); ctx->SetU64(31, 0x00416F48ul); ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(_ctargetRA0016, ctx, ram);
        // The search starts at the chain head word at +3384 of the object.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 3384u));
        // Loop while r16 != 0
        while (ctx->GetU64(16) != ctx->GetU64(0))
        {
            // Each chain node keeps its key at +16 and its forward link at +4.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            // The walk stops at the first match, or ends with r16 = 0 when the forward links run
            // out.
            if (ctx->GetU64(2) == ctx->GetU64(17)) break;
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        }

        // r17 now holds the found node, and r3 holds its forward neighbour.
        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // This tests membership in the second list. r4 becomes 1 if the node's +12 or +8 link is
        // nonzero, or if the node is the head word at +3388. A lone member has both links 0 but
        // equals the head, so it still tests as 1.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
        bool _cond0016 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_cond0016)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, 1);
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 3388u));
                if (ctx->GetU64(3) == ctx->GetU64(2)) ctx->SetS32(4, 1);
            }
        }
        else
        {
            ctx->SetS32(4, 1);
        }

        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            // When the neighbour is not a member, only the found node's back link at +0 is fetched
            // for the next test.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        else
        {
            // The neighbour is unlinked from the chain: the found node's +4 takes the neighbour's
            // forward link, and that next node's +0 is pointed back at the found node.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
            // The neighbour is unlinked from the second list, which uses +8 as its back link and
            // +12 as its forward link. With no back link, the head word at +3388 takes its
            // successor.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            bool _condRev0016 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
            if (!_condRev0016)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 3388u, ctx->GetU32(2));
            }

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
            bool _condRev0116 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 5832704);
            if (!_condRev0116)
            {
                // The successor's +8 takes the neighbour's back link. r2 is then reset to 5832704
                // because this step overwrote it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(2));
                ctx->SetS32(2, 5832704);
            }

            // r4 is the word at 5832704 + 28656, and r5 still holds the unlinked neighbour for the
            // call.
            ctx->SetU64(31, 0x00416FECul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28656u));
            sub_00412CE0(ctx, ram);
            // The found node's back link is reloaded after the call instead of being kept in r3.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }

        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
        bool _cond0116 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // The same membership test is applied to the found node's previous chain node, which is
        // held in r18.
        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
        if (!_cond0116)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, 1);
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 3388u));
                if (ctx->GetU64(18) == ctx->GetU64(2)) ctx->SetS32(4, 1);
            }
        }
        else
        {
            ctx->SetS32(4, 1);
        }

        bool _condRev0216 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(3, 5832704);
        if (!_condRev0216)
        {
            // When the previous node is a member, the found node is folded into it. The previous
            // node's +4 takes the found node's forward link, and that next node's +0 points back
            // to the previous node.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28656u));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
            ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 0x00417044ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(18));
            // The found node goes to sub_00412CE0, and r17 now holds the previous node, which is
            // already in the second list.
            sub_00412CE0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        }
        else
        {
            // Otherwise the found node is pushed at the head of the second list: its +12 takes the
            // old head, the old head's +8 (if any) points back to it, and +3388 becomes the found
            // node.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 3388u));
            bool _condRev0316 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
            if (!_condRev0316)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(16));
            }

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 3388u, ctx->GetU32(16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        }

        // The span of the surviving node is next chain node's +16 minus its own. For example,
        // values of 0x1000 and 0x1400 give r8 = 0x400.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        // subu r8, r3, r4
        ctx->SetS32(8, ctx->GetS32(3) - ctx->GetS32(4));
        // r6 and r7 both keep the surviving node's original successor in the second list. With no
        // successor, no reordering happens.
        bool _cond0216 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        if (!_cond0216)
        {
            ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            bool _reachedEnd0216 = false;
            while (true)
            {
                // Each pass computes the span of the node in r5 and compares it unsigned with r8.
                // The search stops at the first node whose span is not smaller.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
                // subu r3, r3, r4
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                // sltu r3, r3, r8
                ctx->SetU64(3, (ctx->GetU64(3) < ctx->GetU64(8) ? 1UL : 0UL));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    // If the stop node is the immediate successor, the surviving node is already
                    // in order and is left in place.
                    if (ctx->GetU64(5) != ctx->GetU64(7))
                    {
                        // The surviving node is unlinked here, with its predecessor or the head
                        // word taking r6. It is then relinked just before r5, with both link
                        // directions set.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 3388u, ctx->GetU32(6));
                        }
                        else
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(6));
                        }

                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(5));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(5));
                        }

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(17));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(17));
                    }

                    break;
                }

                // r4 keeps the last node visited, so that when the walk runs off the end, r4 is
                // the tail.
                ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    _reachedEnd0216 = true;
                    break;
                }

                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            }

            if (_reachedEnd0216)
            {
                // Every later node had a smaller span, so the surviving node is unlinked and
                // appended after the tail in r4. Its +12 is cleared to mark the new end.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                bool _condRev0416 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                if (!_condRev0416)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(2));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 3388u, ctx->GetU32(2));
                }

                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));
            }
        }

        // The object is reloaded from sp+0. The second table call uses the signed offset at +24
        // and the target at +28, with r5 holding the object itself.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        // Call via register 2
        uint _ctargetRA0417 = ctx->GetU32(2); ctx->SetU64(31, 0x0041713Cul); ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(_ctargetRA0417, ctx, ram);
        // The saved registers and r31 are restored from the same frame offsets they were stored
        // at, before the frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // addiu r29, r29, 0x60
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
