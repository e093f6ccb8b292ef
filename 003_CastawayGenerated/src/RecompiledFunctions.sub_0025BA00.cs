using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Drops the first argument, passing $5 as $4 to sub_00262BD0. It returns 1 whatever the callee
    /// leaves in $2.
    /// </summary>
    public static unsafe void sub_0025BA00(CpuContext* ctx, byte* ram) {
        // Block: 0025BA00 - 0025BA20
        if (RuntimeDispatcher.CheckEntry(0x0025BA00, ctx, ram)) return;
        // 0025BA00: addiu $sp, $sp, -16
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));
        // 0025BA04: sd $31, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0025BA08: jal 0x262bd0
        ctx->SetU64(31, 0x0025BA10UL);
        // 0025BA0C: addu $4, $5, $zero
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            // $ra is reloaded from the frame because the jal overwrote it.
            sub_00262BD0(ctx, ram);
        // 0025BA10: ld $31, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0025BA14: addiu $2, $zero, 1
        ctx->SetS32(2, 1);
        // 0025BA18: addiu $sp, $sp, 16
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        // 0025BA1C: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
