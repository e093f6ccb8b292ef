/*
 * Looks up an entry by index in an array of 260-byte records described by the object in register
 * 4, and, if that entry is active, passes a requested amount (register 7) to sub_004308C8, capped
 * by a limit from sub_0043A030, returning the amount used in register 2. The inputs in registers 4
 * to 9 are copied into registers 22, 16, 19, 18, 30 and 23 so they survive the nested calls, and
 * the nine vector registers they overwrite are saved in a 160-byte stack frame and restored at the
 * end. When register 23 is nonzero, sub_003DC988 is called on the object and on the entry before
 * the work, and sub_003DC9A8 is called on the same addresses afterwards. The word at the address
 * in register 30 is cleared first and set to 1 once an active entry is processed. When the request
 * meets or exceeds the limit and the entry's word at +236 is set, the entry is shut down and the
 * other records in a second array are updated.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 29 is the stack pointer, register 31 holds the return value passed to OnReturn, and
    /// register 0 is read as zero, so adding it to a register is a plain copy.
    /// </summary>
    public static unsafe void sub_00430418(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so no frame is pushed and no
        // registers change here.
        if (RuntimeDispatcher.CheckEntry(0x430418, ctx, ram)) return;
        // Frame layout: register 31 is stored as 64 bits at offset 0, and registers 30 and 16 to
        // 23 are stored as 128-bit values at offsets 16 to 144.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        // Each input is copied into a saved register only after that saved register's old value
        // has been written to the frame.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(30));
        ctx->SetU64(23, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        ctx->SetU64(30, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        // The test on register 23 (input 9) is made before register 31 is stored; together with
        // the later repeats of this test, it decides whether the sub_003DC988/sub_003DC9A8 calls
        // happen at all.
        bool cond5 = ctx->GetU64(23) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!cond5)
        {
            // Setting -65536 (0xFFFF0000) and then ORing 65535 leaves the low 32 bits all ones, so
            // sub_003DC988 receives -1 as its second argument and the object in register 4 as its
            // first.
            ctx->SetS32(5, -65536);
            ctx->SetU64(31, 4392044UL);
            ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
            sub_003DC988(ctx, ram);
        }
        bool cond6 = ctx->GetU64(16) == ctx->GetU64(0);
        // The result word is cleared early so every path that finds no active entry leaves it at
        // zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(0));
        bool cond0 = false;
        if (!cond6)
        {
            // Index check: the word at object+28 acts as a count, and the index passes only when
            // it is unsigned-less than that count. Index zero skips the check entirely and yields
            // no entry.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 28));
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(2) ? 1 : 0));
            cond0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 2 becomes 260 on every path through this block, which is the record size
            // used in the multiply below.
            ctx->SetS32(2, 260);
        }
        if (cond0)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 24));
            // The entry address is the word at object+24 plus index times 260. For example, with a
            // base of 0x1000 and index 3 the entry is at 0x1000 + 780 = 0x130C. LO and HI keep the
            // 64-bit product as a multiply would leave them.
            long int_result00 = (long)ctx->GetS32(16) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)int_result00;
            ctx->HI = (ulong)(int)(int_result00 >> 32);
            ctx->SetS32(2, (int)int_result00);
            ctx->SetS32(17, ctx->GetS32(3) + ctx->GetS32(2));
        }
        else
        {
            // Out-of-range or zero index leaves register 17 at zero, which the next test treats as
            // no entry.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        }
        bool hasEntry = false;
        bool cond7 = ctx->GetU64(17) == ctx->GetU64(0);
        if (!cond7)
        {
            // An entry counts as present only if its word at +60 is nonzero.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60));
            hasEntry = !(ctx->GetU64(2) == ctx->GetU64(0));
        }
        if (!hasEntry)
        {
            bool cond9 = ctx->GetU64(23) == ctx->GetU64(0);
            // Missing entry: the function returns 0 and, when register 23 is set, calls
            // sub_003DC9A8 on the object to match the earlier sub_003DC988.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond9)
            {
                ctx->SetU64(31, 4392124UL);
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                sub_003DC9A8(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        else
        {
            bool cond11 = ctx->GetU64(23) == ctx->GetU64(0);
            // Register 16 starts at zero so that an inactive entry (word at +232 is zero) returns
            // 0.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond11)
            {
                ctx->SetS32(5, -65536);
                ctx->SetS32(4, ctx->GetS32(17) + 188);
                ctx->SetU64(31, 4392156UL);
                ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
                sub_003DC988(ctx, ram);
            }
            // Register 2 is loaded with 1 after the test so that the 1 can be stored as the result
            // word on the inactive path.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232));
            bool cond12 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            bool finished = false;
            if (!cond12)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244));
                ctx->SetU64(31, 4392180UL);
                // Register 16 now holds the requested amount (input 7). Register 20 receives
                // sub_0043A030's result and register 18 sub_00439F80's result, both computed from
                // the entry's word at +244.
                ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0043A030(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244));
                ctx->SetU64(31, 4392192UL);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00439F80(ctx, ram);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                // If the request is unsigned-less than the limit in register 20, it is used
                // unchanged and sub_004308C8 is called at the shared call below. Otherwise the
                // request is capped to the limit.
                ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(20) ? 1 : 0));
                bool skipCall = false;
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244));
                }
                else
                {
                    // Capped path: register 16 becomes the limit, and sub_004308C8 is called here
                    // only when that limit is nonzero, with the +244 word, input 6 and the capped
                    // amount.
                    ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
                    bool cond4 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    if (!cond4)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244));
                        ctx->SetU64(31, 4392232UL);
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_004308C8(ctx, ram);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236));
                    bool cond3 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    // When the word at +236 is zero, skipCall stops the shared call below from
                    // running a second time for the capped amount.
                    if (cond3)
                    {
                        skipCall = true;
                    }
                    else
                    {
                        // Shutdown: +232 is cleared (marking the entry inactive for later calls),
                        // +76 is set to 1, and +228 is cleared.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 232, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 76, ctx->GetU32(2));
                        ctx->SetS32(3, 5832704);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 228, ctx->GetU32(0));
                        // Register 19 is set to a fixed address whose words at +24 and +28 are
                        // read like the object's base and count, and register 21 keeps this
                        // entry's word at +4 for matching.
                        ctx->SetS32(19, ctx->GetS32(3) + 28304);
                        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28));
                        // The loop runs only when the count is positive as a signed value, so a
                        // zero or negative count skips it.
                        bool cond1 = ctx->GetS64(2) <= 0L;
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!cond1)
                        {
                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                            bool moreItems;
                            do
                            {
                                // Register 16 is the byte offset i*260 and register 18 is the
                                // index i. Each record is compared by address with the current
                                // entry so that the entry is skipped.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                                bool cond2 = ctx->GetU64(2) == ctx->GetU64(17);
                                if (cond2)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28));
                                }
                                else
                                {
                                    // Every other record gets a sub_003DC988(record+188, -1) /
                                    // sub_003DC9A8(record+188) pair, and in between its +76 word
                                    // is set to 1 if its +4 word equals the current entry's +4
                                    // word.
                                    ctx->SetS32(5, -65536);
                                    ctx->SetS32(4, ctx->GetS32(2) + 188);
                                    ctx->SetU64(31, 4392320UL);
                                    ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
                                    sub_003DC988(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24));
                                    ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                                    if (!(ctx->GetU64(2) == ctx->GetU64(21)))
                                    {
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24));
                                    }
                                    else
                                    {
                                        ctx->SetS32(2, 1);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 76, ctx->GetU32(2));
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24));
                                    }
                                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(16));
                                    ctx->SetU64(31, 4392364UL);
                                    ctx->SetS32(4, ctx->GetS32(4) + 188);
                                    sub_003DC9A8(ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28));
                                }
                                // The count at +28 is read again on every pass, so the loop bound
                                // follows any change the calls make to it.
                                ctx->SetS32(18, ctx->GetS32(18) + 1);
                                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(2) ? 1 : 0));
                                moreItems = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(16, ctx->GetS32(16) + 260);
                            }
                            while (moreItems);
                        }
                        // When the +244 word is nonzero, it is passed to sub_00439E80 with 3 and
                        // then cleared. Either way register 16 then takes the word at +248.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244));
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 248));
                        }
                        else
                        {
                            ctx->SetU64(31, 4392404UL);
                            ctx->SetS32(5, 3);
                            sub_00439E80(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 244, ctx->GetU32(0));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 248));
                        }
                        bool cond13 = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(2, 1);
                        // A nonzero +248 word is passed in turn to sub_003E1EA0, sub_003E1DD8
                        // (with 2) and sub_003C0480, and then cleared.
                        if (!cond13)
                        {
                            ctx->SetU64(31, 4392428UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_003E1EA0(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 4392440UL);
                            ctx->SetS32(5, 2);
                            sub_003E1DD8(ctx, ram);
                            ctx->SetU64(31, 4392448UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_003C0480(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 248, ctx->GetU32(0));
                            ctx->SetS32(2, 1);
                        }
                        bool cond14 = ctx->GetU64(23) == ctx->GetU64(0);
                        // Register 2 is 1 on both branches above, so the result word becomes 1.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(2));
                        if (!cond14)
                        {
                            ctx->SetU64(31, 4392472UL);
                            ctx->SetS32(4, ctx->GetS32(17) + 188);
                            sub_003DC9A8(ctx, ram);
                            ctx->SetU64(31, 4392480UL);
                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                            sub_003DC9A8(ctx, ram);
                        }
                        // After a shutdown the function returns the limit from register 20, not
                        // the amount in register 16.
                        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
                        finished = true;
                    }
                }
                if (!finished)
                {
                    if (!skipCall)
                    {
                        // Shared call for a request below the limit: sub_004308C8 gets the +244
                        // word, input 6 and the amount.
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 4392500UL);
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_004308C8(ctx, ram);
                    }
                    // The word at +32 grows by the amount used and +80 records that amount. For
                    // example, +32 = 10 with an amount of 4 becomes 14.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 80, ctx->GetU32(16));
                    bool cond16 = ctx->GetU64(3) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32, ctx->GetU32(2));
                    if (!cond16)
                    {
                        ctx->SetU64(31, 4392532UL);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244));
                        sub_00439F80(ctx, ram);
                        // Register 18 holds sub_00439F80's result from before the transfer. If a
                        // fresh call returns a larger unsigned value, +240 is cleared and
                        // sub_00439F38's result is passed, with the entry's +4 word, to
                        // sub_00468C80, followed by sub_0046A1C8.
                        ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(2) ? 1 : 0));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244));
                            ctx->SetU64(31, 4392556UL);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 240, ctx->GetU32(0));
                            sub_00439F38(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                            ctx->SetU64(31, 4392568UL);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_00468C80(ctx, ram);
                            ctx->SetU64(31, 4392576UL);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                            sub_0046A1C8(ctx, ram);
                        }
                    }
                }
            }
            else
            {
                // Inactive entry: the result word is set to 1 while the return value stays 0.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(2));
            }
            if (!finished)
            {
                bool cond17 = ctx->GetU64(23) == ctx->GetU64(0);
                // Register 2 returns register 16, which is the amount used, or 0 for an inactive
                // entry.
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                if (!cond17)
                {
                    ctx->SetU64(31, 4392604UL);
                    ctx->SetS32(4, ctx->GetS32(17) + 188);
                    sub_003DC9A8(ctx, ram);
                    ctx->SetU64(31, 4392612UL);
                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                    sub_003DC9A8(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                }
            }
        }
        // The saved registers are restored from the same offsets they were stored at, and the
        // frame is popped before OnReturn gets the saved register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
