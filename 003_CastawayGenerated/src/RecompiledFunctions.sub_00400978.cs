using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00400978(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00400978u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -256);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetFpuBits(20));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 72u)));
        bool l00400a84 = ctx->GetU64(2) != ctx->GetU64(23);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!l00400a84)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            ctx->SetS32(2, ctx->GetS32(17) + 12);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));
            ctx->F[6] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(1));
            ctx->F[4] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(3));
            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(2));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[5], ctx->F[6]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(4));
            bool l00400b30 = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
            if (!l00400b30)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[6], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                        if (ctx->Cop1Condition) ctx->SetS32(3, 1);
                    }
                }
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(3) != 0) ctx->SetU64(2, ctx->GetU64(18));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(23) ? 1u : 0u);
            bool l00400a84b = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            bool found = false;
            if (l00400a84b)
            {
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(20, ctx->GetU32(1));
                ctx->SetS32(19, ctx->GetS32(17) + 12);
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                bool l00400abc;
                do
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    ctx->F[6] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(1));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[3], ctx->F[6]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(6));
                    ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(0));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[20]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(3));
                    bool l00400bd4 = !ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
                    if (!l00400bd4)
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[6], ctx->F[0]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[3]);
                            if (ctx->Cop1Condition)
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
                                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[3], ctx->F[0]);
                                if (ctx->Cop1Condition) ctx->SetS32(2, 1);
                            }
                        }
                    }
                    bool l00400c24b = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(18) + 56);
                    if (!l00400c24b)
                    {
                        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                        bool l00400bd4b = ctx->GetU64(3) != ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
                        bool descend = true;
                        if (!l00400bd4b)
                        {
                            ctx->SetS32(4, ctx->GetS32(29) + 48);
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x00400b40ul);
                            ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                            sub_00400410(ctx, ram);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                            ctx->F[6] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(1));
                            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[3], ctx->F[6]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(6));
                            ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(0));
                            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[20]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(3));
                            bool l00400c90 = !ctx->Cop1Condition;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(1));
                            if (!l00400c90)
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[6], ctx->F[0]);
                                bool l00400cd0 = !ctx->Cop1Condition;
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                if (!l00400cd0)
                                {
                                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[3]);
                                    bool l00400ce8 = !ctx->Cop1Condition;
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                                    if (!l00400ce8)
                                    {
                                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[3], ctx->F[0]);
                                        if (ctx->Cop1Condition) ctx->SetS32(2, 1);
                                    }
                                }
                            }
                            bool l00400cfcb = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(4, 84);
                            if (l00400cfcb)
                            {
                                descend = false;
                            }
                            else
                            {
                                ctx->SetU64(31, 0x00400bdcul);
                                ctx->SetS32(16, ctx->GetS32(20) + ctx->GetS32(21));
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x00400becul);
                                ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                                sub_00400160(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                                ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
                            }
                        }
                        if (descend)
                        {
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                            ctx->SetU64(31, 0x00400c04ul);
                            ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                            sub_00400978(ctx, ram);
                            bool l00400da8 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
                            if (l00400da8)
                            {
                                found = true;
                                break;
                            }
                        }
                    }
                    ctx->SetS32(22, ctx->GetS32(22) + 1);
                    ctx->SetU64(2, ctx->GetU64(22) < 4u ? 1u : 0u);
                    l00400abc = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(21, ctx->GetS32(21) + 4);
                } while (l00400abc);
            }
            if (!found)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            }
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
