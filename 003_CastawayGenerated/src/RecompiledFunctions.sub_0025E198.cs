/*
 * Raises the guest stack pointer $29 by 144, then runs sub_0025E1A0 directly with every other
 * register left as it was.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled at 0x0025e198.
    /// </summary>
    public static unsafe void sub_0025E198(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025e198, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        sub_0025E1A0(ctx, ram);
    }
}
