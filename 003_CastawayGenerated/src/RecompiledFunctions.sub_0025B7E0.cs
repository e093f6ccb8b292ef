using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 0 when the word at offset 24 of $4 is null. Otherwise it returns the signed halfword
    /// at the start of 8-byte record $5, in the array at offset 4 of that block.
    /// </summary>
    public static unsafe void sub_0025B7E0(CpuContext* ctx, byte* ram) {
        // Block: 0025B7E0 - 0025B808
        if (RuntimeDispatcher.CheckEntry(0x0025B7E0, ctx, ram)) return;
        // 0025B7E0: lw $3, 24($4)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24)));
        // 0025B7E4: beq $3, $zero
        bool isNull = ctx->GetU64(3) == ctx->GetU64(0);
        // 0025B7E8: sll $2, $5, 3
        ctx->SetS32(2, unchecked((int)ctx->GetU32(5) << 3));
        // Record 2 starts at byte 16.
        if (!isNull) {
            // 0025B7EC: lw $3, 4($3)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)));
            // 0025B7F0: addu $3, $3, $2
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
            // 0025B7F4: lh $2, 0($3)
            ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
            // 0025B7F8: jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
        // 0025B808: addu $2, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // 0025B80C: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
