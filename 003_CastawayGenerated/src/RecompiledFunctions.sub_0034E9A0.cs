/*
 * Does nothing unless the word at a0+40 is nonzero. Otherwise it calls through a function pointer
 * reached from a1, then calls sub_00453E38 with the a0+40 word read again and with a1. The two
 * arguments stay in s0 and s1 across both calls, so those registers and ra are saved in a 48-byte
 * frame and restored before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0034E9A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)(0x34E9A0), ctx, ram))
        {
            return;
        }

        ctx->SetS32(RegisterMap.sp, ctx->GetS32(RegisterMap.sp) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 32, ctx->GetVec(RegisterMap.s0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 16, ctx->GetVec(RegisterMap.s1));
        ctx->SetU64(RegisterMap.s0, ctx->GetU64(RegisterMap.a0) + ctx->GetU64(RegisterMap.zero));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(RegisterMap.sp), ctx->GetU64(RegisterMap.ra));
        ctx->SetS32(RegisterMap.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.s0) + 40));
        bool bc_0x14 = (ctx->GetU64(RegisterMap.v0) == ctx->GetU64(RegisterMap.zero));
        ctx->SetU64(RegisterMap.s1, ctx->GetU64(RegisterMap.a1) + ctx->GetU64(RegisterMap.zero));
        if (!bc_0x14)
        {
            // The word at a1+96 points to an entry that supplies both the call target (its word at
            // +244) and a signed halfword at +240, which is added to a1 to form the first
            // argument; for example, a halfword of -8 passes a1-8.
            ctx->SetS32(RegisterMap.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.s1) + 96));
            ctx->SetS32(RegisterMap.a1, ctx->GetS32(RegisterMap.s0) + 64);
            ctx->SetS32(RegisterMap.a2, 1);
            ctx->SetS32(RegisterMap.a0, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(RegisterMap.v0) + 240)));
            ctx->SetS32(RegisterMap.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.v0) + 244));
            uint r_1418_2 = ctx->GetU32(RegisterMap.v1);
            ctx->SetU64(RegisterMap.ra, (ulong)(0x34E9DC));
            ctx->SetS32(RegisterMap.a0, ctx->GetS32(RegisterMap.s1) + ctx->GetS32(RegisterMap.a0));
            RuntimeDispatcher.CallIndirect(r_1418_2, ctx, ram);
            // a0 was overwritten to set up the indirect call, so the a0+40 word is read again from
            // memory rather than taken from the earlier v0.
            ctx->SetS32(RegisterMap.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.s0) + 40));
            ctx->SetU64(RegisterMap.ra, (ulong)(0x34E9E8));
            ctx->SetU64(RegisterMap.a1, ctx->GetU64(RegisterMap.s1) + ctx->GetU64(RegisterMap.zero));
            sub_00453E38(ctx, ram);
        }

        ctx->SetVec(RegisterMap.s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 32));
        ctx->SetVec(RegisterMap.s1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 16));
        ctx->SetU64(RegisterMap.ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(RegisterMap.sp)));
        ctx->SetS32(RegisterMap.sp, ctx->GetS32(RegisterMap.sp) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RegisterMap.ra));
    }
}
