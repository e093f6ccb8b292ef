using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        /// <summary>
        /// Recompiled from sub_0019D2A8
        /// </summary>
        /// <remarks>
        /// Range: 0x0019D2A8 - 0x0019D2B8
        /// </remarks>
        public static unsafe void sub_0019D2A8(CpuContext* ctx, byte* ram)
        {
            // Entry check - redirect to interpreter if target is interpreter-only
            if (RuntimeDispatcher.CheckEntry(0x0019D2A8u, ctx, ram)) return;

            // lw v0, 0x10(a0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
            // slt v0, zero, v0
            ctx->SetU64(2, (ulong)((ctx->GetS64(0) < ctx->GetS64(2)) ? 1 : 0));
            // jr ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
