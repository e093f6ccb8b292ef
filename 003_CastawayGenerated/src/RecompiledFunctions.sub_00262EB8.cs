// Function: sub_00262EB8
// Address: 0x262EB8
// Stack frame: 16 bytes

using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS code at 0x262EB8.
    /// Calling convention: MIPS (a0-a3, v0-v1).
    /// Stack frame: 16 bytes.
    /// </summary>
    public static unsafe void sub_00262EB8(CpuContext* ctx, byte* ram)
    {
        // Passes the data addresses of the buffers at a0 and a1 to sub_0047C808. Its result in
        // register 2 is returned unchanged, since nothing after the call writes it.
        if (RuntimeDispatcher.CheckEntry(0x262EB8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetU64(31, 0x262ECC);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        sub_0047C808(ctx, ram);
        /* sub_0047C808 */;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
