/*
 * Calls sub_00194650 with 692 as the first argument, leaving the other argument registers as the
 * caller set them. It then passes that result to sub_0017FE28 and leaves register 2 as that callee
 * sets it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00194548(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00194548U, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00194558UL);
        ctx->SetS32(4, 692);
        sub_00194650(ctx, ram);
        ctx->SetU64(31, 0x00194560UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0017FE28(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
