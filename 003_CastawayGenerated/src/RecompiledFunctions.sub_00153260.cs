/*
 * Runs one guest routine against a MIPS-style register file (CpuContext) and flat guest memory
 * (ram), using the MIPS conventions: register 29 is the stack pointer, 31 the return link, 4–8 the
 * arguments and 2 the result. It can return 1 early when two calls through a table reached from
 * the object in register 4 both report nonzero. Otherwise it requires a global word to equal 11.
 * It then walks a sequence of elements produced by sub_00254C50 and sub_00220208, filtering each
 * indexed item with sub_002537D0, a bit mask and a third table call. For an accepted item it
 * probes up to four neighbouring positions chosen through an eight-way jump table, reports a
 * quotient through one more table call and returns 1; if the walk ends without an accepted item it
 * returns 0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs are register 4 (a base pointer, kept in 19), register 5 (a pointer to two words, kept
    /// in 21) and register 6 (an optional output record, kept in 20). Registers 16–23 and 30 are
    /// callee-saved, so they live across the many calls below and are restored from the frame at
    /// block_61.
    /// </summary>
    public static unsafe void sub_00153260(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true, the method returns here, before any register or guest stack
        // memory is changed.
        if (RuntimeDispatcher.CheckEntry(1389152, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, (ctx->GetS32(29) + -224));
        // Saves 128-bit registers 16–23 and 30 in 16-byte slots from sp+80 to sp+208. Saves of 19,
        // 20 and 21 must come before the moves that overwrite those registers.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144), ctx->GetVec(20));
        // Adding register 0, which is always zero, is a plain move. 19 takes argument 4, 20 takes
        // argument 6 and 21 takes argument 5, so they outlive the calls.
        ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetVec(21));
        ctx->SetU64(20, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 208), ctx->GetVec(16));
        ctx->SetU64(21, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 192), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(30));
        var bc0_78 = ctx->GetU64(19) == ctx->GetU64(0);
        // The return link is spilled before the first call overwrites register 31.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetU64(31));
        if (!bc0_78)
        {
            // Clears the low four bits of each of the two words at register 21 and sets bit 3. For
            // example, 55 & -16 = 48 and 48 | 8 = 56. Both words are written back before
            // sub_00253EC0 runs.
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)))));
            ctx->SetS32(5, (-16));
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 4)))));
            ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(5)));
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(5)));
            ctx->SetU64(3, (ctx->GetU64(3) | 8));
            ctx->SetU64(2, (ctx->GetU64(2) | 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(3));
            // Register 31 is loaded with a constant link value before every call in this method,
            // matching the MIPS call convention.
            ctx->SetU64(31, 1389252);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 4), ctx->GetU32(2));
            // Called with the original arguments 4 and 5 still in place. Its result is moved into
            // 30 and passed as the third argument to every later table call.
            sub_00253EC0(ctx, ram);
            // Table call: the word at base+80 points to a table. The signed halfword at +304 is
            // added to the base to form argument 0, and the word at +308 is the call target. The
            // other arguments are 21, 30, 0 and 0.
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 80)))));
            ctx->SetU64(30, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 304))))));
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 308)))));
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
            uint bc0_209 = ctx->GetU32(2);
            ctx->SetU64(31, 1389292);
            // The base adjustment is applied after the halfword load, just before the indirect
            // call.
            ctx->SetS32(4, (ctx->GetS32(19) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(bc0_209, ctx, ram);
            var bc0_213 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
            if (!bc0_213)
            {
                // Second table call has the same shape, using the halfword at +328 and the target
                // at +332. The same entry is called again inside the inner loop.
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 80)))));
                ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 328))))));
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 332)))));
                uint bc0_246 = ctx->GetU32(2);
                ctx->SetU64(31, 1389332);
                ctx->SetS32(4, (ctx->GetS32(19) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(bc0_246, ctx, ram);
                var bc0_250 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, 1);
                if (bc0_250)
                {
                    goto block_3;
                }
            }
        }
        // Reached when the base was null or either table call returned zero.
        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
        block_3:
        var bc0_307 = !(ctx->GetU64(3) == ctx->GetU64(0));
        // Becomes the result only when register 3 is nonzero. The body overwrites it on every
        // path.
        ctx->SetS32(2, 1);
        if (!bc0_307)
        {
            ctx->SetS32(2, 4784128);
            ctx->SetS32(4, 11);
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 10276)))));
            var bc0_321 = !(ctx->GetU64(3) == ctx->GetU64(4));
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!bc0_321)
            {
                // Second gate: the signed halfword at offset 20 of the pointer stored at base+232
                // must be zero. A nonzero value returns 0.
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 232)))));
                ctx->SetS32(3, ((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 20))))));
                var bc0_331 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!bc0_331)
                {
                    // Calls sub_00215868(base+132, 4). The pointer base+132 is kept in 23 for the
                    // later calls with 1 and 23. The result is used as a pointer.
                    ctx->SetS32(4, (ctx->GetS32(19) + 132));
                    ctx->SetS32(5, 4);
                    ctx->SetU64(31, 1389404);
                    ctx->SetU64(23, (ctx->GetU64(4) + ctx->GetU64(0)));
                    sub_00215868(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
                    ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1389424);
                    // The sign-extended halfword at the returned pointer becomes the mask in 22.
                    // It is read before the call while register 2 still holds that pointer.
                    ctx->SetS32(22, ((int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))))));
                    // Calls sub_00248AF0(sp, 21, 30) on the bottom of the frame. Both normal exits
                    // from this branch later call sub_00248BE0(sp, 2) on the same area.
                    sub_00248AF0(ctx, ram);
                    // Calls sub_00254C50(sp+16, sp, 0) to set up a record at sp+16. Its word at
                    // sp+20 is the current element pointer used by both loops.
                    ctx->SetS32(4, (ctx->GetS32(29) + 16));
                    ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1389440);
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_00254C50(ctx, ram);
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20)))));
                    var bc0_396 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 11);
                    if (!bc0_396)
                    {
                        // Outer loop: one pass per element, with register 5 holding the element
                        // pointer.
                        ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20)))));
                        while (true)
                        {
                            // Derives the item count from the words at element+240 and
                            // element+244: their difference is multiplied by a constant, the low
                            // 32 bits are kept, shifted right arithmetically by 2, and reduced by
                            // 1. For example, equal words give 0, then -1, so the inner loop is
                            // skipped.
                            ctx->SetS32(3, 954400768);
                            ctx->SetU64(3, (ctx->GetU64(3) | 36409));
                            ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 240)))));
                            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 244)))));
                            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(4)));
                            long bc3rv_478 = (((long)((long)(int)(ctx->GetS32(2)))) * ((long)((long)(int)(ctx->GetS32(3)))));
                            // LO and HI receive the full product as the multiply's side effect.
                            // Only the low 32 bits feed the count.
                            ctx->LO = (ulong)((int)(bc3rv_478));
                            ctx->HI = (ulong)((int)((bc3rv_478) >> 32));
                            ctx->SetS32(2, ((int)(bc3rv_478)));
                            ctx->SetS32(2, (ctx->GetS32(2) >> 2));
                            ctx->SetS32(18, (ctx->GetS32(2) + (-1)));
                            // A count of zero or less skips the inner loop. Register 16, starting
                            // at 0, is the item index.
                            var bc0_498 = ctx->GetS64(18) <= 0;
                            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                            if (!bc0_498)
                            {
                                ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20)))));
                                bool bc0_1107;
                                // Inner loop runs the index from 0 while it is below the count in
                                // 18. Register 18 is overwritten only on the path that leaves
                                // through block_61, so the loop test always sees the count.
                                do
                                {
                                    ctx->SetU64(31, 1389512);
                                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                                    sub_002537D0(ctx, ram);
                                    var bc0_511 = ctx->GetU64(2) == ctx->GetU64(0);
                                    // Register 17 is set to 1 before the test. It is the word
                                    // later written at output+4.
                                    ctx->SetS32(17, 1);
                                    if (!bc0_511)
                                    {
                                        // Bit test: the word at result+8 minus 1, taken mod 32,
                                        // selects a bit that is ANDed with mask 22. Shifting left
                                        // 16 keeps only bits 0–15, so the sign-extension copies in
                                        // the upper half never match. For example, a word of 3
                                        // gives bit 4, and mask 5 passes the test. A word of 17
                                        // gives 1<<16, which is shifted out and fails.
                                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8)))));
                                        ctx->SetS32(2, (ctx->GetS32(2) + (-1)));
                                        ctx->SetS32(2, ((int)(ctx->GetU32(17)) << (int)((ctx->GetU32(2) & 31))));
                                        ctx->SetU64(2, (ctx->GetU64(22) & ctx->GetU64(2)));
                                        ctx->SetS32(2, ((int)(ctx->GetU32(2)) << 16));
                                        var bc0_520 = ctx->GetU64(2) == ctx->GetU64(0);
                                        // Register 21 still holds the original second argument
                                        // here and is passed as argument 1.
                                        ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
                                        if (!bc0_520)
                                        {
                                            // Third table call uses the +328/+332 entry, with
                                            // argument 3 set to the element and t0 set to the
                                            // index. A zero result counts the index and continues
                                            // at block_13.
                                            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 80)))));
                                            ctx->SetS32(7, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20)))));
                                            ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
                                            ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 328))))));
                                            ctx->SetU64(8, (ctx->GetU64(16) + ctx->GetU64(0)));
                                            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 332)))));
                                            uint bc0_551 = ctx->GetU32(2);
                                            ctx->SetU64(31, 1389580);
                                            ctx->SetS32(4, (ctx->GetS32(19) + ctx->GetS32(4)));
                                            RuntimeDispatcher.CallIndirect(bc0_551, ctx, ram);
                                            if (ctx->GetU64(2) == ctx->GetU64(0))
                                            {
                                                ctx->SetS32(16, (ctx->GetS32(16) + 1));
                                                goto block_13;
                                            }
                                            // If output record 20 is non-null, it gets the
                                            // halfword at element+192 at offset 0, the index at +2
                                            // and the word 1 at +4.
                                            var bc0_561 = ctx->GetU64(20) == ctx->GetU64(0);
                                            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20)))));
                                            if (!bc0_561)
                                            {
                                                ctx->SetZ32(3, ((uint)((Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 192))))));
                                                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(20) + 2), ((ushort)(ctx->GetU32(16))));
                                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(20), ((ushort)(ctx->GetU32(3))));
                                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 4), ctx->GetU32(17));
                                            }
                                            // Calls sub_00215868(element+132, 1). The halfword at
                                            // the returned pointer is kept in 17 as the starting
                                            // probe index.
                                            ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20)))));
                                            ctx->SetS32(5, 1);
                                            ctx->SetU64(31, 1389628);
                                            ctx->SetS32(4, (ctx->GetS32(4) + 132));
                                            sub_00215868(ctx, ram);
                                            ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20)))));
                                            ctx->SetS32(17, ((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2)))))));
                                            // If the halfword at offset 20 of the pointer at
                                            // element+232 is zero, probing is skipped. Register
                                            // 18, reset to 0, counts successful probes.
                                            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 232)))));
                                            ctx->SetS32(3, ((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 20))))));
                                            var bc0_621 = ctx->GetU64(3) == ctx->GetU64(0);
                                            ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
                                            if (!bc0_621)
                                            {
                                                // Registers 16 and 21 are repointed at the frame
                                                // slots sp+52 and sp+32. The index and the second
                                                // argument are no longer needed, because this path
                                                // leaves through block_61 or the JumpIndirect
                                                // return.
                                                ctx->SetS32(16, (ctx->GetS32(29) + 52));
                                                ctx->SetS32(21, (ctx->GetS32(29) + 32));
                                                bool bc0_989;
                                                // Makes up to four probes. Register 17 rises by 2
                                                // after each success, so indices k, k+2, k+4 and k+6
                                                // (mod 8) are tried in turn.
                                                do
                                                {
                                                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20)))));
                                                    ctx->SetU64(4, (ctx->GetU64(17) & 7));
                                                    ctx->SetU64(3, (ulong)((ctx->GetU64(4) < 8) ? 1 : 0));
                                                    // Copies 8 unaligned bytes from element+196 into
                                                    // sp+32 using left/right load and store pairs. Every
                                                    // probe starts again from the element's own pair of
                                                    // words, so offsets do not accumulate across probes.
                                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(2) + 203));
                                                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(2) + 196));
                                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(29) + 39));
                                                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, (ctx->GetU32(29) + 32));
                                                    // Zeroes the two step counters at sp+48 and sp+52
                                                    // before the jump table adjusts them.
                                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU32(0));
                                                    var bc0_701 = ctx->GetU64(3) == ctx->GetU64(0);
                                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 52), ctx->GetU32(0));
                                                    if (!bc0_701)
                                                    {
                                                        // The word table at 4915200+16 is indexed by
                                                        // 4*(17&7). The loaded word is matched against eight
                                                        // constants. An unmatched word goes to JumpIndirect,
                                                        // and this method returns without running the
                                                        // epilogue.
                                                        ctx->SetS32(2, 4915200);
                                                        ctx->SetS32(4, ((int)(ctx->GetU32(4)) << 2));
                                                        ctx->SetS32(2, (ctx->GetS32(2) + 16));
                                                        ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(2)));
                                                        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4))))));
                                                        uint bc0s_807 = (ctx->GetU32(3));
                                                        switch (bc0s_807)
                                                        {
                                                            case (1389732):
                                                            {
                                                                goto block_23;
                                                            }
                                                            case (1389744):
                                                            {
                                                                goto block_24;
                                                            }
                                                            case (1389760):
                                                            {
                                                                goto block_25;
                                                            }
                                                            case (1389772):
                                                            {
                                                                goto block_26;
                                                            }
                                                            case (1389784):
                                                            {
                                                                goto block_27;
                                                            }
                                                            case (1389796):
                                                            {
                                                                goto block_28;
                                                            }
                                                            case (1389812):
                                                            {
                                                                goto block_29;
                                                            }
                                                            case (1389824):
                                                            {
                                                                goto block_30;
                                                            }
                                                        }
                                                        RuntimeDispatcher.JumpIndirect(bc0s_807, ctx, ram);
                                                        return;
                                                        // The cases chain through fall-through so that each
                                                        // adds -1, 0 or +1 to the counters at sp+48 and
                                                        // sp+52. For example, block_23 adds 1 to sp+48 and
                                                        // falls into block_24, which subtracts 1 from sp+52,
                                                        // giving (+1, -1). block_26 alone gives (+1, 0).
                                                        block_23:
                                                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)))));
                                                        ctx->SetS32(2, (ctx->GetS32(2) + 1));
                                                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU32(2));
                                                        block_24:
                                                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))))));
                                                        ctx->SetS32(2, (ctx->GetS32(2) + (-1)));
                                                        const int bc2sub_903 = 1;
                                                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(2));
                                                        if (bc2sub_903 != 0)
                                                        {
                                                            goto block_32;
                                                        }
                                                        block_25:
                                                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))))));
                                                        ctx->SetS32(2, (ctx->GetS32(2) + 1));
                                                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(2));
                                                        block_26:
                                                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)))));
                                                        const int bc2sub_914 = 1;
                                                        ctx->SetS32(2, (ctx->GetS32(2) + 1));
                                                        if (bc2sub_914 != 0)
                                                        {
                                                            goto block_31;
                                                        }
                                                        block_27:
                                                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)))));
                                                        ctx->SetS32(2, (ctx->GetS32(2) + (-1)));
                                                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU32(2));
                                                        block_28:
                                                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))))));
                                                        ctx->SetS32(2, (ctx->GetS32(2) + 1));
                                                        const int bc2sub_925 = 1;
                                                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(2));
                                                        if (bc2sub_925 != 0)
                                                        {
                                                            goto block_32;
                                                        }
                                                        block_29:
                                                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))))));
                                                        ctx->SetS32(2, (ctx->GetS32(2) + (-1)));
                                                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(2));
                                                        block_30:
                                                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)))));
                                                        ctx->SetS32(2, (ctx->GetS32(2) + (-1)));
                                                        // Shared store of the sp+48 counter for the cases
                                                        // that leave its new value in register 2.
                                                        block_31:
                                                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU32(2));
                                                    }
                                                    // Scales both counters by 16 (shift 4) and adds them
                                                    // to the copied words at sp+32 and sp+36, so a
                                                    // counter of -1 moves its word by -16. The scaled
                                                    // counters are stored back too, and then
                                                    // sub_0020FFB8(19, sp+32, 30, 0) is called.
                                                    block_32:
                                                    ctx->SetS32(6, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)))));
                                                    ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                                                    ctx->SetS32(7, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 52)))));
                                                    ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
                                                    ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)))));
                                                    ctx->SetS32(6, ((int)(ctx->GetU32(6)) << 4));
                                                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 36)))));
                                                    ctx->SetS32(7, ((int)(ctx->GetU32(7)) << 4));
                                                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(6)));
                                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU32(6));
                                                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(7)));
                                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 52), ctx->GetU32(7));
                                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetU32(3));
                                                    ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
                                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36), ctx->GetU32(2));
                                                    ctx->SetU64(31, 1389904);
                                                    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                                                    sub_0020FFB8(ctx, ram);
                                                    // A zero result ends probing early with 18 below 4
                                                    // and register 2 set to 4. The test at block_38 then
                                                    // sends control to block_39.
                                                    var bc0_976 = ctx->GetU64(2) == ctx->GetU64(0);
                                                    ctx->SetS32(2, 4);
                                                    if (bc0_976)
                                                    {
                                                        goto block_38;
                                                    }
                                                    // On success, the probe count rises and register 17
                                                    // moves on by 2. The loop ends once four probes have
                                                    // succeeded, leaving 18 equal to 4.
                                                    ctx->SetS32(18, (ctx->GetS32(18) + 1));
                                                    ctx->SetU64(2, (ulong)((ctx->GetS64(18) < 4) ? 1 : 0));
                                                    bc0_989 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    ctx->SetS32(17, (ctx->GetS32(17) + 2));
                                                } while (bc0_989);
                                                ctx->SetS32(2, 4);
                                                block_38:
                                                var bc0_995 = !(ctx->GetU64(18) == ctx->GetU64(2));
                                                ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                                                if (bc0_995)
                                                {
                                                    goto block_39;
                                                }
                                                ctx->SetU64(31, 1389948);
                                                ctx->SetS32(5, 1);
                                                sub_00215868(ctx, ram);
                                                ctx->SetS32(17, ((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2)))))));
                                            }
                                            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                                            block_39:
                                            ctx->SetU64(31, 1389964);
                                            ctx->SetS32(5, 1);
                                            sub_00215868(ctx, ram);
                                            ctx->SetS32(3, ((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2)))))));
                                            var bc0_1018 = ctx->GetU64(20) == ctx->GetU64(0);
                                            ctx->SetS32(18, (ctx->GetS32(17) - ctx->GetS32(3)));
                                            if (!bc0_1018)
                                            {
                                                // Runs only when output record 20 is non-null and
                                                // its word at +8 is nonzero. Register 18 is divided
                                                // by the halfword from sub_00215868(23, 23). The
                                                // quotient goes to the word at table+292, with
                                                // argument 0 set to base plus the halfword at
                                                // table+288.
                                                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 8)))));
                                                var bc0_1024 = ctx->GetU64(2) == ctx->GetU64(0);
                                                ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                                                if (!bc0_1024)
                                                {
                                                    ctx->SetS32(17, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 80)))));
                                                    ctx->SetS32(5, 23);
                                                    ctx->SetS32(16, ((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 288))))));
                                                    ctx->SetS32(17, (ctx->GetS32(17) + 288));
                                                    ctx->SetU64(31, 1390012);
                                                    ctx->SetS32(16, (ctx->GetS32(19) + ctx->GetS32(16)));
                                                    sub_00215868(ctx, ram);
                                                    ctx->SetS32(3, ((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2)))))));
                                                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                                    var bc0s_1042 = ctx->GetS32(18);
                                                    var bc0s_1043 = ctx->GetS32(3);
                                                    // Signed-division emulation. A zero divisor gives LO
                                                    // = 1 for a negative dividend and -1 otherwise, with
                                                    // HI set to the dividend. int.MinValue / -1 gives
                                                    // (MinValue, 0) instead of raising the C#
                                                    // OverflowException. For example, 50 / 23 leaves LO
                                                    // = 2 and HI = 4.
                                                    if (bc0s_1043 == 0)
                                                    {
                                                        ctx->LO = (ulong)((bc0s_1042 < 0 ? 1 : -1));
                                                        ctx->HI = (ulong)(bc0s_1042);
                                                    }
                                                    else if (bc0s_1042 == int.MinValue && bc0s_1043 == -1)
                                                    {
                                                        ctx->LO = unchecked((ulong)(int.MinValue));
                                                        ctx->HI = (ulong)(0);
                                                    }
                                                    else
                                                    {
                                                        ctx->LO = (ulong)(bc0s_1042 / bc0s_1043);
                                                        ctx->HI = (ulong)(bc0s_1042 % bc0s_1043);
                                                    }
                                                    // A zero divisor also invokes Break with code 7,
                                                    // after LO and HI have been set.
                                                    if (ctx->GetU64(3) == ctx->GetU64(0))
                                                    {
                                                        RuntimeDispatcher.Break(ctx, ram, 7);
                                                    }
                                                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4)))));
                                                    // The quotient from LO becomes argument 1 of the
                                                    // indirect call.
                                                    ctx->SetU64(5, ctx->LO);
                                                    uint bc0_1079 = ctx->GetU32(2);
                                                    ctx->SetU64(31, 1390048);
                                                    RuntimeDispatcher.CallIndirect(bc0_1079, ctx, ram);
                                                }
                                            }
                                            // Calls sub_00248BE0(sp, 2), pairing with
                                            // sub_00248AF0. The result is 1, and the constant
                                            // condition jumps to the epilogue.
                                            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                                            ctx->SetU64(31, 1390060);
                                            ctx->SetS32(5, 2);
                                            sub_00248BE0(ctx, ram);
                                            const int bc2sub_1095 = 1;
                                            ctx->SetS32(2, 1);
                                            if (bc2sub_1095 != 0)
                                            {
                                                goto block_61;
                                            }
                                        }
                                    }
                                    // Reached when sub_002537D0 returned null or the mask test
                                    // failed.
                                    ctx->SetS32(16, (ctx->GetS32(16) + 1));
                                    block_13:
                                    ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(18)) ? 1 : 0));
                                    bc0_1107 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20)))));
                                } while (bc0_1107);
                            }
                            // Calls sub_00220208(sp+16) to advance the record. The outer loop
                            // repeats while the word at sp+20 stays non-null, recomputing the
                            // count from each new element.
                            ctx->SetU64(31, 1390092);
                            ctx->SetS32(4, (ctx->GetS32(29) + 16));
                            sub_00220208(ctx, ram);
                            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20)))));
                            var bc0_1140 = !(ctx->GetU64(3) == ctx->GetU64(0));
                            ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20)))));
                            if (!bc0_1140)
                                break;
                        }
                        ctx->SetS32(2, 11);
                    }
                    ctx->SetS32(3, 4784128);
                    // If mask 22 is nonzero but becomes zero once bit 3 is cleared with -9 (that
                    // is, the mask is exactly 8), the global becomes 36. For example, 8 & -9 = 0
                    // gives 36, while 12 & -9 = 4 leaves 11.
                    var bc0_1154 = ctx->GetU64(22) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 10276), ctx->GetU32(2));
                    if (!bc0_1154)
                    {
                        ctx->SetS32(2, (-9));
                        ctx->SetU64(2, (ctx->GetU64(22) & ctx->GetU64(2)));
                        var bc0_1161 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                        if (bc0_1161)
                        {
                            goto block_58;
                        }
                        ctx->SetS32(2, 36);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 10276), ctx->GetU32(2));
                    }
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    block_58:
                    ctx->SetU64(31, 1390156);
                    ctx->SetS32(5, 2);
                    // Calls sub_00248BE0(sp, 2) to close out, then returns 0.
                    sub_00248BE0(ctx, ram);
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
            }
        }
        block_61:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 208)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 192)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 64)));
        ctx->SetS32(29, (ctx->GetS32(29) + 224));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
