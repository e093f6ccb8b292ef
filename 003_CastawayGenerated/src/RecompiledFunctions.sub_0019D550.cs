using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        /// <summary>
        /// Recompiled from sub_0019D550
        /// </summary>
        /// <remarks>
        /// Range: 0x0019D550 - 0x0019D580
        /// </remarks>
        public static unsafe void sub_0019D550(CpuContext* ctx, byte* ram)
        {
            // Entry check - redirect to interpreter if target is interpreter-only
            if (RuntimeDispatcher.CheckEntry(0x0019D550u, ctx, ram)) return;

            // addiu sp, sp, 0xfff0
            ctx->SetS32(29, ctx->GetS32(29) + (-16));
            // sd ra, 0x0(sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            // sw zero, 0x14(a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(0));
            // lw v1, 0x0(a0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
            // lh a1, 0x38(v1)
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
            // lw v0, 0x3c(v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
            // move t0, v0
            uint target = ctx->GetU32(2);
            // ra is set to 0x0019D574 because the indirect callee returns through it, and the
            // caller's ra comes back from sp+0. The sign-extended halfword at vtable+0x38 may move
            // a0 backwards as well as forwards.
            ctx->SetU64(31, 0x0019D574);
            // addu a0, a0, a1
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
            // jalr t0
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // ld ra, 0x0(sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            // addiu sp, sp, 0x10
            ctx->SetS32(29, ctx->GetS32(29) + (16));
            // Clearing a0+0x14 first resets the cursor that sub_0019D580 advances. v0 is whatever
            // the callee returned.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
