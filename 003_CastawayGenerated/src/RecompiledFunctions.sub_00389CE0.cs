/*
 * Makes one indirect call when the word at offset 76 of the object in register 4 is neither zero
 * nor a fixed 32-bit constant. That word's field at +20 points to a table, whose signed 16-bit
 * entry at +8 adjusts the pointer passed as first argument and whose word at +12 is the target.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Entry: 0x00389CE0
    public static unsafe void sub_00389CE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00389CE0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), (ctx->GetU64(31)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
        bool a1IsZero = ctx->GetU64(5) == ctx->GetU64(0);
        // Register 31 is reloaded before the test, so the skip paths return through the same saved
        // value as the call path.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        if (!a1IsZero)
        {
            ctx->SetS32(2, -1163067392);
            ctx->SetU64(2, ctx->GetU64(2) | 61453ul);
            if (!(ctx->GetU64(5) == ctx->GetU64(2)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                uint jalr_target_1 = ctx->GetU32(3);
                ctx->SetU64(31, 3710232ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jalr_target_1, ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
            }
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
