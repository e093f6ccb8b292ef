/*
 * Sorts the 32-bit words from the address in r4 up to, but not including, the address in r5. The
 * routine whose address arrives in r6 serves as the comparator: every call passes it two element
 * addresses, and a nonzero result counts as true. While the leftmost slice holds 29 or more words
 * and a depth budget of 2·floor(log2 n) lasts, the code picks a median-of-three pivot, partitions,
 * hands the right slice to sub_00256A68 and loops on the left slice. If the budget runs out, it
 * calls sub_002418B0 on the slice and then repeatedly moves the front word to the back and sifts
 * the displaced word back in. An insertion sort finishes the job: guarded over the first 28 words
 * and unguarded past them, or guarded over everything when the range is shorter.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated {
    /// <summary>
    /// Recompiled MIPS function: `sub_00241A28`.
    /// Entry: 0x00241A28.
    /// </summary>
    public static unsafe partial class RecompiledFunctions {
        /// <summary>Recompiled from 0x00241A28.</summary>
        public static unsafe void sub_00241A28(CpuContext* ctx, byte* ram) {
            // 2365992 is the entry address 0x00241A28 in decimal. When CheckEntry returns true the
            // body is skipped entirely, before any frame exists, so no registers need restoring on
            // that path.
            if (RuntimeDispatcher.CheckEntry(2365992u, ctx, ram)) return;
            // Opens a 192-byte frame. Saved registers occupy offsets 48..191, and the low slots
            // (0, 8, 12, 16, 20, 24) hold the pivot copy, displaced values and the original byte
            // span.
            ctx->SetS32(29, (int)(((uint)(ctx->GetS32(29) + -192))));
            // Full 128-bit values of s0–s7 and fp are saved, because the body reuses r16–r23 and
            // r30 as locals that must survive the comparator calls.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
            // r20 keeps the start of the range for the whole call; adding r0, which always reads
            // zero, is a plain register move.
            ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(30));
            // r21 holds the comparator address; every indirect call below jumps to it.
            ctx->SetU64(21, (ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
            // r30 keeps the end of the range; the final insertion passes stop when their cursor
            // reaches it.
            ctx->SetU64(30, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(23));
            // An empty range (start equals end) skips all work and goes straight to the restore
            // sequence after the big block.
            bool __cmp_eq_v0 = (ctx->GetU64(20) == ctx->GetU64(30));
            // The return address is saved only as 64 bits; it is reloaded just before each
            // OnReturn.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
            if (!(__cmp_eq_v0)) {
                // The byte span is stored at sp+24 because r2 is overwritten by comparator
                // results, yet the span is needed again after the quicksort and heap phases.
                ctx->SetS32(2, (int)((uint)(ctx->GetS32(30) - ctx->GetS32(20))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2));
                // Arithmetic shift by 2 turns bytes into a word count n.
                ctx->SetS32(2, (ctx->GetS32(2) >> 2));
                bool __cmp_eq_v0_1 = (ctx->GetU64(2) == ctx->GetU64(0));
                // r3 starts at zero and counts how many halvings it takes for n to reach zero.
                ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!(__cmp_eq_v0_1)) {
                    bool __cmp_ne_v0_2;
                    do {
                        // Example with n=100: r2 runs 50, 25, 12, 6, 3, 1, 0, which is seven
                        // passes, so r3 ends at 7, the bit length of n.
                        ctx->SetS32(2, (ctx->GetS32(2) >> 1));
                        __cmp_ne_v0_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, (int)((uint)(ctx->GetS32(3) + 1)));
                    } while (__cmp_ne_v0_2);
                }
                ctx->SetS32(4, (int)((uint)(ctx->GetS32(30) - ctx->GetS32(20))));
                // Subtracting one gives floor(log2 n), which is 6 for n=100.
                ctx->SetS32(3, (int)((uint)(ctx->GetS32(3) + -1)));
                ctx->SetS32(2, (ctx->GetS32(4) >> 2));
                // The depth budget is twice that, 12 for n=100. Each partition step spends one
                // unit, and the heap path takes over once it hits zero.
                ctx->SetS32(22, (int)((uint)(ctx->GetU32(3) << 1)));
                // slti r2, r2, 29 — lt 0x1D
                ctx->SetU64(2, (ctx->GetS64(2) < 29L) ? 1UL : 0UL);
                bool __cmp_ne_v0_3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // r23 marks the end of the slice still being partitioned; it moves left after each
                // cut while the start stays at r20.
                ctx->SetU64(23, (ctx->GetU64(30) + ctx->GetU64(0)));
                if (!(__cmp_ne_v0_3)) {
                    // A zero budget at entry (n of 1 or fewer cannot reach here, but the test is
                    // kept) skips partitioning and falls to the heap path.
                    bool __cmp_lez_v0 = ctx->GetS64(22) <= 0;
                    // r3 is the sign bit of the byte span. Adding it before the halving shift
                    // rounds toward zero; for a positive span it is zero.
                    ctx->SetS32(3, (int)(ctx->GetU32(4) >> 31));
                    if (!(__cmp_lez_v0)) {
                        bool __cmp_gtz_v0;
                        do {
                            // Midpoint example: a 400-byte slice is 100 words, half is 50, and
                            // 50·4 gives first+200 in r18.
                            ctx->SetS32(2, (ctx->GetS32(4) >> 2));
                            ctx->SetS32(2, (int)((uint)(ctx->GetS32(2) + ctx->GetS32(3))));
                            ctx->SetU64(16, (ctx->GetU64(20) + ctx->GetU64(0)));
                            ctx->SetS32(2, (ctx->GetS32(2) >> 1));
                            ctx->SetU64(17, (ctx->GetU64(23) + ctx->GetU64(0)));
                            ctx->SetS32(2, (int)((uint)(ctx->GetU32(2) << 2)));
                            // r19 addresses the last word of the slice, one word below r23.
                            ctx->SetS32(19, (int)((uint)(ctx->GetS32(23) + -4)));
                            ctx->SetS32(18, (int)((uint)(ctx->GetS32(2) + ctx->GetS32(20))));
                            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                            // Median of three: the first call compares the first word against the
                            // middle word.
                            uint jal_target_1 = ((ctx->GetU32(21)));
                            // r31 gets the address the original call instruction would return to,
                            // written in decimal; the dispatcher may rely on it.
                            ctx->SetU64(31, 2366180);
                            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                            RuntimeDispatcher.CallIndirect(jal_target_1, ctx, ram);
                            // r4 is set to the first word before the branch so both outcomes
                            // already hold that candidate.
                            bool __cmp_eq_v0_4 = (ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                            // Case comp(first, mid) true: compare the middle word against the last
                            // word next.
                            if (!(__cmp_eq_v0_4)) {
                                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                                uint jal_target_2 = ((ctx->GetU32(21)));
                                ctx->SetU64(31, 2366200);
                                ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                                RuntimeDispatcher.CallIndirect(jal_target_2, ctx, ram);
                                bool __cmp_eq_v0_5 = (ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                                // comp(mid, last) true makes the middle word the median. The
                                // constant-1 flag makes that branch unconditional.
                                if (!(__cmp_eq_v0_5)) {
                                    int __cmp_bne_tmp_6 = 1;
                                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                                    if (__cmp_bne_tmp_6 != 0) goto L_0024206C;
                                }
                                uint jal_target_3 = ((ctx->GetU32(21)));
                                ctx->SetU64(31, 2366224);
                                ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                                // Otherwise comp(first, last) decides: true picks the last word,
                                // false picks the first.
                                RuntimeDispatcher.CallIndirect(jal_target_3, ctx, ram);
                                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                                int __cmp_bne_tmp_9 = 1;
                                if ((ctx->GetU64(2) == 0)) {
                                    ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                                }
                                if (__cmp_bne_tmp_9 != 0) goto L_0024206C;
                            }
                            uint jal_target_4 = ((ctx->GetU32(21)));
                            ctx->SetU64(31, 2366244);
                            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                            // Case comp(first, mid) false: comp(first, last) true keeps the first
                            // word as the median, with r4 already set.
                            RuntimeDispatcher.CallIndirect(jal_target_4, ctx, ram);
                            bool __cmp_ne_v0_7 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                            if (!(__cmp_ne_v0_7)) {
                                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                                uint jal_target_5 = ((ctx->GetU32(21)));
                                ctx->SetU64(31, 2366264);
                                ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                                // Otherwise comp(mid, last) true picks the last word, and false
                                // picks the middle one.
                                RuntimeDispatcher.CallIndirect(jal_target_5, ctx, ram);
                                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                                if ((ctx->GetU64(2) == 0)) {
                                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                                }
                            }
                            // The chosen median's value is copied to sp+0. Every partition
                            // comparison then uses this stable copy, even after swaps move the
                            // original word.
                            L_0024206C:
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)));
                            // r18 holds the budget minus one; it becomes r22 at the partition's
                            // exit.
                            ctx->SetS32(18, (int)((uint)(ctx->GetS32(22) + -1)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(2));
                            int __cmp_bne_tmp_14;
                            do {
                                // r17 starts at the slice end and is pre-decremented, so each
                                // round begins one word left of the last swap.
                                ctx->SetS32(17, (int)((uint)(ctx->GetS32(17) + -4)));
                                while (true) {
                                    // Forward scan: r16 advances while comp(*r16, pivot) is true.
                                    // It needs no bound because a value that stops it exists
                                    // inside the slice.
                                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                    uint jal_target_6 = ((ctx->GetU32(21)));
                                    ctx->SetU64(31, 2366308);
                                    ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                                    RuntimeDispatcher.CallIndirect(jal_target_6, ctx, ram);
                                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                    ctx->SetS32(16, (int)((uint)(ctx->GetS32(16) + 4)));
                                }
                                // The constant flag always jumps past the extra r4 load.
                                // L_00242150 is only reached from the backward scan's retry.
                                int __cmp_bne_tmp_10 = 1;
                                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                                if (__cmp_bne_tmp_10 != 0) goto L_00242154;
                                L_00242150:
                                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                                L_00242154:
                                uint jal_target_7 = ((ctx->GetU32(21)));
                                ctx->SetU64(31, 2366340);
                                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                                // Backward scan: r17 retreats while comp(pivot, *r17) is true.
                                RuntimeDispatcher.CallIndirect(jal_target_7, ctx, ram);
                                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                                    ctx->SetS32(17, (int)((uint)(ctx->GetS32(17) + -4)));
                                    goto L_00242150;
                                }
                                // The cursors are compared as unsigned addresses. Once r16 is no
                                // longer below r17 the partition is done and r16 is the cut.
                                ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(17)) ? 1UL : 0UL);
                                bool __cmp_eq_v0_8 = (ctx->GetU64(2) == ctx->GetU64(0));
                                // The decremented budget is copied to r22 before the break test,
                                // so the call below and the loop test both see it.
                                ctx->SetU64(22, (ctx->GetU64(18) + ctx->GetU64(0)));
                                if (__cmp_eq_v0_8) break;
                                // Swaps the two out-of-place words, then steps r16 forward; r17
                                // steps back at the top of the loop.
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)));
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetU32(3));
                                __cmp_bne_tmp_14 = 1;
                                ctx->SetS32(16, (int)((uint)(ctx->GetS32(16) + 4)));
                            } while (__cmp_bne_tmp_14 != 0);
                            // Arguments are the cut, the current slice end, the remaining budget
                            // and the comparator, which together cover the right slice [cut, end).
                            ctx->SetU64(5, (ctx->GetU64(23) + ctx->GetU64(0)));
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(6, (ctx->GetU64(22) + ctx->GetU64(0)));
                            ctx->SetU64(7, (ctx->GetU64(21) + ctx->GetU64(0)));
                            ctx->SetU64(31, 2366412);
                            // The left slice [first, cut) becomes the new working slice.
                            ctx->SetU64(23, (ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_00256A68(ctx, ram);
                            // Measures the new left slice; fewer than 29 words leaves partitioning
                            // with r22 still positive, so the heap path is skipped.
                            ctx->SetS32(4, (int)((uint)(ctx->GetS32(23) - ctx->GetS32(20))));
                            ctx->SetS32(2, (ctx->GetS32(4) >> 2));
                            // slti r2, r2, 29 — lt 0x1D
                            ctx->SetU64(2, (ctx->GetS64(2) < 29L) ? 1UL : 0UL);
                            if (!(ctx->GetU64(2) == ctx->GetU64(0))) break;
                            // A budget that has reached zero also leaves the loop, but that case
                            // leads to the heap path below.
                            __cmp_gtz_v0 = ctx->GetS64(22) > 0;
                            ctx->SetS32(3, (int)(ctx->GetU32(4) >> 31));
                        } while (__cmp_gtz_v0);
                    }
                }
                // r22 equals zero only when the budget ran out, which selects heap sorting of
                // [first, r23).
                bool __cmp_ne_v0_11 = !(ctx->GetU64(22) == ctx->GetU64(0));
                // Reloads the original span into r3 for the final size test, in case the heap
                // branch is not taken.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u)));
                if (!(__cmp_ne_v0_11)) {
                    ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(23) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2366464);
                    ctx->SetU64(6, (ctx->GetU64(21) + ctx->GetU64(0)));
                    // sub_002418B0 receives the start, the slice end and the comparator. The loop
                    // after it takes the word at r20 as the next one to move to the back.
                    sub_002418B0(ctx, ram);
                    ctx->SetU64(5, (ctx->GetU64(23) + ctx->GetU64(0)));
                    ctx->SetS32(6, (int)((uint)(ctx->GetS32(5) - ctx->GetS32(20))));
                    ctx->SetS32(2, (ctx->GetS32(6) >> 2));
                    // slti r2, r2, 2 — lt 0x2
                    ctx->SetU64(2, (ctx->GetS64(2) < 2L) ? 1UL : 0UL);
                    bool __cmp_ne_v0_30 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u)));
                    if (!(__cmp_ne_v0_30)) {
                        bool __cmp_eq_v0_13;
                        do {
                            ctx->SetS32(2, (ctx->GetS32(6) >> 2));
                            // The -32768 offset here and the +32764 in the load net to -4, so r19
                            // reads the last word of the slice.
                            ctx->SetS32(4, (int)((uint)(ctx->GetS32(5) + -32768)));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0)));
                            ctx->SetS32(18, (int)((uint)(ctx->GetS32(2) + -1)));
                            ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32764)));
                            // The hole starts at index 0 and r16 at its right child, index 2,
                            // using zero-based children 2k+1 and 2k+2.
                            ctx->SetS32(16, (int)(2));
                            ctx->SetS32(22, (int)((uint)(ctx->GetS32(5) + -4)));
                            // r18 is the shrunken length, count minus one, which excludes the slot
                            // just filled at the back.
                            ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
                            ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(18)) ? 1UL : 0UL);
                            bool __cmp_eq_v0_16 = (ctx->GetU64(2) == ctx->GetU64(0));
                            // The front word is written into the last slot. The old last word,
                            // kept in r19, is reinserted later.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32764u, ctx->GetU32(3));
                            if (!(__cmp_eq_v0_16)) {
                                bool __cmp_ne_v0_25;
                                do {
                                    // Passes the child at index r16 and its left sibling at r16-1
                                    // to comp.
                                    ctx->SetS32(4, (int)(((uint)(ctx->GetU32(16) << 2))));
                                    ctx->SetS32(5, (int)((uint)(ctx->GetS32(4) + -4)));
                                    ctx->SetS32(4, (int)((uint)(ctx->GetS32(20) + ctx->GetS32(4))));
                                    uint jal_target_8 = ((ctx->GetU32(21)));
                                    ctx->SetU64(31, 2366556);
                                    ctx->SetS32(5, (int)((uint)(ctx->GetS32(20) + ctx->GetS32(5))));
                                    RuntimeDispatcher.CallIndirect(jal_target_8, ctx, ram);
                                    ctx->SetS32(3, (int)((uint)(ctx->GetS32(16) + -1)));
                                    ctx->SetS32(5, (int)(((uint)(ctx->GetU32(17) << 2))));
                                    // A true result switches r16 to the left sibling, so the
                                    // sibling that comp ranks above the other moves up.
                                    if ((ctx->GetU64(2) != 0)) {
                                        ctx->SetU64(16, (ctx->GetU64(3) + ctx->GetU64(0)));
                                    }
                                    ctx->SetS32(5, (int)((uint)(ctx->GetS32(5) + ctx->GetS32(20))));
                                    // The chosen child's word fills the hole. The hole moves down
                                    // to that child, and r16 becomes its right child, 2·hole+2.
                                    ctx->SetS32(2, (int)(((uint)(ctx->GetU32(16) << 2))));
                                    ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0)));
                                    ctx->SetS32(2, (int)((uint)(ctx->GetS32(2) + ctx->GetS32(20))));
                                    ctx->SetS32(3, (int)(((uint)(ctx->GetU32(17) << 1))));
                                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0)));
                                    ctx->SetS32(16, (int)((uint)(ctx->GetS32(3) + 2)));
                                    ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(18)) ? 1UL : 0UL);
                                    __cmp_ne_v0_25 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, ctx->GetU32(4));
                                } while (__cmp_ne_v0_25);
                            }
                            // When r16 equals the length exactly, only a left child exists, at
                            // index r16-1; it is moved up separately.
                            bool __cmp_ne_v0_27 = !(ctx->GetU64(16) == ctx->GetU64(18));
                            ctx->SetS32(2, (int)((uint)(ctx->GetS32(17) + -1)));
                            if (!(__cmp_ne_v0_27)) {
                                ctx->SetS32(2, (int)(((uint)(ctx->GetU32(16) << 2))));
                                ctx->SetS32(3, (int)(((uint)(ctx->GetU32(17) << 2))));
                                ctx->SetS32(2, (int)((uint)(ctx->GetS32(2) + ctx->GetS32(20))));
                                ctx->SetS32(3, (int)((uint)(ctx->GetS32(3) + ctx->GetS32(20))));
                                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292)));
                                ctx->SetS32(17, (int)((uint)(ctx->GetS32(16) + -1)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(4));
                                ctx->SetS32(2, (int)((uint)(ctx->GetS32(17) + -1)));
                            }
                            // The displaced word is parked at sp+8 so comp can receive its address
                            // during the upward sift.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(19));
                            int __cmp_bne_tmp_17 = 1;
                            // r18 is the parent index, (hole-1)>>1; for example, hole 5 gives
                            // parent 2.
                            ctx->SetS32(18, (ctx->GetS32(2) >> 1));
                            if (__cmp_bne_tmp_17 != 0) goto L_00242578;
                            L_00242574:
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0)));
                            ctx->SetU64(17, (ctx->GetU64(18) + ctx->GetU64(0)));
                            ctx->SetS32(2, (int)((uint)(ctx->GetS32(2) + ctx->GetS32(20))));
                            ctx->SetS32(3, (int)((uint)(ctx->GetS32(17) + -1)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(4));
                            ctx->SetS32(18, (ctx->GetS32(3) >> 1));
                            L_00242578:
                            bool __cmp_lez_v0_18 = ctx->GetS64(17) <= 0;
                            ctx->SetS32(2, (int)(((uint)(ctx->GetU32(18) << 2))));
                            if (!(__cmp_lez_v0_18)) {
                                ctx->SetS32(5, (int)((uint)(ctx->GetS32(29) + 8)));
                                ctx->SetS32(16, (int)((uint)(ctx->GetS32(20) + ctx->GetS32(2))));
                                uint jal_target_9 = ((ctx->GetU32(21)));
                                ctx->SetU64(31, 2366712);
                                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                RuntimeDispatcher.CallIndirect(jal_target_9, ctx, ram);
                                bool __cmp_ne_v0_19 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(2, (int)(((uint)(ctx->GetU32(17) << 2))));
                                if (__cmp_ne_v0_19) goto L_00242574;
                            }
                            // The parked word drops into the final hole. r5 shrinks to r22, and
                            // the range loses its last word for the next pop.
                            ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));
                            ctx->SetS32(2, (int)(((uint)(ctx->GetU32(17) << 2))));
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)));
                            ctx->SetS32(6, (int)((uint)(ctx->GetS32(5) - ctx->GetS32(20))));
                            ctx->SetS32(2, (int)((uint)(ctx->GetS32(2) + ctx->GetS32(20))));
                            ctx->SetS32(3, (ctx->GetS32(6) >> 2));
                            // slti r3, r3, 2 — lt 0x2
                            ctx->SetU64(3, (ctx->GetS64(3) < 2L) ? 1UL : 0UL);
                            // Repeats while at least two words remain; one word left is already in
                            // place.
                            __cmp_eq_v0_13 = (ctx->GetU64(3) == ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(4));
                        } while (__cmp_eq_v0_13);
                        // The original byte span is restored to r3, because the pop loop reused
                        // r3.
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u)));
                    }
                }
                // The size test uses the whole original range, not the last slice, to choose
                // between the two final passes.
                ctx->SetS32(2, (ctx->GetS32(3) >> 2));
                // slti r2, r2, 29 — lt 0x1D
                ctx->SetU64(2, (ctx->GetS64(2) < 29L) ? 1UL : 0UL);
                bool __cmp_ne_v0_20 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // r19 is the address 28 words (112 bytes) past the start, where the guarded prefix
                // ends.
                ctx->SetS32(19, (int)((uint)(ctx->GetS32(20) + 112)));
                if (!(__cmp_ne_v0_20)) {
                    bool __cmp_eq_v0_21 = (ctx->GetU64(20) == ctx->GetU64(19));
                    ctx->SetU64(22, (ctx->GetU64(19) + ctx->GetU64(0)));
                    if (!(__cmp_eq_v0_21)) {
                        ctx->SetS32(3, (int)((uint)(ctx->GetS32(20) + 4)));
                        // When the second slot already equals the prefix end, the guarded pass is
                        // skipped and the unguarded pass starts there.
                        if ((ctx->GetU64(3) == ctx->GetU64(19))) {
                            ctx->SetU64(3, (ctx->GetU64(19) + ctx->GetU64(0)));
                            goto L_00242760;
                        }
                        bool __cmp_ne_v0_15;
                        do {
                            // The word being inserted is parked at sp+12. Words are shifted right
                            // one slot while comp(saved, previous) is true.
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0)));
                            ctx->SetU64(16, (ctx->GetU64(3) + ctx->GetU64(0)));
                            ctx->SetS32(17, (int)((uint)(ctx->GetS32(3) + -4)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(2));
                            int __cmp_bne_tmp_22 = 1;
                            ctx->SetS32(18, (int)((uint)(ctx->GetS32(3) + 4)));
                            if (__cmp_bne_tmp_22 != 0) goto L_00242738;
                            L_00242734:
                            ctx->SetS32(17, (int)((uint)(ctx->GetS32(17) + -4)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
                            ctx->SetS32(16, (int)((uint)(ctx->GetS32(16) + -4)));
                            L_00242738:
                            bool __cmp_eq_v0_23 = (ctx->GetU64(16) == ctx->GetU64(20));
                            ctx->SetS32(4, (int)((uint)(ctx->GetS32(29) + 12)));
                            if (!(__cmp_eq_v0_23)) {
                                uint jal_target_10 = ((ctx->GetU32(21)));
                                ctx->SetU64(31, 2366852);
                                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                                RuntimeDispatcher.CallIndirect(jal_target_10, ctx, ram);
                                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)));
                                    goto L_00242734;
                                }
                            }
                            // The parked word lands in the hole, and r3 advances to the next word
                            // until it reaches the prefix end in r22.
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u)));
                            ctx->SetU64(3, (ctx->GetU64(18) + ctx->GetU64(0)));
                            __cmp_ne_v0_15 = !(ctx->GetU64(3) == ctx->GetU64(22));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
                        } while (__cmp_ne_v0_15);
                    }
                    ctx->SetU64(3, (ctx->GetU64(19) + ctx->GetU64(0)));
                    L_00242760:
                    bool __cmp_eq_v0_24 = (ctx->GetU64(3) == ctx->GetU64(30));
                    ctx->SetS32(19, (int)((uint)(ctx->GetS32(29) + 16)));
                    if ((__cmp_eq_v0_24)) {
                        goto L_00242900;
                    }
                    bool __cmp_ne_v0_47;
                    do {
                        // Same insertion step with the word parked at sp+16, but the shifting loop
                        // never tests for the range start.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0)));
                        ctx->SetU64(17, (ctx->GetU64(3) + ctx->GetU64(0)));
                        ctx->SetS32(16, (int)((uint)(ctx->GetS32(3) + -4)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
                        int __cmp_bne_tmp_26 = 1;
                        ctx->SetS32(18, (int)((uint)(ctx->GetS32(3) + 4)));
                        if (__cmp_bne_tmp_26 != 0) goto L_0024282C;
                        L_00242828:
                        ctx->SetS32(16, (int)((uint)(ctx->GetS32(16) + -4)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetU32(2));
                        ctx->SetS32(17, (int)((uint)(ctx->GetS32(17) + -4)));
                        L_0024282C:
                        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                        uint jal_target_11 = ((ctx->GetU32(21)));
                        ctx->SetU64(31, 2366936);
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        RuntimeDispatcher.CallIndirect(jal_target_11, ctx, ram);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0)));
                            goto L_00242828;
                        }
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
                        ctx->SetU64(3, (ctx->GetU64(18) + ctx->GetU64(0)));
                        // The pass runs until r3 reaches the range end in r30.
                        __cmp_ne_v0_47 = !(ctx->GetU64(3) == ctx->GetU64(30));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetU32(2));
                    } while (__cmp_ne_v0_47);
                    int __cmp_bne_tmp_28 = 1;
                    // s0 is restored here, and the jump enters the epilogue past its own s0
                    // reload.
                    ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u)));
                    if (__cmp_bne_tmp_28 != 0) goto L_00242904;
                }
                // Short-range path (under 29 words): a guarded insertion sort over the whole
                // range.
                bool __cmp_eq_v0_15 = (ctx->GetU64(20) == ctx->GetU64(30));
                ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u)));
                if ((__cmp_eq_v0_15)) {
                    goto L_00242904;
                }
                ctx->SetS32(3, (int)((uint)(ctx->GetS32(20) + 4)));
                // A single-word range is already sorted. s1 is restored first so the epilogue can
                // start after it.
                bool __cmp_eq_v0_29 = (ctx->GetU64(3) == ctx->GetU64(30));
                ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u)));
                if ((__cmp_eq_v0_29)) {
                    goto L_00242908;
                }
                bool __cmp_ne_v0_12;
                do {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0)));
                    ctx->SetU64(16, (ctx->GetU64(3) + ctx->GetU64(0)));
                    ctx->SetS32(17, (int)((uint)(ctx->GetS32(3) + -4)));
                    // Parks the word being inserted at sp+20 for the guarded shifting loop below.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
                    int __cmp_bne_tmp_31 = 1;
                    ctx->SetS32(18, (int)((uint)(ctx->GetS32(3) + 4)));
                    if (__cmp_bne_tmp_31 != 0) goto L_002428E4;
                    L_002428E0:
                    ctx->SetS32(17, (int)((uint)(ctx->GetS32(17) + -4)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
                    ctx->SetS32(16, (int)((uint)(ctx->GetS32(16) + -4)));
                    L_002428E4:
                    bool __cmp_eq_v0_32 = (ctx->GetU64(16) == ctx->GetU64(20));
                    ctx->SetS32(4, (int)((uint)(ctx->GetS32(29) + 20)));
                    if (!(__cmp_eq_v0_32)) {
                        uint jal_target_12 = ((ctx->GetU32(21)));
                        ctx->SetU64(31, 2367044);
                        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                        RuntimeDispatcher.CallIndirect(jal_target_12, ctx, ram);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)));
                            goto L_002428E0;
                        }
                    }
                    // Places the word and advances until r3 reaches the range end.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)));
                    ctx->SetU64(3, (ctx->GetU64(18) + ctx->GetU64(0)));
                    __cmp_ne_v0_12 = !(ctx->GetU64(3) == ctx->GetU64(30));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
                } while (__cmp_ne_v0_12);
                // The three labels are staggered so that paths which already reloaded s0 or s1
                // skip those reloads.
                L_00242900:
                ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u)));
                L_00242904:
                ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u)));
                L_00242908:
                ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u)));
                ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u)));
                ctx->SetVec(20, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u)));
                ctx->SetVec(21, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)));
                ctx->SetVec(22, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)));
                ctx->SetVec(23, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)));
                ctx->SetVec(30, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)));
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
                // Releases the 192-byte frame, matching the subtraction at entry.
                ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + 192)));
                // Control returns through the dispatcher using the restored return address rather
                // than a plain C# return alone.
                RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
                return;
            }
            // Empty-range exit: restores the same registers and frame as the main epilogue, in a
            // different order, before returning.
            ctx->SetVec(20, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u)));
            ctx->SetVec(21, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)));
            ctx->SetVec(30, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)));
            ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u)));
            ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u)));
            ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u)));
            ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u)));
            ctx->SetVec(22, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)));
            ctx->SetVec(23, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + 192)));
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }
    }
}
