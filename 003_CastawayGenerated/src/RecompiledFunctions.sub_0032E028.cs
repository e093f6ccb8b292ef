/*
 * Unless the entry guard handles this address, it adds 560 to register 29, then returns control
 * through the dispatcher.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0032E028(CpuContext* ctx, byte* ram)
    {
        // Entry address guard
        if (RuntimeDispatcher.CheckEntry(0x0032E028u, ctx, ram)) return;
        // 0032E028: addiu r29, r29, 0x230
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 560);
        // The return target is register 31's value, which this routine leaves unchanged.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

}
