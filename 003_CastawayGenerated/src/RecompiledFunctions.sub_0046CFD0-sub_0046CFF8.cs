/*
 * Two routines that work on a CPU register context and a RAM buffer. Each builds a stack frame
 * through register 29, saves register 31 and any of registers 16–23 and 30 it uses, and on exit
 * hands the restored register-31 value to RuntimeDispatcher.OnReturn. sub_0046CFD0 forwards a
 * pointer derived from its register-4 object to sub_00476060 and returns 1 in register 2.
 * sub_0046CFF8 reads sizes and addresses from its register-4 and register-5 objects and picks a
 * one-pass or two-pass layout. For each pass it runs a step loop of paired writes to word groups
 * at 0x1000D400 and 0x1000D000, polling them before moving on.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Reads the word at offset 64 of the register-4 object, adds 104 and passes that in register 4
    /// to sub_00476060; register 2 is overwritten after the call, so callers always see 1.
    /// </summary>
    public static void sub_0046CFD0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, so no frame is built and OnReturn is
        // not reached from here.
        if (RuntimeDispatcher.CheckEntry(0x0046CFD0, ctx, ram)) return;
        // Reserves 16 bytes and saves register 31, because the nested call below overwrites it.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        // Register 31 is set to 0x46CFE4 (0x46CFD0 + 20), an address inside this routine, before
        // the nested call; the saved value is reloaded afterwards.
        ctx->SetU64(31, 4640740ul);
        ctx->SetS32(4, ctx->GetS32(4) + 104);
        sub_00476060(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, 1);
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes an object in register 4 and a descriptor in register 5, which is kept in register 22.
    /// It derives a per-step size, a stride for the second address and a pass count of 1 or 2, then
    /// runs the step loop once per pass.
    /// </summary>
    public static void sub_0046CFF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046CFF8, ctx, ram)) return;
        // 176-byte frame: offset 0 holds the register-4 argument, offset 4 the pass count, offset
        // 8 the running second address, and offsets 16–160 the saved registers 16–23, 30 and 31.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // Together with the OR below, register 2 becomes 0x0FFFFFFF (0x0FFF0000 | 0xFFFF), used to
        // clear the top four bits of two addresses.
        ctx->SetS32(2, 268369920);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(22));
        ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(18));
        // Adding register 0 copies register 5 into register 22, which survives the calls below;
        // every later "+ GetU64(0)" is the same copy idiom.
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(16));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 236u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 388u));
        // Register 18 gets the descriptor's first word, and register 4 gets the word at offset 236
        // of the register-4 object, both masked; the latter seeds offset 8.
        ctx->SetU64(18, ctx->GetU64(3) & ctx->GetU64(2));
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
        ctx->SetS32(3, 3);
        // The word at offset 388 of the register-4 object is compared with 3 to choose the layout.
        var l0 = ctx->GetU64(5) == ctx->GetU64(3);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(4));
        var l1 = false;
        // When it is not 3, a nonzero word at offset 244 selects the two-pass layout (l1 true);
        // zero falls back to the one-pass layout with register 3 = 0.
        if (!l0)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 244u));
            l1 = ctx->GetU64(4) != ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            if (!l1)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 16u));
            }
        }
        else
        {
            // A value of 3 always takes the one-pass layout, with register 3 holding the
            // offset-244 word whatever its value.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 244u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 16u));
        }
        // One pass: register 21 = descriptor word at offset 16 times 384, and register 20 = that
        // divided by 16; for example, 2 gives 768 and 48.
        if (!l1)
        {
            ctx->SetS32(4, 384);
            var t0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)t0;
            ctx->HI = (ulong)(int)(t0 >> 32);
            ctx->SetS32(21, (int)t0);
            var l2 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(20, ctx->GetS32(21) >> 4);
            // Register 30, the stride added to the second address each step, is (offset-244 word
            // >> 4) * 384 when that word is nonzero, and otherwise equals register 21.
            if (!l2)
            {
                ctx->SetS32(2, ctx->GetS32(3) >> 4);
                var t1 = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)t1;
                ctx->HI = (ulong)(int)(t1 >> 32);
                ctx->SetS32(30, (int)t1);
            }
            else
            {
                ctx->SetU64(30, ctx->GetU64(21) + ctx->GetU64(0));
            }
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
        }
        else
        {
            // Two passes: register 21 = (offset-16 word >> 1) * 384 via Mult1, register 30 =
            // (offset-244 word >> 4) * 192, and register 20 = register 21 >> 4; for example, an
            // offset-16 word of 4 gives 768 and 48.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 16u));
            ctx->SetS32(5, 384);
            ctx->SetS32(3, 192);
            ctx->SetS32(4, ctx->GetS32(4) >> 4);
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            var t2 = (long)ctx->GetS32(4) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)t2;
            ctx->HI = (ulong)(int)(t2 >> 32);
            ctx->SetS32(30, (int)t2);
            Ps2Mmi.Mult1(ctx, 21, 2, 5);
            ctx->SetS32(3, 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
            ctx->SetS32(20, ctx->GetS32(21) >> 4);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        // The pass count at offset 4 is 1 or 2 on both paths above, so this branch is entered.
        // Register 5, set just below, is the pass counter starting at 0.
        var l3 = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!l3)
        {
            // Register 6 is the step count from descriptor offset 12; it is reloaded inside the
            // step loop, so that reloaded value also governs the next pass.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12u));
            while (true)
            {
                // Each pass restarts register 17 from offset 8, while register 18 keeps advancing
                // across passes.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                // A count of zero or less skips the step loop but still advances the pass counter.
                var l4 = ctx->GetS64(6) <= 0L;
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                if (!l4)
                {
                    ctx->SetS32(23, ctx->GetS32(5) + 1);
                    while (true)
                    {
                        // Register 31 is set to an address inside this routine before each nested
                        // call, here and below.
                        ctx->SetU64(31, 4641016ul);
                        sub_004894F0(ctx, ram);
                        ctx->SetS32(3, 268435456);
                        ctx->SetS32(5, 268435456);
                        ctx->SetU64(3, ctx->GetU64(3) | 54400ul);
                        ctx->SetU64(5, ctx->GetU64(5) | 54288ul);
                        // First group: 0 goes to 0x1000D480, register 18 to 0x1000D410 and
                        // register 20 to 0x1000D420, then 0x101 to 0x1000D400, after the other
                        // three are set.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                        ctx->SetS32(4, 268435456);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(18));
                        ctx->SetU64(4, ctx->GetU64(4) | 54304ul);
                        ctx->SetS32(5, 268435456);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(20));
                        ctx->SetU64(5, ctx->GetU64(5) | 54272ul);
                        ctx->SetS32(3, 257);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
                        // sub_00489540 runs only when the value sub_004894F0 left in register 2 is
                        // nonzero.
                        var l5 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, 268435456);
                        if (!l5)
                        {
                            ctx->SetU64(31, 4641084ul);
                            sub_00489540(ctx, ram);
                            ctx->SetS32(3, 268435456);
                        }
                        // Next-step values are prepared before the wait: register 19 = register 18
                        // + register 21, register 18 = register 17 + register 30, and register 16
                        // counts steps.
                        ctx->SetS32(19, ctx->GetS32(18) + ctx->GetS32(21));
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        ctx->SetS32(18, ctx->GetS32(17) + ctx->GetS32(30));
                        ctx->SetU64(3, ctx->GetU64(3) | 54272ul);
                        // Spins, with no limit, until bit 0x100 of the word at 0x1000D400 reads
                        // clear.
                        while (true)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetU64(2, ctx->GetU64(2) & 256ul);
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        }
                        ctx->SetU64(31, 4641140ul);
                        sub_004894F0(ctx, ram);
                        ctx->SetS32(3, 268435456);
                        ctx->SetS32(5, 268435456);
                        ctx->SetU64(3, ctx->GetU64(3) | 53376ul);
                        ctx->SetU64(5, ctx->GetU64(5) | 53264ul);
                        // Second group, same pattern: 0 goes to 0x1000D080, register 17 to
                        // 0x1000D010 and register 20 to 0x1000D020, then 0x100 to 0x1000D000.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                        ctx->SetS32(4, 268435456);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(17));
                        ctx->SetU64(4, ctx->GetU64(4) | 53280ul);
                        ctx->SetS32(5, 268435456);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(20));
                        ctx->SetU64(5, ctx->GetU64(5) | 53248ul);
                        ctx->SetS32(3, 256);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
                        var l6 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, 268435456);
                        if (!l6)
                        {
                            ctx->SetU64(31, 4641208ul);
                            sub_00489540(ctx, ram);
                            ctx->SetS32(3, 268435456);
                        }
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12u));
                        ctx->SetU64(3, ctx->GetU64(3) | 53248ul);
                        // Waits for bit 0x100 of 0x1000D000 to clear, then for the whole word at
                        // 0x1000D020 to read zero.
                        while (true)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetU64(2, ctx->GetU64(2) & 256ul);
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        }
                        ctx->SetS32(3, 268435456);
                        ctx->SetU64(3, ctx->GetU64(3) | 53280ul);
                        while (true)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        }
                        // Shifts in the prepared addresses and repeats while the step counter is
                        // below the freshly read count.
                        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(6) ? 1ul : 0ul);
                        var l7 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(18, ctx->GetU64(19) + ctx->GetU64(0));
                        if (!l7) break;
                    }
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                }
                else
                {
                    ctx->SetS32(23, ctx->GetS32(5) + 1);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                }
                // Register 5 takes the incremented pass counter, which was kept in register 23
                // across the calls.
                ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetS32(3, 192);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 248u));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetU64(4, ctx->GetS64(5) < ctx->GetS64(7) ? 1ul : 0ul);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                // LO is seeded with the old offset-8 address, so Madd adds the offset-248 word of
                // the register-4 object times 192 to it.
                ctx->LO = ctx->GetU64(7);
                Ps2Mmi.Madd(ctx, 0, 2, 3);
                ctx->SetU64(7, ctx->LO);
                var l8 = !(ctx->GetU64(4) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(7));
                // Repeats while the pass counter is below the count at offset 4.
                if (!l8) break;
            }
        }
        // Restores registers 16–23, 30 and 31 from the frame and pops its 176 bytes before
        // register 31 goes to OnReturn.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(30, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
