using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        /// <summary>
        /// Recompiled from sub_0019D388
        /// </summary>
        /// <remarks>
        /// Range: 0x0019D388 - 0x0019D390
        /// </remarks>
        public static unsafe void sub_0019D388(CpuContext* ctx, byte* ram)
        {
            // Entry check - redirect to interpreter if target is interpreter-only
            if (RuntimeDispatcher.CheckEntry(0x0019D388u, ctx, ram)) return;

            // jr ra
            // lw v0, 0x8(a0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            // Returns the tag word at a0+8 that sub_0019D328 compares to 1 and sub_0019D390
            // compares to 3. The load runs in the delay slot.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
