/*
 * Sets a fixed global word to 1, addressed through register 3 at 8336 bytes below the constant
 * after the unsigned offset wraps, and leaves register 2 holding 1.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x003636B0.
    /// </summary>
    public static unsafe void sub_003636B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3636B0u, ctx, ram)) return;
        ctx->SetS32(3, 4849664);
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294958960u, (ctx->GetU32(2)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
