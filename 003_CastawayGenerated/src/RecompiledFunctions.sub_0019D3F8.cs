using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        /// <summary>
        /// Recompiled from sub_0019D3F8
        /// </summary>
        /// <remarks>
        /// Range: 0x0019D3F8 - 0x0019D440
        /// </remarks>
        public static unsafe void sub_0019D3F8(CpuContext* ctx, byte* ram)
        {
            // Entry check - redirect to interpreter if target is interpreter-only
            if (RuntimeDispatcher.CheckEntry(0x0019D3F8u, ctx, ram)) return;

            // lw v1, 0xc(a0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
            // beq v1, zero, 0x0019d438
            bool branchTaken0000019D408 = ctx->GetU64(3) == ctx->GetU64(0);
            // or a3, zero, zero
            ctx->SetU64(7, ctx->GetU64(0) | ctx->GetU64(0));
            // A null owner at a0+0xc returns 0.
            if (!branchTaken0000019D408)
            {
                // lw a2, 0x10(v1)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16));
                // addiu a1, zero, 0x1
                ctx->SetS32(5, 1);
                // slt v0, a1, a2
                ctx->SetU64(2, (ulong)((ctx->GetS64(5) < ctx->GetS64(6)) ? 1 : 0));
                // beq v0, zero, 0x0019d43c
                bool branchTaken0000019D428 = ctx->GetU64(2) == ctx->GetU64(0);
                // addiu a1, a2, -1
                ctx->SetS32(5, ctx->GetS32(6) + (-1));
                // The count must be above 1, since with count 1 the only element has no
                // predecessor. a1 = count-1 is written in the delay slot even when this block is
                // skipped.
                if (!branchTaken0000019D428)
                {
                    // lw v0, 0x1c(v1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                    // addiu v1, v0, 0x4
                    ctx->SetS32(3, ctx->GetS32(2) + (4));
                    bool branchTaken0000019D434;
                    // Scanning starts at slot 1, with v1 one word past the array base. Example
                    // with count 4: slots 1, 2 and 3 are compared, and a0 in slot 2 yields slot 1.
                    do
                    {
                        // lw v0, 0x0(v1)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                        // bne v0, a0, 0x0019d438
                        bool branchTaken0000019D438 = ctx->GetU64(2) != ctx->GetU64(4);
                        // A match does not stop the loop, so if a0 appears twice the later hit
                        // wins.
                        if (!branchTaken0000019D438)
                        {
                            // lw a3, -0x4(v1)
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292));
                        }
                        // addiu a1, a1, -1
                        ctx->SetS32(5, ctx->GetS32(5) + (-1));
                        // bne a1, zero, 0x0019d418
                        branchTaken0000019D434 = ctx->GetU64(5) != ctx->GetU64(0);
                        // addiu v1, v1, 0x4
                        ctx->SetS32(3, ctx->GetS32(3) + (4));
                    } while (branchTaken0000019D434);
                }
            }
            // daddu v0, a3, zero
            ctx->SetU64(2, ctx->GetU64(7) + ctx->GetU64(0));
            // Returns 0 when a0 is in slot 0 or is absent.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
