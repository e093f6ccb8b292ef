/*
 * Runs one guest routine on the CpuContext register file and the emulated RAM. It copies the
 * values arriving in registers 4, 5 and 6 into saved registers 17, 16 and 18, then passes register
 * 16 and a chain of fixed addresses near 5046272 to sub_0047C808, and the results in register 2
 * pick one branch. The branches update words inside the block addressed by register 17, a global
 * word table and a pointer cached at 4784128 + 10540. Several branches call through function
 * tables reached from the word at offset 8 of another block. Once the 112-byte frame holding
 * registers 16 to 20 and 31 is built, every exit passes L12, which restores them and hands
 * register 31 to RuntimeDispatcher.OnReturn; register 16 must be reloaded before that, either at
 * the jump site or by passing L11.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// ctx holds the register file, read and written by index through the Get and Set calls, and
    /// ram is the base passed to every Ps2Memory access; results are left in ctx and guest memory
    /// rather than returned.
    /// </summary>
    public static unsafe void sub_002CED30(CpuContext* ctx, byte* ram)
    {
        // 2944304 is 0x2CED30, the hex in the method name. When CheckEntry returns true the method
        // returns before the frame is built, so nothing here has been changed and OnReturn is not
        // called.
        if (RuntimeDispatcher.CheckEntry(2944304u, ctx, ram)) return;
        // Register 29 serves as the stack pointer: 112 bytes are reserved here and given back at
        // the end. Registers 20, 19, 18, 17 and 16 are saved as 128-bit values at offsets 32, 48,
        // 64, 80 and 96, register 31 as 64 bits at 16, and the words at 0, 4, 8 and 12 serve as
        // out-slots for calls.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        // Register 0 reads as zero, so adding it is a plain copy; register 17 keeps the first
        // incoming value until one of the 12-step loops reuses it as a counter.
        ctx->SetU64(17, ctx->GetU64(4) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        // Register 16 keeps the second incoming value, and each later test reloads register 5 from
        // it because a called routine may leave register 5 changed.
        ctx->SetU64(16, ctx->GetU64(5) + (ctx->GetU64(0)));
        // Register 4 is built in two steps, a base of 5046272 plus an offset, so the first test
        // uses 5046272 + 3112 = 5049384. The later tests use the offsets 3128, 3144, 3160, 4552,
        // 3176, 3200, 3224, 3240, 3256, 3264, 3280 and 3296.
        ctx->SetS32(4, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        // Register 18 keeps the third incoming value, which is passed in register 4 at every
        // sub_003D6C98 call.
        ctx->SetU64(18, ctx->GetU64(6) + (ctx->GetU64(0)));
        // Register 31 is saved because every call below replaces it; the value set next is the
        // link handed to the callee, 52 above the entry value 2944304.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(31, 2944356ul);
        ctx->SetS32(4, ctx->GetS32(4) + 3112);
        // The first test passes register 5 unchanged from entry. A zero result in register 2 skips
        // the whole block and leaves through L11 with nothing else done.
        sub_0047C808(ctx, ram);
        bool cond1 = ctx->GetU64(2) == (ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!cond1)
        {
            ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)));
            ctx->SetU64(31, 2944376ul);
            ctx->SetS32(4, ctx->GetS32(4) + 3128);
            sub_0047C808(ctx, ram);
            // For this test and most that follow, a zero result selects the branch body and a
            // nonzero result moves on to the next offset.
            bool cond2 = !(ctx->GetU64(2) == (ctx->GetU64(0)));
            ctx->SetS32(4, 5046272);
            if (!cond2)
            {
                ctx->SetS32(5, 5046272);
                // The word at sp+0 is cleared and its address is passed in register 6 as an
                // out-slot. After sub_003D6C98 returns it is read into register 5, still 0 unless
                // the callee wrote to it.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                ctx->SetU64(6, ctx->GetU64(29) + (ctx->GetU64(0)));
                ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
                ctx->SetU64(31, 2944408ul);
                // 5046272 - 1008 = 5045264 is the second argument, the same one used at the other
                // calls of sub_003D6C98.
                ctx->SetS32(5, ctx->GetS32(5) + -1008);
                sub_003D6C98(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(31, 2944420ul);
                ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
                sub_002E4FF0(ctx, ram);
                ctx->SetS32(4, 4849664);
                ctx->SetS32(3, 4849664);
                // 4294941752 is 2^32 - 25544, so the 32-bit address sum wraps to 4849664 - 25544 =
                // 4824120. The word there is an index, shifted left by 2 and added to the base
                // 4849664 - 25528 = 4824136, which lies 16 bytes after it. For index 3 the store
                // goes to 4824148.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294941752));
                ctx->SetS32(3, ctx->GetS32(3) + -25528);
                // The out-slot is read again because the sub_002E4FF0 call may have changed
                // register 5; this value is the one stored into the table.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetU64(31, 2944460ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
                sub_002D0010(ctx, ram);
                ctx->SetU64(31, 2944468ul);
                ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
                sub_002D05D0(ctx, ram);
                // Register 16 is restored here because L12 reloads only registers 17 to 20 and 31;
                // each direct jump to L12 does the same.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                goto L12;
            }
            ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)));
            ctx->SetU64(31, 2944488ul);
            ctx->SetS32(4, ctx->GetS32(4) + 3144);
            sub_0047C808(ctx, ram);
            bool cond3 = !(ctx->GetU64(2) == (ctx->GetU64(0)));
            ctx->SetS32(4, 5046272);
            // A zero result from the 3144 test enters this block. sub_002E4FA8 is called with
            // register 17, and its result goes as register 5, with register 17, to sub_002E5020,
            // whose result selects between the two paths below.
            if (!cond3)
            {
                ctx->SetU64(31, 2944504ul);
                ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
                sub_002E4FA8(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + (ctx->GetU64(0)));
                ctx->SetU64(31, 2944516ul);
                ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
                sub_002E5020(ctx, ram);
                bool cond4 = ctx->GetU64(2) == (ctx->GetU64(0));
                // Register 3 is loaded with the base before the branch so that the read below
                // forms the same wrapped address, 4824120, that holds the table index.
                ctx->SetS32(3, 4849664);
                if (!cond4)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294941752));
                    // Subtracting 1 and testing unsigned below 2 accepts only 1 and 2: 1 gives 0
                    // and 2 gives 1. A 0 becomes -1, which is far above 2 as an unsigned value,
                    // and a 3 gives 2, which also fails.
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(2, ((ctx->GetU64(2) < 2ul ? 1u : 0ul)));
                    bool cond5 = ctx->GetU64(2) == (ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
                    if (!cond5)
                    {
                        // Values 1 and 2 jump to L4, which calls sub_002CFE78 with register 17, 1
                        // and 0.
                        ctx->SetS32(5, 1);
                        goto L4;
                    }
                    ctx->SetU64(31, 2944560ul);
                    ctx->SetS32(4, ctx->GetS32(17) + 876);
                    // For other values sub_002E9648 gets register 17 + 876. A zero result goes to
                    // L1 and the cached-pointer step, and a nonzero result clears the word at
                    // register 17 + 344 and goes to L6. Register 4 is set before the branch so
                    // that L6 has its first argument ready.
                    sub_002E9648(ctx, ram);
                    bool cond6 = ctx->GetU64(2) == (ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
                    if (cond6)
                    {
                        goto L1;
                    }
                    // The word at register 17 + 344 is written as 0 here and as 1 before the other
                    // jump to L6. The 3200 branch reads it back as a flag.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 344, ctx->GetU32(0));
                    goto L6;
                }
                // When sub_002E5020 returns zero, sub_002E4FA8 runs again. From here register 16
                // holds that result instead of the second incoming value, and a zero result skips
                // the table calls and goes to L0.
                ctx->SetU64(31, 2944584ul);
                ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
                sub_002E4FA8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + (ctx->GetU64(0)));
                bool cond7 = ctx->GetU64(16) == (ctx->GetU64(0));
                ctx->SetS32(2, 4849664);
                if (!cond7)
                {
                    // This table call is used five times. The word at offset 8 of the block in
                    // register 16 is a pointer p, and the word at p + 4 is a table of 8-byte
                    // entries, each a signed 16-bit value added to p and a 32-bit call target.
                    // Here entry 96 gives register 4 = p plus the 16-bit value at 96, and the
                    // target is read from 100.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100));
                    {
                        // The target is captured in t before register 4 is adjusted; register 31
                        // and register 4 are then set and CallIndirect dispatches by address.
                        var t = ctx->GetU32(2);
                        ctx->SetU64(31, 2944620ul);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(t, ctx, ram);
                    }
                    bool cond8 = ctx->GetU64(2) == (ctx->GetU64(0));
                    // A nonzero result compares the word at register 17 + 340 with 5. A zero
                    // result, or any other word, goes to L0 with register 2 reset to 4849664, the
                    // base L0 needs.
                    ctx->SetS32(2, 5);
                    if (!cond8)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 340));
                        bool cond9 = !(ctx->GetU64(3) == (ctx->GetU64(2)));
                        ctx->SetS32(2, 4849664);
                        if (cond9)
                        {
                            goto L0;
                        }
                        // When the word at register 17 + 1080 is zero, sub_002E5188 is called
                        // first with register 17 and register 16. Register 4 is set again after it
                        // for sub_002CFE78.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1080));
                        bool cond10 = !(ctx->GetU64(2) == (ctx->GetU64(0)));
                        ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
                        if (!cond10)
                        {
                            ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)));
                            ctx->SetU64(31, 2944664ul);
                            ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
                            sub_002E5188(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
                        }
                        ctx->SetS32(5, 1);
                        ctx->SetS32(6, 1);
                        ctx->SetU64(31, 2944684ul);
                        // Register 16 becomes register 17 + 360 before the call, so the loop's
                        // start address survives in a saved register.
                        ctx->SetS32(16, ctx->GetS32(17) + 360);
                        sub_002CFE78(ctx, ram);
                        // The loop reuses register 17 as a counter, so the block pointer is lost
                        // and this path must leave through L12. The counter drops before each call
                        // and is tested after it, going 10, 9, ..., 0, -1, which gives 12 calls of
                        // sub_002CCD48 on register 17 + 360, + 376, ..., + 536.
                        ctx->SetS32(17, 11);
                        do
                        {
                            ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)));
                            ctx->SetU64(31, 2944700ul);
                            ctx->SetS32(17, ctx->GetS32(17) + -1);
                            sub_002CCD48(ctx, ram);
                            ctx->SetS32(16, ctx->GetS32(16) + 16);
                        } while (ctx->GetS64(17) >= 0L);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                        goto L12;
                    }
                    ctx->SetS32(2, 4849664);
                }
                // L0 is always reached with register 2 at 4849664, so the read below is the index
                // word at 4824120 again. If that word is 2, or register 16 is zero, the table
                // calls are skipped and register 16 is set to 4784128 for L2.
                L0:
                ctx->SetS32(4, 2);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941752));
                if (ctx->GetU64(3) == (ctx->GetU64(4)))
                {
                    ctx->SetS32(16, 4784128);
                    goto L2;
                }
                if (ctx->GetU64(16) == (ctx->GetU64(0)))
                {
                    ctx->SetS32(16, 4784128);
                    goto L2;
                }
                // Entry 104 is tried first. A nonzero result runs the sub_002E5238 form of the
                // 12-call sequence, and a zero result reloads register 5 from p, which the call
                // may change, and tries entry 96.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108));
                {
                    var t = ctx->GetU32(2);
                    ctx->SetU64(31, 2944772ul);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t, ctx, ram);
                }
                if (ctx->GetU64(2) == (ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1080));
                    bool cond11 = !(ctx->GetU64(2) == (ctx->GetU64(0)));
                    ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
                    if (!cond11)
                    {
                        ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)));
                        ctx->SetU64(31, 2944804ul);
                        ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
                        sub_002E5238(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
                    }
                    ctx->SetS32(5, 1);
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, 2944824ul);
                    ctx->SetS32(16, ctx->GetS32(17) + 360);
                    sub_002CFE78(ctx, ram);
                    ctx->SetS32(17, 11);
                    do
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)));
                        ctx->SetU64(31, 2944844ul);
                        ctx->SetS32(17, ctx->GetS32(17) + -1);
                        sub_002CCD48(ctx, ram);
                        ctx->SetS32(16, ctx->GetS32(16) + 16);
                    } while (ctx->GetS64(17) >= 0L);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                    goto L12;
                }
                // For entry 96, a nonzero result runs the sub_002E5188 form of the sequence, and a
                // zero result reloads register 5 and tries entry 120.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100));
                {
                    var t = ctx->GetU32(2);
                    ctx->SetU64(31, 2944884ul);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t, ctx, ram);
                }
                if (ctx->GetU64(2) == (ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1080));
                    bool cond12 = !(ctx->GetU64(2) == (ctx->GetU64(0)));
                    ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
                    if (!cond12)
                    {
                        ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)));
                        ctx->SetU64(31, 2944916ul);
                        ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
                        sub_002E5188(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
                    }
                    ctx->SetS32(5, 1);
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, 2944936ul);
                    ctx->SetS32(16, ctx->GetS32(17) + 360);
                    sub_002CFE78(ctx, ram);
                    ctx->SetS32(17, 11);
                    do
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)));
                        ctx->SetU64(31, 2944956ul);
                        ctx->SetS32(17, ctx->GetS32(17) + -1);
                        sub_002CCD48(ctx, ram);
                        ctx->SetS32(16, ctx->GetS32(16) + 16);
                    } while (ctx->GetS64(17) >= 0L);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                    goto L12;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124));
                {
                    var t = ctx->GetU32(2);
                    ctx->SetU64(31, 2944996ul);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t, ctx, ram);
                }
                bool cond13 = ctx->GetU64(2) == (ctx->GetU64(0));
                // Register 18 is set to 1 to mark that the cached-pointer step should still run;
                // only the sub_002E52E8 path below clears it.
                ctx->SetS32(18, 1);
                if (!cond13)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                    // Entry 168 returns a pointer q or zero. The word at q + 24 is compared with
                    // the word at register 17 + 1076, and only a match calls sub_002E52E8 with
                    // register 17 and register 16.
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172));
                    {
                        var t = ctx->GetU32(2);
                        ctx->SetU64(31, 2945028ul);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(t, ctx, ram);
                    }
                    if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1076));
                        bool cond14 = !(ctx->GetU64(3) == (ctx->GetU64(2)));
                        ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)));
                        if (!cond14)
                        {
                            ctx->SetU64(31, 2945060ul);
                            ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
                            sub_002E52E8(ctx, ram);
                            bool cond15 = ctx->GetU64(2) == (ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
                            if (!cond15)
                            {
                                // A nonzero result from sub_002E52E8 runs the 12-call sequence
                                // with register 5 = 1 and register 6 = 0. It then clears register
                                // 18, so the test below leaves through L11 instead of reaching the
                                // cached-pointer step.
                                ctx->SetS32(5, 1);
                                ctx->SetU64(6, ctx->GetU64(0) + (ctx->GetU64(0)));
                                ctx->SetU64(31, 2945084ul);
                                ctx->SetS32(16, ctx->GetS32(17) + 360);
                                sub_002CFE78(ctx, ram);
                                ctx->SetS32(17, 11);
                                do
                                {
                                    ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)));
                                    ctx->SetU64(31, 2945100ul);
                                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                                    sub_002CCD48(ctx, ram);
                                    ctx->SetS32(16, ctx->GetS32(16) + 16);
                                } while (ctx->GetS64(17) >= 0L);
                                ctx->SetU64(18, ctx->GetU64(0) + (ctx->GetU64(0)));
                            }
                        }
                    }
                    bool cond16 = ctx->GetU64(18) == (ctx->GetU64(0));
                    // Register 16 is set to 4784128 before the test. While the flag is still 1,
                    // the cached word at 4784128 + 10540 is loaded and control joins at L3.
                    ctx->SetS32(16, 4784128);
                    if (cond16)
                    {
                        goto L11;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
                    goto L3;
                }
                // When entry 120 returns zero, entry 112 is called and its result is not tested;
                // control falls into L1.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116));
                {
                    var t = ctx->GetU32(2);
                    ctx->SetU64(31, 2945156ul);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t, ctx, ram);
                }
                // L1, L2 and L3 enter the cached-pointer step with less left to do at each: L1
                // sets register 16 to 4784128, L2 reads the word at 4784128 + 10540 into register
                // 2, and L3 only tests it.
                L1:
                ctx->SetS32(16, 4784128);
                L2:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
                L3:
                bool cond17 = !(ctx->GetU64(2) == (ctx->GetU64(0)));
                // A zero word is filled here: sub_003C03B0 is called with 140, its result is
                // passed to sub_00273678, and that second result is stored at 4784128 + 10540. A
                // later pass reuses the stored value unless it was zero.
                ctx->SetS32(5, 939786240);
                if (!cond17)
                {
                    ctx->SetU64(31, 2945180ul);
                    ctx->SetS32(4, 140);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 2945188ul);
                    ctx->SetU64(4, ctx->GetU64(2) + (ctx->GetU64(0)));
                    sub_00273678(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));
                    // Register 5 is set again because the two calls may have changed it.
                    ctx->SetS32(5, 939786240);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
                ctx->SetU64(31, 2945208ul);
                // 939786240 is 14340 * 65536, so its low 16 bits are clear and OR-ing 8607 into
                // them equals adding. sub_002737C8 receives 939794847 in register 5 and the cached
                // word in register 4.
                ctx->SetU64(5, ctx->GetU64(5) | 8607);
                sub_002737C8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                goto L12;
            }
            // A zero result from the 3160 test reaches L4 with register 5 = 0. The 1 or 2 case
            // above jumps to L4 with register 5 = 1.
            ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)));
            ctx->SetU64(31, 2945228ul);
            ctx->SetS32(4, ctx->GetS32(4) + 3160);
            sub_0047C808(ctx, ram);
            bool cond18 = !(ctx->GetU64(2) == (ctx->GetU64(0)));
            ctx->SetS32(4, 5046272);
            if (cond18)
            {
                goto L5;
            }
            ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
            ctx->SetU64(5, ctx->GetU64(0) + (ctx->GetU64(0)));
            L4:
            ctx->SetU64(31, 2945252ul);
            ctx->SetU64(6, ctx->GetU64(0) + (ctx->GetU64(0)));
            sub_002CFE78(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            goto L12;
            // L5 runs the 4552 test; a nonzero result continues at L7.
            L5:
            ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)));
            ctx->SetU64(31, 2945272ul);
            ctx->SetS32(4, ctx->GetS32(4) + 4552);
            sub_0047C808(ctx, ram);
            bool cond19 = !(ctx->GetU64(2) == (ctx->GetU64(0)));
            ctx->SetS32(4, 5046272);
            if (cond19)
            {
                goto L7;
            }
            // 4294944388 is 2^32 - 22908, so the address wraps to 5308416 - 22908 = 5285508. The
            // word there is a pointer r, and the word at r + 8240 is subtracted from the word at r
            // + 8244 and shifted right by 2 to count 4-byte units: 4160 - 4144 = 16 gives 4. The
            // shift keeps the sign of a negative difference.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8240));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8244));
            ctx->SetS32(2, ctx->GetS32(2) - (ctx->GetS32(4)));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            // A nonzero count returns at once, with register 16 reloaded first because the jump
            // goes straight to L12.
            bool cond20 = !(ctx->GetU64(2) == (ctx->GetU64(0)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            if (cond20)
            {
                goto L12;
            }
            // A zero count sets the word at register 17 + 344 to 1, and L6 then calls sub_002E4E00
            // with register 17, 0 and 1.
            ctx->SetS32(2, 1);
            ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 344, ctx->GetU32(2));
            L6:
            ctx->SetU64(5, ctx->GetU64(0) + (ctx->GetU64(0)));
            ctx->SetU64(31, 2945336ul);
            ctx->SetS32(6, 1);
            sub_002E4E00(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            goto L12;
            L7:
            ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)));
            ctx->SetU64(31, 2945356ul);
            ctx->SetS32(4, ctx->GetS32(4) + 3176);
            sub_0047C808(ctx, ram);
            bool cond21 = ctx->GetU64(2) == (ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            if (!cond21)
            {
                ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)));
                ctx->SetU64(31, 2945376ul);
                ctx->SetS32(4, ctx->GetS32(4) + 3200);
                sub_0047C808(ctx, ram);
                if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
                {
                    ctx->SetS32(4, 5046272);
                }
                else
                {
                    // This path writes 1 to the global word at 5308416 + 19572 and keeps 1 in
                    // register 20 for the flag comparison below.
                    ctx->SetS32(2, 5308416);
                    ctx->SetS32(20, 1);
                    ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
                    ctx->SetU64(31, 2945404ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 19572, ctx->GetU32(20));
                    sub_002E4FA8(ctx, ram);
                    // Register 16 now points at register 17 + 552. Register 18 takes the flag at
                    // register 17 + 344 and register 19 the sub_002E4FA8 result before the calls,
                    // because both are needed after them.
                    ctx->SetS32(16, ctx->GetS32(17) + 552);
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 344));
                    ctx->SetU64(19, ctx->GetU64(2) + (ctx->GetU64(0)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320));
                    ctx->SetU64(31, 2945428ul);
                    // Register 17 is stored at register 16 + 316, which is register 17 + 868,
                    // before sub_002B9740 runs on the word at register 16 + 320. The stored word
                    // is then read back as the argument to sub_002E4D18.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 316, ctx->GetU32(17));
                    sub_002B9740(ctx, ram);
                    ctx->SetU64(31, 2945436ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316));
                    sub_002E4D18(ctx, ram);
                    // A flag of 0, or any value other than 1, stores the sub_002E4FA8 result at
                    // register 16 + 312 and calls sub_002CD2C8 on register 16. A flag of 1 goes to
                    // L8 with register 2 preset to 5308416.
                    if (ctx->GetU64(18) == (ctx->GetU64(0)))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 312, ctx->GetU32(19));
                    }
                    else
                    {
                        bool cond22 = ctx->GetU64(18) == (ctx->GetU64(20));
                        ctx->SetS32(2, 5308416);
                        if (cond22)
                        {
                            goto L8;
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 312, ctx->GetU32(19));
                    }
                    ctx->SetU64(31, 2945464ul);
                    ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)));
                    sub_002CD2C8(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                    goto L12;
                    L8:
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8240));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8244));
                    ctx->SetS32(2, ctx->GetS32(2) - (ctx->GetS32(4)));
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    if (ctx->GetU64(2) == (ctx->GetU64(0)))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 312, ctx->GetU32(0));
                        ctx->SetU64(31, 2945512ul);
                        ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)));
                        sub_002CD5D8(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                        goto L12;
                    }
                    ctx->SetU64(31, 2945528ul);
                    ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)));
                    sub_002E4848(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                    goto L12;
                }
            }
            ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)));
            ctx->SetU64(31, 2945548ul);
            ctx->SetS32(4, ctx->GetS32(4) + 3224);
            sub_0047C808(ctx, ram);
            bool cond23 = !(ctx->GetU64(2) == (ctx->GetU64(0)));
            ctx->SetS32(4, 5046272);
            if (!cond23)
            {
                // A zero result from the 3224 test calls sub_00279F30 with register 17 + 172,
                // 5046272 + 3712 = 5049984, and zeros in registers 6, 7 and 8.
                ctx->SetS32(5, 5046272);
                ctx->SetS32(4, ctx->GetS32(17) + 172);
                ctx->SetS32(5, ctx->GetS32(5) + 3712);
                ctx->SetU64(6, ctx->GetU64(0) + (ctx->GetU64(0)));
                ctx->SetU64(7, ctx->GetU64(0) + (ctx->GetU64(0)));
                ctx->SetU64(31, 2945584ul);
                ctx->SetU64(8, ctx->GetU64(0) + (ctx->GetU64(0)));
                sub_00279F30(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                goto L12;
            }
            ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)));
            ctx->SetU64(31, 2945604ul);
            ctx->SetS32(4, ctx->GetS32(4) + 3240);
            sub_0047C808(ctx, ram);
            bool cond24 = ctx->GetU64(2) == (ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            // A zero result from the 3240 test leaves through L11; a nonzero one goes on to the
            // 3256 test.
            if (!cond24)
            {
                ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)));
                ctx->SetU64(31, 2945624ul);
                ctx->SetS32(4, ctx->GetS32(4) + 3256);
                sub_0047C808(ctx, ram);
                bool cond25 = !(ctx->GetU64(2) == (ctx->GetU64(0)));
                ctx->SetS32(4, 5046272);
                if (!cond25)
                {
                    // A zero result from the 3256 test calls sub_003D6C98 with register 18,
                    // 5045264 and register 17 + 336 as its third argument, then runs sub_002D0010
                    // on register 17.
                    ctx->SetS32(5, 5046272);
                    ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
                    ctx->SetS32(5, ctx->GetS32(5) + -1008);
                    ctx->SetU64(31, 2945652ul);
                    ctx->SetS32(6, ctx->GetS32(17) + 336);
                    sub_003D6C98(ctx, ram);
                    ctx->SetU64(31, 2945660ul);
                    ctx->SetU64(4, ctx->GetU64(17) + (ctx->GetU64(0)));
                    sub_002D0010(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                    goto L12;
                }
                ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)));
                ctx->SetU64(31, 2945680ul);
                ctx->SetS32(4, ctx->GetS32(4) + 3264);
                sub_0047C808(ctx, ram);
                bool cond26 = ctx->GetU64(2) == (ctx->GetU64(0));
                ctx->SetS32(4, 5046272);
                // The 3264 test continues only on a nonzero result; a zero result leaves through
                // L11.
                if (!cond26)
                {
                    ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)));
                    ctx->SetU64(31, 2945700ul);
                    ctx->SetS32(4, ctx->GetS32(4) + 3280);
                    sub_0047C808(ctx, ram);
                    bool cond27 = !(ctx->GetU64(2) == (ctx->GetU64(0)));
                    ctx->SetS32(4, 5046272);
                    if (!cond27)
                    {
                        // A zero result from the 3280 test clears the word at sp+4 and points
                        // register 6 at it with sp | 4, which equals sp + 4 while bit 2 of the
                        // stack pointer is clear.
                        ctx->SetS32(5, 5046272);
                        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
                        ctx->SetS32(5, ctx->GetS32(5) + -1008);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
                        ctx->SetU64(31, 2945732ul);
                        ctx->SetU64(6, ctx->GetU64(29) | 4);
                        sub_003D6C98(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                        goto L12;
                    }
                    ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)));
                    ctx->SetU64(31, 2945752ul);
                    ctx->SetS32(4, ctx->GetS32(4) + 3296);
                    sub_0047C808(ctx, ram);
                    // A nonzero result from the 3296 test returns. A zero result calls
                    // sub_003D6C98 with register 18, 5046272 + 3728 = 5050000 and the out-pointers
                    // sp | 8 and sp | 12, which are read back below.
                    if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                        goto L12;
                    }
                    ctx->SetS32(5, 5046272);
                    ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
                    ctx->SetS32(5, ctx->GetS32(5) + 3728);
                    ctx->SetU64(6, ctx->GetU64(29) | 8);
                    ctx->SetU64(31, 2945784ul);
                    ctx->SetU64(7, ctx->GetU64(29) | 12);
                    sub_003D6C98(ctx, ram);
                    // The word from sp+12 is an index, and the word from sp+8 is passed on in
                    // register 5. A negative index skips the lookup and takes the path after this
                    // block.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
                    bool cond28 = ctx->GetS64(4) < 0L;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                    if (!cond28)
                    {
                        // The index is checked against a 16-byte entry of the array the 12-call
                        // sequence walks. The word at register 17 + 340 picks the entry, so entry
                        // 2 sits at register 17 + 360 + 32, and the index must be unsigned-below
                        // the word at that entry's offset 8.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 340));
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 4));
                        ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(2));
                        ctx->SetS32(3, ctx->GetS32(3) + 360);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                        ctx->SetU64(2, ((ctx->GetU64(4) < ctx->GetU64(2) ? 1u : 0ul)));
                        bool cond29 = ctx->GetU64(2) == (ctx->GetU64(0));
                        // Register 16 starts at 0, so a failed lookup leads to the fallback form
                        // below.
                        ctx->SetU64(16, ctx->GetU64(0) + (ctx->GetU64(0)));
                        if (!cond29)
                        {
                            // A nonzero word at offset 4 of the entry is the base of 12-byte
                            // records, and index 3 gives 3 * 12 = 36, so the record sits at base +
                            // 36. The low and high halves of the 64-bit product also go to LO and
                            // HI, and the low half to register 5.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                            bool cond30 = ctx->GetU64(3) == (ctx->GetU64(0));
                            ctx->SetS32(2, 12);
                            if (!cond30)
                            {
                                {
                                    long _s64 = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                                    ctx->LO = (ulong)(int)_s64; ctx->HI = (ulong)(int)(_s64 >> 32);
                                    ctx->SetS32(5, (int)_s64);
                                }
                                ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(3));
                                goto L9;
                            }
                        }
                        // An out-of-range index or a zero base clears register 2, so L9 skips the
                        // record reads.
                        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));
                        L9:
                        if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
                        {
                            // The record's word at offset 8 is followed as a pointer: register 2
                            // is already replaced when the second read runs, so register 16
                            // receives the word that pointer addresses.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        }
                        bool cond31 = ctx->GetU64(16) == (ctx->GetU64(0));
                        // Register 5 is reloaded from sp+8 because the multiply may have
                        // overwritten it.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                        // A nonzero register 16 selects the first form: sub_002E8688 on register
                        // 17 + 140, then sub_0027A1D0 with register 5 = that result and register 6
                        // = register 16. The zero case instead sets register 5 = the sub_002E8688
                        // result and register 6 = the result of sub_00279D80.
                        if (!cond31)
                        {
                            ctx->SetU64(31, 2945888ul);
                            ctx->SetS32(4, ctx->GetS32(17) + 140);
                            sub_002E8688(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(2) + (ctx->GetU64(0)));
                            // Both forms need nonzero words at register 17 + 0 and register 17 +
                            // 28: a zero at + 0 returns and a zero at + 28 leaves through L11. The
                            // + 28 word becomes register 4 and the + 124 word register 7 for
                            // sub_0027A1D0.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            if (ctx->GetU64(2) == (ctx->GetU64(0)))
                            {
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                                goto L12;
                            }
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                            bool cond32 = ctx->GetU64(4) == (ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(16) + (ctx->GetU64(0)));
                            if (cond32)
                            {
                                goto L11;
                            }
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
                            goto L10;
                        }
                        ctx->SetU64(31, 2945932ul);
                        ctx->SetS32(4, ctx->GetS32(17) + 140);
                        sub_002E8688(ctx, ram);
                        ctx->SetU64(31, 2945940ul);
                        ctx->SetU64(16, ctx->GetU64(2) + (ctx->GetU64(0)));
                        sub_00279D80(ctx, ram);
                        ctx->SetU64(6, ctx->GetU64(2) + (ctx->GetU64(0)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        if (ctx->GetU64(2) == (ctx->GetU64(0)))
                        {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                            goto L12;
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                        bool cond33 = ctx->GetU64(4) == (ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)));
                        if (cond33)
                        {
                            goto L11;
                        }
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
                        // L10 is the shared call, with register 8 cleared to 0.
                        L10:
                        ctx->SetU64(31, 2945980ul);
                        ctx->SetU64(8, ctx->GetU64(0) + (ctx->GetU64(0)));
                        sub_0027A1D0(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                        goto L12;
                    }
                    // A negative index goes straight to the fallback form with the same checks,
                    // except that a zero word at + 28 skips the call and falls through to L11.
                    ctx->SetU64(31, 2945996ul);
                    ctx->SetS32(4, ctx->GetS32(17) + 140);
                    sub_002E8688(ctx, ram);
                    ctx->SetU64(31, 2946004ul);
                    ctx->SetU64(16, ctx->GetU64(2) + (ctx->GetU64(0)));
                    sub_00279D80(ctx, ram);
                    ctx->SetU64(6, ctx->GetU64(2) + (ctx->GetU64(0)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    if (ctx->GetU64(2) == (ctx->GetU64(0)))
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                        goto L12;
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                    bool cond34 = ctx->GetU64(4) == (ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)));
                    if (!cond34)
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
                        ctx->SetU64(31, 2946044ul);
                        ctx->SetU64(8, ctx->GetU64(0) + (ctx->GetU64(0)));
                        sub_0027A1D0(ctx, ram);
                    }
                }
            }
        }
        // L11 restores register 16 for paths that have not done so yet.
        L11:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // L12 restores the other saved registers and register 31 from the frame, then releases the
        // 112 bytes.
        L12:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // OnReturn receives register 31 as it was on entry, restored from its slot at sp+16.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
