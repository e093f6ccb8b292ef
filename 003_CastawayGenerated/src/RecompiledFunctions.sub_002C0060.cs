/*
 * Takes an object in register 4, a second address in register 5 and a value in register 6 that is
 * only tested against zero, and always returns 1 in register 2. A non-zero register 5 is passed to
 * sub_00253C68 and, unless that returns zero while register 6 is also zero, to sub_002E8C28, whose
 * result is kept. If the object's pointer at offset 576 is non-zero, that target's fields 184 and
 * 172 are updated, a stack block is filled, and sub_002974B8 is called with it.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_002C0060(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2C0060, ctx, ram)) return;
            // Reserves 112 stack bytes. Registers 16 to 20 are saved from +96 down to +32 and
            // register 31 at +16. The lowest 16 bytes form the block handed to sub_002974B8.
            ctx->SetS32(29, (ctx->GetS32(29) + -112));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(20));
            // Register 19 starts at 1 and register 20 at 0, and both keep these values when
            // register 5 is zero.
            ctx->SetS32(19, 1);
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
            bool branch = ((ctx->GetU64(16) == ctx->GetU64(0)));
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branch)
            {
                ctx->SetU64(31, 0x2C009CUL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00253C68(ctx, ram);
                // Register 19 drops to 0 only when sub_00253C68 returns zero and register 6 is
                // zero. Otherwise sub_002E8C28 runs and its result goes to register 20.
                if ((ctx->GetU64(2) == ctx->GetU64(0) && ctx->GetU64(18) == ctx->GetU64(0)))
                {
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(31, 0x2C00B4UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_002E8C28(ctx, ram);
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                }
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 576u))));
            bool branch0 = ((ctx->GetU64(3) == ctx->GetU64(0)));
            if (branch0)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
            }
            else
            {
                bool branch1 = !((ctx->GetU64(18) == ctx->GetU64(0)));
                // Field +184 of the target becomes 9 when register 6 is non-zero and 0 otherwise.
                ctx->SetS32(2, 9);
                if (branch1)
                {
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 184u), ctx->GetU32(2));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 184u), 0);
                }
                ctx->SetU64(31, 0x2C00E0UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002DB9E8(ctx, ram);
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 576u))));
                ctx->SetS32(2, 1);
                // Fills the block at the stack pointer: word +0 gets register 20, +12 gets 1 and
                // +4 gets 0, while +8 is not written here.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(20));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), 0);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 172u))));
                bool branch2 = !((ctx->GetU64(19) == ctx->GetU64(2)));
                // Afterwards field +172 equals register 19, whether or not the store happened.
                if (branch2) Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 172u), ctx->GetU32(19));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 576u))));
                ctx->SetU64(31, 0x2C0110UL);
                // Unlike the call in sub_002BFF98, register 5 here is the stack block's address
                // and register 6 is sub_002DB9E8's result.
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_002974B8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
            }
            ctx->SetS32(2, 1);
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetS32(29, (ctx->GetS32(29) + 112));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
