/*
 * Stores the word in register 4, unconditionally, to the global word that sub_003636D0 reads back,
 * 8300 bytes below the constant after 32-bit wrap.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x003636C0.
    /// </summary>
    public static unsafe void sub_003636C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3636C0u, ctx, ram)) return;
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294958996u, (ctx->GetU32(4)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
