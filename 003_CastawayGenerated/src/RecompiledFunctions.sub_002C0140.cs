/*
 * Clears the 32-bit word at offset 252 of the object addressed by register 4, the same field
 * sub_002BFF98 clears on entry, then returns.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_002C0140(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2C0140, ctx, ram)) return;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 252u), 0);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
