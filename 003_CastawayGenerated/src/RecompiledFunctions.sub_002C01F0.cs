/*
 * Starts like sub_002C0150: it calls sub_002E92C8 on the object in register 4, calls sub_00279D38
 * with 5046272 - 25904 and zero arguments, and clears offset 148 of the object at offset 576. It
 * then chains sub_002800F0, sub_00280418 and sub_00279B18, storing the last result at the object's
 * offset 824. It ends by calling sub_00277070 with the global word at 5308416 + 20256 and 48, and
 * returns 1 in register 2.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_002C01F0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2C01F0, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -48));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x2C0208UL);
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            sub_002E92C8(ctx, ram);
            ctx->SetS32(4, 5046272);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 576u))));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (ctx->GetS32(4) + -25904));
            ctx->SetU64(31, 0x2C0228UL);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00279D38(ctx, ram);
            ctx->SetU64(31, 0x2C0230UL);
            // This store happens before sub_002800F0 runs, while register 16 still holds the +576
            // pointer.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 148u), 0);
            sub_002800F0(ctx, ram);
            // Register 16 is reused for 5046272 - 11528. Because it is preserved across calls, it
            // feeds register 6 of sub_00280418 and then register 4 of sub_00279B18.
            ctx->SetS32(16, 5046272);
            // sub_00280418 gets sub_002800F0's result in register 4 and the object address plus
            // 128 in register 5.
            ctx->SetS32(5, (ctx->GetS32(17) + 128));
            ctx->SetS32(16, (ctx->GetS32(16) + -11528));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2C0248UL);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00280418(ctx, ram);
            ctx->SetU64(31, 0x2C0250UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00279B18(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 824u), ctx->GetU32(2));
            ctx->SetS32(5, 48);
            ctx->SetS32(2, 5308416);
            ctx->SetU64(31, 0x2C0264UL);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20256u))));
            sub_00277070(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetS32(2, 1);
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
