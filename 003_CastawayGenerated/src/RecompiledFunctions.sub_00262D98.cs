// Function: sub_00262D98
// Address: 0x262D98
// Stack frame: 16 bytes

using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS code at 0x262D98.
    /// Calling convention: MIPS (a0-a3, v0-v1).
    /// Stack frame: 16 bytes.
    /// </summary>
    public static unsafe void sub_00262D98(CpuContext* ctx, byte* ram)
    {
        // Copies another buffer's text into this one. It zeroes the first data byte of a0, then
        // appends from the buffer at a1 with no limit.
        if (RuntimeDispatcher.CheckEntry(0x262D98, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The value -1 selects the unlimited path in sub_00262DC0, which measures the whole source
        // through sub_0047CA6C.
        ctx->SetS32(6, -1 /*0xFFFFFFFFFFFFFFFF*/);
        ctx->SetU64(31, 0x262DB0);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(0));
        sub_00262DC0(ctx, ram);
        /* sub_00262DC0 */;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
