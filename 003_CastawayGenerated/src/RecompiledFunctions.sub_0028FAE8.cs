/*
 * Compares the caller's register 5 against up to ten candidate addresses, one at a time, by
 * calling sub_0047C808 and stopping at the first call that returns zero in register 2. A zero
 * result picks the address paired with that candidate. That address, together with 0x00514D30, is
 * passed to sub_0034A8F8. A word read from that call's result, or 0 if the result is zero, then
 * goes with the caller's register 6 into sub_003DFCA0. If no candidate gives zero, the function
 * only unwinds its frame.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Function: sub_0028FAE8 (addr 0x0028FAE8)</summary>
    public static unsafe void sub_0028FAE8(CpuContext* ctx, byte* ram)
    {
        // When the entry check returns true, the whole body is skipped, including the frame setup
        // and the OnReturn call.
        if (RuntimeDispatcher.CheckEntry(0x0028FAE8u, ctx, ram)) return;
        // The 48-byte frame holds register 31 at bytes 0–7, register 17 at 16–31 and register 16
        // at 32–47.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(4, 0x004C0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetVec(16));
        ctx->SetS32(4, ctx->GetS32(4) + 0x000070a0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetVec(17));
        // Register 16 keeps the caller's register 5, so each later compare can reload it after a
        // callee may have overwritten register 5; register 17 keeps register 6 for sub_003DFCA0.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 is set to the address after this call site before each call, so the callee
        // returns to the expected place.
        ctx->SetU64(31, 0x0028fb0cu);
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        // The do/while(false) acts as a breakable block: the first zero result leaves it with
        // matched set, and the remaining candidates are skipped.
        bool matched = false;
        do
        {
            sub_0047C808(ctx, ram);
            // A nonzero result means no match, so register 4 is reset to the table base and the
            // next candidate's offset can be added to it.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 0x004C0000);
            }
            else
            {
                // The paired addresses step by 0x18 per candidate; a zero result on the third call
                // (0x004C70D0), for example, leaves register 5 = 0x004C74B0.
                ctx->SetS32(4, 0x00510000);
                ctx->SetS32(5, 0x004C0000);
                ctx->SetS32(5, ctx->GetS32(5) + 0x00007480);
                matched = true;
                break;
            }
            // Register 5 is reloaded from register 16 because the previous call may have changed
            // it.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028fb30u);
            ctx->SetS32(4, ctx->GetS32(4) + 0x000070b8);
            sub_0047C808(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 0x004C0000);
            }
            else
            {
                ctx->SetS32(4, 0x00510000);
                ctx->SetS32(5, 0x004C0000);
                ctx->SetS32(5, ctx->GetS32(5) + 0x00007498);
                matched = true;
                break;
            }
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028fb54u);
            ctx->SetS32(4, ctx->GetS32(4) + 0x000070d0);
            sub_0047C808(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 0x004C0000);
            }
            else
            {
                ctx->SetS32(4, 0x00510000);
                ctx->SetS32(5, 0x004C0000);
                ctx->SetS32(5, ctx->GetS32(5) + 0x000074b0);
                matched = true;
                break;
            }
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028fb78u);
            ctx->SetS32(4, ctx->GetS32(4) + 0x000070e0);
            sub_0047C808(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 0x004C0000);
            }
            else
            {
                ctx->SetS32(4, 0x00510000);
                ctx->SetS32(5, 0x004C0000);
                ctx->SetS32(5, ctx->GetS32(5) + 0x000074c8);
                matched = true;
                break;
            }
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028fb9cu);
            ctx->SetS32(4, ctx->GetS32(4) + 0x000070f8);
            sub_0047C808(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 0x004C0000);
            }
            else
            {
                ctx->SetS32(4, 0x00510000);
                ctx->SetS32(5, 0x004C0000);
                ctx->SetS32(5, ctx->GetS32(5) + 0x000074e0);
                matched = true;
                break;
            }
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028fbc0u);
            ctx->SetS32(4, ctx->GetS32(4) + 0x00007110);
            sub_0047C808(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 0x004C0000);
            }
            else
            {
                ctx->SetS32(4, 0x00510000);
                ctx->SetS32(5, 0x004C0000);
                ctx->SetS32(5, ctx->GetS32(5) + 0x000074f8);
                matched = true;
                break;
            }
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028fbe4u);
            ctx->SetS32(4, ctx->GetS32(4) + 0x00007128);
            sub_0047C808(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 0x004C0000);
            }
            else
            {
                ctx->SetS32(4, 0x00510000);
                ctx->SetS32(5, 0x004C0000);
                ctx->SetS32(5, ctx->GetS32(5) + 0x00007510);
                matched = true;
                break;
            }
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028fc08u);
            ctx->SetS32(4, ctx->GetS32(4) + 0x00007140);
            sub_0047C808(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 0x004C0000);
            }
            else
            {
                ctx->SetS32(4, 0x00510000);
                ctx->SetS32(5, 0x004C0000);
                ctx->SetS32(5, ctx->GetS32(5) + 0x00007528);
                matched = true;
                break;
            }
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028fc2cu);
            ctx->SetS32(4, ctx->GetS32(4) + 0x00007158);
            sub_0047C808(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 0x004C0000);
            }
            else
            {
                ctx->SetS32(4, 0x00510000);
                ctx->SetS32(5, 0x004C0000);
                ctx->SetS32(5, ctx->GetS32(5) + 0x00007540);
                // The ninth candidate has no break, but the block ends here anyway because the
                // loop condition is false.
                matched = true;
            }
        } while (false);
        // On a match, register 4 becomes 0x00514D30 (0x00510000 + 0x4D30), and register 5 still
        // holds the paired address.
        if (matched)
        {
            ctx->SetU64(31, 0x0028fc48u);
            ctx->SetS32(4, ctx->GetS32(4) + 0x00004d30);
            sub_0034A8F8(ctx, ram);
            // A zero result leaves register 5 at 0; otherwise the result is used as an address,
            // and its first 32-bit word, sign-extended, becomes register 5.
            bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!isNull)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 0x0028fc5cu);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            // Register 16 is restored here on this path because the shared epilogue restores only
            // register 17 and register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            // The tenth candidate (0x004C7170) is compared only when all nine earlier calls
            // returned nonzero.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028fc70u);
            ctx->SetS32(4, ctx->GetS32(4) + 0x00007170);
            sub_0047C808(ctx, ram);
            bool differs = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 16 is restored before the test because neither branch reads the saved value
            // again.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            // If the tenth compare also returns nonzero, no follow-up calls run, and control falls
            // through to the epilogue.
            if (!differs)
            {
                ctx->SetS32(4, 0x00510000);
                ctx->SetS32(5, 0x004C0000);
                ctx->SetS32(5, ctx->GetS32(5) + 0x00007558);
                ctx->SetU64(31, 0x0028fc8cu);
                ctx->SetS32(4, ctx->GetS32(4) + 0x00004d30);
                sub_0034A8F8(ctx, ram);
                bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!isNull)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(31, 0x0028fca0u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DFCA0(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            }
        }
        // The epilogue is shared by every path: it restores register 17 and the return address,
        // releases the 48 bytes and passes register 31 to the dispatcher.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
