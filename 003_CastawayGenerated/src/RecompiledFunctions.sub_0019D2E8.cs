using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        /// <summary>
        /// Recompiled from sub_0019D2E8
        /// </summary>
        /// <remarks>
        /// Range: 0x0019D2E8 - 0x0019D328
        /// </remarks>
        public static unsafe void sub_0019D2E8(CpuContext* ctx, byte* ram)
        {
            // Entry check - redirect to interpreter if target is interpreter-only
            if (RuntimeDispatcher.CheckEntry(0x0019D2E8u, ctx, ram)) return;

            // lw v1, 0xc(a0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
            // beq v1, zero, 0x0019d320
            bool branchTaken0000019D2F8 = ctx->GetU64(3) == ctx->GetU64(0);
            // or a2, zero, zero
            ctx->SetU64(6, ctx->GetU64(0) | ctx->GetU64(0));
            // a0+0xc holds the owning list, and a null owner returns 0.
            if (!branchTaken0000019D2F8)
            {
                // lw a1, 0x10(v1)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16));
                // addiu v0, a1, -1
                ctx->SetS32(2, ctx->GetS32(5) + (-1));
                // blez v0, 0x0019d320
                bool branchTaken0000019D308 = ctx->GetS64(2) <= ((long)(0));
                // or a1, v0, zero
                ctx->SetU64(5, ctx->GetU64(2) | ctx->GetU64(0));
                // Only the first count-1 slots are compared, because a match returns the slot
                // after it. With a count of 1 or less nothing is scanned.
                if (!branchTaken0000019D308)
                {
                    // lw v1, 0x1c(v1)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                    bool branchTaken0000019D320;
                    // Example with count 4: slots 0, 1 and 2 are checked, and if a0 sits in slot 1
                    // the result is slot 2.
                    do
                    {
                        // lw v0, 0x0(v1)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                        // bne v0, a0, 0x0019d328
                        bool branchTaken0000019D318 = ctx->GetU64(2) != ctx->GetU64(4);
                        // A match does not end the loop, so if a0 appears twice the later hit
                        // wins.
                        if (!branchTaken0000019D318)
                        {
                            // lw a2, 0x4(v1)
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                        }
                        // addiu a1, a1, -1
                        ctx->SetS32(5, ctx->GetS32(5) + (-1));
                        // bne a1, zero, 0x0019d314
                        branchTaken0000019D320 = ctx->GetU64(5) != ctx->GetU64(0);
                        // addiu v1, v1, 0x4
                        ctx->SetS32(3, ctx->GetS32(3) + (4));
                    } while (branchTaken0000019D320);
                }
            }
            // daddu v0, a2, zero
            ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
            // Returns 0 when a0 is in the last slot or is absent.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
