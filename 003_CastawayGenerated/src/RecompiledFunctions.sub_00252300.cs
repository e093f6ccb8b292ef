/*
 * Raises register 29 by 32 and then runs sub_00252308 without setting register 31, so that routine
 * returns straight to this routine's caller with the stack pointer left 32 higher.
 */
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from PS2 address 0x00252300</summary>
    public static unsafe void sub_00252300(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252300u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RecompiledFunctions.sub_00252308(ctx, ram);
    }
}
