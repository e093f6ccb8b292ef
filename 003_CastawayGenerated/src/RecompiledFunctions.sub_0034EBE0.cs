/*
 * Runs a fixed sequence on the object in a0, using flags in a1. It stores 0x4DB160 at +64, calls
 * sub_003BD250 and then sub_003BFF60 when the word at +36 is nonzero, and calls sub_003C0540 with
 * the word at +0 when that is nonzero. It then always calls sub_0040DE70 with fixed arguments,
 * clears +60, and calls sub_003C0480 on the object when bit 0 of a1 is set. s0, s1 and s2 keep the
 * object, the +36 word and the flags across the calls in a 64-byte frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0034EBE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)(0x34EBE0), ctx, ram))
        {
            return;
        }

        ctx->SetS32(RegisterMap.sp, ctx->GetS32(RegisterMap.sp) + -64);
        ctx->SetS32(RegisterMap.v0, 5111808);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 48, ctx->GetVec(RegisterMap.s0));
        // 0x4E0000 - 20128 gives 0x4DB160, which is written to a0+64 before any branch, so it is
        // stored even when every optional call below is skipped.
        ctx->SetS32(RegisterMap.v0, ctx->GetS32(RegisterMap.v0) + -20128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 16, ctx->GetVec(RegisterMap.s2));
        ctx->SetU64(RegisterMap.s0, ctx->GetU64(RegisterMap.a0) + ctx->GetU64(RegisterMap.zero));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(RegisterMap.sp), ctx->GetU64(RegisterMap.ra));
        ctx->SetU64(RegisterMap.s2, ctx->GetU64(RegisterMap.a1) + ctx->GetU64(RegisterMap.zero));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 32, ctx->GetVec(RegisterMap.s1));
        ctx->SetS32(RegisterMap.s1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.s0) + 36));
        bool bc_0x2c = (ctx->GetU64(RegisterMap.s1) == ctx->GetU64(RegisterMap.zero));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterMap.s0) + 64, ctx->GetU32(RegisterMap.v0));
        if (!bc_0x2c)
        {
            ctx->SetU64(RegisterMap.ra, (ulong)(0x34EC18));
            sub_003BD250(ctx, ram);
            // The result of sub_003BD250 becomes the first argument of sub_003BFF60, and the +36
            // word the second.
            ctx->SetU64(RegisterMap.a0, ctx->GetU64(RegisterMap.v0) + ctx->GetU64(RegisterMap.zero));
            ctx->SetU64(RegisterMap.ra, (ulong)(0x34EC24));
            ctx->SetU64(RegisterMap.a1, ctx->GetU64(RegisterMap.s1) + ctx->GetU64(RegisterMap.zero));
            sub_003BFF60(ctx, ram);
        }

        // Both branches load 0x590000 into a0, which is then lowered by 6384 to 0x58E710 for
        // sub_0040DE70.
        ctx->SetS32(RegisterMap.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.s0)));
        bool que_0x50 = (ctx->GetU64(RegisterMap.a0) == ctx->GetU64(RegisterMap.zero));
        if (que_0x50)
        {
            ctx->SetS32(RegisterMap.a0, 5832704);
        }
        else
        {
            ctx->SetU64(RegisterMap.ra, (ulong)(0x34EC38));
            sub_003C0540(ctx, ram);
            ctx->SetS32(RegisterMap.a0, 5832704);
        }

        // a1 gets 0x849F0000 as a signed 32-bit value, and 0x54BD is OR'd into its low bits, so
        // its low word becomes 0x849F54BD.
        ctx->SetS32(RegisterMap.a1, unchecked((int)0x849F0000));
        ctx->SetS32(RegisterMap.a0, ctx->GetS32(RegisterMap.a0) + -6384);
        ctx->SetU64(RegisterMap.a1, ctx->GetU64(RegisterMap.a1) | 21693ul);
        ctx->SetU64(RegisterMap.ra, (ulong)(0x34EC50));
        ctx->SetS32(RegisterMap.a2, 1);
        sub_0040DE70(ctx, ram);
        ctx->SetU64(RegisterMap.v0, ctx->GetU64(RegisterMap.s2) & 1ul);
        bool bc_0xb4 = (ctx->GetU64(RegisterMap.v0) == ctx->GetU64(RegisterMap.zero));
        // +60 is cleared after sub_0040DE70 returns and before the optional sub_003C0480 call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterMap.s0) + 60, ctx->GetU32(RegisterMap.zero));
        if (!bc_0xb4)
        {
            ctx->SetU64(RegisterMap.ra, (ulong)(0x34EC64));
            ctx->SetU64(RegisterMap.a0, ctx->GetU64(RegisterMap.s0) + ctx->GetU64(RegisterMap.zero));
            sub_003C0480(ctx, ram);
        }

        ctx->SetVec(RegisterMap.s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 48));
        ctx->SetVec(RegisterMap.s1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 32));
        ctx->SetVec(RegisterMap.s2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 16));
        ctx->SetU64(RegisterMap.ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(RegisterMap.sp)));
        ctx->SetS32(RegisterMap.sp, ctx->GetS32(RegisterMap.sp) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RegisterMap.ra));
    }
}
