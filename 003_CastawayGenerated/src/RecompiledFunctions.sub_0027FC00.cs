/*
 * Pairs with sub_0027FBB0. If the global word at 0x00492F38 is non-zero, it passes that object to
 * sub_0027FD58. If the word is still non-zero afterwards, it calls a routine taken from the
 * object's table at +428, with 3 as the second argument. Finally it zeroes the word, so a later
 * sub_0027FBB0 call builds a new object.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiles PS2 function at 0027FC00.
    /// </summary>
    /// <param name="ctx">CPU context (registers).</param>
    /// <param name="ram">Emulated RAM base pointer.</param>
    public static void sub_0027FC00(CpuContext* ctx, byte* ram)
    {
        // Check if this was a runtime-generated function
        if (RuntimeDispatcher.CheckEntry(0x0027FC00, ctx, ram)) return;

        // Variable type: v128
        var saved_S0 = ctx->GetVec(16);
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Store v128 to sp + 16
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, saved_S0);
        ctx->SetS32(16, 73 << 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12088));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
            ctx->SetU64(31, 0x0027FC24);
            sub_0027FD58(ctx, ram);

            // The global is read again because sub_0027FD58 may have changed it; a zero here skips
            // the table call, but the word is still cleared.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12088));
            bool isEmpty = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 3);
            if (!isEmpty)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 428));
                // The table entry at +8 holds a signed halfword that is added to the object to
                // form register 4, and the word at +12 is the call target.
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 0x0027FC44);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12088, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
