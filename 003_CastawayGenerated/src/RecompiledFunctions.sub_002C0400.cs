/*
 * Returns the constant 10 in register 2, which equals the number of table calls made by each loop
 * in sub_002C02D8 and sub_002C0370.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_002C0400(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2C0400, ctx, ram)) return;
            ctx->SetS32(2, 10);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
