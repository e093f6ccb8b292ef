using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        /// <summary>
        /// Recompiled from sub_0019D458
        /// </summary>
        /// <remarks>
        /// Range: 0x0019D458 - 0x0019D498
        /// </remarks>
        public static unsafe void sub_0019D458(CpuContext* ctx, byte* ram)
        {
            // Entry check - redirect to interpreter if target is interpreter-only
            if (RuntimeDispatcher.CheckEntry(0x0019D458u, ctx, ram)) return;

            // addiu sp, sp, 0xffe0
            ctx->SetS32(29, ctx->GetS32(29) + (-32));
            // sq s0, 0x10(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            // sd ra, 0x0(sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            // daddu s0, a0, zero
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // sw zero, 0x18(a1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 24, ctx->GetU32(0));
            // lw v0, 0x0(a1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
            // lh v1, 0x20(v0)
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32));
            // lw a2, 0x24(v0)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
            // move t0, a2
            uint target = ctx->GetU32(6);
            // The word at a1+0x18 is cleared before the virtual call, and sub_0019D498 advances
            // that same field. The callee receives a1 offset by the sign-extended halfword at
            // vtable+0x20. ra must hold 0x0019D484 because the callee returns through it.
            ctx->SetU64(31, 0x0019D484);
            // addu a1, a1, v1
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(3));
            // jalr t0
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // daddu v0, s0, zero
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            // ld ra, 0x0(sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            // lq s0, 0x10(sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            // addiu sp, sp, 0x20
            ctx->SetS32(29, ctx->GetS32(29) + (32));
            // Returns the original a0 kept in s0, not the callee's v0. s0 is callee-saved, so it
            // survives the call.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
