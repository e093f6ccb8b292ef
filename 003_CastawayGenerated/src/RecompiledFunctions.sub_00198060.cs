/*
 * Picks slot number register 5 from a pointer array at register 4 + 524. If that slot is non-null,
 * it makes an indirect call through the record found at slot+20. The record supplies a signed
 * 16-bit adjustment at +56, which is added to the slot pointer to form the first argument, and a
 * target address at +60.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00198060(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x198060, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        // The index is scaled by 4, so index 1 reads the pointer at base+528.
        ctx->SetS32(5, ((int)(((uint)ctx->GetU32(5)) << 2)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(5)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 524)));
        var isEmpty = (ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (!isEmpty)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 20)));
            ctx->SetS32(4, ((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 56))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 60)));
            var t29 = ctx->GetU32(2);
            ctx->SetU64(31, 1671312);
            ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t29, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
