using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Advances the position word at offset 8 of the structure in register 4 by register 5 bytes.
    /// It wraps to the buffer start at offset 0 when the position lands exactly on the start plus
    /// the byte total at offset 12. It sets offset 20 to 1 when the new position equals the word at
    /// offset 4. A step of zero changes nothing.
    /// </summary>
    public static unsafe void sub_00439F40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x439F40u, ctx, ram)) return;
        var beq0 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        if (!beq0) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
        // The XOR is zero only when the two values are equal, so a step that passes the end
        // without landing on it does not wrap. For example, start 0x1000, total 320, position
        // 0x1120 and step 32 give 0x1140, which is reset to 0x1000.
        ctx->SetU64(3, ctx->GetU64(2) ^ ctx->GetU64(3));
        if (ctx->GetU64(3) == 0ul)
        {
            ctx->SetU64(2, ctx->GetU64(4));
        }
        var bne0 = ctx->GetU64(2) != ctx->GetU64(5);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(2));
        if (!bne0)
        {
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 20u, ctx->GetU32(2));
        }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
