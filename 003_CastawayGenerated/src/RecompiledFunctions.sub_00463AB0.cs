/*
 * Asks sub_00479C60 about the two bytes at offsets 52 and 53 of the object in register 4, and
 * stores the inverted answer as a word at offset 48: 1 when the call returned zero, 0 otherwise.
 * It then reads that word back and returns it in register 2.
 */
using System;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
#pragma warning disable CS1591
#pragma warning disable CS0162
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // ---------------------------------------------------
        // sub_00463AB0
        // Range: 0x00463AB0 - 0x00463AF0
        // ---------------------------------------------------
        public static unsafe void sub_00463AB0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4602544, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -32);

            Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));

            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

            // Register 16 keeps the object pointer across the call; its caller's value is saved at
            // stack offset 16.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));

            ctx->SetZ32(4, (uint)Read8(ctx, ram, ctx->GetU32(16) + 52));

            ctx->SetU64(31, 0x00463ACC);
            ctx->SetZ32(5, (uint)Read8(ctx, ram, ctx->GetU32(16) + 53));
            sub_00479C60(ctx, ram);

            // Any nonzero return, not only 1, stores 0.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(2, 1);
                Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(2));
            }

            // The result is read back from memory, so register 2 equals the word that was just
            // written.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 48));

            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16));

            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));

            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
#pragma warning restore CS0162
#pragma warning restore CS1591
