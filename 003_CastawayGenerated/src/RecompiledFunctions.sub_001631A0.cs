/*
 * Adds 896 to guest register 29, the stack pointer, then falls through into sub_001631A8.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001631A0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher check returns true, the stack adjustment and the following call are
        // skipped.
        if (RuntimeDispatcher.CheckEntry(0x1631A0, ctx, ram)) return;

        // addiu $sp, $sp, 896
        ctx->SetS32(29, ctx->GetS32(29) + 896);
        sub_001631A8(ctx, ram);
    }
}
