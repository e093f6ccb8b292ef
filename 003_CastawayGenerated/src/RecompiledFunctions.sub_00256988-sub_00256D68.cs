/*
 * Three kinds of routine run on a shared CpuContext register file and the ram byte array, with
 * register 29 as the stack pointer, register 31 as the return value handed to OnReturn, inputs in
 * registers 4 to 8 and the result in register 2. Two wrappers build small records on the stack,
 * call sub_001DF118, then call sub_001DF498 on the record with 2 and return the first call's
 * result. sub_00256A68 sorts a range of 32-bit words through a comparator reached by indirect
 * calls: it partitions by median of three, recurses on the right part, loops on the left part and
 * falls back to a heap pass. Two small predicates test whether a pair of adjacent words match.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes inputs in registers 4 to 8 and returns in register 2 whatever sub_001DF118 returned;
    /// the sub_001DF498 result is discarded.
    /// </summary>
    public static unsafe void sub_00256988(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check reports true, the body is skipped entirely and nothing
        // on the stack or in registers is touched.
        if (RuntimeDispatcher.CheckEntry(2451848u, ctx, ram)) return;
        // The third input is copied to register 3 because register 6 is reused for the outgoing
        // call, and the copy is stored into the record at sp+8.
        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
        // The 64-byte frame holds the record at sp+0..8, a 16-byte area at sp+16 passed to the
        // first call, saved register 31 at sp+32 and saved register 16 at sp+48.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
        ctx->SetS32(2, 4980736);
        // Together with the arithmetic shift below, this keeps only the low 16 bits of register 7,
        // sign-extended; a value of 0x1FFFF becomes -1 and 0x12345 becomes 0x2345.
        ctx->SetS32(8, (int)(ctx->GetU32(7) << 16));
        Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        // The record's first word is built in two steps: 4980736 + -13464 = 4967272.
        ctx->SetS32(2, ctx->GetS32(2) + -13464);
        // Register 16 is saved because it carries the first call's result across the second call.
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        // Register 5 points at the three-word record {constant, first input, third input} that the
        // stores at sp, sp+4 and sp+8 fill before the call.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(8, ctx->GetS32(8) >> 16);
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        // The return register is set before each call and saved at sp+32, so the final OnReturn
        // reports the value this function was entered with.
        ctx->SetU64(31, 2451912);
        Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));
        sub_001DF118(ctx, ram);
        // Register 2 is overwritten by the second call, so the first result is parked in register
        // 16 here and copied back afterwards.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2451928);
        // The second call receives the same record in register 4 and the constant 2 in register 5.
        ctx->SetS32(5, 2);
        sub_001DF498(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Works like sub_00256988, except that the record's second word is a pointer to another stack
    /// record rather than the first input itself, and a different constant is used.
    /// </summary>
    public static unsafe void sub_002569F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2451952u, ctx, ram)) return;
        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
        // The 96-byte frame holds an inner record at sp, an outer record at sp+16, a work area at
        // sp+32, saved register 31 at sp+48, and registers 17 and 16 at sp+64 and sp+80.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
        ctx->SetS32(2, 4980736);
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        // The outer record's first word is 4980736 + -13504 = 4967232.
        ctx->SetS32(2, ctx->GetS32(2) + -13504);
        ctx->SetS32(8, (int)(ctx->GetU32(7) << 16));
        ctx->SetS32(16, ctx->GetS32(29) + 16);
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        ctx->SetS32(8, ctx->GetS32(8) >> 16);
        // The inner two-word record at sp is {first input, third input}.
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
        // The outer record at sp+16 becomes {constant, address of the inner record, third input},
        // built from the stores at sp+16, sp+24 and sp+20.
        Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        ctx->SetU64(31, 2452032);
        Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(29));
        sub_001DF118(ctx, ram);
        // The first result is kept in register 17 so it can be returned after sub_001DF498
        // overwrites register 2.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2452048);
        ctx->SetS32(5, 2);
        sub_001DF498(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Sorts the 32-bit words in [register 4, register 5) using register 6 as a depth counter and
    /// register 7 as a comparator address; the comparator is called with two element addresses and
    /// a nonzero result means the first goes before the second.
    /// </summary>
    public static unsafe void sub_00256A68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2452072u, ctx, ram)) return;
        // Registers 16 to 23 are saved from sp+144 down to sp+32 and register 31 at sp+16; sp+0
        // later holds the pivot copy and sp+8 the value being re-inserted by the heap pass.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        ctx->SetS32(4, ctx->GetS32(23) - ctx->GetS32(20));
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        // The element count is the byte distance divided by 4; for example, a 116-byte range holds
        // 29 elements, which is enough to partition.
        ctx->SetS32(2, ctx->GetS32(4) >> 2);
        Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        // Ranges of 28 or fewer elements skip partitioning entirely.
        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 29) ? 1 : 0));
        bool isSmall = !(ctx->GetU64(2) == ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        if (!isSmall)
        {
            bool noDepth = ctx->GetS64(22) <= 0;
            // The sign bit of the byte distance is added before halving so that the division
            // rounds toward zero.
            ctx->SetS32(3, (int)(ctx->GetU32(4) >> 31));
            if (!noDepth)
            {
                int continuePartition;
                do
                {
                    // The middle element is first + (count/2)*4; with 40 elements it lies 80 bytes
                    // past first.
                    ctx->SetS32(2, ctx->GetS32(4) >> 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) >> 1);
                    ctx->SetU64(17, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    // Register 19 addresses the last element, one word before the end.
                    ctx->SetS32(19, ctx->GetS32(23) + -4);
                    ctx->SetS32(18, ctx->GetS32(2) + ctx->GetS32(20));
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    // This is a median-of-three choice among first, middle and last: each branch
                    // ends with register 4 holding the address of the pivot element.
                    uint compareFirstMid = ctx->GetU32(21);
                    ctx->SetU64(31, 2452196);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(compareFirstMid, ctx, ram);
                    bool firstMidZero = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    if (!firstMidZero)
                    {
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        uint compareMidLast = ctx->GetU32(21);
                        ctx->SetU64(31, 2452216);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(compareMidLast, ctx, ram);
                        bool midLastZero = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        if (!midLastZero)
                        {
                            // The constant is always 1, so the middle element is chosen whenever
                            // first<middle and middle<last.
                            int pickMid = 1;
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            if (pickMid != 0) goto pivotChosen;
                        }
                        uint compareFirstLast = ctx->GetU32(21);
                        ctx->SetU64(31, 2452240);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(compareFirstLast, ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        int pickChosen = 1;
                        // Here first<middle but not middle<last, so the pivot is last if
                        // first<last and first otherwise.
                        if (ctx->GetU64(2) == 0ul) { ctx->SetU64(4, ctx->GetU64(20)); }
                        if (pickChosen != 0) goto pivotChosen;
                    }
                    uint compareFirstLastAlt = ctx->GetU32(21);
                    ctx->SetU64(31, 2452260);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(compareFirstLastAlt, ctx, ram);
                    bool firstLastNonZero = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    // With first not before middle, first is the pivot when first<last; otherwise
                    // the choice falls between middle and last.
                    if (!firstLastNonZero)
                    {
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        uint compareMidLastAlt = ctx->GetU32(21);
                        ctx->SetU64(31, 2452280);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(compareMidLastAlt, ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        if (ctx->GetU64(2) == 0ul) { ctx->SetU64(4, ctx->GetU64(18)); }
                    }
                    pivotChosen:
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4)));
                    // Register 18 holds the depth minus one for the recursive call and the next
                    // loop pass.
                    ctx->SetS32(18, ctx->GetS32(22) + -1);
                    Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                    int swapped;
                    do
                    {
                        // The right pointer steps back before every scan; on the first pass this
                        // moves it from the end to the last element.
                        ctx->SetS32(17, ctx->GetS32(17) + -4);
                        // The left scan advances past elements the comparator places before the
                        // pivot.
                        while (true)
                        {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            uint compareLeft = ctx->GetU32(21);
                            ctx->SetU64(31, 2452324);
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            RuntimeDispatcher.CallIndirect(compareLeft, ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                        }
                        // skipReload is always 1, so the right scan is entered with register 4
                        // already pointing at the pivot copy.
                        int skipReload = 1;
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        if (skipReload != 0) goto compareRight;
                        scanRight:
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        compareRight:
                        uint compareRightFn = ctx->GetU32(21);
                        ctx->SetU64(31, 2452356);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(compareRightFn, ctx, ram);
                        // The right scan steps back while the pivot goes before the element.
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(17, ctx->GetS32(17) + -4);
                            goto scanRight;
                        }
                        // The address test is unsigned; once the left pointer is no longer below
                        // the right one, the left pointer marks the cut point.
                        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(17)) ? 1 : 0));
                        bool pointersCrossed = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(22, ctx->GetU64(18) + ctx->GetU64(0));
                        if (pointersCrossed) break;
                        // The two out-of-place words are swapped and the left pointer advances
                        // past the stored value.
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
                        Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                        Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                        swapped = 1;
                        ctx->SetS32(16, ctx->GetS32(16) + 4);
                    } while (swapped != 0);
                    // The recursive call sorts [cut, end) with depth minus one; because the callee
                    // restores registers 20 to 23, setting register 23 to the cut first makes the
                    // loop continue on [first, cut).
                    ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, 2452428);
                    ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00256A68(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(23) - ctx->GetS32(20));
                    ctx->SetS32(2, ctx->GetS32(4) >> 2);
                    // The loop stops once the left part holds 28 or fewer elements, or once the
                    // depth counter in register 22 is no longer positive.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 29) ? 1 : 0));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) break;
                    continuePartition = ctx->GetS64(22) > 0 ? 1 : 0;
                    ctx->SetS32(3, (int)(ctx->GetU32(4) >> 31));
                } while (continuePartition != 0);
            }
        }
        // The heap pass runs only when register 22 is exactly zero, whether the depth counter came
        // in at zero or ran down to zero in the loop.
        bool depthLeft = !(ctx->GetU64(22) == ctx->GetU64(0));
        // Register 16 is restored here because the path that skips the heap pass goes straight to
        // the final restores.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 144));
        if (!depthLeft)
        {
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 2452480);
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            // Called with first, end and the comparator; the loop below then repeatedly moves the
            // word at first to the end of the shrinking range.
            sub_002418B0(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(5) - ctx->GetS32(20));
            ctx->SetS32(2, ctx->GetS32(6) >> 2);
            // Fewer than two elements leaves nothing to move.
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 2) ? 1 : 0));
            bool tooFewElements = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 144));
            if (!tooFewElements)
            {
                bool continueHeap;
                do
                {
                    ctx->SetS32(2, ctx->GetS32(6) >> 2);
                    // -32768 + 32764 = -4, so register 19 receives the last element and the top
                    // word is written into that slot.
                    ctx->SetS32(4, ctx->GetS32(5) + -32768);
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20)));
                    ctx->SetS32(18, ctx->GetS32(2) + -1);
                    ctx->SetS32(19, (int)Read32(ctx, ram, ctx->GetU32(4) + 32764));
                    // The hole starts at index 0 and the child index at 2; the children of index i
                    // are 2i+1 and 2i+2, and register 18 is the new length.
                    ctx->SetS32(16, 2);
                    ctx->SetS32(22, ctx->GetS32(5) + -4);
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(18)) ? 1 : 0));
                    bool noChildren = ctx->GetU64(2) == ctx->GetU64(0);
                    Write32(ctx, ram, ctx->GetU32(4) + 32764, ctx->GetU32(3));
                    if (!noChildren)
                    {
                        bool moreChildren;
                        do
                        {
                            ctx->SetS32(4, (int)(ctx->GetU32(16) << 2));
                            ctx->SetS32(5, ctx->GetS32(4) + -4);
                            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                            uint compareChildren = ctx->GetU32(21);
                            ctx->SetU64(31, 2452572);
                            ctx->SetS32(5, ctx->GetS32(20) + ctx->GetS32(5));
                            // The comparator compares the right child with the left child; a
                            // nonzero result switches to the left child, so the hole follows the
                            // child that orders later.
                            RuntimeDispatcher.CallIndirect(compareChildren, ctx, ram);
                            ctx->SetS32(3, ctx->GetS32(16) + -1);
                            // The old hole's address is computed before register 17 moves to the
                            // child, and that address receives the child's value.
                            ctx->SetS32(5, (int)(ctx->GetU32(17) << 2));
                            if (ctx->GetU64(2) != 0ul) { ctx->SetU64(16, ctx->GetU64(3)); }
                            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(20));
                            ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
                            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(20));
                            // The next right child is 2*hole+2; for example, hole 3 gives child 8.
                            ctx->SetS32(3, (int)(ctx->GetU32(17) << 1));
                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(16, ctx->GetS32(3) + 2);
                            ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(18)) ? 1 : 0));
                            moreChildren = !(ctx->GetU64(2) == ctx->GetU64(0));
                            Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(4));
                        } while (moreChildren);
                    }
                    // When the child index equals the length, only a left child exists at index
                    // length-1, and it is moved up into the hole.
                    bool notLastChild = !(ctx->GetU64(16) == ctx->GetU64(18));
                    ctx->SetS32(2, ctx->GetS32(17) + -1);
                    if (!notLastChild)
                    {
                        ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
                        ctx->SetS32(3, (int)(ctx->GetU32(17) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(20));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(20));
                        // Adding 4294967292 to a 32-bit address wraps around, subtracting 4, which
                        // reads the word just before the child index.
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
                        ctx->SetS32(17, ctx->GetS32(16) + -1);
                        Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                        ctx->SetS32(2, ctx->GetS32(17) + -1);
                    }
                    // The saved last element is stored at sp+8 so the comparator can receive its
                    // address during the sift-up.
                    Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(19));
                    // skipSift is always 1, so the parent check runs before any move.
                    int skipSift = 1;
                    ctx->SetS32(18, ctx->GetS32(2) >> 1);
                    if (skipSift != 0) goto checkParent;
                    siftUp:
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(20));
                    ctx->SetS32(3, ctx->GetS32(17) + -1);
                    Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
                    ctx->SetS32(18, ctx->GetS32(3) >> 1);
                    checkParent:
                    bool atRoot = ctx->GetS64(17) <= 0;
                    ctx->SetS32(2, (int)(ctx->GetU32(18) << 2));
                    if (!atRoot)
                    {
                        ctx->SetS32(5, ctx->GetS32(29) + 8);
                        ctx->SetS32(16, ctx->GetS32(20) + ctx->GetS32(2));
                        uint compareParent = ctx->GetU32(21);
                        ctx->SetU64(31, 2452728);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(compareParent, ctx, ram);
                        // A nonzero result for (parent, value) moves the hole upward again.
                        bool parentLess = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (int)(ctx->GetU32(17) << 2));
                        if (parentLess) goto siftUp;
                    }
                    // The saved value is written into the final hole, and the range shrinks to end
                    // with the slot just filled, repeating while at least two elements remain.
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)(ctx->GetU32(17) << 2));
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 8));
                    ctx->SetS32(6, ctx->GetS32(5) - ctx->GetS32(20));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(20));
                    ctx->SetS32(3, ctx->GetS32(6) >> 2);
                    ctx->SetU64(3, (ulong)((ctx->GetS64(3) < 2) ? 1 : 0));
                    continueHeap = ctx->GetU64(3) == ctx->GetU64(0);
                    Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
                } while (continueHeap);
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 144));
            }
        }
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 1 in register 2 when the 32-bit words at register 4 and register 4 plus 4 are equal,
    /// and 0 otherwise; it makes no calls and uses no stack.
    /// </summary>
    public static unsafe void sub_00256D50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2452816u, ctx, ram)) return;
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4)));
        // Both words are sign-extended the same way, so the XOR is zero only when the 32-bit
        // values match, and an unsigned value below 1 means exactly zero.
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Has the same body as sub_00256D50: it returns 1 when the two adjacent words at register 4
    /// are equal.
    /// </summary>
    public static unsafe void sub_00256D68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2452840u, ctx, ram)) return;
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
