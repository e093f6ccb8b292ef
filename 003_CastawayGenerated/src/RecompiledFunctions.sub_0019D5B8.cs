using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        /// <summary>
        /// Recompiled from sub_0019D5B8
        /// </summary>
        /// <remarks>
        /// Range: 0x0019D5B8 - 0x0019D5C0
        /// </remarks>
        public static unsafe void sub_0019D5B8(CpuContext* ctx, byte* ram)
        {
            // Entry check - redirect to interpreter if target is interpreter-only
            if (RuntimeDispatcher.CheckEntry(0x0019D5B8u, ctx, ram)) return;

            // jr ra
            // nop
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
