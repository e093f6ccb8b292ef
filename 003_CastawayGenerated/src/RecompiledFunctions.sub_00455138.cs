/*
 * Adds 96 to the stack pointer in register 29 and then runs sub_00455140, which builds its own
 * 144-byte frame below that raised pointer.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;

public static partial class RecompiledFunctions {
    [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
    public static unsafe void sub_00455138(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x455138, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 96);
            // Fallthrough to sub_00455140
            sub_00455140(ctx, ram);
    }
}
