/*
 * Frees 64 bytes of stack, then continues into sub_0025B828.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0025B820(CpuContext* ctx, byte* ram) {
        // Block: 0025B820 - 0025B828
        if (RuntimeDispatcher.CheckEntry(0x0025B820, ctx, ram)) return;
        // 0025B820: addiu $sp, $sp, 64
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
        // sub_0025B828's own jr $ra ends this path.
        sub_0025B828(ctx, ram);
    }
}
