/*
 * Performs the same record-driven indirect call as sub_0027F898, but holds the record, index and
 * base in registers 5, 6 and 7, so none of those reach the callee as the caller set them. Register
 * 4 is set to the base (the word at +8) plus the adjustment. Register 31 is saved at sp+16 across
 * the call, and the 32-byte frame is released afterwards.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiles PS2 function at 0027F988.
    /// </summary>
    /// <param name="ctx">CPU context (registers).</param>
    /// <param name="ram">Emulated RAM base pointer.</param>
    public static void sub_0027F988(CpuContext* ctx, byte* ram)
    {
        // Check if this was a runtime-generated function
        if (RuntimeDispatcher.CheckEntry(0x0027F988, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));

        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));

        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2));
        bool isNegative = ctx->GetS64(6) < 0;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        if (!isNegative)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(3, (int)ctx->GetU32(6) << 3);
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) - 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            // The word at sp+4, the upper half of the copied entry, is the call target; the
            // halfword at sp+0 is read below as the entry's adjustment.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        }

        isNegative = ctx->GetS64(6) < 0;
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        if (!isNegative)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            // The adjustment is the entry halfword plus the record halfword at +0; for example, 8
            // and -4 give 4, so the callee's register 4 is base+4.
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }

        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x0027F9F0);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
