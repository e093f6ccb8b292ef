#nullable disable
#pragma warning disable CS1591

using Castaway.Core;

namespace Castaway.Generated;

/// Auto-generated functions, do not edit anything in this file.
public static partial class RecompiledFunctions
{
    public static unsafe void sub_003DD550(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4052304u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20));
        ctx->F[20] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(21));
        ctx->SetU64(31, 4052356ul);
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        sub_0035D7F0(ctx, ram);
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        ctx->SetU64(31, 4052368ul);
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        sub_0035D600(ctx, ram);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[21]);
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(2));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[21]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(0));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[21]);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
