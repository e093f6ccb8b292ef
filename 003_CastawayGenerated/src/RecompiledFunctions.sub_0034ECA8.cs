/*
 * Sets up the object in a0 using a second object in a1, and returns the first object in v0. It
 * stores 0x4DB038 at +952 and calls sub_003EA0E0 with both arguments still in a0 and a1. It then
 * records a1 at +852 and zero at +848, and calls sub_0034ED98 and sub_003DB680 with the object and
 * an address inside it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0034ECA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)(0x34ECA8), ctx, ram))
        {
            return;
        }

        ctx->SetS32(RegisterMap.sp, ctx->GetS32(RegisterMap.sp) + -48);
        ctx->SetS32(RegisterMap.v0, 5111808);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 32, ctx->GetVec(RegisterMap.s0));
        // 0x4E0000 - 20424 gives 0x4DB038, which is stored at a0+952 before sub_003EA0E0 runs.
        ctx->SetS32(RegisterMap.v0, ctx->GetS32(RegisterMap.v0) + -20424);
        ctx->SetU64(RegisterMap.s0, ctx->GetU64(RegisterMap.a0) + ctx->GetU64(RegisterMap.zero));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 16, ctx->GetVec(RegisterMap.s1));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(RegisterMap.sp), ctx->GetU64(RegisterMap.ra));
        ctx->SetU64(RegisterMap.s1, ctx->GetU64(RegisterMap.a1) + ctx->GetU64(RegisterMap.zero));
        ctx->SetU64(RegisterMap.ra, (ulong)(0x34ECD0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterMap.s0) + 952, ctx->GetU32(RegisterMap.v0));
        sub_003EA0E0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterMap.s0) + 852, ctx->GetU32(RegisterMap.s1));
        ctx->SetU64(RegisterMap.a0, ctx->GetU64(RegisterMap.s0) + ctx->GetU64(RegisterMap.zero));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterMap.s0) + 848, ctx->GetU32(RegisterMap.zero));
        ctx->SetU64(RegisterMap.ra, (ulong)(0x34ECE4));
        // sub_0034ED98 receives the object and the word at a1+1828. The pointer is taken from s1,
        // because a1 is not preserved across the earlier call.
        ctx->SetS32(RegisterMap.a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.s1) + 1828));
        sub_0034ED98(ctx, ram);
        ctx->SetU64(RegisterMap.ra, (ulong)(0x34ECEC));
        // The address a0+864 is the only argument to sub_003DB680.
        ctx->SetS32(RegisterMap.a0, ctx->GetS32(RegisterMap.s0) + 864);
        sub_003DB680(ctx, ram);
        // The object pointer itself is the return value.
        ctx->SetU64(RegisterMap.v0, ctx->GetU64(RegisterMap.s0) + ctx->GetU64(RegisterMap.zero));
        ctx->SetVec(RegisterMap.s1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 16));
        ctx->SetVec(RegisterMap.s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 32));
        ctx->SetU64(RegisterMap.ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(RegisterMap.sp)));
        ctx->SetS32(RegisterMap.sp, ctx->GetS32(RegisterMap.sp) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RegisterMap.ra));
    }
}
