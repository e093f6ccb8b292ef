using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Static recompiled functions. Do not edit.</summary>
public static unsafe partial class RecompiledFunctions
{
    public static void sub_004005B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004005B0u, ctx, ram))
            return;

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 52u)));

        ctx->SetS32(29, ctx->GetS32(29) + -32);

        ctx->SetS32(3, (int)((0u + 1)));

        Ps2Memory.LoadDoubleLeft(ctx, ram, unchecked((int)6), ctx->GetU32(2) + 7u);

        Ps2Memory.LoadDoubleRight(ctx, ram, unchecked((int)6), ctx->GetU32(2));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8u)));

        Ps2Memory.StoreDoubleLeft(ctx, ram, unchecked((int)6), ctx->GetU32(29) + 7u);

        Ps2Memory.StoreDoubleRight(ctx, ram, unchecked((int)6), ctx->GetU32(29));

        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), (uint)(ctx->GetU32(7)));

        Ps2Memory.LoadDoubleLeft(ctx, ram, unchecked((int)6), ctx->GetU32(2) + 19u);

        Ps2Memory.LoadDoubleRight(ctx, ram, unchecked((int)6), ctx->GetU32(2) + 12u);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20u)));

        Ps2Memory.StoreDoubleLeft(ctx, ram, unchecked((int)6), ctx->GetU32(29) + 23u);

        Ps2Memory.StoreDoubleRight(ctx, ram, unchecked((int)6), ctx->GetU32(29) + 16u);

        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24u), (uint)(ctx->GetU32(7)));

        bool isModeOne = ctx->GetU64(5) == ctx->GetU64(3);

        ctx->SetU64(2, ((ctx->GetS64(5) < (long)(int)2) ? 1u : 0u));

        if (isModeOne)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u)));

            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));

            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20u)));

            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));

            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);

            ctx->SetS32(1, (int)unchecked((uint)((int)0x3F000000)));

            ctx->SetFpuBits(3, ctx->GetU32(1));

            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);

            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);

            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);

            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), (uint)(ctx->GetFpuBits(0)));

            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (uint)(ctx->GetFpuBits(1)));
        }
        else
        {
            bool isAtLeastTwo = ctx->GetU64(2) == ctx->GetU64(0);

            ctx->SetS32(2, (int)((0u + 2)));

            if (!isAtLeastTwo)
            {
                bool isModeZero = ctx->GetU64(5) == ctx->GetU64(0);

                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u)));

                if (isModeZero)
                {
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));

                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20u)));

                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));

                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);

                    ctx->SetS32(1, (int)unchecked((uint)((int)0x3F000000)));

                    ctx->SetFpuBits(3, ctx->GetU32(1));

                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);

                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);

                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);

                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), (uint)(ctx->GetFpuBits(1)));

                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16u), (uint)(ctx->GetFpuBits(0)));
                }
            }
            else
            {
                bool isModeTwo = ctx->GetU64(5) == ctx->GetU64(2);

                ctx->SetS32(2, (int)((0u + 3)));

                if (isModeTwo)
                {
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20u)));

                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));

                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u)));

                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));

                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);

                    ctx->SetS32(1, (int)unchecked((uint)((int)0x3F000000)));

                    ctx->SetFpuBits(2, ctx->GetU32(1));

                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);

                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);

                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);

                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20u), (uint)(ctx->GetFpuBits(0)));

                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (uint)(ctx->GetFpuBits(1)));
                }
                else
                {
                    bool isModeThree = ctx->GetU64(5) == ctx->GetU64(2);

                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20u)));

                    if (isModeThree)
                    {
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));

                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u)));

                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));

                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);

                        ctx->SetS32(1, (int)unchecked((uint)((int)0x3F000000)));

                        ctx->SetFpuBits(2, ctx->GetU32(1));

                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);

                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);

                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);

                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20u), (uint)(ctx->GetFpuBits(0)));

                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16u), (uint)(ctx->GetFpuBits(1)));
                    }
                }
            }
        }

        Ps2Memory.LoadDoubleLeft(ctx, ram, unchecked((int)2), ctx->GetU32(29) + 7u);

        Ps2Memory.LoadDoubleRight(ctx, ram, unchecked((int)2), ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u)));

        Ps2Memory.StoreDoubleLeft(ctx, ram, unchecked((int)2), ctx->GetU32(4) + 7u);

        Ps2Memory.StoreDoubleRight(ctx, ram, unchecked((int)2), ctx->GetU32(4));

        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8u), (uint)(ctx->GetU32(3)));

        Ps2Memory.LoadDoubleLeft(ctx, ram, unchecked((int)7), ctx->GetU32(29) + 23u);

        Ps2Memory.LoadDoubleRight(ctx, ram, unchecked((int)7), ctx->GetU32(29) + 16u);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24u)));

        Ps2Memory.StoreDoubleLeft(ctx, ram, unchecked((int)7), ctx->GetU32(4) + 19u);

        Ps2Memory.StoreDoubleRight(ctx, ram, unchecked((int)7), ctx->GetU32(4) + 12u);

        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 20u), (uint)(ctx->GetU32(8)));

        ctx->SetS32(29, ctx->GetS32(29) + 32);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00400720(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00400720u, ctx, ram))
            return;

        ctx->SetS32(29, (int)((ctx->GetU32(29) + 4294967152ul)));

        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec((int)19));

        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec((int)16));

        ctx->SetU64(19, (ctx->GetU64(5) + (ulong)(0)));

        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec((int)17));

        ctx->SetS32(2, (int)((ctx->GetU32(19) + 80u)));

        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec((int)18));

        ctx->SetS32(3, (int)((ctx->GetU32(19) + 92u)));

        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64u), (ulong)(ctx->GetU64(31)));

        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 80u)));

        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 104u)));

        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 92u)));

        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (uint)(ctx->GetFpuBits(1)));

        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4u)));

        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), (uint)(ctx->GetFpuBits(0)));

        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8u)));

        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16u), (uint)(ctx->GetFpuBits(2)));

        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), (uint)(ctx->GetFpuBits(1)));

        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4u)));

        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20u), (uint)(ctx->GetFpuBits(0)));

        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8u)));

        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24u), (uint)(ctx->GetFpuBits(1)));

        Ps2Memory.LoadDoubleLeft(ctx, ram, unchecked((int)2), ctx->GetU32(29) + 7u);

        Ps2Memory.LoadDoubleRight(ctx, ram, unchecked((int)2), ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u)));

        Ps2Memory.StoreDoubleLeft(ctx, ram, unchecked((int)2), ctx->GetU32(29) + 39u);

        Ps2Memory.StoreDoubleRight(ctx, ram, unchecked((int)2), ctx->GetU32(29) + 32u);

        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 40u), (uint)(ctx->GetU32(3)));

        Ps2Memory.LoadDoubleLeft(ctx, ram, unchecked((int)2), ctx->GetU32(29) + 23u);

        Ps2Memory.LoadDoubleRight(ctx, ram, unchecked((int)2), ctx->GetU32(29) + 16u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24u)));

        Ps2Memory.StoreDoubleLeft(ctx, ram, unchecked((int)2), ctx->GetU32(29) + 51u);

        Ps2Memory.StoreDoubleRight(ctx, ram, unchecked((int)2), ctx->GetU32(29) + 44u);

        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 52u), (uint)(ctx->GetU32(3)));

        bool hasChildren = ctx->GetU64(6) != ctx->GetU64(0);

        ctx->SetS32(5, (int)((ctx->GetU32(29) + 32u)));

        if (!hasChildren)
        {
            ctx->SetU64(31, (ulong)(4196280L));

            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 48u), (uint)(ctx->GetU32(19)));

            sub_00400840(ctx, ram);

            ctx->SetVec((int)16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        }
        else
        {
            ctx->SetU64(31, (ulong)(4196296L));

            ctx->SetS32(6, ctx->GetS32(6) + -1);

            sub_00400978(ctx, ram);

            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 108u)));

            ctx->SetU64(18, (ctx->GetU64(2) + (ulong)(0)));

            ctx->SetS32(17, (int)((ctx->GetU32(18) + 56u)));

            ctx->SetS32(4, (int)((0u + 84u)));

            ctx->SetS32(16, (int)(((uint)(ctx->GetU32(16)) << (int)(2))));

            ctx->SetU64(31, (ulong)(4196324L));

            ctx->SetS32(16, (int)((ctx->GetU32(17) + ctx->GetU32(16))));

            sub_003C03B0(ctx, ram);

            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 108u)));

            ctx->SetU64(4, (ctx->GetU64(2) + (ulong)(0)));

            ctx->SetU64(31, (ulong)(4196340L));

            ctx->SetU64(5, (ctx->GetU64(18) + (ulong)(0)));

            sub_00400160(ctx, ram);

            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), (uint)(ctx->GetU32(2)));

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 108u)));

            ctx->SetS32(2, (int)(((uint)(ctx->GetU32(2)) << (int)(2))));

            ctx->SetS32(2, (int)((ctx->GetU32(17) + ctx->GetU32(2))));

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));

            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 48u), (uint)(ctx->GetU32(19)));

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 108u)));

            ctx->SetS32(2, (int)(((uint)(ctx->GetU32(2)) << (int)(2))));

            ctx->SetS32(17, (int)((ctx->GetU32(17) + ctx->GetU32(2))));

            ctx->SetU64(31, (ulong)(4196384L));

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));

            sub_00400840(ctx, ram);

            ctx->SetVec((int)16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        }

        ctx->SetVec((int)17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));

        ctx->SetVec((int)18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));

        ctx->SetVec((int)19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));

        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 64u))));

        ctx->SetS32(29, ctx->GetS32(29) + 144);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00400840(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00400840u, ctx, ram))
            return;

        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 12u)));

        ctx->SetS32(2, (int)((ctx->GetU32(4) + 12u)));

        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4))));

        sub_0040084C(ctx, ram);
    }
}
