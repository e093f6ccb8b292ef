/*
 * Sorts an array of 32-bit words in guest memory in place, using an introsort: median-of-three
 * quicksort partitioning with a depth budget, a heap-sort fallback, and a final insertion-sort
 * pass. Every ordering decision comes from sub_0032D090. That call receives the address of a stack
 * slot holding the caller's third argument, plus two element values. The partition loop passes the
 * right part of each cut to sub_00350AC8 and keeps looping on the left part until that part has at
 * most 28 elements or the depth budget runs out. When the budget is exhausted, the remaining range
 * goes through sub_003408F8 and a heap pop loop. Insertion sort then runs over the whole range,
 * guarded for the first 28 elements and unguarded after them when the range has at least 29
 * elements.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs are a0 (register 4) as the address of the first word, a1 (register 5) as the end
    /// address, and a2 (register 6) as a 32-bit value that every comparison receives by address.
    /// Registers follow MIPS numbering: 2–3 are results, 4–7 are arguments, 16–23 are saved
    /// registers, 29 is the stack pointer and 31 is the return address.
    /// </summary>
    public static void sub_00340A80(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher's entry check returns true, the function returns before building its
        // frame, so none of the sorting runs.
        if (RuntimeDispatcher.CheckEntry(0x340A80, ctx, ram)) return;
        // loc_340A80
        ctx->SetS32(29, ctx->GetS32(29) + -320);
        // Saves s0–s7 as full 128-bit values and ra at offset 176, in the same slots the epilogue
        // reads back. The interleaved moves set s3 to first and s7 to end; adding register 0,
        // which reads as zero, is a plain register copy throughout.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(23));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(16));
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176, ctx->GetU64(31));
        // When first equals end the range is empty, and control skips every phase and goes
        // straight to the restore code.
        bool sameBounds = ctx->GetU64(19) == ctx->GetU64(23);
        // The a2 value is kept at sp+0 because a2 is overwritten by compare arguments. The
        // insertion phases reload it from here.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(6));
        if (!sameBounds)
        {
            // s6 keeps the byte length for later, and v0 becomes the element count (bytes divided
            // by 4).
            ctx->SetS32(2, ctx->GetS32(23) - ctx->GetS32(19));
            ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            // If the count is nonzero, the loop halves it until it reaches zero, leaving in v1 the
            // number of significant bits. For example, a count of 100 halves seven times (50, 25,
            // 12, 6, 3, 1, 0), giving 7.
            bool countZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!countZero)
            {
                bool moreBits;
                do
                {
                    ctx->SetS32(2, ctx->GetS32(2) >> 1);
                    moreBits = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                } while (moreBits);
            }
            ctx->SetS32(4, ctx->GetS32(23) - ctx->GetS32(19));
            // Subtracting one gives floor(log2 count), and s2 receives twice that as the depth
            // budget. For 100 elements that is 6, so the budget is 12.
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            ctx->SetS32(2, ctx->GetS32(4) >> 2);
            ctx->SetS32(18, (int)ctx->GetU32(3) << 1);
            // sp+16 is the source slot for the per-call copies made during partitioning and the
            // heap phase.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(6));
            // Counts below 29 (at most 28 elements) skip partitioning entirely. s4 holds the end
            // of the part still being partitioned.
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 29) ? 1 : 0));
            bool smallRange = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(20, ctx->GetU64(23) + ctx->GetU64(0));
            if (!smallRange)
            {
                bool noDepth = ctx->GetS64(18) <= 0;
                // v0 is the sign bit of the byte length. It is added before halving so that the
                // signed midpoint division rounds toward zero; for a nonnegative length it is 0.
                ctx->SetS32(2, (int)ctx->GetU32(4) >>> 31);
                if (!noDepth)
                {
                    bool depthLeft;
                    do
                    {
                        // The midpoint index is count/2 and s0 becomes &first[mid]. For example,
                        // 100 elements give index 50, a byte offset of 200. s1 is set to end-4,
                        // the last element.
                        ctx->SetS32(3, ctx->GetS32(4) >> 2);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(3, ctx->GetS32(3) >> 1);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        // The a2 value is copied to sp+32 and a0 points at it. Each compare call
                        // gets such a pointer plus two element values in a1 and a2, and the code
                        // treats a nonzero v0 as a1 ordering before a2.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(4));
                        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                        ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(19));
                        ctx->SetS32(17, ctx->GetS32(20) + -4);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetU64(31, 0x340B40);
                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                        // The first element is compared with the middle one. The branches that
                        // follow leave in v1 the address of the median of the first, middle and
                        // last elements.
                        sub_0032D090(ctx, ram);
                        bool cmpZero = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                        // This branch handles first ordering before middle, so the next step
                        // compares the middle element with the last one.
                        if (!cmpZero)
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetU64(31, 0x340B54);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294967292u));
                            sub_0032D090(ctx, ram);
                            // If middle does not order before last, first is reloaded for another
                            // compare. Otherwise middle lies between the two and v1 takes the
                            // middle address.
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                            }
                            else
                            {
                                int takeMiddle = 1;
                                ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                                if (takeMiddle != 0)
                                {
                                    goto pivotSelected;
                                }
                            }
                            // Here first is before middle but middle is not before last. v1
                            // becomes the last element if first orders before last, and first
                            // otherwise.
                            ctx->SetS32(4, ctx->GetS32(29) + 32);
                            ctx->SetU64(31, 0x340B70);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294967292u));
                            sub_0032D090(ctx, ram);
                            ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
                            int takeSelected = 1;
                            if (ctx->GetU64(2) == 0)
                            {
                                ctx->SetU64(3, ctx->GetU64(19));
                            }
                            if (takeSelected != 0)
                            {
                                goto pivotSelected;
                            }
                        }
                        // This path handles first not ordering before middle. If first orders
                        // before last, first is the median and v1 keeps its address.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        ctx->SetU64(31, 0x340B88);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294967292u));
                        sub_0032D090(ctx, ram);
                        bool cmpNonZero = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));
                        if (!cmpNonZero)
                        {
                            // Otherwise middle is compared with last. v1 takes the last element's
                            // address if middle orders before it, and middle otherwise.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(4, ctx->GetS32(29) + 32);
                            ctx->SetU64(31, 0x340BA0);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294967292u));
                            sub_0032D090(ctx, ram);
                            ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
                            if (ctx->GetU64(2) == 0)
                            {
                                ctx->SetU64(3, ctx->GetU64(16));
                            }
                        }
                    pivotSelected:;
                        // The pivot value is copied into s2, so later swaps cannot move it. s5
                        // holds the budget minus one, s1 scans up from first, s0 scans down from
                        // end, and sp+48 holds the a2 copy for partition compares.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                        ctx->SetS32(21, ctx->GetS32(18) + -1);
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(2));
                        ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
                        int keepPartitioning;
                        do
                        {
                            // s0 steps down before each downward scan. The upward scan in the
                            // inner loop advances s1 while *s1 orders before the pivot and has no
                            // bounds check; it stops at the latest on an element not before the
                            // pivot, such as the pivot's own slot on the first pass.
                            ctx->SetS32(16, ctx->GetS32(16) + -4);
                            while (true)
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                ctx->SetS32(4, ctx->GetS32(29) + 48);
                                ctx->SetU64(31, 0x340BD8);
                                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                                sub_0032D090(ctx, ram);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    break;
                                }
                                ctx->SetS32(17, ctx->GetS32(17) + 4);
                            }
                            int skipReload = 1;
                            // This is the first load of *s0 for the downward scan. Later steps
                            // reload at scanDownReload after s0 is decremented.
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            if (skipReload != 0)
                            {
                                goto scanDown;
                            }
                        scanDownReload:;
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        scanDown:;
                            ctx->SetS32(4, ctx->GetS32(29) + 48);
                            ctx->SetU64(31, 0x340BF8);
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            // The pivot is compared with *s0, and s0 keeps moving down while the
                            // pivot orders before the element it points at.
                            sub_0032D090(ctx, ram);
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(16, ctx->GetS32(16) + -4);
                                goto scanDownReload;
                            }
                            // Once s1 is no longer below s0 the scans have met or crossed, so s1
                            // is the cut point and s2 takes the decremented budget.
                            ctx->SetU64(2, (ulong)((ctx->GetU64(17) < ctx->GetU64(16)) ? 1 : 0));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(18, ctx->GetU64(21) + ctx->GetU64(0));
                                break;
                            }
                            // Otherwise the two out-of-place elements are swapped and s1 steps up;
                            // s0 steps down at the top of the loop.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                            keepPartitioning = 1;
                            ctx->SetS32(17, ctx->GetS32(17) + 4);
                        } while (keepPartitioning != 0);
                        // sub_00350AC8 is called with a0 as the cut, a1 as the current end, a2 as
                        // the decremented budget and a3 as the a2 value from sp+16. s4 becomes the
                        // cut, so the loop continues on [first, cut).
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x340C3C);
                        ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00350AC8(ctx, ram);
                        // The loop ends when the left part has fewer than 29 elements. Otherwise
                        // it continues while the budget in s2 is above zero, recomputing the sign
                        // bit for the next midpoint.
                        ctx->SetS32(4, ctx->GetS32(20) - ctx->GetS32(19));
                        ctx->SetS32(2, ctx->GetS32(4) >> 2);
                        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 29) ? 1 : 0));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            break;
                        }
                        depthLeft = ctx->GetS64(18) > 0;
                        ctx->SetS32(2, (int)ctx->GetU32(4) >>> 31);
                    } while (depthLeft);
                }
            }
            // A zero s2 after the loop routes [first, s4) to the heap path. This includes a
            // single-element range, where floor(log2 1) is 0; it only builds the heap, since fewer
            // than two elements leave nothing to pop. v0 is preloaded with the original count for
            // the test after this block.
            bool depthRemaining = !(ctx->GetU64(18) == ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(22) >> 2);
            if (!depthRemaining)
            {
                // sub_003408F8 is called with first, s4 and the a2 value. Afterwards a3 holds the
                // current heap end.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x340C78);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(2));
                sub_003408F8(ctx, ram);
                ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                ctx->SetS32(6, ctx->GetS32(7) - ctx->GetS32(19));
                ctx->SetS32(2, ctx->GetS32(6) >> 2);
                // Fewer than two elements in the heap means there is nothing to pop.
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 2) ? 1 : 0));
                bool tooFewForHeap = !(ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU32(3));
                if (!tooFewForHeap)
                {
                    bool moreHeap;
                    do
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
                        // Each pass computes a3-32768+32764, which addresses a3-4, the last heap
                        // element. Its value is saved in s4 and the top element *first is written
                        // there. s2 becomes the new heap length (count-1), s5 the new end, the
                        // hole s1 starts at 0, and s0 starts at 2, the right child of index 0.
                        ctx->SetS32(4, ctx->GetS32(7) + -32768);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        ctx->SetS32(2, ctx->GetS32(6) >> 2);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU32(3));
                        ctx->SetS32(18, ctx->GetS32(2) + -1);
                        ctx->SetS32(16, 2);
                        ctx->SetS32(21, ctx->GetS32(7) + -4);
                        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32764));
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32764, ctx->GetU32(5));
                        // Sifting down continues only while the right child's index is below the
                        // new heap length.
                        ctx->SetU64(3, (ulong)((ctx->GetS64(16) < ctx->GetS64(18)) ? 1 : 0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));
                        bool noChildren = ctx->GetU64(3) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU32(2));
                        if (!noChildren)
                        {
                            bool moreChildren;
                            do
                            {
                                // The right child (index s0) is compared with the left child
                                // (s0-1); if right orders before left, the hole takes the left
                                // child. The chosen child's value fills the old hole and the next
                                // right child is 2*hole+2. For example, with length 5 a hole at 1
                                // leads next to index 4.
                                ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                                ctx->SetS32(4, ctx->GetS32(29) + 144);
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->SetU64(31, 0x340CF0);
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
                                sub_0032D090(ctx, ram);
                                ctx->SetS32(3, ctx->GetS32(16) + -1);
                                ctx->SetS32(5, (int)ctx->GetU32(17) << 2);
                                if (ctx->GetU64(2) != 0)
                                {
                                    ctx->SetU64(16, ctx->GetU64(3));
                                }
                                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(19));
                                ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                                ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                                ctx->SetS32(3, (int)ctx->GetU32(17) << 1);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->SetS32(16, ctx->GetS32(3) + 2);
                                ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(18)) ? 1 : 0));
                                moreChildren = !(ctx->GetU64(2) == ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(4));
                            } while (moreChildren);
                        }
                        // When s0 equals the length, only a left child at length-1 exists, and it
                        // moves into the hole. For example, with length 4 and hole 1, index 3
                        // fills it and the hole becomes 3.
                        bool notLastChild = !(ctx->GetU64(16) == ctx->GetU64(18));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
                        if (!notLastChild)
                        {
                            ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                            ctx->SetS32(3, (int)ctx->GetU32(17) << 2);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(19));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
                            ctx->SetS32(17, ctx->GetS32(16) + -1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
                        }
                        // The saved value in s4 is then pushed up from the hole: the parent is
                        // (hole-1)/2, and sp+160 holds the a2 copy for these compares.
                        ctx->SetS32(3, ctx->GetS32(17) + -1);
                        ctx->SetS32(18, ctx->GetS32(3) >> 1);
                        int skipStore = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetU32(2));
                        if (skipStore != 0)
                        {
                            goto siftUpCheck;
                        }
                    siftUpStep:;
                        // Each sift-up step moves the parent value down into the hole, makes the
                        // parent the new hole, and computes the next parent.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                        ctx->SetS32(3, ctx->GetS32(17) + -1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
                        ctx->SetS32(18, ctx->GetS32(3) >> 1);
                    siftUpCheck:;
                        // Sifting up stops at the root (hole ≤ 0) or when the parent no longer
                        // orders before the saved value.
                        bool atRoot = ctx->GetS64(17) <= 0;
                        ctx->SetS32(2, (int)ctx->GetU32(18) << 2);
                        if (!atRoot)
                        {
                            ctx->SetS32(4, ctx->GetS32(29) + 160);
                            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(19));
                            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x340D94);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            sub_0032D090(ctx, ram);
                            bool parentLess = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(2, (int)ctx->GetU32(17) << 2);
                            if (parentLess)
                            {
                                goto siftUpStep;
                            }
                        }
                        // The saved value is written into the final hole, the heap end shrinks to
                        // s5, and popping continues while at least two elements remain.
                        ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)ctx->GetU32(17) << 2);
                        ctx->SetS32(6, ctx->GetS32(7) - ctx->GetS32(19));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(19));
                        ctx->SetS32(2, ctx->GetS32(6) >> 2);
                        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 2) ? 1 : 0));
                        moreHeap = ctx->GetU64(2) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(20));
                    } while (moreHeap);
                }
                // v0 is restored to the original element count from s6, which was not touched by
                // the heap path.
                ctx->SetS32(2, ctx->GetS32(22) >> 2);
            }
            // At least 29 elements selects the guarded-then-unguarded insertion sort; smaller
            // ranges get a single plain insertion pass. v0 reloads the a2 value from sp+0.
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 29) ? 1 : 0));
            bool smallForInsertion = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!smallForInsertion)
            {
                // s5 and s6 both become first+112, the end of the first 28 elements, and that
                // prefix is sorted with bounds checks.
                ctx->SetS32(21, ctx->GetS32(19) + 112);
                ctx->SetU64(22, ctx->GetU64(21) + ctx->GetU64(0));
                bool atStart = ctx->GetU64(19) == ctx->GetU64(22);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
                if (!atStart)
                {
                    ctx->SetS32(2, ctx->GetS32(19) + 4);
                    if (ctx->GetU64(2) == ctx->GetU64(22))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        goto unguardedPart;
                    }
                    bool moreGuarded;
                    do
                    {
                        // For each element, s2 is its value, s0 the hole, s1 the previous slot and
                        // s4 the next element. Predecessors shift right one slot at a time while
                        // the value orders before them.
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(17, ctx->GetS32(2) + -4);
                        int skipShift = 1;
                        ctx->SetS32(20, ctx->GetS32(2) + 4);
                        if (skipShift != 0)
                        {
                            goto guardedCheck;
                        }
                    guardedShift:;
                        ctx->SetS32(17, ctx->GetS32(17) + -4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                        ctx->SetS32(16, ctx->GetS32(16) + -4);
                    guardedCheck:;
                        // The hole reaching first stops the shifting, so this prefix loop never
                        // reads below the start.
                        bool reachedStart = ctx->GetU64(16) == ctx->GetU64(19);
                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                        if (!reachedStart)
                        {
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetU64(31, 0x340E20);
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            sub_0032D090(ctx, ram);
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                goto guardedShift;
                            }
                        }
                        // The value drops into the hole, and the loop advances until the next
                        // pointer reaches first+112.
                        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
                        moreGuarded = !(ctx->GetU64(2) == ctx->GetU64(21));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(18));
                    } while (moreGuarded);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            unguardedPart:;
                // The unguarded phase runs from first+112 to end; if that start is already the
                // end, nothing remains to insert.
                ctx->SetU64(3, ctx->GetU64(22) + ctx->GetU64(0));
                bool doneUnguarded = ctx->GetU64(3) == ctx->GetU64(23);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
                if (doneUnguarded)
                {
                    goto restoreAll;
                }
                bool moreUnguarded;
                do
                {
                    // Unlike the guarded loop, this loop has no check against the start and stops
                    // shifting only when the compare returns zero. s3, which held first, is reused
                    // as the next-element pointer.
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetS32(16, ctx->GetS32(3) + -4);
                    int skipUnguardedShift = 1;
                    ctx->SetS32(19, ctx->GetS32(3) + 4);
                    if (skipUnguardedShift != 0)
                    {
                        goto unguardedCheck;
                    }
                unguardedShift:;
                    ctx->SetS32(16, ctx->GetS32(16) + -4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                    ctx->SetS32(17, ctx->GetS32(17) + -4);
                unguardedCheck:;
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    ctx->SetU64(31, 0x340EFC);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_0032D090(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        goto unguardedShift;
                    }
                    ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));
                    moreUnguarded = !(ctx->GetU64(3) == ctx->GetU64(23));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(18));
                } while (moreUnguarded);
                int skipFirstRestore = 1;
                // s0 is restored here and control jumps past restoreAll, so it is not loaded
                // twice.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
                if (skipFirstRestore != 0)
                {
                    goto restoreRest;
                }
            }
            // The plain insertion pass for ranges of at most 28 elements uses the same shift loop
            // with a start check. A single element skips it after restoring s0.
            bool emptyForInsertion = ctx->GetU64(19) == ctx->GetU64(23);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
            if (!emptyForInsertion)
            {
                ctx->SetS32(2, ctx->GetS32(19) + 4);
                bool singleElement = ctx->GetU64(2) == ctx->GetU64(23);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
                if (singleElement)
                {
                    goto restoreRest;
                }
                bool morePlain;
                do
                {
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(2) + -4);
                    int skipPlainShift = 1;
                    ctx->SetS32(20, ctx->GetS32(2) + 4);
                    if (skipPlainShift != 0)
                    {
                        goto plainCheck;
                    }
                plainShift:;
                    ctx->SetS32(17, ctx->GetS32(17) + -4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                    ctx->SetS32(16, ctx->GetS32(16) + -4);
                plainCheck:;
                    bool plainReachedStart = ctx->GetU64(16) == ctx->GetU64(19);
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    if (!plainReachedStart)
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetU64(31, 0x340F68);
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_0032D090(ctx, ram);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            goto plainShift;
                        }
                    }
                    ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
                    morePlain = !(ctx->GetU64(2) == ctx->GetU64(23));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(18));
                } while (morePlain);
            }
        }
    restoreAll:;
        // Restores s0–s7 and ra from their frame slots, releases the 320-byte frame, and passes
        // the saved return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
    restoreRest:;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetS32(29, ctx->GetS32(29) + 320);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
