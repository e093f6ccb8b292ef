/*
 * Returns in v0 the object pointer kept in the global word at 0x50A6B0 when that object's word at
 * +364 equals a0, and 0 otherwise. If the global is still zero, it first tries to create the
 * object with sub_003C03B0(500) and sub_0033A898, stores the result, and runs sub_0034E5E0 on it;
 * a failed creation yields 0. The lookup flag carries the outcome of creation into the shared
 * compare-and-return tail.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0034EAB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)(0x34EAB0), ctx, ram))
        {
            return;
        }

        ctx->SetS32(RegisterMap.sp, ctx->GetS32(RegisterMap.sp) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 32, ctx->GetVec(RegisterMap.s0));
        ctx->SetS32(RegisterMap.s0, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 16, ctx->GetVec(RegisterMap.s1));
        // 5308416 is 0x510000, and the offset 4294944432 wraps to -0x5950 in 32-bit arithmetic, so
        // this and every later global access hits 0x50A6B0.
        ctx->SetS32(RegisterMap.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.s0) + 4294944432));
        ctx->SetU64(RegisterMap.s1, ctx->GetU64(RegisterMap.a0) + ctx->GetU64(RegisterMap.zero));
        bool bc_0x1c = !(ctx->GetU64(RegisterMap.v0) == ctx->GetU64(RegisterMap.zero));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(RegisterMap.sp), ctx->GetU64(RegisterMap.ra));
        bool lookup = true;
        if (!bc_0x1c)
        {
            ctx->SetU64(RegisterMap.ra, (ulong)(0x34EAD8));
            ctx->SetS32(RegisterMap.a0, 500);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(RegisterMap.ra, (ulong)(0x34EAE0));
            ctx->SetU64(RegisterMap.a0, ctx->GetU64(RegisterMap.v0) + ctx->GetU64(RegisterMap.zero));
            sub_0033A898(ctx, ram);
            bool bc_0x38 = (ctx->GetU64(RegisterMap.v0) == ctx->GetU64(RegisterMap.zero));
            // The result of sub_0033A898 is stored even when it is zero, which leaves the global
            // empty so a later call attempts creation again.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterMap.s0) + 4294944432, ctx->GetU32(RegisterMap.v0));
            lookup = !bc_0x38;
            if (lookup)
            {
                ctx->SetU64(RegisterMap.ra, (ulong)(0x34EAF0));
                ctx->SetU64(RegisterMap.a0, ctx->GetU64(RegisterMap.v0) + ctx->GetU64(RegisterMap.zero));
                sub_0034E5E0(ctx, ram);
                // The global is read again after sub_0034E5E0, and the lookup ends with 0 if it is
                // zero at that point.
                ctx->SetS32(RegisterMap.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.s0) + 4294944432));
                bool bc_0x54 = (ctx->GetU64(RegisterMap.v0) == ctx->GetU64(RegisterMap.zero));
                ctx->SetU64(RegisterMap.v0, ctx->GetU64(RegisterMap.zero) + ctx->GetU64(RegisterMap.zero));
                lookup = !bc_0x54;
            }
        }

        bool bc_0x74 = false;
        if (lookup)
        {
            ctx->SetS32(RegisterMap.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.s0) + 4294944432));
            ctx->SetS32(RegisterMap.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.v0) + 364));
            // The compare covers the full 64-bit registers: v1 as written from the 32-bit load,
            // against all of a0 kept in s1.
            bc_0x74 = (ctx->GetU64(RegisterMap.v1) == ctx->GetU64(RegisterMap.s1));
            ctx->SetVec(RegisterMap.s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 32));
        }

        if (!bc_0x74)
        {
            ctx->SetU64(RegisterMap.v0, ctx->GetU64(RegisterMap.zero) + ctx->GetU64(RegisterMap.zero));
            ctx->SetVec(RegisterMap.s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 32));
        }

        ctx->SetVec(RegisterMap.s1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 16));
        ctx->SetU64(RegisterMap.ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(RegisterMap.sp)));
        ctx->SetS32(RegisterMap.sp, ctx->GetS32(RegisterMap.sp) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RegisterMap.ra));
    }
}
