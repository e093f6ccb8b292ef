using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        /// <summary>
        /// Recompiled from sub_0019D5C0
        /// </summary>
        /// <remarks>
        /// Range: 0x0019D5C0 - 0x0019D5E8
        /// </remarks>
        public static unsafe void sub_0019D5C0(CpuContext* ctx, byte* ram)
        {
            // Entry check - redirect to interpreter if target is interpreter-only
            if (RuntimeDispatcher.CheckEntry(0x0019D5C0u, ctx, ram)) return;

            // lw v0, 0x10(a0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
            // blez v0, 0x0019d5ec
            bool branchTaken0000019D5D4 = ctx->GetS64(2) <= ((long)(0));
            // daddu v1, zero, zero
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            // A count at 0x10 of zero or less returns 0 and never reads the array pointer at 0x1c.
            if (!branchTaken0000019D5D4)
            {
                // lw v0, 0x1c(a0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28));
                // lw v1, 0x0(v0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
            }
            // daddu v0, v1, zero
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            // Otherwise returns array[0]. A zero element cannot be told apart from an empty list.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
