/*
 * Walks every diagonal of a two-dimensional index range and, for each cell on it, makes a chain of
 * calls. The two bounds come from sub_001E4378 and sub_001E4380, which are both called on one word
 * read from a fixed address. The whole walk runs twice: pass 0 hands the callees a mirrored column
 * and pass 1 hands them the column itself. The method follows the register model used here: r29 is
 * the stack pointer, arguments arrive in r4–r7, and r16–r23, r30 and r31 are saved in a 416-byte
 * frame and restored before RuntimeDispatcher.OnReturn. Two pointer slots at sp+32 and sp+36 are
 * zeroed first, passed by address to sub_0031E8B0, and after each diagonal any non-null object in
 * them is called through its table, unless the incoming r7 is nonzero.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0031E508(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports this entry as handled, the method returns before allocating
        // its frame, so r29 and memory are left untouched.
        if (RuntimeDispatcher.CheckEntry(0x31E508u, ctx, ram)) { return; }
        // Allocates the 416-byte frame; every offset below is relative to this r29, and the same
        // amount is added back just before OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + -416);
        ctx->SetS32(2, 5308416);
        // The offset 4294944416 wraps modulo 2^32 to -22880, so the word is read 22880 bytes below
        // 5308416; it is kept at +196 and passed to both size queries and to every sub_001C5470
        // call.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u)));
        // r16–r23 and r30 are saved as full 128-bit values at +272..+400 and r31 at +256,
        // interleaved with the argument copies, because the body keeps values in them across
        // calls.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(23));
        // Register 0 reads as zero, so adding it is a plain copy: r17, r30 and r23 keep the
        // incoming r4, r6 and r7, and +192 keeps the incoming r5, all reused for every
        // sub_0031E8B0 call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(30));
        ctx->SetU64(23, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU32(5));
        ctx->SetU64(30, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(16));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetU64(31));
        // r31 is loaded with a distinct constant before each call, which is why its incoming value
        // was saved at +256 for the return.
        ctx->SetU64(31, 3269976ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetU32(2));
        sub_001E4378(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 196u)));
        ctx->SetU64(31, 3269988ul);
        // The first query's result goes to +200 and bounds the column index r19 for the rest of
        // the method.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetU32(2));
        sub_001E4380(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200u)));
        ctx->SetS32(4, ctx->GetS32(29) + 40);
        // The second query's result goes to +204 and bounds the row index r18; the first result is
        // also copied to +208 before the maximum is taken.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 204u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetU32(3));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 204u)));
        // r5 ends as the larger of the two results, e.g. 4 and 3 give 4, and +208 holds it as the
        // limit for a diagonal's start index.
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208u)));
        ctx->SetS32(3, ctx->GetS32(29) + 32);
        // +220 records sp+40, the end of the two pointer slots, for the clearing loop before
        // return.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 220u, ctx->GetU32(4));
        if (ctx->GetU64(2) == 0)
        {
            ctx->SetU64(5, ctx->GetU64(6));
        }
        // The loop zeroes sp+32 and sp+36: r2 counts 1, 0 and stops when it reaches -1 in r4,
        // while r3 steps four bytes from sp+32.
        ctx->SetS32(4, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetU32(5));
        ctx->SetS32(2, 1);
        while (true)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            bool clearMore = (ctx->GetU64(2) != ctx->GetU64(4));
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            if (!clearMore) { break; }
        }
        // +212 is the pass counter; passes 0 and 1 run, and it selects which call sequence each
        // cell gets.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212u, ctx->GetU32(0));
        while (true)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 212u)));
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            // +216 is the side counter and r4 the start index, both reset for each pass.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 216u, ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            while (true)
            {
                // +228 holds the start index for the next side, so side 1 starts at 1 rather than
                // 0 and the diagonal from (0,0) is walked only once.
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 228u, ctx->GetU32(3));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 216u)));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                // +232 holds side+1, tested after the side finishes.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 232u, ctx->GetU32(3));
                while (true)
                {
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208u)));
                    // A start index at or above the larger bound ends the current side.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(5) ? 1 : 0));
                    bool atLimit = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 216u)));
                    if (!atLimit)
                    {
                        // Side 0 starts diagonals at column r4, row 0; side 1 at column 0, row r4.
                        // Bounds 3 and 2 give starts (0,0), (1,0), (2,0), then (0,1).
                        bool innerIsZero = (ctx->GetU64(6) == ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!innerIsZero)
                        {
                            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200u)));
                        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(6) ? 1 : 0));
                        // A start outside either bound ends the whole side at the final break
                        // instead of trying the next start.
                        bool pastWidth = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                        if (!pastWidth)
                        {
                            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 204u)));
                            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(6) ? 1 : 0));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                // The start index is advanced before the walk and parked at +236,
                                // because r4 is overwritten as an argument; it is reloaded after
                                // the slots are handled.
                                ctx->SetS32(4, ctx->GetS32(4) + 1);
                                // ~r5 is -r5-1, so r22 = column bound - 1 - column: the mirrored
                                // column, which falls as r19 rises. With bound 4 and column 1, r22
                                // is 2.
                                ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(5)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 236u, ctx->GetU32(4));
                                // sp+48 (r16), sp+64 (r21) and sp+128 (r20) are work buffers for
                                // the calls; sp+36 is kept at +240 for each second sub_0031E8B0
                                // call.
                                ctx->SetS32(5, ctx->GetS32(29) + 36);
                                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200u)));
                                ctx->SetS32(16, ctx->GetS32(29) + 48);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetU32(5));
                                ctx->SetS32(21, ctx->GetS32(29) + 64);
                                ctx->SetS32(22, ctx->GetS32(2) + ctx->GetS32(4));
                                ctx->SetS32(20, ctx->GetS32(29) + 128);
                                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 212u)));
                                while (true)
                                {
                                    // Pass 0 takes the mirrored-column sequence with sp+64; pass 1
                                    // takes the direct-column one with sp+128. The 1 in r7 reaches
                                    // sub_00248B20 as its fourth argument in both.
                                    bool outerNonZero = (ctx->GetU64(6) != ctx->GetU64(0));
                                    ctx->SetS32(7, 1);
                                    if (!outerNonZero)
                                    {
                                        // sub_00248B20 gets sp+48, the mirrored column, the row
                                        // and 1; sub_001C5470 then gets sp+64, the word from +196
                                        // and sp+48.
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                                        ctx->SetU64(31, 3270184ul);
                                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                                        sub_00248B20(ctx, ram);
                                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 196u)));
                                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                        ctx->SetU64(31, 3270200ul);
                                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_001C5470(ctx, ram);
                                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u)));
                                        ctx->SetS32(6, ctx->GetS32(29) + 32);
                                        // Before each sub_0031E8B0 call the incoming r5, r6 and r7
                                        // are stored at sp+0, sp+8 and sp+16, alongside the eight
                                        // register arguments r4–r11.
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(30));
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                                        ctx->SetS32(5, ctx->GetS32(17) + 52);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(23));
                                        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetS32(8, 16);
                                        ctx->SetS32(9, 2);
                                        ctx->SetU64(10, ctx->GetU64(21) + ctx->GetU64(0));
                                        ctx->SetU64(31, 3270252ul);
                                        ctx->SetS32(11, 4);
                                        // The first call uses r17+52 and slot sp+32 with 16, 2 and
                                        // 4; the second below uses r17+64 and slot sp+36 with 16,
                                        // 4 and 4.
                                        sub_0031E8B0(ctx, ram);
                                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u)));
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u)));
                                        ctx->SetS32(5, ctx->GetS32(17) + 64);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                                        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(30));
                                        ctx->SetS32(8, 16);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(23));
                                        ctx->SetS32(9, 4);
                                        ctx->SetU64(10, ctx->GetU64(21) + ctx->GetU64(0));
                                        ctx->SetU64(31, 3270304ul);
                                        ctx->SetS32(11, 4);
                                        sub_0031E8B0(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                        ctx->SetU64(31, 3270316ul);
                                        ctx->SetS32(5, 2);
                                        // Both buffers are then handed on with the value 2: sp+64
                                        // to sub_001E2B20 and sp+48 to sub_00248BE0.
                                        sub_001E2B20(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(31, 3270328ul);
                                        ctx->SetS32(5, 2);
                                        sub_00248BE0(ctx, ram);
                                        // Reloads the column bound into r6 for the step test after
                                        // the branch.
                                        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200u)));
                                    }
                                    else
                                    {
                                        // Same chain as pass 0, but with the column r19 itself,
                                        // buffer sp+128, offsets 76 and 88 from r17, and constants
                                        // 32, 3 or 1, and 5.
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                        ctx->SetU64(31, 3270352ul);
                                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                                        sub_00248B20(ctx, ram);
                                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 196u)));
                                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                        ctx->SetU64(31, 3270368ul);
                                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_001C5470(ctx, ram);
                                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u)));
                                        ctx->SetS32(6, ctx->GetS32(29) + 32);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(30));
                                        ctx->SetS32(5, ctx->GetS32(17) + 76);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
                                        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(23));
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->SetS32(8, 32);
                                        ctx->SetS32(9, 3);
                                        ctx->SetU64(10, ctx->GetU64(20) + ctx->GetU64(0));
                                        ctx->SetU64(31, 3270420ul);
                                        ctx->SetS32(11, 5);
                                        sub_0031E8B0(ctx, ram);
                                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u)));
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u)));
                                        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
                                        ctx->SetS32(8, 32);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(30));
                                        ctx->SetS32(5, ctx->GetS32(17) + 88);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(23));
                                        ctx->SetS32(9, 1);
                                        ctx->SetU64(10, ctx->GetU64(20) + ctx->GetU64(0));
                                        ctx->SetU64(31, 3270472ul);
                                        ctx->SetS32(11, 5);
                                        sub_0031E8B0(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                        ctx->SetU64(31, 3270484ul);
                                        ctx->SetS32(5, 2);
                                        sub_001E2B20(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(31, 3270496ul);
                                        ctx->SetS32(5, 2);
                                        sub_00248BE0(ctx, ram);
                                        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200u)));
                                    }
                                    // Steps one cell down the diagonal, column and row up and
                                    // mirrored column down, ending when either bound is reached.
                                    // Bounds 4 and 3 from (1,0) visit (1,0), (2,1), (3,2).
                                    ctx->SetS32(19, ctx->GetS32(19) + 1);
                                    ctx->SetS32(22, ctx->GetS32(22) + -1);
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(6) ? 1 : 0));
                                    bool pastColumns = (ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                                    if (pastColumns) { break; }
                                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 204u)));
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(3) ? 1 : 0));
                                    bool withinRows = (ctx->GetU64(2) != ctx->GetU64(0));
                                    // r6 gets the pass counter again because the head of the loop
                                    // tests it.
                                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 212u)));
                                    if (!withinRows) { break; }
                                }
                                // A nonzero incoming r7 skips the object calls, and only the slot
                                // contents are cleared.
                                if (ctx->GetU64(23) != ctx->GetU64(0))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
                                }
                                else
                                {
                                    // A null sp+32 slot skips straight to the sp+36 slot.
                                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)));
                                    if (ctx->GetU64(5) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u)));
                                    }
                                    else
                                    {
                                        // For a non-null object: reads a table pointer at +60, a
                                        // signed 16-bit offset at table+16 and a function address
                                        // at table+20, then calls it with object address plus
                                        // offset in r4.
                                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 60u)));
                                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u)));
                                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)));
                                        uint handler = ctx->GetU32(3);
                                        ctx->SetU64(31, 3270576ul);
                                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u)));
                                    }
                                    // sp+32 is zeroed on every path here, and a non-null object in
                                    // sp+36 gets the same table call.
                                    bool secondEmpty = (ctx->GetU64(5) == ctx->GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
                                    if (!secondEmpty)
                                    {
                                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 60u)));
                                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u)));
                                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)));
                                        uint secondHandler = ctx->GetU32(3);
                                        ctx->SetU64(31, 3270608ul);
                                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(secondHandler, ctx, ram);
                                    }
                                    // Both slots end zeroed, so the next diagonal's calls start
                                    // from empty slots.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
                                }
                                // Restores the advanced start index and clears sp+36, which on the
                                // nonzero-r7 path is its only clear, then tries the next start.
                                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 236u)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
                                continue;
                            }
                        }
                    }
                    break;
                }
                // Commits side+1 to +216 and takes the saved next-start value into r4; only sides
                // 0 and 1 run.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232u)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 228u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 216u, ctx->GetU32(2));
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 2L ? 1 : 0));
                bool continueInner = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                if (!continueInner) { break; }
            }
            // Commits pass+1 to +212 and stops after two passes.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u)));
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 2L ? 1 : 0));
            bool continueOuter = (ctx->GetU64(2) != ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212u, ctx->GetU32(3));
            if (!continueOuter) { break; }
        }
        // +220 still holds sp+40, so the loop steps back from there and zeroes sp+36, then sp+32.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 220u)));
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        bool tableNotEmpty = (ctx->GetU64(4) != ctx->GetU64(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
        if (tableNotEmpty)
        {
            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            while (true)
            {
                ctx->SetS32(2, ctx->GetS32(2) + -4);
                bool clearMore = (ctx->GetU64(3) != ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                if (!clearMore) { break; }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
        }
        // Restores the saved registers and r31, releases the 416 bytes and hands the restored r31
        // to OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetS32(29, ctx->GetS32(29) + 416);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
