/*
 * Two routines work on a caller-supplied array of 15 element pointers. They run against an
 * emulated CPU state: every value lives in a numbered register of ctx, and every load or store
 * goes through Ps2Memory into ram. sub_00132B90 clears a 15-by-15 grid of word flags on its own
 * stack. For each qualifying element it makes a table call, then walks as many words from the
 * frame base as a counter holds, mapping each word to a column and making one more table call per
 * unmarked pair. sub_00132D78 runs that pass first, then makes a table call per element, flags
 * elements that pass checks through sub_001249A0, and, if any did, runs four calls per element
 * before handing the array to sub_001460A8.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function at 0x00132B90
    // Stack frame: 1104 bytes, RA saved at offset 0x03B0
    public static unsafe void sub_00132B90(CpuContext* ctx, byte* ram)
    {
        // If RuntimeDispatcher.CheckEntry returns true the body is skipped before any stack
        // change, so register 29 is left as the caller passed it.
        if (RuntimeDispatcher.CheckEntry(0x0013_2b90, ctx, ram)) return;

        // Frame layout: words from the table call start at sp+0, sp+16..sp+915 is a 15x15 grid of
        // 32-bit flags with 60-byte rows, sp+928 is a counter, sp+932 holds incoming register 5,
        // sp+936 holds the next outer index, sp+944 the return address, and sp+960..sp+1103 the
        // saved 128-bit registers.
        ctx->SetS32(29, ctx->GetS32(29) + -1104);
        // Register 5 is the element array; it is spilled because register 5 is reused as a row
        // offset and call argument, and the array is re-read from here on every outer pass.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 932, ctx->GetU32(5));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1088, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1072, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1056, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1040, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1024, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1008, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 992, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 976, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 960, ctx->GetVec(30));
        // The null test on the array is taken before the return-address store, but that store
        // happens either way; with a null array only the saves and restores run.
        var delaySlotCond_0013_2bac = (ctx->GetU64(5) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 944, ctx->GetU64(31));
        if (!delaySlotCond_0013_2bac)
        {
        // Register 21 holds the grid base sp+16 for the whole function; register 7 gets a copy
        // used only by the clearing loops.
        ctx->SetS32(21, ctx->GetS32(29) + 16);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(8, 60);
        {
            // Each multiply fills LO/HI and also writes the low word into the destination
            // register, which is the copy this function reads; row 0 gives offset 0.
            var mulResult_0013_2bc4 = (long)ctx->GetS32(3) * (long)ctx->GetS32(8);
            ctx->LO = (ulong)(int)mulResult_0013_2bc4;
            ctx->HI = (ulong)(int)(mulResult_0013_2bc4 >> 32);
        }
        ctx->SetS32(5, (int)((long)ctx->GetS32(3) * (long)ctx->GetS32(8)));
        // Clears the grid: the inner loop zeroes 15 words at grid + row*60 + col*4, and the outer
        // loop advances the row until it reaches 15. Row 2, col 3 lands at sp+16+120+12 = sp+148.
        while (true)
        {
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            // The next row number is computed up front because register 3 serves as the column
            // counter inside.
            ctx->SetS32(6, ctx->GetS32(3) + 1);
            bool delaySlotCond_0013_2bec;
            do
            {
                ctx->SetS32(2, (int)(ctx->GetU32(4) << 2));
                ctx->SetS32(3, ctx->GetS32(4) + 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                // Counters are masked to 8 bits before the bound test; with a bound of 15 they
                // never reach the wrap point.
                ctx->SetU64(4, ctx->GetU64(3) & 0xFFUL);
                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                ctx->SetU64(3, (ctx->GetU64(4) < 15) ? 1UL : 0);
                delaySlotCond_0013_2bec = (ctx->GetU64(3) != ctx->GetU64(0));
                // The exit condition is taken before this store, so column 14 is still cleared.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            } while (delaySlotCond_0013_2bec);
            ctx->SetU64(3, ctx->GetU64(6) & 0xFFUL);
            ctx->SetU64(2, (ctx->GetU64(3) < 15) ? 1UL : 0);
            if ((ctx->GetU64(2) == ctx->GetU64(0))) break;
            {
                var mulResult_0013_2c00 = (long)ctx->GetS32(3) * (long)ctx->GetS32(8);
                ctx->LO = (ulong)(int)mulResult_0013_2c00;
                ctx->HI = (ulong)(int)(mulResult_0013_2c00 >> 32);
            }
            ctx->SetS32(5, (int)((long)ctx->GetS32(3) * (long)ctx->GetS32(8)));
        }
        // Outer pass over slots 0..14, with register 22 as index i. i+1 is parked at sp+936
        // because registers 2 and 3 are clobbered by the calls below.
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(22) + 1);
        bool delaySlotCond_0013_2c34;
        do
        {
            ctx->SetS32(2, (int)(ctx->GetU32(22) << 2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 936, ctx->GetU32(3));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 932));
            // Register 16 points to slot i; a null slot goes straight to loading the next index.
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            var cond_0013_2c2c = (ctx->GetU64(4) == ctx->GetU64(0));
            // Register 30 keeps i*4, the byte offset of column i in any grid row, used for the
            // mirror cell later.
            ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
            if (!cond_0013_2c2c)
            {
            ctx->SetS32(4, ctx->GetS32(4) + 4);
            ctx->SetU64(31, 0x132C40);
            ctx->SetS32(5, 1);
            // sub_001249A0 receives element+4 and the value 1; a zero result skips the element.
            sub_001249A0(ctx, ram);
            var cond_0013_2c44 = (ctx->GetU64(2) == ctx->GetU64(0));
            // Register 5 is set to the frame base before the branch; it is the buffer argument of
            // the table call below.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            if (!cond_0013_2c44)
            {
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            // The counter is zeroed before the call, so an element that leaves it untouched yields
            // no inner iterations.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 928, ctx->GetU32(0));
            ctx->SetS32(6, ctx->GetS32(29) + 928);
            ctx->SetS32(7, 3);
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            // Table call: the word at element+16 points to a table. The signed 16-bit value at
            // +0x60 is added to the element pointer to form register 4, and the word at +0x64 is
            // the target. Arguments are that pointer, the frame base, the counter address and 3.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 16));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x60));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x64));
            var lo_0013_2c88 = ctx->GetU32(3);
            ctx->SetU64(31, 0x132C70);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(lo_0013_2c88, ctx, ram);
            // A zero counter skips the pair loop. Register 2 is reloaded with i+1 on every path so
            // the index update at the bottom is shared.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 928));
            var cond_0013_2c90 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 936));
            if (!cond_0013_2c90)
            {
            // Register 23 keeps the slot pointer because register 16 becomes a grid cell pointer
            // inside the loop. Register 18 walks the words from the frame base, and register 19
            // counts them.
            ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(20, 1);
            ctx->SetU64(18, ctx->GetU64(29) + ctx->GetU64(0));
            bool loopCond_0013_2d6c;
            do
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0));
                ctx->SetS32(2, 127);
                // A value of 127 is passed over with no call and no grid change.
                var cond_0013_2cb4 = (ctx->GetU64(4) == ctx->GetU64(2));
                // Maps value v to column k: the unsigned test v-26 < 15 holds only for v in
                // 26..40, which gives k = v-26.
                ctx->SetS32(3, ctx->GetS32(4) + -26);
                if (!cond_0013_2cb4)
                {
                ctx->SetU64(2, (ctx->GetU64(3) < 15) ? 1UL : 0);
                var cond_0013_2cc0 = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                if (!cond_0013_2cc0)
                {
                    // Otherwise v of 41 or more gives 14, and v below 26 is passed to sub_00129E30
                    // in register 4, whose result minus 26 becomes k. For example, v = 30 gives k
                    // = 4 and v = 200 gives k = 14.
                    ctx->SetU64(2, (ctx->GetU64(4) < 26) ? 1UL : 0);
                    if ((ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                    ctx->SetS32(2, 14);
                    }
                    else
                    {
                    ctx->SetU64(31, 0x132CB8);
                    sub_00129E30(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(2) + -26);
                    }
                }
                ctx->SetS32(5, 60);
                // Only the low byte of the mapped value is used as k.
                ctx->SetU64(4, ctx->GetU64(2) & 0xFFUL);
                {
                    var mulResult_0013_2ce4 = (long)ctx->GetS32(22) * (long)ctx->GetS32(5);
                    ctx->LO = (ulong)(int)mulResult_0013_2ce4;
                    ctx->HI = (ulong)(int)(mulResult_0013_2ce4 >> 32);
                }
                // Register 17 becomes &grid[i][k] = sp+16 + i*60 + k*4; i = 2, k = 4 gives sp+152.
                // A nonzero cell means the pair is already handled.
                ctx->SetS32(3, (int)((long)ctx->GetS32(22) * (long)ctx->GetS32(5)));
                ctx->SetS32(2, (int)(ctx->GetU32(4) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(17, ctx->GetS32(21) + ctx->GetS32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
                var cond_0013_2d08 = (ctx->GetU64(3) != ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 928));
                if (!cond_0013_2d08)
                {
                {
                    var mulResult_0013_2d18 = (long)ctx->GetS32(4) * (long)ctx->GetS32(5);
                    ctx->LO = (ulong)(int)mulResult_0013_2d18;
                    ctx->HI = (ulong)(int)(mulResult_0013_2d18 >> 32);
                }
                // Checks the mirror cell grid[k][i] = sp+16 + k*60 + i*4 through register 30, so a
                // pair reached from either side is handled once.
                ctx->SetS32(3, (int)((long)ctx->GetS32(4) * (long)ctx->GetS32(5)));
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(30));
                ctx->SetS32(16, ctx->GetS32(21) + ctx->GetS32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                var cond_0013_2d3c = (ctx->GetU64(3) != ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 928));
                if (!cond_0013_2d3c)
                {
                // Second table call on element i, through the adjustment at +0x68 and the target
                // at +0x6C, with v in register 5 and 0 in register 6.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x68));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x6C));
                var lo_0013_2d68 = ctx->GetU32(3);
                ctx->SetU64(31, 0x132D18);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(lo_0013_2d68, ctx, ram);
                // Both grid[i][k] and grid[k][i] are set to 1; when k equals i they are the same
                // cell.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(20));
                // The counter is re-read after the call rather than cached, so the loop bound is
                // whatever sp+928 holds at that moment.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 928));
                }
                }
                }
                else
                {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 928));
                }
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                // Unsigned compare of the word count against the counter; register 18 advances one
                // word per pass, including for skipped values.
                ctx->SetU64(2, (ctx->GetU64(19) < ctx->GetU64(2)) ? 1UL : 0);
                loopCond_0013_2d6c = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(18, ctx->GetS32(18) + 4);
            } while (loopCond_0013_2d6c);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 936));
            }
            }
            else
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 936));
            }
            }
            else
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 936));
            }
            // The next i comes from sp+936, masked to a byte; the pass ends after i = 14.
            ctx->SetU64(22, ctx->GetU64(2) & 0xFFUL);
            ctx->SetU64(2, (ctx->GetU64(22) < 15) ? 1UL : 0);
            delaySlotCond_0013_2c34 = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(22) + 1);
        } while (delaySlotCond_0013_2c34);
        }
        // Restores the saved registers and return address, releases the 1104-byte frame and
        // returns through RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1088));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1072));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1056));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1040));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1024));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1008));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 992));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 976));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 960));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 944));
        ctx->SetS32(29, ctx->GetS32(29) + 1104);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 0x00132D78
    // Stack frame: 96 bytes, RA saved at offset 0x0000
    public static unsafe void sub_00132D78(CpuContext* ctx, byte* ram)
    {
        // If RuntimeDispatcher.CheckEntry returns true the body is skipped before the stack is
        // touched.
        if (RuntimeDispatcher.CheckEntry(0x0013_2d78, ctx, ram)) return;

        // 96-byte frame: return address at sp+0, and registers 20, 19, 18, 17, 16 at sp+16 through
        // sp+80.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        // Register 17 takes incoming register 5, register 18 takes the array from register 6, and
        // register 20 takes register 4. A null array skips everything.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        var delaySlotCond_0013_2dbc = (ctx->GetU64(18) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        if (!delaySlotCond_0013_2dbc)
        {
        ctx->SetU64(31, 0x132DAC);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // sub_00132B90 gets the array in register 5, with register 4 unchanged; registers 17, 18
        // and 20 survive because that routine restores them.
        sub_00132B90(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
        bool loopCond_0013_2e04;
        // For each non-null slot 0..14, calls the table target at +0x5C, with register 4 adjusted
        // by the 16-bit value at +0x58 and the element itself still in register 5.
        do
        {
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
            var cond_0013_2db4 = (ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(16) + 1);
            if (!cond_0013_2db4)
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x58));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x5C));
            var lo_0013_2dec = ctx->GetU32(3);
            ctx->SetU64(31, 0x132DDC);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(lo_0013_2dec, ctx, ram);
            // i+1 is recomputed because the call may change register 2.
            ctx->SetS32(2, ctx->GetS32(16) + 1);
            }
            ctx->SetU64(16, ctx->GetU64(2) & 0xFFUL);
            ctx->SetU64(3, (ctx->GetU64(16) < 15) ? 1UL : 0);
            loopCond_0013_2e04 = (ctx->GetU64(3) != ctx->GetU64(0));
            ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
        } while (loopCond_0013_2e04);
        // Register 19 is cleared before the test; a zero register 17 skips everything that
        // follows, including sub_001460A8.
        var cond_0013_2e1c = (ctx->GetU64(17) == ctx->GetU64(0));
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond_0013_2e1c)
        {
        // Register 17 is reused as the slot index once its argument value has been tested.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)(ctx->GetU32(17) << 2));
        bool loopCond_0013_2e94;
        do
        {
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(18));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            var cond_0013_2e48 = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + 4);
            if (!cond_0013_2e48)
            {
            ctx->SetU64(31, 0x132E18);
            ctx->SetS32(5, 8);
            // sub_001249A0 is asked twice about element+4; the element goes on only if the answer
            // for 8 is nonzero and the answer for 2 is zero.
            sub_001249A0(ctx, ram);
            var cond_0013_2e60 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, 2);
            if (!cond_0013_2e60)
            {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            ctx->SetU64(31, 0x132E2C);
            ctx->SetS32(4, ctx->GetS32(4) + 4);
            sub_001249A0(ctx, ram);
            var cond_0013_2e78 = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(17) + 1);
            if (!cond_0013_2e78)
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            // The element also needs a nonzero word at +8, and the object it points to a nonzero
            // word at +0x17C; that word is passed to sub_00454558.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            var cond_0013_2e9c = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(17) + 1);
            if (!cond_0013_2e9c)
            {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x17C));
            if ((ctx->GetU64(4) != ctx->GetU64(0)))
            {
            ctx->SetU64(31, 0x132E58);
            // Register 19 records that at least one element qualified.
            ctx->SetS32(19, 1);
            sub_00454558(ctx, ram);
            // After the call the element is re-read, and 2 is ORed into the word at element+4, the
            // same address checked with argument 2 above.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
            ctx->SetU64(2, ctx->GetU64(2) | 0x02UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
            }
            }
            }
            }
            }
            // Index advance shared by all paths of this loop.
            ctx->SetS32(2, ctx->GetS32(17) + 1);
            ctx->SetU64(17, ctx->GetU64(2) & 0xFFUL);
            ctx->SetU64(3, (ctx->GetU64(17) < 15) ? 1UL : 0);
            loopCond_0013_2e94 = (ctx->GetU64(3) != ctx->GetU64(0));
            ctx->SetS32(2, (int)(ctx->GetU32(17) << 2));
        } while (loopCond_0013_2e94);
        // Runs only if some element qualified. This loop visits every slot whose +8 object has a
        // nonzero +0x17C word, not only the ones flagged above.
        var cond_0013_2ef0 = (ctx->GetU64(19) == ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond_0013_2ef0)
        {
        ctx->SetS32(2, (int)(ctx->GetU32(17) << 2));
        bool loopCond_0013_2efc;
        do
        {
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(18));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            var cond_0013_2f1c = (ctx->GetU64(2) == ctx->GetU64(0));
            if (cond_0013_2f1c)
            {
            ctx->SetS32(2, ctx->GetS32(17) + 1);
            }
            else
            {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            var cond_0013_2f2c = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(17) + 1);
            if (!cond_0013_2f2c)
            {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x17C));
            if ((ctx->GetU64(4) != ctx->GetU64(0)))
            {
            // Four calls run in fixed order, each given the +0x17C word. The chain element, +8,
            // +0x17C is re-read from memory before every call rather than kept in a register.
            ctx->SetU64(31, 0x132EB8);
            sub_00454380(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetU64(31, 0x132EC8);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x17C));
            sub_004544A0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetU64(31, 0x132ED8);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x17C));
            sub_004543F0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            ctx->SetU64(31, 0x132EE8);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x17C));
            sub_00454558(ctx, ram);
            ctx->SetS32(2, ctx->GetS32(17) + 1);
            }
            }
            }
            ctx->SetU64(17, ctx->GetU64(2) & 0xFFUL);
            ctx->SetU64(3, (ctx->GetU64(17) < 15) ? 1UL : 0);
            loopCond_0013_2efc = (ctx->GetU64(3) != ctx->GetU64(0));
            ctx->SetS32(2, (int)(ctx->GetU32(17) << 2));
        } while (loopCond_0013_2efc);
        // Finally sub_001460A8 gets the original register 4 and the array.
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x132F08);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001460A8(ctx, ram);
        }
        }
        }
        // Restores the saved registers and return address, releases the 96-byte frame and returns
        // through RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
