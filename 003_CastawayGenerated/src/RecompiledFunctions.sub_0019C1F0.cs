/*
 * Stores the raw bits of float register 12 into the word at register 4 + 72, which sub_0019C1F8
 * reads back.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0019C1F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x19C1F0, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 72u, ctx->GetFpuBits(12));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
