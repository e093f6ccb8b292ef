using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 0 in $2 with no frame, no memory access and no other register change.
    /// </summary>
    public static unsafe void sub_0025B818(CpuContext* ctx, byte* ram) {
        // Block: 0025B818 - 0025B820
        if (RuntimeDispatcher.CheckEntry(0x0025B818, ctx, ram)) return;
        // 0025B818: addu $2, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // 0025B81C: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
