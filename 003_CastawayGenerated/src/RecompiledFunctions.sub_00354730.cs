namespace Castaway.Generated;

using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00354730(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3491632u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(5, 10);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        ctx->SetU64(31, 3491664ul);
        ctx->SetS32(4, ctx->GetS32(17) + 264);
        sub_001249A0(ctx, ram);
        bool hasResult = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        if (!hasResult)
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
            bool noObject = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(16, 2);
            if (!noObject)
            {
                ctx->SetZ32(2, (uint)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 144u));
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                ctx->SetU64(2, ctx->GetU64(2) | 2ul);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
                ctx->SetU64(31, 3491712ul);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 144u, (ushort)ctx->GetU32(2));
                sub_001E3128(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                ctx->SetS32(2, 5242880);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294965636u));
                ctx->SetS32(3, 5767168);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(5));
                ctx->SetS32(10, ctx->GetS32(17) + 80);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 20u, (ushort)ctx->GetU32(16));
                ctx->SetS32(7, 4849664);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 22u, (byte)ctx->GetU32(0));
                ctx->SetS32(11, ctx->GetS32(3) + -19712);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 23u, (byte)ctx->GetU32(0));
                ctx->SetS32(9, ctx->GetS32(4) + -1);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(17) + 244);
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
                        }
                        ctx->SetU64(2, (ctx->GetS64(6) < ctx->GetS64(2)) ? 1ul : 0ul);
                        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294966808u));
                        if (!outOfRange)
                        {
                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(9));
                            ctx->SetS32(4, (int)ctx->GetU32(2) << 2);
                            ctx->SetS32(2, ctx->GetS32(2) + 1);
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(11));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294966808u, ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                            ctx->SetS32(3, (int)ctx->GetU32(3) << 9);
                            ctx->SetS32(3, (int)ctx->GetU32(3) >>> 9);
                            ctx->SetS32(8, 1065353216);
                            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(8));
                            ctx->SetFpuBits(2, ctx->GetU32(3));
                            ctx->SetFpuBits(4, ctx->GetU32(8));
                            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
                            ctx->SetS32(3, (int)ctx->GetU32(6) << 2);
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(1));
                        }
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                    }
                    ctx->SetU64(2, (ctx->GetS64(6) < 3L) ? 1ul : 0ul);
                    ctx->SetS32(5, ctx->GetS32(5) + 4);
                }
                while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetU64(5, ctx->GetU64(10) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                ctx->SetU64(31, 3491932ul);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
                sub_001E3138(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->SetS32(5, ctx->GetS32(29) + 48);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetU64(31, 3491960ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(2));
                sub_001E3138(ctx, ram);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1076u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetU64(3, (ctx->GetS64(7) < 100L) ? 1ul : 0ul);
                bool firstFull = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 240u, ctx->GetU32(2));
                if (!firstFull)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1072u));
                    ctx->SetS32(5, ctx->GetS32(29) + 16);
                    ctx->SetS32(6, 8);
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(7));
                    ctx->SetS32(4, (int)ctx->GetU32(4) << 3);
                    ctx->SetS32(4, ctx->GetS32(4) + 272);
                    ctx->SetU64(31, 3492012ul);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    sub_00463750(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1076u));
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1076u, ctx->GetU32(3));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1072u));
                    ctx->SetS32(16, 100);
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }
                    ctx->SetS32(5, ctx->GetS32(29) + 16);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                    ctx->SetS32(6, 8);
                    {
                        int dividend = ctx->GetS32(2);
                        int divisor = ctx->GetS32(16);
                        if (divisor == 0) { ctx->LO = (ulong)((long)(dividend < 0 ? 1 : -1)); ctx->HI = (ulong)(long)dividend; }
                        else if (dividend == int.MinValue && divisor == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0UL; }
                        else { ctx->LO = (ulong)(long)(dividend / divisor); ctx->HI = (ulong)(long)(dividend % divisor); }
                    }
                    ctx->SetU64(4, ctx->HI);
                    ctx->SetS32(4, (int)ctx->GetU32(4) << 3);
                    ctx->SetS32(4, ctx->GetS32(4) + 272);
                    ctx->SetU64(31, 3492080ul);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    sub_00463750(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1072u));
                    ctx->SetS32(2, 100);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    {
                        int dividend = ctx->GetS32(3);
                        int divisor = ctx->GetS32(16);
                        if (divisor == 0) { ctx->LO = (ulong)((long)(dividend < 0 ? 1 : -1)); ctx->HI = (ulong)(long)dividend; }
                        else if (dividend == int.MinValue && divisor == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0UL; }
                        else { ctx->LO = (ulong)(long)(dividend / divisor); ctx->HI = (ulong)(long)(dividend % divisor); }
                    }
                    ctx->SetU64(2, ctx->HI);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1072u, ctx->GetU32(2));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1076u));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 128u));
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 156u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 22u, (byte)ctx->GetU32(3));
                ctx->SetU64(2, (ctx->GetS64(7) < 100L) ? 1ul : 0ul);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 23u, (byte)ctx->GetU32(4));
                bool secondFull = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 20u, (ushort)ctx->GetU32(0));
                if (!secondFull)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1072u));
                    ctx->SetS32(5, ctx->GetS32(29) + 16);
                    ctx->SetS32(6, 8);
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(7));
                    ctx->SetS32(4, (int)ctx->GetU32(4) << 3);
                    ctx->SetS32(4, ctx->GetS32(4) + 272);
                    ctx->SetU64(31, 3492184ul);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    sub_00463750(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1076u));
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1076u, ctx->GetU32(3));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1072u));
                    ctx->SetS32(16, 100);
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }
                    ctx->SetS32(5, ctx->GetS32(29) + 16);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                    ctx->SetS32(6, 8);
                    {
                        int dividend = ctx->GetS32(2);
                        int divisor = ctx->GetS32(16);
                        if (divisor == 0) { ctx->LO = (ulong)((long)(dividend < 0 ? 1 : -1)); ctx->HI = (ulong)(long)dividend; }
                        else if (dividend == int.MinValue && divisor == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0UL; }
                        else { ctx->LO = (ulong)(long)(dividend / divisor); ctx->HI = (ulong)(long)(dividend % divisor); }
                    }
                    ctx->SetU64(4, ctx->HI);
                    ctx->SetS32(4, (int)ctx->GetU32(4) << 3);
                    ctx->SetS32(4, ctx->GetS32(4) + 272);
                    ctx->SetU64(31, 3492252ul);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    sub_00463750(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1072u));
                    ctx->SetS32(2, 100);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    {
                        int dividend = ctx->GetS32(3);
                        int divisor = ctx->GetS32(16);
                        if (divisor == 0) { ctx->LO = (ulong)((long)(dividend < 0 ? 1 : -1)); ctx->HI = (ulong)(long)dividend; }
                        else if (dividend == int.MinValue && divisor == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0UL; }
                        else { ctx->LO = (ulong)(long)(dividend / divisor); ctx->HI = (ulong)(long)(dividend % divisor); }
                    }
                    ctx->SetU64(2, ctx->HI);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1072u, ctx->GetU32(2));
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
