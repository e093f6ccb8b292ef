/*
 * Takes three 32-bit values from guest registers a0, a1 and a2 and reports through sub_00484B68,
 * with a0 holding addresses near 0x00500000, when a0 is not below the signed word at
 * 0x004A0000+18028. Otherwise it runs between calls to sub_0046B210 and sub_0046B248. There it
 * first re-arms or reports on the word at 0x004A495C, then appends 16-bit entries to a halfword
 * table at 0x005A9A40, with the word at 0x004A4958 as the write index. Each append is skipped, and
 * sub_00484B68 called instead, whenever the halfword at 0x004A0000+18072 equals 1. Saved registers
 * s0–s3 and ra share one 80-byte stack frame that both paths restore before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00467BC0(CpuContext* ctx, byte* ram)
    {
        // 4619200 is 0x00467BC0; when the dispatcher reports true for this entry, none of the body
        // runs, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(4619200u, ctx, ram)) return;
        // Frame layout: ra at sp+0, then s3, s2, s1 and s0 as 128-bit slots at sp+16, 32, 48 and
        // 64, matching the reloads at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetS32(16, (int)0x004A0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18028u));
        // Adding register 0, which stays zero, copies the arguments: s1 = a0, s2 = a1, s3 = a2.
        // They must survive the calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Signed compare: for a limit of 10, a0 = 10 or more takes the reporting path, while 9 or
        // any negative value takes the table path.
        ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1UL : 0UL);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, 0x00500000);
            // Before each call, ra gets the guest address just after that call site, as a MIPS jal
            // would leave it.
            ctx->SetU64(31, 0x00467C00UL);
            ctx->SetS32(4, ctx->GetS32(4) + 0x00007058);
            sub_00484B68(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18028u));
            ctx->SetS32(4, 0x00500000);
            ctx->SetS32(4, ctx->GetS32(4) + 0x00007080);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00467C18UL);
            // The second report receives a1 = the rejected value and a2 = limit − 1, the largest
            // value that would have passed.
            ctx->SetS32(6, ctx->GetS32(6) + -1);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 0x00500000);
            ctx->SetU64(31, 0x00467C24UL);
            ctx->SetS32(4, ctx->GetS32(4) + 0x000070A8);
            sub_00484B68(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        else
        {
            // s0 is set again because sub_0046B210 runs first, and s0 is read right after it
            // returns.
            ctx->SetU64(31, 0x00467C34UL);
            ctx->SetS32(16, (int)0x004A0000);
            sub_0046B210(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000495C));
            ctx->SetS32(2, -1);
            ctx->SetS32(4, 0x00500000);
            // Both sides are sign-extended 64-bit values, so this matches only when the word is
            // exactly 0xFFFFFFFF.
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                ctx->SetU64(31, 0x00467C4CUL);
                ctx->SetS32(4, ctx->GetS32(4) + 0x00006828);
                sub_00484B68(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000495C));
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x00467C5CUL);
                ctx->SetS32(4, ctx->GetS32(4) + 0x00006850);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x00467C68UL);
                ctx->SetS32(4, ctx->GetS32(4) + 0x00006878);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 0x004A0000);
            }
            else
            {
                // The -1 marker is replaced by 0x2B and the append index at 0x004A4958 restarts at
                // zero. This branch makes no call.
                ctx->SetS32(3, 0x004A0000);
                ctx->SetS32(2, 0x0000002B);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000495C, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00004958, ctx->GetU32(0));
                ctx->SetS32(4, 0x004A0000);
            }
            // Shifting left then arithmetic-right by 16 sign-extends the low half of s1:
            // 0x00018005 becomes 0xFFFF8005.
            ctx->SetS32(2, (int)(ctx->GetU32(17) << 16));
            ctx->SetS32(6, ctx->GetS32(2) >> 16);
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 18072u));
            ctx->SetS32(2, 1);
            // The flag at 0x004A0000+18072 is read as a signed halfword, and only the value 1
            // blocks the append.
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetS32(5, 4849664);
                ctx->SetS32(3, 5963776);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00004958));
                ctx->SetS32(3, ctx->GetS32(3) + -26048);
                // Slot address = index × 2 + 0x005A9A40 (5963776 − 26048). With index 5 the entry
                // lands at 0x005A9A4A and the stored index becomes 6.
                ctx->SetS32(2, (int)(ctx->GetU32(4) << 1));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x00004958, ctx->GetU32(4));
                // Both branches prepare the shifted low half of s2 in v0, so the next block only
                // needs the arithmetic shift.
                ctx->SetS32(2, (int)(ctx->GetU32(18) << 16));
            }
            else
            {
                ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x00467CA8UL);
                ctx->SetS32(4, ctx->GetS32(4) + 0x000069C8);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x00467CB4UL);
                ctx->SetS32(4, ctx->GetS32(4) + 0x000069E0);
                sub_00484B68(ctx, ram);
                ctx->SetS32(2, (int)(ctx->GetU32(18) << 16));
            }
            // The flag is re-read before each append rather than cached, because the calls in the
            // else branches may run in between.
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072u));
            ctx->SetS32(3, 1);
            if (ctx->GetU64(4) != ctx->GetU64(3))
            {
                ctx->SetS32(6, ctx->GetS32(2) >> 16);
                ctx->SetS32(5, 4849664);
                ctx->SetS32(3, 5963776);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00004958));
                ctx->SetS32(3, ctx->GetS32(3) + -26048);
                ctx->SetS32(2, (int)(ctx->GetU32(4) << 1));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x00004958, ctx->GetU32(4));
                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072u));
            }
            else
            {
                // On the blocked path a2 still receives the sign-extended s2 value, though the
                // messages are chosen through a0.
                ctx->SetS32(6, ctx->GetS32(2) >> 16);
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x00467D00UL);
                ctx->SetS32(4, ctx->GetS32(4) + 0x000069C8);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x00467D0CUL);
                ctx->SetS32(4, ctx->GetS32(4) + 0x000069E0);
                sub_00484B68(ctx, ram);
                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072u));
            }
            ctx->SetS32(2, 1);
            ctx->SetS32(7, 4849664);
            // v1 comes from the reload at the end of whichever branch ran above.
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x00467D54UL);
                ctx->SetS32(4, ctx->GetS32(4) + 0x00006A10);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 0x00500000);
                ctx->SetU64(31, 0x00467D60UL);
                ctx->SetS32(4, ctx->GetS32(4) + 0x000069E0);
                sub_00484B68(ctx, ram);
            }
            else
            {
                ctx->SetS32(5, 5963776);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00004958));
                ctx->SetS32(5, ctx->GetS32(5) + -26048);
                ctx->SetS32(6, (int)(ctx->GetU32(19) >> 16));
                ctx->SetS32(3, (int)(ctx->GetU32(2) << 1));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                ctx->SetS32(4, (int)(ctx->GetU32(2) << 1));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(6));
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(19));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x00004958, ctx->GetU32(2));
            }
            ctx->SetU64(31, 0x00467DA4UL);
            // These two calls run whether or not any append happened, closing the span opened by
            // sub_0046B210.
            sub_004648D8(ctx, ram);
            ctx->SetU64(31, 0x00467DACUL);
            sub_0046B248(ctx, ram);
            // s0 is reloaded separately on each path; the shared restore below covers only s1–s3
            // and ra.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // The dispatcher receives the ra value restored from the frame, not any address set for
        // the inner calls.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
