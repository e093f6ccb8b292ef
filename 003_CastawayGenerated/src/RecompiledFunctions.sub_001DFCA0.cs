/*
 * Runs the entry check, then continues straight into sub_001DFCA8 with the registers as they
 * stand.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001DFCA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DFCA0u, ctx, ram)) return;
        ctx->SetS32(2, ctx->GetS32(2));
        sub_001DFCA8(ctx, ram); return;
    }
}
