/*
 * Searches downward from one below the word at 4784128+10180 to index 0. It returns in register 2
 * the first index at which sub_001249A0 returns nonzero, and 0 when none does or the word is zero
 * or negative. Each call gets register 4 set to the incoming register 4 plus 256, and register 5
 * set to the index modulo the word. Registers 16 to 18 and 31 are kept in a 64-byte frame.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00293168(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00293168, ctx, ram)) return;
        ctx->SetS32(3, 4784128);
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10180));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x30, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x20, ctx->GetVec(17));
        // The search starts one below the word. For example, a word of 3 tries indices 2, 1 and 0
        // in that order.
        ctx->SetS32(16, ctx->GetS32(2) + -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x10, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + 0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A word of zero or less gives a negative start, and the loop never runs.
        var t1 = (ctx->GetS64(16) < (0L));
        ctx->SetU64(18, ctx->GetU64(3) + 0);
        if (!(t1))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10180));
            bool t3;
            do
            {
                ctx->SetS32(4, ctx->GetS32(17) + 256);
                var x24 = ctx->GetU32(16);
                var x2 = ctx->GetU32(2);
                if (x2 == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)x24; }
                else { ctx->LO = (ulong)(int)(x24 / x2); ctx->HI = (ulong)(int)(x24 % x2); }
                // A zero divisor triggers Break with code 7 after HI is set to the dividend.
                if (ctx->GetU64(2) == 0 + 0) RuntimeDispatcher.Break(ctx, ram, 7);
                ctx->SetU64(5, ctx->HI);
                ctx->SetU64(31, (ulong)2699700);
                sub_001249A0(ctx, ram);
                var t2 = (!(ctx->GetU64(2) == 0 + 0));
                // The index is copied into register 2 before the branch, so it becomes the return
                // value when the jump to L0 is taken.
                ctx->SetU64(2, ctx->GetU64(16) + 0);
                if (t2) goto L0;
                ctx->SetS32(16, ctx->GetS32(16) + -1);
                t3 = (ctx->GetS64(16) >= (0L));
                // The bound is re-read for the next pass's divisor.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10180));
            } while (t3);
        }
        // This line is reached only when no index matched or the loop never started, because a
        // match jumps past it.
        ctx->SetU64(2, 0 + ctx->GetU64(0));
        L0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x30));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x20));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
