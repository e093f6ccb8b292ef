using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
#pragma warning disable CS0164
#pragma warning disable CS0219

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Auto-generated — DO NOT EDIT
    // Function: 0x00232378
    public static unsafe void sub_00232378(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2302840, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -432);
        ctx->SetS32(2, (int)5308416);
        Ps2Memory.Write128(ctx, ram, (ulong)(ctx->GetU32(29) + 336), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ulong)(ctx->GetU32(29) + 320), ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ulong)(ctx->GetU32(29) + 304), ctx->GetVec(21));
        ctx->SetS32(20, (int)5308416);
        Ps2Memory.Write128(ctx, ram, (ulong)(ctx->GetU32(29) + 288), ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ulong)(ctx->GetU32(29) + 256), ctx->GetVec(30));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(2) + 1736)));
        ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ulong)(ctx->GetU32(29) + 384), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ulong)(ctx->GetU32(29) + 368), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ulong)(ctx->GetU32(29) + 352), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ulong)(ctx->GetU32(29) + 272), ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, (ulong)(ctx->GetU32(29) + 240), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 424), ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 416), ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 408), ctx->GetFpuBits(21));
        bool cr389 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 400), ctx->GetFpuBits(20));
        if (!cr389)
        {
            ctx->SetS32(2, (int)5308416);
            ctx->SetS32(17, (int)1);
            ctx->SetS32(16, ctx->GetS32(2) + 1560);
            ctx->SetS32(18, (int)-1);
            bool cr416;
            do
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2302964);
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                sub_003DCCB0(ctx, ram);
                cr416 = !(ctx->GetU64(17) == ctx->GetU64(18));
                ctx->SetS32(16, ctx->GetS32(16) + 88);
            } while (cr416);
            ctx->SetS32(2, (int)1);
            ctx->SetS32(4, (int)2424832);
            ctx->SetS32(4, ctx->GetS32(4) + 23464);
            ctx->SetU64(31, 2302996);
            Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(21) + 1736), ctx->GetU32(2));
            sub_0047D090(ctx, ram);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(20) + 1872)));
        bool cr447 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)5308416);
        if (!cr447)
        {
            ctx->SetS32(2, (int)1);
            ctx->SetS32(3, (int)-1);
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            bool cr456;
            do
            {
                cr456 = !(ctx->GetU64(2) == ctx->GetU64(3));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
            } while (cr456);
            ctx->SetS32(2, (int)1);
            Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(20) + 1872), ctx->GetU32(2));
            ctx->SetS32(2, (int)5308416);
        }
        ctx->SetS32(16, ctx->GetS32(2) + 19760);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(16) + 1124)));
        bool cr473 = !(ctx->GetU64(2) == ctx->GetU64(0));
        if (cr473)
        {
            Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(22) + 8), ctx->GetU32(0));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(30) + 80)));
            ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)(ctx->GetU32(3) + 16)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(3) + 20)));
            uint t0 = ctx->GetU32(2);
            ctx->SetU64(31, 2303100);
            ctx->SetS32(4, ctx->GetS32(30) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            bool cr520 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(2, (int)4784128);
            if (!cr520)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(16) + 372)));
                ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(17));
                ctx->SetU64(23, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
                ctx->SetS32(2, (int)4784128);
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(2) + 10272)));
            bool cr549 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            if (cr549)
            {
                goto label_2;
            }
            ctx->SetS32(2, (int)5767168);
            ctx->SetS32(16, ctx->GetS32(2) + 21856);
            ctx->SetU64(31, 2303156);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0040D9C0(ctx, ram);
            bool cr571 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(18) + 10272)));
            if (cr571)
            {
                goto label_1;
            }
label_0:
            bool cr576 = true;
            ctx->SetS32(2, (int)2);
            if (cr576)
            {
                goto label_28;
            }
label_1:
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2303184);
            ctx->SetS32(6, (int)1);
            sub_0040DD78(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(18) + 10272), ctx->GetU32(0));
label_2:
            ctx->SetU64(31, 2303196);
            sub_00346710(ctx, ram);
            ctx->SetU64(31, 2303204);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00346758(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 196), ctx->GetU32(2));
            ctx->SetS32(3, (int)5308416);
            ctx->SetS32(2, ctx->GetS32(3) + 19760);
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 4)));
            ctx->SetU64(3, ctx->GetU64(4) & 64);
            bool cr602 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(2) + 464)));
            if (!cr602)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(20) + 688)));
                bool cr608 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cr608)
                {
                    ctx->SetU64(2, ctx->GetU64(4) ^ 8);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
                }
                bool cr621 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(4) ^ 2);
                if (cr621)
                {
                    goto label_25;
                }
                bool cr625 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (cr625)
                {
                    goto label_25;
                }
                bool cr630 = true;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ulong)(ctx->GetU32(29) + 384)));
                if (cr630)
                {
                    goto label_29;
                }
            }
            ctx->SetU64(2, ctx->GetU64(4) & 1);
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            bool cr654 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 200), ctx->GetU32(0));
            if (!cr654)
            {
                ctx->SetS32(2, (int)1);
                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(20) + 684), ctx->GetU32(2));
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 6)));
            ctx->SetU64(2, ctx->GetU64(2) & 8);
            bool cr661 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)-1);
            if (!cr661)
            {
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)(ctx->GetU32(30) + 114)));
            }
            bool cr667 = ctx->GetS64(3) > 0L;
            if (cr667)
            {
                ctx->SetFpuBits(1, ctx->GetU32(3));
                ctx->F[(int)1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetS32(1, (int)1031798784);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                bool cr672 = true;
                ctx->F[(int)23] = Ps2Float.Mul(ctx->F[(int)1], ctx->F[(int)0]);
                if (cr672)
                {
                    goto label_3;
                }
            }
            ctx->SetS32(1, (int)-1082130432);
            ctx->SetFpuBits(23, ctx->GetU32(1));
label_3:
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 6)));
            ctx->SetU64(2, ctx->GetU64(2) & 16);
            bool cr679 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 204), ctx->GetU32(0));
            if (!cr679)
            {
                Ps2Memory.Write16(ctx, ram, (ulong)(ctx->GetU32(30) + 116), (ushort)ctx->GetU32(0));
                ctx->SetS32(4, (int)1);
                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 204), ctx->GetU32(4));
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 6)));
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            bool cr704 = ctx->GetU64(2) == ctx->GetU64(0);
            if (!cr704)
            {
                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(20) + 684), ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19))));
                ctx->SetS32(2, (int)2);
                bool cr713 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, (int)3);
                if (!cr713 && !(ctx->GetU64(3) == ctx->GetU64(2)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(20) + 684)));
                    goto label_4;
                }
                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(20) + 684), ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(20) + 684)));
label_4:
            ctx->SetU64(2, ctx->GetU64(2) ^ 2);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                goto label_28;
            }
            bool cr722 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 3)));
            if (!cr722)
            {
                bool cr727 = !(ctx->GetU64(23) == ctx->GetU64(0));
                if (cr727)
                {
                    ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 7)));
                    goto label_5;
                }
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 4)));
                ctx->SetU64(2, ctx->GetU64(2) & 128);
                bool cr738 = ctx->GetU64(2) == ctx->GetU64(0);
                if (cr738)
                {
                    ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 7)));
                    goto label_5;
                }
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 6)));
                ctx->SetU64(2, ctx->GetU64(2) & 4);
                bool cr747 = ctx->GetU64(2) == ctx->GetU64(0);
                if (!cr747)
                {
                    ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 7)));
                    goto label_5;
                }
                ctx->SetU64(31, 2303508);
                sub_00177FC8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2303524);
                ctx->SetS32(6, (int)1);
                sub_00177F18(ctx, ram);
                bool cr765 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (cr765)
                {
                    goto label_28;
                }
            }
            ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 7)));
label_5:
            bool cr771 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 196)));
            if (!cr771)
            {
                ctx->SetU64(31, 2303552);
                ctx->SetS32(5, ctx->GetS32(5) + -2);
                sub_0030E020(ctx, ram);
            }
            ctx->SetS32(3, (int)4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(22) + 16)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(3) + 10392)));
            Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 208), ctx->GetU32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(2) + 4)));
            bool cr790 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(4) + 4)));
            if (!cr790)
            {
                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29)), ctx->GetU32(0));
                ctx->SetU64(31, 2303592);
                ctx->SetS32(4, (int)8);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2303600);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00245F68(ctx, ram);
                ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 4)));
                ctx->SetU64(2, ctx->GetU64(2) & 4);
                bool cr819 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29)), ctx->GetU32(7));
                if (!cr819)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)ctx->GetU32(7)));
                    ctx->SetS32(6, (int)402);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 208)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)(ctx->GetU32(3) + 16)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(3) + 20)));
                    uint t1 = ctx->GetU32(2);
                    ctx->SetU64(31, 2303648);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t1, ctx, ram);
                    bool cr862 = true;
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)ctx->GetU32(29)));
                    if (cr862)
                    {
                        goto label_6;
                    }
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)ctx->GetU32(7)));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(6, (int)402);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)(ctx->GetU32(3) + 16)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(3) + 20)));
                uint t2 = ctx->GetU32(2);
                ctx->SetU64(31, 2303684);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t2, ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)ctx->GetU32(29)));
label_6:
                ctx->SetS32(5, ctx->GetS32(16) + -1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)ctx->GetU32(6)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)(ctx->GetU32(3) + 32)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(3) + 36)));
                uint t3 = ctx->GetU32(2);
                ctx->SetU64(31, 2303712);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t3, ctx, ram);
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                bool cr919 = ctx->GetU64(21) == ctx->GetU64(0);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)ctx->GetU32(29)));
                if (!cr919)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)ctx->GetU32(21)));
                    Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 200), ctx->GetU32(5));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)ctx->GetU32(29)));
                }
                bool cr929 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, (int)3);
                if (!cr929)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)ctx->GetU32(6)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)(ctx->GetU32(2) + 8)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(2) + 12)));
                    uint t4 = ctx->GetU32(3);
                    ctx->SetU64(31, 2303764);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t4, ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29)), ctx->GetU32(0));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(22) + 8)));
            bool cr946 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, (int)3);
            if (!cr946)
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ulong)ctx->GetU32(19)));
                ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + -2);
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 2UL ? 1 : 0));
                bool cr961 = !(ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 212), ctx->GetU32(0));
                if (!cr961)
                {
                    bool cr968 = ctx->GetU64(21) == ctx->GetU64(0);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 200)));
                    if (!cr968)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)ctx->GetU32(21)));
                        bool cr977 = true;
                        Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(18) + 10272), ctx->GetU32(2));
                        if (cr977)
                        {
                            goto label_7;
                        }
                    }
                    Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(18) + 10272), ctx->GetU32(6));
label_7:
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(18) + 10272)));
                    bool cr988 = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)5767168);
                    if (!cr988)
                    {
                        ctx->SetS32(16, ctx->GetS32(2) + 21856);
                        ctx->SetU64(31, 2303852);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00412A80(ctx, ram);
                        bool cr999 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        if (cr999)
                        {
                            Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(18) + 10272), ctx->GetU32(0));
                            goto label_8;
                        }
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(18) + 10272)));
                        ctx->SetU64(31, 2303872);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_004128A0(ctx, ram);
                        bool cr1024 = true;
                        ctx->SetS32(2, (int)2);
                        if (cr1024)
                        {
                            goto label_28;
                        }
                    }
                    Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(18) + 10272), ctx->GetU32(0));
label_8:
                    Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 220), ctx->GetU32(0));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 4)));
                    ctx->SetU64(2, ctx->GetU64(2) & 16);
                    bool cr1035 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (cr1035)
                    {
                        Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 216), ctx->GetU32(30));
                    }
                    else
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(30) + 180)));
                        ctx->SetU64(31, 2303916);
                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)(ctx->GetU32(22) + 4)));
                        sub_00255750(ctx, ram);
                        bool cr1057 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(7, (int)1);
                        if (!cr1057)
                        {
                            ctx->SetS32(4, (int)5308416);
                            ctx->SetS32(2, (int)1);
                            Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(4) + 4294945024u), ctx->GetU32(2));
                            ctx->SetS32(3, (int)21);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(30) + 80)));
                            ctx->SetS32(5, (int)21);
                            Ps2Memory.Write16(ctx, ram, (ulong)(ctx->GetU32(30) + 72), (ushort)ctx->GetU32(3));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)(ctx->GetU32(2) + 56)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(2) + 60)));
                            uint t5 = ctx->GetU32(3);
                            ctx->SetU64(31, 2303968);
                            ctx->SetS32(4, ctx->GetS32(30) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t5, ctx, ram);
                            bool cr1132 = true;
                            ctx->SetS32(2, (int)-1);
                            if (cr1132)
                            {
                                goto label_28;
                            }
                        }
                        Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 216), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 220), ctx->GetU32(7));
                    }
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 2)));
                    bool cr1087 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 10L ? 1 : 0));
                    if (!cr1087)
                    {
                        bool cr1092 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 216)));
                        if (!cr1092)
                        {
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 4)));
                            ctx->SetU64(2, ctx->GetU64(2) & 2);
                            bool cr1100 = ctx->GetU64(2) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 16), ctx->GetU32(0));
                            if (!cr1100)
                            {
                                ctx->SetS32(2, (int)5308416);
                                bool cr1110 = true;
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 208)));
                                if (cr1110)
                                {
                                    goto label_9;
                                }
                            }
                            ctx->SetS32(2, (int)5308416);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
label_9:
                            ctx->SetU64(31, 2304048);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(2) + 4294944412u)));
                            sub_0021FD00(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(7, (int)1807941632);
                            ctx->SetS32(5, (int)401);
                            ctx->SetS32(6, ctx->GetS32(4) + 8);
                            ctx->SetU64(7, ctx->GetU64(7) | 31685);
                            ctx->SetU64(31, 2304076);
                            ctx->SetS32(8, (int)2);
                            sub_002010F8(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 16)));
                            bool cr1160 = ctx->GetU64(16) == ctx->GetU64(2);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 16)));
                            if (!cr1160)
                            {
                                bool cr1165 = ctx->GetU64(16) == ctx->GetU64(0);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 16)));
                                if (!cr1165)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)ctx->GetU32(16)));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)(ctx->GetU32(3) + 16)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(3) + 20)));
                                    uint t6 = ctx->GetU32(2);
                                    ctx->SetU64(31, 2304120);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(t6, ctx, ram);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 16)));
                                }
                                bool cr1191 = ctx->GetU64(5) == ctx->GetU64(0);
                                if (cr1191)
                                {
                                    Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 16), ctx->GetU32(16));
                                }
                                else
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)ctx->GetU32(5)));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)(ctx->GetU32(3) + 24)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(3) + 28)));
                                    uint t7 = ctx->GetU32(2);
                                    ctx->SetU64(31, 2304152);
                                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(t7, ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 16), ctx->GetU32(16));
                                }
                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 16)));
                            }
                            bool cr1225 = ctx->GetU64(7) == ctx->GetU64(0);
                            ctx->SetS32(6, (int)-1);
                            if (!cr1225)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)ctx->GetU32(7)));
                                ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 2)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)(ctx->GetU32(3) + 128)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(3) + 132)));
                                ctx->SetS32(5, ctx->GetS32(5) + -10);
                                uint t8 = ctx->GetU32(2);
                                ctx->SetU64(31, 2304196);
                                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(t8, ctx, ram);
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 216)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 220)));
                            bool cr1246 = !(ctx->GetU64(3) == ctx->GetU64(0));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(2) + 20)));
                            if (!cr1246)
                            {
                                bool cr1251 = ctx->GetU64(16) == ctx->GetU64(0);
                                ctx->SetS32(21, ctx->GetS32(16) + 144);
                                if (!cr1251)
                                {
                                    ctx->SetS32(17, (int)26);
                                    ctx->SetS32(18, (int)2288);
                                    bool cr1396;
                                    do
                                    {
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(16) + 1832)));
                                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(6) + 508)));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)(ctx->GetU32(3) + 120)));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(3) + 124)));
                                        uint t9 = ctx->GetU32(2);
                                        ctx->SetU64(31, 2304260);
                                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(t9, ctx, ram);
                                        bool cr1311 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                        if (!cr1311)
                                        {
                                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(16) + 1832)));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(6) + 508)));
                                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)(ctx->GetU32(3) + 120)));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(3) + 124)));
                                            uint t10 = ctx->GetU32(2);
                                            ctx->SetU64(31, 2304292);
                                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                            RuntimeDispatcher.CallIndirect(t10, ctx, ram);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(2) + 380)));
                                            bool cr1329 = ctx->GetU64(3) == ctx->GetU64(0);
                                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                            if (!cr1329)
                                            {
                                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(16) + 1832)));
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(6) + 508)));
                                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)(ctx->GetU32(3) + 120)));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(3) + 124)));
                                                uint t11 = ctx->GetU32(2);
                                                ctx->SetU64(31, 2304328);
                                                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                                RuntimeDispatcher.CallIndirect(t11, ctx, ram);
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(2) + 380)));
                                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(3) + 224)));
                                                ctx->SetS32(23, ctx->GetS32(2) + ctx->GetS32(18));
                                                ctx->SetU64(31, 2304352);
                                                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                                sub_0047DE90(ctx, ram);
                                                bool cr1381 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                if (!cr1381)
                                                {
                                                    Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 212), ctx->GetU32(21));
                                                    goto label_10;
                                                }
                                            }
                                        }
                                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                                        ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
                                        ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 41L ? 1 : 0));
                                        cr1396 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetS32(18, ctx->GetS32(18) + 88);
                                    } while (cr1396);
                                    Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 212), ctx->GetU32(21));
                                }
                            }
label_10:
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 16)));
                            bool cr1409 = ctx->GetU64(5) == ctx->GetU64(0);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 220)));
                            if (cr1409)
                            {
                                goto label_13;
                            }
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)ctx->GetU32(5)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)(ctx->GetU32(3) + 24)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(3) + 28)));
                            uint t12 = ctx->GetU32(2);
                            ctx->SetU64(31, 2304416);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t12, ctx, ram);
                            bool cr1424 = true;
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 220)));
                            if (cr1424)
                            {
                                goto label_13;
                            }
                        }
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 220)));
                        bool cr1431 = !(ctx->GetU64(5) == ctx->GetU64(0));
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(4) + 20)));
                        if (cr1431)
                        {
                            goto label_14;
                        }
                        bool cr1436 = ctx->GetU64(17) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)9);
                        if (!cr1436)
                        {
                            bool cr1441 = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetS32(23, (int)1);
                            if (!cr1441)
                            {
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 72), ctx->GetU32(0));
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 68), ctx->GetU32(0));
                                ctx->SetS32(16, (int)26);
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 64), ctx->GetU32(0));
                                ctx->SetS32(21, ctx->GetS32(29) + 32);
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ulong)(ctx->GetU32(29) + 71));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ulong)(ctx->GetU32(29) + 64));
                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 72)));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ulong)(ctx->GetU32(29) + 51));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ulong)(ctx->GetU32(29) + 44));
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 52), ctx->GetU32(7));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ulong)(ctx->GetU32(29) + 51));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 4, (ulong)(ctx->GetU32(29) + 44));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 52)));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ulong)(ctx->GetU32(29) + 39));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ulong)(ctx->GetU32(29) + 32));
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 40), ctx->GetU32(5));
                                ctx->SetS32(2, (int)(ctx->GetS32(29) + 80));
                                ctx->SetS32(3, (int)(ctx->GetS32(29) + 96));
                                ctx->SetS32(4, (int)(ctx->GetS32(29) + 64));
                                ctx->SetS32(5, ctx->GetS32(17) + 144);
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 232), ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 236), ctx->GetU32(3));
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 228), ctx->GetU32(4));
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 224), ctx->GetU32(5));
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(17) + 1832)));
                                do
                                {
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(18, ctx->GetS32(16) + 1);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(6) + 508)));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)(ctx->GetU32(3) + 120)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(3) + 124)));
                                    uint t13 = ctx->GetU32(2);
                                    ctx->SetU64(31, 2304588);
                                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(t13, ctx, ram);
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                                    }
                                    else
                                    {
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(17) + 1832)));
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(6) + 508)));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)(ctx->GetU32(3) + 120)));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(3) + 124)));
                                        uint t14 = ctx->GetU32(2);
                                        ctx->SetU64(31, 2304624);
                                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(t14, ctx, ram);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(2) + 380)));
                                        if (ctx->GetU64(3) == ctx->GetU64(0))
                                        {
                                            ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                                        }
                                        else
                                        {
                                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(17) + 1832)));
                                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(6) + 508)));
                                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)(ctx->GetU32(3) + 120)));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(3) + 124)));
                                            uint t15 = ctx->GetU32(2);
                                            ctx->SetU64(31, 2304664);
                                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                            RuntimeDispatcher.CallIndirect(t15, ctx, ram);
                                            bool cr1530 = ctx->GetU64(23) == ctx->GetU64(0);
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(2) + 380)));
                                            if (!cr1530)
                                            {
                                                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ulong)(ctx->GetU32(2) + 111));
                                                Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ulong)(ctx->GetU32(2) + 104));
                                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(2) + 112)));
                                                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ulong)(ctx->GetU32(29) + 39));
                                                Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ulong)(ctx->GetU32(29) + 32));
                                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 40), ctx->GetU32(7));
                                                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ulong)(ctx->GetU32(2) + 123));
                                                Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ulong)(ctx->GetU32(2) + 116));
                                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(2) + 124)));
                                                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ulong)(ctx->GetU32(29) + 51));
                                                Ps2Memory.StoreDoubleRight(ctx, ram, 5, (ulong)(ctx->GetU32(29) + 44));
                                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 52), ctx->GetU32(6));
                                                bool cr1578 = true;
                                                ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
                                                if (cr1578)
                                                {
                                                    goto label_11;
                                                }
                                            }
                                            ctx->SetS32(5, (int)(ctx->GetS32(2) + 104));
                                            ctx->SetS32(4, (int)(ctx->GetS32(29) + 44));
                                            ctx->SetU64(3, ctx->GetU64(21) + ctx->GetU64(0));
                                            ctx->SetS32(6, (int)(ctx->GetS32(21) + 12));
                                            bool cr1670;
                                            do
                                            {
                                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ulong)ctx->GetU32(5)));
                                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ulong)ctx->GetU32(3)));
                                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[(int)1], ctx->F[(int)0]);
                                                bool cr1616 = !ctx->Cop1Condition;
                                                ctx->SetFpuBits(2, ctx->GetFpuBits(0));
                                                if (!cr1616)
                                                {
                                                    ctx->SetFpuBits(2, ctx->GetFpuBits(1));
                                                }
                                                Ps2Memory.Write32(ctx, ram, (ulong)ctx->GetU32(3), ctx->GetFpuBits(2));
                                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ulong)ctx->GetU32(4)));
                                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(5) + 12)));
                                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[(int)0], ctx->F[(int)1]);
                                                if (ctx->Cop1Condition)
                                                {
                                                    ctx->SetFpuBits(0, ctx->GetFpuBits(1));
                                                }
                                                Ps2Memory.Write32(ctx, ram, (ulong)ctx->GetU32(4), ctx->GetFpuBits(0));
                                                ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                                                ctx->SetS32(4, (int)(ctx->GetS32(4) + 4));
                                                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(6) ? 1 : 0));
                                                cr1670 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                ctx->SetS32(5, (int)(ctx->GetS32(5) + 4));
                                            } while (cr1670);
label_11:
                                            ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                                        }
                                    }
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < 41L ? 1 : 0));
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        break;
                                    }
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(17) + 1832)));
                                } while (true);
                                ctx->SetS32(1, (int)1077936128);
                                ctx->SetFpuBits(0, ctx->GetU32(1));
                                ctx->SetS32(2, (int)7);
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 32)));
                                ctx->SetS32(3, (int)-1);
                                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 36)));
                                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 40)));
                                ctx->F[(int)1] = Ps2Float.Mul(ctx->F[(int)1], ctx->F[(int)0]);
                                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 44)));
                                ctx->F[(int)2] = Ps2Float.Mul(ctx->F[(int)2], ctx->F[(int)0]);
                                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 48)));
                                ctx->F[(int)3] = Ps2Float.Mul(ctx->F[(int)3], ctx->F[(int)0]);
                                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 52)));
                                ctx->F[(int)5] = Ps2Float.Mul(ctx->F[(int)5], ctx->F[(int)0]);
                                ctx->F[(int)6] = Ps2Float.Mul(ctx->F[(int)6], ctx->F[(int)0]);
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 32), ctx->GetFpuBits(1));
                                ctx->F[(int)7] = Ps2Float.Mul(ctx->F[(int)7], ctx->F[(int)0]);
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 36), ctx->GetFpuBits(2));
                                ctx->F[(int)1] = Ps2Float.Add(ctx->F[(int)1], ctx->F[(int)5]);
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 40), ctx->GetFpuBits(3));
                                ctx->F[(int)2] = Ps2Float.Add(ctx->F[(int)2], ctx->F[(int)6]);
                                ctx->SetS32(1, (int)1056964608);
                                ctx->SetFpuBits(4, ctx->GetU32(1));
                                ctx->F[(int)3] = Ps2Float.Add(ctx->F[(int)3], ctx->F[(int)7]);
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 44), ctx->GetFpuBits(5));
                                ctx->F[(int)8] = Ps2Float.Mul(ctx->F[(int)1], ctx->F[(int)4]);
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 48), ctx->GetFpuBits(6));
                                ctx->F[(int)0] = Ps2Float.Mul(ctx->F[(int)2], ctx->F[(int)4]);
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 52), ctx->GetFpuBits(7));
                                ctx->F[(int)4] = Ps2Float.Mul(ctx->F[(int)3], ctx->F[(int)4]);
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 80), ctx->GetFpuBits(1));
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 64), ctx->GetFpuBits(8));
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 68), ctx->GetFpuBits(0));
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 72), ctx->GetFpuBits(4));
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 84), ctx->GetFpuBits(2));
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 88), ctx->GetFpuBits(3));
                                ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                                bool cr1842;
                                do
                                {
                                    cr1842 = !(ctx->GetU64(2) == ctx->GetU64(3));
                                    ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                                } while (cr1842);
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 232)));
                                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                ctx->SetS32(1, (int)1065353216);
                                ctx->SetFpuBits(0, ctx->GetU32(1));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 236)));
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 80), ctx->GetU32(0));
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 84), ctx->GetU32(0));
                                ctx->SetU64(31, 2305052);
                                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(6) + 8), ctx->GetFpuBits(0));
                                sub_003D9360(ctx, ram);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(16, (int)88);
                                ctx->LO = (ulong)(int)((long)ctx->GetS32(7) * (long)ctx->GetS32(16));
                                ctx->HI = (ulong)(int)(((long)ctx->GetS32(7) * (long)ctx->GetS32(16)) >> 32);
                                ctx->SetS32(16, (int)((long)ctx->GetS32(7) * (long)ctx->GetS32(16)));
                                ctx->SetS32(2, (int)5308416);
                                ctx->SetS32(2, ctx->GetS32(2) + 1632);
                                ctx->SetS32(5, (int)1);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                                ctx->SetU64(31, 2305092);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00101AA8(ctx, ram);
                                ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 2)));
                                ctx->SetS32(2, (int)12);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ulong)ctx->GetU32(16)));
                                ctx->LO = (ulong)(int)((long)ctx->GetS32(5) * (long)ctx->GetS32(2));
                                ctx->HI = (ulong)(int)(((long)ctx->GetS32(5) * (long)ctx->GetS32(2)) >> 32);
                                ctx->SetS32(5, (int)((long)ctx->GetS32(5) * (long)ctx->GetS32(2)));
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 228)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 236)));
                                ctx->SetS32(4, ctx->GetS32(4) + 16);
                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 232)));
                                ctx->SetS32(5, ctx->GetS32(5) + -12);
                                ctx->SetU64(31, 2305136);
                                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
                                sub_003C7F50(ctx, ram);
                                bool cr2036 = true;
                                ctx->SetS32(2, (int)88);
                                if (cr2036)
                                {
                                    goto label_12;
                                }
                            }
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(16, (int)88);
                            ctx->LO = (ulong)(int)((long)ctx->GetS32(3) * (long)ctx->GetS32(16));
                            ctx->HI = (ulong)(int)(((long)ctx->GetS32(3) * (long)ctx->GetS32(16)) >> 32);
                            ctx->SetS32(16, (int)((long)ctx->GetS32(3) * (long)ctx->GetS32(16)));
                            ctx->SetS32(2, (int)5308416);
                            ctx->SetS32(2, ctx->GetS32(2) + 1632);
                            ctx->SetS32(17, ctx->GetS32(17) + 144);
                            ctx->SetS32(5, (int)1);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 224), ctx->GetU32(17));
                            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                            ctx->SetU64(31, 2305192);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00101AA8(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ulong)ctx->GetU32(16)));
                            ctx->SetU64(31, 2305204);
                            ctx->SetS32(4, ctx->GetS32(4) + 16);
                            sub_003DB680(ctx, ram);
                            ctx->SetS32(2, (int)88);
label_12:
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->LO = (ulong)(int)((long)ctx->GetS32(5) * (long)ctx->GetS32(2));
                            ctx->HI = (ulong)(int)(((long)ctx->GetS32(5) * (long)ctx->GetS32(2)) >> 32);
                            ctx->SetS32(2, (int)((long)ctx->GetS32(5) * (long)ctx->GetS32(2)));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 224)));
                            ctx->SetS32(4, (int)5308416);
                            ctx->SetS32(3, ctx->GetS32(4) + 1560);
                            Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 212), ctx->GetU32(6));
                            ctx->SetS32(23, ctx->GetS32(2) + ctx->GetS32(3));
                        }
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 220)));
label_13:
                        if (ctx->GetU64(7) == ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ulong)ctx->GetU32(19)));
                            goto label_15;
                        }
label_14:
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(18, (int)88);
                        ctx->LO = (ulong)(int)((long)ctx->GetS32(2) * (long)ctx->GetS32(18));
                        ctx->HI = (ulong)(int)(((long)ctx->GetS32(2) * (long)ctx->GetS32(18)) >> 32);
                        ctx->SetS32(18, (int)((long)ctx->GetS32(2) * (long)ctx->GetS32(18)));
                        ctx->SetS32(16, (int)5308416);
                        ctx->SetS32(16, ctx->GetS32(16) + 1632);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(5, (int)1);
                        ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(16));
                        ctx->SetU64(31, 2305288);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00101AA8(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ulong)ctx->GetU32(17)));
                        ctx->SetU64(31, 2305300);
                        ctx->SetS32(4, ctx->GetS32(4) + 16);
                        sub_003DB680(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(30) + 180)));
                        ctx->SetS32(16, ctx->GetS32(16) + -72);
                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)(ctx->GetU32(22) + 4)));
                        ctx->SetU64(31, 2305320);
                        ctx->SetS32(23, ctx->GetS32(18) + ctx->GetS32(16));
                        sub_00255750(ctx, ram);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ulong)(ctx->GetU32(2) + 203));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ulong)(ctx->GetU32(2) + 196));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ulong)(ctx->GetU32(29) + 55));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ulong)(ctx->GetU32(29) + 48));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ulong)(ctx->GetU32(29) + 55));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ulong)(ctx->GetU32(29) + 48));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ulong)(ctx->GetU32(29) + 39));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ulong)(ctx->GetU32(29) + 32));
                        ctx->SetS32(2, (int)(ctx->GetS32(29) + 48));
                        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 216)));
                        ctx->SetS32(4, (int)(ctx->GetS32(6) + 132));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ulong)(ctx->GetU32(29) + 39));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ulong)(ctx->GetU32(29) + 32));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ulong)(ctx->GetU32(29) + 23));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ulong)(ctx->GetU32(29) + 16));
                        ctx->SetU64(31, 2305392);
                        ctx->SetS32(5, (int)1);
                        sub_00215868(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 216)));
                        ctx->SetS32(5, (int)5308416);
                        ctx->SetS32(4, ctx->GetS32(5) + 19760);
                        ctx->SetS32(1, (int)1061748736);
                        ctx->SetU64(1, ctx->GetU64(1) | 4059);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)ctx->GetU32(2)));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(3) + 224)));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(4) + 376)));
                        ctx->SetFpuBits(1, ctx->GetU32(5));
                        ctx->F[(int)1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 16)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 20)));
                        ctx->SetS32(3, ctx->GetS32(3) >> 4);
                        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(6) + 56)));
                        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(6) + 52)));
                        ctx->SetS32(2, (int)ctx->GetU32(3) << 24);
                        ctx->SetS32(4, ctx->GetS32(4) >> 4);
                        ctx->SetS32(2, ctx->GetS32(2) >> 24);
                        Ps2Memory.Write8(ctx, ram, (ulong)(ctx->GetU32(29) + 32), (byte)ctx->GetU32(3));
                        ctx->F[(int)20] = Ps2Float.Mul(ctx->F[(int)1], ctx->F[(int)0]);
                        bool cr2296 = ctx->GetU64(2) == ctx->GetU64(3);
                        Ps2Memory.Write8(ctx, ram, (ulong)(ctx->GetU32(29) + 33), (byte)ctx->GetU32(4));
                        if (!cr2296)
                        {
                            Ps2Memory.Write8(ctx, ram, (ulong)(ctx->GetU32(29) + 32), (byte)ctx->GetU32(0));
                        }
                        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(29) + 33)));
                        bool cr2316 = !(ctx->GetU64(2) == ctx->GetU64(4));
                        if (cr2316)
                        {
                            Ps2Memory.Write8(ctx, ram, (ulong)(ctx->GetU32(29) + 33), (byte)ctx->GetU32(0));
                        }
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(18, (int)5308416);
                        ctx->SetS32(17, (int)(ctx->GetU32(6) << 6));
                        ctx->SetS32(16, ctx->GetS32(18) + 1744);
                        ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(16));
                        Ps2Memory.Write8(ctx, ram, (ulong)(ctx->GetU32(29) + 34), (byte)ctx->GetU32(7));
                        ctx->SetU64(31, 2305536);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003DB680(ctx, ram);
                        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                        ctx->SetU64(31, 2305548);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003DB990(ctx, ram);
                        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(29) + 32)));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(29) + 33)));
                        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetFpuBits(1, ctx->GetU32(3));
                        ctx->F[(int)1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 56), ctx->GetU32(0));
                        ctx->SetFpuBits(0, ctx->GetU32(2));
                        ctx->F[(int)0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->F[(int)1] = Ps2Float.Add(ctx->F[(int)1], ctx->F[(int)21]);
                        ctx->F[(int)0] = Ps2Float.Add(ctx->F[(int)0], ctx->F[(int)22]);
                        Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 48), ctx->GetFpuBits(1));
                        ctx->SetU64(31, 2305612);
                        Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 52), ctx->GetFpuBits(0));
                        sub_003DBDE0(ctx, ram);
                        ctx->SetS32(3, (int)3);
                        bool cr2417;
                        do
                        {
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ulong)ctx->GetU32(16)));
                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(16) + 4)));
                            Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(16) + 4), ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, (ulong)ctx->GetU32(16), ctx->GetFpuBits(0));
                            cr2417 = ctx->GetS64(3) >= 0L;
                            ctx->SetS32(16, ctx->GetS32(16) + 16);
                        } while (cr2417);
                        ctx->SetS32(1, (int)1065353216);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->SetS32(2, (int)(ctx->GetS32(18) + 1744));
                        ctx->SetS32(1, (int)-1082130432);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(21) + 8), ctx->GetFpuBits(1));
                        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 48), ctx->GetFpuBits(0));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(21) + 4), ctx->GetFpuBits(1));
                        ctx->SetU64(31, 2305696);
                        Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 212), ctx->GetU32(2));
                        sub_001757D0(ctx, ram);
                    }
                }
                ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ulong)ctx->GetU32(19)));
label_15:
                ctx->SetS32(2, (int)1);
                bool cr2474 = ctx->GetU64(3) == ctx->GetU64(2);
                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(29) + 192), ctx->GetU32(0));
                if (!cr2474)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 2L ? 1 : 0));
                    bool cr2481 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)2);
                    if (!cr2481)
                    {
                        bool cr2486 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 196)));
                        if (cr2486)
                        {
                            goto label_16;
                        }
                        bool cr2491 = true;
                        Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(22) + 8), ctx->GetU32(0));
                        if (cr2491)
                        {
                            goto label_27;
                        }
                    }
                    bool cr2495 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, (int)3);
                    if (cr2495)
                    {
                        goto label_21;
                    }
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 6)));
                        goto label_22;
                    }
                    bool cr2501 = true;
                    Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(22) + 8), ctx->GetU32(0));
                    if (cr2501)
                    {
                        goto label_27;
                    }
label_16:
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 2305776);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003462D8(ctx, ram);
                    bool cr2512 = ctx->GetU64(23) == ctx->GetU64(0);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 212)));
                    if (!cr2512)
                    {
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(31, 2305796);
                        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                        sub_003463E8(ctx, ram);
                        bool cr2525 = true;
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 200)));
                        if (cr2525)
                        {
                            goto label_17;
                        }
                    }
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 2305820);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003463E8(ctx, ram);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 200)));
label_17:
                    bool cr2534 = ctx->GetU64(7) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    if (!cr2534)
                    {
                        ctx->SetU64(31, 2305840);
                        ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
                        sub_0030EFF0(ctx, ram);
                    }
                    else
                    {
                        ctx->SetU64(31, 2305856);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0030EE50(ctx, ram);
                    }
                }
                else
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 196)));
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 2305880);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003462D8(ctx, ram);
                    bool cr2547 = ctx->GetU64(23) == ctx->GetU64(0);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 212)));
                    if (!cr2547)
                    {
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(31, 2305900);
                        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                        sub_003463E8(ctx, ram);
                        bool cr2560 = true;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 200)));
                        if (cr2560)
                        {
                            goto label_18;
                        }
                    }
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 2305924);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003463E8(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 200)));
label_18:
                    bool cr2569 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    if (!cr2569)
                    {
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 6)));
                        ctx->SetU64(2, ctx->GetU64(2) & 2);
                        bool cr2578 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetFpuBits(13, ctx->GetFpuBits(23));
                        if (!cr2578)
                        {
                            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 5)));
                            ctx->SetS32(1, (int)1048576000);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->SetFpuBits(12, ctx->GetU32(2));
                            ctx->F[(int)12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 200)));
                            ctx->SetS32(6, (int)1);
                            ctx->SetS32(7, (int)(ctx->GetS32(29) + 192));
                            ctx->SetU64(31, 2305996);
                            ctx->F[(int)12] = Ps2Float.Mul(ctx->F[(int)12], ctx->F[(int)0]);
                            sub_0030F490(ctx, ram);
                            bool cr2604 = true;
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 204)));
                            if (cr2604)
                            {
                                goto label_19;
                            }
                        }
                        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 5)));
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 200)));
                        ctx->SetFpuBits(12, ctx->GetU32(2));
                        ctx->F[(int)12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 2306040);
                        ctx->SetS32(7, (int)(ctx->GetS32(29) + 192));
                        sub_0030F490(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 204)));
label_19:
                        bool cr2627 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 192)));
                        if (cr2627)
                        {
                            goto label_20;
                        }
                        bool cr2632 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, (int)1);
                        if (!cr2632)
                        {
                            ctx->SetS32(3, (int)2);
                        }
                        bool cr2659 = true;
                        Ps2Memory.Write16(ctx, ram, (ulong)(ctx->GetU32(30) + 116), (ushort)ctx->GetU32(3));
                        if (cr2659)
                        {
                            goto label_20;
                        }
                    }
                    ctx->SetFpuBits(12, ctx->GetU32(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 2306088);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0030F2D0(ctx, ram);
                }
label_20:
                bool cr2668 = !(ctx->GetU64(23) == ctx->GetU64(0));
                ctx->SetS32(2, (int)3);
                if (cr2668)
                {
                    goto label_23;
                }
                ctx->SetS32(2, (int)1);
                bool cr2675 = true;
                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(22) + 8), ctx->GetU32(2));
                if (cr2675)
                {
                    goto label_0;
                }
label_21:
                ctx->SetU64(31, 2306116);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                sub_0030F970(ctx, ram);
                ctx->SetS32(3, (int)3);
                bool cr2687 = true;
                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(22) + 8), ctx->GetU32(3));
                if (cr2687)
                {
                    goto label_0;
                }
label_22:
                ctx->SetU64(2, ctx->GetU64(2) & 2);
                bool cr2693 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                if (!cr2693)
                {
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 5)));
                    ctx->SetS32(1, (int)1048576000);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetS32(5, (int)1);
                    ctx->SetFpuBits(12, ctx->GetU32(2));
                    ctx->F[(int)12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
                    ctx->SetU64(31, 2306176);
                    ctx->F[(int)12] = Ps2Float.Mul(ctx->F[(int)12], ctx->F[(int)0]);
                    sub_0030FB08(ctx, ram);
                    bool cr2714 = true;
                    ctx->SetS32(2, (int)3);
                    if (cr2714)
                    {
                        goto label_23;
                    }
                }
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 5)));
                ctx->SetFpuBits(12, ctx->GetU32(2));
                ctx->F[(int)12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
                ctx->SetU64(31, 2306208);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0030FB08(ctx, ram);
                ctx->SetS32(2, (int)3);
label_23:
                bool cr2730 = true;
                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(22) + 8), ctx->GetU32(2));
                if (cr2730)
                {
                    goto label_0;
                }
            }
            bool cr2734 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(2, (int)1);
            if (!cr2734)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(20) + 688)));
                ctx->SetU64(2, ctx->GetU64(4) ^ 1);
                bool cr2739 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(4) ^ 2);
                if (cr2739 || ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)1);
                    bool cr2746 = true;
                    Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(22) + 8), ctx->GetU32(2));
                    if (cr2746)
                    {
                        goto label_0;
                    }
                }
                bool cr2750 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cr2750)
                {
                    ctx->SetU64(2, ctx->GetU64(4) ^ 8);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
                }
                bool cr2763 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)2);
                if (cr2763)
                {
                    goto label_25;
                }
                bool cr2767 = true;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ulong)(ctx->GetU32(29) + 384)));
                if (cr2767)
                {
                    goto label_29;
                }
            }
            bool cr2771 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(2, (int)2);
            if (!cr2771)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 200)));
                bool cr2776 = ctx->GetU64(4) == ctx->GetU64(0);
                if (cr2776)
                {
                    bool cr2782 = true;
                    Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(22) + 8), ctx->GetU32(0));
                    if (cr2782)
                    {
                        goto label_26;
                    }
                }
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 4)));
                ctx->SetU64(2, ctx->GetU64(2) & 128);
                bool cr2789 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                if (!cr2789)
                {
                    ctx->SetU64(31, 2306340);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00346590(ctx, ram);
                }
                else
                {
                    ctx->SetU64(31, 2306356);
                    ctx->SetS32(5, (int)1);
                    sub_00346590(ctx, ram);
                }
                bool cr2804 = ctx->GetU64(21) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                if (!cr2804)
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 4)));
                    ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 6)));
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(6, (int)(ctx->GetU32(6) >> 3));
                    ctx->SetS32(7, (int)(ctx->GetU32(7) >> 5));
                    ctx->SetU64(6, ctx->GetU64(6) & 1);
                    ctx->SetU64(31, 2306396);
                    ctx->SetU64(7, ctx->GetU64(7) & 1);
                    sub_00346528(ctx, ram);
                    bool cr2827 = true;
                    ctx->SetS32(2, (int)2);
                    if (cr2827)
                    {
                        goto label_24;
                    }
                }
                ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 4)));
                ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 6)));
                ctx->SetS32(6, (int)(ctx->GetU32(6) >> 3));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 200)));
                ctx->SetS32(7, (int)(ctx->GetU32(7) >> 5));
                ctx->SetU64(6, ctx->GetU64(6) & 1);
                ctx->SetU64(31, 2306436);
                ctx->SetU64(7, ctx->GetU64(7) & 1);
                sub_003108F0(ctx, ram);
                ctx->SetS32(2, (int)2);
label_24:
                ctx->SetS32(4, (int)1);
                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(22) + 8), ctx->GetU32(2));
                ctx->SetS32(2, (int)2);
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ulong)(ctx->GetU32(19) + 4)));
                ctx->SetU64(3, ctx->GetU64(3) & 32);
                bool cr2841 = true;
                if (ctx->GetU64(3) != 0)
                {
                    ctx->SetU64(2, ctx->GetU64(4));
                }
                if (cr2841)
                {
                    goto label_28;
                }
            }
            bool cr2845 = !(ctx->GetU64(3) == ctx->GetU64(2));
            if (cr2845)
            {
                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(22) + 8), ctx->GetU32(0));
                goto label_27;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(20) + 688)));
            ctx->SetU64(2, ctx->GetU64(2) ^ 1);
            bool cr2852 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)2);
            if (cr2852)
            {
                goto label_28;
            }
label_25:
            Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(22) + 8), ctx->GetU32(0));
label_26:
            bool cr2857 = true;
            ctx->SetS32(2, (int)1);
            if (cr2857)
            {
                goto label_28;
            }
        }
label_27:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
label_28:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ulong)(ctx->GetU32(29) + 384)));
label_29:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ulong)(ctx->GetU32(29) + 368)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ulong)(ctx->GetU32(29) + 352)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ulong)(ctx->GetU32(29) + 336)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ulong)(ctx->GetU32(29) + 320)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ulong)(ctx->GetU32(29) + 304)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ulong)(ctx->GetU32(29) + 288)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ulong)(ctx->GetU32(29) + 272)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ulong)(ctx->GetU32(29) + 256)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ulong)(ctx->GetU32(29) + 240)));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 424)));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 416)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 408)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(29) + 400)));
        ctx->SetS32(29, ctx->GetS32(29) + 432);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
