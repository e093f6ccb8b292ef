/*
 * Compacts an array of 20-byte records in place by merging record pairs whose key words match and
 * whose bound words let record j extend record i at either end, then removing the absorbed record.
 * The array's start and end words are the first two words at the address passed in register 4. The
 * element count is derived from their difference and held in register 12, and removals update it
 * together with the end word. A first stage makes two passes that match on the words at +0 and +8
 * and merge the bounds at +4 and +12. A second stage makes two more passes with those roles
 * swapped. Registers 16-20 are saved as 128-bit values in an 80-byte stack frame and restored
 * before control returns through register 31.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

#pragma warning disable CS0219

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_001CABA8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the body is skipped entirely, so no
            // frame is built and nothing has to be restored.
            if (RuntimeDispatcher.CheckEntry(0x001CABA8u, ctx, ram)) return;
            // Builds an 80-byte frame. Five 16-byte slots at offsets 64, 48, 32, 16 and 0 hold
            // registers 16-20, which the loops below overwrite and the epilogue reloads.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            // Register 14 keeps the address of the start/end word pair for the whole call, while
            // the loops reuse register 4 as a scratch address. Register 0 is the MIPS zero
            // register, so adding it is a plain copy.
            ctx->SetU64(14, ctx->GetU64(4) + (ulong)ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
            // The multiplier for the product below is built in two steps: this sets the upper
            // half, and the OR two lines down fills in the low 16 bits.
            ctx->SetS32(3, -859045888);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
            ctx->SetU64(3, ctx->GetU64(3) | (ulong)52429);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
            // Register 16 counts the first stage's passes down from 1. The test at the end of each
            // pass continues while it is non-negative, and nothing in the first stage writes it,
            // so this stage runs two passes.
            ctx->SetS32(16, (int)1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29), ctx->GetVec(20));
            // Byte span between the array's start word and its end word.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 4));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14)));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            // The 32x32 multiply is mirrored into LO and HI the way the MIPS mult instruction
            // leaves them: the low word goes into LO and the high word into HI, each
            // sign-extended. Only the low word is kept as the result.
            long l_606 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)l_606;
            ctx->HI = (ulong)(int)(l_606 >> 32);
            ctx->SetS32(2, (int)l_606);
            // The low word of the product, shifted right by two, becomes the record count in
            // register 12. Record indexes are compared against it, and each removal lowers it by
            // one.
            ctx->SetS32(12, ctx->GetS32(2) >> 2);
            // Register 2 holds the count minus one, so a pass does nothing when fewer than two
            // records remain. For example, a count of 1 gives 0, and the test below skips the
            // pass.
            ctx->SetS32(2, ctx->GetS32(12) + -1);
            for (;;)
            {
                // Register 6 is index i of the record being extended, restarted at 0 on every
                // pass.
                ctx->SetU64(6, ctx->GetU64(0) + (ulong)ctx->GetU64(0));
                bool l_334 = (long)ctx->GetS64(2) <= (long)0;
                // Register 5 carries the limit for i, which is the count minus one. The j loop
                // refreshes it after every step because merges shrink the count.
                ctx->SetU64(5, (ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0));
                if (!l_334)
                {
                    // Register 20 is the stride that turns i into a byte offset. Register 19 holds
                    // the skip value 10000 for record i, and register 17 is the stride used by the
                    // j loop.
                    ctx->SetS32(20, (int)20);
                    ctx->SetS32(19, (int)10000);
                    ctx->SetS32(17, (int)20);
                    // Byte offset of record i, index times 20. It is recomputed at the end of each
                    // i step.
                    long l_645 = (long)ctx->GetS32(6) * (long)ctx->GetS32(20);
                    ctx->LO = (ulong)(int)l_645;
                    ctx->HI = (ulong)(int)(l_645 >> 32);
                    ctx->SetS32(4, (int)l_645);
                    for (;;)
                    {
                        // Record i's address is the current start word plus i times 20. Its word
                        // at +16 is then compared with 10000.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14)));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
                        // A record whose word at +16 equals 10000 is never extended; control goes
                        // straight to the i increment.
                        bool l_356 = ctx->GetU64(3) == ctx->GetU64(19);
                        ctx->SetS32(15, ctx->GetS32(6) + 1);
                        if (!l_356)
                        {
                            // The j loop runs only when j = i + 1 is still below the count, so
                            // nothing is compared once i reaches the last record.
                            ctx->SetU64(2, ((long)ctx->GetS64(15) < (long)ctx->GetS64(12) ? 1UL : 0UL));
                            bool l_365 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                            // Register 9 is index j, starting just after i.
                            ctx->SetU64(9, (ulong)ctx->GetU64(15) + (ulong)ctx->GetU64(0));
                            if (!l_365)
                            {
                                // Byte offsets set once per i. Register 10 is j's offset, register
                                // 25 is i's offset (fixed while j moves), register 24 is the
                                // offset just past the last record, and registers 8 and 11 start
                                // as copies of j's offset. For example, with i = 2 and a count of
                                // 5, j's offset starts at 60, i's offset is 40 and register 24 is
                                // 100.
                                long l_372 = (long)ctx->GetS32(15) * (long)ctx->GetS32(17);
                                ctx->LO = (ulong)(int)l_372;
                                ctx->HI = (ulong)(int)(l_372 >> 32);
                                ctx->SetS32(10, (int)l_372);
                                long l_373 = (long)ctx->GetS32(6) * (long)ctx->GetS32(17);
                                ctx->LO = (ulong)(int)l_373;
                                ctx->HI = (ulong)(int)(l_373 >> 32);
                                ctx->SetS32(25, (int)l_373);
                                // Register 18 holds the same skip value for the test on record j.
                                ctx->SetS32(18, (int)10000);
                                long l_374 = (long)ctx->GetS32(12) * (long)ctx->GetS32(17);
                                ctx->LO = (ulong)(int)l_374;
                                ctx->HI = (ulong)(int)(l_374 >> 32);
                                ctx->SetS32(24, (int)l_374);
                                ctx->SetU64(8, (ulong)ctx->GetU64(10) + (ulong)ctx->GetU64(0));
                                ctx->SetU64(11, (ulong)ctx->GetU64(8) + (ulong)ctx->GetU64(0));
                                for (;;)
                                {
                                    // Each j step reloads the start word and clears register 13,
                                    // the flag that records whether j was merged into i.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14)));
                                    ctx->SetU64(13, ctx->GetU64(0) + (ulong)ctx->GetU64(0));
                                    ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(8));
                                    // Record j is skipped like record i when its word at +16
                                    // equals 10000; the skip path only advances j's offsets and
                                    // index.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
                                    bool l_380 = ctx->GetU64(2) == ctx->GetU64(18);
                                    ctx->SetU64(7, (ulong)ctx->GetU64(3) + (ulong)ctx->GetU64(0));
                                    if (!l_380)
                                    {
                                        // Register 6 addresses record i. Its words at +0 and +8
                                        // must both equal record j's before any bounds are
                                        // compared.
                                        ctx->SetS32(6, ctx->GetS32(7) + ctx->GetS32(25));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                        if (ctx->GetU64(2) == ctx->GetU64(3))
                                        {
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                                            if (ctx->GetU64(3) == ctx->GetU64(2))
                                            {
                                                // The words at +4 and +12 are compared as a low/high
                                                // pair. This tests whether i's high word (+12) is
                                                // below j's low word (+4).
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                                                ctx->SetU64(2, ((long)ctx->GetS64(5) < (long)ctx->GetS64(2) ? 1UL : 0UL));
                                                // If i's high word is below j's low word, the high
                                                // end cannot be extended. Register 5 is pointed at
                                                // record j, and only the low-end test below is
                                                // tried.
                                                if (!(ctx->GetU64(2) == (ulong)ctx->GetU64(0)))
                                                {
                                                    ctx->SetS32(5, ctx->GetS32(7) + ctx->GetS32(11));
                                                }
                                                else
                                                {
                                                    // Otherwise i's high word takes j's when j's high
                                                    // word is not below it, and the merge flag is set.
                                                    // For example, i = 10..20 and j = 15..30 make i
                                                    // 10..30.
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
                                                    ctx->SetU64(2, ((long)ctx->GetS64(3) < (long)ctx->GetS64(5) ? 1UL : 0UL));
                                                    bool l_531 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                                                    ctx->SetS32(5, ctx->GetS32(7) + ctx->GetS32(11));
                                                    if (l_531)
                                                    {
                                                        {
                                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, ctx->GetU32(3));
                                                            goto l_534;
                                                        }
                                                    }
                                                }
                                                // Low-end test, reached when the high end was not
                                                // extended. i's low word takes j's when j's low word
                                                // is not above it and j's high word is not below it.
                                                // For example, i = 10..20 with j = 5..12 gives
                                                // 5..20; with j = 12..18 nothing changes, since 10 <
                                                // 12.
                                                ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(25));
                                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                                                ctx->SetU64(2, ((long)ctx->GetS64(4) < (long)ctx->GetS64(6) ? 1UL : 0UL));
                                                if (!(ctx->GetU64(2) == (ulong)ctx->GetU64(0)))
                                                {
                                                    goto l_540;
                                                }
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
                                                ctx->SetU64(2, ((long)ctx->GetS64(2) < (long)ctx->GetS64(4) ? 1UL : 0UL));
                                                if (!(ctx->GetU64(2) == (ulong)ctx->GetU64(0)))
                                                {
                                                    goto l_540;
                                                }
                                                {
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(6));
                                                }
                                            // Both merge paths meet here. Setting register 13 to 1
                                            // is what triggers the removal of record j.
                                            l_534:
                                                ctx->SetS32(13, (int)1);
                                            }
                                        }
                                    // Without a merge, j's offsets and index advance by one record
                                    // through l_1040.
                                    l_540:
                                        if (ctx->GetU64(13) == ctx->GetU64(0))
                                        {
                                            ctx->SetS32(10, ctx->GetS32(10) + 20);
                                            goto l_1040;
                                        }
                                        // Removal: the last record's offset drops by 20 and the
                                        // count drops by one. The last record's 20 bytes are then
                                        // copied over record j, with register 4 addressing the
                                        // last record and register 2 addressing slot j.
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14)));
                                        ctx->SetS32(24, ctx->GetS32(24) + -20);
                                        ctx->SetS32(12, ctx->GetS32(12) + -1);
                                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(24));
                                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(10));
                                        // Each left/right pair is the MIPS unaligned doubleword
                                        // load. Bytes 0-7 go into register 3 and bytes 8-15 into
                                        // register 5, whatever the alignment; the word at +16 is
                                        // read on its own.
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 7);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(4));
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 15);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(4) + 8);
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
                                        // The matching store pairs write those 16 bytes and the
                                        // word at +16 into slot j. When j is the last record, the
                                        // record is copied onto itself, and the count test then
                                        // ends the j loop.
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 15);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 8);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(6));
                                        // The end word shrinks by one record so the byte span
                                        // keeps matching register 12.
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 4));
                                        ctx->SetS32(3, ctx->GetS32(3) + -20);
                                        {
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(14) + 4, ctx->GetU32(3));
                                            // Jumping past the j increments means the record just
                                            // moved into slot j is compared with i on the next
                                            // step.
                                            goto l_1033;
                                        }
                                    }
                                    // Skip path for record j; it falls through into the shared
                                    // increments.
                                    ctx->SetS32(10, ctx->GetS32(10) + 20);
                                l_1040:
                                    ctx->SetS32(11, ctx->GetS32(11) + 20);
                                    ctx->SetS32(8, ctx->GetS32(8) + 20);
                                    ctx->SetS32(9, ctx->GetS32(9) + 1);
                                l_1033:
                                    ctx->SetU64(2, ((long)ctx->GetS64(9) < (long)ctx->GetS64(12) ? 1UL : 0UL));
                                    bool l_1051 = (ulong)ctx->GetU32(2) == (ulong)ctx->GetU64(0);
                                    ctx->SetS32(5, ctx->GetS32(12) + -1);
                                    if (l_1051)
                                        break;
                                }
                            }
                        }
                        // Advance i. The pass ends once i reaches the count minus one in register
                        // 5, and register 4 receives the next record's offset.
                        ctx->SetU64(6, (ulong)ctx->GetU64(15) + (ulong)ctx->GetU64(0));
                        ctx->SetU64(2, ((long)ctx->GetS64(6) < (long)ctx->GetS64(5) ? 1UL : 0UL));
                        bool l_902 = (ulong)ctx->GetU32(2) == (ulong)ctx->GetU64(0);
                        long l_903 = (long)ctx->GetS32(6) * (long)ctx->GetS32(20);
                        ctx->LO = (ulong)(int)l_903;
                        ctx->HI = (ulong)(int)(l_903 >> 32);
                        ctx->SetS32(4, (int)l_903);
                        if (l_902)
                            break;
                    }
                }
                // End of a first-stage pass: the counter goes from 1 to 0 to -1, ending after two
                // passes. Register 2 is refreshed from the possibly reduced count for the next
                // pass's test.
                ctx->SetS32(16, ctx->GetS32(16) + -1);
                bool l_297 = (long)ctx->GetS64(16) >= (long)0;
                ctx->SetS32(2, ctx->GetS32(12) + -1);
                if (!l_297)
                    break;
            }
            // Second stage. Register 16 is reused as a stride below, so this stage's pass counter
            // lives in register 18, starting at 1 with register 16 at 0.
            ctx->SetU64(16, (ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0));
            ctx->SetS32(18, ctx->GetS32(16) + 1);
            for (;;)
            {
                // The skip test reads register 5, which the first stage leaves at the record count
                // minus one.
                bool l_305 = (long)ctx->GetS64(5) <= (long)0;
                ctx->SetU64(6, (ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0));
                if (!l_305)
                {
                    // Same constants as the first stage, but the j stride now sits in register 16,
                    // overwriting the value set above, and the skip value for record j goes into
                    // register 17.
                    ctx->SetS32(20, (int)20);
                    ctx->SetS32(19, (int)10000);
                    ctx->SetS32(16, (int)20);
                    long l_646 = (long)ctx->GetS32(6) * (long)ctx->GetS32(20);
                    ctx->LO = (ulong)(int)l_646;
                    ctx->HI = (ulong)(int)(l_646 >> 32);
                    ctx->SetS32(4, (int)l_646);
                    for (;;)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14)));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
                        // Same skip on a word at +16 equal to 10000 as in the first stage.
                        bool l_333 = ctx->GetU64(3) == ctx->GetU64(19);
                        ctx->SetS32(15, ctx->GetS32(6) + 1);
                        if (!l_333)
                        {
                            ctx->SetU64(2, ((long)ctx->GetS64(15) < (long)ctx->GetS64(12) ? 1UL : 0UL));
                            bool l_364 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                            ctx->SetU64(9, (ulong)ctx->GetU64(15) + (ulong)ctx->GetU64(0));
                            if (!l_364)
                            {
                                // Same per-i offset setup as the first stage, with register 16 as
                                // the stride.
                                long l_383 = (long)ctx->GetS32(15) * (long)ctx->GetS32(16);
                                ctx->LO = (ulong)(int)l_383;
                                ctx->HI = (ulong)(int)(l_383 >> 32);
                                ctx->SetS32(10, (int)l_383);
                                long l_384 = (long)ctx->GetS32(6) * (long)ctx->GetS32(16);
                                ctx->LO = (ulong)(int)l_384;
                                ctx->HI = (ulong)(int)(l_384 >> 32);
                                ctx->SetS32(25, (int)l_384);
                                ctx->SetS32(17, (int)10000);
                                long l_385 = (long)ctx->GetS32(12) * (long)ctx->GetS32(16);
                                ctx->LO = (ulong)(int)l_385;
                                ctx->HI = (ulong)(int)(l_385 >> 32);
                                ctx->SetS32(24, (int)l_385);
                                ctx->SetU64(8, (ulong)ctx->GetU64(10) + (ulong)ctx->GetU64(0));
                                ctx->SetU64(11, (ulong)ctx->GetU64(8) + (ulong)ctx->GetU64(0));
                                for (;;)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14)));
                                    ctx->SetU64(13, ctx->GetU64(0) + (ulong)ctx->GetU64(0));
                                    ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(8));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
                                    bool l_388 = ctx->GetU64(2) == ctx->GetU64(17);
                                    ctx->SetU64(7, (ulong)ctx->GetU64(3) + (ulong)ctx->GetU64(0));
                                    if (!l_388)
                                    {
                                        // Keys and bounds swap roles here: the records must match
                                        // on the words at +4 and +12, and the words at +0 and +8
                                        // are compared as the low/high pair.
                                        ctx->SetS32(6, ctx->GetS32(7) + ctx->GetS32(25));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
                                        if (ctx->GetU64(2) == ctx->GetU64(3))
                                        {
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
                                            if (ctx->GetU64(3) == ctx->GetU64(2))
                                            {
                                                // High-end test. If i's +8 word is below j's +0
                                                // word, only the low end is tried; otherwise i's +8
                                                // word takes j's when that is not smaller, and the
                                                // flag is set.
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                                ctx->SetU64(2, ((long)ctx->GetS64(5) < (long)ctx->GetS64(2) ? 1UL : 0UL));
                                                if (!(ctx->GetU64(2) == (ulong)ctx->GetU64(0)))
                                                {
                                                    ctx->SetS32(5, ctx->GetS32(7) + ctx->GetS32(11));
                                                }
                                                else
                                                {
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                                                    ctx->SetU64(2, ((long)ctx->GetS64(3) < (long)ctx->GetS64(5) ? 1UL : 0UL));
                                                    bool l_530 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                                                    ctx->SetS32(5, ctx->GetS32(7) + ctx->GetS32(11));
                                                    if (l_530)
                                                    {
                                                        {
                                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(3));
                                                            goto l_533;
                                                        }
                                                    }
                                                }
                                                // Low-end test on the +0/+8 pair, with the same
                                                // conditions as the first stage: i's +0 word takes
                                                // j's when j's +0 word is not above it and j's +8
                                                // word is not below it.
                                                ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(25));
                                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                                ctx->SetU64(2, ((long)ctx->GetS64(4) < (long)ctx->GetS64(6) ? 1UL : 0UL));
                                                if (!(ctx->GetU64(2) == (ulong)ctx->GetU64(0)))
                                                {
                                                    goto l_541;
                                                }
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                                                ctx->SetU64(2, ((long)ctx->GetS64(2) < (long)ctx->GetS64(4) ? 1UL : 0UL));
                                                if (!(ctx->GetU64(2) == (ulong)ctx->GetU64(0)))
                                                {
                                                    goto l_541;
                                                }
                                                {
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(6));
                                                }
                                            l_533:
                                                ctx->SetS32(13, (int)1);
                                            }
                                        }
                                    // An unmerged j advances. A merge copies the last record into
                                    // slot j and shrinks the count and end word, exactly as in the
                                    // first stage.
                                    l_541:
                                        if (ctx->GetU64(13) == ctx->GetU64(0))
                                        {
                                            ctx->SetS32(10, ctx->GetS32(10) + 20);
                                            goto l_1041;
                                        }
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14)));
                                        ctx->SetS32(24, ctx->GetS32(24) + -20);
                                        ctx->SetS32(12, ctx->GetS32(12) + -1);
                                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(24));
                                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(10));
                                        // Same unaligned doubleword copy of the last record into
                                        // slot j.
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 7);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(4));
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 15);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(4) + 8);
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 15);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 8);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(6));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 4));
                                        ctx->SetS32(3, ctx->GetS32(3) + -20);
                                        {
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(14) + 4, ctx->GetU32(3));
                                            // Slot j is re-examined without advancing.
                                            goto l_1034;
                                        }
                                    }
                                    ctx->SetS32(10, ctx->GetS32(10) + 20);
                                l_1041:
                                    ctx->SetS32(11, ctx->GetS32(11) + 20);
                                    ctx->SetS32(8, ctx->GetS32(8) + 20);
                                    ctx->SetS32(9, ctx->GetS32(9) + 1);
                                l_1034:
                                    ctx->SetU64(2, ((long)ctx->GetS64(9) < (long)ctx->GetS64(12) ? 1UL : 0UL));
                                    bool l_1050 = (ulong)ctx->GetU32(2) == (ulong)ctx->GetU64(0);
                                    ctx->SetS32(5, ctx->GetS32(12) + -1);
                                    if (l_1050)
                                        break;
                                }
                            }
                        }
                        // Advance i, stopping at the count minus one.
                        ctx->SetU64(6, (ulong)ctx->GetU64(15) + (ulong)ctx->GetU64(0));
                        ctx->SetU64(2, ((long)ctx->GetS64(6) < (long)ctx->GetS64(5) ? 1UL : 0UL));
                        bool l_899 = (ulong)ctx->GetU32(2) == (ulong)ctx->GetU64(0);
                        long l_900 = (long)ctx->GetS32(6) * (long)ctx->GetS32(20);
                        ctx->LO = (ulong)(int)l_900;
                        ctx->HI = (ulong)(int)(l_900 >> 32);
                        ctx->SetS32(4, (int)l_900);
                        if (l_899)
                            break;
                    }
                }
                // Register 18 drives the count. After the first pass register 16 becomes 1 and the
                // loop continues; after the second it becomes 2 and the stage ends, so this stage
                // also runs two passes.
                ctx->SetU64(16, (ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0));
                ctx->SetU64(2, ((long)ctx->GetS64(16) < (long)2 ? 1UL : 0UL));
                ctx->SetS32(18, ctx->GetS32(16) + 1);
                bool l_308 = (ulong)ctx->GetU32(2) == (ulong)ctx->GetU64(0);
                if (l_308)
                    break;
            }
            // Reloads registers 16-20 from the slots they were saved to and releases the 80 bytes,
            // so those registers hold their values from entry.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            // Control returns through the dispatcher to the address in register 31, which this
            // function never writes.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
