/*
 * Returns the address register 4 + 36, not the value stored there; an object at 0x1000 yields
 * 0x1024.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0019C228(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x19C228, ctx, ram)) return;
        ctx->SetS32(2, ctx->GetS32(4) + 36);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
