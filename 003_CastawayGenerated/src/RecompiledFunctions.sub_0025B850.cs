using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 2 in $2 and touches no memory or other register.
    /// </summary>
    public static unsafe void sub_0025B850(CpuContext* ctx, byte* ram) {
        // Block: 0025B850 - 0025B858
        if (RuntimeDispatcher.CheckEntry(0x0025B850, ctx, ram)) return;
        // 0025B850: addiu $2, $zero, 2
        ctx->SetS32(2, 2);
        // 0025B854: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
