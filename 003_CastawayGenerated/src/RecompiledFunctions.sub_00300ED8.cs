using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Statically recompiled PS2 functions. Auto-generated - do not edit.
/// </summary>
public static partial class RecompiledFunctions
{

    public static unsafe void sub_00300ED8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x300ED8u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -432));
        ctx->SetS32(3, 4849664);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 368), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 336), ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + -22744))));
        ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 384), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 352), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 320), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 304), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 288), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 272), ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 256), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 416), ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 408), ctx->GetFpuBits(21));
        bool globalIsNull = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 400), ctx->GetFpuBits(20));
        if (!globalIsNull)
        {
            ctx->SetU64(31, (uint)(3149608ul));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32))));
            sub_0047CA6C(ctx, ram);
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(17) + 6))));
            ctx->SetU64(3, (uint)(ctx->GetU64(2) & 255ul));
            bool negative0 = ctx->GetS64(3) < 0;
            ctx->SetU64(2, (uint)(ctx->GetU64(2) & 1ul));
            if (!negative0)
            {
                ctx->SetFpuBits(1, (uint)(ctx->GetU32(3)));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            }
            else
            {
                ctx->SetS32(3, (int)((uint)(ctx->GetU32(3)) >> 1));
                ctx->SetU64(2, (uint)(ctx->GetU64(2) | ctx->GetU64(3)));
                ctx->SetFpuBits(1, (uint)(ctx->GetU32(2)));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
            }
            ctx->SetS32(1, 998244352);
            ctx->SetU64(1, (uint)(ctx->GetU64(1) | 32897ul));
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
            ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            ctx->SetS32(2, (int)((uint)(ctx->GetU32(2)) >> 8));
            ctx->SetU64(3, (uint)(ctx->GetU64(2) & 255ul));
            bool negative1 = ctx->GetS64(3) < 0;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetFpuBits(0));
            if (!negative1)
            {
                ctx->SetFpuBits(1, (uint)(ctx->GetU32(3)));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            }
            else
            {
                ctx->SetU64(2, (uint)(ctx->GetU64(2) & 1ul));
                ctx->SetS32(3, (int)((uint)(ctx->GetU32(3)) >> 1));
                ctx->SetU64(2, (uint)(ctx->GetU64(2) | ctx->GetU64(3)));
                ctx->SetFpuBits(1, (uint)(ctx->GetU32(2)));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
            }
            ctx->SetS32(1, 998244352);
            ctx->SetU64(1, (uint)(ctx->GetU64(1) | 32897ul));
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
            ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            ctx->SetU64(3, (uint)(ctx->GetU64(2) & 255ul));
            bool negative2 = ctx->GetS64(3) < 0;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetFpuBits(0));
            if (!negative2)
            {
                ctx->SetFpuBits(1, (uint)(ctx->GetU32(3)));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetS32(2, 5373952);
            }
            else
            {
                ctx->SetU64(2, (uint)(ctx->GetU64(2) & 1ul));
                ctx->SetS32(3, (int)((uint)(ctx->GetU32(3)) >> 1));
                ctx->SetU64(2, (uint)(ctx->GetU64(2) | ctx->GetU64(3)));
                ctx->SetFpuBits(1, (uint)(ctx->GetU32(2)));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
                ctx->SetS32(2, 5373952);
            }
            ctx->SetS32(1, 998244352);
            ctx->SetU64(1, (uint)(ctx->GetU64(1) | 32897ul));
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetFpuBits(3, (uint)(ctx->GetU32(0)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 22552));
            ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            ctx->SetFpuBits(2, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4))));
            ctx->SetS32(21, (int)(ctx->GetS32(29) + 48));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
            ctx->SetFpuBits(4, (uint)(ctx->GetFpuBits(3)));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[3], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetFpuBits(0));
            bool belowZero0 = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 44), ctx->GetFpuBits(1));
            if (!belowZero0)
            {
                ctx->F[4] = Ps2Float.Min(ctx->F[2], ctx->F[1]);
            }
            ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8))));
            ctx->SetS32(3, (int)(ctx->GetS32(29) + 52));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[3], ctx->F[0]);
            bool belowZero1 = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetFpuBits(4));
            if (!belowZero1)
            {
                ctx->F[0] = Ps2Float.Min(ctx->F[0], ctx->F[1]);
            }
            else
            {
                ctx->SetFpuBits(0, (uint)(ctx->GetFpuBits(3)));
            }
            ctx->SetS32(2, (int)(ctx->GetS32(4) + 22552));
            ctx->SetFpuBits(2, (uint)(ctx->GetU32(0)));
            ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12))));
            ctx->SetS32(2, (int)(ctx->GetS32(29) + 56));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
            bool belowZero2 = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetFpuBits(0));
            if (!belowZero2)
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
                ctx->F[0] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
            }
            else
            {
                ctx->SetFpuBits(0, (uint)(ctx->GetFpuBits(2)));
            }
            ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 22552))));
            ctx->SetFpuBits(2, (uint)(ctx->GetU32(0)));
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 60));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
            bool belowZero3 = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetFpuBits(0));
            if (!belowZero3)
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
                ctx->F[0] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
            }
            else
            {
                ctx->SetFpuBits(0, (uint)(ctx->GetFpuBits(2)));
            }
            ctx->SetS32(2, 5373952);
            ctx->SetFpuBits(2, (uint)(ctx->GetU32(0)));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)(ctx->GetS32(29) + 64));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 22568));
            ctx->SetU64(23, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4))));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
            bool belowZero4 = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetFpuBits(0));
            if (!belowZero4)
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
                ctx->F[0] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
            }
            else
            {
                ctx->SetFpuBits(0, (uint)(ctx->GetFpuBits(2)));
            }
            ctx->SetS32(2, (int)(ctx->GetS32(5) + 22568));
            ctx->SetFpuBits(2, (uint)(ctx->GetU32(0)));
            ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8))));
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 68));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
            bool belowZero5 = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetFpuBits(0));
            if (!belowZero5)
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
                ctx->F[0] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
            }
            else
            {
                ctx->SetFpuBits(0, (uint)(ctx->GetFpuBits(2)));
                ctx->SetS32(2, (int)(ctx->GetS32(5) + 22568));
                ctx->SetFpuBits(2, (uint)(ctx->GetU32(0)));
            }
            ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12))));
            ctx->SetS32(3, (int)(ctx->GetS32(29) + 72));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
            bool belowZero6 = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetFpuBits(0));
            if (!belowZero6)
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
                ctx->F[0] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
            }
            else
            {
                ctx->SetFpuBits(0, (uint)(ctx->GetFpuBits(2)));
            }
            ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 22568))));
            ctx->SetS32(2, (int)(ctx->GetS32(29) + 76));
            ctx->SetFpuBits(2, (uint)(ctx->GetU32(0)));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
            bool belowZero7 = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetFpuBits(0));
            if (!belowZero7)
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
                ctx->F[0] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
            }
            else
            {
                ctx->SetFpuBits(0, (uint)(ctx->GetFpuBits(2)));
            }
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetFpuBits(0));
            ctx->SetS32(16, (int)(ctx->GetS32(29) + 32));
            ctx->SetS32(20, 4849664);
            ctx->SetS32(2, 5308416);
            ctx->SetFpuBits(2, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32))));
            ctx->SetS32(7, (int)(ctx->GetS32(2) + 6736));
            ctx->SetFpuBits(4, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
            ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetFpuBits(3, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))));
            ctx->SetS32(4, 5308416);
            ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12))));
            ctx->SetS32(18, 5373952);
            ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48))));
            ctx->SetFpuBits(5, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 52))));
            ctx->SetFpuBits(6, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 56))));
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            ctx->SetFpuBits(7, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 60))));
            ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 1832))));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[7]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 84), ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 88), ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 92), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetFpuBits(4));
            ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 88))));
            ctx->SetFpuBits(22, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 48))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 92))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32))));
            ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64))));
            ctx->SetFpuBits(4, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68))));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
            ctx->SetFpuBits(2, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
            ctx->SetFpuBits(3, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 72))));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 76))));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetFpuBits(3));
            ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 24))));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[0] = Ps2Float.Div(ctx->F[22], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28))));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(21, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 52))));
            ctx->SetFpuBits(20, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 20))));
            ctx->SetFpuBits(19, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 6736))));
            ctx->F[0] = Ps2Float.Div(ctx->F[21], ctx->F[0]);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 20680))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetFpuBits(19));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 100), ctx->GetFpuBits(20));
            bool featureOff = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 84), ctx->GetFpuBits(0));
            if (!featureOff)
            {
                ctx->SetFpuBits(14, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 16))));
                ctx->SetS32(2, 5373952);
                ctx->SetFpuBits(17, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4))));
                ctx->SetS32(5, (int)(ctx->GetS32(29) + 112));
                ctx->SetFpuBits(10, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 8))));
                ctx->SetS32(6, (int)(ctx->GetS32(29) + 128));
                ctx->SetFpuBits(13, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 24))));
                ctx->SetFpuBits(5, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8))));
                ctx->SetFpuBits(6, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12))));
                ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[10]);
                ctx->SetFpuBits(18, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 56))));
                ctx->F[8] = Ps2Float.Mul(ctx->F[6], ctx->F[14]);
                ctx->SetFpuBits(3, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 16))));
                ctx->F[7] = Ps2Float.Mul(ctx->F[6], ctx->F[13]);
                ctx->SetFpuBits(4, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20))));
                ctx->F[9] = Ps2Float.Mul(ctx->F[6], ctx->F[20]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetFpuBits(5));
                ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[19]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 132), ctx->GetFpuBits(4));
                ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[17]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 116), ctx->GetFpuBits(6));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[7]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 120), ctx->GetU32(0));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetFpuBits(3));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[9]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 136), ctx->GetU32(0));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[18]);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 22284))));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[22]);
                ctx->SetS32(1, 1098907648);
                ctx->SetFpuBits(16, (uint)(ctx->GetU32(1)));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[21]);
                ctx->SetS32(2, (int)(ctx->GetS32(3) + 480));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 152), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 148), ctx->GetFpuBits(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 151));
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 144));
                ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 152))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 119));
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 112));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 120), ctx->GetU32(8));
                ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 112))));
                ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 480))));
                ctx->SetFpuBits(2, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4))));
                ctx->SetFpuBits(6, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 116))));
                ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(3, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8))));
                ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                ctx->SetFpuBits(7, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 16))));
                ctx->SetFpuBits(8, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                ctx->SetFpuBits(9, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 24))));
                ctx->F[7] = Ps2Float.Mul(ctx->F[6], ctx->F[7]);
                ctx->F[8] = Ps2Float.Mul(ctx->F[6], ctx->F[8]);
                ctx->SetFpuBits(4, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 120))));
                ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[9]);
                ctx->SetFpuBits(5, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 32))));
                ctx->SetFpuBits(3, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 40))));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[7]);
                ctx->SetFpuBits(9, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 36))));
                ctx->F[5] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
                ctx->SetFpuBits(11, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 48))));
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);
                ctx->SetFpuBits(7, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 56))));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
                ctx->SetFpuBits(12, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 32))));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
                ctx->SetFpuBits(8, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 52))));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                ctx->SetFpuBits(15, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 36))));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
                ctx->SetFpuBits(6, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 40))));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[11]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[7]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 148), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 152), ctx->GetFpuBits(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 151));
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 144));
                ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 152))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 119));
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 112));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 120), ctx->GetU32(7));
                ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 128))));
                ctx->SetFpuBits(2, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 132))));
                ctx->F[10] = Ps2Float.Mul(ctx->F[0], ctx->F[10]);
                ctx->SetFpuBits(3, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 136))));
                ctx->F[13] = Ps2Float.Mul(ctx->F[2], ctx->F[13]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[19]);
                ctx->F[14] = Ps2Float.Mul(ctx->F[2], ctx->F[14]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[20]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[17]);
                ctx->F[6] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
                ctx->F[12] = Ps2Float.Mul(ctx->F[3], ctx->F[12]);
                ctx->F[10] = Ps2Float.Add(ctx->F[10], ctx->F[13]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[15]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[14]);
                ctx->F[10] = Ps2Float.Add(ctx->F[10], ctx->F[6]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[12]);
                ctx->F[10] = Ps2Float.Add(ctx->F[10], ctx->F[18]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[21]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[22]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 152), ctx->GetFpuBits(10));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 148), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetFpuBits(1));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(29) + 151));
                Ps2Memory.LoadDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(29) + 144));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 152))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(29) + 135));
                Ps2Memory.StoreDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(29) + 128));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 136), ctx->GetU32(4));
                ctx->SetFpuBits(2, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 480))));
                ctx->SetFpuBits(7, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 16))));
                ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8))));
                ctx->SetFpuBits(6, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 24))));
                ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 128))));
                ctx->SetFpuBits(4, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 132))));
                ctx->SetFpuBits(9, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4))));
                ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(12, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                ctx->F[6] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                ctx->SetFpuBits(8, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 32))));
                ctx->F[7] = Ps2Float.Mul(ctx->F[4], ctx->F[7]);
                ctx->SetFpuBits(5, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 40))));
                ctx->SetFpuBits(3, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 136))));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[9]);
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[12]);
                ctx->SetFpuBits(13, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 36))));
                ctx->F[5] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
                ctx->SetFpuBits(11, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 56))));
                ctx->F[8] = Ps2Float.Mul(ctx->F[3], ctx->F[8]);
                ctx->SetFpuBits(10, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 48))));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
                ctx->SetFpuBits(9, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 52))));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[13]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[11]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[10]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[9]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 152), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 148), ctx->GetFpuBits(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + 151));
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(29) + 144));
                ctx->SetS32(10, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 152))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + 135));
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(29) + 128));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 136), ctx->GetU32(10));
                ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 116))));
                ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 112))));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[16]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[16]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(7, (int)(ctx->GetFpuBits(1)));
                ctx->SetU64(31, (uint)(3151196ul));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 23624))));
                sub_00300BE0(ctx, ram);
            }
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + -22744))));
            ctx->SetU64(31, (uint)(3151208ul));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 23624))));
            sub_004537F8(ctx, ram);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + -22744))));
            ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32))));
            ctx->SetS32(3, (int)(ctx->GetS32(2) + 96));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 96), ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 12), ctx->GetFpuBits(0));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 36))));
            bool linkIsNull = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4849664);
            if (!linkIsNull)
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + -22756))));
                bool handlerIsNull = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 23624))));
                if (!handlerIsNull)
                {
                    ctx->SetS32(5, 1);
                    ctx->SetS32(6, 2);
                    ctx->SetU64(7, (uint)(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 96))));
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 488)))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 492))));
                    uint target0 = (uint)(ctx->GetU32(3));
                    ctx->SetU64(31, (uint)(3151304ul));
                    ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target0, ctx, ram);
                    ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 23624))));
                    ctx->SetU64(5, (uint)(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(6, 2);
                    ctx->SetU64(7, (uint)(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 96))));
                    ctx->SetU64(8, (uint)(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 472)))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 476))));
                    uint target1 = (uint)(ctx->GetU32(3));
                    ctx->SetU64(31, (uint)(3151344ul));
                    ctx->SetS32(4, (int)(ctx->GetS32(9) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target1, ctx, ram);
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 160));
                }
                else
                {
                    ctx->SetS32(5, 1);
                    ctx->SetU64(6, (uint)(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(7, (uint)(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 96))));
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 488)))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 492))));
                    uint target2 = (uint)(ctx->GetU32(3));
                    ctx->SetU64(31, (uint)(3151384ul));
                    ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 160));
                }
                ctx->SetU64(31, (uint)(3151396ul));
                ctx->SetS32(5, (int)(ctx->GetS32(22) + 6736));
                sub_0011D0B8(ctx, ram);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 36))));
                ctx->SetS32(3, 5308416);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + -22744))));
                ctx->SetS32(5, 1);
                ctx->SetFpuBits(12, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 32))));
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(13, (uint)(ctx->GetU32(1)));
                ctx->SetU64(31, (uint)(3151432ul));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + -22856), ctx->GetU32(0));
                sub_00440560(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 36))));
                ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 23624))));
                ctx->SetU64(8, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(31, (uint)(3151456ul));
                ctx->SetS32(6, (int)(ctx->GetS32(29) + 160));
                sub_003447F0(ctx, ram);
            }
            else
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 1832))));
                ctx->SetFpuBits(4, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8))));
                ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 24))));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->SetFpuBits(2, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12))));
                ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 16))));
                ctx->SetFpuBits(7, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20))));
                ctx->F[4] = Ps2Float.Div(ctx->F[4], ctx->F[0]);
                ctx->SetFpuBits(5, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 84))));
                ctx->SetFpuBits(3, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 80))));
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(6, (uint)(ctx->GetU32(1)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetFpuBits(4));
                ctx->F[3] = Ps2Float.Add(ctx->F[4], ctx->F[3]);
                ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 28))));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 116), ctx->GetFpuBits(2));
                ctx->F[5] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 24))));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetFpuBits(1));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
                ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 28))));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetFpuBits(3));
                ctx->F[4] = Ps2Float.Mul(ctx->F[1], ctx->F[6]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 164), ctx->GetFpuBits(5));
                ctx->F[7] = Ps2Float.Div(ctx->F[7], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetFpuBits(1));
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetFpuBits(3));
                ctx->F[2] = Ps2Float.Sub(ctx->F[7], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 132), ctx->GetFpuBits(7));
                ctx->F[6] = Ps2Float.Mul(ctx->F[2], ctx->F[6]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 148), ctx->GetFpuBits(2));
                ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[6]);
                ctx->SetU64(31, (uint)(3151640ul));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 180), ctx->GetFpuBits(5));
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, 4096);
                ctx->SetU64(6, (uint)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, (uint)(3151656ul));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32))));
                ctx->SetU64(31, (uint)(3151668ul));
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32))));
                ctx->SetS32(5, (int)(ctx->GetS32(2) + 1));
                ctx->SetU64(31, (uint)(3151684ul));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003444A8(ctx, ram);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + -22744))));
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 224));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(7, 1);
                ctx->SetU64(8, (uint)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, (uint)(3151712ul));
                ctx->SetU64(9, (uint)(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00453510(ctx, ram);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 231));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 224));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 199));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 192));
                ctx->SetS32(10, 2);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + -22744))));
                ctx->SetU64(11, (uint)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 176))));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 180))));
                ctx->SetS32(7, 1);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 23624))));
                ctx->SetS32(8, (int)(ctx->GetS32(29) + 240));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 240), ctx->GetFpuBits(0));
                ctx->SetS32(9, 2);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 244), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(0));
                ctx->SetU64(31, (uint)(3151796ul));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(0));
                sub_00442278(ctx, ram);
                ctx->SetU64(31, (uint)(3151804ul));
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, (uint)(3151816ul));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 384)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 368)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 352)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 336)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 320)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 304)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 288)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 272)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 256)));
        ctx->SetFpuBits(22, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 416))));
        ctx->SetFpuBits(21, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 408))));
        ctx->SetFpuBits(20, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 400))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 432));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
