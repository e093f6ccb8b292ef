/*
 * Sets up, on first use, the object kept in the global word at 0x00492F38 (73<<16 plus 12088).
 * When the word is zero, it calls sub_003C03B0 with 432 and lets sub_0027FC58 initialise the
 * result. It then stores the result in the global and calls sub_00278530 and sub_0027FCE8 on it.
 * When the word is already non-zero, nothing is called and its value stays in register 2.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiles PS2 function at 0027FBB0.
    /// </summary>
    /// <param name="ctx">CPU context (registers).</param>
    /// <param name="ram">Emulated RAM base pointer.</param>
    public static void sub_0027FBB0(CpuContext* ctx, byte* ram)
    {
        // Check if this was a runtime-generated function
        if (RuntimeDispatcher.CheckEntry(0x0027FBB0, ctx, ram)) return;

        // Variable type: v128
        var saved_S0 = ctx->GetVec(16);
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Store v128 to sp + 16
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, saved_S0);
        ctx->SetS32(16, 73 << 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12088));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
            ctx->SetU64(31, 0x0027FBD4);
            ctx->SetS32(4, 432);
            // 432 covers the block that sub_0027FC58 fills, whose highest write is the word at
            // +428.
            sub_003C03B0(ctx, ram);

            ctx->SetU64(31, 0x0027FBDC);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027FC58(ctx, ram);

            // sub_0027FC58 returns its argument in register 2, so this is still the block from
            // sub_003C03B0. Storing it before the next two calls lets them find it through the
            // global.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0027FBE8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12088, ctx->GetU32(2));
            sub_00278530(ctx, ram);

            ctx->SetU64(31, 0x0027FBF0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12088));
            sub_0027FCE8(ctx, ram);

            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
