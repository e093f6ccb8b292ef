/*
 * Runs a fixed sequence on the object in register 4. It calls sub_002E92C8, sets the word at
 * offset 160 to 1, calls sub_002E8CD0, then calls sub_00279D38 with 5046272 - 25904 and four zero
 * arguments and clears offset 148 of the object that offset 576 points to. A non-zero word at
 * offset 248 leads to clearing offset 832 and a second sub_00279D38 call; zero stores 26 at a
 * fixed global address. It returns 1 in register 2.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_002C0150(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2C0150, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -48));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x2C0168UL);
            // Register 17 keeps the object through all the calls, and register 16 later holds the
            // +576 pointer. Both are restored from the 48-byte frame.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            sub_002E92C8(ctx, ram);
            ctx->SetS32(3, 1);
            ctx->SetU64(31, 0x2C0174UL);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 160u), ctx->GetU32(3));
            sub_002E8CD0(ctx, ram);
            ctx->SetS32(4, 5046272);
            // The pointer is loaded before the sub_00279D38 call, and register 16 survives that
            // call, so the +148 store below uses the value read here.
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 576u))));
            ctx->SetS32(4, (ctx->GetS32(4) + -25904));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2C0194UL);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00279D38(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 148u), 0);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 248u))));
            // A non-zero word at +248 takes the second-call path; zero writes 26 to 4784128 +
            // 10504 = 4794632.
            bool branch = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(4, 5046272);
            if (branch)
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 832u), 0);
                ctx->SetS32(4, (ctx->GetS32(4) + -18296));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x2C01C0UL);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00279D38(ctx, ram);
            }
            else
            {
                ctx->SetS32(3, 26);
                ctx->SetS32(2, 4784128);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 10504u), ctx->GetU32(3));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetS32(2, 1);
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
