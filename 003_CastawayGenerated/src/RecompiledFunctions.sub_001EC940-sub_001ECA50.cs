/*
 * Two routines work on a grid object whose word at +8 is a side length n and whose word at +12
 * points to n×n cells of 16 bytes, acting only through the CPU context's numbered registers and
 * the emulated RAM. sub_001EC940 takes the grid in register 4 and walks its cells row by row. For
 * each cell it passes the cell's first two words to sub_00463750, then pulls the cell's word at +4
 * back by the span the cell had before the call. sub_001ECA50 takes the grid in register 4 and a
 * begin/end pair of 20-byte records in register 5. It divides each record's four words by the
 * grid's word at +0 to get a clamped block of cells, then appends the record's address to the
 * pointer list of each cell in that block. Both lower register 29 and save the registers they
 * reuse plus register 31, then restore them before handing register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// RECOMPILED from 0x001ec940 to 0x001ec9fc (188 bytes)
        /// </summary>
        /// <param name="ctx">CPU context.</param>
        /// <param name="ram">Pointer to PS2 RAM.</param>
        public static unsafe void sub_001EC940(CpuContext* ctx, byte* ram)
        {
            // CheckEntry runs before any register or stack change, so when it returns true the
            // function can return at once with nothing to undo.
            if (RuntimeDispatcher.CheckEntry(0x001EC940, ctx, ram))
            {
                return;
            }
            // Prologue
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            // Register 29 acts as the stack pointer: after being lowered by 128, each saved
            // register gets its own 16-byte slot and register 31 the 8 bytes at offset 0, and the
            // epilogue reads the same offsets back.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
            // Register 21 keeps the grid pointer from register 4 for the whole call, because
            // register 4 is reused for counts and row offsets.
            ctx->SetU64(21, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            // The word at +12 is the cells' base address; when it is zero the code goes straight
            // to the epilogue.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12)));
            bool cond_0 = (ctx->GetU64(2) == ctx->GetU64(0));
            // Register 16 is reloaded here because the zero-base path reaches an epilogue that
            // restores only registers 17 to 22 and 31; register 16 changes only inside the loops,
            // which reload it afterwards.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            if (!cond_0)
            {
                // n comes from +8, and n ≤ 0 skips all work. Register 20 is the row index and
                // starts at 0.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8)));
                bool cond_1 = (ctx->GetS64(4) <= 0);
                ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!cond_1)
                {
                    ctx->SetU64(3, (ctx->GetU64(4) + ctx->GetU64(0)));
                    do
                    {
                        // Register 17 is the column index and is reset to 0 for each row; register
                        // 22 holds row + 1 so that it survives the call made inside the column
                        // loop.
                        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
                        bool cond_2 = (ctx->GetS64(4) <= 0);
                        ctx->SetS32(22, (ctx->GetS32(20) + 1));
                        if (!cond_2)
                        {
                            // The multiply mirrors the hardware. LO gets the low 32 bits
                            // sign-extended and HI the high 32 bits, and register 4 gets row × n,
                            // the index of the row's first cell.
                            var mult_3 = (long)ctx->GetS32(20) * (long)ctx->GetS32(3);
                            ctx->LO = (ulong)(int)mult_3;
                            ctx->HI = (ulong)(int)(mult_3 >> 32);
                            ctx->SetS32(4, (int)mult_3);
                            bool cond_4;
                            do
                            {
                                // Each pass rereads the base from +12 and forms base + (row × n +
                                // column) × 16. With n = 4, row 2 and column 1, the index is 9 and
                                // the byte offset 144.
                                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12)));
                                ctx->SetS32(2, (ctx->GetS32(4) + ctx->GetS32(17)));
                                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 4));
                                ctx->SetS32(16, (ctx->GetS32(3) + ctx->GetS32(2)));
                                // The cell's words at +0 and +4 are kept in registers 19 and 18
                                // and passed as arguments 4 and 5, with register 6 cleared.
                                // Register 31 is set to the return address before the call.
                                ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0)));
                                ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                                ctx->SetU64(31, 0x001ec9c0);
                                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                                sub_00463750(ctx, ram);
                                // The callee's result arrives in register 2 and is compared,
                                // unsigned, with the cell's current word at +4.
                                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                                ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                                bool cond_5 = (ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(5, (ctx->GetS32(17) + 1));
                                if (!cond_5)
                                {
                                    ctx->SetS32(3, (int)(ctx->GetU32(3) + 4));
                                    bool cond_6;
                                    do
                                    {
                                        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                                        cond_6 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetS32(3, (int)(ctx->GetU32(3) + 4));
                                    }
                                    while (cond_6);
                                }
                                // The word at +4 is reread and lowered by old +4 minus old +0. For
                                // example, old words 0x1000 and 0x1040, with +4 still 0x1040 after
                                // the call, leave +4 at 0x1000.
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                                ctx->SetS32(3, (ctx->GetS32(18) - ctx->GetS32(19)));
                                // Register 17 takes column + 1 from register 5. The column loop
                                // continues while that is below n, which is reread from +8, so a
                                // change to n during the pass moves the bound.
                                ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
                                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, (ctx->GetU32(2)));
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8)));
                                ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(3)) ? 1UL : 0UL);
                                cond_4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                var mult_7 = (long)ctx->GetS32(20) * (long)ctx->GetS32(3);
                                ctx->LO = (ulong)(int)mult_7;
                                ctx->HI = (ulong)(int)(mult_7 >> 32);
                                ctx->SetS32(4, (int)mult_7);
                            }
                            while (cond_4);
                        }
                        // After a row, n is reread, the row advances from register 22, and the
                        // loop ends once row ≥ n; register 3 gets the fresh n for the next row
                        // offset.
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8)));
                        ctx->SetU64(20, (ctx->GetU64(22) + ctx->GetU64(0)));
                        ctx->SetU64(2, (ctx->GetS64(20) < ctx->GetS64(4)) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetU64(3, (ctx->GetU64(4) + ctx->GetU64(0)));
                    }
                    while (true);
                    // Register 16 served as the cell pointer, so its saved value is reloaded
                    // before the shared epilogue.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
                }
            }
            // The epilogue reloads registers 17 to 22 and 31 from their prologue offsets and
            // raises register 29 by 128 before OnReturn receives the return address.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// RECOMPILED from 0x001eca50
        /// </summary>
        /// <param name="ctx">CPU context.</param>
        /// <param name="ram">Pointer to PS2 RAM.</param>
        public static unsafe void sub_001ECA50(CpuContext* ctx, byte* ram)
        {
            // As in sub_001EC940, a true result from CheckEntry returns before the 176-byte frame
            // is built.
            if (RuntimeDispatcher.CheckEntry(0x001ECA50, ctx, ram))
            {
                return;
            }
            // Prologue
            ctx->SetS32(29, ctx->GetS32(29) + -176);
            // Registers 16 to 23 and 30 are saved because they carry loop values across the call
            // to sub_0023E6C8. Register 31 sits at offset 16, and offsets 0 and 4 are left free
            // for locals.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
            // Register 21 takes the grid pointer and register 30 the pointer to the begin/end
            // pair, copied before registers 4 and 5 are reused.
            ctx->SetU64(21, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
            ctx->SetU64(30, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            // Register 5 walks the records from the word at +0, and the word at +4 marks the end;
            // when the two are equal nothing is done.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4)));
            bool cond_0 = (ctx->GetU64(5) == ctx->GetU64(2));
            // The slot at offset 0 holds the current record's address. It starts at 0 and is
            // rewritten for each record, and sub_0023E6C8 receives this slot's address.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, (uint)(ctx->GetU32(0)));
            if (!cond_0)
            {
                // Register 23 holds −1, so each "−1 < v" test below is a v ≥ 0 check. Register 2
                // holds the divisor from the grid's word at +0.
                ctx->SetS32(23, -1);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0)));
                do
                {
                    // The next record address, current + 20, is parked at offset 4 because
                    // register 5 is reused for the division inputs.
                    ctx->SetS32(3, (int)(ctx->GetS32(5) + 20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, (uint)(ctx->GetU32(3)));
                    ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, (uint)(ctx->GetU32(5)));
                    // A zero divisor triggers BREAK code 7 before any division.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7); // BREAK instruction
                    }
                    // The record's words at +4 and +12 give the row range, and those at +0 and +8
                    // give the column range, each divided by the grid's word at +0.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12)));
                    {
                        // C# division truncates toward zero. Dividing by zero gives LO = −1 for a
                        // dividend ≥ 0 (1 otherwise) and HI = dividend, and int.MinValue / −1
                        // gives LO = int.MinValue sign-extended and HI = 0, so neither case throws
                        // in .NET.
                        int dividend_8 = ctx->GetS32(3);
                        int divisor_9 = ctx->GetS32(2);
                        if (divisor_9 == 0)
                        {
                            ctx->LO = (ulong)(dividend_8 >= 0 ? -1L : 1L);
                            ctx->HI = (ulong)dividend_8;
                        }
                        else if (dividend_8 == int.MinValue && divisor_9 == -1)
                        {
                            ctx->LO = 0xFFFFFFFF80000000UL;
                            ctx->HI = 0UL;
                        }
                        else
                        {
                            ctx->LO = (ulong)(dividend_8 / divisor_9);
                            ctx->HI = (ulong)(dividend_8 % divisor_9);
                        }
                    }
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0)));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)));
                    // Each quotient is taken from LO before the next division overwrites it: +4
                    // goes to register 3, +12 to register 4, +0 to register 6 and +8 to register
                    // 5.
                    ctx->SetU64(3, ctx->LO);
                    {
                        int dividend_10 = ctx->GetS32(4);
                        int divisor_11 = ctx->GetS32(2);
                        if (divisor_11 == 0)
                        {
                            ctx->LO = (ulong)(dividend_10 >= 0 ? -1L : 1L);
                            ctx->HI = (ulong)dividend_10;
                        }
                        else if (dividend_10 == int.MinValue && divisor_11 == -1)
                        {
                            ctx->LO = 0xFFFFFFFF80000000UL;
                            ctx->HI = 0UL;
                        }
                        else
                        {
                            ctx->LO = (ulong)(dividend_10 / divisor_11);
                            ctx->HI = (ulong)(dividend_10 % divisor_11);
                        }
                    }
                    ctx->SetU64(4, ctx->LO);
                    {
                        int dividend_12 = ctx->GetS32(6);
                        int divisor_13 = ctx->GetS32(2);
                        if (divisor_13 == 0)
                        {
                            ctx->LO = (ulong)(dividend_12 >= 0 ? -1L : 1L);
                            ctx->HI = (ulong)dividend_12;
                        }
                        else if (dividend_12 == int.MinValue && divisor_13 == -1)
                        {
                            ctx->LO = 0xFFFFFFFF80000000UL;
                            ctx->HI = 0UL;
                        }
                        else
                        {
                            ctx->LO = (ulong)(dividend_12 / divisor_13);
                            ctx->HI = (ulong)(dividend_12 % divisor_13);
                        }
                    }
                    // Register 19 is the last row, replaced by 0 if negative. With size 32, a word
                    // of −40 gives −1, which becomes 0, while −10 already gives 0 through
                    // truncation.
                    ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
                    ctx->SetU64(4, (ctx->GetS64(23) < ctx->GetS64(19)) ? 1UL : 0UL);
                    if (ctx->GetU64(4) == (ulong)0)
                    {
                        ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                    ctx->SetU64(6, ctx->LO);
                    {
                        int dividend_14 = ctx->GetS32(5);
                        int divisor_15 = ctx->GetS32(2);
                        if (divisor_15 == 0)
                        {
                            ctx->LO = (ulong)(dividend_14 >= 0 ? -1L : 1L);
                            ctx->HI = (ulong)dividend_14;
                        }
                        else if (dividend_14 == int.MinValue && divisor_15 == -1)
                        {
                            ctx->LO = 0xFFFFFFFF80000000UL;
                            ctx->HI = 0UL;
                        }
                        else
                        {
                            ctx->LO = (ulong)(dividend_14 / divisor_15);
                            ctx->HI = (ulong)(dividend_14 % divisor_15);
                        }
                    }
                    ctx->SetU64(20, (ctx->GetU64(6) + ctx->GetU64(0)));
                    // Register 17 starts at 0 and takes the first row only when that quotient is
                    // non-negative; register 20 gets the first column by the same rule.
                    ctx->SetU64(2, (ctx->GetS64(23) < ctx->GetS64(3)) ? 1UL : 0UL);
                    if (ctx->GetU64(2) != (ulong)0)
                    {
                        ctx->SetU64(17, (ctx->GetU64(3) + ctx->GetU64(0)));
                    }
                    ctx->SetU64(2, (ctx->GetS64(23) < ctx->GetS64(20)) ? 1UL : 0UL);
                    // Register 7 is set when the last row is below the first row, and in that case
                    // no cells are touched for this record.
                    ctx->SetU64(7, (ctx->GetS64(19) < ctx->GetS64(17)) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == (ulong)0)
                    {
                        ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                    ctx->SetU64(5, ctx->LO);
                    // Register 18 is the last column, clamped at 0. With size 32, +0 = 70 and +8 =
                    // 130 give columns 2 to 4.
                    ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
                    ctx->SetU64(3, (ctx->GetS64(23) < ctx->GetS64(18)) ? 1UL : 0UL);
                    bool cond_16 = !(ctx->GetU64(7) == ctx->GetU64(0));
                    if (ctx->GetU64(3) == (ulong)0)
                    {
                        ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                    if (!cond_16)
                    {
                        // Register 16 is the column index and restarts at the first column for
                        // each row; register 22 keeps row + 1 across the call.
                        ctx->SetU64(16, (ctx->GetU64(20) + ctx->GetU64(0)));
                        do
                        {
                            ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(16)) ? 1UL : 0UL);
                            bool cond_17 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(22, (ctx->GetS32(17) + 1));
                            if (!cond_17)
                            {
                                // n is read from +8 and reread after each cell, because register 2
                                // does not survive the append step.
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8)));
                                while (true)
                                {
                                    // The cell index is row × n + column. An index below 0 or at
                                    // least n × n is replaced by n × n − 1, so with n = 4, row 5
                                    // and column 1 the index 21 becomes 15.
                                    var mult_18 = (long)ctx->GetS32(17) * (long)ctx->GetS32(2);
                                    ctx->LO = (ulong)(int)mult_18;
                                    ctx->HI = (ulong)(int)(mult_18 >> 32);
                                    ctx->SetS32(4, (int)mult_18);
                                    ctx->SetS32(5, (ctx->GetS32(4) + ctx->GetS32(16)));
                                    bool cond_19 = (ctx->GetS64(5) < 0);
                                    var mult_20 = (long)ctx->GetS32(2) * (long)ctx->GetS32(2);
                                    ctx->LO = (ulong)(int)mult_20;
                                    ctx->HI = (ulong)(int)(mult_20 >> 32);
                                    ctx->SetS32(3, (int)mult_20);
                                    bool cond_21 = false;
                                    if (!cond_19)
                                    {
                                        ctx->SetU64(2, (ctx->GetS64(5) < ctx->GetS64(3)) ? 1UL : 0UL);
                                        cond_21 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    }
                                    if (!cond_21)
                                    {
                                        ctx->SetS32(5, (ctx->GetS32(3) + -1));
                                    }
                                    // Each cell is 16 bytes at base + index × 16. Its words at +4
                                    // and +8 serve as a write position and a limit, compared
                                    // unsigned.
                                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12)));
                                    ctx->SetS32(2, (int)((uint)ctx->GetU32(5) << 4));
                                    ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(3)));
                                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8)));
                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0UL);
                                    bool cond_22 = (ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetS32(2, (ctx->GetS32(5) + 4));
                                    // With room left, the position advances by 4 and the current
                                    // record address from offset 0 is stored at the old position.
                                    if (!cond_22)
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, (uint)(ctx->GetU32(2)));
                                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0, (uint)(ctx->GetU32(3)));
                                    }
                                    else
                                    {
                                        // Otherwise sub_0023E6C8 gets the cell in register 4, its
                                        // position in register 5 and the address of the offset-0
                                        // slot in register 6.
                                        ctx->SetU64(31, 0x001ecb88);
                                        ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
                                        sub_0023E6C8(ctx, ram);
                                    }
                                    // The column advances, and the loop ends once it passes the
                                    // last column.
                                    ctx->SetS32(16, (ctx->GetS32(16) + 1));
                                    ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(16)) ? 1UL : 0UL);
                                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                    {
                                        break;
                                    }
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8)));
                                }
                            }
                            // Rows advance from register 22 until the last row is passed, and each
                            // new row restarts the column from register 20.
                            ctx->SetU64(17, (ctx->GetU64(22) + ctx->GetU64(0)));
                            ctx->SetU64(2, (ctx->GetS64(19) < ctx->GetS64(17)) ? 1UL : 0UL);
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                break;
                            }
                            ctx->SetU64(16, (ctx->GetU64(20) + ctx->GetU64(0)));
                        }
                        while (true);
                    }
                    // The end word is reread and compared with the parked next address. The walk
                    // stops only on exact equality; otherwise the divisor is reread for the next
                    // record.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4)));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)));
                    if (ctx->GetU64(5) == ctx->GetU64(2))
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0)));
                }
                while (true);
            }
            // Registers 16 to 23, 30 and 31 are reloaded from their prologue offsets, and register
            // 29 is raised by 176 before OnReturn gets the return address.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 176);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
