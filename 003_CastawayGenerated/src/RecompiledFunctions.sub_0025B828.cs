using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Writes 0x4BD8D8 into word 0 of $4 and passes $4 and $5 unchanged to sub_0025B928. That
    /// function then overwrites word 0 with 0x4BD9D8.
    /// </summary>
    public static unsafe void sub_0025B828(CpuContext* ctx, byte* ram)
    {
        // Block: 0025B828 - 0025B850
        if (RuntimeDispatcher.CheckEntry(0x0025B828, ctx, ram)) return;
        // 0025B828: addiu $sp, $sp, -16
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));
        // 0025B82C: lui $2, 76
        ctx->SetS32(2, unchecked(4980736));
        // 0025B830: sd $31, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0025B834: addu $3, $4, $zero
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        // 0025B838: addiu $2, $2, -10024
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -10024));
        // 0025B83C: jal 0x25b928
        ctx->SetU64(31, 0x0025B844UL);
        // 0025B840: sw $2, 0($3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            // The store sits in the delay slot, so it lands before the call; $3 holds the copy of
            // $4 that it uses.
            sub_0025B928(ctx, ram);
        // 0025B844: ld $31, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0025B848: addiu $sp, $sp, 16
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        // 0025B84C: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
