/*
 * Stores register 2 at offset 180 (0xB4) of the block in register 4. It then continues straight
 * into sub_0027F2B0 with the same registers, and that function performs the return.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_0027F2A8 @ 0x0027F2A8
    public static unsafe void sub_0027F2A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x27F2A8, ctx, ram)) return; Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(4) + 0x000000b4u), ((uint)ctx->GetU64(2)));
        sub_0027F2B0(ctx, ram);
    }

}
