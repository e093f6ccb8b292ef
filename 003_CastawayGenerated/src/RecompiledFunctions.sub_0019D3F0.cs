using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        /// <summary>
        /// Recompiled from sub_0019D3F0
        /// </summary>
        /// <remarks>
        /// Range: 0x0019D3F0 - 0x0019D3F8
        /// </remarks>
        public static unsafe void sub_0019D3F0(CpuContext* ctx, byte* ram)
        {
            // Entry check - redirect to interpreter if target is interpreter-only
            if (RuntimeDispatcher.CheckEntry(0x0019D3F0u, ctx, ram)) return;

            // jr ra
            // lw v0, 0xc(a0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
            // Returns the owner pointer at a0+0xc that sub_0019D2E8 and sub_0019D3F8 null-check
            // before scanning. The load sits in the delay slot.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
