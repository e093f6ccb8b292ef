#pragma warning disable CS0162 // Unreachable code (from constant goto patterns)
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Recompiled R5900 functions. Auto-generated — do not edit.</summary>
public static partial class RecompiledFunctions
{
    /// <summary>R5900 @ 0x0014EC50</summary>
    public static unsafe void sub_0014EC50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1371216u, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -192)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16)), ctx->GetU32(5));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 128)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 176)), ctx->GetVec(16));
        ctx->SetU64(19, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 160)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 144)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 112)), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96)), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80)), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32)), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 396))));
        ctx->SetU64(2, ctx->GetU64(3) & 1UL);
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 36))));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 404))));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 32))));
            ctx->F[4] = Ps2Float.Min(ctx->F[3], ctx->F[0]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 400))));
            ctx->F[3] = Ps2Float.Max(ctx->F[3], ctx->F[0]);
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[4]));
            ctx->SetS32(2, (int)ctx->GetFpuBits(0));
            ctx->F[0] = Ps2Float.Max(ctx->F[2], ctx->F[1]);
            ctx->F[2] = Ps2Float.Min(ctx->F[2], ctx->F[1]);
            ctx->SetU64(18, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[3]));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 24)), ctx->GetFpuBits(1));
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[2]));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 20)), ctx->GetFpuBits(1));
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(21, (int)ctx->GetFpuBits(1));
            ctx->SetU64(31, 1371364UL);
            ctx->SetU64(20, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            sub_00248AC0(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((long)(ctx->GetU32(2) + (ulong)-22880L)))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 24))));
            ctx->SetU64(3, (ulong)(((long)ctx->GetS64(2) < (long)ctx->GetS64(18)) ? 1 : 0));
            ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 452))));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 20))));
                while (true)
                {
                    ctx->SetU64(2, (ulong)(((long)ctx->GetS64(21) < (long)ctx->GetS64(17)) ? 1 : 0));
                    ctx->SetS32(22, unchecked((int)(ctx->GetS32(18) + 1)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
                        do
                        {
                            ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                            ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                            ctx->SetS32(7, 1);
                            ctx->SetU64(31, 1371424UL);
                            sub_00248E18(ctx, ram);
                            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(23) + ctx->GetU64(0))));
                            ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
                            ctx->SetU64(31, 1371436UL);
                            sub_001E4390(ctx, ram);
                            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
                            ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
                            ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                            ctx->SetU64(31, 1371456UL);
                            sub_0014DEA0(ctx, ram);
                            ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(16) ^ ctx->GetU64(30))));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(2, unchecked((int)(ctx->GetS32(20) + 1)));
                                if (!(ctx->GetU64(3) == 0UL))
                                {
                                    ctx->SetU64(20, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                                }
                            }

                            ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) + 1)));
                            ctx->SetU64(2, (ulong)(((long)ctx->GetS64(21) < (long)ctx->GetS64(17)) ? 1 : 0));
                            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
                        }
                        while (ctx->GetU64(2) == ctx->GetU64(0));
                    }

                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 24))));
                    ctx->SetU64(18, unchecked((ulong)(ctx->GetU64(22) + ctx->GetU64(0))));
                    ctx->SetU64(2, (ulong)(((long)ctx->GetS64(3) < (long)ctx->GetS64(18)) ? 1 : 0));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        break;
                    }

                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 20))));
                }
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(20));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 464))));
            ctx->SetU64(16, (ulong)(((long)ctx->GetS64(0) < (long)ctx->GetS64(20)) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                goto L1;
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 424))));
            ctx->SetU64(2, (ulong)(((long)ctx->GetS64(2) < (long)ctx->GetS64(20)) ? 1 : 0));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                goto L1;
            }

            int graph_1371360_branch = 1;
            ctx->SetU64(16, (ulong)((((ulong)(ctx->GetU64(0))) < ((ulong)(ctx->GetU64(20)))) ? 1 : 0));
            if (graph_1371360_branch != 0)
            {
                goto L1;
            }

        }
        ctx->SetS32(2, unchecked((int)(ctx->GetU32(3) >> 1)));
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        ctx->SetS32(5, 1);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            goto L2;
        }

        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 36))));
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 32))));
        ctx->SetU64(31, 1371584UL);
        ctx->SetS32(16, 5308416);
        sub_00248B50(ctx, ram);
        ctx->SetU64(21, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((long)(ctx->GetU32(16) + (ulong)-22880L)))));
        ctx->SetU64(31, 1371600UL);
        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
        sub_001E4540(ctx, ram);
        ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        ctx->SetS32(2, 5308416);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((long)(ctx->GetU32(2) + (ulong)-22888L)))));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        }
        else
        {
            ctx->SetU64(31, 1371628UL);
            ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
            sub_001DFEA0(ctx, ram);
            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        }

        ctx->SetU64(18, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
        {
            ctx->SetS32(20, unchecked((int)(ctx->GetS32(16) + 12)));
            if (!(ctx->GetU64(17) == ctx->GetU64(0)))
            {
                ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 452))));
                ctx->SetU64(31, 1371660UL);
                ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(20) + ctx->GetU64(0))));
                sub_0017BED0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16))));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    goto L0;
                }

                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 12))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + 4))));
                ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((long)(ctx->GetU32(21) + (ulong)-22880L)))));
                if (ctx->GetU64(16) == ctx->GetU64(2))
                {
                    goto L0;
                }

                ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(21) + ctx->GetU64(0))));
                do
                {
                    ctx->SetU64(31, 1371696UL);
                    ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                    sub_001E4390(ctx, ram);
                    ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
                    ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
                    ctx->SetU64(31, 1371716UL);
                    ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                    sub_0014DEA0(ctx, ram);
                    ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(17) ^ ctx->GetU64(22))));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, unchecked((int)(ctx->GetS32(18) + 1)));
                        if (!(ctx->GetU64(3) == 0UL))
                        {
                            ctx->SetU64(18, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                        }
                    }

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + 4))));
                    ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 3)));
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(21) + ctx->GetU64(0))));
                }
                while (!(ctx->GetU64(16) == ctx->GetU64(2)));
            }
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16))));
        L0:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(18));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 464))));
        ctx->SetU64(16, (ulong)(((long)ctx->GetS64(0) < (long)ctx->GetS64(18)) ? 1 : 0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 424))));
            ctx->SetU64(2, (ulong)(((long)ctx->GetS64(2) < (long)ctx->GetS64(18)) ? 1 : 0));
            ctx->SetU64(16, ctx->GetU64(2) ^ 1UL);
        }

        L1:
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
        ctx->SetU64(31, 1371792UL);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        int graph_1371672_branch = 1;
        ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        if (graph_1371672_branch != 0)
        {
            goto L3;
        }

        L2:
        ctx->SetS32(2, 1);
        L3:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 176))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 160))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 144))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 128))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 112))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80))));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64))));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32))));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 192)));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }

    /// <summary>R5900 @ 0x0014EED0</summary>
    public static unsafe void sub_0014EED0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1371856u, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -112)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96)), ctx->GetVec(16));
        ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64)), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 492))));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((uint)(ctx->GetU32(17) + 499)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((uint)(ctx->GetU32(17) + 492)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, unchecked((uint)(ctx->GetU32(17) + 507)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, unchecked((uint)(ctx->GetU32(17) + 500)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, unchecked((uint)(ctx->GetU32(17) + 515)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, unchecked((uint)(ctx->GetU32(17) + 508)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((uint)(ctx->GetU32(29) + 7)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked((uint)(ctx->GetU32(29))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, unchecked((uint)(ctx->GetU32(29) + 15)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, unchecked((uint)(ctx->GetU32(29) + 8)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, unchecked((uint)(ctx->GetU32(29) + 23)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, unchecked((uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, 1371944UL);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(17) + 492)));
            sub_00177320(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29)))));
            ctx->SetS32(5, 200);
            ctx->SetS32(2, 201);
            if (!(ctx->GetU64(3) == ctx->GetU64(5)))
            {
                if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                {
                    ctx->SetS32(4, 716111872);
                    goto L0;
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 20))));
                    ctx->SetS32(16, 5308416);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((long)(ctx->GetU32(16) + (ulong)-22880L)))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 492)), ctx->GetU32(5));
                    ctx->SetU64(31, 1371992UL);
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 512)), ctx->GetU32(2));
                    sub_001E4B90(ctx, ram);
                    ctx->SetU64(31, 1372000UL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((long)(ctx->GetU32(16) + (ulong)-22880L)))));
                    sub_001E4B50(ctx, ram);
                    ctx->SetU64(31, 1372008UL);
                    sub_0034B3F8(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 20))));
                    ctx->SetU64(31, 1372020UL);
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(4))));
                    sub_0034B430(ctx, ram);
                    ctx->SetS32(4, 1494024192);
                    ctx->SetU64(31, 1372032UL);
                    ctx->SetU64(4, ctx->GetU64(4) | 14928UL);
                    sub_002E90C0(ctx, ram);
                    bool graph_1371996_branch = true;
                    ctx->SetS32(4, 716111872);
                    if (graph_1371996_branch)
                    {
                        goto L0;
                    }

                }
            }

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 20))));
            ctx->SetS32(16, 5308416);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((long)(ctx->GetU32(16) + (ulong)-22880L)))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 512)), ctx->GetU32(3));
            ctx->SetU64(31, 1372064UL);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 492)), ctx->GetU32(2));
            sub_001E4B90(ctx, ram);
            ctx->SetU64(31, 1372072UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((long)(ctx->GetU32(16) + (ulong)-22880L)))));
            sub_001E4B50(ctx, ram);
            ctx->SetU64(31, 1372080UL);
            sub_0034B3F8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 20))));
            ctx->SetU64(31, 1372092UL);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(4))));
            sub_0034B430(ctx, ram);
            ctx->SetS32(4, -251723776);
            ctx->SetU64(31, 1372104UL);
            ctx->SetU64(4, ctx->GetU64(4) | 26934UL);
            sub_002E90C0(ctx, ram);
            ctx->SetS32(4, 716111872);
            L0:
            ctx->SetU64(31, 1372116UL);
            ctx->SetU64(4, ctx->GetU64(4) | 62296UL);
            sub_002E90C0(ctx, ram);
            ctx->SetS32(3, 4915200);
            ctx->SetS32(2, 10);
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 5168)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32)), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 40)), ctx->GetU32(3));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(17) + 428)));
            ctx->SetS32(16, 4915200);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(29) + 32)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 8))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 36)), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 12))));
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 1372168UL);
            ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 5872)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 40)), ctx->GetU32(16));
            ctx->SetS32(2, 1);
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64))));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 112)));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }
}
