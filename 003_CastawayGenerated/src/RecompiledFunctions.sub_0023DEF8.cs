/*
 * Inserts n copies of one 28-byte record into a growable array whose three-word header holds
 * begin, end and capacity-end pointers, working on guest registers in ctx and guest memory in ram.
 * The arguments arrive in r4 (header), r5 (insertion position), r6 (count n) and r7 (pointer to
 * the record). When the spare room past end holds at least n records, the existing records are
 * shifted up in place and the gap is filled from a stack copy of the record. Otherwise a new
 * buffer is obtained through sub_003C0748, the front part, the n copies and the tail are copied
 * into it, the old buffer goes to sub_003C0540, and the header is rewritten. r16–r21 and r31 are
 * kept in a 144-byte stack frame that is unwound before control leaves through
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Every guest register and all guest memory are reached through ctx and ram, so the results
    /// are the rewritten header, the moved records and the restored registers.
    /// </summary>
    public static unsafe void sub_0023DEF8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the method returns before the stack pointer is lowered
        // or any register is saved, so there is nothing to unwind.
        if (RuntimeDispatcher.CheckEntry(0x0023DEF8, ctx, ram)) return;
        // Opens a 144-byte frame. Offsets 128 down to 48 hold r16–r21 as 128-bit values, offset 32
        // holds r31, and offsets 0–27 later receive a private copy of the record.
        ctx->SetS32(29, (int)ctx->GetS32(29) - 144);
        // Together with the OR two steps below, r3 becomes 0xB6DB6DB7, the inverse of 7 modulo
        // 2^32 (7 × 0xB6DB6DB7 = 0x500000001). A byte difference that is a multiple of 28,
        // multiplied by it and shifted right by 2, gives the record count exactly. For example, 56
        // bytes times r3 wraps to 8, and 8 >> 2 = 2 records.
        ctx->SetS32(3, unchecked((int)0xB6DB0000));
        // The saves are interleaved with the argument moves. r16–r21 are overwritten below, and
        // each is reloaded from its slot before the method returns.
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 128UL), ctx->GetVec(16));
        ctx->SetU64(3, ctx->GetU64(3) | 28087UL);
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 112UL), ctx->GetVec(17));
        // r16 becomes the record pointer (from r7), r17 the header (from r4) and r18 the count n
        // (from r6). Adding r0, which always reads zero, is a plain register move.
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 96UL), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 80UL), ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 64UL), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 48UL), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 32UL), ctx->GetU64(31));
        // r8 receives the current end pointer (header+4) and r2 the capacity end (header+8).
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 4UL)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 8UL)));
        // r2 = capacity end − end, the spare room in bytes, which the multiply and shift turn into
        // a record count.
        ctx->SetS32(2, (int)ctx->GetS32(2) - (int)ctx->GetS32(8));
        long result64 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
        ctx->LO = (ulong)(int)result64; ctx->HI = (ulong)(int)(result64 >> 32);
        // Both arms of the conditional reduce to the low 32 bits of the product. The LO/HI writes
        // above keep the multiply unit's state visible to later code.
        ctx->SetS32(2, (int)((long)result64 >= 0 ? result64 & 0xFFFFFFFFL : unchecked((long)(int)result64)));
        ctx->SetS32(2, (int)ctx->GetS32(2) >> 2);
        // This is an unsigned compare, and growth is needed only when spare < n. With n = 0 it is
        // never taken, and the in-place branch then skips all work because r18 is zero.
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(18)) ? 1 : 0));
        bool needsGrowth = ctx->GetU64(2) != 0;
        // r19 becomes the insertion position (from r5). The copy loops below stop only on exact
        // pointer equality, so pos must lie a whole number of records from both begin and end.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // This flag is set when a fill loop has already reloaded r16 and r17 from the frame, so
        // the shared epilogue does not reload them a second time.
        bool savedRegsRestored = false;
        if (!needsGrowth)
        {
            // r4 = record+12, the base used below to reach the record's words at +16 and +20.
            ctx->SetS32(4, (int)ctx->GetS32(16) + 12);
            // With n = 0 nothing is inserted, and both the header and the array stay untouched.
            if (ctx->GetU64(18) != 0)
            {
                // The record is copied into the frame at sp+0..27 before any element moves. If the
                // record pointer points into the array itself, the shifting below would otherwise
                // change the value being inserted.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(16) + 8UL)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(16) + 12UL)));
                // r2 = end − pos in bytes, turned into a record count by the multiply and shift
                // that follow.
                ctx->SetS32(2, (int)ctx->GetS32(8) - (int)ctx->GetS32(19));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(16)));
                result64 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)result64; ctx->HI = (ulong)(int)(result64 >> 32);
                ctx->SetS32(2, (int)((long)result64 >= 0 ? result64 & 0xFFFFFFFFL : unchecked((long)(int)result64)));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(16) + 4UL)));
                // r9 = sp+12, so that +4 and +8 from it address frame offsets 16 and 20.
                ctx->SetS32(9, (int)ctx->GetS32(29) + 12);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(29), ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 4UL), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 8UL), ctx->GetFpuBits(1));
                // r10 = elems_after, the number of records from pos to end. For example, 84 bytes
                // gives 3.
                ctx->SetS32(10, (int)ctx->GetS32(2) >> 2);
                Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 12UL), ctx->GetFpuBits(0));
                // r2 is 1 when n < elems_after (unsigned). In that case the last n records are
                // moved past end, the rest are shifted up and the gap is filled. Otherwise the
                // branch for n ≥ elems_after runs.
                ctx->SetU64(2, (ulong)((ctx->GetU64(18) < ctx->GetU64(10)) ? 1 : 0));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 4UL)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(16) + 24UL)));
                Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(9) + 4UL), ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 8UL)));
                Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(9) + 8UL), ctx->GetFpuBits(1));
                // Frame offset 24 receives the record's last word, which completes the 7-word
                // stack copy.
                Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 24UL), ctx->GetU32(3));
                if (ctx->GetU64(2) != 0)
                {
                    ctx->SetS32(2, (int)28);
                    // r2 = n × 28 bytes. r4 = old end − n×28 is the first of the last n records,
                    // and r5 = old end is where they land.
                    result64 = (long)ctx->GetS32(18) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)result64; ctx->HI = (ulong)(int)(result64 >> 32);
                    ctx->SetS32(2, (int)((long)result64 >= 0 ? result64 & 0xFFFFFFFFL : unchecked((long)(int)result64)));
                    ctx->SetS32(4, (int)ctx->GetS32(8) - (int)ctx->GetS32(2));
                    ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
                    if (ctx->GetU64(4) != ctx->GetU64(8))
                    {
                        ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
                        // Each record is copied as seven 32-bit words: the first four pass through
                        // FPU registers 0 and 1, and words +16 and +20 go through the +12 cursors
                        // in r2 and r3. Both cursors advance by 28 until the source reaches the
                        // old end.
                        do
                        {
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(4)));
                            ctx->SetS32(2, (int)ctx->GetS32(4) + 12);
                            ctx->SetS32(3, (int)ctx->GetS32(5) + 12);
                            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(5), ctx->GetFpuBits(1));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 4UL)));
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(5) + 4UL), ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 8UL)));
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(5) + 8UL), ctx->GetFpuBits(1));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 12UL)));
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(5) + 12UL), ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(2) + 4UL)));
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 4UL), ctx->GetFpuBits(1));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(2) + 8UL)));
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 8UL), ctx->GetFpuBits(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 24UL)));
                            ctx->SetS32(4, (int)ctx->GetS32(4) + 28);
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(5) + 24UL), ctx->GetU32(2));
                            ctx->SetS32(5, (int)ctx->GetS32(5) + 28);
                        } while (ctx->GetU64(4) != ctx->GetU64(6));
                    }
                    ctx->SetS32(2, (int)28);
                    // The header's end grows by n×28 now that the last n records occupy space that
                    // was unused.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 4UL)));
                    result64 = (long)ctx->GetS32(18) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)result64; ctx->HI = (ulong)(int)(result64 >> 32);
                    ctx->SetS32(2, (int)((long)result64 >= 0 ? result64 & 0xFFFFFFFFL : unchecked((long)(int)result64)));
                    ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(2));
                    // r2 = old end − n×28 is the end of the source range, and r4 = old end is the
                    // end of the destination range for the backward shift.
                    ctx->SetS32(2, (int)ctx->GetS32(8) - (int)ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 4UL), ctx->GetU32(3));
                    // Moves [pos, old end − n×28) up by n records. It steps from back to front
                    // because the destination overlaps the source at a higher address, and a
                    // forward copy would overwrite records not yet read. The loop stops when the
                    // source cursor reaches pos.
                    if (ctx->GetU64(2) != ctx->GetU64(19))
                    {
                        do
                        {
                            ctx->SetS32(4, (int)ctx->GetS32(4) - 28);
                            ctx->SetS32(2, (int)ctx->GetS32(2) - 28);
                            // Each LoadDoubleLeft/LoadDoubleRight pair reads one 64-bit doubleword
                            // at any alignment, and each matching store pair writes one. Three
                            // doublewords plus one 32-bit word make the 28 bytes.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((ulong)ctx->GetU64(2) + 7UL));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)ctx->GetU64(2));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)((ulong)ctx->GetU64(2) + 15UL));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)((ulong)ctx->GetU64(2) + 8UL));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)((ulong)ctx->GetU64(2) + 23UL));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)((ulong)ctx->GetU64(2) + 16UL));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(2) + 24UL)));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((ulong)ctx->GetU64(4) + 7UL));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)ctx->GetU64(4));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)((ulong)ctx->GetU64(4) + 15UL));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)((ulong)ctx->GetU64(4) + 8UL));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)((ulong)ctx->GetU64(4) + 23UL));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)((ulong)ctx->GetU64(4) + 16UL));
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 24UL), ctx->GetU32(7));
                        } while (ctx->GetU64(2) != ctx->GetU64(19));
                    }
                    ctx->SetS32(2, (int)28);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    result64 = (long)ctx->GetS32(18) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)result64; ctx->HI = (ulong)(int)(result64 >> 32);
                    // r3 = n×28 bytes, so the fill target runs from pos to r2 = pos + n×28, and r4
                    // points at the stack copy.
                    ctx->SetS32(3, (int)((long)result64 >= 0 ? result64 & 0xFFFFFFFFL : unchecked((long)(int)result64)));
                    ctx->SetS32(2, (int)ctx->GetS32(3) + (int)ctx->GetS32(19));
                    ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));
                    if (ctx->GetU64(19) != ctx->GetU64(2))
                    {
                        // Writes the stack copy into each slot of the gap. The reload of r16
                        // inside the body only restores the saved register, because no step of
                        // this loop reads r16.
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)((ulong)ctx->GetU64(4) + 7UL));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)ctx->GetU64(4));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)((ulong)ctx->GetU64(4) + 15UL));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)((ulong)ctx->GetU64(4) + 8UL));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)((ulong)ctx->GetU64(4) + 23UL));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)((ulong)ctx->GetU64(4) + 16UL));
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 24UL)));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)((ulong)ctx->GetU64(3) + 7UL));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)ctx->GetU64(3));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)((ulong)ctx->GetU64(3) + 15UL));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)((ulong)ctx->GetU64(3) + 8UL));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)((ulong)ctx->GetU64(3) + 23UL));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)((ulong)ctx->GetU64(3) + 16UL));
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 24UL), ctx->GetU32(8));
                            ctx->SetS32(3, (int)ctx->GetS32(3) + 28);
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 128UL)));
                        } while (ctx->GetU64(3) != ctx->GetU64(2));
                        // Restores r17, whose last use as the header pointer was the end update
                        // above, and marks both registers as already restored.
                        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 112UL)));
                        savedRegsRestored = true;
                    }
                }
                else
                {
                    // r6 = n − elems_after records go into unused space past the old end, all
                    // taken from the stack copy. The counter runs down to zero while r4 starts at
                    // the old end.
                    ctx->SetS32(6, (int)ctx->GetS32(18) - (int)ctx->GetS32(10));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(11, ctx->GetU64(6) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                    // Skipped when n equals elems_after. The tail move and the fill below then
                    // cover the whole insert.
                    if (ctx->GetU64(11) != 0)
                    {
                        ctx->SetU64(7, ctx->GetU64(9) + ctx->GetU64(0));
                        do
                        {
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(5)));
                            ctx->SetS32(3, (int)ctx->GetS32(4) + 12);
                            ctx->SetS32(6, (int)ctx->GetS32(6) - 1);
                            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(4), ctx->GetFpuBits(1));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(5) + 4UL)));
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 4UL), ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(5) + 8UL)));
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 8UL), ctx->GetFpuBits(1));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(5) + 12UL)));
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 12UL), ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(7) + 4UL)));
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 4UL), ctx->GetFpuBits(1));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(7) + 8UL)));
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 8UL), ctx->GetFpuBits(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(5) + 24UL)));
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 24UL), ctx->GetU32(2));
                            ctx->SetS32(4, (int)ctx->GetS32(4) + 28);
                        } while (ctx->GetU64(6) != 0);
                    }
                    ctx->SetS32(2, (int)28);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 4UL)));
                    // End grows by (n − elems_after)×28. r5 is set to this new end, which becomes
                    // the destination for the records that followed pos.
                    result64 = (long)ctx->GetS32(11) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)result64; ctx->HI = (ulong)(int)(result64 >> 32);
                    ctx->SetS32(2, (int)((long)result64 >= 0 ? result64 & 0xFFFFFFFFL : unchecked((long)(int)result64)));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(2));
                    ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 4UL), ctx->GetU32(3));
                    // Moves [pos, old end) to just past the filler records. The destination starts
                    // at or after the old end, so the ranges cannot overlap and a forward copy is
                    // enough.
                    if (ctx->GetU64(19) != ctx->GetU64(8))
                    {
                        ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
                        do
                        {
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(4)));
                            ctx->SetS32(2, (int)ctx->GetS32(4) + 12);
                            ctx->SetS32(3, (int)ctx->GetS32(5) + 12);
                            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(5), ctx->GetFpuBits(1));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 4UL)));
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(5) + 4UL), ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 8UL)));
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(5) + 8UL), ctx->GetFpuBits(1));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 12UL)));
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(5) + 12UL), ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(2) + 4UL)));
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 4UL), ctx->GetFpuBits(1));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(2) + 8UL)));
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 8UL), ctx->GetFpuBits(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 24UL)));
                            ctx->SetS32(4, (int)ctx->GetS32(4) + 28);
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(5) + 24UL), ctx->GetU32(2));
                            ctx->SetS32(5, (int)ctx->GetS32(5) + 28);
                        } while (ctx->GetU64(4) != ctx->GetU64(6));
                    }
                    ctx->SetS32(2, (int)28);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 4UL)));
                    // End grows by elems_after×28, so the total growth is n records. For example,
                    // with n = 5 and elems_after = 2, three fillers go past the old end, two
                    // records move, and end advances 140 bytes.
                    result64 = (long)ctx->GetS32(10) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)result64; ctx->HI = (ulong)(int)(result64 >> 32);
                    ctx->SetS32(2, (int)((long)result64 >= 0 ? result64 & 0xFFFFFFFFL : unchecked((long)(int)result64)));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 4UL), ctx->GetU32(3));
                    // Overwrites the elems_after old slots [pos, old end) with the stack copy,
                    // which completes the n inserted records.
                    if (ctx->GetU64(19) != ctx->GetU64(8))
                    {
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((ulong)ctx->GetU64(5) + 7UL));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU64(5));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((ulong)ctx->GetU64(5) + 15UL));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)((ulong)ctx->GetU64(5) + 8UL));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)((ulong)ctx->GetU64(5) + 23UL));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)((ulong)ctx->GetU64(5) + 16UL));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(5) + 24UL)));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((ulong)ctx->GetU64(4) + 7UL));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU64(4));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((ulong)ctx->GetU64(4) + 15UL));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)((ulong)ctx->GetU64(4) + 8UL));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)((ulong)ctx->GetU64(4) + 23UL));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)((ulong)ctx->GetU64(4) + 16UL));
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 24UL), ctx->GetU32(7));
                            ctx->SetS32(4, (int)ctx->GetS32(4) + 28);
                            // As in the other fill loop, this reload only restores r16 and does
                            // not affect the copying.
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 128UL)));
                        } while (ctx->GetU64(4) != ctx->GetU64(8));
                        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 112UL)));
                        savedRegsRestored = true;
                    }
                }
            }
        }
        else
        {
            // Growth path. r2 = begin, and size = (end − begin) / 28 follows through the same
            // inverse-of-7 multiply and shift.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17)));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, (int)ctx->GetS32(8) - (int)ctx->GetS32(2));
            result64 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)result64; ctx->HI = (ulong)(int)(result64 >> 32);
            ctx->SetS32(2, (int)((long)result64 >= 0 ? result64 & 0xFFFFFFFFL : unchecked((long)(int)result64)));
            ctx->SetS32(2, (int)ctx->GetS32(2) >> 2);
            // r5 = size × 2. r4 starts at 1 and takes r5 only when size is non-zero, while r6 =
            // size + n.
            ctx->SetS32(5, (int)ctx->GetU32(2) << 1);
            ctx->SetS32(6, (int)ctx->GetS32(2) + (int)ctx->GetS32(18));
            if (ctx->GetU64(2) != 0)
            {
                ctx->SetU64(4, ctx->GetU64(5));
            }
            // The new capacity r21 is the larger of size + n and r4, compared unsigned. For size
            // 3: n = 1 gives max(4, 6) = 6, and n = 5 gives max(8, 6) = 8. For size 0 and n = 2 it
            // gives max(2, 1) = 2.
            ctx->SetU64(3, (ulong)((ctx->GetU64(6) < ctx->GetU64(4)) ? 1 : 0));
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            if (ctx->GetU64(3) == 0)
            {
                ctx->SetU64(21, ctx->GetU64(6));
            }
            ctx->SetS32(4, (int)28);
            // This path is entered only with n > 0, so r21 is non-zero here. A zero capacity would
            // skip the call and use a null buffer.
            if (ctx->GetU64(21) != 0)
            {
                // Call arguments: r4 = capacity × 28 bytes taken from LO, r5 and r8 hold fixed
                // values built from a high half and a negative offset, r6 = r7 = 0, and r9 = 209.
                ctx->SetS32(5, 4980736);
                result64 = (long)ctx->GetS32(21) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)result64; ctx->HI = (ulong)(int)(result64 >> 32);
                ctx->SetS32(8, 4980736);
                ctx->SetS32(5, (int)ctx->GetS32(5) - 30096);
                ctx->SetS32(8, (int)ctx->GetS32(8) - 30088);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->LO);
                // r31 holds the guest return address that the callee's return goes back to.
                ctx->SetU64(31, 0x0023E280UL);
                ctx->SetS32(9, 209);
                sub_003C0748(ctx, ram);
                // r20 = the new buffer returned in r2. It stays live until it is stored as the
                // header's begin.
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                // Zero capacity leaves the new buffer null.
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Copies [begin, pos) to the start of the new buffer. When the loop ends, r5 is the
            // insertion point in the new buffer.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17)));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            if (ctx->GetU64(4) != ctx->GetU64(19))
            {
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                do
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(4)));
                    ctx->SetS32(2, (int)ctx->GetS32(4) + 12);
                    ctx->SetS32(3, (int)ctx->GetS32(5) + 12);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(5), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 4UL)));
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(5) + 4UL), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 8UL)));
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(5) + 8UL), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 12UL)));
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(5) + 12UL), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(2) + 4UL)));
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 4UL), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(2) + 8UL)));
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 8UL), ctx->GetFpuBits(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 24UL)));
                    ctx->SetS32(4, (int)ctx->GetS32(4) + 28);
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(5) + 24UL), ctx->GetU32(2));
                    ctx->SetS32(5, (int)ctx->GetS32(5) + 28);
                } while (ctx->GetU64(4) != ctx->GetU64(6));
            }
            // r6 keeps the insertion point, r5 counts n down to zero and r4 is the write cursor.
            ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            if (ctx->GetU64(18) != 0)
            {
                // Fills the n slots straight from the caller's record pointer rather than from a
                // stack copy. The old buffer is released only after all copying, so that pointer
                // still reads the original record.
                ctx->SetS32(7, (int)ctx->GetS32(16) + 12);
                do
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(16)));
                    ctx->SetS32(3, (int)ctx->GetS32(4) + 12);
                    ctx->SetS32(5, (int)ctx->GetS32(5) - 1);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(4), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(16) + 4UL)));
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 4UL), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(16) + 8UL)));
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 8UL), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(16) + 12UL)));
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 12UL), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(7) + 4UL)));
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 4UL), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(7) + 8UL)));
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 8UL), ctx->GetFpuBits(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(16) + 24UL)));
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(4) + 24UL), ctx->GetU32(2));
                    ctx->SetS32(4, (int)ctx->GetS32(4) + 28);
                } while (ctx->GetU64(5) != 0);
            }
            // r4 = old end and r6 = insertion point + n×28, the destination for [pos, old end).
            // When the loop ends, r6 is the new end.
            ctx->SetS32(2, (int)28);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 4UL)));
            result64 = (long)ctx->GetS32(18) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)result64; ctx->HI = (ulong)(int)(result64 >> 32);
            ctx->SetS32(3, (int)((long)result64 >= 0 ? result64 & 0xFFFFFFFFL : unchecked((long)(int)result64)));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(6, (int)ctx->GetS32(3) + (int)ctx->GetS32(6));
            if (ctx->GetU64(5) != ctx->GetU64(4))
            {
                do
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(5)));
                    ctx->SetS32(2, (int)ctx->GetS32(5) + 12);
                    ctx->SetS32(3, (int)ctx->GetS32(6) + 12);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(6), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(5) + 4UL)));
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(6) + 4UL), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(5) + 8UL)));
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(6) + 8UL), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(5) + 12UL)));
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(6) + 12UL), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(2) + 4UL)));
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 4UL), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(2) + 8UL)));
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3) + 8UL), ctx->GetFpuBits(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(5) + 24UL)));
                    ctx->SetS32(5, (int)ctx->GetS32(5) + 28);
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(6) + 24UL), ctx->GetU32(2));
                    ctx->SetS32(6, (int)ctx->GetS32(6) + 28);
                } while (ctx->GetU64(5) != ctx->GetU64(4));
            }
            // Steps a cursor across [begin, old end) in 28-byte strides. The loop reads and writes
            // no memory and only compares bounds.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17)));
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 4UL)));
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (ctx->GetU64(2) != 0)
            {
                ctx->SetS32(3, (int)ctx->GetS32(3) + 28);
                do
                {
                    ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                    ctx->SetS32(3, (int)ctx->GetS32(3) + 28);
                } while (ctx->GetU64(2) != 0);
            }
            ctx->SetS32(2, (int)28);
            // A non-zero old begin is passed in r4 to sub_003C0540. r2 is reset to 28 afterward
            // because the call may change it.
            if (ctx->GetU64(4) != 0)
            {
                ctx->SetU64(31, 0x0023E3F0UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, (int)28);
            }
            // Rewrites the header: end = new end (r16), begin = new buffer, and capacity end = new
            // buffer + capacity × 28. A capacity of 8, for example, puts the capacity end 224
            // bytes past the buffer start.
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 4UL), ctx->GetU32(16));
            result64 = (long)ctx->GetS32(21) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)result64; ctx->HI = (ulong)(int)(result64 >> 32);
            ctx->SetS32(3, (int)((long)result64 >= 0 ? result64 & 0xFFFFFFFFL : unchecked((long)(int)result64)));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(17), ctx->GetU32(20));
            ctx->SetS32(2, (int)ctx->GetS32(3) + (int)ctx->GetS32(20));
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(17) + 8UL), ctx->GetU32(2));
        }
        // Reloads r16 and r17 only if neither fill loop has already done so.
        if (!savedRegsRestored)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 128UL)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 112UL)));
        }
        // The frame is read through sp, so r18–r21 and r31 must be reloaded before sp is raised by
        // 144.
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 96UL)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 80UL)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 64UL)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 48UL)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ulong)ctx->GetU64(29) + 32UL)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 144);
        // Hands control to the guest return address now restored in r31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
