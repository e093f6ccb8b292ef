/*
 * Inverts in place an n×n single-precision matrix stored as an array of row pointers, using
 * Gauss-Jordan elimination with full pivoting. It returns 1 in register 2 on success and 0 when a
 * zero pivot or a twice-chosen column marks the matrix singular. The row-pointer base comes in
 * register 4 and is kept in register 12; n comes in register 5 and is kept in register 8. The
 * stack frame holds three word arrays: per-column pivot counters at sp+2048, the pivot row of each
 * pass at sp+1024 and the pivot column of each pass at sp+0. Each pass finds the largest unused
 * entry, moves it onto the diagonal, scales its row and clears its column everywhere else. A final
 * loop then undoes the recorded swaps as column exchanges, and every exit after the entry check
 * goes through Leave.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static unsafe void sub_003C8710(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher handles this address itself, the body is skipped before any frame is
        // made, so Leave must not run on this path.
        if (RuntimeDispatcher.CheckEntry(0x3C8710u, ctx, ram)) return;

        // Shared epilogue: it reloads register 16 from the slot saved at entry, pops the 3088-byte
        // frame and returns through register 31, so the result must already be in register 2.
        static void Leave(CpuContext* ctx, byte* ram)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 3072u));
            ctx->SetS32(29, (int)((long)ctx->GetS32(29) + 3088));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // The three 1024-byte areas at offsets 0, 1024 and 2048 hold 256 words each, and the saved
        // register sits at 3072, all within the 3088-byte frame.
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + -3088));
        // Adding register 0, which reads as zero, is a plain copy; registers 12 and 8 then keep
        // the matrix base and n for the whole function.
        ctx->SetU64(12, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0));
        // n is tested as a signed 64-bit value, so zero or negative n skips every loop and the
        // function still returns 1.
        bool skipFill = ctx->GetS64(8) <= 0;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 3072u, ctx->GetVec(16));
        if (!skipFill)
        {
            // Each column counter starts at -1. The search reads -1 as free, 0 as pivoted once,
            // and anything above 0 as a column chosen twice.
            ctx->SetS32(4, -1);
            ctx->SetS32(3, (int)((long)ctx->GetS32(29) + 2048));
            ctx->SetU64(2, ctx->GetU64(8) + ctx->GetU64(0));
            bool moreFill;
            do
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                ctx->SetS32(2, (int)((long)ctx->GetS32(2) + -1));
                // Register 2 counts down from n, so exactly n counters are written.
                moreFill = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, (int)((long)ctx->GetS32(3) + 4));
            } while (moreFill);
        }

        // Registers 24 and 15 receive the pivot row and column of the current pass, and register
        // 14 is the pass counter i.
        ctx->SetU64(24, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(15, ctx->GetU64(0) + ctx->GetU64(0));
        bool skipPasses = ctx->GetS64(8) <= 0;
        ctx->SetU64(14, ctx->GetU64(0) + ctx->GetU64(0));
        if (!skipPasses)
        {
            ctx->SetS32(25, (int)((long)ctx->GetS32(29) + 2048));
            // This value is the IEEE-754 bit pattern of 1.0f. F3 keeps it for the whole function
            // as the reciprocal's numerator and as the value written onto the diagonal.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->SetU64(16, ctx->GetU64(25) + ctx->GetU64(0));
            do
            {
                // F1 tracks the largest magnitude found in this pass and is reset to zero before
                // every search.
                ctx->SetFpuBits(1, ctx->GetU32(0));
                bool skipRows = ctx->GetS64(8) <= 0;
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (!skipRows)
                {
                    // Register 9 walks the row-pointer slots, register 7 walks the row counters,
                    // and register 13 keeps the counter base for the column scan.
                    ctx->SetU64(9, ctx->GetU64(12) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(13, ctx->GetU64(25) + ctx->GetU64(0));
                    bool moreRows;
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                        // A row whose counter is 0 has already given a pivot, so none of its
                        // entries are searched.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(6, (int)((long)ctx->GetS32(6) + 1));
                        }
                        else
                        {
                            bool skipColumns = ctx->GetS64(8) <= 0;
                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!skipColumns)
                            {
                                ctx->SetS32(11, -1);
                                ctx->SetU64(10, ctx->GetU64(9) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(13) + ctx->GetU64(0));
                                bool moreColumns;
                                do
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                    // Despite its name, this flag is true when column k's counter
                                    // is still -1, meaning the column may still be chosen.
                                    bool unused = ctx->GetU64(2) == ctx->GetU64(11);
                                    ctx->SetS32(3, ((int)(ctx->GetU32(4)) << 2));
                                    if (!unused)
                                    {
                                        // A used column is skipped when its counter is 0. A
                                        // counter above 0 means a column was picked twice, and the
                                        // function returns 0.
                                        bool notPositive = ctx->GetS64(2) <= 0;
                                        ctx->SetS32(4, (int)((long)ctx->GetS32(4) + 1));
                                        if (!notPositive)
                                        {
                                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                            Leave(ctx, ram);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // This loads row pointer a[j], then the element k words
                                        // into that row.
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10)));
                                        ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                        ctx->F[0] = Ps2Float.Abs(ctx->F[0]);
                                        // The comparison is big <= |a[j][k]|, so a tie goes to the
                                        // later element. For example, with |a[0][0]| = |a[1][1]| =
                                        // 2 both free, the pivot ends at row 1, column 1.
                                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                                        if (!ctx->Cop1Condition)
                                        {
                                            ctx->SetS32(4, (int)((long)ctx->GetS32(4) + 1));
                                        }
                                        else
                                        {
                                            ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                                            ctx->SetU64(24, ctx->GetU64(6) + ctx->GetU64(0));
                                            ctx->SetU64(15, ctx->GetU64(4) + ctx->GetU64(0));
                                            ctx->SetS32(4, (int)((long)ctx->GetS32(4) + 1));
                                        }
                                    }
                                    ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(8)) ? 1UL : 0UL);
                                    moreColumns = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetS32(5, (int)((long)ctx->GetS32(5) + 4));
                                } while (moreColumns);
                            }
                            ctx->SetS32(6, (int)((long)ctx->GetS32(6) + 1));
                        }
                        ctx->SetS32(9, (int)((long)ctx->GetS32(9) + 4));
                        ctx->SetU64(2, (ctx->GetS64(6) < ctx->GetS64(8)) ? 1UL : 0UL);
                        moreRows = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(7, (int)((long)ctx->GetS32(7) + 4));
                    } while (moreRows);
                }

                // Register 11 keeps icol*4 and register 13 keeps i*4 as byte offsets for the steps
                // below.
                ctx->SetS32(3, ((int)(ctx->GetU32(15)) << 2));
                ctx->SetS32(13, ((int)(ctx->GetU32(14)) << 2));
                ctx->SetU64(11, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(9, (int)((long)ctx->GetS32(29) + 1024));
                ctx->SetS32(3, (int)(ctx->GetS32(25) + ctx->GetS32(3)));
                // This bumps the chosen column's counter, from -1 to 0 on its first use.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(2, (int)((long)ctx->GetS32(2) + 1));
                bool sameIndex = ctx->GetU64(24) == ctx->GetU64(15);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                // When the pivot row differs from the pivot column, the two rows are exchanged
                // element by element, so the pivot lands at a[icol][icol].
                if (!sameIndex)
                {
                    bool skipSwap = ctx->GetS64(8) <= 0;
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!skipSwap)
                    {
                        ctx->SetS32(2, ((int)(ctx->GetU32(24)) << 2));
                        // Register 7 addresses the slot of row icol and register 10 the slot of
                        // row irow. Both row pointers are reloaded on every element.
                        ctx->SetS32(7, (int)(ctx->GetS32(11) + ctx->GetS32(12)));
                        ctx->SetS32(10, (int)(ctx->GetS32(2) + ctx->GetS32(12)));
                        bool moreSwap;
                        do
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                            ctx->SetS32(3, ((int)(ctx->GetU32(6)) << 2));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10)));
                            ctx->SetS32(6, (int)((long)ctx->GetS32(6) + 1));
                            ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                            ctx->SetU64(5, (ctx->GetS64(6) < ctx->GetS64(8)) ? 1UL : 0UL);
                            ctx->SetS32(4, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                            // The old a[icol][l] goes into row irow. Row icol's pointer is then
                            // read again to store the old a[irow][l] there.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                            moreSwap = ctx->GetU64(5) != ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(1));
                        } while (moreSwap);
                    }
                }

                // This pass's pivot row is stored at sp+1024+4i and its pivot column at sp+4i; the
                // unscramble loop reads both back.
                ctx->SetS32(3, (int)(ctx->GetS32(9) + ctx->GetS32(13)));
                ctx->SetS32(2, (int)(ctx->GetS32(29) + ctx->GetS32(13)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(24));
                ctx->SetS32(4, (int)(ctx->GetS32(11) + ctx->GetS32(12)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(15));
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, (int)(ctx->GetS32(11) + ctx->GetS32(3)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // A pivot exactly equal to zero after the swap returns 0 and leaves the matrix
                // partly reduced.
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    Leave(ctx, ram);
                    return;
                }
                // F1 becomes 1/pivot. The diagonal is overwritten with 1.0 before scaling, so
                // after the multiply it holds 1/pivot, which is the inverse's entry in place.
                ctx->F[1] = Ps2Float.Div(ctx->F[3], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(3));
                // The pass counter is advanced here and tested against n at the bottom of the
                // pass.
                ctx->SetS32(14, (int)((long)ctx->GetS32(14) + 1));

                bool skipScale = ctx->GetS64(8) <= 0;
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!skipScale)
                {
                    // Register 6 holds the pivot row's slot address, and the row pointer is
                    // reloaded from it for every element.
                    ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
                    bool moreScale;
                    do
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        ctx->SetS32(2, ((int)(ctx->GetU32(5)) << 2));
                        ctx->SetS32(5, (int)((long)ctx->GetS32(5) + 1));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                        ctx->SetU64(4, (ctx->GetS64(5) < ctx->GetS64(8)) ? 1UL : 0UL);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        // Worked example: a pivot of 4 gives F1 = 0.25. The row [4, 2] becomes [1,
                        // 2] after the diagonal write, then [0.25, 0.5] after scaling.
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                        moreScale = ctx->GetU64(4) != ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
                    } while (moreScale);
                }

                bool skipEliminate = ctx->GetS64(8) <= 0;
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!skipEliminate)
                {
                    // Registers 10 and 13 keep icol*4 because register 11 is reused below as the
                    // next row index.
                    ctx->SetU64(10, ctx->GetU64(11) + ctx->GetU64(0));
                    ctx->SetU64(13, ctx->GetU64(10) + ctx->GetU64(0));
                    do
                    {
                        // Only the pivot row is skipped; every other row has its pivot-column
                        // entry eliminated.
                        bool isPivotRow = ctx->GetU64(3) == ctx->GetU64(15);
                        ctx->SetS32(11, (int)((long)ctx->GetS32(3) + 1));
                        if (!isPivotRow)
                        {
                            ctx->SetS32(3, ((int)(ctx->GetU32(3)) << 2));
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(12)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetS32(2, (int)(ctx->GetS32(13) + ctx->GetS32(2)));
                            // F2 keeps the factor a[ll][icol] before that entry is zeroed. Zeroing
                            // first leaves -factor/pivot in column icol after the subtraction.
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            bool skipSubtract = ctx->GetS64(8) <= 0;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                            if (!skipSubtract)
                            {
                                ctx->SetU64(9, ctx->GetU64(3) + ctx->GetU64(0));
                                ctx->SetS32(7, (int)(ctx->GetS32(10) + ctx->GetS32(12)));
                                bool moreSubtract;
                                do
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                                    ctx->SetS32(3, ((int)(ctx->GetU32(6)) << 2));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                                    ctx->SetS32(6, (int)((long)ctx->GetS32(6) + 1));
                                    ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                                    ctx->SetU64(5, (ctx->GetS64(6) < ctx->GetS64(8)) ? 1UL : 0UL);
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                                    // This computes a[ll][l] -= a[icol][l]*factor. For example,
                                    // with factor 3 and pivot row [0.25, 0.5], row [3, 5] is first
                                    // zeroed to [0, 5] and then becomes [-0.75, 3.5].
                                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                                    moreSubtract = ctx->GetU64(5) != ctx->GetU64(0);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(0));
                                } while (moreSubtract);
                            }
                        }
                        ctx->SetU64(3, ctx->GetU64(11) + ctx->GetU64(0));
                        ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(8)) ? 1UL : 0UL);
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                }

                // One pass runs per column until n pivots have been placed.
                ctx->SetU64(2, (ctx->GetS64(14) < ctx->GetS64(8)) ? 1UL : 0UL);
            } while (ctx->GetU64(2) != ctx->GetU64(0));
        }

        // The unscramble loop runs l from n-1 down to 0. Undoing the passes in reverse turns each
        // recorded row swap into a column swap of the result.
        ctx->SetS32(2, (int)((long)ctx->GetS32(8) + -1));
        if (ctx->GetS64(2) < 0)
        {
            ctx->SetS32(2, 1);
        }
        else
        {
            // Registers 11 and 13 both point at the pivot-row records, and register 5 holds l*4.
            ctx->SetS32(11, (int)((long)ctx->GetS32(29) + 1024));
            ctx->SetU64(13, ctx->GetU64(11) + ctx->GetU64(0));
            ctx->SetS32(5, ((int)(ctx->GetU32(2)) << 2));
            while (true)
            {
                ctx->SetS32(10, (int)((long)ctx->GetS32(2) + -1));
                ctx->SetS32(6, (int)((long)ctx->GetS32(29) + (long)ctx->GetS32(5)));
                ctx->SetS32(2, (int)(ctx->GetS32(11) + ctx->GetS32(5)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                // When the row and column recorded for pass l are equal, no rows were swapped in
                // that pass, so no columns are exchanged.
                bool samePosition = ctx->GetU64(4) == ctx->GetU64(3);
                ctx->SetU64(2, ctx->GetU64(10) + ctx->GetU64(0));
                // The n > 0 test is already guaranteed here, because n-1 was non-negative.
                if (!samePosition && ctx->GetS64(8) > 0)
                {
                    // Register 9 addresses the pivot-row record for l, register 7 the pivot-column
                    // record, register 5 walks the row slots from the base, and register 6 counts
                    // down n rows.
                    ctx->SetS32(9, (int)(ctx->GetS32(13) + ctx->GetS32(5)));
                    ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(12) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
                    bool moreExchange;
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                        ctx->SetS32(6, (int)((long)ctx->GetS32(6) + -1));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                        ctx->SetS32(2, ((int)(ctx->GetU32(2)) << 2));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                        ctx->SetS32(3, ((int)(ctx->GetU32(3)) << 2));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        // This stores a[k][indxc[l]] into column indxr[l]. Both indices are read
                        // again from the records before the second store.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(2, ((int)(ctx->GetU32(2)) << 2));
                        ctx->SetS32(5, (int)((long)ctx->GetS32(5) + 4));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                        moreExchange = ctx->GetU64(6) != ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(1));
                    } while (moreExchange);
                    ctx->SetU64(2, ctx->GetU64(10) + ctx->GetU64(0));
                }
                // Register 2 already holds l-1, so the loop stops once l = 0 has been handled.
                if (ctx->GetS64(2) < 0) break;
                ctx->SetS32(5, ((int)(ctx->GetU32(2)) << 2));
            }
            // Success result, reached after every pass found a nonzero pivot.
            ctx->SetS32(2, 1);
        }

        // Common exit for the normal paths, including n <= 0.
        Leave(ctx, ram);
    }
}
