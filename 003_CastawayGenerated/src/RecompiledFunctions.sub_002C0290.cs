/*
 * Calls sub_0027EDB8 with the global word at 5308416 + 20256 and 71, and only if that returns
 * zero, calls it again with 46. It returns 1 in register 2 only when both calls return zero, and 0
 * otherwise.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_002C0290(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2C0290, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -32));
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(16));
            ctx->SetS32(5, 71);
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20256u))));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x2C02B0UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027EDB8(ctx, ram);
            // A non-zero first result returns 0 without making the second call.
            bool branch = !((ctx->GetU64(2) == ctx->GetU64(0)));
            if (branch)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x2C02C4UL);
                ctx->SetS32(5, 46);
                sub_0027EDB8(ctx, ram);
                // This is an unsigned compare with 1, so only a zero result becomes 1; for
                // example, 0 gives 1 and 3 gives 0.
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 1) ? 1 : 0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
