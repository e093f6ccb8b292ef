/*
 * Does no work of its own: after the dispatcher entry check it returns straight to the address in
 * register 31.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_002C0138(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2C0138, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
