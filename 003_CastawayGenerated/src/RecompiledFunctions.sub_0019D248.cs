using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        /// <summary>
        /// Recompiled from sub_0019D248
        /// </summary>
        /// <remarks>
        /// Range: 0x0019D248 - 0x0019D280
        /// </remarks>
        public static unsafe void sub_0019D248(CpuContext* ctx, byte* ram)
        {
            // Entry check - redirect to interpreter if target is interpreter-only
            if (RuntimeDispatcher.CheckEntry(0x0019D248u, ctx, ram)) return;

            // daddu a1, a0, zero
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            // lw a0, 0x14(a1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20));
            // lw v0, 0x10(a1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16));
            // slt v0, a0, v0
            ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0));
            // beq v0, zero, 0x0019d278
            bool branchTaken000019D26C = ctx->GetU64(2) == ctx->GetU64(0);
            // daddu v1, zero, zero
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            // The signed compare lets the read happen only while the index at 0x14 is below the
            // count at 0x10, and the index is then stored as index+1. Example: index 2, count 5
            // reads the word at base+8 and leaves the index at 3.
            if (!branchTaken000019D26C)
            {
                // lw v0, 0x1c(a1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 28));
                // sll v1, a0, 2
                ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                // addiu a0, a0, 1
                ctx->SetS32(4, ctx->GetS32(4) + (1));
                // addu v1, v1, v0
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                // lw v1, 0x0(v1)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                // sw a0, 0x14(a1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 20, ctx->GetU32(4));
            }
            // daddu v0, v1, zero
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            // Once the index reaches the count, or the count is zero or negative, v0 is 0 and the
            // index is not written. Repeated calls keep returning 0.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
