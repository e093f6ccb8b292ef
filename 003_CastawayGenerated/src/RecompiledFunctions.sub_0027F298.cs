/*
 * Writes registers 5, 6 and 7 as the 32-bit words at offsets 0, 4 and 8 of the address in register
 * 4. sub_0027F270 calls it with zeros to clear that triple.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_0027F298 @ 0x0027F298
    public static unsafe void sub_0027F298(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x27F298, ctx, ram)) return; Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(4) + 0x00000008u), ((uint)ctx->GetU64(7)));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(4) + 0x00000000u), ((uint)ctx->GetU64(5)));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(4) + 0x00000004u), ((uint)ctx->GetU64(6)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
