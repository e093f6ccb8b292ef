/*
 * Copies growable arrays held in guest memory. Each array is described by a header of three 32-bit
 * words: start at +0, end at +4 and capacity end at +8. sub_002420E0 works on an array of 28-byte
 * records, each holding its own header of 2-byte items at +12. When a value derived from the outer
 * header is below the requested count in r5, it allocates a new block, copies every record into it
 * and gives each record a fresh copy of its items. It then releases the old item blocks and the
 * old block and rewrites the header. sub_00242310 copies one 2-byte-item array into another,
 * reusing or replacing the destination block, and sub_00242308 enters it after moving the stack
 * pointer. Every routine saves the callee-saved registers it uses in a stack frame and restores
 * them before handing r31 to RuntimeDispatcher.OnReturn. r0 reads as zero, so "x + r0" is a plain
 * register copy.
 */
using Castaway.Core;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>0x002420E0</summary>
    public static unsafe void sub_002420E0(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true, the whole body is skipped, including the
        // frame setup.
        if (RuntimeDispatcher.CheckEntry(0x002420E0, ctx, ram)) return;
        // Opens a 160-byte frame that holds r16-r23, r30 and r31; the exit path reloads them from
        // the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // r3 is built in two steps, a sign-extended upper part and then a 16-bit OR, and is used
        // only as a multiplier in the test below.
        ctx->SetS32(3, -1227161600);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        ctx->SetU64(3, ctx->GetU64(3) | 28087ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(30));
        // r21 keeps the header pointer from r4 and r30 the requested record count from r5, because
        // r4 and r5 are overwritten as arguments to later calls.
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8)));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(17));
        // Entry test: (capacity end - start) times r3, keeping the low 32 bits as a multiply
        // leaves them in LO, then an arithmetic shift right by 2.
        long capacityProduct = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
        ctx->LO = (ulong)(int)capacityProduct; ctx->HI = (ulong)(int)(capacityProduct >> 32); ctx->SetS32(2, (int)capacityProduct);
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        // This is an unsigned compare with the requested count: r2 becomes 1 only when the derived
        // value is below it, and only then does the body run; otherwise the routine just restores
        // registers.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(30) ? 1 : 0));
        bool capacitySufficient = ctx->GetU64(2) == ctx->GetU64(0);
        // r16 is restored ahead of the branch because the skip path needs nothing more from it;
        // the body reuses r16 and restores it again before leaving.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        if (!capacitySufficient)
        {
            // r16 gets the old end word; a request of zero skips the allocation and leaves the new
            // block pointer r23 at zero.
            bool requestedZero = ctx->GetU64(30) == ctx->GetU64(0);
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4)));
            if (!requestedZero)
            {
                ctx->SetS32(4, 28);
                ctx->SetS32(5, 4980736);
                // The allocation size is count * 28 bytes. The multiply leaves it in LO, and it is
                // moved into r4 just before the call.
                long allocProduct = (long)ctx->GetS32(30) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)allocProduct; ctx->HI = (ulong)(int)(allocProduct >> 32);
                ctx->SetS32(8, 4980736);
                // r5 and r8 come from the same upper constant plus small offsets; r6 and r7 are
                // zero and r9 is 209.
                ctx->SetS32(5, ctx->GetS32(5) + -30096);
                ctx->SetS32(8, ctx->GetS32(8) + -30088);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->LO);
                // r31 is set to the return point before the call, as a jal would; the block that
                // sub_003C0748 returns in r2 is kept in r23.
                ctx->SetU64(31, 2367856ul); ctx->SetS32(9, 209); sub_003C0748(ctx, ram);
                ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // r22 is the old end and r19 the write cursor into the new block; with an empty old
            // range no record is copied.
            ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
            bool rangeEmpty = ctx->GetU64(17) == ctx->GetU64(22);
            ctx->SetU64(19, ctx->GetU64(23) + ctx->GetU64(0));
            if (!rangeEmpty)
            {
                bool atEnd;
                do
                {
                    // The record's first 8 bytes pass through r2 by unaligned left/right
                    // doubleword accesses, so neither address needs 8-byte alignment; the word at
                    // +8 goes through r3.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(19));
                    // r20 points at the source record's item header at +12 and r18 at the
                    // destination's. The item count is (end - start) >> 1; for example, start
                    // 0x1000 and end 0x100A give 5.
                    ctx->SetS32(20, ctx->GetS32(17) + 12);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(3));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                    ctx->SetS32(2, ctx->GetS32(2) >> 1);
                    bool innerEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(18, ctx->GetS32(19) + 12);
                    if (!innerEmpty)
                    {
                        // A non-empty item range gets its own block from sub_001249B0, called with
                        // r4 = destination record + 24, r5 = byte size (count << 1), r6 = 2 and r7
                        // = 0; the result becomes the item start r3.
                        ctx->SetS32(16, (int)(ctx->GetU32(2)) << 1);
                        ctx->SetS32(4, ctx->GetS32(19) + 24);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(6, 2);
                        ctx->SetU64(31, 2367956ul); ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_001249B0(ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    }
                    else
                    {
                        // An empty item range gets a zero start and a zero size, so all three
                        // destination words become zero.
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    // The destination item header gets start and end = r3 and capacity end = r3 +
                    // r16; r4 keeps r3 as the first argument of the call below.
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(2));
                    ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(3));
                    // Both cursors advance one 28-byte record here, while r20 and r18 still
                    // address the record just handled.
                    ctx->SetS32(17, ctx->GetS32(17) + 28);
                    ctx->SetS32(19, ctx->GetS32(19) + 28);
                    // r16 becomes the source item byte length and is passed in r6 to sub_00463750,
                    // with r5 = source item start and r4 = new item start.
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0)));
                    ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(5));
                    ctx->SetU64(31, 2368020ul); ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00463750(ctx, ram);
                    // The end word is r2, as sub_00463750 left it, plus the byte length. The
                    // equality test ends the loop only if the old range is a whole number of
                    // 28-byte steps.
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                    atEnd = ctx->GetU64(17) == ctx->GetU64(22);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));
                } while (!atEnd);
            }
            // Second pass: walks the old records from start to end in 28-byte steps to release
            // their item blocks; when start is not below end, nothing is visited.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0)));
            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(17) ? 1 : 0));
            bool noOldElements = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(5) + 12);
            if (!noOldElements)
            {
                bool moreElements;
                do
                {
                    // This inner walk steps r3 by 2 through the record's items up to the item end
                    // and touches no memory.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12)));
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(6) ? 1 : 0));
                    bool elementInnerEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(16, ctx->GetS32(5) + 28);
                    if (!elementInnerEmpty)
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 2);
                        while (true)
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(6) ? 1 : 0));
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            ctx->SetS32(3, ctx->GetS32(3) + 2);
                        }
                    }
                    // A non-null item start is passed in r4 to sub_003C0540; r5 is then reloaded
                    // from r16 because the next-record cursor must survive the call.
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)));
                    bool bufferNull = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!bufferNull)
                    {
                        ctx->SetU64(31, 2368124ul); sub_003C0540(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                    ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(17) ? 1 : 0));
                    moreElements = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(5) + 12);
                } while (moreElements);
            }
            // r16 is rebuilt to the same multiplier r3 held at entry, for the record-count product
            // after the old block is handled.
            ctx->SetS32(16, -1227161600);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0)));
            // The old block is passed to sub_003C0540 only when the start word is non-null.
            bool storageNull = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(16) | 28087ul);
            if (!storageNull)
            {
                ctx->SetU64(31, 2368164ul); sub_003C0540(ctx, ram);
            }
            // The old start and end are read before the header is overwritten; only their values
            // are used, not the released memory.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0)));
            ctx->SetS32(5, 28);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4)));
            // New capacity end = r23 + requested count * 28, and the new start is r23.
            long capacityBytes = (long)ctx->GetS32(30) * (long)ctx->GetS32(5);
            ctx->LO = (ulong)(int)capacityBytes; ctx->HI = (ulong)(int)(capacityBytes >> 32); ctx->SetS32(6, (int)(capacityBytes));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 0, ctx->GetU32(23));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            // New end = r23 + 28 times the same derived value as in the entry test, computed this
            // time from old end minus old start.
            long countProduct = (long)ctx->GetS32(2) * (long)ctx->GetS32(16);
            ctx->LO = (ulong)(int)countProduct; ctx->HI = (ulong)(int)(countProduct >> 32); ctx->SetS32(2, (int)(countProduct));
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(23));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8, ctx->GetU32(4));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            long usedBytes = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
            ctx->LO = (ulong)(int)usedBytes; ctx->HI = (ulong)(int)(usedBytes >> 32); ctx->SetS32(3, (int)(usedBytes));
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(23));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4, ctx->GetU32(2));
            // r16 is restored again, since the body used it as scratch.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        }
        // Common exit: reload the saved registers, drop the 160-byte frame and pass r31 to
        // RuntimeDispatcher.OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>0x00242308</summary>
    public static unsafe void sub_00242308(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00242308, ctx, ram)) return;
        // Adds 96 to r29 and continues in sub_00242310 without changing r31, so that routine's
        // return goes to r31 as it was on entry here, with the frame placed 96 bytes higher.
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        sub_00242310(ctx, ram);
    }

    /// <summary>0x00242310</summary>
    public static unsafe void sub_00242310(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00242310, ctx, ram)) return;
        // Opens a 128-byte frame that saves r16-r22 and r31.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        // r16 keeps the destination header from r4 and r18 the source header from r5; when both
        // are the same pointer, nothing is copied.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));
        bool sameVector = ctx->GetU64(18) == ctx->GetU64(16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        if (!sameVector)
        {
            // r19 is the source byte length and r17 its item count (bytes >> 1); r2 becomes the
            // destination's room in items, (capacity end - start) >> 1.
            ctx->SetS32(22, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
            ctx->SetS32(20, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0)));
            ctx->SetS32(19, ctx->GetS32(22) - ctx->GetS32(20));
            ctx->SetS32(17, ctx->GetS32(19) >> 1);
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            // This compare is unsigned: if the room is below the source count, the destination
            // gets a new block; otherwise its current block is reused.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(17) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Reuse path: r6 is the destination's current byte length and r2 its item count;
                // r5 = source start for the copy calls.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                ctx->SetS32(6, ctx->GetS32(3) - ctx->GetS32(4));
                ctx->SetS32(2, ctx->GetS32(6) >> 1);
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(17) ? 1 : 0));
                bool fitsInSize = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                if (!fitsInSize)
                {
                    // The destination is shorter than the source, so the first sub_00463750 call
                    // gets r4 = destination start, r5 = source start and r6 = the destination's
                    // current byte length.
                    ctx->SetU64(31, 2368544ul);
                    ctx->SetS32(21, (int)(ctx->GetU32(17)) << 1);
                    sub_00463750(ctx, ram);
                    // The second call gets r4 = destination end, r5 = source start plus the
                    // destination's length and r6 = source end minus that point. Example: with a
                    // 6-byte destination and a 10-byte source at 0x2000, r5 = 0x2006 and r6 = 4.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0)));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0)));
                    ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(3));
                    ctx->SetU64(31, 2368580ul); ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(5));
                    sub_00463750(ctx, ram);
                }
                else
                {
                    // The destination is already at least as long, so a single sub_00463750 call
                    // gets r4 = destination start, r5 = source start and r6 = the source byte
                    // length.
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 2368600ul); ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_00463750(ctx, ram);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                    // r6 = r2 as the call left it, plus the source length; the loop steps it by 2
                    // up to the old destination end without touching memory.
                    ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(19));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(6) < ctx->GetU64(3) ? 1 : 0));
                    bool noTail = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(21, (int)(ctx->GetU32(17)) << 1);
                    if (!noTail)
                    {
                        ctx->SetS32(6, ctx->GetS32(6) + 2);
                        while (true)
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(6) < ctx->GetU64(3) ? 1 : 0));
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            ctx->SetS32(6, ctx->GetS32(6) + 2);
                        }
                    }
                }
            }
            else
            {
                // Growth path: a non-zero count gets a block from sub_001249B0 with r4 = header +
                // 12, r5 = byte size, r6 = 2 and r7 = 0. r17 becomes the new start and r21 the
                // byte size, and both stay zero for an empty source.
                bool countZero = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(ctx->GetU32(17)) << 1);
                if (!countZero)
                {
                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(6, 2);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 2368396ul); ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_001249B0(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // The source bytes go to sub_00463750 with r4 = new start, r5 = source start and
                // r6 = source byte length.
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2368428ul);
                ctx->SetS32(6, ctx->GetS32(22) - ctx->GetS32(5));
                sub_00463750(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0)));
                // The old items are walked in 2-byte steps with no work done, and both arms reload
                // the old start for the release test.
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0)));
                }
                else
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 2);
                    while (true)
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(3, ctx->GetS32(3) + 2);
                    }
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0)));
                }
                // A non-null old start is passed to sub_003C0540. The new capacity end r17 + r21
                // is computed again after the call because r2 does not survive it.
                bool oldBufferNull = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(21));
                if (!oldBufferNull)
                {
                    ctx->SetU64(31, 2368500ul); sub_003C0540(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(21));
                }
                // Start and capacity end now describe the new block; the end word is set in the
                // common tail.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
            }
            // Common tail: end = start + source byte length, so on every copying path the
            // destination ends with the source's item count.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
        }
        // Returns the destination header pointer in r2, also when source and destination are the
        // same.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
