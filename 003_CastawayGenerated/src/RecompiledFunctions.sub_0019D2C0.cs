using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        /// <summary>
        /// Recompiled from sub_0019D2C0
        /// </summary>
        /// <remarks>
        /// Range: 0x0019D2C0 - 0x0019D2E8
        /// </remarks>
        public static unsafe void sub_0019D2C0(CpuContext* ctx, byte* ram)
        {
            // Entry check - redirect to interpreter if target is interpreter-only
            if (RuntimeDispatcher.CheckEntry(0x0019D2C0u, ctx, ram)) return;

            // lw v0, 0x10(a0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
            // blez v0, 0x0019d2ec
            bool branchTaken0000019D2D4 = ctx->GetS64(2) <= ((long)(0));
            // daddu v1, zero, zero
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            // This reads array[count-1]. For count 3 the address is base+12, and the -4 offset
            // (written as 4294967292, which wraps in 32-bit addition) lands on base+8.
            if (!branchTaken0000019D2D4)
            {
                // lw v1, 0x1c(a0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28));
                // sll v0, v0, 2
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                // addu v0, v0, v1
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                // lw v1, -0x4(v0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
            }
            // daddu v0, v1, zero
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            // A count of zero or less returns 0 without reading the array.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
