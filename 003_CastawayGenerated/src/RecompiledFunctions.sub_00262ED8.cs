// Function: sub_00262ED8
// Address: 0x262ED8
// Stack frame: 48 bytes

using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS code at 0x262ED8.
    /// Calling convention: MIPS (a0-a3, v0-v1).
    /// Stack frame: 48 bytes.
    /// </summary>
    public static unsafe void sub_00262ED8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x262ED8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 keeps the first argument unchanged, and register 17 takes the word read from
        // the second argument's address.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetU64(31, 0x262EF8);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // The result of sub_0047CA6C on that word becomes the length in register 6, with the word
        // itself in register 5 and the first argument in register 4, for the call to sub_00262F20.
        // The result that call leaves in register 2 is returned unchanged.
        sub_0047CA6C(ctx, ram);
        /* sub_0047CA6C */;
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x262F08);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00262F20(ctx, ram);
        /* sub_00262F20 */;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
