// Function: sub_00262CD8
// Address: 0x262CD8
// Stack frame: 0 bytes

using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS code at 0x262CD8.
    /// Calling convention: MIPS (a0-a3, v0-v1).
    /// Stack frame: 0 bytes.
    /// </summary>
    public static unsafe void sub_00262CD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x262CD8, ctx, ram)) return;
        // Returns the first word of the object at a0, which the routines here use as the buffer's
        // data address.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
