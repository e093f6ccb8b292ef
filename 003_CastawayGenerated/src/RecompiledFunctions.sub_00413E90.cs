/*
 * Sorts, in place, a range of 12-byte records held in emulated memory, using a comparison routine
 * that is called through the dispatcher. The range runs from r4 (first record) up to r5 (one past
 * the last), r6 is a depth budget and r7 is the comparator's address. The comparator receives two
 * record addresses in r4 and r5, and the code treats a nonzero result in r2 as the first record
 * ordering ahead of the second. While the range is large and budget remains, it picks a
 * median-of-three pivot, partitions around it, recurses on the upper part and loops on the lower
 * part. When the budget runs out, it passes the range to sub_0040EA20 and then repeatedly moves
 * the front record to the end and sifts a displaced record back through a binary heap laid out in
 * the range.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// ctx holds the register file, including LO and HI, and ram is the emulated memory that every
    /// record access goes through; all working state lives in ctx registers or in the 336-byte
    /// stack frame.
    /// </summary>
    public static unsafe void sub_00413E90(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true the body is skipped entirely, so no frame
        // is built and no register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x413E90, ctx, ram)) return;
        // Reserves a 336-byte frame below r29: offsets 0–11 hold the pivot copy, 32–43 a swap
        // temporary, 112–171 the fallback's staging copies, and 176–335 the saved registers; the
        // tail releases the same amount.
        ctx->SetS32(29, ctx->GetS32(29) + -336);
        // r2 is assembled in two steps, the upper half here and the lower half by the OR two
        // statements below; the full value serves only as the multiplier that turns the byte span
        // into a record count.
        ctx->SetS32(2, -1431699456);
        // r16–r23 and r30 are saved as full 128-bit values and r31 as 64 bits, interleaved with
        // the setup; the body overwrites all of them and the tail reloads each one, so any new
        // register use needs a matching slot.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(19));
        ctx->SetU64(2, ctx->GetU64(2) | 43691ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(20));
        // r19 becomes the working end and r20 the fixed start; adding r0 is a plain copy because
        // r0 always reads as zero.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(18));
        // r3 is the span in bytes between end and start; with 12-byte records, 30 records span 360
        // bytes.
        ctx->SetS32(3, ctx->GetS32(19) - ctx->GetS32(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(21));
        {
            // Only the low 32 bits of the 64-bit product are kept: LO gets that low word, HI gets
            // the upper word, and r2 receives the same low word.
            long __products = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)__products;
            ctx->HI = (ulong)(int)(__products >> 32);
            ctx->SetS32(2, (int)__products);
        }
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(23));
        // After the shift r2 holds the record count; the comparison turns it into 1 when fewer
        // than 29 records are present, and branch is taken from that flag.
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(30));
        ctx->SetU64(2, (ctx->GetS64(2) < 29L ? 1UL : 0UL));
        bool branch = !(ctx->GetU64(2) == ctx->GetU64(0));
        // r31 is saved at offset 176 because the comparator calls and the recursive call below
        // overwrite it.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU64(31));
        // The partition loop is entered only for 29 or more records and a positive signed depth
        // budget in r18; otherwise control goes straight to the budget check after the loop.
        if (!branch && ctx->GetS64(18) > 0L)
        {
            // r22 keeps the count multiplier for the whole loop, because r2 is overwritten by
            // every comparator result; the product is formed ahead so each pass starts with it in
            // r2.
            ctx->SetS32(22, -1431699456);
            ctx->SetU64(22, ctx->GetU64(22) | 43691ul);
            {
                long __products = (long)ctx->GetS32(3) * (long)ctx->GetS32(22);
                ctx->LO = (ulong)(int)__products;
                ctx->HI = (ulong)(int)(__products >> 32);
                ctx->SetS32(2, (int)__products);
            }
            bool ___cond;
            do
            {
                // Median-of-three setup: r17 points at the last record (end minus 12) and r4 at
                // the first.
                ctx->SetS32(5, 12);
                ctx->SetS32(17, ctx->GetS32(19) + -12);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                // Halves the record count, rounding toward zero: the sign bit of the raw product
                // is added back after the shift by 2, then the sum is shifted by 1, so 30 records
                // give middle index 15.
                ctx->SetS32(3, unchecked((int)ctx->GetU32(2) >>> 31));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 1);
                {
                    // r16 = first + index*12, the middle record; with first at 4096 and index 15
                    // it is 4276.
                    long __products = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
                    ctx->LO = (ulong)(int)__products;
                    ctx->HI = (ulong)(int)(__products >> 32);
                    ctx->SetS32(3, (int)__products);
                }
                ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(20));
                // Each comparator call loads its target from r21, puts the return link in r31 and
                // the two record addresses in r4 and r5, and reads the answer from r2; this one
                // compares the first record with the middle one.
                var fnAddr_4275920 = ctx->GetU32(21);
                ctx->SetU64(31, 4276012);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(fnAddr_4275920, ctx, ram);
                // r4 is reset to the first record before branching because both arms use it,
                // either as the default pick or as the next left operand.
                bool label_4276036 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                // First ahead of middle: compare middle with last, and if middle is ahead of last
                // the middle is the median.
                if (!(label_4276036))
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    var fnAddr_4275948 = ctx->GetU32(21);
                    ctx->SetU64(31, 4276032);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(fnAddr_4275948, ctx, ram);
                    bool label_4275952 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    if (!(label_4275952))
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                    else
                    {
                        // Middle not ahead of last: compare first with last, then pick last when
                        // first is ahead of it, otherwise first.
                        var fnAddr_4275968 = ctx->GetU32(21);
                        ctx->SetU64(31, 4276056);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(fnAddr_4275968, ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        if (ctx->GetU64(2) == 0U)
                        {
                            ctx->SetU64(4, ctx->GetU64(20));
                        }
                    }
                }
                else
                {
                    // First not ahead of middle: compare first with last; if first is ahead of
                    // last, first is the median and r4 already holds it.
                    var fnAddr_4275860 = ctx->GetU32(21);
                    ctx->SetU64(31, 4276076);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(fnAddr_4275860, ctx, ram);
                    bool label_4275880 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    // First ahead of neither: compare middle with last, then pick last when middle
                    // is ahead of it, otherwise middle.
                    if (label_4275880)
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        var fnAddr_4275916 = ctx->GetU32(21);
                        ctx->SetU64(31, 4276096);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(fnAddr_4275916, ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        if (ctx->GetU64(2) == 0U)
                        {
                            ctx->SetU64(4, ctx->GetU64(16));
                        }
                    }
                }
                // The chosen record is copied to frame offsets 0–11 (8 bytes through the
                // left/right unaligned pair, then 4 more), so swaps during partitioning cannot
                // move the value being compared against.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(4));
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29));
                // One unit of depth budget is spent per partition; the reduced value is what the
                // recursive call receives and what later selects the fallback.
                ctx->SetS32(18, ctx->GetS32(18) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(6));
                // r17 scans upward from the first record and r16 downward from the end; the
                // decrement at the top of each round puts r16 on a record.
                ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                {
                    do
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + -12);
                        // Advances r17 while its record compares ahead of the pivot copy; there is
                        // no bounds test, so it stops only at a record the comparator does not
                        // place ahead of the pivot.
                        while (true)
                        {
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            var fnAddr_4275832 = ctx->GetU32(21);
                            ctx->SetU64(31, 4276164);
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            RuntimeDispatcher.CallIndirect(fnAddr_4275832, ctx, ram);
                            if ((ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                break;
                            }
                            ctx->SetS32(17, ctx->GetS32(17) + 12);
                        }
                        // Moves r16 down while the pivot compares ahead of its record; r4 is
                        // reloaded with the pivot address each round because argument registers
                        // are not kept across calls.
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        while (true)
                        {
                            var fnAddr_4275924 = ctx->GetU32(21);
                            ctx->SetU64(31, 4276196);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            RuntimeDispatcher.CallIndirect(fnAddr_4275924, ctx, ram);
                            bool label_4276176 = ctx->GetU64(2) == ctx->GetU64(0);
                            if (label_4276176)
                            {
                                break;
                            }
                            ctx->SetS32(16, ctx->GetS32(16) + -12);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        }
                        // When the scans meet or cross (r17 not below r16 as unsigned addresses),
                        // partitioning ends with r17 as the split; r5 is loaded with the end
                        // beforehand so it is ready as the recursive call's second argument.
                        ctx->SetU64(2, (ctx->GetU64(17) < ctx->GetU64(16) ? 1UL : 0UL));
                        bool label_4276244 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        if (label_4276244)
                        {
                            break;
                        }
                        // Swaps the two 12-byte records through the frame temporary at offsets
                        // 32–43, then steps r17 past the swapped slot; r16 steps down at the top
                        // of the next round.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(17) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(17));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 39);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 32);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(2));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16));
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(17));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(6));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 39);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 32);
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(16) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
                        ctx->SetS32(17, ctx->GetS32(17) + 12);
                    } while (true);
                }
                // Recurses on the upper part, from the split to the end, with the reduced budget
                // and the same comparator; the callee restores r16–r23 and r30 from its own frame,
                // so this level's r17, r18 and r20–r22 survive the call.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 4276316);
                ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                sub_00413E90(ctx, ram);
                // The lower part, from first to the split, becomes the new range; its count is
                // recomputed and the loop leaves once it drops below 29 records, before the budget
                // is tested.
                ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(19) - ctx->GetS32(20));
                {
                    long __products = (long)ctx->GetS32(3) * (long)ctx->GetS32(22);
                    ctx->LO = (ulong)(int)__products;
                    ctx->HI = (ulong)(int)(__products >> 32);
                    ctx->SetS32(2, (int)__products);
                }
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(2, (ctx->GetS64(2) < 29L ? 1UL : 0UL));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    break;
                }
                // Otherwise another pass needs budget left; the product for the next pass is
                // prepared in r2 either way.
                ___cond = ctx->GetS64(18) > 0L;
                {
                    long __products = (long)ctx->GetS32(3) * (long)ctx->GetS32(22);
                    ctx->LO = (ulong)(int)__products;
                    ctx->HI = (ulong)(int)(__products >> 32);
                    ctx->SetS32(2, (int)__products);
                }
            } while (___cond);
        }
        // r18 is zero only when the budget ran out, either on entry or after the last partition;
        // any other value, including an exit on a small range, skips the fallback and returns
        // without further reordering.
        bool branch_4276396 = !(ctx->GetU64(18) == ctx->GetU64(0));
        // r16 is restored here because the skip path goes straight to the remaining restores; the
        // fallback path uses r16 again and reloads it afterwards.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        if (!branch_4276396)
        {
            // sub_0040EA20 receives first, end and comparator in r4–r6 and works on the same range
            // before the extraction loop below.
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 4276376);
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            sub_0040EA20(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(2, -1431699456);
            // Recounts the records from the end in r5; with fewer than 2 there is nothing to
            // extract.
            ctx->SetS32(4, ctx->GetS32(5) - ctx->GetS32(20));
            ctx->SetU64(2, ctx->GetU64(2) | 43691ul);
            {
                long __products = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)__products;
                ctx->HI = (ulong)(int)(__products >> 32);
                ctx->SetS32(2, (int)__products);
            }
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetU64(2, (ctx->GetS64(2) < 2L ? 1UL : 0UL));
            bool branch_4276380 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
            if (!branch_4276380)
            {
                // r30 holds the 12-byte stride for index-to-address products, r22 holds the count
                // multiplier, and r3 carries the unshifted count product into the loop.
                ctx->SetS32(22, -1431699456);
                ctx->SetS32(30, 12);
                ctx->SetU64(22, ctx->GetU64(22) | 43691ul);
                {
                    long __products = (long)ctx->GetS32(4) * (long)ctx->GetS32(22);
                    ctx->LO = (ulong)(int)__products;
                    ctx->HI = (ulong)(int)(__products >> 32);
                    ctx->SetS32(3, (int)__products);
                }
                bool ___cond_2;
                do
                {
                    // Each round takes the range's last record out to frame offset 112, moves the
                    // first record into that last slot, and keeps the displaced value at offset
                    // 128 for reinsertion.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 4294967291);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(5) + 4294967284);
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294967292u)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 119);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 112);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(7));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(20) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(20));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 4294967291);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 4294967284);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294967292u, ctx->GetU32(4));
                    ctx->SetS32(16, 2);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 119);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 112);
                    ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 135);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 128);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(9));
                    // r23 is the new end, one record shorter; r18 becomes the count minus one, the
                    // records still forming the heap, and r17, the hole, starts at index 0 with
                    // r16 at its right child, index 2.
                    ctx->SetS32(23, ctx->GetS32(5) + -12);
                    ctx->SetS32(3, ctx->GetS32(3) >> 2);
                    ctx->SetS32(18, ctx->GetS32(3) + -1);
                    // Sifting runs only when index 2 lies inside the heap (2 < r18), so it is
                    // skipped for a heap of two records or fewer.
                    ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(18) ? 1UL : 0UL));
                    bool branch_4276308 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!(branch_4276308))
                    {
                        ctx->SetS32(19, 12);
                        bool ___cond_4;
                        do
                        {
                            {
                                // Addresses the right child at index r16 and the left child at
                                // r16−1 and compares right against left; a nonzero answer makes
                                // the left child the one to move up. Hole 0 has children 1 and 2,
                                // hole 3 has 7 and 8.
                                long __products = (long)ctx->GetS32(16) * (long)ctx->GetS32(19);
                                ctx->LO = (ulong)(int)__products;
                                ctx->HI = (ulong)(int)(__products >> 32);
                                ctx->SetS32(4, (int)__products);
                            }
                            ctx->SetS32(5, ctx->GetS32(4) + -12);
                            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                            var fnAddr_4275900 = ctx->GetU32(21);
                            ctx->SetU64(31, 4276556);
                            ctx->SetS32(5, ctx->GetS32(20) + ctx->GetS32(5));
                            RuntimeDispatcher.CallIndirect(fnAddr_4275900, ctx, ram);
                            ctx->SetS32(3, ctx->GetS32(16) + -1);
                            {
                                long __products = (long)ctx->GetS32(17) * (long)ctx->GetS32(19);
                                ctx->LO = (ulong)(int)__products;
                                ctx->HI = (ulong)(int)(__products >> 32);
                                ctx->SetS32(4, (int)__products);
                            }
                            bool branch_4276320 = ctx->GetU64(2) == ctx->GetU64(0);
                            // r16 now names the chosen child; it is copied into the old hole,
                            // whose address comes from the previous r17, and then becomes the new
                            // hole.
                            if (!(branch_4276320))
                            {
                                ctx->SetU64(16, ctx->GetU64(3));
                            }
                            {
                                long __products = (long)ctx->GetS32(16) * (long)ctx->GetS32(19);
                                ctx->LO = (ulong)(int)__products;
                                ctx->HI = (ulong)(int)(__products >> 32);
                                ctx->SetS32(2, (int)__products);
                            }
                            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(5, ctx->GetS32(4) + ctx->GetS32(20));
                            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(20));
                            // The next right child is 2*hole+2, and sifting continues while it is
                            // below r18; with r18 = 9 and hole 3, the next right child is 8, still
                            // inside.
                            ctx->SetS32(2, unchecked((int)ctx->GetU32(17) << 1));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 7);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(4));
                            ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 7);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(5));
                            ctx->SetS32(16, ctx->GetS32(2) + 2);
                            ctx->SetU64(3, (ctx->GetS64(16) < ctx->GetS64(18) ? 1UL : 0UL));
                            ___cond_4 = !(ctx->GetU64(3) == ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(7));
                        } while (___cond_4);
                    }
                    // When the right child index equals r18 exactly, the hole has a lone left
                    // child at r18−1; that child moves up and becomes the hole. Otherwise the hole
                    // stays where sifting stopped.
                    if (!(ctx->GetU64(16) == ctx->GetU64(18)))
                    {
                        ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                    }
                    else
                    {
                        {
                            long __products = (long)ctx->GetS32(17) * (long)ctx->GetS32(30);
                            ctx->LO = (ulong)(int)__products;
                            ctx->HI = (ulong)(int)(__products >> 32);
                            ctx->SetS32(2, (int)__products);
                        }
                        {
                            long __products = (long)ctx->GetS32(16) * (long)ctx->GetS32(30);
                            ctx->LO = (ulong)(int)__products;
                            ctx->HI = (ulong)(int)(__products >> 32);
                            ctx->SetS32(4, (int)__products);
                        }
                        ctx->SetS32(17, ctx->GetS32(16) + -1);
                        ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(20));
                        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(20));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 4294967291);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 4294967284);
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(6));
                        ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                    }
                    // The displaced value is copied to offset 160, and that address is passed as
                    // the comparator's second argument during the climb below.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 135);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 128);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 167);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 160);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetU32(2));
                    // Climbs from the hole toward index 0, where each parent is (hole−1)>>1: hole
                    // 8 has parent 3, and hole 3 has parent 1.
                    ctx->SetS32(2, ctx->GetS32(16) + -1);
                    while (true)
                    {
                        bool label_4276540 = ctx->GetS64(16) <= 0L;
                        // r18 is computed before the exit test, so it is overwritten even on the
                        // final round; the heap length is not needed past this point.
                        ctx->SetS32(18, ctx->GetS32(2) >> 1);
                        if (label_4276540)
                        {
                            break;
                        }
                        ctx->SetS32(19, 12);
                        ctx->SetS32(5, ctx->GetS32(29) + 160);
                        {
                            long __products = (long)ctx->GetS32(18) * (long)ctx->GetS32(19);
                            ctx->LO = (ulong)(int)__products;
                            ctx->HI = (ulong)(int)(__products >> 32);
                            ctx->SetS32(2, (int)__products);
                        }
                        ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(20));
                        var fnAddr_4275852 = ctx->GetU32(21);
                        ctx->SetU64(31, 4276780);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // The parent record is compared against the displaced value; a zero answer
                        // stops the climb with the hole in place.
                        RuntimeDispatcher.CallIndirect(fnAddr_4275852, ctx, ram);
                        bool branch_4276544 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        {
                            long __products = (long)ctx->GetS32(16) * (long)ctx->GetS32(19);
                            ctx->LO = (ulong)(int)__products;
                            ctx->HI = (ulong)(int)(__products >> 32);
                            ctx->SetS32(2, (int)__products);
                        }
                        if (!(branch_4276544))
                        {
                            break;
                        }
                        // Otherwise the parent moves down into the hole, and its own slot becomes
                        // the new hole.
                        ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(20));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(17));
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3));
                        ctx->SetS32(2, ctx->GetS32(16) + -1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(5));
                    }
                    {
                        // Writes the displaced value into the final hole, then shrinks the range
                        // to r23 and recounts; rounds repeat while at least 2 records remain, with
                        // r3 again holding the unshifted product.
                        long __products = (long)ctx->GetS32(16) * (long)ctx->GetS32(30);
                        ctx->LO = (ulong)(int)__products;
                        ctx->HI = (ulong)(int)(__products >> 32);
                        ctx->SetS32(2, (int)__products);
                    }
                    ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(5) - ctx->GetS32(20));
                    ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(20));
                    {
                        long __products = (long)ctx->GetS32(4) * (long)ctx->GetS32(22);
                        ctx->LO = (ulong)(int)__products;
                        ctx->HI = (ulong)(int)(__products >> 32);
                        ctx->SetS32(2, (int)__products);
                    }
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 167);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 160);
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168u)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(7));
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    ctx->SetU64(2, (ctx->GetS64(2) < 2L ? 1UL : 0UL));
                    ___cond_2 = ctx->GetU64(2) == ctx->GetU64(0);
                    {
                        long __products = (long)ctx->GetS32(4) * (long)ctx->GetS32(22);
                        ctx->LO = (ulong)(int)__products;
                        ctx->HI = (ulong)(int)(__products >> 32);
                        ctx->SetS32(3, (int)__products);
                    }
                } while (___cond_2);
                // r16 served as an index throughout the fallback, so it is reloaded once
                // extraction ends.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
            }
        }
        // Restores the callee-saved registers and r31 from the frame, releases the 336 bytes, and
        // hands r31 to the dispatcher's return hook, the only exit once the frame is built.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetS32(29, ctx->GetS32(29) + 336);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
