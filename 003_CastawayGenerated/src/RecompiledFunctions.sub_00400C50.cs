using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00400C50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00400c50u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        sub_00400C58(ctx, ram);
    }
}
