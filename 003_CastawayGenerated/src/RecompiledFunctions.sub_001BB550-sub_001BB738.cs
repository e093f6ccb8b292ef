/*
 * Two routines act on one structure whose address arrives in register 4. The structure holds five
 * word groups at offsets 12, 80, 32, 48 and 64, each read as a start word followed by an end word,
 * and walked in steps of 20, 44, 4, 4 and 4 bytes respectively. sub_001BB550 rewinds each group so
 * that its end word equals its start word, and calls sub_00463750 for the last three groups.
 * sub_001BB738 copies each three-word group into a frame slot, zeroes the fields, and calls
 * sub_003C0540 when the copied start is nonzero. Both routines lower register 29 for a frame, save
 * the registers they use there, and pass the restored register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Its only lasting effect on the structure is five stores to the end words at offsets 16, 84,
    /// 36, 52 and 68. Each stored value is the current end minus the span measured earlier, so a
    /// range whose end is left untouched ends up with end equal to start.
    /// </summary>
    public static unsafe void sub_001BB550(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the call at once, before the frame is built or any
        // register or memory is changed.
        if (RuntimeDispatcher.CheckEntry(0x001BB550, ctx, ram)) return;
        // Opens a 112-byte frame: six 128-bit saves go at offsets 16 to 96 and register 31 goes at
        // offset 0, and the epilogue reads them back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        // Register 16 keeps the structure address; register 0 is used as zero here, so the add is
        // a plain copy.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0))); // addu
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        // Register 7 points at the first start word (offset 12), so the matching end word is at
        // register 7 + 4, which is offset 16.
        ctx->SetS32(7, ctx->GetS32(16) + 12);
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 12)));
        ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(7) + 4)));
        // Registers 8, 17, 20 and 21 are fixed now at offsets 80, 32, 48 and 64. This lets later
        // ranges still be reached after registers 16 and 17 are reused for loaded words.
        ctx->SetS32(8, ctx->GetS32(16) + 80); // addiu
        ctx->SetS32(17, ctx->GetS32(16) + 32);
        ctx->SetS32(20, ctx->GetS32(16) + 48); // addiu
        ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
        // The test is unsigned on full 64-bit registers, and the walk below runs only while start
        // is below end.
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu
        // Register 6 holds the span, end − start in bytes, which the final subtraction takes back
        // off the end.
        ctx->SetS32(6, ctx->GetS32(5) - ctx->GetS32(3)); // subu
        var firstDone = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(21, ctx->GetS32(16) + 64);
        if (!firstDone)
        {
            // Walks register 3 in 20-byte steps until it is no longer below the end. For example,
            // start 0x1000 and end 0x1064 step through 0x1014 to 0x1064 and leave register 3 at
            // 0x1078.
            ctx->SetS32(3, ctx->GetS32(3) + 20);
            bool firstAgain;
            do
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu
                firstAgain = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 20);
            } while (firstAgain);
        }
        // The new end is register 5 − register 6 = end − (end − start) = start. With 0x1000 and
        // 0x1064, this stores 0x1000 at offset 16.
        ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(6)); // subu
        Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetU32(2));
        // The second range has its start at offset 80 and its end at register 8 + 4 (offset 84).
        // It is walked in 44-byte steps and then rewound the same way.
        ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 80)));
        ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(8) + 4)));
        ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
        var secondDone = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, ctx->GetS32(5) - ctx->GetS32(3)); // subu
        if (!secondDone)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 44);
            bool secondAgain;
            do
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu
                secondAgain = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 44);
            } while (secondAgain);
        }
        ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(6)); // subu
        Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetU32(2));
        // Before the call, register 6 is zeroed, register 4 gets the start and register 5 gets the
        // end.
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        // The third range is at offsets 32 and 36. Registers 19 and 18 keep the start and end read
        // before the call, and the span after the call is computed from them.
        ctx->SetS32(19, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 32)));
        ctx->SetS32(18, unchecked((int)Read32(ctx, ram, ctx->GetU32(17) + 4)));
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        // Register 31 is set to a guest return address before each call; the value saved at frame
        // offset 0 is what OnReturn finally receives.
        ctx->SetU64(31, 1816096ul);
        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_00463750(ctx, ram);
        // The end word is read again after the call instead of reusing register 18, and the call's
        // result in register 2 becomes the cursor in register 3.
        ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(17) + 4)));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu
        // Both branches reload the end word from offset 36; the else branch first walks register 3
        // in 4-byte steps up to that end.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(17) + 4)));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            bool thirdAgain;
            do
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu
                thirdAgain = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (thirdAgain);
            ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(17) + 4)));
        }
        // The stored end is the current end − (original end − original start). For example, start
        // 0x2000 and end 0x2010, with the end unchanged by the call, give 0x2010 − 0x10 = 0x2000;
        // if the call moved the end word, the result moves by the same amount.
        ctx->SetS32(3, ctx->GetS32(18) - ctx->GetS32(19));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        // The fourth range, at offsets 48 and 52, is reached through register 20 and follows the
        // same sequence. Register 17 now holds its end, because the third range's pointer is no
        // longer read.
        ctx->SetS32(18, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 48)));
        ctx->SetS32(17, unchecked((int)Read32(ctx, ram, ctx->GetU32(20) + 4)));
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 1816184ul);
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00463750(ctx, ram);
        ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(20) + 4)));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(20) + 4)));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            bool fourthAgain;
            do
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu
                fourthAgain = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (fourthAgain);
            ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(20) + 4)));
        }
        ctx->SetS32(3, ctx->GetS32(17) - ctx->GetS32(18));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        Write32(ctx, ram, ctx->GetU32(20) + 4, ctx->GetU32(2));
        // The fifth range is at offsets 64 and 68, through register 21. Register 16 is overwritten
        // with the end word here, which is why register 21 was set at the start.
        ctx->SetS32(17, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 64)));
        ctx->SetS32(16, unchecked((int)Read32(ctx, ram, ctx->GetU32(21) + 4)));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 1816272ul);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00463750(ctx, ram);
        ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(21) + 4)));
        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(21) + 4)));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            bool fifthAgain;
            do
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu
                fifthAgain = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (fifthAgain);
            ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(21) + 4)));
        }
        ctx->SetS32(3, ctx->GetS32(16) - ctx->GetS32(17));
        // The restores are interleaved with the last store. That store goes through register 21,
        // so it must come before register 21 is reloaded from frame offset 16.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 80));
        Write32(ctx, ram, ctx->GetU32(21) + 4, ctx->GetU32(2));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0));
        // Register 29 returns to its entry value before OnReturn gets the restored register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Each start/end/third word triple is copied to frame offsets 0, 4 and 8, and its fields are
    /// zeroed. sub_003C0540 is called only if the copied start is nonzero, with register 4 holding
    /// the start and register 5 holding the frame address.
    /// </summary>
    public static unsafe void sub_001BB738(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001BB738, ctx, ram)) return;
        // An 80-byte frame: offsets 0 to 8 are one scratch triple reused for every range, 48 holds
        // register 31, and 64 holds register 16. Register 16 carries the structure address across
        // all five possible calls.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0))); // addu
        // For the first range, the words at offsets 12, 16 and 20 are copied to frame offsets 0, 4
        // and 8. All three fields are then zeroed, so they already read as zero when sub_003C0540
        // runs.
        ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 12)));
        ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 20)));
        ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 16)));
        Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(3));
        Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));
        Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
        // The 20-byte walk only moves register 3; its first test still uses the start and end
        // loaded into registers 3 and 4.
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu
        var firstDone = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        if (!firstDone)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 20);
            bool firstAgain;
            do
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu
                firstAgain = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 20);
            } while (firstAgain);
        }
        // Register 4 is reloaded from frame offset 0 through register 5, so the call gets the
        // saved start word; a zero start skips the call.
        ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(5))));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            // Both branches load the next range's start from offset 80, so register 3 is ready for
            // the following block.
            ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 80)));
        }
        else
        {
            ctx->SetU64(31, 1816492ul);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 80)));
        }
        // The second range uses offsets 80, 84 and 88 and a 44-byte walk. Overwriting the scratch
        // triple means each call sees only its own range's words.
        ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 88)));
        ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 84)));
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));
        Write32(ctx, ram, ctx->GetU32(16) + 84, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(16) + 88, ctx->GetU32(0));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu
        var secondDone = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        if (!secondDone)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 44);
            bool secondAgain;
            do
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu
                secondAgain = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 44);
            } while (secondAgain);
        }
        ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(5))));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 32)));
        }
        else
        {
            ctx->SetU64(31, 1816588ul);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 32)));
        }
        // The third range uses offsets 32, 36 and 40 and a 4-byte walk, with the same copy, zero
        // and conditional call.
        ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 40)));
        ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 36)));
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));
        Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu
        var thirdDone = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        if (!thirdDone)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            bool thirdAgain;
            do
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu
                thirdAgain = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (thirdAgain);
        }
        ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(5))));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 48)));
        }
        else
        {
            ctx->SetU64(31, 1816684ul);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 48)));
        }
        // The fourth range uses offsets 48, 52 and 56, handled exactly like the third.
        ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 56)));
        ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 52)));
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));
        Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(0));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu
        var fourthDone = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        if (!fourthDone)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            bool fourthAgain;
            do
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu
                fourthAgain = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (fourthAgain);
        }
        ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(5))));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 64)));
        }
        else
        {
            ctx->SetU64(31, 1816780ul);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 64)));
        }
        // The fifth range uses offsets 64, 68 and 72. Its stores come in a different order but
        // leave the same frame and field contents as the earlier blocks.
        ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 72)));
        ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 68)));
        Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));
        Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(0));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu
        var fifthDone = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        if (!fifthDone)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            // The same 4-byte walk, written as a loop with a break: register 3 advances while it
            // stays below the end.
            while (true)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            }
        }
        ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(5))));
        // The zero test is taken before register 16 is restored. If the call runs, register 16 is
        // reloaded again afterwards, so it leaves with the saved value on both paths.
        var lastIsZero = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 64));
        if (!lastIsZero)
        {
            ctx->SetU64(31, 1816876ul);
            sub_003C0540(ctx, ram);
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 64));
        }
        // Register 31 comes back from frame offset 48, and register 29 rises by 80 to its entry
        // value before OnReturn.
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
