/*
 * Performs the same record-driven indirect call as sub_0027F898, with registers 6, 7 and 8 holding
 * the record, index and base. Of the argument registers, only register 5 passes to the callee
 * unchanged. The record at register 4 gives a base at +8 and a mode halfword at +2, and the
 * callee's register 4 becomes that base plus an adjustment.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiles PS2 function at 0027F910.
    /// </summary>
    /// <param name="ctx">CPU context (registers).</param>
    /// <param name="ram">Emulated RAM base pointer.</param>
    public static void sub_0027F910(CpuContext* ctx, byte* ram)
    {
        // Check if this was a runtime-generated function
        if (RuntimeDispatcher.CheckEntry(0x0027F910, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));

        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));

        ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
        bool isNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        if (!isNegative)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
            // For a non-negative index, register 3 becomes index times 8, and the halfword at +4
            // is a byte offset from the base to the word holding the table address.
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // Together these read the unaligned 8-byte entry at table + 8*index - 8; for example,
            // index 3 reads table+16 to table+23.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) - 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            // With a negative index, the word at +4 is the target itself, and only the record's
            // halfword at +0 adjusts the base.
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
        ctx->SetU64(31, 0x0027F978);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
