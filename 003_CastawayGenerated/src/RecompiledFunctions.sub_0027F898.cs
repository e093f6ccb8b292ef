/*
 * Makes an indirect call described by the record whose address arrives in register 4. The callee's
 * register 4 is set to the record's base pointer (the word at +8) plus a 16-bit adjustment. A
 * negative halfword at +2 means the target is the word at +4 and the adjustment is the halfword at
 * +0. Otherwise the halfword at +2 indexes a table of 8-byte entries, whose address is stored at
 * base plus the halfword at +4, and the entry supplies the target and an extra adjustment.
 * Registers 5 and 6 are never written, so they reach the callee unchanged.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiles PS2 function at 0027F898.
    /// </summary>
    /// <param name="ctx">CPU context (registers).</param>
    /// <param name="ram">Emulated RAM base pointer.</param>
    public static void sub_0027F898(CpuContext* ctx, byte* ram)
    {
        // Check if this was a runtime-generated function
        if (RuntimeDispatcher.CheckEntry(0x0027F898, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));

        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));

        ctx->SetS32(8, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2));
        bool isNegative = ctx->GetS64(8) < 0;
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
        if (!isNegative)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4));
            ctx->SetS32(3, (int)ctx->GetU32(8) << 3);
            ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // Register 3 is table + 8*index, and this pair reads the 8 bytes starting at register
            // 3 minus 8 without needing alignment, so index 2 reads table+8 to table+15. The copy
            // at sp+0 then yields the target (the word at sp+4) and an adjustment (the halfword at
            // sp+0).
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) - 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
        }

        isNegative = ctx->GetS64(8) < 0;
        // Register 8 is unchanged since the first test, so this branch always matches the earlier
        // one.
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)));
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
        ctx->SetU64(31, 0x0027F900);
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
