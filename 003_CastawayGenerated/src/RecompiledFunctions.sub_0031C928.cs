/*
 * Adds 144 to register 29, then continues into sub_0031C930.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0031C928(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the register change and the call are both skipped.
        if (RuntimeDispatcher.CheckEntry(0x0031C928u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 144);
        sub_0031C930(ctx, ram);
        return;
    }
}
