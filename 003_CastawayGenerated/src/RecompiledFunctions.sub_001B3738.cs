/*
 * Scans two linked node lists owned by the object in register 4 and returns, in register 2, the
 * first node value (the word at node+8) that sub_001B4C30 accepts. The scan resumes just after the
 * node whose value equals register 6. A word at object+24152 records which list is in progress: 0
 * means the list headed at +9652, 1 the list headed at +14476, and passing 0 in register 6 resets
 * it to 0. When the first list runs out, the flag becomes 1 and the second list is scanned from
 * its start; when the second runs out, the flag goes back to 0 and the result is 0. Registers 5
 * and 7 are passed unchanged to every sub_001B4C30 call.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 29 is the stack pointer and register 31 the return address; register 0 reads as
    /// zero, so "x + GetU64(0)" is a plain copy and a comparison with it is a zero test.
    /// </summary>
    public static unsafe void sub_001B3738(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry reports the call as already handled, the function returns at once, before
        // any frame is built.
        if (CheckEntry(0x001B3738, ctx, ram)) return;
        // Opens a 192-byte frame. Registers 16–22 are saved as 128-bit values at +80..+176 and
        // register 31 at +64, and all are restored in the same slots at L6.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
        // Arguments are moved into saved registers so they survive the calls: 18 = object, 19 =
        // resume value, 20 = register 7, 22 = register 5. The stores are interleaved with the
        // saves, but each saved register is written only after it has been stored.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(22));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(21));
        Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        // The frame word at [sp] is the list cursor; each step below reads the current node
        // through it.
        bool _nonzero_1 = !(ctx->GetU64(19) == ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // A zero resume value restarts the whole cycle by forcing the list flag back to 0 (the
        // first list).
        if (!_nonzero_1)
            Write32(ctx, ram, ctx->GetU32(18) + 24152, ctx->GetU32(0));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 24152));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 24152));
        else
        {
            // Register 16 holds the address of the head word, and the word stored there is the
            // first node. A node's word 0 links to the next node, and reaching the head address
            // again ends a walk.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 9652));
            ctx->SetS32(16, ctx->GetS32(18) + 9652);
            Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
            bool _nonzero_3 = ctx->GetU64(19) == ctx->GetU64(0);
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            // With a nonzero resume value, the list is searched for the node whose value at +8
            // matches it. With zero, the cursor stays on the first node.
            if (!_nonzero_3)
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 8));
                if (ctx->GetU64(2) == ctx->GetU64(19))
                {
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29)));
                    goto L0;
                }
                // If the first node is the head itself, the list is empty and the search loop is
                // skipped.
                bool _unequal_5 = ctx->GetU64(3) == ctx->GetU64(16);
                Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(16));
                if (!_unequal_5)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    bool _unequal_6;
                    do
                    {
                        // Advances the cursor to the next node and stops at the first match.
                        // Otherwise it continues until the walk arrives back at the head address
                        // held in register 4.
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29)));
                        Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2)));
                        Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
                        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 8));
                        if (ctx->GetU64(2) == ctx->GetU64(19))
                        {
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29)));
                            goto L0;
                        }
                        _unequal_6 = ctx->GetU64(3) != ctx->GetU64(4);
                        Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(4));
                    } while (_unequal_6);
                }
            }
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29)));
            L0:
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 8));
            // The node just compared is rechecked; if it matched, the cursor moves one node past
            // it, so the scan starts after the resume point. Example: nodes A(5)→B(9) and resume
            // value 5 leave the cursor on B.
            bool _nonzero_6 = !(ctx->GetU64(2) == ctx->GetU64(19));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29)));
            if (!_nonzero_6)
            {
                Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(3));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3)));
                Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
                Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29)));
            }
            // A cursor already at the head means nothing is left to try in this list.
            bool _unequal_8 = ctx->GetU64(2) == ctx->GetU64(16);
            Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(16));
            if (!_unequal_8)
            {
                // Register 17 keeps the head address for the loop, and register 21 holds the flag
                // value 1 that is written on exhaustion.
                ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(21, 1);
                bool _unequal_10;
                do
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29)));
                    bool _nonzero_8 = !(ctx->GetU64(2) == ctx->GetU64(17));
                    Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(17));
                    // Reaching the head marks the first list finished. The flag becomes 1 and the
                    // resume value is cleared, so the second list is scanned from its first node.
                    if (!_nonzero_8)
                    {
                        Write32(ctx, ram, ctx->GetU32(18) + 24152, ctx->GetU32(21));
                        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                        Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
                        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                        break;
                    }
                    // Calls sub_001B4C30(object, reg5, node value, reg7). Register 31 is set to
                    // the address the call returns to.
                    ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(2) + 8));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001B3844);
                    ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_001B4C30(ctx, ram);
                    bool _nonzero_10 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29)));
                    // A nonzero result ends the search, and L3 returns this node's value.
                    if (_nonzero_10) goto L3;
                    // On a zero result, the cursor steps to the next node, and the loop repeats
                    // until it returns to the head.
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29)));
                    Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2)));
                    Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(16));
                    _unequal_10 = ctx->GetU64(3) != ctx->GetU64(16);
                    Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                } while (_unequal_10);
            }
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29)));
            bool _unequal_14 = !(ctx->GetU64(2) == ctx->GetU64(16));
            Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(16));
            // A walk that ended on the head without taking the break above also sets the flag to 1
            // and clears the resume value.
            if (!_unequal_14)
            {
                ctx->SetS32(2, 1);
                Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
                Write32(ctx, ram, ctx->GetU32(18) + 24152, ctx->GetU32(2));
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            }
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 24152));
        }
        ctx->SetS32(2, 1);
        bool _unequal_16 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (_unequal_16) goto L6;
        // The second list, headed at +14476, is handled exactly like the first: search for the
        // resume value, step past it, then test each remaining node.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 14476));
        ctx->SetS32(16, ctx->GetS32(18) + 14476);
        Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
        bool _nonzero_16 = ctx->GetU64(19) == ctx->GetU64(0);
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        if (!_nonzero_16)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 8));
            if (ctx->GetU64(2) == ctx->GetU64(19))
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29)));
                goto L1;
            }
            bool _unequal_18 = ctx->GetU64(3) == ctx->GetU64(16);
            Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(16));
            if (!_unequal_18)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                bool _unequal_19;
                do
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29)));
                    Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2)));
                    Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
                    Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 8));
                    if (ctx->GetU64(2) == ctx->GetU64(19))
                    {
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29)));
                        goto L1;
                    }
                    _unequal_19 = ctx->GetU64(3) != ctx->GetU64(4);
                    Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(4));
                } while (_unequal_19);
            }
        }
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29)));
        L1:
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 8));
        bool _nonzero_19 = !(ctx->GetU64(2) == ctx->GetU64(19));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29)));
        if (!_nonzero_19)
        {
            Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(3));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3)));
            Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29)));
        }
        // An empty or fully consumed second list goes straight to L5 and returns 0.
        bool _unequal_21 = ctx->GetU64(2) == ctx->GetU64(16);
        Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(16));
        if (_unequal_21) goto L5;
        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
        L2:
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29)));
        bool _nonzero_21 = !(ctx->GetU64(2) == ctx->GetU64(17));
        Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(17));
        // Running off the end of the second list sets the flag back to 0, so the next call starts
        // again with the first list.
        if (!_nonzero_21)
        {
            Write32(ctx, ram, ctx->GetU32(18) + 24152, ctx->GetU32(0));
            goto L5;
        }
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(2) + 8));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001B3940);
        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
        sub_001B4C30(ctx, ram);
        bool _unequal_24 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29)));
        // A zero result goes to L4 to advance. A nonzero result falls into L3 and returns the
        // current node's value.
        if (_unequal_24) goto L4;
        // L3 is shared by both lists. It reads the value at +8 of the node in register 3 into
        // register 2 as the result.
        L3:
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 8));
        goto L6;
        // Steps the cursor to the next node and loops back to L2 unless it has returned to the
        // head.
        L4:
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29)));
        Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2)));
        Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(16));
        bool _nonzero_24 = !(ctx->GetU64(3) == ctx->GetU64(16));
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        if (_nonzero_24) goto L2;
        // Both "list exhausted" exits arrive here with a result of 0.
        L5:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // Restores the saved registers from the frame and releases the 192 bytes before OnReturn
        // continues at the saved return address.
        L6:
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
