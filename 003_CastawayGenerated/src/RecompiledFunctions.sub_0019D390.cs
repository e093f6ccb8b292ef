using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        /// <summary>
        /// Recompiled from sub_0019D390
        /// </summary>
        /// <remarks>
        /// Range: 0x0019D390 - 0x0019D3E8
        /// </remarks>
        public static unsafe void sub_0019D390(CpuContext* ctx, byte* ram)
        {
            // Entry check - redirect to interpreter if target is interpreter-only
            if (RuntimeDispatcher.CheckEntry(0x0019D390u, ctx, ram)) return;

            // addiu sp, sp, 0xffe0
            ctx->SetS32(29, ctx->GetS32(29) + (-32));
            // sq s0, 0x10(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            // addiu v0, zero, 0x3
            ctx->SetS32(2, 3);
            // sd ra, 0x0(sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            // lw v1, 0x8(a0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            // bne v1, v0, 0x0019d3d8
            bool branchTaken0000019D3B4 = !(ctx->GetU64(3) == ctx->GetU64(2));
            // or a1, zero, zero
            ctx->SetU64(5, ctx->GetU64(0) | ctx->GetU64(0));
            // Same shape as sub_0019D328, but gated on a tag of 3 at a0+8. Any other tag returns 0
            // and skips the call.
            if (!branchTaken0000019D3B4)
            {
                // lui s0, 0x51
                ctx->SetS32(16, 5308416);
                // lw a0, 0x4(a0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                // addiu s0, s0, 0xfe68
                ctx->SetS32(16, ctx->GetS32(16) + (-408));
                // addiu a2, zero, 0x80
                ctx->SetS32(6, 128);
                // jal 0x0019da00
                ctx->SetU64(31, 0x0019D3C4);
                // or a1, s0, zero
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // The delay-slot move happens first, so sub_0019DA00 receives a0 = the word at the
                // original a0+4, a1 = 0x0050FE68 (0x00510000 - 0x198) and a2 = 128.
                sub_0019DA00(ctx, ram);
                // slti v0, v0, 0x1
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 1) ? 1 : 0));
                // daddu a1, zero, zero
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // bne v0, zero, 0x0019d3d8
                bool branchTaken0000019D3D4 = ctx->GetU64(2) != ctx->GetU64(0);
                // Only a result of 1 or more returns the address in s0. A zero or negative result
                // returns 0.
                if (!branchTaken0000019D3D4)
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
            // s0 is restored before v0 is set, so the returned value comes from a1, which already
            // holds either 0 or the copied address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
