using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0014F028(CpuContext* ctx, byte* ram)
    {
        // 0014F028 sub_0014F028
        if (RuntimeDispatcher.CheckEntry(0x0014F028u, ctx, ram)) return;
        // 0014F028: addiu sp,sp,-208
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -0xD0));
        // 0014F02C: sq s0,192(sp)
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 192u), ctx->GetVec(16));
        // 0014F030: sq s1,176(sp)
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 176u), ctx->GetVec(17));
        // 0014F034: move s0,a0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0014F038: sq s2,160(sp)
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 160u), ctx->GetVec(18));
        // 0014F03C: move s1,a1
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // 0014F040: sq s3,144(sp)
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 144u), ctx->GetVec(19));
        // 0014F044: move s2,a2
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // 0014F048: sd ra,128(sp)
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetS32(29) + 128u), ctx->GetU64(31));
        // 0014F04C: move s3,a3
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        // 0014F050: move a3,s1
        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
        // 0014F054: lw a1,16(s0)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 16u))));
        // 0014F058: lw v0,12(s0)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 12u))));
        // 0014F05C: move a2,a1
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        // 0014F060: jal 0x176FD0
        ctx->SetU64(31, 0x14F068u);
        // 0014F064: addu a1,a1,v0
        ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(2)));
        sub_00176FD0(ctx, ram);
        // 0014F068: lw a1,20(s0)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 20u))));
        // 0014F06C: move a3,s1
        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
        // 0014F070: lw v0,12(s0)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 12u))));
        // 0014F074: move a0,s0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 0014F078: move a2,a1
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        // 0014F07C: swc1 $f0,112(sp)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + 112u), ctx->GetFpuBits(0));
        // 0014F080: jal 0x176FD0
        ctx->SetU64(31, 0x14F088u);
        // 0014F084: subu a1,a1,v0
        ctx->SetS32(5, (int)(ctx->GetS32(5) - ctx->GetS32(2)));
        sub_00176FD0(ctx, ram);
        // 0014F088: lw a1,24(s0)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 24u))));
        // 0014F08C: move a0,s0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 0014F090: lw v0,12(s0)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 12u))));
        // 0014F094: move a3,s2
        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
        // 0014F098: move a2,a1
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        // 0014F09C: swc1 $f0,116(sp)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + 116u), ctx->GetFpuBits(0));
        // 0014F0A0: jal 0x176FD0
        ctx->SetU64(31, 0x14F0A8u);
        // 0014F0A4: addu a1,a1,v0
        ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(2)));
        sub_00176FD0(ctx, ram);
        // 0014F0A8: lw a1,28(s0)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 28u))));
        // 0014F0AC: move a0,s0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 0014F0B0: lw v0,12(s0)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 12u))));
        // 0014F0B4: move a3,s2
        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
        // 0014F0B8: move a2,a1
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        // 0014F0BC: swc1 $f0,120(sp)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + 120u), ctx->GetFpuBits(0));
        // 0014F0C0: jal 0x176FD0
        ctx->SetU64(31, 0x14F0C8u);
        // 0014F0C4: subu a1,a1,v0
        ctx->SetS32(5, (int)(ctx->GetS32(5) - ctx->GetS32(2)));
        sub_00176FD0(ctx, ram);
        // 0014F0C8: lwc1 $f3,112(sp)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(29) + 112u)));
        // 0014F0CC: addiu v0,sp,116
        ctx->SetS32(2, (int)((int)ctx->GetS32(29) + 0x74));
        // 0014F0D0: lwc1 $f5,116(sp)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(29) + 116u)));
        // 0014F0D4: addiu v1,sp,112
        ctx->SetS32(3, (int)((int)ctx->GetS32(29) + 0x70));
        // 0014F0D8: c.lt.s $f3,$f5
        ctx->Cop1Condition = CompareLt(ctx->F[3], ctx->F[5]);
        // 0014F0DC: bc1tl 0x14f100
        bool fpuCond_00014f0ec = !ctx->Cop1Condition;
        // 0014F0E0: sw $f0,124(sp)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + 124u), ctx->GetFpuBits(0));
        if (!fpuCond_00014f0ec)
        {
        // 0014F0E4: move v1,v0
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        }
        // 0014F0E8: lwc1 $f2,120(sp)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(29) + 120u)));
        // 0014F0EC: mov.s $f6,$f0
        ctx->SetFpuBits(6, ctx->GetFpuBits(0));
        // 0014F0F0: addiu a0,sp,124
        ctx->SetS32(4, (int)((int)ctx->GetS32(29) + 0x7C));
        // 0014F0F4: c.lt.s $f2,$f6
        ctx->Cop1Condition = CompareLt(ctx->F[2], ctx->F[6]);
        // 0014F0F8: bc1tl 0x14f104
        bool fpuCond_00014f108 = !ctx->Cop1Condition;
        // 0014F0FC: addiu v0,sp,120
        ctx->SetS32(2, (int)((int)ctx->GetS32(29) + 0x78));
        if (!fpuCond_00014f108)
        {
        // 0014F100: move v0,a0
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        // 0014F104: lwc1 $f1,0(v1)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
        // 0014F108: lwc1 $f0,0(v0)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        // 0014F10C: c.lt.s $f1,$f0
        ctx->Cop1Condition = CompareLt(ctx->F[1], ctx->F[0]);
        // 0014F110: bc1tl 0x14f114
        bool fpuCond_00014f114 = ctx->Cop1Condition;
        if (fpuCond_00014f114)
        {
        // 0014F114: move v1,v0
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        }
        // 0014F118: beqz s3,0x14f1ac
        bool takeBranch_00014f118 = ctx->GetU64(19) == ctx->GetU64(0);
        // 0014F11C: lwc1 $f7,0(v1)
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
        bool fpuCond_00014f1b0_slot = false;
        if (!takeBranch_00014f118)
        {
        // 0014F120: neg.s $f2,$f2
            ctx->F[2] = Neg(ctx->F[2]);
        // 0014F124: sw $zero,4(sp)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + 4u), ctx->GetU32(0));
        // 0014F128: neg.s $f1,$f3
        ctx->F[1] = Neg(ctx->F[3]);
        // 0014F12C: sw $f5,16(sp)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + 16u), ctx->GetFpuBits(5));
        // 0014F130: lwc1 $f4,4(sp)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(29) + 4u)));
        // 0014F134: add.s $f3,$f2,$f6
        ctx->F[3] = Add(ctx->F[2], ctx->F[6]);
        // 0014F138: sw zero,20(sp)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + 20u), ctx->GetU32(0));
        // 0014F13C: add.s $f0,$f1,$f5
        ctx->F[0] = Add(ctx->F[1], ctx->F[5]);
        // 0014F140: sw $f1,0(sp)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetFpuBits(1));
        // 0014F144: sw $zero,32(sp)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + 32u), ctx->GetU32(0));
        // 0014F148: sw $f3,68(sp)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + 68u), ctx->GetFpuBits(3));
        // 0014F14C: sw $f0,64(sp)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + 64u), ctx->GetFpuBits(0));
        // 0014F150: sw $f0,96(sp)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + 96u), ctx->GetFpuBits(0));
        // 0014F154: sw $f0,80(sp)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + 80u), ctx->GetFpuBits(0));
        // 0014F158: sw $f2,36(sp)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + 36u), ctx->GetFpuBits(2));
        // 0014F15C: sw zero,48(sp)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + 48u), ctx->GetU32(0));
        // 0014F160: sw $f6,52(sp)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + 52u), ctx->GetFpuBits(6));
        // 0014F164: sw $f4,100(sp)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + 100u), ctx->GetFpuBits(4));
        // 0014F168: sw $f2,84(sp)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + 84u), ctx->GetFpuBits(2));
        // 0014F16C: ldl v0,71(sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((uint)ctx->GetS32(29) + 71u));
        // 0014F170: ldr v0,64(sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((uint)ctx->GetS32(29) + 64u));
        // 0014F174: sdl v0,7(s3)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((uint)ctx->GetS32(19) + 7u));
        // 0014F178: sdr v0,0(s3)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(19));
        // 0014F17C: lwc1 $f3,0(s3)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19)));
        // 0014F180: lwc1 $f2,4(s3)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(19) + 4u)));
        // 0014F184: mul.s $f1,$f3,$f3
        ctx->F[1] = Mul(ctx->F[3], ctx->F[3]);
        // 0014F188: mul.s $f0,$f2,$f2
        ctx->F[0] = Mul(ctx->F[2], ctx->F[2]);
        // 0014F18C: add.s $f1,$f1,$f0
        ctx->F[1] = Add(ctx->F[1], ctx->F[0]);
        // 0014F190: sqrt.s $f1,$f1
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // 0014F194: c.eq.s $f1,$f4
        ctx->Cop1Condition = CompareEq(ctx->F[1], ctx->F[4]);
        // 0014F198: lq s0,192(sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 192u)));
        // 0014F19C: bc1tl 0x14f1b0
        fpuCond_00014f1b0_slot = ctx->Cop1Condition;
        if (!fpuCond_00014f1b0_slot)
        {
        // 0014F1A0: li at,1065353216
        ctx->SetS32(1, 1065353216);
        // 0014F1A4: mtc1 at,$f0
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // 0014F1A8: div.s $f0,$f0,$f1
        ctx->F[0] = Div(ctx->F[0], ctx->F[1]);
        ctx->F[1] = Mul(ctx->F[2], ctx->F[0]);
        ctx->F[0] = Mul(ctx->F[3], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + 4u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(19), ctx->GetFpuBits(0));
        }
        }
        if (!fpuCond_00014f1b0_slot)
        {
        // 0014F1AC: lq s0,192(sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 192u)));
        }
        // 0014F1B0: mov.s $f0,$f7
        ctx->SetFpuBits(0, ctx->GetFpuBits(7));
        // 0014F1B4: lq s1,176(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 176u)));
        // 0014F1B8: lq s2,160(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 160u)));
        // 0014F1BC: lq s3,144(sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 144u)));
        // 0014F1C0: ld ra,128(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetS32(29) + 128u)));
        // 0014F1C8: addiu sp,sp,208
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0xD0));
        // 0014F1C4: jr ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
