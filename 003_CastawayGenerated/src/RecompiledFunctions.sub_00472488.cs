/*
 * Operates on the CpuContext register file and the ram buffer: register 4 brings a base address,
 * kept in register 16, and register 5 a limit, kept in register 22; the result leaves in register
 * 2. A setup call first fills two stack words, a counter at sp+64 and a count at sp+68, both
 * starting at zero. The routine then loops while the counter is below the limit. Each pass calls
 * helpers that receive the base and stack addresses, polls fixed memory words, and flips a
 * selector at base+2080. Each early exit leaves a small code in register 2, and several of them
 * clear the word at base+300.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_00472488(CpuContext* ctx, byte* ram)
        {
            // CheckEntry may handle the call itself. When it returns true the body is skipped
            // entirely, so no frame is built and OnReturn is not called here.
            if (RuntimeDispatcher.CheckEntry(0x00472488u, ctx, ram)) return;
            // Register 29 acts as the stack pointer. A 224-byte frame is reserved here and
            // released at the end, and every sp+N slot below lives in it. Registers 16–22 and 31
            // are saved at offsets 96–208 so this routine can reuse them.
            ctx->SetS32(29, ctx->GetS32(29) + -224);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU64(22));
            ctx->SetS32(6, ctx->GetS32(29) + 64);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(16));
            // Adding register 0 serves as a zero operand throughout, so these are plain copies.
            // The limit moves from register 5 to register 22 and the base from register 4 to
            // register 16, and both stay there for the rest of the routine.
            ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // The counter at sp+64 and the count at sp+68 start at zero. Registers 6, 7 and 8 pass
            // their addresses and the frame base to sub_00474B08 so it can fill them.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(0));
            ctx->SetS32(7, ctx->GetS32(29) + 68);
            ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetU64(31));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU64(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU64(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(18));
            // Register 31 is loaded with a return address before each call. The saved copy at
            // sp+208 is reloaded after the first call and again before leaving, because OnReturn
            // reads register 31.
            ctx->SetU64(31, 4662476u);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(17));
            sub_00474B08(ctx, ram);
            // A nonzero result from sub_00474B08 skips the whole loop, and that result is returned
            // unchanged in register 2.
            bool skipWindows = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 208u));
            if (!skipWindows)
            {
                // The word at base+300 is cleared before the first pass. The retry branch further
                // down continues only while this word is still zero.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 300u, ctx->GetU32(0));
                while (true)
                {
                    // Loop head: the counter is sign-extended and compared, signed, with the limit
                    // in register 22. If the counter is not below the limit, the routine returns
                    // 0, so a limit of 0 or less returns 0 at once.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(22) ? 1 : 0));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2080u));
                    }
                    else
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        break;
                    }
                    // The selector at base+2080 times 320 gives a record offset; for example,
                    // selector 1 gives offset 320, so the word at base+320+1756 is cleared.
                    // Register 5 keeps the offset as the argument to sub_00473948, and LO/HI
                    // mirror the product. Register 21 starts at 1 as the default outcome of the
                    // non-event path.
                    ctx->SetS32(3, 320);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(21, 1);
                    long mult_result_0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                    ctx->LO = (ulong)(int)(mult_result_0);
                    ctx->HI = (ulong)(int)(mult_result_0 >> 32);
                    ctx->SetS32(5, (int)mult_result_0);
                    ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(16));
                    ctx->SetU64(31, 4662540u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 1756u, ctx->GetU32(0));
                    sub_00473948(ctx, ram);
                    // Register 2 is built as 0x10000000 with low bits ORed in to address fixed
                    // words. If the word at 0x1000B020 reads zero, polling is bypassed and the
                    // non-event path follows.
                    ctx->SetS32(2, 268435456);
                    ctx->SetU64(2, ctx->GetU64(2) | 45088u);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    bool statusIdle = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, 268435456);
                    bool eventPending = false;
                    if (!statusIdle)
                    {
                        // If bit 0x4000 of the word at 0x10002010 is already set, polling is
                        // skipped as well.
                        ctx->SetU64(2, ctx->GetU64(2) | 8208u);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetU64(3, ctx->GetU64(3) & 16384u);
                        bool flagSet = ctx->GetU64(3) != ctx->GetU64(0);
                        ctx->SetS32(2, 268435456);
                        if (!flagSet)
                        {
                            // The four polled addresses are kept in saved registers 17–20 so they
                            // are not rebuilt after the call to sub_0046CCF0 inside the poll loop.
                            ctx->SetS32(20, 268435456);
                            ctx->SetS32(19, 268435456);
                            ctx->SetS32(18, 268435456);
                            ctx->SetS32(17, 268435456);
                            ctx->SetU64(20, ctx->GetU64(20) | 46112u);
                            ctx->SetU64(19, ctx->GetU64(19) | 46080u);
                            ctx->SetU64(18, ctx->GetU64(18) | 45088u);
                            ctx->SetU64(17, ctx->GetU64(17) | 8208u);
                            do
                            {
                                // Each poll pass samples the word at base+2168. sub_0046CCF0 runs,
                                // with the word at base+2152 as its argument, only when the word
                                // at 0x1000B420 is zero and bit 0x100 at 0x1000B400 is clear.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2168u));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                                    ctx->SetU64(2, ctx->GetU64(2) & 256u);
                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2168u));
                                    }
                                    else
                                    {
                                        ctx->SetU64(31, 4662652u);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2152u));
                                        sub_0046CCF0(ctx, ram);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2168u));
                                    }
                                }
                                // A nonzero base+2168 ends polling on the event path. Otherwise
                                // polling ends on the non-event path once the word at 0x1000B020
                                // reads zero or bit 0x4000 at 0x10002010 becomes set.
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    eventPending = true;
                                    break;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                                bool queueEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, 268435456);
                                if (queueEmpty)
                                {
                                    break;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                ctx->SetU64(2, ctx->GetU64(2) & 16384u);
                            }
                            while (ctx->GetU64(2) == ctx->GetU64(0));
                        }
                    }
                    // On the event path, register 2 is zeroed after sub_00470EB8. That zero routes
                    // to the exit below, which returns 2 or 4.
                    if (eventPending)
                    {
                        ctx->SetU64(31, 4662768u);
                        sub_00470EB8(ctx, ram);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        // On the non-event path, the low 32 bits of the 64-bit word at 0x10002030
                        // are sign-extended (shift left 32, then arithmetic shift right 32) and
                        // stored at base+2120.
                        ctx->SetS32(2, 268435456);
                        ctx->SetS32(3, 268435456);
                        ctx->SetU64(2, ctx->GetU64(2) | 8224u);
                        ctx->SetU64(3, ctx->GetU64(3) | 8240u);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3)));
                        ctx->SetU64(2, ctx->GetU64(4) << 32);
                        ctx->SetS64(2, ctx->GetS64(2) >> 32);
                        // The value stored at base+2124 depends on bit 63 of that 64-bit word and
                        // the low five bits of the word at 0x10002020. If bit 63 is clear it is
                        // 32; otherwise it is 32 minus those bits, or 0 when they are zero. For
                        // example, low bits 12 store 20.
                        bool notNegative = ctx->GetS64(4) >= 0;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2120u, ctx->GetU32(2));
                        if (notNegative)
                        {
                            ctx->SetS32(2, 32);
                        }
                        else
                        {
                            ctx->SetU64(3, ctx->GetU64(5) & 31u);
                            bool aligned = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetS32(2, 32);
                            if (!aligned)
                            {
                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                            }
                            else
                            {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2124u, ctx->GetU32(2));
                        ctx->SetS32(2, 268435456);
                        ctx->SetU64(2, ctx->GetU64(2) | 8208u);
                        // When bit 0x4000 at 0x10002010 is set, register 21 drops from 1 to 0 and
                        // sub_00470F58 runs with the base. Register 21 then becomes the outcome in
                        // register 2.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetU64(3, ctx->GetU64(3) & 16384u);
                        bool flagClear = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!flagClear)
                        {
                            ctx->SetU64(31, 4662816u);
                            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00470F58(ctx, ram);
                        }
                        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
                    }
                    // An outcome of zero (the event path, or the set flag) ends the routine,
                    // returning 4 if the word at base+2168 is nonzero and 2 otherwise. A nonzero
                    // outcome goes on to examine the count at sp+68.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                    }
                    else
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2168u));
                        ctx->SetS32(3, 4);
                        ctx->SetS32(2, 2);
                        if (ctx->GetU64(4) != 0ul)
                        {
                            ctx->SetU64(2, ctx->GetU64(3));
                        }
                        break;
                    }
                    bool hasCount = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                    bool stepFailed = false;
                    // With a zero count, sub_00473820 is called with the base and 23. A zero
                    // result, or a nonzero result while base+300 is already nonzero, clears
                    // base+300 and returns 3. Only a nonzero result with base+300 still zero
                    // continues to sub_004732D8.
                    if (!hasCount)
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 4662868u);
                        ctx->SetS32(5, 23);
                        sub_00473820(ctx, ram);
                        bool retry = false;
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 300u, ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 300u));
                            retry = ctx->GetU64(2) == ctx->GetU64(0);
                            if (!retry)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 300u, ctx->GetU32(0));
                            }
                        }
                        if (!retry)
                        {
                            ctx->SetS32(2, 3);
                            break;
                        }
                        ctx->SetU64(31, 4662908u);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_004732D8(ctx, ram);
                        // The result of sub_004732D8 becomes the new count at sp+68. If base+300
                        // is nonzero afterwards, the failure exit below clears it and returns 1.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 300u));
                        stepFailed = ctx->GetU64(3) != ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(2));
                        if (!stepFailed)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                        }
                    }
                    bool matchFailed = false;
                    if (!stepFailed)
                    {
                        // The counter is compared with the limit again. If it is not below the
                        // limit, sub_00471020 receives the base and 5308416 − 29728 = 5278688 in
                        // register 5, and the routine returns 2 without clearing base+300.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(22) ? 1 : 0));
                        bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                        if (!inRange)
                        {
                            ctx->SetS32(5, 5308416);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 4662952u);
                            ctx->SetS32(5, ctx->GetS32(5) + -29728);
                            sub_00471020(ctx, ram);
                            ctx->SetS32(2, 2);
                            break;
                        }
                        // A count of exactly 1 takes the sub_00472D80 branch with sp+72, sp+76,
                        // sp+80, sp, sp+32 and sp+48; any other count calls sub_00473988 with sp,
                        // sp+76, sp+32 and sp+72. Registers 17 and 18 are reused for sp+48 and
                        // sp+32, and the poll addresses are rebuilt before the next polling.
                        ctx->SetS32(2, 1);
                        bool otherMode = ctx->GetU64(3) != ctx->GetU64(2);
                        ctx->SetS32(18, ctx->GetS32(29) + 32);
                        if (!otherMode)
                        {
                            ctx->SetS32(17, ctx->GetS32(29) + 48);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(5, ctx->GetS32(29) + 72);
                            ctx->SetS32(6, ctx->GetS32(29) + 76);
                            ctx->SetS32(7, ctx->GetS32(29) + 80);
                            ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(9, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 4663008u);
                            ctx->SetU64(10, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00472D80(ctx, ram);
                            stepFailed = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                        }
                        else
                        {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetS32(6, ctx->GetS32(29) + 76);
                            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 4663052u);
                            ctx->SetS32(8, ctx->GetS32(29) + 72);
                            sub_00473988(ctx, ram);
                            matchFailed = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(17, ctx->GetS32(29) + 48);
                            if (!matchFailed)
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                            }
                        }
                    }
                    // A failed count step, or a zero result from sub_00472D80, clears base+300 and
                    // returns 1.
                    if (stepFailed)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 300u, ctx->GetU32(0));
                        ctx->SetS32(2, 1);
                        break;
                    }
                    if (!matchFailed)
                    {
                        // sub_00471950 receives the base, the counter in register 5, the count,
                        // the words at sp+72 and sp+76, and the addresses sp, sp+32 and sp+48. A
                        // zero result from it, or earlier from sub_00473988, clears base+300 and
                        // returns 2.
                        ctx->SetU64(10, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                        ctx->SetU64(11, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
                        ctx->SetU64(31, 4663096u);
                        ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00471950(ctx, ram);
                        matchFailed = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                    }
                    if (matchFailed)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 300u, ctx->GetU32(0));
                        ctx->SetS32(2, 2);
                        break;
                    }
                    // From the second pass on (counter nonzero), sub_00472028 is called with the
                    // base and the selector XOR 1. The selector is then reread, since the call may
                    // change it.
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2080u));
                    }
                    else
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2080u));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 4663140u);
                        ctx->SetU64(5, ctx->GetU64(5) ^ 1u);
                        sub_00472028(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2080u));
                    }
                    // At the end of each pass the counter rises by one, the count at sp+68 drops
                    // by one, and the selector is XOR-ed with 1. For example, selector 0 becomes
                    // 1, moving the next pass's record offset from 0 to 320.
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                    ctx->SetU64(2, ctx->GetU64(2) ^ 1u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(4));
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2080u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(3));
                }
                // Calls inside the loop replaced register 31, so the saved return address is
                // reloaded before leaving.
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 208u));
            }
            // The epilogue restores the saved registers, releases the 224-byte frame and hands
            // register 31 to OnReturn, with the result code still in register 2.
            ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetS32(29, ctx->GetS32(29) + 224);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
    }
}
