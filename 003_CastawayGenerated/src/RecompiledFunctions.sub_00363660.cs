/*
 * Stores the word passed in register 4 to a fixed global word, 8304 bytes below the constant after
 * 32-bit wrap, but only when it is non-zero; a zero argument leaves the stored value unchanged.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x00363660.
    /// </summary>
    public static unsafe void sub_00363660(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x363660u, ctx, ram)) return;
        bool isZero = ((ctx->GetU64(4)) == (ctx->GetU64(0)));
        ctx->SetS32(2, 4849664);
        if (!isZero)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294958992u, (ctx->GetU32(4)));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
