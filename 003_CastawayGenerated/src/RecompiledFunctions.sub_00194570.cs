/*
 * Moves the caller's first argument into the second argument slot and calls sub_00194690 with 692
 * as the first argument. It then passes that result to sub_0017FE28.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00194570(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00194570U, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // This move must come before 692 is loaded into register 4, or the caller's first argument
        // would be lost.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00194584UL);
        ctx->SetS32(4, 692);
        sub_00194690(ctx, ram);
        ctx->SetU64(31, 0x0019458CUL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0017FE28(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
