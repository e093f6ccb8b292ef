/*
 * Writes the raw bits of floating-point register 12 only to the field at +192 of the object in
 * register 4, leaving +196 as it was.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// MIPS: 0x003569c0 - 0x003569c8
    /// </summary>
    public static unsafe void sub_003569C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003569C0u, ctx, ram)) return;

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 192u, ctx->GetFpuBits(12));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
