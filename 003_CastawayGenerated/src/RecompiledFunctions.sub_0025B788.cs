using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Writes 0x4BD958 into word 0 of $4 and tears the object down through sub_0025B928. It
    /// releases the object through sub_0025BA28 only when bit 0 of $5 is set.
    /// </summary>
    public static unsafe void sub_0025B788(CpuContext* ctx, byte* ram) {
        // Block: 0025B788 - 0025B7E0
        if (RuntimeDispatcher.CheckEntry(0x0025B788, ctx, ram)) return;
        // 0025B788: addiu $sp, $sp, -48
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        // 0025B78C: lui $2, 76
        ctx->SetS32(2, unchecked(4980736));
        // 0025B790: sq $16, 32($sp)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetVec(16));
        // 0025B794: addiu $2, $2, -9896
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -9896));
        // 0025B798: sq $17, 16($sp)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(17));
        // 0025B79C: addu $16, $5, $zero
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // 0025B7A0: sd $31, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0025B7A4: addu $17, $4, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 0025B7A8: sw $2, 0($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        // 0025B7AC: jal 0x25b928
        ctx->SetU64(31, 0x0025B7B4UL);
        // 0025B7B0: addu $5, $zero, $zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // $5 is forced to 0 so sub_0025B928 skips its own sub_003C0480 call. $16 and $17 keep
            // the flags and the object across the call.
            sub_0025B928(ctx, ram);
        // 0025B7B4: andi $16, $16, 1
        ctx->SetU64(16, ctx->GetU64(16) & 1UL);
        // 0025B7B8: beq $16, $zero
        bool skipRelease = ctx->GetU64(16) == ctx->GetU64(0);
        // 0025B7BC: lq $16, 32($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32)));
        // The lq in the delay slot runs on both paths, which is why $16 is restored before the
        // branch is taken.
        if (!skipRelease) {
            // 0025B7C0: jal 0x25ba28
            ctx->SetU64(31, 0x0025B7C8UL);
            // 0025B7C4: addu $4, $17, $zero
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0025BA28(ctx, ram);
            // 0025B7C8: lq $16, 32($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32)));
        }
        // 0025B7CC: lq $17, 16($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        // 0025B7D0: ld $31, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0025B7D4: addiu $sp, $sp, 48
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        // 0025B7D8: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
