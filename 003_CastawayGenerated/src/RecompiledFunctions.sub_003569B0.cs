/*
 * Writes the raw bits of floating-point register 12, the first float argument, to both the field
 * at +196 and the field at +192 of the object in register 4.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// MIPS: 0x003569b0 - 0x003569c0
    /// </summary>
    public static unsafe void sub_003569B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003569B0u, ctx, ram)) return;

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 196u, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 192u, ctx->GetFpuBits(12));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
