/*
 * Raises stack pointer register 29 by 32, then runs sub_0019C090, so on return register 29 is 32
 * above its entry value.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0019C088(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x19C088, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // fall through to sub_0019C090
        sub_0019C090(ctx, ram);
        return;
    }
}
