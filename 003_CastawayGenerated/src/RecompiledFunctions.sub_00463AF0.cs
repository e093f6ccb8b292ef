/*
 * Does nothing if the word at offset 0 of the object in register 4 is zero. Otherwise it calls
 * sub_00463F30 twice on the same object, first with 0 and then with 1 in register 5.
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
        // sub_00463AF0
        // Range: 0x00463AF0 - 0x00463B30
        // ---------------------------------------------------
        public static unsafe void sub_00463AF0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4602608, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -32);

            Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));

            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

            // Register 16 keeps the object pointer so it can be passed again after the first call.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));

            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 0));

            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Both branches restore register 16 separately; the return address and stack are
                // restored once after them.
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16));
            }
            else
            {
                ctx->SetU64(31, 0x00463B14);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00463F30(ctx, ram);

                // Register 4 is reloaded from register 16 because the first call may have changed
                // it.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                ctx->SetU64(31, 0x00463B20);
                ctx->SetS32(5, 1);
                sub_00463F30(ctx, ram);

                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16));
            }

            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));

            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
#pragma warning restore CS0162
#pragma warning restore CS1591
