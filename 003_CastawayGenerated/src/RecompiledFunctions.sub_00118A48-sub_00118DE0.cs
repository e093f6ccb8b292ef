using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated
{
public static unsafe partial class RecompiledFunctions
{
    // --- FUNCTION: 00118A48 ---
    public static void sub_00118A48(CpuContext* ctx, byte* ram) // sp=-32
    {
        if (RuntimeDispatcher.CheckEntry(0x118A48, ctx, ram)) return;
        // 00118A48  27BDFFE0  ADDIU sp, sp, -0x20
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + (-32)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(8)))), (ctx->GetU32(0)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(5) + unchecked((uint)(short)(36))))));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(5) + unchecked((uint)(short)(32))))));
        ctx->F[1] = Ps2Float.Neg(ctx->F[4]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(8))))));
        ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(0)))), (ctx->GetFpuBits(3)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(4)))), (ctx->GetFpuBits(4)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(16)))), (ctx->GetFpuBits(1)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(20)))), (ctx->GetFpuBits(3)));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[7]);
        bool branch_400 = !(ctx->Cop1Condition);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(24)))), (ctx->GetU32(0)));
        if (!branch_400)
        {
            ctx->F[1] = Ps2Float.Neg(ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(16)))), (ctx->GetFpuBits(4)));
            ctx->F[0] = Ps2Float.Neg(ctx->F[7]);
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(20)))), (ctx->GetFpuBits(1)));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(24)))), (ctx->GetFpuBits(0)));
        }
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(16))))));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(20))))));
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(24))))));
        ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
        ctx->SetS32(1, unchecked((int)(507248640)));
        ctx->SetU64(1, (ctx->GetU64(1) | 58633ul));
        ctx->SetFpuBits(3, (ctx->GetU32(1)));
        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]);
        if (!(ctx->Cop1Condition))
        {
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(16))))));
        }
        else
        {
            ctx->SetS32(1, unchecked((int)(1621950464)));
            ctx->SetU64(1, (ctx->GetU64(1) | 30956ul));
            ctx->SetFpuBits(0, (ctx->GetU32(1)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(24)))), (ctx->GetFpuBits(1)));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(16)))), (ctx->GetFpuBits(2)));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(20)))), (ctx->GetFpuBits(0)));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(16))))));
        }
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(20))))));
        ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(24))))));
        ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[7]);
        bool branch_410 = ctx->Cop1Condition;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(16))))));
        if (!(branch_410))
        {
            ctx->SetS32(1, unchecked((int)(1065353216)));
            ctx->SetFpuBits(0, (ctx->GetU32(1)));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(24)))), (ctx->GetFpuBits(1)));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(16)))), (ctx->GetFpuBits(2)));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(20)))), (ctx->GetFpuBits(0)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(16))))));
        }
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(20))))));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(24))))));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + unchecked((uint)(short)(0)))), (ctx->GetFpuBits(0)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + unchecked((uint)(short)(4)))), (ctx->GetFpuBits(1)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + unchecked((uint)(short)(8)))), (ctx->GetFpuBits(2)));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + (32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // --- FUNCTION: 00118B90 ---
    public static void sub_00118B90(CpuContext* ctx, byte* ram) // sp=-160
    {
        if (RuntimeDispatcher.CheckEntry(0x118B90, ctx, ram)) return;
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + (-160)));
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(48)))), (ctx->GetVec(22)));
        ctx->SetU64(22, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(144)))), (ctx->GetVec(16)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(128)))), (ctx->GetVec(17)));
        ctx->SetS32(5, ((int)((uint)ctx->GetS32(22) + unchecked((uint)(short)(1296)))));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(112)))), (ctx->GetVec(18)));
        ctx->SetS32(7, ((int)((uint)ctx->GetS32(22) + unchecked((uint)(short)(5616)))));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(96)))), (ctx->GetVec(19)));
        ctx->SetS32(10, ((int)((uint)ctx->GetS32(22) + unchecked((uint)(short)(6712)))));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(80)))), (ctx->GetVec(20)));
        ctx->SetS32(4, -1);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(64)))), (ctx->GetVec(21)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(32)))), (ctx->GetU64(31)));
        ctx->SetS32(3, (int)((uint)ctx->GetS32(2) + (-1)));
        bool c;
        do
        {
            ctx->SetS32(2, 35);
            ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + (-1)));
            bool b;
            do
            {
                b = !(ctx->GetU64(2) == ctx->GetU64(4));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + (-1)));
            } while (b);
            ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
            c = !(ctx->GetU64(2) == ctx->GetU64(4));
            ctx->SetS32(3, (int)((uint)ctx->GetS32(2) + (-1)));
        } while (c);
        ctx->SetU64(2, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(3, 1);
        ctx->SetS32(6, -1);
        bool e;
        do
        {
            ctx->SetS32(5, (int)((uint)ctx->GetS32(3) + (-1)));
            ctx->SetS32(4, ((int)((uint)ctx->GetS32(2) + unchecked((uint)(short)(2160)))));
            ctx->SetS32(3, 35);
            bool d;
            do
            {
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(short)(36)))), (ctx->GetU32(0)));
                ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + (-1)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(short)(40)))), (ctx->GetU32(0)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(short)(44)))), (ctx->GetU32(0)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(short)(48)))), (ctx->GetU32(0)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(short)(52)))), (ctx->GetU32(0)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(short)(56)))), (ctx->GetU32(0)));
                d = !((ctx->GetU64(3) == ctx->GetU64(6)));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + unchecked((uint)(short)(60))));
            } while (d);
            ctx->SetU64(3, (ctx->GetU64(5) + ctx->GetU64(0)));
            e = !((ctx->GetU64(3) == ctx->GetU64(6)));
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        } while (e);
        ctx->SetU64(2, (ctx->GetU64(7) + ctx->GetU64(0)));
        ctx->SetS32(3, 1);
        ctx->SetS32(9, -1);
        bool i;
        do
        {
            ctx->SetS32(7, (int)((uint)ctx->GetS32(3) + (-1)));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(short)(28)))), (ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(short)(32)))), (ctx->GetU32(0)));
            ctx->SetS32(8, ((int)((uint)ctx->GetS32(2) + unchecked((uint)(short)(548)))));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(short)(36)))), (ctx->GetU32(0)));
            ctx->SetS32(4, ((int)((uint)ctx->GetS32(2) + unchecked((uint)(short)(52)))));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(short)(40)))), (ctx->GetU32(0)));
            ctx->SetS32(3, 3);
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(short)(44)))), (ctx->GetU32(0)));
            ctx->SetS32(6, ((int)((uint)ctx->GetS32(2) + unchecked((uint)(short)(300)))));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(short)(48)))), (ctx->GetU32(0)));
            ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + (-1)));
            bool f;
            do
            {
                f = !((ctx->GetU64(3) == ctx->GetU64(9)));
                ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + (-1)));
            } while (f);
            ctx->SetS32(2, (int)((uint)ctx->GetS32(4) + unchecked((uint)(short)(112))));
            ctx->SetS32(3, 3);
            ctx->SetS32(5, -1);
            bool g;
            do
            {
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(short)(12)))), (ctx->GetU32(0)));
                ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + (-1)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(short)(28)))), (ctx->GetU32(0)));
                g = !((ctx->GetU64(3) == ctx->GetU64(5)));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + unchecked((uint)(short)(32))));
            } while (g);
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + unchecked((uint)(short)(244)))), (ctx->GetU32(0)));
            ctx->SetS32(2, 3);
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + unchecked((uint)(short)(240)))), (ctx->GetU32(0)));
            ctx->SetS32(3, -1);
            ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + (-1)));
            while (true)
            {
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    break;
                }
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + (-1)));
            }
            ctx->SetS32(2, (int)((uint)ctx->GetS32(6) + unchecked((uint)(short)(112))));
            ctx->SetS32(3, 3);
            ctx->SetS32(4, -1);
            bool h;
            do
            {
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(short)(12)))), (ctx->GetU32(0)));
                ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + (-1)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + unchecked((uint)(short)(28)))), (ctx->GetU32(0)));
                h = !((ctx->GetU64(3) == ctx->GetU64(4)));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + unchecked((uint)(short)(32))));
            } while (h);
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(6) + unchecked((uint)(short)(244)))), (ctx->GetU32(0)));
            ctx->SetU64(2, (ctx->GetU64(8) + ctx->GetU64(0)));
            ctx->SetU64(3, (ctx->GetU64(7) + ctx->GetU64(0)));
            i = !((ctx->GetU64(3) == ctx->GetU64(9)));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(6) + unchecked((uint)(short)(240)))), (ctx->GetU32(0)));
        } while (i);
        ctx->SetU64(4, (ctx->GetU64(10) + ctx->GetU64(0)));
        ctx->SetS32(2, 1);
        ctx->SetS32(21, -1);
        bool k;
        do
        {
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetS32(20, (int)((uint)ctx->GetS32(2) + (-1)));
            ctx->SetS32(19, (int)((uint)ctx->GetS32(17) + unchecked((uint)(short)(864))));
            ctx->SetS32(18, 35);
            ctx->SetS32(16, (int)((uint)ctx->GetS32(17) + unchecked((uint)(short)(12))));
            bool j;
            do
            {
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(6, 8);
                ctx->SetU64(31, 1150316ul);
                ctx->SetS32(18, (int)((uint)ctx->GetS32(18) + (-1)));
                sub_0047C480(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + unchecked((uint)(short)(-12)))), (ctx->GetU32(17)));
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + unchecked((uint)(short)(-8)))), (ctx->GetU32(17)));
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(6, 8);
                ctx->SetU64(31, 1150344ul);
                ctx->SetS32(17, (int)((uint)ctx->GetS32(17) + unchecked((uint)(short)(24))));
                sub_0047C480(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + unchecked((uint)(short)(0)))), (ctx->GetU32(16)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + unchecked((uint)(short)(4)))), (ctx->GetU32(16)));
                j = !((ctx->GetU64(18) == ctx->GetU64(21)));
                ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + unchecked((uint)(short)(24))));
            } while (j);
            ctx->SetU64(2, (ctx->GetU64(20) + ctx->GetU64(0)));
            k = !((ctx->GetU64(2) == ctx->GetU64(21)));
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        } while (k);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(22) + unchecked((uint)(short)(8448)))), (ctx->GetU32(0)));
        ctx->SetU64(31, 1150384ul);
        ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
        sub_00118FF8(ctx, ram);
        ctx->SetU64(2, (ctx->GetU64(22) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(144))))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(128))))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(112))))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(96))))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(80))))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(64))))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(48))))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + unchecked((uint)(short)(32))))));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + (160)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // --- FUNCTION: 00118DE0 ---
    public static void sub_00118DE0(CpuContext* ctx, byte* ram) // sp=-160
    {
        if (RuntimeDispatcher.CheckEntry(0x118DE0, ctx, ram)) return;
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + (160)));
        sub_00118DE8(ctx, ram);
    }
}
}
