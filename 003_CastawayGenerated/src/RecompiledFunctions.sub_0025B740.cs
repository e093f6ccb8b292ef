/*
 * Returns in $2 the signed 16-bit element at index $5 of an array whose base address is the word
 * at offset 20 of the object in $4.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Doubling turns the index into a byte offset, so index 3 reads base+6; lh sign-extends, so
    /// 0xFFFF yields -1.
    /// </summary>
    public static unsafe void sub_0025B740(CpuContext* ctx, byte* ram) {
        // Block: 0025B740 - 0025B758
        if (RuntimeDispatcher.CheckEntry(0x0025B740, ctx, ram)) return;
        // 0025B740: lw $2, 20($4)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20)));
        // 0025B744: sll $5, $5, 1
        ctx->SetS32(5, unchecked((int)ctx->GetU32(5) << 1));
        // 0025B748: addu $5, $5, $2
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + ctx->GetS32(2)));
        // 0025B74C: lh $2, 0($5)
        ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
        // 0025B750: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
