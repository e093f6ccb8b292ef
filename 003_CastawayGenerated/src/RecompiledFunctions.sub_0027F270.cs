/*
 * Zeroes the three consecutive 32-bit words at the address in register 4 by calling sub_0027F298
 * with registers 5, 6 and 7 set to zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_0027F270 @ 0x0027F270
    public static unsafe void sub_0027F270(CpuContext* ctx, byte* ram)
    {
        // A 16-byte frame keeps the return address across the call, because the call overwrites
        // register 31.
        if (RuntimeDispatcher.CheckEntry(0x27F270, ctx, ram)) return; ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000000u), ctx->GetU64(31));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0027F288UL);
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_0027F298(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000000u)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
