/*
 * Copies four 32-bit words from the 16 bytes at register 5 into the buffer whose address is stored
 * at register 4 + 68. Float registers 0 and 1 carry the raw bits. On return, register 2 holds the
 * buffer address, float register 0 holds the third word, and float register 1 holds the fourth.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0019C1A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x19C1A0, ctx, ram)) return;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + 0u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 68u));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(2) + 0u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + 4u));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(2) + 4u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + 8u));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(2) + 8u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + 12u));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(2) + 12u, ctx->GetFpuBits(1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
