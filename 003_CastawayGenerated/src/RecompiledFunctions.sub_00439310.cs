/*
 * Calls sub_004670A8 with the second and third arguments (registers 5 and 6) moved into registers
 * 4 and 5. That call is bracketed by sub_003DC988 with -1 and sub_003DC9A8, both applied to the
 * object passed in register 4.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Recompiled from MIPS at 0x00439310
        /// </summary>
        public static unsafe void sub_00439310(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00439310, ctx, ram)) return;
            // Registers 16 to 18 are saved at offsets 48, 32 and 16 of the 64-byte frame, and
            // register 31 at 0.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            // Registers 18 and 16 keep the original registers 5 and 6, because register 5 is
            // overwritten with -1 before sub_003DC988.
            ctx->SetU64(18, ctx->GetU64(5));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4));
            ctx->SetS32(5, (int)-65536);
            ctx->SetU64(16, ctx->GetU64(6));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            ctx->SetU64(31, 0x0043933Cu);
            ctx->SetU64(5, ctx->GetU64(5) | 65535);
            sub_003DC988(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x00439348u);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_004670A8(ctx, ram);
            ctx->SetU64(31, 0x00439350u);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003DC9A8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
