/*
 * Stores the constant 1 into the word at register 4 + 4 and leaves 1 in register 2.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0019C120(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x19C120, ctx, ram)) return;
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 4u, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
