using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 0 in $2 with no frame, no memory access and no other register change.
    /// </summary>
    public static unsafe void sub_0025BA20(CpuContext* ctx, byte* ram) {
        // Block: 0025BA20 - 0025BA28
        if (RuntimeDispatcher.CheckEntry(0x0025BA20, ctx, ram)) return;
        // 0025BA20: addu $2, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // 0025BA24: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
