/*
 * Gets an object from sub_002517A8 using the same two global words as sub_002C02D8 and calls the
 * same table routine for indices 11 to 20. Instead of counting nines, it adds up the 32-bit
 * results. The sum is capped at 90 after every addition and returned in register 2.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_002C0370(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2C0370, ctx, ram)) return;
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, 5308416);
            ctx->SetS32(29, (ctx->GetS32(29) + -80));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944428u))));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 19548u))));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17));
            // Register 16 holds the running sum and register 17 the loop counter, starting from 0,
            // while register 19 keeps the cap 90; all three are preserved across the calls.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x2C03A8UL);
            ctx->SetS32(19, 90);
            sub_002517A8(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            bool branch;
            do
            {
                // Reads the table pointer, the signed adjustment at +384 and the target at +388,
                // as sub_002C02D8 does.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                // The index passed in register 5 is the counter plus 11, so it runs from 11
                // through 20 over ten passes.
                ctx->SetS32(5, (ctx->GetS32(17) + 11));
                ctx->SetS32(17, (ctx->GetS32(17) + 1));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 384u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 388u))));
                uint branchTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x2C03CCUL);
                ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(branchTarget, ctx, ram);
                ctx->SetS32(16, (ctx->GetS32(16) + ctx->GetS32(2)));
                ctx->SetU64(3, (ulong)((ctx->GetS64(17) < 10L ? 1 : 0)));
                ctx->SetU64(2, (ulong)((ctx->GetS64(16) < 91L ? 1 : 0)));
                branch = !((ctx->GetU64(3) == ctx->GetU64(0)));
                // Any sum of 91 or more becomes 90; for example, 85 plus 10 gives 95, which is
                // stored as 90. The signed compare leaves negative sums uncapped.
                if ((ctx->GetU64(2) == 0)) ctx->SetU64(16, ctx->GetU64(19));
            } while (branch);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
