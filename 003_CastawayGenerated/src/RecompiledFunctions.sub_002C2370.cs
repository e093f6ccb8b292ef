/*
 * Runs one guest routine against a CpuContext register file and a flat guest memory array, working
 * on an object pointer passed in register 4 and updating word fields at fixed offsets from it. A
 * gate call on a global value decides whether anything runs. The body first settles the words at
 * offsets 352 to 360. It then runs a chain of numbered queries against a value returned by
 * sub_00344EC8 and passes matching cases to sub_00306610 with case-specific addresses. After that
 * it checks an object reached through a global, then a change latch at 460/464 and a countdown
 * stored as float bits at 468. Callee-saved registers 16 to 21, register 31 and FPU register 20
 * are saved in a 128-byte frame and restored on every return after the entry check; calls take
 * arguments in registers 4 to 9 by the MIPS convention.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Every guest load and store goes through Ps2Memory with the same ctx and ram. Results are
        /// left in guest registers and guest memory rather than returned.
        /// </summary>
        public static unsafe void sub_002C2370(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports this entry address as handled, the method returns before
            // the stack pointer moves, so there is nothing to restore.
            if (RuntimeDispatcher.CheckEntry(0x002C2370u, ctx, ram)) return;
            // Reserves a 128-byte frame: offset 0 holds register 31, offsets 16 to 96 hold six
            // 128-bit saves, and offset 112 holds FPU register 20. Every epilogue adds 128 back.
            ctx->SetS32(29, (int)ctx->GetS32(29) + (int)-128);
            // Register 2, and after the copy below register 21, hold 5308416. Register 21 keeps it
            // across all calls so the same address 5308416 + 19760 = 5328176 can be rebuilt later
            // without reloading.
            ctx->SetS32(2, (int)5308416);
            // Each saved register is stored before the instruction that overwrites it: register 21
            // is saved here and replaced two lines later, and register 18 is saved just before it
            // receives the argument.
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (int)16u), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (int)64u), ctx->GetVec(18));
            ctx->SetU64(21, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (int)96u), ctx->GetVec(16));
            // Register 18 keeps the incoming first argument for the whole body, and every field
            // offset below is relative to it. Adding register 0, which always reads zero, makes
            // this a plain copy.
            ctx->SetU64(18, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (int)80u), ctx->GetVec(17));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)19760));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (int)48u), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (int)32u), ctx->GetVec(20));
            // The return address is saved as 64 bits at the frame base because register 31 is
            // overwritten before every call.
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (int)0u), ctx->GetU64(31));
            // FPU register 20 is saved because the body later sets it to zero and uses it as a
            // comparison constant.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (int)112u), ctx->GetFpuBits(20));
            // Register 31 is set to a resume address before each call, as a jump-and-link would
            // leave it.
            ctx->SetU64(31, (ulong)0x002C23ACu);
            // The argument is the word at 5328176 + 492 = 5328668.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (int)492u)));
            sub_002BB290(ctx, ram);
            // Only a zero result from sub_002BB290 runs the body; any other result goes straight
            // to the shared epilogue.
            bool skipBody = ctx->GetU64(2) != ctx->GetU64(0);
            // Register 16 is restored on both paths here. The skip path relies on this load, while
            // the body reuses register 16 as scratch and restores it again before the epilogue.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)96u)));
            if (!skipBody)
            {
                // The three words at 352, 356 and 360 are settled first. If 360 is zero, only 356
                // is loaded, for the test that gates the queries.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)360u)));
                bool skipToFlags = false;
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)356u)));
                }
                else
                {
                    // With 360 nonzero, a zero at 352 just clears 360, and a nonzero 352 leads on
                    // to 356.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)352u)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // After 360 is cleared, control continues to reload 356 below.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (int)360u), ctx->GetU32(0));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)356u)));
                        // Register 4 receives the object pointer on both outcomes, but it is used
                        // as an argument only when 356 is nonzero.
                        bool noPending = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, (ulong)((long)ctx->GetU64(18) + (long)ctx->GetU64(0)));
                        if (noPending)
                        {
                            // With 360 and 352 set but 356 zero, the whole query section is
                            // skipped and control resumes at the check of offset 428.
                            skipToFlags = true;
                        }
                        else
                        {
                            // sub_002C28A0 gets the object pointer and zero in register 5, and 360
                            // is cleared only after it returns.
                            ctx->SetU64(31, (ulong)0x002C23E0u);
                            ctx->SetU64(5, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                            sub_002C28A0(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (int)360u), ctx->GetU32(0));
                        }
                    }
                    // On every path that did not skip, register 2 ends up holding the word at 356
                    // for the test below.
                    if (!skipToFlags)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)356u)));
                    }
                }
                if (!skipToFlags)
                {
                    // A zero at 356 bypasses all queries. Register 2 is set to 5373952 on both
                    // outcomes and copied to register 20, so later reads of 5373952 + 22284
                    // survive the intervening calls.
                    bool inactive = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)5373952);
                    if (!inactive)
                    {
                        // The argument is the word at 5373952 + 22284 = 5396236. sub_00344EC8's
                        // result is kept in register 19, and a zero result skips every numbered
                        // query.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (int)22284u)));
                        ctx->SetU64(31, (ulong)0x002C23FCu);
                        ctx->SetU64(20, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                        sub_00344EC8(ctx, ram);
                        ctx->SetU64(19, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                        bool noHandle = ctx->GetU64(19) == ctx->GetU64(0);
                        ctx->SetU64(4, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
                        if (!noHandle)
                        {
                            // Each query has the same shape. Register 16 gets the word at 348.
                            // sub_00463490 (sub_00463330 for queries 5 and 6) and sub_004631D0 are
                            // each called with register 19 and that word. Their results go as
                            // registers 6 and 7 to sub_00462BB8, together with register 19, the
                            // query number in register 5 and zero in register 8.
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)348u)));
                            ctx->SetU64(31, (ulong)0x002C2414u);
                            ctx->SetU64(5, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
                            sub_00463490(ctx, ram);
                            // Register 17 keeps the first result across the second call, which
                            // overwrites register 2.
                            ctx->SetU64(17, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                            ctx->SetU64(5, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
                            ctx->SetU64(31, (ulong)0x002C2424u);
                            ctx->SetU64(4, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
                            sub_004631D0(ctx, ram);
                            ctx->SetU64(6, (ulong)((long)ctx->GetU64(17) + (long)ctx->GetU64(0)));
                            ctx->SetU64(7, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                            ctx->SetU64(4, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
                            // Query 51. The code below tests only whether sub_00462BB8 returns
                            // zero.
                            ctx->SetS32(5, (int)51);
                            ctx->SetU64(31, (ulong)0x002C243Cu);
                            ctx->SetU64(8, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                            sub_00462BB8(ctx, ram);
                            // These two flags route the outcomes of queries 51 and 52 either to
                            // the shared sub_00306610 call or to the chain of queries 53 and 54.
                            // When both stay false, the nonzero result of 51 was handled by
                            // sub_003493B8 instead.
                            bool toReport = false;
                            bool toNextQuery = false;
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)348u)));
                                ctx->SetU64(4, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
                                ctx->SetU64(31, (ulong)0x002C248Cu);
                                ctx->SetU64(5, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
                                sub_00463490(ctx, ram);
                                ctx->SetU64(17, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                                ctx->SetU64(5, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
                                ctx->SetU64(31, (ulong)0x002C249Cu);
                                ctx->SetU64(4, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
                                sub_004631D0(ctx, ram);
                                ctx->SetU64(6, (ulong)((long)ctx->GetU64(17) + (long)ctx->GetU64(0)));
                                ctx->SetU64(7, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                                ctx->SetU64(4, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
                                // Query 52 runs only when 51 returned zero.
                                ctx->SetS32(5, (int)52);
                                ctx->SetU64(31, (ulong)0x002C24B4u);
                                ctx->SetU64(8, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                                sub_00462BB8(ctx, ram);
                                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                                // Register 5 is set to 5046272 on both outcomes. A nonzero result
                                // subtracts 952 to give 5045320 and sets register 9 to 5046272 -
                                // 928 = 5045344 for the shared report; a zero result goes on to
                                // query 53.
                                ctx->SetS32(5, (int)5046272);
                                if (notFound)
                                {
                                    toNextQuery = true;
                                }
                                else
                                {
                                    ctx->SetS32(9, (int)5046272);
                                    // Register 20 still holds 5373952, so this reads the same word
                                    // at 5396236 that was passed to sub_00344EC8.
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + (int)22284u)));
                                    ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)-952));
                                    ctx->SetS32(9, (int)(ctx->GetS32(9) + (int)-928));
                                    toReport = true;
                                }
                            }
                            else
                            {
                                // When query 51 returned nonzero, sub_003493B8 is called and 424
                                // cleared, with no report, only if the words at 424 and 428 are
                                // both nonzero. Otherwise the report goes out with register 9 =
                                // 5046272 - 936 = 5045336.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)424u)));
                                bool noPrevious = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(5, (int)5046272);
                                bool handled = false;
                                if (!noPrevious)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)428u)));
                                    bool noSound = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(2, (int)5308416);
                                    if (!noSound)
                                    {
                                        ctx->SetU64(31, (ulong)0x002C2464u);
                                        // The argument is the word at 5308416 + 19580 = 5328000.
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (int)19580u)));
                                        sub_003493B8(ctx, ram);
                                        // Because 424 is cleared here, a later pass with query 51
                                        // nonzero finds 424 zero and takes the report path
                                        // instead.
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (int)424u), ctx->GetU32(0));
                                        handled = true;
                                    }
                                }
                                if (!handled)
                                {
                                    ctx->SetS32(9, (int)5046272);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + (int)22284u)));
                                    ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)-952));
                                    ctx->SetS32(9, (int)(ctx->GetS32(9) + (int)-936));
                                    toReport = true;
                                }
                            }
                            // The shared report passes the word at 5396236, 5045320 in register 5,
                            // zeros in registers 6 and 7, 1 in register 8 and the case-specific
                            // address in register 9.
                            if (toReport)
                            {
                                ctx->SetU64(6, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                                ctx->SetU64(7, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                                ctx->SetU64(31, (ulong)0x002C24DCu);
                                ctx->SetS32(8, (int)1);
                                sub_00306610(ctx, ram);
                                // Register 16 is reloaded from 348 so queries 5 and 6 start from
                                // the current value of that field.
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)348u)));
                            }
                            else
                            {
                                bool skipReload = false;
                                // Queries 53 and 54 run only after 52 returned zero. A nonzero 53
                                // calls sub_00349358, and a zero 53 followed by a nonzero 54 calls
                                // sub_003492F8; each call happens only when 428 is nonzero and is
                                // followed by clearing 424. When both queries return zero, no call
                                // is made.
                                if (toNextQuery)
                                {
                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)348u)));
                                    ctx->SetU64(4, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
                                    ctx->SetU64(31, (ulong)0x002C24F4u);
                                    ctx->SetU64(5, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
                                    sub_00463490(ctx, ram);
                                    ctx->SetU64(17, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                                    ctx->SetU64(5, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
                                    ctx->SetU64(31, (ulong)0x002C2504u);
                                    ctx->SetU64(4, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
                                    sub_004631D0(ctx, ram);
                                    ctx->SetU64(6, (ulong)((long)ctx->GetU64(17) + (long)ctx->GetU64(0)));
                                    ctx->SetU64(7, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                                    ctx->SetU64(4, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
                                    ctx->SetS32(5, (int)53);
                                    ctx->SetU64(31, (ulong)0x002C251Cu);
                                    ctx->SetU64(8, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                                    sub_00462BB8(ctx, ram);
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)348u)));
                                        ctx->SetU64(4, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
                                        ctx->SetU64(31, (ulong)0x002C254Cu);
                                        ctx->SetU64(5, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
                                        sub_00463490(ctx, ram);
                                        ctx->SetU64(17, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                                        ctx->SetU64(5, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
                                        ctx->SetU64(31, (ulong)0x002C255Cu);
                                        ctx->SetU64(4, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
                                        sub_004631D0(ctx, ram);
                                        ctx->SetU64(6, (ulong)((long)ctx->GetU64(17) + (long)ctx->GetU64(0)));
                                        ctx->SetU64(7, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                                        ctx->SetU64(4, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
                                        ctx->SetS32(5, (int)54);
                                        ctx->SetU64(31, (ulong)0x002C2574u);
                                        ctx->SetU64(8, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                                        sub_00462BB8(ctx, ram);
                                        // When 54 also returns zero, 348 is loaded here, and
                                        // skipReload keeps it from being loaded a second time
                                        // below.
                                        if (ctx->GetU64(2) == ctx->GetU64(0))
                                        {
                                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)348u)));
                                            skipReload = true;
                                        }
                                        else
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)428u)));
                                            bool noSound = ctx->GetU64(2) == ctx->GetU64(0);
                                            // Register 2 is reset to 5308416 on both outcomes so
                                            // the call below reads 5328000.
                                            ctx->SetS32(2, (int)5308416);
                                            if (!noSound)
                                            {
                                                ctx->SetU64(31, (ulong)0x002C2590u);
                                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (int)19580u)));
                                                sub_003492F8(ctx, ram);
                                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (int)424u), ctx->GetU32(0));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)428u)));
                                        bool noSound = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetS32(2, (int)5308416);
                                        if (!noSound)
                                        {
                                            ctx->SetU64(31, (ulong)0x002C2538u);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (int)19580u)));
                                            sub_00349358(ctx, ram);
                                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (int)424u), ctx->GetU32(0));
                                        }
                                    }
                                }
                                if (!skipReload)
                                {
                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)348u)));
                                }
                            }
                            // Queries 5 and 6 run on every path that reached the queries, whatever
                            // 51 to 54 returned.
                            ctx->SetU64(4, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
                            ctx->SetU64(31, (ulong)0x002C25A4u);
                            ctx->SetU64(5, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
                            sub_00463330(ctx, ram);
                            ctx->SetU64(17, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                            ctx->SetU64(5, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
                            ctx->SetU64(31, (ulong)0x002C25B4u);
                            ctx->SetU64(4, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
                            sub_004631D0(ctx, ram);
                            ctx->SetU64(6, (ulong)((long)ctx->GetU64(17) + (long)ctx->GetU64(0)));
                            ctx->SetU64(7, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                            ctx->SetU64(4, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
                            // A nonzero result for query 5 reports with register 9 = 5046272 - 920
                            // = 5045352 and skips query 6.
                            ctx->SetS32(5, (int)5);
                            ctx->SetU64(31, (ulong)0x002C25CCu);
                            ctx->SetU64(8, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                            sub_00462BB8(ctx, ram);
                            bool missingFirst = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(5, (int)5046272);
                            if (!missingFirst)
                            {
                                ctx->SetS32(9, (int)5046272);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + (int)22284u)));
                                ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)-952));
                                ctx->SetS32(9, (int)(ctx->GetS32(9) + (int)-920));
                                ctx->SetU64(6, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                                ctx->SetU64(7, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                                ctx->SetU64(31, (ulong)0x002C25F4u);
                                ctx->SetS32(8, (int)1);
                                sub_00306610(ctx, ram);
                            }
                            else
                            {
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)348u)));
                                ctx->SetU64(4, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
                                ctx->SetU64(31, (ulong)0x002C260Cu);
                                ctx->SetU64(5, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
                                sub_00463330(ctx, ram);
                                ctx->SetU64(17, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                                ctx->SetU64(5, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
                                ctx->SetU64(31, (ulong)0x002C261Cu);
                                ctx->SetU64(4, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
                                sub_004631D0(ctx, ram);
                                ctx->SetU64(4, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
                                ctx->SetU64(6, (ulong)((long)ctx->GetU64(17) + (long)ctx->GetU64(0)));
                                ctx->SetU64(7, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                                // Query 6 runs only when query 5 returned zero. A nonzero result
                                // reports with 5046272 - 912 = 5045360, and a zero result makes no
                                // report.
                                ctx->SetS32(5, (int)6);
                                ctx->SetU64(31, (ulong)0x002C2634u);
                                ctx->SetU64(8, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                                sub_00462BB8(ctx, ram);
                                bool missingSecond = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(5, (int)5046272);
                                if (!missingSecond)
                                {
                                    ctx->SetS32(9, (int)5046272);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + (int)22284u)));
                                    ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)-952));
                                    ctx->SetS32(9, (int)(ctx->GetS32(9) + (int)-912));
                                    ctx->SetU64(6, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                                    ctx->SetU64(7, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                                    ctx->SetU64(31, (ulong)0x002C265Cu);
                                    ctx->SetS32(8, (int)1);
                                    sub_00306610(ctx, ram);
                                }
                            }
                        }
                    }
                }
                // A zero word at 428 skips the checks that follow. Register 2 is rebuilt from
                // register 21 as 5328176 on both outcomes.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)428u)));
                bool noEffect = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(ctx->GetS32(21) + (int)19760));
                if (!noEffect)
                {
                    // Register 16 takes the word at 5328176 + 372, and a zero there skips to the
                    // latch at 460. Register 3 points 540 bytes into that object, so the reads at
                    // +768 and +772 are its offsets 1308 and 1312.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (int)372u)));
                    bool noActor = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(3, (int)(ctx->GetS32(16) + (int)540));
                    if (!noActor)
                    {
                        ctx->SetU64(4, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (int)768u)));
                        ctx->SetU64(5, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (int)772u)));
                        ctx->SetU64(19, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) - (int)ctx->GetS32(6)));
                        ctx->SetU64(31, (ulong)0x002C2694u);
                        // Register 17 becomes 1 only when word 1312 minus word 1308 is positive as
                        // a signed value: 10 and 7 give 3 and so 1, while equal words give 0.
                        // Register 19 was zeroed just above and stays 0 if no probe runs.
                        ctx->SetU64(17, (ulong)((long)ctx->GetS64(0) < (long)ctx->GetS64(2) ? 1 : 0));
                        // sub_002537D0 gets the object and zero, and the signed halfword at offset
                        // 4 of its result decides whether sub_001DD860 is consulted first.
                        sub_002537D0(ctx, ram);
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (int)4u)));
                        bool hasEntry = ctx->GetU64(3) != ctx->GetU64(0);
                        ctx->SetU64(5, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                        bool probe = true;
                        if (!hasEntry)
                        {
                            ctx->SetU64(31, (ulong)0x002C26A8u);
                            ctx->SetU64(4, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
                            // With that halfword zero, sub_001DD860 is asked with the same object.
                            // A zero answer skips the probe and leaves register 19 at 0.
                            sub_001DD860(ctx, ram);
                            bool notReady = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(5, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                            if (notReady)
                            {
                                probe = false;
                            }
                        }
                        if (probe)
                        {
                            ctx->SetU64(31, (ulong)0x002C26B8u);
                            ctx->SetU64(4, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
                            // sub_002537D0 is called again so the halfword is reread after
                            // sub_001DD860 may have run; a zero halfword ends the probe.
                            sub_002537D0(ctx, ram);
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (int)4u)));
                            bool noIndex = ctx->GetU64(5) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)5308416);
                            if (!noIndex)
                            {
                                ctx->SetU64(31, (ulong)0x002C26CCu);
                                // Register 4 is the word at 5308416 - 22908 = 5285508 and register
                                // 5 is the halfword just read. sub_00255750 returns an address in
                                // register 2.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (int)-22908)));
                                sub_00255750(ctx, ram);
                                // Call through a table: the word at offset 80 of the result points
                                // at a table. The signed halfword at table+176 is added to the
                                // result to form register 4, and the word at table+180 is the
                                // target given to RuntimeDispatcher.CallIndirect.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (int)80u)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (int)176u)));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (int)180u)));
                                ctx->SetU64(31, (ulong)0x002C26E0u);
                                ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(ctx->GetU32(5), ctx, ram);
                                // A zero result ends the probe with register 19 still 0.
                                ctx->SetU64(5, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                                if (ctx->GetU64(5) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + (int)0u)));
                                    // The same pattern is applied to the new result: its first
                                    // word points at a table whose halfword at 312 adjusts
                                    // register 4 and whose word at 316 is called.
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (int)312u)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (int)316u)));
                                    ctx->SetU64(31, (ulong)0x002C2700u);
                                    ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                                    // Register 19 becomes 1 for any nonzero return, because the
                                    // comparison against zero is unsigned.
                                    ctx->SetU64(19, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
                                }
                            }
                        }
                        // The word at 452 is acted on only if it is nonzero and both register 17
                        // and register 19 are 0. If either is 1, the field stays set for a later
                        // call.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)452u)));
                        if (ctx->GetU64(2) != ctx->GetU64(0) && ctx->GetU64(17) == ctx->GetU64(0) && ctx->GetU64(19) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)5373952);
                            ctx->SetS32(5, (int)5046272);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (int)22284u)));
                            // The report goes out with register 5 = 5046272 - 904 = 5045368 and
                            // zeros in registers 6 to 8.
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)-904));
                            ctx->SetU64(6, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                            ctx->SetU64(7, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                            ctx->SetU64(31, (ulong)0x002C2740u);
                            ctx->SetU64(8, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                            sub_00306610(ctx, ram);
                            ctx->SetS32(2, (int)5046272);
                            // If the words at offsets 0 and 28 are both nonzero, sub_0027A1D0 is
                            // called. It gets the word at 28, 5046272 - 1136 = 5045136, a constant
                            // built by OR-ing 65396 into register 6, the word at 124 and zero.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)0u)));
                            bool noOwner = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetS32(5, (int)(ctx->GetS32(2) + (int)-1136));
                            if (!noOwner)
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)28u)));
                                if (ctx->GetU64(4) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(6, (int)-1617756160);
                                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)124u)));
                                    ctx->SetU64(6, (ulong)((long)ctx->GetU64(6) | (long)65396));
                                    ctx->SetU64(31, (ulong)0x002C2770u);
                                    ctx->SetU64(8, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                                    sub_0027A1D0(ctx, ram);
                                }
                            }
                            // 452 is cleared whether or not sub_0027A1D0 ran.
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (int)452u), ctx->GetU32(0));
                        }
                    }
                }
                // 460 is compared against 464, which records the value last acted on, and 468
                // holds the float bits of a countdown. When 460 is zero, the countdown is only
                // loaded into FPU register 1.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)460u)));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)468u)));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)464u)));
                    // Equal words skip straight to loading 468. A difference reports with 5046272
                    // - 888 = 5045384 and restarts the countdown.
                    bool unchanged = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, (int)5373952);
                    if (!unchanged)
                    {
                        ctx->SetS32(5, (int)5046272);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (int)22284u)));
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)-888));
                        ctx->SetU64(6, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                        ctx->SetU64(7, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                        ctx->SetU64(8, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                        ctx->SetU64(31, (ulong)0x002C27ACu);
                        // Register 16 is callee-saved under the MIPS convention, so it still holds
                        // 4784128 after the call. The slot it addresses is 4784128 + 10540 =
                        // 4794668.
                        ctx->SetS32(16, (int)4784128);
                        sub_00306610(ctx, ram);
                        // The bit pattern in register 1 moves unchanged into FPU register 0 and is
                        // stored to 468 as the new countdown start.
                        ctx->SetS32(1, (int)1082130432);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)460u)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (int)10540u)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (int)468u), ctx->GetFpuBits(0));
                        bool hasHandle = ctx->GetU64(3) != ctx->GetU64(0);
                        // Copying 460 into 464 makes later calls see the two equal and skip this
                        // block until 460 changes.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (int)464u), ctx->GetU32(2));
                        // When the slot at 4794668 is zero, sub_003C03B0 is called with 140 and
                        // its result goes through sub_00273678. That result is stored in the slot
                        // so later passes reuse it.
                        if (!hasHandle)
                        {
                            ctx->SetU64(31, (ulong)0x002C27D0u);
                            ctx->SetS32(4, (int)140);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(31, (ulong)0x002C27D8u);
                            ctx->SetU64(4, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                            sub_00273678(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (int)10540u), ctx->GetU32(2));
                        }
                        // sub_002737C8 gets the slot value and a constant formed by OR-ing 46309
                        // into register 5.
                        ctx->SetS32(5, (int)1586561024);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (int)10540u)));
                        ctx->SetU64(31, (ulong)0x002C27ECu);
                        ctx->SetU64(5, (ulong)((long)ctx->GetU64(5) | (long)46309));
                        sub_002737C8(ctx, ram);
                    }
                    // Both branches leave the countdown bits from 468 in FPU register 1.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)468u)));
                }
                // FPU register 20 takes zero bits from register 0 and serves as the comparison
                // constant. Unless 0 < f1, nothing more runs before the epilogue.
                ctx->SetFpuBits(20, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[1]);
                bool timerIdle = !ctx->Cop1Condition;
                ctx->SetS32(2, (int)4849664);
                if (!timerIdle)
                {
                    // f0 becomes f1 minus the float at 4849664 - 572 = 4849092. The result is
                    // written back to 468 before any branch, so each early return keeps the
                    // reduced countdown.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (int)-572)));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]);
                    // When the new value compares at most zero, control goes straight to the
                    // cancel report.
                    bool expired = ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (int)468u), ctx->GetFpuBits(0));
                    if (!expired)
                    {
                        // This is reached only when the test f0 <= 0 was false. The return below
                        // also needs 0 < f0 to be false; a value that compares above zero goes on
                        // to the checks of 356 and 352.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                        bool stillRunning = !ctx->Cop1Condition;
                        // Register 16 is restored ahead of the first branch and register 17 ahead
                        // of the next, so each early return reloads only what is still missing.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)96u)));
                        if (stillRunning)
                        {
                            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)80u)));
                            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)64u)));
                            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)48u)));
                            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)32u)));
                            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)16u)));
                            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (int)0u)));
                            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (int)112u)));
                            ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)128));
                            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                            return;
                        }
                        // If 356 or 352 is nonzero, the method returns with the reduced countdown
                        // kept. Only when both are zero does it fall through to the cancel.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)356u)));
                        bool pending = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)80u)));
                        if (pending)
                        {
                            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)64u)));
                            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)48u)));
                            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)32u)));
                            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)16u)));
                            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (int)0u)));
                            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (int)112u)));
                            ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)128));
                            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                            return;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + (int)352u)));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)64u)));
                            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)48u)));
                            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)32u)));
                            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)16u)));
                            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (int)0u)));
                            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (int)112u)));
                            ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)128));
                            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                            return;
                        }
                    }
                    // Cancel: reports with 5046272 - 872 = 5045400 and zeros in registers 6 to 8.
                    // It then writes zero bits to 468 and clears 464 and 460, so the latch and the
                    // countdown start over.
                    ctx->SetS32(2, (int)5373952);
                    ctx->SetS32(5, (int)5046272);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (int)22284u)));
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)-872));
                    ctx->SetU64(6, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                    ctx->SetU64(7, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)0x002C2868u);
                    ctx->SetU64(8, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                    sub_00306610(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (int)468u), ctx->GetFpuBits(20));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (int)464u), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (int)460u), ctx->GetU32(0));
                }
                // Restores register 16, which the body used as scratch, before the shared
                // epilogue.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)96u)));
            }
            // Shared epilogue: reloads the remaining saved registers and FPU register 20, releases
            // the 128-byte frame, and hands the restored return address to
            // RuntimeDispatcher.OnReturn.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)80u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)64u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)48u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)32u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (int)16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (int)0u)));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (int)112u)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)128));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
