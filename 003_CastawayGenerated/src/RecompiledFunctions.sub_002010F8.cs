/*
 * Looks up a 16-bit key in a circular doubly linked list whose head is passed in r6, adds one to a
 * matching node's hit count and returns the word that node holds at +12. On a miss it counts the
 * nodes. Below the limit passed in r8, it gets an object through a chain of calls and
 * table-dispatched entries, allocates a 20-byte node for it and links the node before the head. At
 * the limit, it offers the key to the object of the node with the smallest count and reuses that
 * node in place. When r7 equals a fixed constant, a miss first consults helpers on r4+44 and r4+48
 * and may return at once, and failed attempts add one to a per-key counter reached through them.
 * Registers live in ctx and are addressed by number: r0 reads zero, r29 is the stack pointer and
 * r31 the return address, and the result leaves in r2, zero when nothing is returned.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Auto-generated recompiled MIPS functions.
    /// </summary>
    public static unsafe partial class RecompiledFunctions
    {
        // 0x002010f8
        public static void sub_002010F8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the body is skipped before the stack pointer moves, so
            // no register needs restoring and OnReturn is not called from here.
            if (RuntimeDispatcher.CheckEntry(0x002010f8u, ctx, ram)) { return; }

            // Reserves a 336-byte frame. Registers 16 to 22 go at +224 through +320 and r31 at
            // +208, while +0 through +196 hold loop state, out-parameters and scratch buffers for
            // calls.
            ctx->SetS32(29, ctx->GetS32(29) + -336);
            // Shifting left 16 here and arithmetic-shifting right 16 at the r21 line sign-extends
            // the low halfword of the key. For example, 0x00030005 becomes 0x00050000 and then 5,
            // and the upper 16 bits of the argument are discarded.
            ctx->SetS32(5, (int)(ctx->GetU32(5) << 16));
            // Each callee-saved register is stored as a full 128-bit value before it is reused.
            // Every move below comes after the store for the register it overwrites; placing a
            // move above its store would save the new value and lose the caller's.
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 320u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 304u), ctx->GetVec(17));
            // r16 keeps the node limit from r8. Adding r0, which always reads zero, makes this a
            // plain copy.
            ctx->SetU64(16, ctx->GetU64(8) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 272u), ctx->GetVec(19));
            // r17 keeps the list head from r6. Its first word is the first node, and because the
            // list is circular, reaching r17 again ends every walk below.
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240u), ctx->GetVec(21));
            // r19 keeps the object from r4. Its first word is passed to sub_0025C5B8, and its
            // addresses +44 and +48 are passed to the lookup helpers.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224u), ctx->GetVec(22));
            ctx->SetS32(21, (int)(ctx->GetS32(5) >> 16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 288u), ctx->GetVec(18));
            // r22 keeps r7, which is only ever compared with the constant built in r2. The
            // comparison decides whether the r19+44 and r19+48 helpers run on a miss.
            ctx->SetU64(22, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 256u), ctx->GetVec(20));
            // r31 is saved because every call below loads it with its own return address before
            // jumping.
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 208u), ctx->GetU64(31));

            // r2 starts at the head's first word, the first node. When the list is empty, that
            // word is the head itself and the search ends at once.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
            // _found separates a match from a complete walk; both leave the loop through break.
            bool _found = false;
            // The search keeps the current node in sp+0. Each node stores its next pointer at +0,
            // previous at +4, key halfword at +8, payload word at +12 and hit count at +16.
            while (true)
            {
                // The head is rewritten to sp+16 on every pass, so that slot holds the head when
                // the loop exits either way.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU32(17));
                // Coming back to the head means every node was checked without a match.
                bool _more = ctx->GetU64(2) != ctx->GetU64(17);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(2));
                if (!_more) { break; }

                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                // Reads the current node's key halfword at +8 for comparison with r21.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 8u)));
                bool _match = ctx->GetU64(2) == ctx->GetU64(21);
                // r4 = node+8 survives the break, so the hit branch reaches the count at node+16
                // as r4+8.
                ctx->SetS32(4, ctx->GetS32(3) + 8);
                if (_match) { _found = true; break; }
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU32(3));
                // Follows the next pointer; sp+32 keeps the node just left, and sp+0 is refreshed
                // at the top of the loop.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
            }

            if (_found)
            {
                // Hit: the count at node+16 goes up by one, for example 3 becomes 4. The node is
                // then reloaded from sp+0 and its word at +12 becomes the result.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8u)));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 8u), ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12u)));
            }
            else
            {
                // Builds a constant by loading its upper half and ORing in the low 16 bits. Only
                // its equality with r22 matters, and the same value is rebuilt at three later
                // points.
                ctx->SetS32(2, 1807941632);
                ctx->SetU64(2, ctx->GetU64(2) | 31685ul);
                bool _proceed = true;
                // Without the r7 match, node counting starts directly from the first node.
                if (ctx->GetU64(22) != ctx->GetU64(2))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                }
                else
                {
                    // Calls sub_00256500 with out-buffer sp+16, r19+44 and a pointer to the key
                    // word stored at sp+48. It then calls sub_002564E0 with out-buffer sp+64 and
                    // r19+48, and the first words written to those two buffers are compared.
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetU32(21));
                    ctx->SetS32(5, ctx->GetS32(19) + 44);
                    ctx->SetU64(31, 2101640ul);
                    ctx->SetS32(6, ctx->GetS32(29) + 48);
                    sub_00256500(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 64);
                    ctx->SetU64(31, 2101652ul);
                    ctx->SetS32(5, ctx->GetS32(19) + 48);
                    sub_002564E0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
                    // Equal words continue to node counting, reloading the first node because r2
                    // was overwritten by the calls.
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                    }
                    else
                    {
                        // Differing words end the miss with result zero, and _proceed false skips
                        // node creation and goes straight to the epilogue.
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        _proceed = false;
                    }
                }

                if (_proceed)
                {
                    // Counts the nodes in r3. The do-while follows next pointers from the first
                    // node until the head comes back, so a list of two nodes yields 2, while an
                    // empty list is caught by this check and yields 0.
                    bool _condPreEq = ctx->GetU64(2) == ctx->GetU64(17);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!_condPreEq)
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        bool _condLoop;
                        do
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                            _condLoop = ctx->GetU64(2) != ctx->GetU64(4);
                            ctx->SetS32(3, ctx->GetS32(3) + 1);
                        } while (_condLoop);
                    }

                    // When the count differs from the limit, a new node is built; at exactly the
                    // limit, the least-counted node is reused instead. Only equality is tested, so
                    // a count already above the limit also builds a new node.
                    if (ctx->GetU64(3) != ctx->GetU64(16))
                    {
                        // sub_0025C5B8 receives out-buffer sp+64, the first word of r19 and the
                        // key's low 16 bits (a key of -1 passes 65535). sp+20 is zeroed first
                        // because it is later read as an optional object pointer.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
                        ctx->SetS32(16, ctx->GetS32(29) + 64);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20u), ctx->GetU32(0));
                        ctx->SetU64(31, 2102284ul);
                        ctx->SetU64(6, ctx->GetU64(21) & 65535ul);
                        sub_0025C5B8(ctx, ram);
                        ctx->SetU64(31, 2102292ul);
                        sub_0025CB68(ctx, ram);
                        // The result of sub_0025CB68 in r2 is used as an object whose first word
                        // points to a table. The table pairs signed 16-bit pointer offsets with
                        // call targets.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20u)));
                        // r18 becomes the object plus the signed offset at table+32, which is the
                        // first argument for the target at table+36. r20 keeps table+32 so that
                        // target can be loaded after the next call.
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 32u)));
                        ctx->SetS32(20, ctx->GetS32(4) + 32);
                        // If sp+20 already holds an object, its entry at +24/+28 is called with
                        // the object adjusted by the signed halfword at +24, and the slot is
                        // zeroed. Every indirect call below uses this offset-plus-target pattern.
                        bool _noRef = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(18, ctx->GetS32(2) + ctx->GetS32(3));
                        if (!_noRef)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24u)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28u)));
                            uint _call1 = ctx->GetU32(2);
                            ctx->SetU64(31, 2102336ul);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(_call1, ctx, ram);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20u), ctx->GetU32(0));
                        }
                        // Calls the table+36 target with r18, r22, the sp+64 buffer and sp+20 as
                        // an out-parameter for the object it yields.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4u)));
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        uint _call2 = ctx->GetU32(2);
                        ctx->SetU64(31, 2102364ul);
                        ctx->SetS32(7, ctx->GetS32(29) + 20);
                        RuntimeDispatcher.CallIndirect(_call2, ctx, ram);
                        // The object now in sp+20 is asked, through its +40/+44 entry, about the
                        // sp+64 buffer. A nonzero r2 builds the new node, and zero takes the
                        // failure branch.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20u)));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 40u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 44u)));
                        uint _call3 = ctx->GetU32(2);
                        ctx->SetU64(31, 2102392ul);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(_call3, ctx, ram);
                        bool _created = ctx->GetU64(2) != ctx->GetU64(0);
                        // r2 = 1 is stored in sp+24 and later becomes the new node's starting
                        // count.
                        ctx->SetS32(2, 1);

                        if (_created)
                        {
                            // sub_001249B0 gets r17+8, 20, 4 and 0, and its r2 is then used as the
                            // new node. Its 20 bytes cover the five words from +0 to +16.
                            ctx->SetS32(5, 20);
                            // The key halfword is kept at sp+16 across the call and copied into
                            // node+8 after it.
                            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 16u), (ushort)ctx->GetU32(21));
                            ctx->SetS32(4, ctx->GetS32(17) + 8);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetU32(2));
                            ctx->SetS32(6, 4);
                            ctx->SetU64(31, 2102868ul);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_001249B0(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
                            ctx->SetS32(18, ctx->GetS32(16) + 8);
                            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(16) + 8u), (ushort)ctx->GetU32(2));
                            // The node's +12 takes the object from sp+20, and a nonzero object
                            // then has its +16/+20 table entry called.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20u)));
                            bool _condL = ctx->GetU64(5) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12u), ctx->GetU32(5));
                            if (!_condL)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16u)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
                                uint _call4 = ctx->GetU32(2);
                                ctx->SetU64(31, 2102916ul);
                                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(_call4, ctx, ram);
                            }
                            // Writes the starting count 1 from sp+24 to node+16, reached as r18 +
                            // 8.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24u)));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 8u), ctx->GetU32(2));
                            // Links the node just before the head by setting node.next = head,
                            // node.prev = head.prev, old last.next = node and head.prev = node.
                            // head.prev must be read before it is overwritten, so this order
                            // matters.
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(17));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4u)));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), ctx->GetU32(2));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4u)));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(16));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4u), ctx->GetU32(16));
                            // The object from sp+20 is returned in r2. When it is nonzero, its
                            // +24/+28 entry is called first, and r2 is set again afterwards
                            // because the call returns in r2.
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20u)));
                            bool _condM = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                            if (!_condM)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24u)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28u)));
                                uint _call5 = ctx->GetU32(2);
                                ctx->SetU64(31, 2102980ul);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(_call5, ctx, ram);
                                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                            }
                        }
                        else
                        {
                            // Failure: a nonzero sp+20 object has its +24/+28 entry called and the
                            // slot is cleared. The constant's upper half is reloaded after that
                            // call because the call overwrote r2.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20u)));
                            bool _condH = ctx->GetU64(5) == ctx->GetU64(0);
                            ctx->SetS32(2, 1807941632);
                            if (!_condH)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24u)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28u)));
                                uint _call6 = ctx->GetU32(2);
                                ctx->SetU64(31, 2102432ul);
                                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(_call6, ctx, ram);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20u), ctx->GetU32(0));
                                ctx->SetS32(2, 1807941632);
                            }
                            // Completes the constant. Only when r22 equals it does the per-key
                            // bookkeeping through r19+44 and r19+48 run; either way, r5 carries
                            // the sp+20 word to the final check.
                            ctx->SetU64(2, ctx->GetU64(2) | 31685ul);
                            bool _condNotEq2 = ctx->GetU64(22) != ctx->GetU64(2);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20u)));
                            if (!_condNotEq2)
                            {
                                // The list head is not used again on this path, so r17 is reused
                                // for r19+44. Later r19 is repointed at r19+48 and r18 copies r17
                                // for the repeated lookup.
                                ctx->SetS32(17, ctx->GetS32(19) + 44);
                                ctx->SetS32(4, ctx->GetS32(29) + 80);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetU32(21));
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetS32(6, ctx->GetS32(29) + 48);
                                ctx->SetU64(31, 2102480ul);
                                ctx->SetS32(16, ctx->GetS32(19) + 48);
                                // sub_00256560 writes a position for the key at sp+48 into sp+80
                                // from r19+44, and sub_002564E0 writes one for r19+48 into sp+96.
                                // The two first words are then compared.
                                sub_00256560(ctx, ram);
                                ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 2102496ul);
                                ctx->SetS32(4, ctx->GetS32(29) + 96);
                                sub_002564E0(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
                                // r16 becomes 1 when the positions are equal or, otherwise, when
                                // the key is signed-less than the word reached through
                                // sub_002565A0 from sp+80.
                                bool _condSameCheck3 = ctx->GetU64(3) == ctx->GetU64(2);
                                ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
                                bool _setFlag3 = true;
                                if (!_condSameCheck3)
                                {
                                    ctx->SetU64(31, 2102524ul);
                                    ctx->SetS32(4, ctx->GetS32(29) + 80);
                                    sub_002565A0(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
                                    // Sets r2 to 1 when the key word at sp+48 is below the word
                                    // returned through sub_002565A0, for example key 4 against 7
                                    // gives 1.
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                                    _setFlag3 = ctx->GetU64(2) != ctx->GetU64(0);
                                }
                                if (_setFlag3)
                                {
                                    ctx->SetS32(16, 1);
                                }
                                // r16 is tested before being reused as the sp+112 out-buffer
                                // address.
                                bool _condI = ctx->GetU64(16) == ctx->GetU64(0);
                                ctx->SetS32(16, ctx->GetS32(29) + 112);
                                if (!_condI)
                                {
                                    ctx->SetS32(4, ctx->GetS32(29) + 128);
                                    ctx->SetU64(31, 2102568ul);
                                    ctx->SetS32(5, ctx->GetS32(29) + 80);
                                    // sub_002564F0 copies from sp+80 into sp+128. sub_002565B0
                                    // then gets sp+112, r19+44, that copy and the pair {key, 0}
                                    // written at sp+144, and its result at sp+112 replaces sp+80.
                                    sub_002564F0(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 148u), ctx->GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetU32(3));
                                    ctx->SetS32(6, ctx->GetS32(29) + 128);
                                    ctx->SetU64(31, 2102600ul);
                                    ctx->SetS32(7, ctx->GetS32(29) + 144);
                                    sub_002565B0(ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetU32(2));
                                }
                                // Calls sub_002565A0 on the position in sp+80 and adds one to the
                                // word at +4 of what it returns, so each pass through this branch
                                // adds one for this key.
                                ctx->SetS32(4, ctx->GetS32(29) + 80);
                                ctx->SetU64(31, 2102620ul);
                                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_002565A0(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u)));
                                ctx->SetS32(4, ctx->GetS32(29) + 80);
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetS32(6, ctx->GetS32(29) + 48);
                                ctx->SetS32(3, ctx->GetS32(3) + 1);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4u), ctx->GetU32(3));
                                ctx->SetU64(31, 2102652ul);
                                // The key is rewritten to sp+48 and the same find, compare and
                                // conditional sub_002565B0 sequence runs again on r18 and r19.
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetU32(21));
                                sub_00256560(ctx, ram);
                                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetU64(31, 2102664ul);
                                ctx->SetS32(4, ctx->GetS32(29) + 96);
                                sub_002564E0(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
                                // Equal positions set the flag directly; otherwise it depends on
                                // the same signed key comparison as the first round.
                                if (ctx->GetU64(3) == ctx->GetU64(2))
                                {
                                    ctx->SetS32(16, 1);
                                }
                                else
                                {
                                    ctx->SetU64(31, 2102688ul);
                                    ctx->SetS32(4, ctx->GetS32(29) + 80);
                                    sub_002565A0(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                    {
                                        ctx->SetS32(16, 1);
                                    }
                                }
                                bool _condK = ctx->GetU64(16) == ctx->GetU64(0);
                                ctx->SetS32(16, ctx->GetS32(29) + 112);
                                if (!_condK)
                                {
                                    ctx->SetS32(4, ctx->GetS32(29) + 128);
                                    ctx->SetU64(31, 2102728ul);
                                    ctx->SetS32(5, ctx->GetS32(29) + 80);
                                    sub_002564F0(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 148u), ctx->GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetU32(3));
                                    ctx->SetS32(6, ctx->GetS32(29) + 128);
                                    ctx->SetU64(31, 2102760ul);
                                    ctx->SetS32(7, ctx->GetS32(29) + 144);
                                    sub_002565B0(ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetU32(2));
                                }
                                // Ends with another sub_002565A0 call on sp+80, after which r5 is
                                // reread from sp+20 for the final check.
                                ctx->SetU64(31, 2102776ul);
                                ctx->SetS32(4, ctx->GetS32(29) + 80);
                                sub_002565A0(ctx, ram);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20u)));
                            }
                            // Any object still in sp+20 has its +24/+28 entry called, and the
                            // result is zero in every case of this branch.
                            bool _condSub2 = ctx->GetU64(5) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!_condSub2)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24u)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28u)));
                                uint _call7 = ctx->GetU32(2);
                                ctx->SetU64(31, 2102808ul);
                                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(_call7, ctx, ram);
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                        }
                    }
                    else
                    {
                        // At the limit, the code scans every node for the smallest count at +16.
                        // The scan starts from 2147418112 | 65535 = 2147483647, the largest signed
                        // 32-bit value, and sp+64 holds the best node so far, starting as the
                        // head.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                        ctx->SetS32(5, 2147418112);
                        ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetU32(17));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU32(2));
                        bool _condA = ctx->GetU64(2) == ctx->GetU64(17);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetU32(17));
                        if (!_condA)
                        {
                            bool _condLoop2;
                            do
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 16u)));
                                // Strict less-than keeps the earliest node among equal counts. A
                                // node whose count is 2147483647 is never chosen.
                                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(5) ? 1 : 0));
                                bool _condB = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
                                if (!_condB)
                                {
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetU32(3));
                                    ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
                                }
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetU32(2));
                                // Advances through sp+96 and the next pointer, and stops when the
                                // next node is the head. sp+16 carries the next node into the
                                // following pass.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetU32(17));
                                _condLoop2 = ctx->GetU64(3) != ctx->GetU64(17);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU32(3));
                            } while (_condLoop2);
                        }

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
                        // If no node was chosen, sp+64 still equals the head and the result is
                        // zero; this also covers an empty list.
                        bool _condC = ctx->GetU64(2) == ctx->GetU64(17);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetU32(17));
                        if (_condC)
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            // sub_0025C5B8 fills sp+112 from the first word of r19 and the key's
                            // low 16 bits. The chosen node's object at +12 is then asked, through
                            // its +40/+44 entry, about that buffer; no new object or node is
                            // created on this path.
                            ctx->SetS32(16, ctx->GetS32(29) + 112);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 2101836ul);
                            ctx->SetU64(6, ctx->GetU64(21) & 65535ul);
                            sub_0025C5B8(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12u)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 40u)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 44u)));
                            uint _call0 = ctx->GetU32(2);
                            ctx->SetU64(31, 2101868ul);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(_call0, ctx, ram);
                            // r3 keeps the chosen node for the accepted branch, which updates it
                            // in place without relinking.
                            bool _accepted = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
                            if (!_accepted)
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
                                ctx->SetS32(3, 1807941632);
                                ctx->SetU64(3, ctx->GetU64(3) | 31685ul);
                                // Zero from that call clears the chosen node's key halfword at +8
                                // and its count at +16.
                                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4) + 8u), (ushort)ctx->GetU32(0));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
                                // Without the r7 match the result is zero. With it, the same
                                // per-key bookkeeping as in the creation failure branch runs on
                                // buffers from sp+128 to sp+196.
                                bool _condD = ctx->GetU64(22) != ctx->GetU64(3);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 16u), ctx->GetU32(0));
                                if (_condD)
                                {
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                                else
                                {
                                    // The list head is no longer needed, so r17 again takes
                                    // r19+44, and r16 then r19 take r19+48.
                                    ctx->SetS32(17, ctx->GetS32(19) + 44);
                                    ctx->SetS32(4, ctx->GetS32(29) + 128);
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetU32(21));
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetS32(6, ctx->GetS32(29) + 48);
                                    ctx->SetU64(31, 2101932ul);
                                    ctx->SetS32(16, ctx->GetS32(19) + 48);
                                    sub_00256560(ctx, ram);
                                    ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 2101948ul);
                                    ctx->SetS32(4, ctx->GetS32(29) + 144);
                                    sub_002564E0(ctx, ram);
                                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));
                                    // The flag is set on equal positions or when the key is
                                    // signed-less than the word from sub_002565A0, as in the
                                    // earlier bookkeeping.
                                    bool _condSameCheck = ctx->GetU64(3) == ctx->GetU64(2);
                                    ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
                                    bool _setFlag = true;
                                    if (!_condSameCheck)
                                    {
                                        ctx->SetU64(31, 2101976ul);
                                        ctx->SetS32(4, ctx->GetS32(29) + 128);
                                        sub_002565A0(ctx, ram);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
                                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                                        _setFlag = ctx->GetU64(2) != ctx->GetU64(0);
                                    }
                                    if (_setFlag)
                                    {
                                        ctx->SetS32(16, 1);
                                    }
                                    bool _condE = ctx->GetU64(16) == ctx->GetU64(0);
                                    ctx->SetS32(16, ctx->GetS32(29) + 160);
                                    if (!_condE)
                                    {
                                        ctx->SetS32(4, ctx->GetS32(29) + 176);
                                        ctx->SetU64(31, 2102020ul);
                                        ctx->SetS32(5, ctx->GetS32(29) + 128);
                                        sub_002564F0(ctx, ram);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 196u), ctx->GetU32(0));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 192u), ctx->GetU32(3));
                                        ctx->SetS32(6, ctx->GetS32(29) + 176);
                                        ctx->SetU64(31, 2102052ul);
                                        ctx->SetS32(7, ctx->GetS32(29) + 192);
                                        sub_002565B0(ctx, ram);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetU32(2));
                                    }
                                    ctx->SetS32(4, ctx->GetS32(29) + 128);
                                    ctx->SetU64(31, 2102072ul);
                                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                    // Adds one to the word at +4 of what sub_002565A0 returns,
                                    // then repeats the lookup and conditional sub_002565B0 call
                                    // with the key rewritten to sp+48.
                                    sub_002565A0(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u)));
                                    ctx->SetS32(4, ctx->GetS32(29) + 128);
                                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                    ctx->SetS32(6, ctx->GetS32(29) + 48);
                                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4u), ctx->GetU32(3));
                                    ctx->SetU64(31, 2102104ul);
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetU32(21));
                                    sub_00256560(ctx, ram);
                                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                    ctx->SetU64(31, 2102116ul);
                                    ctx->SetS32(4, ctx->GetS32(29) + 144);
                                    sub_002564E0(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));
                                    if (ctx->GetU64(3) == ctx->GetU64(2))
                                    {
                                        ctx->SetS32(16, 1);
                                    }
                                    else
                                    {
                                        ctx->SetU64(31, 2102140ul);
                                        ctx->SetS32(4, ctx->GetS32(29) + 128);
                                        sub_002565A0(ctx, ram);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
                                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                        {
                                            ctx->SetS32(16, 1);
                                        }
                                    }
                                    bool _condG = ctx->GetU64(16) == ctx->GetU64(0);
                                    ctx->SetS32(16, ctx->GetS32(29) + 160);
                                    if (!_condG)
                                    {
                                        ctx->SetS32(4, ctx->GetS32(29) + 176);
                                        ctx->SetU64(31, 2102180ul);
                                        ctx->SetS32(5, ctx->GetS32(29) + 128);
                                        sub_002564F0(ctx, ram);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 196u), ctx->GetU32(0));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 192u), ctx->GetU32(3));
                                        ctx->SetS32(6, ctx->GetS32(29) + 176);
                                        ctx->SetU64(31, 2102212ul);
                                        ctx->SetS32(7, ctx->GetS32(29) + 192);
                                        sub_002565B0(ctx, ram);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetU32(2));
                                    }
                                    ctx->SetU64(31, 2102228ul);
                                    ctx->SetS32(4, ctx->GetS32(29) + 128);
                                    sub_002565A0(ctx, ram);
                                    // No object is released here, and the result is zero.
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                            }
                            else
                            {
                                // Accepted: the node takes the new key and a count of 1, and its
                                // object at +12 is returned.
                                ctx->SetS32(4, 1);
                                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(3) + 8u), (ushort)ctx->GetU32(21));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 16u), ctx->GetU32(4));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12u)));
                            }
                        }
                    }
                }
            }

            // Restores registers 16 to 22 and r31 from the frame and releases the 336 bytes. Every
            // path, including the early zero results, passes through here.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 320u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 304u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 288u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 272u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 256u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240u)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 208u)));
            ctx->SetS32(29, ctx->GetS32(29) + 336);
            // OnReturn receives the restored return address from r31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
