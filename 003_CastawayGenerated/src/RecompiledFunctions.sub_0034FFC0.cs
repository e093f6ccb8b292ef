/*
 * Only returns through register 31 unless the dispatcher's entry check takes over; no register or
 * memory is changed here.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0034FFC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34FFC0, ctx, ram))
        {
            return;
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
