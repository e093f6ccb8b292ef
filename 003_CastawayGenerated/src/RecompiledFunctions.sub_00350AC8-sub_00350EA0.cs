/*
 * Sorts a range of 32-bit words in guest memory with a comparator. It also has two wrappers that
 * each build a small record on the stack and pass it to two further routines, and a routine that
 * zeroes a three-word record. The sort, sub_00350AC8, takes a first pointer in r4, an end pointer
 * in r5, a depth budget in r6 and a comparator word in r7. It partitions around a median-of-three
 * pivot, recurses on the right part and loops on the left. It stops partitioning once a part has
 * fewer than 29 elements, and runs a heap pass when the budget in r18 reads exactly zero. Every
 * routine keeps guest state in ctx registers, uses r29 as the stack pointer and r31 as the return
 * address, and finishes through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_00350AC8
    // Address range: 0x00350AC8 - 0x00350DE0
    public static unsafe void sub_00350AC8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports that entry at this address is handled, the whole body is
        // skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x00350AC8, ctx, ram)) return;
        // Reserves a 272-byte frame. r16–r21 are saved as 128-bit values at sp+176..256 and r31 at
        // sp+160, because the comparator calls and the recursive call clobber them and the
        // epilogue restores them.
        ctx->SetS32(29, (ctx->GetS32(29) + -272));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(20));
        // r19 = first and r20 = end. Adding register 0, the zero register, makes this and the
        // similar lines below plain copies.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(18));
        // Byte span, then element count for 4-byte elements. A span of 120 bytes gives 30
        // elements, which is not below 29, so the partition loop runs. A span of 112 bytes (28
        // elements) goes straight to the tail.
        ctx->SetS32(3, (ctx->GetS32(20) - ctx->GetS32(19)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(16));
        ctx->SetS32(2, ((int)ctx->GetS32(3)) >> 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(21));
        // r18 is the remaining depth budget, lowered by one per partition pass.
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160, ctx->GetU64(31));
        ctx->SetU64(2, (ctx->GetS64(2) < 29) ? 1UL : 0UL);
        bool condition = !(ctx->GetU64(2) == ctx->GetU64(0));
        // The comparator word is kept at sp+0. Each sub_0032D090 call below gets a pointer to a
        // fresh copy of it (sp+16 or sp+32) in r4, with the two values to compare in r5 and r6. A
        // nonzero r2 result counts as true.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(7));
        if (!condition)
        {
            // With a zero or negative budget the loop is skipped and r18 reaches the tail
            // unchanged.
            condition = ctx->GetS64(18) <= 0;
            // The sign bit of the span is added before halving, so the arithmetic shift rounds
            // toward zero.
            ctx->SetS32(2, (int)(ctx->GetU32(3) >> 31));
            if (!condition)
            {
                bool keepSorting;
                do
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                    // Middle pointer: element count plus sign bit, halved, then scaled back to
                    // bytes. For a span of 120 bytes this gives index 15, so r16 = first + 60; r17
                    // is set to end - 4, the last element.
                    ctx->SetS32(3, ctx->GetS32(3) >> 2);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(4));
                    ctx->SetS32(3, ctx->GetS32(3) >> 1);
                    ctx->SetS32(17, (ctx->GetS32(20) + -4));
                    ctx->SetS32(3, ((int)ctx->GetU32(3) << 2));
                    ctx->SetS32(4, (ctx->GetS32(29) + 16));
                    ctx->SetS32(16, (ctx->GetS32(3) + ctx->GetS32(19)));
                    // r31 carries the return point handed to the callee; the value lies inside
                    // this routine's own address range.
                    ctx->SetU64(31, 3476288);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                    // Median of three starts with comp(first, middle).
                    sub_0032D090(ctx, ram);
                    condition = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, (ctx->GetS32(29) + 16));
                    // When comp(first, middle) is true: middle is the pivot if comp(middle, last)
                    // is true. Otherwise last is the pivot if comp(first, last) is true, else
                    // first.
                    if (!condition)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                        ctx->SetU64(31, 3476308);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) - 4u));
                        sub_0032D090(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                            ctx->SetS32(4, (ctx->GetS32(29) + 16));
                            ctx->SetU64(31, 3476336);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) - 4u));
                            sub_0032D090(ctx, ram);
                            ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
                            if (ctx->GetU64(2) == 0UL)
                            {
                                ctx->SetU64(3, ctx->GetU64(19));
                            }
                        }
                        else
                        {
                            ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                    }
                    else
                    {
                        // When comp(first, middle) is false: first is the pivot if comp(first,
                        // last) is true. Otherwise last is the pivot if comp(middle, last) is
                        // true, else middle. r4 still holds sp+16 from before the branch.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                        ctx->SetU64(31, 3476360);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) - 4u));
                        sub_0032D090(ctx, ram);
                        condition = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));
                        if (!condition)
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                            ctx->SetS32(4, (ctx->GetS32(29) + 16));
                            ctx->SetU64(31, 3476384);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) - 4u));
                            sub_0032D090(ctx, ram);
                            ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
                            if (ctx->GetU64(2) == 0UL)
                            {
                                ctx->SetU64(3, ctx->GetU64(16));
                            }
                        }
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                    // The lowered budget waits in r21 because r18 is reused for the pivot. The
                    // pivot is loaded by value, so swaps during partitioning cannot change it.
                    ctx->SetS32(21, (ctx->GetS32(18) + -1));
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                    // r17 scans forward from first and r16 scans backward from end.
                    ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
                    ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
                    while (true)
                    {
                        ctx->SetS32(16, (ctx->GetS32(16) + -4));
                        while (true)
                        {
                            // r17 advances while comp(element, pivot) is true. Neither scan tests
                            // its pointer against the range; each stops only on a false comparator
                            // result.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
                            ctx->SetS32(4, (ctx->GetS32(29) + 32));
                            ctx->SetU64(31, 3476440);
                            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                            sub_0032D090(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(17, (ctx->GetS32(17) + 4));
                        }
                        // r16 moves back while comp(pivot, element) is true.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                        while (true)
                        {
                            ctx->SetS32(4, (ctx->GetS32(29) + 32));
                            ctx->SetU64(31, 3476472);
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            sub_0032D090(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(16, (ctx->GetS32(16) + -4));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                        }
                        // Once r17 is no longer below r16, r17 is the split point and the lowered
                        // budget moves back into r18.
                        ctx->SetU64(2, (ctx->GetU64(17) < ctx->GetU64(16)) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(18, ctx->GetU64(21) + ctx->GetU64(0));
                            break;
                        }
                        // Otherwise the two elements are swapped and r17 steps forward; r16 steps
                        // back at the top of the outer loop.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(3));
                        ctx->SetS32(17, (ctx->GetS32(17) + 4));
                    }
                    // Sorts [r17, end) recursively with the same comparator and the lowered
                    // budget. r20 is set to the split before the call, and the callee restores
                    // r16–r21 from its own frame, so the loop then continues on [first, r17)
                    // without a second recursion.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 3476540);
                    ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00350AC8(ctx, ram);
                    // The loop ends when the left part has fewer than 29 elements or when the
                    // budget is no longer positive.
                    ctx->SetS32(3, (ctx->GetS32(20) - ctx->GetS32(19)));
                    ctx->SetS32(2, ctx->GetS32(3) >> 2);
                    ctx->SetU64(2, (ctx->GetS64(2) < 29) ? 1UL : 0UL);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        break;
                    }
                    keepSorting = ctx->GetS64(18) > 0;
                    ctx->SetS32(2, (int)(ctx->GetU32(3) >> 31));
                } while (keepSorting);
            }
        }
        // Only a budget of exactly zero in r18 enters the heap pass. Any other value, including a
        // negative one, goes straight to the epilogue.
        condition = !(ctx->GetU64(18) == ctx->GetU64(0));
        // Reloads r16 for the path that skips the heap pass; the heap pass clobbers r16 and
        // reloads it again at its end.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
        if (!condition)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 3476600);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(2));
            // sub_003408F8 receives first, end and the comparator. The loop below treats [first,
            // end) as a heap and each round moves the element at first to the last slot.
            sub_003408F8(ctx, ram);
            ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetS32(6, (ctx->GetS32(7) - ctx->GetS32(19)));
            ctx->SetS32(2, ctx->GetS32(6) >> 2);
            // A range of fewer than two elements leaves nothing to do.
            ctx->SetU64(2, (ctx->GetS64(2) < 2) ? 1UL : 0UL);
            condition = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(3));
            if (!condition)
            {
                bool moreToSort;
                do
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
                    // r4 = end - 32768, so r4 + 32764 addresses end - 4. The last element is saved
                    // in r20 and the front element is written into its slot.
                    ctx->SetS32(4, (ctx->GetS32(7) + -32768));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                    ctx->SetS32(2, ctx->GetS32(6) >> 2);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU32(3));
                    // r18 = heap size after removal (5 elements give 4), r17 = hole index 0, and
                    // r16 = 2, the hole's right child.
                    ctx->SetS32(18, (ctx->GetS32(2) + -1));
                    ctx->SetS32(16, 2);
                    ctx->SetS32(21, (ctx->GetS32(7) + -4));
                    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32764));
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32764, ctx->GetU32(5));
                    ctx->SetU64(3, (ctx->GetS64(16) < ctx->GetS64(18)) ? 1UL : 0UL);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
                    condition = ctx->GetU64(3) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU32(2));
                    if (!condition)
                    {
                        bool hasChildren;
                        do
                        {
                            // Sifts the hole down. If comp(right child, left child) is true, the
                            // left child (r16 - 1) is taken. The chosen child moves up into the
                            // old hole through r5, becomes the new hole, and the next right child
                            // is 2*hole + 2: hole 0 picking child 1 gives r16 = 4.
                            ctx->SetS32(2, ((int)ctx->GetU32(16) << 2));
                            ctx->SetS32(4, (ctx->GetS32(29) + 128));
                            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(19)));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                            ctx->SetU64(31, 3476720);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 4u));
                            sub_0032D090(ctx, ram);
                            ctx->SetS32(3, (ctx->GetS32(16) + -1));
                            ctx->SetS32(5, ((int)ctx->GetU32(17) << 2));
                            if (ctx->GetU64(2) != 0UL)
                            {
                                ctx->SetU64(16, ctx->GetU64(3));
                            }
                            ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(19)));
                            ctx->SetS32(2, ((int)ctx->GetU32(16) << 2));
                            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(19)));
                            ctx->SetS32(3, ((int)ctx->GetU32(17) << 1));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                            ctx->SetS32(16, (ctx->GetS32(3) + 2));
                            ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(18)) ? 1UL : 0UL);
                            hasChildren = !(ctx->GetU64(2) == ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0, ctx->GetU32(4));
                        } while (hasChildren);
                    }
                    // When r16 equals the size, the hole has only a left child, at r16 - 1. That
                    // child moves up and becomes the hole.
                    condition = !(ctx->GetU64(16) == ctx->GetU64(18));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));
                    if (!condition)
                    {
                        ctx->SetS32(2, ((int)ctx->GetU32(16) << 2));
                        ctx->SetS32(3, ((int)ctx->GetU32(17) << 2));
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(19)));
                        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(19)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 4u));
                        ctx->SetS32(17, (ctx->GetS32(16) + -1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(4));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));
                    }
                    // Sifts the saved value r20 back up, with parent = (hole - 1) >> 1 (hole 4
                    // gives parent 1). While hole > 0 and comp(parent, r20) is true, the parent
                    // moves down into the hole.
                    ctx->SetS32(3, (ctx->GetS32(17) + -1));
                    ctx->SetS32(18, ctx->GetS32(3) >> 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU32(2));
                    while (true)
                    {
                        condition = ctx->GetS64(17) <= 0;
                        ctx->SetS32(2, ((int)ctx->GetU32(18) << 2));
                        if (condition)
                        {
                            break;
                        }
                        ctx->SetS32(4, (ctx->GetS32(29) + 144));
                        ctx->SetS32(16, (ctx->GetS32(2) + ctx->GetS32(19)));
                        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(31, 3476884);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                        sub_0032D090(ctx, ram);
                        condition = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, ((int)ctx->GetU32(17) << 2));
                        if (!condition)
                        {
                            break;
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(19)));
                        ctx->SetS32(3, (ctx->GetS32(17) + -1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(4));
                        ctx->SetS32(18, ctx->GetS32(3) >> 1);
                    }
                    // r7 becomes end - 4, shrinking the range by one. The saved value is written
                    // into the final hole, and the loop stops when fewer than two elements remain.
                    ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(3, ((int)ctx->GetU32(17) << 2));
                    ctx->SetS32(6, (ctx->GetS32(7) - ctx->GetS32(19)));
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(19)));
                    ctx->SetS32(2, ctx->GetS32(6) >> 2);
                    ctx->SetU64(2, (ctx->GetS64(2) < 2) ? 1UL : 0UL);
                    moreToSort = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(20));
                } while (moreToSort);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
        }
        // Restores the callee-saved registers and r31, releases the 272-byte frame and returns.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetS32(29, (ctx->GetS32(29) + 272));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00350DE0
    // Address range: 0x00350DE0 - 0x00350E40
    public static unsafe void sub_00350DE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00350DE0, ctx, ram)) return;
        // 64-byte frame: sp+0..8 hold a three-word record, sp+16 is passed as a separate pointer,
        // r31 is saved at sp+32 and r16 at sp+48.
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
        // The record's first word is a constant built from an upper half plus a signed low offset.
        ctx->SetS32(2, 78 << 16);
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        // Record word 1 is the caller's r4; word 2 is the caller's r6, carried through r3.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));
        ctx->SetS32(2, (ctx->GetS32(2) + -16256));
        // Sign-extends the low 16 bits of r7: 0x0001FFFF becomes -1, while 0x00007FFF stays 32767.
        ctx->SetS32(7, ((int)ctx->GetU32(7) << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetS32(4, (ctx->GetS32(29) + 16));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
        ctx->SetS32(7, ((int)ctx->GetS32(7)) >> 16);
        ctx->SetU64(31, 3477020);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));
        // sub_001DF280 gets r4 = sp+16, r5 = the record at sp+0, r6 = the caller's r5 and r7 = the
        // sign-extended value. Its r2 result is kept in r16.
        sub_001DF280(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3477036);
        ctx->SetS32(5, 2);
        // sub_001DF498 then gets the record and the value 2. Its result is discarded, and r2
        // returns the result of the first call.
        sub_001DF498(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00350E40
    // Address range: 0x00350E40 - 0x00350EA0
    public static unsafe void sub_00350E40(CpuContext* ctx, byte* ram)
    {
        // Performs the same sequence as sub_00350DE0, with its own return points.
        if (RuntimeDispatcher.CheckEntry(0x00350E40, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(2, 78 << 16);
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));
        // The only difference in the record is its first word, which is 40 lower because the
        // offset is -16296 instead of -16256.
        ctx->SetS32(2, (ctx->GetS32(2) + -16296));
        ctx->SetS32(7, ((int)ctx->GetU32(7) << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetS32(4, (ctx->GetS32(29) + 16));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
        ctx->SetS32(7, ((int)ctx->GetS32(7)) >> 16);
        ctx->SetU64(31, 3477116);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));
        sub_001DF280(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3477132);
        ctx->SetS32(5, 2);
        sub_001DF498(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00350EA0
    public static unsafe void sub_00350EA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00350EA0, ctx, ram)) return;
        // Returns the r4 pointer unchanged in r2 after writing zero to the 32-bit words at r4+0,
        // r4+8 and r4+4.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
