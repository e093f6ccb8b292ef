/*
 * Passes the incoming registers 4 and 5 and a third value to sub_0025E320, then returns register 4
 * unchanged in register 2. The third value is sub_003DFC40's result on register 5. When register 5
 * holds zero, sub_003DFC40 is skipped and the third value is zero. The return address and
 * registers 16–17 are saved in a 48-byte frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_002618F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002618F8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
            // Register 5 was copied into register 16 first so the value survives the call. Both
            // branches then put that same value back into register 5 for sub_0025E320.
            bool isNull = ctx->GetU64(16) == (ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            if (!isNull)
            {
                ctx->SetU64(31, 0x0026191Cu); // sub_003DFC40
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DFC40(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(2, (ctx->GetU64(0)) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            }
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00261938u); // sub_0025E320
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0025E320(ctx, ram);
            // Register 17 has held the first argument since entry, so the caller receives that,
            // not the callee's register 2.
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)))); // EE: JR $ra
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
