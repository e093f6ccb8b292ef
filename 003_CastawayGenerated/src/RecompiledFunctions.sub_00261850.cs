/*
 * Builds arguments for sub_0025E320 from the value in register 5 and from registers 6 and 7. The
 * second argument is the word reached through register 5 (or zero) plus twice register 6. The
 * third is register 7, lowered to sub_00261F98's result minus register 6 when that is smaller. The
 * incoming register 4 is passed first and is also returned. sub_00261F98 is called on register 5
 * up to four times, and each later step reads the result of the call just before it, so the calls
 * must stay in this order.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_00261850(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00261850u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(20));
            // Argument registers are copied into callee-saved registers 16, 17, 19 and 20 because
            // the calls below may clobber registers 4–7.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(17));
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(19));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(31, 0x00261884u); // sub_00261F98
            ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
            sub_00261F98(ctx, ram);
            ctx->SetU64(31, 0x0026188Cu); // sub_00261F98
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00261F98(ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(0)) + ctx->GetU64(0));
            if (ctx->GetU64(2) != (ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
            }
            // Worked example: if the loaded word is 0x1000 and register 17 is 5, register 18
            // becomes 0x1000 + 10 = 0x100A. The shift and add keep only 32 bits.
            ctx->SetS32(2, (int)((uint)ctx->GetU32(17) << 1));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002618ACu); // sub_00261F98
            ctx->SetS32(18, (int)((long)((long)ctx->GetS32(5) + (long)ctx->GetS32(2))));
            sub_00261F98(ctx, ram);
            // The difference is compared unsigned against register 19. A negative difference
            // sign-extends to a huge unsigned value, so register 19 is kept. Example: a result of
            // 12 with register 17 at 4 gives 8. Against 100 that is smaller, so register 6 becomes
            // 8; against 3, register 6 stays 3.
            ctx->SetS32(2, (int)((int)((long)((long)ctx->GetS32(2) - (long)ctx->GetS32(17)))));
            ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(2) < (ulong)ctx->GetU64(19)) ? 1 : 0));
            bool isShorter = ctx->GetU64(2) != (ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            if (isShorter)
            {
                ctx->SetU64(31, 0x002618C4u); // sub_00261F98
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // The result is fetched again instead of being reused, because the comparison just
                // overwrote register 2.
                sub_00261F98(ctx, ram);
                ctx->SetS32(6, (int)((int)((long)((long)ctx->GetS32(2) - (long)ctx->GetS32(17)))));
            }
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002618D4u); // sub_0025E320
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_0025E320(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)))); // EE: JR $ra
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
