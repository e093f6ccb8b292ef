using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        /// <summary>
        /// Recompiled from sub_0019D328
        /// </summary>
        /// <remarks>
        /// Range: 0x0019D328 - 0x0019D380
        /// </remarks>
        public static unsafe void sub_0019D328(CpuContext* ctx, byte* ram)
        {
            // Entry check - redirect to interpreter if target is interpreter-only
            if (RuntimeDispatcher.CheckEntry(0x0019D328u, ctx, ram)) return;

            // addiu sp, sp, 0xffe0
            ctx->SetS32(29, ctx->GetS32(29) + (-32));
            // sq s0, 0x10(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            // addiu v0, zero, 0x1
            ctx->SetS32(2, 1);
            // sd ra, 0x0(sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            // lw v1, 0x8(a0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            // bne v1, v0, 0x0019d370
            bool branchTaken0000019D34C = !(ctx->GetU64(3) == ctx->GetU64(2));
            // or a1, zero, zero
            ctx->SetU64(5, ctx->GetU64(0) | ctx->GetU64(0));
            // Only a tag of 1 at a0+8 goes on. Any other value returns 0 without making the call.
            if (!branchTaken0000019D34C)
            {
                // lui s0, 0x51
                ctx->SetS32(16, 5308416);
                // lw a0, 0x4(a0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                // addiu s0, s0, 0xfe68
                ctx->SetS32(16, ctx->GetS32(16) + (-408));
                // addiu a2, zero, 0x80
                ctx->SetS32(6, 128);
                // jal 0x0019d980
                ctx->SetU64(31, 0x0019D35C);
                // or a1, s0, zero
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // a1 is set in the delay slot before the jump. The callee gets a0 = the word at
                // the original a0+4, a1 = 0x0050FE68 (0x00510000 - 0x198) and a2 = 128.
                sub_0019D980(ctx, ram);
                // slti v0, v0, 0x1
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 1) ? 1 : 0));
                // daddu a1, zero, zero
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // bne v0, zero, 0x0019d370
                bool branchTaken0000019D36C = ctx->GetU64(2) != ctx->GetU64(0);
                // slti tests v0 < 1, so only a positive result returns the address in s0. A zero
                // or negative result returns 0.
                if (!branchTaken0000019D36C)
                {
                    // daddu a1, s0, zero
                    ctx->SetU64(5, ctx->GetU64(16));
                }
            }
            // lq s0, 0x10(sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            // daddu v0, a1, zero
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
            // ld ra, 0x0(sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            // addiu sp, sp, 0x20
            ctx->SetS32(29, ctx->GetS32(29) + (32));
            // s0 is callee-saved and restored as a full 128-bit quad, so its upper half survives
            // too.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
