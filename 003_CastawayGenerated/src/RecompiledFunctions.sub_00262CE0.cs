// Function: sub_00262CE0
// Address: 0x262CE0
// Stack frame: 0 bytes

using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS code at 0x262CE0.
    /// Calling convention: MIPS (a0-a3, v0-v1).
    /// Stack frame: 0 bytes.
    /// </summary>
    public static unsafe void sub_00262CE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x262CE0, ctx, ram)) return;
        // Same as sub_00262CD8: register 2 receives the word at a0, the buffer's data address, and
        // nothing else changes.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
