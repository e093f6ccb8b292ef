using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from game ELF at 0x001bc6e8
    /// </summary>
    public static unsafe void sub_001BC6E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1820392u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -112));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetS32(16, (ctx->GetS32(17) + 60));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60u));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(31, 1820456ul);
        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_00463750(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1ul : 0ul));
        if ((ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        } else {
            ctx->SetS32(3, (ctx->GetS32(3) + 4));
            bool again;
            do {
                ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1ul : 0ul));
                again = !((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(3, (ctx->GetS32(3) + 4));
            } while (again);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        }
        ctx->SetS32(3, (ctx->GetS32(18) - ctx->GetS32(19)));
        ctx->SetS32(18, (ctx->GetS32(17) + 76));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
        ctx->SetS32(20, (ctx->GetS32(17) + 60));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
        ctx->SetS32(21, (ctx->GetS32(17) + 92));
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(31, 1820556ul);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00463750(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1ul : 0ul));
        if ((ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        } else {
            ctx->SetS32(3, (ctx->GetS32(3) + 4));
            bool again;
            do {
                ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1ul : 0ul));
                again = !((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(3, (ctx->GetS32(3) + 4));
            } while (again);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        }
        ctx->SetS32(4, (ctx->GetS32(16) - ctx->GetS32(19)));
        ctx->SetS32(6, 1);
        ctx->SetS32(3, 5308416);
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(4)));
        ctx->SetS32(3, (ctx->GetS32(3) + 1288));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
        ctx->SetS32(5, -1171390464);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 96u, ctx->GetU32(6));
        ctx->SetU64(5, (ctx->GetU64(5) | 35747ul));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 92u, ctx->GetU32(0));
        ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 80u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u));
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(16)));
        var mulResult = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
        ctx->LO = (ulong)(int)mulResult;
        ctx->HI = (ulong)(int)(mulResult >> 32);
        ctx->SetS32(2, (int)mulResult);
        ctx->SetS32(2, (ctx->GetS32(2) >> 2));
        if ((ctx->GetU64(2) == 0ul)) {
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 19u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6) + 12u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 27u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 20u);
        ctx->SetU64(31, 1820708ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 92u));
        sub_001BAEA8(ctx, ram);
        ctx->SetS32(2, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 92u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 100u, ctx->GetU32(4));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
        ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(2)) ? 1ul : 0ul));
        if ((ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetU64(4, ctx->GetU64(20));
            ctx->SetU64(31, 1820788ul);
            ctx->SetU64(6, (ctx->GetU64(21) + ctx->GetU64(0)));
            sub_0011CBC0(ctx, ram);
        } else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64u));
            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, (ctx->GetS32(2) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(4));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(2, 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
