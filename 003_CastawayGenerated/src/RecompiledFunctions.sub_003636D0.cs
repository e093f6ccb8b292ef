/*
 * Loads into register 2 the global word that sub_003636C0 stores, using the same constant and
 * wrapped offset, and leaves register 3 holding that constant.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x003636D0.
    /// </summary>
    public static unsafe void sub_003636D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3636D0u, ctx, ram)) return;
        ctx->SetS32(3, 4849664);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958996u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
