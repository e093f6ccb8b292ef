/*
 * Raises the stack pointer in register 29 by 48 bytes, then continues into sub_001E85F8 with the
 * same context and memory.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001E85F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E85F0u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_001E85F8(ctx, ram);
    }
}
