/*
 * Rearranges an array of 32-bit words into a heap, using guest register 4 as the start address,
 * register 5 as the end address and register 6 as the address of a comparison routine. Each parent
 * index, from the last one down to zero, goes through the same two steps. First its hole is moved
 * down by copying the preferred child upward. Then the saved value climbs back up while the
 * comparator ranks the parent before it. Callee-saved registers and the return address are spilled
 * to a 160-byte stack frame and restored before returning through the dispatcher.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated {
    public static unsafe partial class RecompiledFunctions {
        // 0x00242f68
        public static void sub_00242F68(CpuContext* ctx, byte* ram) {
            // If the dispatcher handles this entry address itself, the recompiled body is skipped
            // entirely.
            if (RuntimeDispatcher.CheckEntry(2371432u, ctx, ram)) {
                return;
            }

            ctx->SetS32(29, ctx->GetS32(29) + -160);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
            // Register 19 keeps the array base for the whole routine, and every element address
            // below is formed as base plus index times four.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
            ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
            // The byte length is shifted right by two to get the element count, so a 20-byte range
            // gives 5 elements.
            ctx->SetS32(21, ctx->GetS32(5) >> 2);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
            ctx->SetU64(30, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
            // Fewer than two elements cannot violate heap order, so the whole sort is skipped for
            // empty or single-element ranges.
            ctx->SetU64(2, (ulong)(ctx->GetS64(21) < 2L ? 1 : 0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
            bool b = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!b) {
                // This computes the parent count as ((count-2)>>1)+1; for 5 elements it is
                // ((5-2)>>1)+1 = 2, so indices 1 and then 0 are processed. Register 23 starts one
                // word past the last parent.
                ctx->SetS32(2, ctx->GetS32(21) + -2);
                ctx->SetS32(2, ctx->GetS32(2) >> 1);
                ctx->SetS32(20, ctx->GetS32(2) + 1);
                ctx->SetS32(3, (int)ctx->GetU32(20) << 2);
                ctx->SetS32(23, ctx->GetS32(3) + ctx->GetS32(19));
                bool k;
                do {
                    // The index and the pointer are decremented first, which makes register 20 the
                    // current parent. Its value is saved in register 22 before the hole starts
                    // moving, and register 16 is set to the right child index 2*i+2.
                    ctx->SetS32(20, ctx->GetS32(20) + -1);
                    ctx->SetS32(23, ctx->GetS32(23) + -4);
                    ctx->SetS32(2, (int)ctx->GetU32(20) << 1);
                    ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
                    ctx->SetS32(16, ctx->GetS32(2) + 2);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(21) ? 1 : 0));
                    bool c = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0));
                    if (!c) {
                        bool e;
                        do {
                            ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                            // The comparator receives the right child in register 4 and the left
                            // child in register 5. Register 31 is loaded with the return address
                            // before the indirect call.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
                            uint d = ctx->GetU32(30);
                            ctx->SetU64(31, 2371572ul);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            RuntimeDispatcher.CallIndirect(d, ctx, ram);
                            ctx->SetS32(3, ctx->GetS32(16) + -1);
                            ctx->SetS32(5, (int)ctx->GetU32(17) << 2);
                            // A nonzero result picks the left child (index 16-1) instead of the
                            // right one. In either case the chosen child is copied into the hole,
                            // and the hole moves to that child.
                            if (ctx->GetU64(2) != 0UL) {
                                ctx->SetU64(16, ctx->GetU64(3));
                            }

                            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(19));
                            ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                            ctx->SetS32(3, (int)ctx->GetU32(17) << 1);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(16, ctx->GetS32(3) + 2);
                            ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(21) ? 1 : 0));
                            e = !(ctx->GetU64(2) == ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(4));
                        } while (e);
                    }

                    // When the right child index equals the count exactly, only a left child
                    // exists. That last child is moved up into the hole without any comparison.
                    bool f = !(ctx->GetU64(16) == ctx->GetU64(21));
                    ctx->SetS32(2, ctx->GetS32(17) + -1);
                    if (!f) {
                        ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                        ctx->SetS32(3, (int)ctx->GetU32(17) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(19));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
                        ctx->SetS32(17, ctx->GetS32(16) + -1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                        ctx->SetS32(2, ctx->GetS32(17) + -1);
                    }

                    // This computes the parent of the hole as (hole-1)>>1. The climb stops at the
                    // parent index being processed (register 20), so it never rises above the
                    // starting subtree.
                    ctx->SetS32(18, ctx->GetS32(2) >> 1);
                    while (true) {
                        ctx->SetU64(2, (ulong)(ctx->GetS64(20) < ctx->GetS64(17) ? 1 : 0));
                        bool h = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)ctx->GetU32(18) << 2);
                        if (h) {
                            break;
                        }

                        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(19));
                        uint i = ctx->GetU32(30);
                        ctx->SetU64(31, 2371724ul);
                        // Here the comparator is called with the parent element first and the
                        // saved value second. A nonzero result means the parent must move down
                        // into the hole.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        RuntimeDispatcher.CallIndirect(i, ctx, ram);
                        bool j = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (int)ctx->GetU32(17) << 2);
                        if (!j) {
                            break;
                        }

                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                        ctx->SetS32(3, ctx->GetS32(17) + -1);
                        // The parent is copied into the hole, the hole becomes the parent, and the
                        // next parent is computed again with the same formula.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
                        ctx->SetS32(18, ctx->GetS32(3) >> 1);
                    }

                    ctx->SetS32(2, (int)ctx->GetU32(17) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                    k = !(ctx->GetU64(20) == ctx->GetU64(0));
                    // The saved value is written into the final hole. The outer loop ends after
                    // index 0 has been processed.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(22));
                } while (k);
            }

            // The callee-saved registers are restored from the same frame offsets they were
            // spilled to. The stack pointer then moves back by 160, and control returns through
            // the saved register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
