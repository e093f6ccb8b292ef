/*
 * Returns the halfword at offset 4 of the object in $4, with its top bit cleared.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// lhu zero-extends before the mask, so 0x8005 yields 5, within 0 to 32767.
    /// </summary>
    public static unsafe void sub_0025B9D8(CpuContext* ctx, byte* ram) {
        // Block: 0025B9D8 - 0025BA00
        if (RuntimeDispatcher.CheckEntry(0x0025B9D8, ctx, ram)) return;
        // 0025B9D8: lhu $2, 4($4)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 4));
        // 0025B9DC: andi $2, $2, 32767
        ctx->SetU64(2, ctx->GetU64(2) & 32767UL);
        // 0025B9E0: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
