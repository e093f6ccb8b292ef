using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Forwards $4 unchanged and $5 + 8 to sub_0025C5C8. It then returns the original $4 in $2,
    /// whatever the callee leaves there.
    /// </summary>
    public static unsafe void sub_0025B758(CpuContext* ctx, byte* ram) {
        // Block: 0025B758 - 0025B788
        if (RuntimeDispatcher.CheckEntry(0x0025B758, ctx, ram)) return;
        // 0025B758: addiu $sp, $sp, -32
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        // 0025B75C: addiu $5, $5, 8
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8));
        // 0025B760: sq $16, 16($sp)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(16));
        // 0025B764: sd $31, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0025B768: jal 0x25c5c8
        ctx->SetU64(31, 0x0025B770UL);
        // 0025B76C: addu $16, $4, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // $16 is copied in the delay slot, before the call. It is saved in the frame so the
            // caller's value comes back.
            sub_0025C5C8(ctx, ram);
        // 0025B770: addu $2, $16, $zero
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // 0025B774: ld $31, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0025B778: lq $16, 16($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        // 0025B77C: addiu $sp, $sp, 32
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        // 0025B780: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
