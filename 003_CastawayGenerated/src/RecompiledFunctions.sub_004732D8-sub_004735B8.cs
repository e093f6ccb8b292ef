/*
 * Three routines work on a structure whose address arrives in register 4, and they read and write
 * the words at 0x10002000, 0x10002010, 0x10002020, 0x10002030 and 0x1000B420. On each pass
 * sub_004732D8 calls sub_00473948, then stores 0x30000000 at 0x10002000 and at the structure's
 * +2092 field, then calls sub_004735B8. sub_004735B8 polls those words until a status bit or a
 * retry limit ends the wait, and it returns the last 64-bit word it read from 0x10002000.
 * sub_004732D8 records fields at +2120, +2124 and +300, then turns the low 16 bits of that word
 * into a code that chooses one of three outcomes: another pass, a change to a running total, or a
 * handler call. sub_00473450 runs the same polling scheme with a 5001-pass limit and a different
 * exit test. Past the dispatcher's entry check, each routine saves the registers it uses in its
 * own stack frame and passes the restored return address to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated MIPS function translations.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// sub_004732D8 repeats its body while the code taken from sub_004735B8's result asks for
    /// another pass. Codes 34 and 35 repeat, and 35 also adds 33 to register 18. Code 0 either
    /// repeats after sub_00473980 or ends through sub_00471078. Any other code is added to register
    /// 18, which is then left in register 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_004732D8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped, so no frame is
        // built and no register changes here.
        if (RuntimeDispatcher.CheckEntry(0x004732D8, ctx, ram))
            return;

        // func_004732D8
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // Register 29 has just dropped by 112 bytes. Registers 21, 20, 19, 18, 17, 31 and 16 go to
        // offsets 80, 64, 48, 32, 16, 96 and 0, each stored before it is overwritten, and the
        // epilogue reads them back from the same offsets.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(20));
        // 5308416 is 0x00510000, kept only as the base of the handler argument 0x00510000 - 29616
        // = 0x00508C50.
        ctx->SetS32(21, 5308416);  // lui
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(19));
        // 805306368 is 0x30000000, stored on every pass at 0x10002000 and at +2092; sub_004735B8
        // treats that +2092 value as one of the three states that allow its range test.
        ctx->SetS32(20, 805306368);  // lui
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(18));
        // Register 19 holds 32, the default for +2124 and the minuend in the 32 - n computation.
        ctx->SetS32(19, 32);  // addiu
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(17));
        // Register 18 starts at 0 and collects the codes; it becomes register 2 when the loop ends
        // through clearResult.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));  // daddu
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(31));
        // Register 17 keeps the structure address for the whole call, because register 4 is
        // reloaded before every call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // daddu
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(16));
        bool loopCond;
        // The loop goes on only while register 2 is nonzero at checkResult.
        do  // loop
        {
            ctx->SetU64(31, 0x00473318);  // jal
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // daddu
            sub_00473948(ctx, ram);
            // 268435456 | 8192 is 0x10002000. That word and +2092 get 0x30000000, and +2088 is
            // cleared, all before sub_004735B8 runs.
            ctx->SetS32(2, 268435456);  // lui
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // daddu
            ctx->SetU64(2, ctx->GetU64(2) | 8192);  // ori
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2092, ctx->GetU32(20));
            ctx->SetU64(31, 0x00473334);  // jal
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2088, ctx->GetU32(0));
            sub_004735B8(ctx, ram);
            // sub_004735B8 leaves its last 64-bit read of 0x10002000 in register 2; it is copied
            // to register 6 because register 2 is reused for addresses next.
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));  // daddu
            ctx->SetS32(3, 268435456);  // lui
            ctx->SetS32(2, 268435456);  // lui
            // Register 3 becomes 0x10002030 and register 2 becomes 0x10002020. The 32-bit word at
            // 0x10002020 goes to register 5 and the 64-bit word at 0x10002030 goes to register 4.
            ctx->SetU64(3, ctx->GetU64(3) | 8240);  // ori
            ctx->SetU64(2, ctx->GetU64(2) | 8224);  // ori
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3)));
            // A left shift by 32 followed by an arithmetic right shift by 32 sign-extends the low
            // word of register 4; that word is stored at +2120 whatever the sign of the full
            // value.
            ctx->SetU64(2, ctx->GetU64(4) << 0x20);  // dsll32
            ctx->SetS64(2, ctx->GetS64(2) >> 0x20);  // dsra32
            bool branchCond_0;
            // The branch tests the whole 64-bit value and is taken when bit 63 of the word at
            // 0x10002030 is set.
            branchCond_0 = !((ctx->GetS64(4) >= 0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2120, ctx->GetU32(2));
            if (branchCond_0)
            {
                // With bit 63 set, +2124 gets (32 - (r5 & 31)) & 31. For r5 & 31 = 5 that is 27,
                // and for 0 it is 32 & 31 = 0, so the stored value stays in 0..31.
                ctx->SetU64(2, ctx->GetU64(5) & 31);  // andi
                ctx->SetS32(2, ctx->GetS32(19) - ctx->GetS32(2));  // subu
                ctx->SetU64(2, ctx->GetU64(2) & 31);  // andi
                bool delaySlotCond_0;
                delaySlotCond_0 = 1 != 0;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2124, ctx->GetU32(2));
                if (delaySlotCond_0)
                {
                    goto storeDone;
                }
            }
            // With bit 63 clear, +2124 gets the 32 held in register 19.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2124, ctx->GetU32(19));
        // The steps down to the sra make register 16 the low 16 bits of the result, sign-extended:
        // 0x0022 gives 34 and 0xFFFF gives -1.
        storeDone:
            ctx->SetU64(2, ctx->GetU64(6) & 65535);  // andi
            ctx->SetU64(3, ctx->GetU64(6) << 0x20);  // dsll32
            ctx->SetS64(3, ctx->GetS64(3) >> 0x20);  // dsra32
            ctx->SetS32(2, ctx->GetS32(2) << 0x10);  // sll
            // An sltiu against 1 gives 1 only when the low 32 bits of the result are zero. That
            // flag goes to +300, and the handler path later overwrites +300 with 1.
            ctx->SetU64(3, (ctx->GetU64(3) < 1) ? 1UL : 0UL);  // sltiu
            ctx->SetS32(16, ctx->GetS32(2) >> 0x10);  // sra
            ctx->SetS32(2, 34);  // ori
            bool branchCond_1;
            // Code 34 skips the whole block and reaches the shared r2 = 1 below, so the loop
            // repeats and register 18 is unchanged.
            branchCond_1 = !((ctx->GetU64(16) == ctx->GetU64(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 300, ctx->GetU32(3));
            if (branchCond_1)
            {
                // The compare is unsigned, so a negative code reads as a huge value; only codes 0
                // to 34 set register 2 here.
                ctx->SetU64(2, (ctx->GetU64(16) < 35) ? 1UL : 0UL);  // sltiu
                bool branchCond_2;
                branchCond_2 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(2, 35);  // ori
                if (branchCond_2)
                {
                    bool branchCond_3;
                    // Code 0 goes to queryState with register 4 already holding the structure.
                    // Codes 1 to 33 are added to register 18 and end the loop through clearResult.
                    branchCond_3 = ((ctx->GetU64(16) == ctx->GetU64(0)));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // daddu
                    if (branchCond_3)
                    {
                        goto queryState;
                    }
                    bool delaySlotCond_1;
                    delaySlotCond_1 = 1 != 0;
                    ctx->SetS32(18, ctx->GetS32(18) + ctx->GetS32(16));  // addu
                    if (delaySlotCond_1)
                    {
                        goto clearResult;
                    }
                }
                // Codes of 35 and above, and every negative code, arrive here. Any code other than
                // 35 is added to register 18 and ends the loop, so -1 lowers the total by one.
                if (!((ctx->GetU64(16) == ctx->GetU64(2))))
                {
                    ctx->SetS32(18, ctx->GetS32(18) + ctx->GetS32(16));  // addu
                    goto clearResult;
                }
                // Code 35 adds 33 to register 18 and sets register 2 to 1, so checkResult starts
                // another pass.
                ctx->SetS32(2, 1);  // addiu
                bool delaySlotCond_2;
                delaySlotCond_2 = 1 != 0;
                ctx->SetS32(18, ctx->GetS32(18) + 33);  // addiu
                if (delaySlotCond_2)
                {
                    goto checkResult;
                }
            queryState:
                ctx->SetU64(31, 0x004733D4);  // jal
                // sub_00473820 is called with the structure and 11, and its register 2 result is
                // kept in register 3.
                ctx->SetS32(5, 11);  // addiu
                sub_00473820(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));  // daddu
                // When the word at +2136 is zero, the handler runs whatever sub_00473820 returned.
                // Otherwise only a result of 15 avoids the handler.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 2136));
                bool branchCond_4;
                branchCond_4 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(2, 15);  // ori
                if (branchCond_4)
                {
                    goto useDefaultArg;
                }
                bool branchCond_5;
                branchCond_5 = !((ctx->GetU64(3) == ctx->GetU64(2)));
                // Both routes into callHandler carry register 5 = 0x00510000 - 29616 = 0x00508C50;
                // useDefaultArg sets the same value for the route that skips this line.
                ctx->SetS32(5, ctx->GetS32(21) + -29616);  // addiu
                if (branchCond_5)
                {
                    goto callHandler;
                }
                // When the result is 15 and +2136 is nonzero, sub_00473980 is called with the
                // structure and 11, and control then reaches the shared r2 = 1, so the loop
                // repeats.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // daddu
                ctx->SetU64(31, 0x004733F8);  // jal
                ctx->SetS32(5, 11);  // addiu
                sub_00473980(ctx, ram);
            }
            bool delaySlotCond_3;
            delaySlotCond_3 = 1 != 0;
            // This is the shared continuation for code 34 and for the sub_00473980 route: register
            // 2 = 1 keeps the loop going.
            ctx->SetS32(2, 1);  // addiu
            if (delaySlotCond_3)
            {
                goto checkResult;
            }
        useDefaultArg:
            ctx->SetS32(5, ctx->GetS32(21) + -29616);  // addiu
        // sub_00471078 gets the structure, 0x00508C50 and the code, which on this path is 0.
        callHandler:
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));  // daddu
            ctx->SetU64(31, 0x00473410);  // jal
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // daddu
            sub_00471078(ctx, ram);
            // After the handler, +300 is set to 1 and break leaves the loop. The break skips the
            // r2 = r18 copy, so register 2 holds 1 rather than the total on this exit.
            ctx->SetS32(3, 1);  // addiu
            ctx->SetS32(2, 1);  // addiu
            bool delaySlotCond_4;
            delaySlotCond_4 = 1 != 0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 300, ctx->GetU32(3));
            if (delaySlotCond_4)
            {
                break;
            }
        // clearResult zeroes register 2 so that checkResult ends the loop.
        clearResult:
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // daddu
        // loopCond is taken before register 2 is overwritten by register 18, so the test uses this
        // pass's flag while the value left behind is the running total.
        checkResult:
            loopCond = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));  // daddu
        } while (loopCond);  // end loop
        // The epilogue reloads the registers from the prologue's offsets, raises register 29 by
        // 112 and gives the restored return address to the dispatcher.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }  // func_004732D8

    /// <summary>
    /// sub_00473450 waits, for the structure in register 4, while the word at 0x10002010 has bit 31
    /// set and bit 14 clear. On each pass it re-runs a range test on 0x10002020, and when the wait
    /// runs long it calls sub_0046CCF0 and possibly sub_00470EB8. Every path past the entry check
    /// stores 0 at +2092.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00473450(CpuContext* ctx, byte* ram)
    {
        // A true result from the entry check skips the body entirely.
        if (RuntimeDispatcher.CheckEntry(0x00473450, ctx, ram))
            return;

        // func_00473450
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // 268435456 | 8208 is 0x10002010, the word whose state admits the wait.
        ctx->SetS32(2, 268435456);  // lui
        // The 160-byte frame saves registers 16 through 23, 30 and 31; the epilogue restores all
        // ten from matching offsets.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(16));
        ctx->SetU64(2, ctx->GetU64(2) | 8208);  // ori
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU64(31));
        // Register 5 becomes the mask for bit 31 plus bit 14, which is 16384.
        ctx->SetS32(5, -2147483648);  // lui
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(30));
        ctx->SetU64(5, ctx->GetU64(5) | 16384);  // ori
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(23));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // daddu
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(22));
        // Register 6 is the pass counter and starts at 0.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // nop
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(17));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, -2147483648);  // lui
        // The masked word equals register 2 only when bit 31 is set and bit 14 is clear. Any other
        // state clears +2092 and returns without waiting.
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));  // and
        bool branchCond_0;
        branchCond_0 = !((ctx->GetU64(3) == ctx->GetU64(2)));
        if (branchCond_0)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2092, ctx->GetU32(0));
        }
        else
        {
            // The loop constants are: 20 = 0x10002020, 19 = 268435456 | 46112 = 0x1000B420, 18 =
            // 0x10002010, 17 the bit-31/bit-14 mask, 21 the bit-31 target, and 30, 23 and 22 =
            // 0x20000000, 0x30000000 and 0x40000000 for comparing with +2092.
            ctx->SetS32(20, 268435456);  // lui
            ctx->SetS32(19, 268435456);  // lui
            ctx->SetS32(18, 268435456);  // lui
            ctx->SetS32(17, -2147483648);  // lui
            ctx->SetU64(20, ctx->GetU64(20) | 8224);  // ori
            ctx->SetS32(30, 536870912);  // lui
            ctx->SetS32(23, 805306368);  // lui
            ctx->SetS32(22, 1073741824);  // lui
            ctx->SetU64(19, ctx->GetU64(19) | 46112);  // ori
            ctx->SetU64(18, ctx->GetU64(18) | 8208);  // ori
            ctx->SetU64(17, ctx->GetU64(17) | 16384);  // ori
            ctx->SetS32(21, -2147483648);  // lui
            do  // loop
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                ctx->SetS32(7, 196608);  // lui
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2092));
                // Register 2 ends up as ((bits 8–15) + (bits 16–17)) * 128 - (bits 0–6) of the
                // word at 0x10002020. For 0x00010240 that is (2 + 1) * 128 - 64 = 320.
                ctx->SetU64(3, ctx->GetU64(4) & 65280);  // andi
                ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(7));  // and
                ctx->SetS32(2, ctx->GetS32(2) >>> 9);  // srl
                ctx->SetS32(3, ctx->GetS32(3) >>> 1);  // srl
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));  // addu
                ctx->SetU64(4, ctx->GetU64(4) & 127);  // andi
                bool branchCond_1;
                // The range test runs only when +2092 holds 0x20000000, 0x30000000 or 0x40000000.
                // Any other value goes straight to the retry check with register 2 holding the
                // counter.
                branchCond_1 = ((ctx->GetU64(5) == ctx->GetU64(30)));
                ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(4));  // subu
                if (!branchCond_1)
                {
                    if ((ctx->GetU64(5) == ctx->GetU64(23)))
                    {
                        ctx->SetU64(2, (ctx->GetU64(2) < 32) ? 1UL : 0UL);  // sltiu
                        goto checkRange;
                    }
                    if (!((ctx->GetU64(5) == ctx->GetU64(22))))
                    {
                        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));  // daddu
                        goto checkRetries;
                    }
                }
                // The compare is unsigned, so a negative difference fails; only 0..31 pass.
                ctx->SetU64(2, (ctx->GetU64(2) < 32) ? 1UL : 0UL);  // sltiu
            checkRange:
                bool branchCond_2;
                // When the difference is outside 0..31, or the word at 0x1000B420 is nonzero,
                // register 2 takes the counter and the retry check follows.
                branchCond_2 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));  // daddu
                if (!branchCond_2)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    bool branchCond_3;
                    branchCond_3 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));  // daddu
                    if (!branchCond_3)
                    {
                        // When the difference is in range and the word at 0x1000B420 is zero,
                        // sub_0046CCF0 is called with the word at +2152. A nonzero +2168
                        // afterwards goes to handleTimeout; otherwise the counter resets to 0.
                        ctx->SetU64(31, 0x00473534);  // jal
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2152));
                        sub_0046CCF0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2168));
                        bool branchCond_4;
                        branchCond_4 = !((ctx->GetU64(3) == ctx->GetU64(0)));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // daddu
                        if (branchCond_4)
                        {
                            goto handleTimeout;
                        }
                        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));  // daddu
                    }
                }
            // Register 2 holds the counter value from before the increment. Values up to 5000 poll
            // directly, so without a reset the 5002nd pass calls sub_0046CCF0 and the counter
            // restarts at 0.
            checkRetries:
                ctx->SetU64(2, (ctx->GetS64(2) < 5001) ? 1UL : 0UL);  // slti
                bool branchCond_5;
                branchCond_5 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(6, ctx->GetS32(6) + 1);  // addiu
                if (branchCond_5)
                {
                    goto pollStatus;
                }
                // After this call, a zero +2168 resumes polling and a nonzero one falls into
                // handleTimeout.
                ctx->SetU64(31, 0x00473558);  // jal
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2152));
                sub_0046CCF0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2168));
                bool branchCond_6;
                branchCond_6 = ((ctx->GetU64(3) == ctx->GetU64(0)));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // daddu
                if (branchCond_6)
                {
                    goto pollStatus;
                }
            // handleTimeout calls sub_00470EB8, clears +2092 and leaves through the epilogue,
            // abandoning the wait.
            handleTimeout:
                ctx->SetU64(31, 0x0047356C);  // jal
                sub_00470EB8(ctx, ram);
                bool delaySlotCond_0;
                delaySlotCond_0 = 1 != 0;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2092, ctx->GetU32(0));
                if (delaySlotCond_0)
                {
                    goto epilogue;
                }
            // The word at 0x10002010 is read again, and the loop repeats only under the condition
            // that admitted the wait.
            pollStatus:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(17));  // and
            } while (((ctx->GetU64(2) == ctx->GetU64(21))));  // end loop
            // A normal end of the wait also clears +2092.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2092, ctx->GetU32(0));
        }
    // The epilogue restores the ten saved registers, raises register 29 by 160 and hands the
    // return address to the dispatcher.
    epilogue:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetU64(30, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }  // func_00473450

    /// <summary>
    /// sub_004735B8 returns, in register 2, the last 64-bit word it read from 0x10002000. It waits
    /// while that word has bit 63 set and the word at 0x10002010 has bit 14 clear. It uses the same
    /// range test as sub_00473450 with a retry limit of 501, and it clears +2092 on every path past
    /// the entry check.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_004735B8(CpuContext* ctx, byte* ram)
    {
        // A true result from the entry check skips the body, so nothing is returned here.
        if (RuntimeDispatcher.CheckEntry(0x004735B8, ctx, ram))
            return;

        // func_004735B8
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // 268435456 | 8192 is 0x10002000; the structure address moves to register 16 for the whole
        // call.
        ctx->SetS32(2, 268435456);  // lui
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(16));
        ctx->SetU64(2, ctx->GetU64(2) | 8192);  // ori
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // daddu
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(30));
        // Register 6 is the pass counter and starts at 0.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // nop
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(17));
        // Register 17 keeps the newest word read from 0x10002000 because it becomes the result. If
        // bit 63 is clear, no wait happens and the word is returned as read.
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2)));
        bool branchCond_0;
        branchCond_0 = !((ctx->GetS64(17) < 0));
        if (branchCond_0)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2092, ctx->GetU32(0));
        }
        else
        {
            ctx->SetS32(2, 268435456);  // lui
            ctx->SetU64(2, ctx->GetU64(2) | 8208);  // ori
            // With bit 63 set, a set bit 14 at 0x10002010 also returns at once with the same word.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(3, ctx->GetU64(3) & 16384);  // andi
            bool branchCond_1;
            branchCond_1 = !((ctx->GetU64(3) == ctx->GetU64(0)));
            if (branchCond_1)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2092, ctx->GetU32(0));
            }
            else
            {
                // Register 21 = 0x10002020, 20 = 0x1000B420, 19 = 0x10002000 and 18 = 0x10002010;
                // 30, 23 and 22 are as in sub_00473450. Register 17 is not reused here because it
                // carries the result.
                ctx->SetS32(21, 268435456);  // lui
                ctx->SetS32(20, 268435456);  // lui
                ctx->SetS32(19, 268435456);  // lui
                ctx->SetS32(18, 268435456);  // lui
                ctx->SetU64(21, ctx->GetU64(21) | 8224);  // ori
                ctx->SetS32(30, 536870912);  // lui
                ctx->SetS32(23, 805306368);  // lui
                ctx->SetS32(22, 1073741824);  // lui
                ctx->SetU64(20, ctx->GetU64(20) | 46112);  // ori
                ctx->SetU64(19, ctx->GetU64(19) | 8192);  // ori
                ctx->SetU64(18, ctx->GetU64(18) | 8208);  // ori
                do  // loop
                {
                    // This is the same range arithmetic as sub_00473450. For 0x00010240 it gives
                    // 320, which is outside 0..31.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                    ctx->SetS32(7, 196608);  // lui
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2092));
                    ctx->SetU64(3, ctx->GetU64(4) & 65280);  // andi
                    ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(7));  // and
                    ctx->SetS32(2, ctx->GetS32(2) >>> 9);  // srl
                    ctx->SetS32(3, ctx->GetS32(3) >>> 1);  // srl
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));  // addu
                    ctx->SetU64(4, ctx->GetU64(4) & 127);  // andi
                    bool branchCond_2;
                    // On entry from sub_004732D8, +2092 holds the 0x30000000 stored just before
                    // the call, so the range test applies on that path.
                    branchCond_2 = ((ctx->GetU64(5) == ctx->GetU64(30)));
                    ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(4));  // subu
                    if (!branchCond_2)
                    {
                        if ((ctx->GetU64(5) == ctx->GetU64(23)))
                        {
                            ctx->SetU64(2, (ctx->GetU64(2) < 32) ? 1UL : 0UL);  // sltiu
                            goto checkRange;
                        }
                        if (!((ctx->GetU64(5) == ctx->GetU64(22))))
                        {
                            ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));  // daddu
                            goto checkRetries;
                        }
                    }
                    ctx->SetU64(2, (ctx->GetU64(2) < 32) ? 1UL : 0UL);  // sltiu
                checkRange:
                    bool branchCond_3;
                    branchCond_3 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));  // daddu
                    if (!branchCond_3)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                        bool branchCond_4;
                        branchCond_4 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));  // daddu
                        if (!branchCond_4)
                        {
                            ctx->SetU64(31, 0x004736A4);  // jal
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2152));
                            sub_0046CCF0(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2168));
                            bool branchCond_5;
                            branchCond_5 = !((ctx->GetU64(3) == ctx->GetU64(0)));
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // daddu
                            if (branchCond_5)
                            {
                                goto handleTimeout;
                            }
                            ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));  // daddu
                        }
                    }
                // The limit is 501 here, so without a reset the 502nd pass calls sub_0046CCF0 and
                // the counter restarts at 0.
                checkRetries:
                    ctx->SetU64(2, (ctx->GetS64(2) < 501) ? 1UL : 0UL);  // slti
                    bool branchCond_6;
                    branchCond_6 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetS32(6, ctx->GetS32(6) + 1);  // addiu
                    if (branchCond_6)
                    {
                        goto pollStatus;
                    }
                    ctx->SetU64(31, 0x004736C8);  // jal
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2152));
                    sub_0046CCF0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2168));
                    bool branchCond_7;
                    branchCond_7 = ((ctx->GetU64(3) == ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // daddu
                    if (branchCond_7)
                    {
                        goto pollStatus;
                    }
                // On this exit the result is whatever register 17 last read from 0x10002000.
                handleTimeout:
                    ctx->SetU64(31, 0x004736DC);  // jal
                    sub_00470EB8(ctx, ram);
                    bool delaySlotCond_0;
                    delaySlotCond_0 = 1 != 0;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2092, ctx->GetU32(0));
                    if (delaySlotCond_0)
                    {
                        goto epilogue;
                    }
                // 0x10002000 is read into register 17 first, so the result is always the freshest
                // word. Bit 63 clear ends the wait.
                pollStatus:
                    ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(19)));
                    if (!((ctx->GetS64(17) < 0)))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2092, ctx->GetU32(0));
                        goto epilogue;
                    }
                    // Otherwise the loop goes on only while bit 14 at 0x10002010 stays clear.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetU64(2, ctx->GetU64(2) & 16384);  // andi
                } while (((ctx->GetU64(2) == ctx->GetU64(0))));  // end loop
                // When bit 14 appears, +2092 is cleared and register 17 keeps the word just read.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2092, ctx->GetU32(0));
            }
        }
    // Register 17 is copied to register 2 before register 17 is restored from the stack; in the
    // other order the saved value would be returned instead of the word read.
    epilogue:
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));  // daddu
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetU64(30, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }  // func_004735B8
}
