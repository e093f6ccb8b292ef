using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Writes 0x4BD9D8 into word 0, clears the halfword at 4 and passes offset 8 to sub_0025C5B8.
    /// It then zeroes words 16 and 20 and returns the object in $2.
    /// </summary>
    public static unsafe void sub_0025B8D0(CpuContext* ctx, byte* ram) {
        // Block: 0025B8D0 - 0025B920
        if (RuntimeDispatcher.CheckEntry(0x0025B8D0, ctx, ram)) return;
        // 0025B8D0: addiu $sp, $sp, -32
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        // 0025B8D4: lui $2, 76
        ctx->SetS32(2, unchecked(4980736));
        // 0025B8D8: sq $16, 16($sp)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(16));
        // 0025B8DC: addiu $2, $2, -9768
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -9768));
        // 0025B8E0: addu $16, $4, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0025B8E4: sd $31, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0025B8E8: sh $zero, 4($16)
        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(16) + 4), (ushort)ctx->GetU32(0));
        // 0025B8EC: lui $5, 65535
        ctx->SetS32(5, unchecked(-65536));
        // 0025B8F0: addiu $4, $16, 8
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + 8));
        // 0025B8F4: sw $2, 0($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        // 0025B8F8: ori $5, $5, 65535
        ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
        // 0025B8FC: jal 0x25c5b8
        ctx->SetU64(31, 0x0025B904UL);
        // 0025B900: addu $6, $zero, $zero
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // $5 is -1 (0xFFFF0000 | 0xFFFF) and $6 is 0. Words 16 and 20 start at zero, so
            // sub_0025B928 skips both of its sub_003C0540 calls on a fresh object.
            sub_0025C5B8(ctx, ram);
        // 0025B904: addu $2, $16, $zero
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // 0025B908: sw $zero, 16($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
        // 0025B90C: sw $zero, 20($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
        // 0025B910: lq $16, 16($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        // 0025B914: ld $31, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0025B918: addiu $sp, $sp, 32
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        // 0025B91C: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>
    /// Frees 96 bytes of stack, then continues straight into sub_0025B928.
    /// </summary>
    public static unsafe void sub_0025B920(CpuContext* ctx, byte* ram) {
        // Block: 0025B920 - 0025B928
        if (RuntimeDispatcher.CheckEntry(0x0025B920, ctx, ram)) return;
        // 0025B920: addiu $sp, $sp, 96
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 96));
        sub_0025B928(ctx, ram);
    }
}
