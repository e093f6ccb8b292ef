using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 1 in $2 and touches no memory or other register.
    /// </summary>
    public static unsafe void sub_0025B810(CpuContext* ctx, byte* ram) {
        // Block: 0025B810 - 0025B818
        if (RuntimeDispatcher.CheckEntry(0x0025B810, ctx, ram)) return;
        // 0025B810: addiu $2, $zero, 1
        ctx->SetS32(2, 1);
        // 0025B814: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
