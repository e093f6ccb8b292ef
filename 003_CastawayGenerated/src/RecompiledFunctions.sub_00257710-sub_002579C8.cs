/*
 * Sorts a range of 32-bit words in emulated memory using a comparison routine supplied by the
 * caller. It works on the register file in CpuContext and a flat RAM buffer. sub_00257710 takes
 * the range start in register 4, its end in register 5, a depth budget in register 6 and the
 * comparer's address in register 7. While at least 29 elements remain and budget is left, it
 * partitions around a median-of-three pivot, recurses on the upper part and loops on the lower
 * part. If the loop ends with the budget at zero, it passes the range to sub_002440C8 and then
 * repeatedly moves the first word to the end, restoring heap order in the shrinking front.
 * Comparers are called through RuntimeDispatcher.CallIndirect with two words in registers 4 and 5,
 * and a nonzero register 2 means the first word goes before the second.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    public static unsafe void sub_00257710(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true the function returns at once, before touching the stack or
        // any register.
        if (RuntimeDispatcher.CheckEntry(0x257710, ctx, ram)) {
            return;
        }
        // Opens a 128-byte frame below register 29. Registers 16 through 22 are saved as 128-bit
        // values at offsets 16 to 112, and register 31 is saved at offset 0; all of them are
        // reloaded at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        // Register 19 takes the range start from register 4 and register 20 takes the end from
        // register 5. Both are byte addresses of 4-byte elements.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        ctx->SetS32(4, ctx->GetS32(20) - ctx->GetS32(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));
        // Element count is the byte distance shifted right by 2, so 40 bytes gives 10 elements.
        ctx->SetS32(2, ctx->GetS32(4) >> 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        // Register 22 keeps the depth budget and register 21 keeps the comparer address for the
        // whole call, including recursive calls.
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        while (true) {
            // The partition loop runs only while at least 29 elements remain. A count of 28 or
            // fewer ends it.
            ctx->SetU64(2, (ctx->GetS64(2) < 0x1D) ? 1UL : 0UL);
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                break;
            }
            // A budget that is not positive also ends the loop. The fallback after the loop runs
            // only when the budget is exactly zero.
            bool depthLeft = ctx->GetS64(22) > 0;
            ctx->SetS32(3, (int)ctx->GetU32(4) >>> 31);
            if (!depthLeft) {
                break;
            }
            // The middle index is count/2 rounded toward zero, because the sign bit of the byte
            // distance is added before halving. For 10 elements the middle pointer in register 16
            // is start + 5*4 = start + 20.
            ctx->SetS32(2, ctx->GetS32(4) >> 2);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            // Register 17 holds the address of the last element (end - 4), the third pivot
            // candidate.
            ctx->SetS32(17, ctx->GetS32(20) + -4);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(19));
            uint comparer = ctx->GetU32(21);
            // Every indirect or recursive call is preceded by loading register 31 with the address
            // that execution resumes at.
            ctx->SetU64(31, 0x257774);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            RuntimeDispatcher.CallIndirect(comparer, ctx, ram);
            // Median of three, with F, M and L the first, middle and last elements. This branch
            // handles comp(F, M) false: comp(F, L) true picks F; otherwise comp(M, L) true picks L
            // and false picks M.
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                uint secondComparer = ctx->GetU32(21);
                ctx->SetU64(31, 0x2577AC);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294967292));
                RuntimeDispatcher.CallIndirect(secondComparer, ctx, ram);
                bool matched = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                if (!matched) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    uint thirdComparer = ctx->GetU32(21);
                    ctx->SetU64(31, 0x2577C0);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294967292));
                    RuntimeDispatcher.CallIndirect(thirdComparer, ctx, ram);
                    if (ctx->GetU64(2) == 0) {
                        ctx->SetU64(17, ctx->GetU64(16));
                    }
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                }
            } else {
                // Here comp(F, M) is true: comp(M, L) true picks M; otherwise comp(F, L) true
                // picks L and false picks F.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                uint secondComparer = ctx->GetU32(21);
                ctx->SetU64(31, 0x257788);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294967292));
                RuntimeDispatcher.CallIndirect(secondComparer, ctx, ram);
                bool matched = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                if (!matched) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    uint thirdComparer = ctx->GetU32(21);
                    ctx->SetU64(31, 0x25779C);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294967292));
                    RuntimeDispatcher.CallIndirect(thirdComparer, ctx, ram);
                    if (ctx->GetU64(2) == 0) {
                        ctx->SetU64(17, ctx->GetU64(19));
                    }
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                }
            }
            // The pivot value is copied into register 18, so later swaps cannot move it. The
            // budget drops by one for each partition.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(22, ctx->GetS32(22) + -1);
            // Register 17 becomes the left cursor at the start and register 16 the right cursor
            // just past the end.
            ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
            while (true) {
                // The right cursor steps back before each scan. The left cursor then advances
                // while comp(element, pivot) holds, and the right cursor retreats while
                // comp(pivot, element) holds.
                ctx->SetS32(16, ctx->GetS32(16) + -4);
                while (true) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    uint leftComparer = ctx->GetU32(21);
                    ctx->SetU64(31, 0x2577EC);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(leftComparer, ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        break;
                    }
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                while (true) {
                    uint rightComparer = ctx->GetU32(21);
                    ctx->SetU64(31, 0x25780C);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(rightComparer, ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        break;
                    }
                    ctx->SetS32(16, ctx->GetS32(16) + -4);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                // When the cursors meet or cross, register 17 marks the split point. Otherwise the
                // two elements are swapped and the left cursor moves on.
                ctx->SetU64(2, (ctx->GetU64(17) < ctx->GetU64(16)) ? 1UL : 0UL);
                bool crossed = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 5 is set to the range end here so it is ready as the second argument of
                // the recursive call after the break.
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                if (crossed) {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                ctx->SetS32(17, ctx->GetS32(17) + 4);
            }
            // The recursive call sorts from the split point to the end, using the already
            // decremented budget. The loop then continues on the lower part by moving the end to
            // the split point.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(31, 0x25784C);
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            sub_00257710(ctx, ram);
            ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(20) - ctx->GetS32(19));
            ctx->SetS32(2, ctx->GetS32(4) >> 2);
        }
        // The fallback runs whenever the budget is zero, even for a range shorter than 29. With
        // budget left the function returns without further work on the range.
        bool depthRemains = ctx->GetU64(22) != ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        if (!depthRemains) {
            // sub_002440C8 receives the start, end and comparer in registers 4, 5 and 6 before the
            // sort-down loop that follows.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 0x257884);
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            sub_002440C8(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(5) - ctx->GetS32(19));
            ctx->SetS32(2, ctx->GetS32(4) >> 2);
            // Fewer than 2 elements need no further rounds.
            ctx->SetU64(2, (ctx->GetS64(2) < 2) ? 1UL : 0UL);
            bool tooSmall = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            if (!tooSmall) {
                bool moreToSort;
                do {
                    ctx->SetS32(2, ctx->GetS32(4) >> 2);
                    // Each round stores the first word in the last slot and reinserts the word
                    // that was there. Register 18 is the new heap size, count - 1.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    // end - 32768 + 32764 equals end - 4, so register 20 gets the last element. It
                    // is held aside while a hole travels down from index 0.
                    ctx->SetS32(4, ctx->GetS32(5) + -32768);
                    ctx->SetS32(18, ctx->GetS32(2) + -1);
                    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32764));
                    // Register 16 indexes the right child of the hole in register 17, starting at
                    // 2 for the hole at index 0.
                    ctx->SetS32(16, 2);
                    ctx->SetS32(22, ctx->GetS32(5) + -4);
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(18)) ? 1UL : 0UL);
                    bool noChildren = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32764, ctx->GetU32(3));
                    if (!noChildren) {
                        bool moreChildren;
                        do {
                            ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
                            uint childComparer = ctx->GetU32(21);
                            ctx->SetU64(31, 0x2578E4);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            // The children at 2h+1 and 2h+2 are compared as comp(right, left).
                            // When that is true the left child is taken, so the hole follows the
                            // child that does not sort before its sibling.
                            RuntimeDispatcher.CallIndirect(childComparer, ctx, ram);
                            ctx->SetS32(3, ctx->GetS32(16) + -1);
                            ctx->SetS32(5, (int)ctx->GetU32(17) << 2);
                            if (ctx->GetU64(2) != 0) {
                                ctx->SetU64(16, ctx->GetU64(3));
                            }
                            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(19));
                            ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                            // The chosen child moves up into the hole, the hole moves to that
                            // child, and the next right child is 2h+2. For example, hole 1 gives
                            // children 3 and 4.
                            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                            ctx->SetS32(3, (int)ctx->GetU32(17) << 1);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(16, ctx->GetS32(3) + 2);
                            ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(18)) ? 1UL : 0UL);
                            moreChildren = ctx->GetU64(2) != ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(4));
                        } while (moreChildren);
                    }
                    // If the right child index equals the heap size, only a left child exists.
                    // That child moves up and the hole takes its place.
                    bool notAtEnd = ctx->GetU64(16) != ctx->GetU64(18);
                    ctx->SetS32(2, ctx->GetS32(17) + -1);
                    if (!notAtEnd) {
                        ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                        ctx->SetS32(3, (int)ctx->GetU32(17) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(19));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
                        ctx->SetS32(17, ctx->GetS32(16) + -1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                        ctx->SetS32(2, ctx->GetS32(17) + -1);
                    }
                    // Register 18 is the hole's parent, (h - 1) / 2, so hole 4 gives parent 1.
                    ctx->SetS32(18, ctx->GetS32(2) >> 1);
                    while (true) {
                        // Sift-up: while the hole is not the root and comp(parent, held value)
                        // holds, the parent moves down into the hole.
                        bool atRoot = ctx->GetS64(17) <= 0;
                        ctx->SetS32(2, (int)ctx->GetU32(18) << 2);
                        if (atRoot) {
                            break;
                        }
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(19));
                        uint parentComparer = ctx->GetU32(21);
                        ctx->SetU64(31, 0x257978);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        RuntimeDispatcher.CallIndirect(parentComparer, ctx, ram);
                        bool moveUp = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, (int)ctx->GetU32(17) << 2);
                        if (!moveUp) {
                            break;
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                        ctx->SetS32(3, ctx->GetS32(17) + -1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
                        ctx->SetS32(18, ctx->GetS32(3) >> 1);
                    }
                    // Register 22 held end - 4, so the range shrinks by one element per round. The
                    // loop continues while at least 2 elements remain.
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)ctx->GetU32(17) << 2);
                    ctx->SetS32(4, ctx->GetS32(5) - ctx->GetS32(19));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(19));
                    ctx->SetS32(2, ctx->GetS32(4) >> 2);
                    ctx->SetU64(2, (ctx->GetS64(2) < 2) ? 1UL : 0UL);
                    moreToSort = ctx->GetU64(2) == ctx->GetU64(0);
                    // The held last element is written into the final hole position.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(20));
                } while (moreToSort);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            }
        }
        // Saved registers and the return address are reloaded and the frame is released before
        // OnReturn continues at register 31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does no work of its own: after the entry check it returns straight to the address in
    /// register 31.
    /// </summary>
    public static unsafe void sub_002579C8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x2579C8, ctx, ram)) {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
