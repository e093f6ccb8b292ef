using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        /// <summary>
        /// Recompiled from sub_0019D448
        /// </summary>
        /// <remarks>
        /// Range: 0x0019D448 - 0x0019D450
        /// </remarks>
        public static unsafe void sub_0019D448(CpuContext* ctx, byte* ram)
        {
            // Entry check - redirect to interpreter if target is interpreter-only
            if (RuntimeDispatcher.CheckEntry(0x0019D448u, ctx, ram)) return;

            // jr ra
            // daddu v0, zero, zero
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            // Always returns 0 in v0, set in the branch delay slot, whatever the arguments hold.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
