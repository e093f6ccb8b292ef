/*
 * Stores the 32-bit value in register 5 into the field at +200 of the object in register 4, and
 * returns nothing.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// MIPS: 0x003569c8 - 0x003569d8
    /// </summary>
    public static unsafe void sub_003569C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003569C8u, ctx, ram)) return;

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 200u, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
