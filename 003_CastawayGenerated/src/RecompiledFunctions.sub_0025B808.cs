using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 0 in $2; the same two instructions end the null path of sub_0025B7E0.
    /// </summary>
    public static unsafe void sub_0025B808(CpuContext* ctx, byte* ram) {
        // Block: 0025B808 - 0025B810
        if (RuntimeDispatcher.CheckEntry(0x0025B808, ctx, ram)) return;
        // 0025B808: addu $2, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // 0025B80C: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
