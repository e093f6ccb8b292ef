// Auto-generated file. Do not edit manually.
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001520D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001520D0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
        ctx->SetS32(3, 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
        ctx->SetS32(16, 1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8156u));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
        var bne0x001520fcTaken = ctx->GetU64(4) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
        if (!bne0x001520fcTaken)
        {
            ctx->SetU64(31, 0x00152114u); // 1384724
            ctx->SetS32(4, 80);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x0015211Cu); // 1384732
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0014FD60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8156u, ctx->GetU32(2));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8156u));
        ctx->SetU64(31, 0x0015212Cu); // 1384748
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0014FDD0(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetS32(3, 4915200);
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 19760);
        ctx->SetS32(3, ctx->GetS32(3) + 5848);
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 368u));
        var bne0x001521bcTaken = ctx->GetU64(2) != ctx->GetU64(16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
        if (!bne0x001521bcTaken)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8156u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(0));
        var bne0x00152204Taken = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
        if (!bne0x00152204Taken)
        {
            ctx->SetU64(31, 0x00152178u); // 1384824
            ctx->SetS32(4, 80);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x00152180u); // 1384832
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0014FD60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8156u, ctx->GetU32(2));
        }
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8156u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        var beq0x00152220Taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        var inRange = false;
        if (!beq0x00152220Taken)
        {
            var negative = ctx->GetS64(16) < 0L;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!negative)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                {
                    var slt = ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL;
                    ctx->SetU64(2, slt);
                }
                var beq0x00152248Taken = ctx->GetU64(2) == ctx->GetU64(0);
                {
                    var slti = ctx->GetS64(16) < 8L ? 1UL : 0UL;
                    ctx->SetU64(2, slti);
                }
                if (!beq0x00152248Taken)
                {
                    var bne0x00152254Taken = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    inRange = bne0x00152254Taken;
                }
            }
        }
        if (!inRange)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        var beq0x00152268Taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        var bne0x00152284Taken = false;
        if (!beq0x00152268Taken)
        {
            ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 60u));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << ((int)ctx->GetU32(16) & 31)));
            ctx->SetU64(2, ctx->GetU64(2) & 255UL);
            ctx->SetU64(3, ctx->GetU64(4) & ctx->GetU64(2));
            bne0x00152284Taken = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!bne0x00152284Taken)
            {
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                ctx->SetS32(4, 20);
                ctx->SetU64(31, 0x001521E8u); // 1384936
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 60u, (byte)ctx->GetU32(2));
                sub_003C03B0(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(19) + 5848);
                ctx->SetS32(5, (int)ctx->GetU32(16) << 3);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(3));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 31u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 24u);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 15u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 8u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(7));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(3));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(4));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
            }
        }
        if (!bne0x00152284Taken)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(2, 2);
        var bne0x00152354Taken = ctx->GetU64(5) != ctx->GetU64(2);
        ctx->SetS32(2, ctx->GetS32(19) + 5848);
        if (!bne0x00152354Taken)
        {
            ctx->SetS32(2, ctx->GetS32(20) + 19760);
            ctx->SetS32(4, 1);
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 369u));
            if (ctx->GetU64(3) != ctx->GetU64(4))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
            }
            ctx->SetS32(2, 1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8156u));
            var bne0x00152384Taken = ctx->GetU64(3) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
            if (!bne0x00152384Taken)
            {
                ctx->SetU64(31, 0x00152290u); // 1385104
                ctx->SetS32(4, 80);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x00152298u); // 1385112
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0014FD60(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8156u, ctx->GetU32(2));
            }
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8156u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            var beq0x00152400Taken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            var secondInRange = false;
            if (!beq0x00152400Taken)
            {
                var secondNegative = ctx->GetS64(16) < 0L;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!secondNegative)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    {
                        var slt = ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL;
                        ctx->SetU64(2, slt);
                    }
                    var beq0x00152428Taken = ctx->GetU64(2) == ctx->GetU64(0);
                    {
                        var slti = ctx->GetS64(16) < 8L ? 1UL : 0UL;
                        ctx->SetU64(2, slti);
                    }
                    if (!beq0x00152428Taken)
                    {
                        var bne0x00152434Taken = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, 1);
                        secondInRange = bne0x00152434Taken;
                    }
                }
            }
            if (!secondInRange)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            var beq0x00152448Taken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!beq0x00152448Taken)
            {
                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 60u));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << ((int)ctx->GetU32(16) & 31)));
                ctx->SetU64(2, ctx->GetU64(2) & 255UL);
                ctx->SetU64(3, ctx->GetU64(4) & ctx->GetU64(2));
                var bne0x00152464Taken = ctx->GetU64(3) != ctx->GetU64(0);
                if (!bne0x00152464Taken)
                {
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                    ctx->SetS32(4, 20);
                    ctx->SetU64(31, 0x00152300u); // 1385216
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 60u, (byte)ctx->GetU32(2));
                    sub_003C03B0(ctx, ram);
                    ctx->SetS32(3, ctx->GetS32(19) + 5848);
                    ctx->SetS32(5, (int)ctx->GetU32(16) << 3);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(3));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 31u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 24u);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 15u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 8u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(3));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(4));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(2));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 71u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 64u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(3));
                }
            }
            ctx->SetS32(2, ctx->GetS32(19) + 5848);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
