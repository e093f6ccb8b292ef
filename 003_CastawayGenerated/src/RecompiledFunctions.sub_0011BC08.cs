#nullable disable
#pragma warning disable
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static unsafe void sub_0011BC08(CpuContext* ctx, byte* ram)
    {
        // tail call: function does not return to its $ra (sub_0011BC10); jump directly (no JAL → no PushReturn)
        if (RuntimeDispatcher.CheckEntry(1162248u, ctx, ram))
            return;
        // Releases the 80-byte frame before the jump, so the next routine starts with the caller's
        // stack pointer.
        ctx->SetS32(29, ctx->GetS32(29) + 80);	// addiu	$sp,$sp,80
        sub_0011BC10(ctx, ram);
    }
}
