/*
 * Two routines share one sequence, driven by the value in register 4 on entry. It goes: log when
 * the word at 4834256 is positive; call sub_0035C300; pass a word (at 4834284 in sub_0035CE48, at
 * 4834288 in sub_0035D060) to sub_004825B0, and go on only if the result equals that word read
 * again. Then poll and clear the word at 4834320, store the entry argument at 5412880, and run
 * sub_00485340 and sub_00485C18. On success each returns, in register 2, a word read through an
 * address with bit 29 set; otherwise it returns 6, or -1 when the argument was 8 (except that
 * sub_0035CE48 returns a plain 6 on a mismatch). sub_0035CE48 waits without limit, while
 * sub_0035D060 gives up after 17 retries and falls back to sub_0035CE48 with the same argument.
 * Register 29 serves as the stack pointer and 31 holds the return address, and registers 16 to 23
 * that a routine uses are saved in its frame and restored before RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function: sub_0035CE48 @ 0x0035CE48
        public static unsafe void sub_0035CE48(CpuContext* ctx, byte* ram)
        {
            // 3526216 is 0x35CE48, this routine's own address; when the dispatcher claims the
            // entry, the body is skipped before any frame is pushed, so nothing needs restoring.
            if (RuntimeDispatcher.CheckEntry(3526216u, ctx, ram)) return;
            // Opens a 160-byte frame; the saved registers go at offsets 16 to 144 and are read
            // back from the same offsets in the epilogue.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(22));
            ctx->SetS32(22, 4849664);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(18));
            // 4849664 + 4294951888 wraps to 4849664 - 15408 = 4834256; the word there gates every
            // call to sub_00484B68, which runs only when the value is greater than zero.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294951888u));
            // Keeps the entry argument in register 18, because register 4 is reused for each
            // call's first argument; it is needed later for the store at 5412880 and the 8 test.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(31));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(23));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(17));
            bool traceOff = ctx->GetS64(2) <= 0L;
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(16));
            if (!traceOff)
            {
                ctx->SetS32(4, 5111808);
                ctx->SetU64(31, 3526284ul);
                // 5111808 - 12856 is the first argument for sub_00484B68; each call site passes
                // its own offset (-12856, -12832, -12800, -12776).
                ctx->SetS32(4, ctx->GetS32(4) + -12856);
                sub_00484B68(ctx, ram);
            }
            ctx->SetU64(31, 3526292ul);
            sub_004894F0(ctx, ram);
            ctx->SetS32(4, 4849664);
            ctx->SetS32(3, 1);
            bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
            // Stores 1 at 4834304 whatever sub_004894F0 returned; only the follow-up call to
            // sub_00489540 depends on a nonzero result.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294951936u, ctx->GetU32(3));
            if (!isZero)
            {
                ctx->SetU64(31, 3526316ul);
                sub_00489540(ctx, ram);
            }
            ctx->SetU64(31, 3526324ul);
            ctx->SetS32(19, 4849664);
            sub_0035C300(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294951916u));
            ctx->SetU64(31, 3526336ul);
            sub_004825B0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294951916u));
            bool mismatch = !(ctx->GetU64(3) == ctx->GetU64(2));
            // Register 2 is set to 6 before the branch, so on a mismatch it is returned unchanged
            // and sub_00482580 is never called.
            ctx->SetS32(2, 6);
            if (!mismatch)
            {
                ctx->SetU64(31, 3526356ul);
                ctx->SetS32(4, 1);
                // sub_0035C998 is called with 1; any nonzero result skips the wait and the
                // sub_00485C18 call and goes straight to the failure branch.
                sub_0035C998(ctx, ram);
                bool failed = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Zero becomes the first argument for sub_004853F0.
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                bool acquired = false;
                if (!failed)
                {
                    ctx->SetU64(31, 3526372ul);
                    ctx->SetS32(17, 4849664);
                    sub_004853F0(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294951952u));
                    // A nonnegative word at 4834320 skips the wait; a negative one enters the poll
                    // loop and is cleared to zero once the loop ends.
                    bool isFree = ctx->GetS64(2) >= 0L;
                    // Register 21 gives the 5412816 base for the poll and the sub_00485C18 call;
                    // registers 20 and 23 are set on both branches because the code after the wait
                    // uses them either way.
                    ctx->SetS32(21, 5439488);
                    if (!isFree)
                    {
                        ctx->SetS32(20, 5439488);
                        ctx->SetS32(23, 4849664);
                        while (true)
                        {
                            ctx->SetS32(16, ctx->GetS32(21) + -26672);
                            while (true)
                            {
                                ctx->SetS32(5, int.MinValue);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                // int.MinValue OR 1434 gives 0x8000059A, the second argument to
                                // sub_00485A38; sub_0035D060 passes 0x8000059C instead.
                                ctx->SetU64(5, ctx->GetU64(5) | 1434ul);
                                ctx->SetU64(31, 3526460ul);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_00485A38(ctx, ram);
                                // A nonnegative result from sub_00485A38 ends the inner retry, and
                                // the word at 5412816 + 36 = 5412852 is then read for the outer
                                // test.
                                if (!(ctx->GetS64(2) < 0L)) { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u)); break; }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294951888u));
                                bool retryTraceOff = ctx->GetS64(2) <= 0L;
                                ctx->SetS32(2, 1048576);
                                if (!retryTraceOff)
                                {
                                    ctx->SetS32(4, 5111808);
                                    ctx->SetU64(31, 3526492ul);
                                    ctx->SetS32(4, ctx->GetS32(4) + -12832);
                                    sub_00484B68(ctx, ram);
                                    ctx->SetS32(2, 1048576);
                                }
                                ctx->SetS32(3, -1);
                                // Delay loop: register 2 counts down from 1048576 until it equals
                                // -1, that is 1048577 decrements, before sub_00485A38 is tried
                                // again.
                                do { ctx->SetS32(2, ctx->GetS32(2) + -1); } while (ctx->GetU64(2) != ctx->GetU64(3));
                                ctx->SetS32(16, ctx->GetS32(21) + -26672);
                            }
                            // Despite the name, a zero word at 5412852 is what makes the outer
                            // loop delay and poll again; any nonzero value leaves it.
                            bool busy = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, 1048576);
                            if (!busy) break;
                            ctx->SetS32(3, -1);
                            do { ctx->SetS32(2, ctx->GetS32(2) + -1); } while (ctx->GetU64(2) != ctx->GetU64(3));
                        }
                        // Only reached after the poll exits, so the negative word at 4834320 is
                        // cleared to zero before going on.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4294951952u, ctx->GetU32(0));
                    }
                    else
                    {
                        ctx->SetS32(20, 5439488);
                        ctx->SetS32(23, 4849664);
                    }
                    // 5439488 - 26608 = 5412880; the entry argument is stored at that address, and
                    // the address is also passed to sub_00485340 with 4 and to sub_00485C18.
                    ctx->SetS32(16, ctx->GetS32(20) + -26608);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4294940688u, ctx->GetU32(18));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 3526584ul);
                    ctx->SetS32(5, 4);
                    sub_00485340(ctx, ram);
                    // 4849664 - 10816 = 4838848 is passed in register 9 to sub_00485C18, and the
                    // reply is later read through it.
                    ctx->SetS32(17, ctx->GetS32(23) + -10816);
                    ctx->SetS32(4, ctx->GetS32(21) + -26672);
                    ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                    // Clears the word at the frame's lowest address just before sub_00485C18;
                    // registers 5, 6 and 11 are zeroed and registers 8 and 10 set to 4.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(8, 4);
                    ctx->SetU64(9, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(10, 4);
                    ctx->SetU64(31, 3526628ul);
                    ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00485C18(ctx, ram);
                    // Only a nonnegative result marks success, and the trace level is read again
                    // here so that the success branch can test it.
                    if (!(ctx->GetS64(2) < 0L))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294951888u));
                        acquired = true;
                    }
                }
                if (acquired)
                {
                    bool replyTraceOff = ctx->GetS64(2) <= 0L;
                    ctx->SetS32(4, 5111808);
                    if (!replyTraceOff)
                    {
                        ctx->SetU64(31, 3526684ul);
                        ctx->SetS32(4, ctx->GetS32(4) + -12800);
                        sub_00484B68(ctx, ram);
                    }
                    ctx->SetS32(2, 536870912);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294951916u));
                    // ORing 536870912 sets bit 29 of 4838848, giving 541709760, and the word read
                    // there becomes the return value.
                    ctx->SetU64(2, ctx->GetU64(17) | ctx->GetU64(2));
                    ctx->SetU64(31, 3526704ul);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    // The word at 4834284 goes to sub_00482580 on both the success and the failure
                    // branch; register 16 carries the reply across the call.
                    sub_00482580(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294951916u));
                    ctx->SetU64(31, 3526648ul);
                    sub_00482580(ctx, ram);
                    // Failure result: for an argument of 8, XOR gives 0 and -1 is returned; for 9
                    // it gives 1 and 6 is returned.
                    ctx->SetU64(4, ctx->GetU64(18) ^ 8ul);
                    ctx->SetS32(3, -1);
                    ctx->SetS32(2, 6);
                    if (ctx->GetU64(4) == 0ul) ctx->SetU64(2, ctx->GetU64(3));
                }
            }
            // The restores mirror the saves; register 2 is not touched, so the result chosen above
            // is returned.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            // Hands control to the dispatcher with the restored return address rather than
            // returning to a fixed place.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Function: sub_0035D060 @ 0x0035D060
        public static unsafe void sub_0035D060(CpuContext* ctx, byte* ram)
        {
            // 3526752 is 0x35D060, this routine's own address; a claimed entry returns before the
            // 144-byte frame is opened.
            if (RuntimeDispatcher.CheckEntry(3526752u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -144);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(22));
            ctx->SetS32(22, 4849664);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(18));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294951888u));
            // The argument is kept in register 18 for the store at 5412880, the 8 test, and the
            // fallback call to sub_0035CE48.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(31));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(17));
            bool traceOff = ctx->GetS64(2) <= 0L;
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(16));
            if (!traceOff)
            {
                ctx->SetS32(4, 5111808);
                ctx->SetU64(31, 3526816ul);
                ctx->SetS32(4, ctx->GetS32(4) + -12776);
                sub_00484B68(ctx, ram);
            }
            ctx->SetU64(31, 3526824ul);
            ctx->SetS32(20, 4849664);
            sub_0035C300(ctx, ram);
            // This routine checks and passes the word at 4834288 (4849664 - 15376), not the one at
            // 4834284 that sub_0035CE48 uses.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294951920u));
            ctx->SetU64(31, 3526836ul);
            sub_004825B0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294951920u));
            bool mismatch = !(ctx->GetU64(3) == ctx->GetU64(2));
            // Computed before the branch so that a mismatch reaches the final else with register 4
            // already set: an argument of 8 gives -1, any other gives 6.
            ctx->SetU64(4, ctx->GetU64(18) ^ 8ul);
            bool timedOut = false;
            bool acquired = false;
            if (!mismatch)
            {
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 3526860ul);
                ctx->SetS32(19, 4849664);
                sub_004853F0(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294951952u));
                bool isFree = ctx->GetS64(2) >= 0L;
                // Register 17 counts delayed retries of the outer poll, starting at zero.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                if (!isFree)
                {
                    ctx->SetS32(21, 5439488);
                    while (true)
                    {
                        ctx->SetS32(16, ctx->GetS32(21) + -26672);
                        while (true)
                        {
                            ctx->SetS32(5, int.MinValue);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(5) | 1436ul);
                            ctx->SetU64(31, 3526952ul);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00485A38(ctx, ram);
                            if (!(ctx->GetS64(2) < 0L)) { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u)); break; }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294951888u));
                            bool retryTraceOff = ctx->GetS64(2) <= 0L;
                            ctx->SetS32(3, 1048576);
                            if (!retryTraceOff)
                            {
                                ctx->SetS32(4, 5111808);
                                ctx->SetU64(31, 3526984ul);
                                ctx->SetS32(4, ctx->GetS32(4) + -12832);
                                sub_00484B68(ctx, ram);
                                ctx->SetS32(3, 1048576);
                            }
                            ctx->SetS32(2, -1);
                            do { ctx->SetS32(3, ctx->GetS32(3) + -1); } while (ctx->GetU64(3) != ctx->GetU64(2));
                            ctx->SetS32(16, ctx->GetS32(21) + -26672);
                        }
                        bool busy = ctx->GetU64(2) == ctx->GetU64(0);
                        // Tested before the break so that register 2 holds 1 while the counter is
                        // below 17; the counter reaches 17 after 17 delays, and at that check the
                        // routine times out.
                        ctx->SetU64(2, ctx->GetS64(17) < 17L ? 1UL : 0UL);
                        if (!busy) break;
                        bool exhausted = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(17) + 1);
                        // On timeout the loop is left without clearing the word at 4834320, and
                        // the fallback path below runs.
                        if (exhausted) { timedOut = true; break; }
                        ctx->SetS32(3, 1048576);
                        ctx->SetS32(4, -1);
                        do { ctx->SetS32(3, ctx->GetS32(3) + -1); } while (ctx->GetU64(3) != ctx->GetU64(4));
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    }
                    // The word is cleared only when the poll ended on a nonzero value, matching
                    // sub_0035CE48.
                    if (!timedOut) Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294951952u, ctx->GetU32(0));
                }
                else
                {
                    ctx->SetS32(21, 5439488);
                }
                if (!timedOut)
                {
                    ctx->SetU64(31, 3527056ul);
                    sub_004894F0(ctx, ram);
                    ctx->SetS32(3, 4849664);
                    bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
                    // Stores 0 at 4834304, where sub_0035CE48 stores 1; the store happens whatever
                    // sub_004894F0 returned.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294951936u, ctx->GetU32(0));
                    if (!isZero)
                    {
                        ctx->SetU64(31, 3527076ul);
                        sub_00489540(ctx, ram);
                    }
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(5, 4);
                    ctx->SetS32(16, ctx->GetS32(2) + -26608);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294940688u, ctx->GetU32(18));
                    ctx->SetU64(31, 3527100ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00485340(ctx, ram);
                    ctx->SetS32(2, 4849664);
                    ctx->SetS32(4, ctx->GetS32(21) + -26672);
                    // Register 17 is reused here: the retry count is discarded, and 4849664 - 8640
                    // = 4841024 becomes the address the reply is read from.
                    ctx->SetS32(17, ctx->GetS32(2) + -8640);
                    ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(8, 4);
                    ctx->SetU64(9, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(10, 4);
                    ctx->SetU64(31, 3527148ul);
                    ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00485C18(ctx, ram);
                    if (!(ctx->GetS64(2) < 0L))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294951888u));
                        acquired = true;
                    }
                    else
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294951920u));
                        ctx->SetU64(31, 3527168ul);
                        sub_00482580(ctx, ram);
                        // Sets register 4 for the 6 or -1 choice in the final else branch.
                        ctx->SetU64(4, ctx->GetU64(18) ^ 8ul);
                    }
                }
            }
            if (timedOut)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294951920u));
                ctx->SetU64(31, 3527200ul);
                sub_00482580(ctx, ram);
                ctx->SetU64(31, 3527208ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // After releasing the word at 4834288, this calls sub_0035CE48 with the original
                // argument; whatever that routine leaves in register 2 becomes this routine's
                // result.
                sub_0035CE48(ctx, ram);
            }
            else if (acquired)
            {
                bool replyTraceOff = ctx->GetS64(2) <= 0L;
                ctx->SetS32(4, 5111808);
                if (!replyTraceOff)
                {
                    ctx->SetU64(31, 3527232ul);
                    ctx->SetS32(4, ctx->GetS32(4) + -12800);
                    sub_00484B68(ctx, ram);
                }
                ctx->SetS32(2, 536870912);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294951920u));
                // 4841024 with bit 29 set is 541711936; the word there is returned after
                // sub_00482580 is called.
                ctx->SetU64(2, ctx->GetU64(17) | ctx->GetU64(2));
                ctx->SetU64(31, 3527252ul);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                sub_00482580(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                // Reached on a mismatch or a failed sub_00485C18; register 4 already holds the
                // argument XOR 8, so an argument of 8 returns -1 and any other returns 6.
                ctx->SetS32(3, -1);
                ctx->SetS32(2, 6);
                if (ctx->GetU64(4) == 0ul) ctx->SetU64(2, ctx->GetU64(3));
            }
            // The register 31 saved at offset 128 is restored first; on the timeout path it
            // replaces the 3527208 set before the sub_0035CE48 call.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 144);
            // Returns through the dispatcher with the caller's restored return address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
