/*
 * Raises the stack pointer by 32 and continues into sub_0034FF20, whose own return through
 * register 31 ends the call.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0034FF18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34FF18, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_0034FF20(ctx, ram);
    }
}
