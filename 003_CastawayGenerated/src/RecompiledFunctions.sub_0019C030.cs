/*
 * Clears bit 1 of the 32-bit word at register 4 + 4 and stores the raw bits of float register 12
 * at register 4 + 24.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0019C030(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x19C030, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 4u));
        ctx->SetS32(2, -65536);
        // -65536 sign-extends to 0xFFFFFFFFFFFF0000, and OR 0xFFFD makes the mask ...FFFD, so a
        // word of 0x7 becomes 0x5.
        ctx->SetU64(2, ctx->GetU64(2) | 0xfffdul);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 24u, ctx->GetFpuBits(12));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 4u, ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
