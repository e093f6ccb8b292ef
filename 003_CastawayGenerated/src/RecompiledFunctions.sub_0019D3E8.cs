using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        /// <summary>
        /// Recompiled from sub_0019D3E8
        /// </summary>
        /// <remarks>
        /// Range: 0x0019D3E8 - 0x0019D3F0
        /// </remarks>
        public static unsafe void sub_0019D3E8(CpuContext* ctx, byte* ram)
        {
            // Entry check - redirect to interpreter if target is interpreter-only
            if (RuntimeDispatcher.CheckEntry(0x0019D3E8u, ctx, ram)) return;

            // jr ra
            // nop
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
