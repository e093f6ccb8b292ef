/*
 * Returns the constant 90 in register 2, the same value sub_002C0370 uses as the cap on its
 * running sum.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_002C0408(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2C0408, ctx, ram)) return;
            ctx->SetS32(2, 90);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
