/*
 * Matches sub_0027F910 in effect: it calls a target chosen by the record at register 4, uses
 * registers 6 to 8 as scratch, and passes register 5 through untouched. The callee's register 4 is
 * set to the base at +8 plus an adjustment. Only the return address written to register 31
 * differs, being this routine's own call-site address.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiles PS2 function at 0027FA00.
    /// </summary>
    /// <param name="ctx">CPU context (registers).</param>
    /// <param name="ram">Emulated RAM base pointer.</param>
    public static void sub_0027FA00(CpuContext* ctx, byte* ram)
    {
        // Check if this was a runtime-generated function
        if (RuntimeDispatcher.CheckEntry(0x0027FA00, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));

        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));

        ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
        // A negative halfword at +2 selects the direct form, where the word at +4 is the target;
        // zero or positive selects a table entry.
        bool isNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        if (!isNegative)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // Index 1 reads the entry at table+0, since the 8-byte load starts at table + 8*index
            // - 8.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) - 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        }

        isNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!isNegative)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }

        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x0027FA68);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);

        // Register 31 is reloaded from sp+16, so OnReturn gets the return address this routine was
        // entered with, not the one set for the indirect call.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
