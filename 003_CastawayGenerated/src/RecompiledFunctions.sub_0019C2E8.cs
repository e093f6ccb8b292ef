/*
 * Raises stack pointer register 29 by 48, then runs sub_0019C2F0, so on return register 29 is 48
 * above its entry value.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0019C2E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x19C2E8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // fall through to sub_0019C2F0
        sub_0019C2F0(ctx, ram);
        return;
    }
}
