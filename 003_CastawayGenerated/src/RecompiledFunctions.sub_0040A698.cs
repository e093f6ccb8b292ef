/*
 * Raises the stack pointer by 96, releasing that much stack, then runs sub_0040A6A0 on the same
 * context without reloading any saved registers.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: func_0040a698
    public static unsafe void sub_0040A698(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040A698, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + 96);
        sub_0040A6A0(ctx, ram);
        return;
    }

}
