/*
 * Does no work: after the dispatcher entry check it returns straight through
 * RuntimeDispatcher.OnReturn to the address in register 31, writing no register or memory itself.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;

public static partial class RecompiledFunctions {
    [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
    public static unsafe void sub_00454F88(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x454F88, ctx, ram)) return;
            {
                uint _retAddr = ctx->GetU32(31);
                RuntimeDispatcher.OnReturn(ctx, _retAddr);
                return;
            }
    }
}
