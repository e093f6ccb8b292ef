using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled MIPS functions. Do not edit.
/// </summary>
public static partial class RecompiledFunctions
{
    public static unsafe void sub_001CD6A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001CD6A8u, ctx, ram)) return;
        ctx->SetU64(13, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetU64(12, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        bool cond_0 = ctx->GetS64(6) >= 0;
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond_0)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 4u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12)));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetS32(9, ctx->GetS32(2) + -3);
        }
        else if (ctx->GetU64(6) == ctx->GetU64(0))
        {
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else if (ctx->GetS64(6) > 0)
        {
            ctx->SetS32(9, ctx->GetS32(6) + -1);
            ctx->SetU64(5, ctx->GetU64(9) + ctx->GetU64(0));
        }
        if (!(ctx->GetS64(5) < 0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 4u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12)));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetS32(2, ctx->GetS32(2) + -3);
            ctx->SetU64(3, (ulong)(ctx->GetU64(2) < ctx->GetU64(5) ? 1 : 0));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                bool cond_1 = ctx->GetS64(9) < 0;
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(9) ? 1 : 0));
                if (!cond_1)
                {
                    bool cond_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)ctx->GetU32(5) << 3);
                    if (!cond_2)
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(13) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(13));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16u);
                        ctx->SetU64(6, (ulong)(ctx->GetS64(9) < ctx->GetS64(7) ? 1 : 0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                        {
                            long _result = ((long)ctx->GetS32(2)) * ((long)ctx->GetS32(2));
                            ctx->LO = unchecked((ulong)(int)(_result));
                            ctx->HI = unchecked((ulong)(int)(_result >> 32));
                            ctx->SetS32(2, (int)_result);
                        }
                        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(5));
                        {
                            long _result = ((long)ctx->GetS32(3)) * ((long)ctx->GetS32(3));
                            ctx->LO = unchecked((ulong)(int)(_result));
                            ctx->HI = unchecked((ulong)(int)(_result >> 32));
                            ctx->SetS32(3, (int)_result);
                        }
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetFpuBits(5, ctx->GetU32(2));
                        ctx->F[5] = Ps2Float.CvtSW((int)ctx->GetFpuBits(5));
                        bool cond_3 = !(ctx->GetU64(6) == ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(7) + 1);
                        if (!cond_3)
                        {
                            ctx->SetFpuBits(8, ctx->GetU32(0));
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(7, ctx->GetU32(1));
                            ctx->SetS32(1, 1056964608);
                            ctx->SetFpuBits(6, ctx->GetU32(1));
                            bool cond_7;
                            do
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12)));
                                ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
                                ctx->SetU64(11, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
                                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 7u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 39u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 32u);
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 7u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(4));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48u);
                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(7));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(7));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                ctx->SetFpuBits(1, ctx->GetU32(4));
                                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
                                ctx->SetFpuBits(0, ctx->GetU32(3));
                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(6));
                                ctx->SetFpuBits(3, ctx->GetU32(2));
                                ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
                                ctx->SetFpuBits(2, ctx->GetU32(5));
                                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                                ctx->F[4] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                                ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[1]);
                                ctx->F[4] = Ps2Float.Div(ctx->F[2], ctx->F[4]);
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[8]);
                                bool cond_4 = !(ctx->Cop1Condition);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                if (!cond_4)
                                {
                                    ctx->SetFpuBits(4, ctx->GetU32(0));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                }
                                else
                                {
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[7], ctx->F[4]);
                                    bool cond_5 = !(ctx->Cop1Condition);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                    if (!cond_5)
                                    {
                                        ctx->SetS32(1, 1065353216);
                                        ctx->SetFpuBits(4, ctx->GetU32(1));
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                    }
                                }
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                ctx->SetFpuBits(3, ctx->GetU32(5));
                                ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                                ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(5));
                                ctx->SetFpuBits(0, ctx->GetU32(4));
                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
                                ctx->SetFpuBits(2, ctx->GetU32(6));
                                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                                ctx->SetFpuBits(1, ctx->GetU32(2));
                                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                                ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                                ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
                                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[6]);
                                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[6]);
                                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[3]));
                                ctx->SetS32(2, (int)ctx->GetFpuBits(0));
                                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[2]));
                                ctx->SetS32(5, (int)ctx->GetFpuBits(0));
                                ctx->SetS32(3, ctx->GetS32(2) - ctx->GetS32(3));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(2));
                                {
                                    long _result = ((long)ctx->GetS32(3)) * ((long)ctx->GetS32(3));
                                    ctx->LO = unchecked((ulong)(int)(_result));
                                    ctx->HI = unchecked((ulong)(int)(_result >> 32));
                                    ctx->SetS32(3, (int)_result);
                                }
                                ctx->SetS32(4, ctx->GetS32(5) - ctx->GetS32(4));
                                {
                                    long _result = ((long)ctx->GetS32(4)) * ((long)ctx->GetS32(4));
                                    ctx->LO = unchecked((ulong)(int)(_result));
                                    ctx->HI = unchecked((ulong)(int)(_result >> 32));
                                    ctx->SetS32(4, (int)_result);
                                }
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                                ctx->SetFpuBits(0, ctx->GetU32(3));
                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[5]);
                                bool cond_6 = !(ctx->Cop1Condition);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(5));
                                if (!cond_6)
                                {
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u);
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                                    ctx->SetFpuBits(5, ctx->GetFpuBits(0));
                                }
                                ctx->SetU64(7, ctx->GetU64(11) + ctx->GetU64(0));
                                ctx->SetU64(2, (ulong)(ctx->GetS64(9) < ctx->GetS64(7) ? 1 : 0));
                                cond_7 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, ctx->GetS32(7) + 1);
                            } while (cond_7);
                        }
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(13) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(13));
                    }
                }
            }
        }
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return; // jr
    }
}
