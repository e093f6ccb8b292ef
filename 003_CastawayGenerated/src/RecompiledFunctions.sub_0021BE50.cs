/*
 * Tears down the object whose address arrives in register 4 and is kept in register 18, working on
 * emulated registers in ctx and emulated memory in ram. It first walks every node of a 256-bucket
 * chained table at offset 84. Each node is unlinked from the bucket picked by sub_001D9E90 and
 * handed to sub_0021C338, and then all bucket heads are zeroed. Next it disposes, through helper
 * calls and function tables reached from the objects, of the values at offsets 1108, 80, 1736 and
 * 1740 and of each non-null word in the array bounded at 1652 and 1656, then shrinks that array.
 * Finally it calls an entry on each node of a list whose head is read through a fixed base, then
 * restores the saved registers and the 480-byte frame.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments travel in registers 4, 5 and 6 and results come back in register 2. Register 29
    /// serves as the stack pointer and register 31 as the return address. Register 0 is used
    /// throughout as the constant zero, so "x + reg0" is a plain register copy.
    /// </summary>
    public static unsafe void sub_0021BE50(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the method returns before the frame is built, so none of
        // the code below runs.
        if (RuntimeDispatcher.CheckEntry(0x0021BE50u, ctx, ram)) return;
        // The 480-byte frame keeps saved registers at 352..479 and the iterators and buffers below
        // that; the epilogue must restore from exactly these offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -480);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 432u, ctx->GetVec(18));
        // Register 18 keeps the object address across every call, because registers 16 to 22 are
        // saved here and restored at the end.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 464u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 448u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetU64(31));
        // Before each call register 31 gets the return address the callee is expected to use.
        ctx->SetU64(31, 2211456ul);
        // Register 22 is a fixed base, read later at offset 9384 for the list walked at the end.
        ctx->SetS32(22, 4784128);
        sub_001E1328(ctx, ram);
        // Register 4 gets bucket 0's head and register 3 the bucket array address; bucket words
        // are 4 bytes each.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84u));
        ctx->SetS32(3, ctx->GetS32(18) + 84);
        // An iterator is three words: array, index, node. The one built at sp+32 is {array, 256,
        // 0} and is copied to sp+16..24 as the end marker the main loop compares against.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
        ctx->SetS32(2, 256);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
        // This left/right pair moves the 8 bytes at sp+32..39 (array and index) into register 2 in
        // one step; the node word travels separately through register 5.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(5));
        // sp+48 is the begin iterator, starting with index 0 and node 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(0));
        bool firstIsZero = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
        // If bucket 0 is non-empty, begin points at its head with index 0 and no scan is needed.
        if (!firstIsZero)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(4));
            goto L0021BF00;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
        // Scans buckets 1, 2, and so on for the first non-empty one. For example, if only bucket 3
        // has nodes, the scan reads buckets 1, 2 and 3 and stops with index 3 and node set to
        // bucket 3's head. If it reaches 256 the node stays 0, so begin equals the end marker and
        // the main loop runs zero times.
        while (true)
        {
            ctx->SetS32(3, ctx->GetS32(2) + 1);
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 256L ? 1 : 0));
            bool indexDone = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(3));
            if (indexDone) goto L0021BF00;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            if (ctx->GetU64(2) != ctx->GetU64(0)) break;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(2));
    L0021BF00:
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 39u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 32u);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(7));
        // These registers hold the bucket array and three more addresses inside the object, so
        // they survive the calls below.
        ctx->SetS32(17, ctx->GetS32(18) + 84);
        ctx->SetS32(19, ctx->GetS32(18) + 1112);
        ctx->SetS32(21, ctx->GetS32(18) + 1380);
        ctx->SetS32(20, ctx->GetS32(18) + 1652);
        goto L0021BFB0;
    // Advances the current iterator past the node in register 16 before that node is unlinked and
    // passed on. Links live at node offset 212, so the successor is known before sub_0021C338
    // runs.
    L0021BF44:
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 212u));
            bool hasNext = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
            // When the node's chain ends, the index is bumped so the bucket scan starts at the
            // next bucket.
            if (!hasNext)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            // A successor in the same chain becomes the current node without scanning.
            if (ctx->GetU64(2) != ctx->GetU64(0)) goto L_Release;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        goto L_SlotCheck;
    L_SlotNext:
        ctx->SetS32(3, ctx->GetS32(2) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(3));
    // Scans from the stored index for a non-empty bucket. Reaching 256 leaves the node word as
    // written above, 0 if the chain ended.
    L_SlotCheck:
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 256L ? 1 : 0));
        bool slotsDone = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        if (!slotsDone)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                goto L_SlotNext;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(2));
        }
    // Picks the node's bucket from the low byte of sub_001D9E90's result. For example, a result of
    // 300 gives 300 & 255 = 44, so the head word is 176 bytes into the array.
    L_Release:
        ctx->SetU64(31, 2211772ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001D9E90(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(2) & 255ul);
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // If the node is the head, the head takes the node's link.
        if (ctx->GetU64(16) == ctx->GetU64(3))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 212u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            goto L_Unlinked;
        }
        // With an empty bucket the node is not found there, but it is still passed to sub_0021C338
        // without any link change.
        bool chainEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        if (chainEmpty) goto L_Notify;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 212u));
        goto L_ChainCheck;
    // Walks the chain with register 3 as predecessor. On a match, the predecessor's link takes the
    // node's link; if the chain ends first, nothing is written.
    L_ChainNext:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 212u));
    L_ChainCheck:
        bool chainEnd = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        if (chainEnd) goto L_Notify;
        if (ctx->GetU64(2) != ctx->GetU64(16))
        {
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_ChainNext;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 212u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 212u, ctx->GetU32(2));
    L_Unlinked:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    // Calls sub_0021C338 with the object and the node.
    L_Notify:
        ctx->SetU64(31, 2211876ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0021C338(ctx, ram);
    // Compares the current iterator with the end marker, index first, then node, then array.
    // Register 2 ends as 1 when they differ, which keeps the loop going. For example, index 256,
    // node 0 and the same array give register 4 = 1 and register 2 = 0, so the loop exits.
    L0021BFB0:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        bool countDiffers = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!countDiffers)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            bool nextDiffers = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetU64(4) ^ 1ul);
            if (nextDiffers) goto L_LoopTest;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) < 1ul ? 1 : 0));
        }
        ctx->SetU64(2, ctx->GetU64(4) ^ 1ul);
    L_LoopTest:
        bool keepGoing = ctx->GetU64(2) != ctx->GetU64(0);
        // The current node is loaded on both paths so the advance step sees it.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        if (keepGoing) goto L0021BF44;
        // Handles the object at offset 1108 only when it is non-null; every path that does act on
        // it zeroes the field.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1108u));
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1108u, ctx->GetU32(0));
            }
            else
            {
                // sub_002623D0 is called with the object at offset 80 and this one; a zero result
                // skips all calls on it.
                ctx->SetU64(31, 2211968ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002623D0(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1108u, ctx->GetU32(0));
                }
                else
                {
                    // The word at offset 12 of the object points to a table whose entries each
                    // hold a signed 16-bit adjustment and a function address. The adjustment is
                    // added to the object address to form the first argument. Entries at 96/100,
                    // 64/68 and 8/12 are used here.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u));
                    var checkTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 2211996ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(checkTarget, ctx, ram);
                    // The 64/68 entry is called only when the 96/100 entry returns non-zero.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
                        var stopTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 2212024ul);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(stopTarget, ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    }
                    // The 8/12 entry is always called, with 3 as second argument, before the field
                    // is cleared.
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    var releaseTarget = ctx->GetU32(3);
                    ctx->SetU64(31, 2212048ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(releaseTarget, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1108u, ctx->GetU32(0));
                }
            }
        }
        ctx->SetU64(31, 2212060ul);
        // sub_00262BD0 is called on the addresses at object offsets 1112 and 1380.
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00262BD0(ctx, ram);
        ctx->SetU64(31, 2212068ul);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_00262BD0(ctx, ram);
        // Zeroes all 256 bucket heads; the inner walk follows links at 212 without writing.
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        bool moreSlots;
        do
        {
            ctx->SetS32(4, ctx->GetS32(3) + 1);
            ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212u));
                while (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212u));
                }
            }
            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 256L ? 1 : 0));
            moreSlots = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        } while (moreSlots);
        // The values at 1736 and 1740 are each passed to sub_004525B8 and then zeroed, so a null
        // value is skipped.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1736u));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 2212172ul);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1736u, ctx->GetU32(0));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1740u));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 2212196ul);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1740u, ctx->GetU32(0));
        }
        // With no object at offset 80, control goes straight to the array at 1652.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1652u));
        }
        else
        {
            // A non-zero word at offset 20 of that object gates the element walk.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            ctx->SetS32(16, ctx->GetS32(29) + 336);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 2212232ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // The helper calls set up an iterator word at sp+336 from the word at the object's
                // offset 8, using sp+0 and sp+340 as scratch.
                sub_00257098(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));
                ctx->SetS32(17, ctx->GetS32(29) + 340);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2212252ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                sub_002570A8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2212264ul);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_002570B8(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 340u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetU32(3));
                ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(29) + 344);
                goto L_IterCompare;
            // sub_002570F8 on the iterator yields a record whose word at offset 8 is an object.
            // sub_00262B80 is called with sp+64, sp+72 and 260, and that object's 88/92 table
            // entry is then called with sp+64 as second argument. sub_002570C8 then steps the
            // iterator.
            L_IterBody:
                ctx->SetU64(31, 2212296ul);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_002570F8(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(29) + 64);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(5, ctx->GetS32(29) + 72);
                ctx->SetU64(31, 2212316ul);
                ctx->SetS32(6, 260);
                sub_00262B80(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                ctx->SetS32(5, ctx->GetS32(29) + 64);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 88u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 92u));
                var entryTarget = ctx->GetU32(2);
                ctx->SetU64(31, 2212340ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(entryTarget, ctx, ram);
                ctx->SetU64(31, 2212348ul);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_002570C8(ctx, ram);
            // The end value at sp+344 is rebuilt from the object's offset 4 before each
            // comparison, so it is re-read after every entry call.
            L_IterCompare:
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2212364ul);
                ctx->SetS32(5, ctx->GetS32(5) + 4);
                sub_002570A8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2212376ul);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_002570B8(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 344u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 336u));
                if (ctx->GetU64(2) != ctx->GetU64(3)) goto L_IterBody;
            }
            // The object at offset 80 is passed to sub_00257030 with its own word at offset 12,
            // then to sub_003C0480, and then the field is cleared.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 80u, ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                ctx->SetU64(31, 2212416ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00257030(ctx, ram);
                ctx->SetU64(31, 2212424ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 80u, ctx->GetU32(0));
            }
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1652u));
        }
        // Offsets 1652 and 1656 hold begin and end of an array of 4-byte words. The end is re-read
        // on each step, and each non-null word is passed to sub_001D8958 with 3.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        if (ctx->GetU64(16) != ctx->GetU64(2))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 2212464ul);
                    ctx->SetS32(5, 3);
                    sub_001D8958(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                if (ctx->GetU64(16) == ctx->GetU64(2)) break;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1652u));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2212504ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_00463750 receives begin, the end read above, and 0.
        sub_00463750(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            bool belowEnd;
            do
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                belowEnd = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (belowEnd);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        // The new end is the current end minus the byte length measured before the call. For
        // example, begin 4096 and end 4112 give 16, so an unchanged end becomes 4096 and the array
        // is left empty.
        ctx->SetS32(3, ctx->GetS32(16) - ctx->GetS32(17));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 9384u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(2));
        bool noListeners = ctx->GetU64(7) == ctx->GetU64(0);
        // The word at offset 76 is cleared whether or not the list below exists.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 76u, ctx->GetU32(0));
        if (!noListeners)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12u));
            // For each list node, the table at word 12 supplies the 16/20 entry, called with the
            // adjusted node, 137 and 0. The next node, at word 0, is read before the call, and the
            // walk stops on null.
            while (true)
            {
                ctx->SetS32(5, 137);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                var listenerTarget = ctx->GetU32(2);
                ctx->SetU64(31, 2212612ul);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(listenerTarget, ctx, ram);
                ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                if (ctx->GetU64(7) == ctx->GetU64(0)) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12u));
            }
        }
        // Restores registers 16 to 22 and 31 from the slots used at entry, pops the frame, and
        // returns through OnReturn with register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 448u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 432u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetS32(29, ctx->GetS32(29) + 480);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
