using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        /// <summary>
        /// Recompiled from sub_0019D498
        /// </summary>
        /// <remarks>
        /// Range: 0x0019D498 - 0x0019D548
        /// </remarks>
        public static unsafe void sub_0019D498(CpuContext* ctx, byte* ram)
        {
            // Entry check - redirect to interpreter if target is interpreter-only
            if (RuntimeDispatcher.CheckEntry(0x0019D498u, ctx, ram)) return;

            // addiu sp, sp, 0xffa0
            ctx->SetS32(29, ctx->GetS32(29) + (-96));
            // lui v0, 0x51
            ctx->SetS32(2, 5308416);
            // sq s0, 0x50(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            // addiu a3, zero, 0x80
            ctx->SetS32(7, 128);
            // sq s2, 0x30(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
            // daddu s0, a1, zero
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            // sq s3, 0x20(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
            // daddu s2, a0, zero
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            // sq s1, 0x40(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
            // addiu s3, v0, 0xfe68
            ctx->SetS32(19, ctx->GetS32(2) + (-408));
            // sd ra, 0x10(sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            // daddu a2, s3, zero
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            // lw a0, 0x4(s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            // lw a1, 0x18(s0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            // sw zero, 0x0(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));
            // jal 0x0019da60
            ctx->SetU64(31, 0x0019D4DC);
            // sw zero, 0x4(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
            // s3 = 0x0050FE68 and a3 = 128 go to sub_0019DA60, together with the word at a1+4 and
            // the index at a1+0x18. The 8-byte result pair at sp+0 is zeroed first, so any failure
            // yields two zero words.
            sub_0019DA60(ctx, ram);
            // blez v0, 0x0019d530
            bool branchTaken0000019D510 = ctx->GetS64(2) <= ((long)(0));
            // lui v0, 0x51
            ctx->SetS32(2, 5308416);
            // The lui in the delay slot runs on both paths. s1 = 0x00510000 - 0x118 = 0x0050FEE8,
            // exactly 128 bytes past s3, matching a3 = 128.
            if (!branchTaken0000019D510)
            {
                // lw a0, 0x4(s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                // addiu s1, v0, -0x118
                ctx->SetS32(17, ctx->GetS32(2) + (-280));
                // lw a1, 0x18(s0)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                // addiu a3, zero, 0x80
                ctx->SetS32(7, 128);
                // jal 0x0019b000
                ctx->SetU64(31, 0x0019D4FC);
                // addu a2, s1, zero
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                // a0 and a1 are reloaded from s0 because the first call may have changed these
                // argument registers. s0 is callee-saved and still holds the original a1.
                sub_0019B000(ctx, ram);
                // blez v0, 0x0019d530
                bool branchTaken0000019D4FC = ctx->GetS64(2) <= ((long)(0));
                // Both addresses are stored, and the index at a1+0x18 advances, only when both
                // calls return a positive value. sub_0019D458 resets that index to 0.
                if (!branchTaken0000019D4FC)
                {
                    // lw v0, 0x18(s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                    // sw s3, 0x0(sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(19));
                    // addiu v0, v0, 0x1
                    ctx->SetS32(2, ctx->GetS32(2) + (1));
                    // sw s1, 0x4(sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(17));
                    // sw v0, 0x18(s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(2));
                }
            }
            // ldl v1, 0x7(sp)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
            // ldr v1, 0x0(sp)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0);
            // sdl v1, 0x7(s2)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 7);
            // daddu v0, s2, zero
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            // sdr v1, 0x0(s2)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 0);
            // lq s0, 0x50(sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            // lq s2, 0x30(sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            // lq s3, 0x20(sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            // lq s1, 0x40(sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            // ld ra, 0x10(sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            // addiu sp, sp, 0x60
            ctx->SetS32(29, ctx->GetS32(29) + (96));
            // The 8-byte pair is copied to the address in the original a0 with ldl/ldr and
            // sdl/sdr, which tolerate an unaligned destination. That address is also returned in
            // v0.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
