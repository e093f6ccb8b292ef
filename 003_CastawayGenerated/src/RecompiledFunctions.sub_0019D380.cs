using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        /// <summary>
        /// Recompiled from sub_0019D380
        /// </summary>
        /// <remarks>
        /// Range: 0x0019D380 - 0x0019D388
        /// </remarks>
        public static unsafe void sub_0019D380(CpuContext* ctx, byte* ram)
        {
            // Entry check - redirect to interpreter if target is interpreter-only
            if (RuntimeDispatcher.CheckEntry(0x0019D380u, ctx, ram)) return;

            // jr ra
            // nop
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
