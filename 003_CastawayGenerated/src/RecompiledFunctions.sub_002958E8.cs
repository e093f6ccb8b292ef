/*
 * Runs a cleanup sequence on a guest object whose address arrives in $4 and is kept in $17 for the
 * whole routine. First it empties a circular doubly linked list whose head sits at $17+0x694. Each
 * node is unlinked and passed to sub_003C0540, and when the node's word at +8 is non-null a
 * routine found through that pointer is called. Next it calls a fixed series of routines on words
 * inside the object, walks an 18-element array backwards, rewrites the word at +132, and passes
 * the object to sub_003C0480 when bit 0 of $5 was set. Registers $16 to $21 and $31 are saved in a
 * 160-byte stack frame and restored before the dispatcher return.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Guest registers live in ctx and guest memory in ram; arguments come in $4 and $5, and
        /// every call made here passes its arguments the same way.
        /// </summary>
        public static unsafe void sub_002958E8(CpuContext* ctx, byte* ram)
        {
            // Passes the routine's own guest address 0x002958E8 to the dispatcher; when it reports
            // true, the body is skipped, so no frame is built and no register is changed here.
            if (RuntimeDispatcher.CheckEntry(2709736u, ctx, ram))
            {
                return;
            }
            // 0x002958e8: addiu $29, $29, -0x00a0
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            // 0x002958ec: lui $2, 0x004d
            ctx->SetS32(2, 5046272);
            // 0x002958f0: sq $17, 0x0080($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
            // 0x002958f4: addiu $2, $2, -0x1a48
            ctx->SetS32(2, ctx->GetS32(2) + -6728);
            // 0x002958f8: daddu $17, $4, $zero
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // 0x002958fc: sq $18, 0x0070($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
            // 0x00295900: sq $19, 0x0060($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
            // 0x00295904: sq $20, 0x0050($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
            // 0x00295908: addiu $19, $17, 0x0694
            ctx->SetS32(19, ctx->GetS32(17) + 1684);
            // 0x0029590c: sq $21, 0x0040($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
            // 0x00295910: daddu $18, $19, $zero
            ctx->SetU64(18, ctx->GetU64(19) + ctx->GetU64(0));
            // 0x00295914: sq $16, 0x0090($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
            // 0x00295918: addiu $20, $17, 0x00e8
            ctx->SetS32(20, ctx->GetS32(17) + 232);
            // 0x0029591c: sq $31, 0x0030($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
            // 0x00295920: andi $21, $5, 0x0001
            ctx->SetU64(21, ctx->GetU64(5) & 1);
            // 0x00295924: sw $2, 0x0084($17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132, ctx->GetU32(2));
            // Each pass counts the nodes hanging off the head at $17+0x694 and leaves only when
            // the count is zero, so the loop ends once the list is empty; $18 keeps the head's own
            // address as the end marker.
            while (true)
            {
                // 0x00295928: lw $2, 0x0694($17)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1684));
                // The head's first word points back at the head itself when the list has no nodes.
                bool listEmpty = ctx->GetU64(2) == ctx->GetU64(18);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                if (!listEmpty)
                {
                    ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
                    bool cond;
                    // Follows next pointers until it returns to the head; with head->A->B->head it
                    // reads A's next (B, count 1), then B's next (the head, count 2) and stops, so
                    // $4 ends equal to the node count.
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        cond = !(ctx->GetU64(2) == ctx->GetU64(3));
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                    } while (cond);
                }
                // $2 is loaded with 0x00510000 on both paths because the code after the loop adds
                // 19760 to it.
                bool countZero = ctx->GetU64(4) == ctx->GetU64(0);
                // lui $2, 0x0051
                ctx->SetS32(2, 5308416);
                if (countZero)
                {
                    break;
                }
                // Takes the first node after the head, keeping its address at sp+0, its word at +8
                // in $16 and its next pointer at sp+32.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1684));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(3));
                // Reaches the node again as next->prev (word +4), then sets prev->next to
                // node->next and next->prev to node->prev, which links the head directly to the
                // following node.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                bool nodeNull = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                // The unlinked node goes to sub_003C0540 in $4 only when it is non-null; $2 is
                // reloaded from sp+32 after the call because the callee may overwrite it.
                if (!nodeNull)
                {
                    // Loads the guest return address that the call stands for before each direct
                    // call.
                    ctx->SetU64(31, 2709916);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                }
                bool ownerNull = ctx->GetU64(16) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
                // A null word at node+8 skips the indirect call and goes straight back to
                // recounting the list.
                if (ownerNull)
                {
                    continue;
                }
                // Reads a table pointer at $16+28. The entry gives a signed 16-bit offset at +8,
                // which is added to $16 to form $4, and a function address at +12. That function
                // is called with $5 = 3.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                ctx->SetS32(5, 3);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 2709952);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                // CallIndirect resolves the guest address in target at run time; the loop then
                // recounts the list from the head rather than reusing the count it had.
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // Calls sub_00277398 with $5 = 61 and $4 taken from the word at 0x00510000 + 19760 +
            // 496.
            ctx->SetS32(5, 61);
            ctx->SetS32(2, ctx->GetS32(2) + 19760);
            ctx->SetU64(31, 2709976);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 496));
            sub_00277398(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // A zero first word in the object skips every call in the else block and only loads
            // the head's first word into $16.
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1684));
            }
            else
            {
                // Three calls each pass a word from the object (+4, +8, +12) in $4 and an address
                // inside the object (+40, +56, +72) in $5.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->SetU64(31, 2710000);
                ctx->SetS32(5, ctx->GetS32(17) + 40);
                sub_0027B450(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                ctx->SetU64(31, 2710012);
                ctx->SetS32(5, ctx->GetS32(17) + 56);
                sub_0027B820(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                ctx->SetU64(31, 2710024);
                ctx->SetS32(5, ctx->GetS32(17) + 72);
                sub_0027BB08(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(17) + 88);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                // $4 becomes 1 when either the word at +96 or the word at +88 is non-zero, and
                // only then is sub_002807D8 called, with the word at +16 and $5 still holding
                // $17+88.
                bool beq_result = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                if (!beq_result)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88));
                    beq_result = !(ctx->GetU64(2) == ctx->GetU64(0));
                }
                if (beq_result)
                {
                    ctx->SetS32(4, 1);
                }
                bool noWork = ctx->GetU64(4) == ctx->GetU64(0);
                // $3 is set to $17+104 on both paths so the next test reads the words at +112 and
                // +104 the same way the previous one read +96 and +88.
                ctx->SetS32(3, ctx->GetS32(17) + 104);
                if (!noWork)
                {
                    ctx->SetU64(31, 2710076);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
                    sub_002807D8(ctx, ram);
                    ctx->SetS32(3, ctx->GetS32(17) + 104);
                }
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                beq_result = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                if (!beq_result)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 104));
                    beq_result = !(ctx->GetU64(2) == ctx->GetU64(0));
                }
                if (beq_result)
                {
                    ctx->SetS32(4, 1);
                }
                // A non-zero result calls sub_0027C518 with the word at +20 and $5 = $17+104;
                // either way $4 is then loaded with the word at +24 for the next test.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                }
                else
                {
                    ctx->SetU64(31, 2710128);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
                    sub_0027C518(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                }
                // The words at +24, +28, +32 and +36 are each tested for zero in turn; a non-zero
                // one is passed in $4, with the word at +124 in $5, to its own routine.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                }
                else
                {
                    ctx->SetU64(31, 2710148);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
                    sub_00280B68(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
                }
                else
                {
                    ctx->SetU64(31, 2710168);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
                    sub_0027A488(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
                }
                else
                {
                    ctx->SetU64(31, 2710188);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
                    sub_0027A7C8(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
                }
                // Both paths end with $16 holding the head's first word for the scan below.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1684));
                }
                else
                {
                    ctx->SetU64(31, 2710208);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
                    sub_0027B058(ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1684));
                }
            }
            // Any nodes still linked at this point are each passed to sub_003C0540. The next
            // pointer is read into $16 before the call, so the walk continues from a pointer taken
            // before the node was handed over; null entries skip the call.
            bool atHead = ctx->GetU64(16) == ctx->GetU64(19);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!atHead)
            {
                bool bne_result;
                do
                {
                    bool entryNull = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    if (!entryNull)
                    {
                        ctx->SetU64(31, 2710240);
                        sub_003C0540(ctx, ram);
                    }
                    bne_result = !(ctx->GetU64(16) == ctx->GetU64(19));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                } while (bne_result);
            }
            // $20 is $17+0xe8, and the array runs from there up to $17+1672 in 80-byte elements,
            // giving (1672 - 232) / 80 = 18 of them.
            bool arrayNull = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(17) + 1672);
            if (!arrayNull)
            {
                bool arrayEmpty = ctx->GetU64(20) == ctx->GetU64(16);
                ctx->SetS32(2, 4980736);
                if (!arrayEmpty)
                {
                    // Walks backwards from the element at +1592 down to the one at +232, passing
                    // each element's address plus 56, with $5 = 2, to sub_00261698. The loop stops
                    // right after handling the element that starts at $20.
                    ctx->SetS32(16, ctx->GetS32(16) + -80);
                    bool more;
                    do
                    {
                        ctx->SetS32(5, 2);
                        ctx->SetU64(31, 2710284);
                        ctx->SetS32(4, ctx->GetS32(16) + 56);
                        sub_00261698(ctx, ram);
                        more = !(ctx->GetU64(20) == ctx->GetU64(16));
                        ctx->SetS32(16, ctx->GetS32(16) + -80);
                    } while (more);
                }
            }
            // lui $2, 0x004c
            ctx->SetS32(2, 4980736);
            // Overwrites the word at +132, stored in the prologue as 0x004d0000 - 0x1a48, with
            // 0x004c0000 - 2192 once all the work above is done.
            ctx->SetS32(2, ctx->GetS32(2) + -2192);
            bool keepMemory = ctx->GetU64(21) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132, ctx->GetU32(2));
            // Only when bit 0 of the entry value of $5 (kept in $21) was set is the object itself
            // passed in $4 to sub_003C0480.
            if (!keepMemory)
            {
                ctx->SetU64(31, 2710320);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
            }
            // lq $16, 0x0090($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            // lq $17, 0x0080($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            // lq $18, 0x0070($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            // lq $19, 0x0060($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            // lq $20, 0x0050($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            // lq $21, 0x0040($29)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            // lq $31, 0x0030($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
            // jr $31
            // addiu $29, $29, 0x00a0
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            // Returns through the dispatcher to the address in the restored $31, after the saved
            // registers are reloaded and the 160-byte frame is released.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
