/*
 * Refines an array of integer 2D points in place. It tries to shift each point after the first
 * along x and then y by a step, and keeps a shift only when it shortens the two segments joining
 * that point to its neighbours. Registers follow MIPS conventions: register 4 brings the structure
 * address, register 29 is the stack pointer for a 256-byte frame of saved registers and scratch
 * points, register 0 reads as zero, and register 2 returns the result. The step comes from a
 * counter in the structure and shrinks with each pass; passes repeat until a shift is accepted or
 * a pass ran with a step below 2. Per point, two helpers each receive a table entry, and a third
 * call combines their results into four bound words on the stack that limit every shift.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns in register 2: 1 when the 4-byte table has fewer than two entries or no shift was
    /// accepted in any pass, and 0 once any shift was accepted; the caller must place the structure
    /// address in register 4.
    /// </summary>
    public static unsafe void sub_001BD0B8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled this entry address, nothing below runs, so no
        // frame is built and no register is changed.
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)0x001BD0B8), ctx, ram))
        {
            return;
        }
        // Frame layout: offsets 0 to 12 hold four bound words, 16 the previous point, 32 the
        // working candidate, 48 the next point, 64 the best point, 80 the point count, and 96 to
        // 255 the saved registers restored at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -256);
        // Registers 20 and 22 are saved before the lines just below overwrite them; moving either
        // save after its new assignment would lose the caller's value.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(22));
        // Register 20 keeps the structure address for the whole routine, because register 4 is
        // reused as the first argument of every helper call.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(30));
        // Register 22 counts accepted shifts across all passes; it starts at zero here and only
        // grows by 0 or 1 per tried shift.
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(23));
        // Register 31 holds the return address, so its 64 bits are saved for OnReturn at the end.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        // The words at offsets 20 and 24 bound a table of 4-byte entries; e.g. 1000 and 1024 give
        // 24 bytes, shifted right by 2 to 6 entries, the count register 30 keeps as the point-loop
        // limit.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 24u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(30, ctx->GetS32(2) >> 2);
        // With fewer than two entries there is no point with a previous neighbour, so control goes
        // straight to the epilogue with register 2 already set to 1.
        ctx->SetU64(3, (ulong)(ctx->GetS64(30) < 2L ? 1 : 0));
        bool cond1 = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(2, 1);
        if (!cond1)
        {
            // Offsets 36 and 40 bound the array of 8-byte points, each a signed x word then a y
            // word; the byte distance shifted right by 3 is the point count, kept at frame offset
            // 80 and reread for every point.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 40u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 36u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(2));
            bool cond4;
            do
            {
                // Each pass derives its step from the counter at offset 108 as 100 / (counter +
                // 1)^2 in integer division: counter 0 gives 100, 2 gives 100/9 = 11, 9 gives 1, 10
                // gives 100/121 = 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 108u));
                ctx->SetS32(3, 100);
                // Register 7 holds 1 as the smallest allowed step, and register 18 starts the
                // point index at 1 so every visited point has a previous neighbour at index 0.
                ctx->SetS32(7, 1);
                ctx->SetS32(18, 1);
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                // Register 6 records whether index 1 is below the table entry count; when it is
                // not, the point loop is bypassed for this pass.
                ctx->SetU64(6, (ulong)(ctx->GetS64(18) < ctx->GetS64(30) ? 1 : 0));
                // Only the low 32 bits of the square are kept, so a counter of 65535 gives a
                // divisor of zero and larger counters can give negative divisors.
                long lr2 = (long)ctx->GetS32(2) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)lr2;
                ctx->HI = (ulong)(int)(lr2 >> 32);
                ctx->SetS32(2, (int)lr2);
                // These branches give LO and HI the MIPS DIV results without letting C# throw: a
                // zero divisor leaves LO at -1, since the dividend 100 is positive, and HI at 100,
                // and the int.MinValue by -1 case is pinned instead of overflowing.
                if (ctx->GetS32(2) == 0)
                {
                    int divisorZeroLow = ctx->GetS32(3);
                    ctx->LO = (ulong)(divisorZeroLow < 0 ? 1L : -1L);
                    ctx->HI = (ulong)divisorZeroLow;
                }
                else if (ctx->GetS32(3) == int.MinValue && ctx->GetS32(2) == -1)
                {
                    ctx->LO = unchecked((ulong)(long)int.MinValue);
                    ctx->HI = 0;
                }
                else
                {
                    int divisorLow = ctx->GetS32(2);
                    int remainder = ctx->GetS32(3) % divisorLow;
                    int quotient = ctx->GetS32(3) / divisorLow;
                    ctx->LO = (ulong)quotient;
                    ctx->HI = (ulong)remainder;
                }
                // Break runs only after LO and HI are set, so if control comes back the pass
                // carries on with a quotient of -1, which the clamp below raises to 1.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                // Register 19 becomes the step; the compare and conditional move replace a
                // quotient of zero or less with register 7's value of 1, so counter 10 still
                // shifts points by 1.
                ctx->SetU64(3, ctx->LO);
                ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(19) ? 1 : 0));
                // skipClampA is true when register 6 is zero, that is when index 1 is not below
                // the entry count, and then the whole point loop is skipped.
                bool skipClampA = ctx->GetU64(6) == ctx->GetU64(0);
                if (ctx->GetU64(2) == 0) ctx->SetU64(19, ctx->GetU64(7));
                if (!skipClampA)
                {
                    // Register 23 holds a fixed address passed as the first argument of every
                    // helper call; register 2 starts as the previous index, 0 for the first point.
                    ctx->SetS32(2, 5308416);
                    ctx->SetS32(23, ctx->GetS32(2) + 1288);
                    ctx->SetS32(2, ctx->GetS32(18) + -1);
                    bool morePoints;
                    do
                    {
                        // Register 21 keeps the previous index across the calls; both entry
                        // addresses use the table base reread each point, e.g. index 3 with base B
                        // reads words at B+8 and B+12.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20u));
                        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)ctx->GetU32(18) << 2);
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        // The current entry goes into register 16, which by MIPS convention
                        // survives the first call, while register 5 is reused as an argument.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        // Register 31 is set before each call as the link value; the first call
                        // gets register 23 and the previous entry, and its result is moved to
                        // register 17 before the second call replaces register 2.
                        ctx->SetU64(31, 1823128);
                        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                        sub_001E0428(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 1823144);
                        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                        sub_001E0428(ctx, ram);
                        // The combining call runs only when both helper results are non-zero;
                        // otherwise all four bound words become zero, offset 4 inside these
                        // branches and offsets 0, 8 and 12 in the else further down.
                        bool storeEntry = false;
                        if (ctx->GetU64(17) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                        }
                        else
                        {
                            storeEntry = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            if (!storeEntry)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                            }
                        }
                        // The combining call receives register 23, both earlier results in
                        // registers 5 and 6, and the frame base in register 7 as the place for the
                        // bound words; the tests below use offsets 4 and 12 as the x limits and 0
                        // and 8 as the y limits.
                        if (storeEntry)
                        {
                            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                            ctx->SetU64(31, 1823196);
                            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_001E0330(ctx, ram);
                        }
                        else
                        {
                            // Zeroed bounds give both widths 0, below the minimum of 3, so no
                            // shift is tried and the current point is written back unchanged.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
                        }
                        // Copies the previous point to frame offset 16 and the current point to
                        // offset 32; register 7 keeps the current point's byte offset for reloads
                        // and the final write-back, and register 6 keeps the next index.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 36u));
                        ctx->SetS32(2, (int)ctx->GetU32(21) << 3);
                        ctx->SetS32(3, (int)ctx->GetU32(18) << 3);
                        ctx->SetS32(4, ctx->GetS32(18) + 1);
                        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                        ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
                        // Each LoadDoubleLeft/LoadDoubleRight pair with its matching store pair
                        // moves one whole 64-bit point without needing 8-byte alignment; the
                        // numbered register is only a carrier.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16u);
                        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                        ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32u);
                        // When the next index reaches the point count at offset 80, the current
                        // point is copied in as its own next neighbour, so the outgoing segment
                        // becomes the candidate's distance from the unshifted point.
                        ctx->SetU64(4, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                        bool useVecCarry = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)ctx->GetU32(6) << 3);
                        if (!useVecCarry)
                        {
                            ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 55u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 48u);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                        }
                        else
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 39u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 32u);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 55u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 48u);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                        }
                        // Each segment length is built from integer differences converted to float
                        // with CvtSW, squared, summed and passed to Sqrt; here F2 becomes the
                        // length from the previous point to the current one.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                        ctx->SetFpuBits(2, ctx->GetU32(2));
                        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                        ctx->SetFpuBits(0, ctx->GetU32(3));
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                        ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
                        // F0 becomes the length from the current point to the next; e.g. previous
                        // (0,0), current (3,4) and next (6,0) give F2 = 5 and F0 = 5.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(2));
                        ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(3));
                        ctx->SetFpuBits(0, ctx->GetU32(5));
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, ctx->GetU32(4));
                        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                        // The unshifted current point is the first best choice, copied to offset
                        // 64, and F3 below holds its path length, 10 in the example, as the length
                        // to beat.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 71u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 64u);
                        // Shifts along x are tried only when the x bounds at offsets 4 and 12 are
                        // at least 3 apart; bounds 10 and 12 give width 2 and skip them.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 3L ? 1 : 0));
                        bool cond2a = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->F[3] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                        if (!cond2a)
                        {
                            // Reloads the unshifted current point into offset 32 so the candidate
                            // starts from it; register 7 still holds its byte offset.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 36u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(2) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(2));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 39u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 32u);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            // Shifting x up by the step is allowed only when x is below the upper
                            // bound minus the step, keeping the new x strictly under the bound:
                            // upper 20, step 5 and x 14 pass since 14 < 15, giving x = 19.
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(19));
                            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                            bool cond2b = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                            if (!cond2b)
                            {
                                // The shifted x is written into the candidate at offset 32 so an
                                // accepted shift can be copied whole to offset 64; y is unchanged,
                                // so both lengths are recomputed with only the new x.
                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(19));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                                ctx->SetFpuBits(2, ctx->GetU32(2));
                                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(4));
                                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(5));
                                ctx->SetFpuBits(0, ctx->GetU32(3));
                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                                ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(2));
                                ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(3));
                                ctx->SetFpuBits(0, ctx->GetU32(4));
                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                ctx->SetFpuBits(1, ctx->GetU32(5));
                                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                                ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                                // A candidate wins only if its path is strictly shorter, so ties
                                // keep the earlier choice; a win copies it to offset 64 and moves
                                // its length into F3, so later candidates must beat it, and
                                // register 22 grows by 1.
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[3]);
                                bool cond3a = !ctx->Cop1Condition;
                                ctx->SetS32(2, 1);
                                if (!cond3a)
                                {
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 39u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 32u);
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 71u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 64u);
                                    ctx->SetFpuBits(3, ctx->GetFpuBits(2));
                                }
                                else
                                {
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                                ctx->SetS32(22, ctx->GetS32(22) + ctx->GetS32(2));
                            }
                            // The downward x shift starts again from the unshifted point, not the
                            // upward candidate, and is allowed when the lower bound plus the step
                            // is below x.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 36u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(2) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(2));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 39u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 32u);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0));
                            bool cond2c = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                            if (!cond2c)
                            {
                                // Same length test as the upward shift, with x lowered by the step
                                // and stored at offset 32 before the compare.
                                ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(19));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                                ctx->SetFpuBits(2, ctx->GetU32(2));
                                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(4));
                                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(5));
                                ctx->SetFpuBits(0, ctx->GetU32(3));
                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                                ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(2));
                                ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(3));
                                ctx->SetFpuBits(0, ctx->GetU32(4));
                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                ctx->SetFpuBits(1, ctx->GetU32(5));
                                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                                ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[3]);
                                bool cond3b = !ctx->Cop1Condition;
                                ctx->SetS32(2, 1);
                                if (!cond3b)
                                {
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 39u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 32u);
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 71u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 64u);
                                    ctx->SetFpuBits(3, ctx->GetFpuBits(2));
                                }
                                else
                                {
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                                ctx->SetS32(22, ctx->GetS32(22) + ctx->GetS32(2));
                            }
                        }
                        // Shifts along y use offsets 0 and 8 as lower and upper bounds with the
                        // same minimum width of 3; register 2 takes the array base first, which
                        // both paths need for the write-back.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 3L ? 1 : 0));
                        bool cond2d = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 36u));
                        if (!cond2d)
                        {
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(2) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(2));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(29) + 39u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(29) + 32u);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(19));
                            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                            bool cond2e = ctx->GetU64(2) == ctx->GetU64(0);
                            // For y shifts register 3 carries the previous point's x, and the
                            // shifted y is written to offset 36 so the candidate at offset 32
                            // stays complete.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                            if (!cond2e)
                            {
                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(19));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(5));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(4));
                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                                ctx->SetFpuBits(2, ctx->GetU32(3));
                                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                                ctx->SetFpuBits(0, ctx->GetU32(2));
                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                                ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(2));
                                ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(3));
                                ctx->SetFpuBits(0, ctx->GetU32(5));
                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                ctx->SetFpuBits(1, ctx->GetU32(4));
                                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                                ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                                // In the example with step 2, shifting y up to 6 gives two lengths
                                // of about 6.71, a total near 13.42 that is not below 10, so it is
                                // rejected and register 22 is unchanged.
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[3]);
                                bool cond3c = !ctx->Cop1Condition;
                                ctx->SetS32(2, 1);
                                if (!cond3c)
                                {
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32u);
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 71u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 64u);
                                    ctx->SetFpuBits(3, ctx->GetFpuBits(2));
                                }
                                else
                                {
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                                ctx->SetS32(22, ctx->GetS32(22) + ctx->GetS32(2));
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 36u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32u);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0));
                            bool cond2f = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                            if (!cond2f)
                            {
                                ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(19));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(5));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(4));
                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                                ctx->SetFpuBits(2, ctx->GetU32(3));
                                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                                ctx->SetFpuBits(0, ctx->GetU32(2));
                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                                ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(2));
                                ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(3));
                                ctx->SetFpuBits(0, ctx->GetU32(5));
                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                ctx->SetFpuBits(1, ctx->GetU32(4));
                                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                                ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                                // Shifting y down to 2 in the example gives about 3.61 twice, a
                                // total near 7.21 that is below 10, so this candidate becomes the
                                // best; F3 is left alone because the next point sets it again
                                // before any compare.
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[3]);
                                bool cond3d = !ctx->Cop1Condition;
                                ctx->SetS32(2, 1);
                                if (!cond3d)
                                {
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 39u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 32u);
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 71u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 64u);
                                }
                                else
                                {
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                                ctx->SetS32(22, ctx->GetS32(22) + ctx->GetS32(2));
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 36u));
                        }
                        // Advances to the next index and writes the best point from offset 64 over
                        // the current point in the array, so the next point reads its previous
                        // neighbour with the shift already applied.
                        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
                        ctx->SetU64(3, (ulong)(ctx->GetS64(18) < ctx->GetS64(30) ? 1 : 0));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 71u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 64u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                        // The point loop ends when the new index reaches the 4-byte table's entry
                        // count, not the point count at offset 80.
                        morePoints = !(ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(18) + -1);
                    } while (morePoints);
                }
                // Any accepted shift ends the passes at once and leaves the counter at offset 108
                // as it was.
                bool conditionD = !(ctx->GetU64(22) == ctx->GetU64(0));
                ctx->SetU64(3, (ulong)(ctx->GetS64(19) < 2L ? 1 : 0));
                if (conditionD) break;
                // Without an accepted shift the counter is incremented and stored, and another
                // pass follows unless this pass's step was below 2; counters 2 to 7 give steps 11,
                // 6, 4, 2, 2, 1, so the step-1 pass is the last and leaves the counter at 8.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 108u));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                cond4 = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 108u, ctx->GetU32(2));
            } while (cond4);
            // Result is 1 while register 22 is still zero, meaning no pass accepted a shift, and 0
            // otherwise.
            ctx->SetU64(2, (ulong)(ctx->GetU64(22) < 1ul ? 1 : 0));
        }
        // Restores each saved register from the offset it was stored at, so registers 20 and 22
        // get back the caller's values.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        // Releases the 256-byte frame only after every restore has read it, then hands the
        // restored return address to the dispatcher.
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
