/*
 * Returns zero when the word at offset 380 of the first argument is zero. Otherwise it passes that
 * word to sub_00454A28 and leaves its result in register 2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001944E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001944e8U, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 380));
        // Register 2 is zeroed before the test, so the path that skips the call returns zero.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x00194504UL);
            sub_00454A28(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
