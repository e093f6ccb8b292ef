using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled PS2 functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// func_003F0360 @ 0x003F0360
    /// </summary>
    public static void sub_003F0360(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003F0360u, ctx, ram)) return;
        // prologue
        // 003F0360: addiu $29, $29, -0x1d0
        (*ctx).SetS32(29, (*ctx).GetS32(29) + (-464));
        // 003F0364: sq $21, 368($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 368, (*ctx).GetVec(21));
        // 003F0368: sq $16, 448($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 448, (*ctx).GetVec(16));
        // 003F036C: daddu $21, $4, $0
        (*ctx).SetU64(21, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 003F0370: sq $17, 432($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 432, (*ctx).GetVec(17));
        // 003F0374: sq $18, 416($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 416, (*ctx).GetVec(18));
        // 003F0378: sq $19, 400($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 400, (*ctx).GetVec(19));
        // 003F037C: sq $20, 384($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 384, (*ctx).GetVec(20));
        // 003F0380: sq $22, 352($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 352, (*ctx).GetVec(22));
        // 003F0384: sq $23, 336($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 336, (*ctx).GetVec(23));
        // 003F0388: sq $30, 320($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 320, (*ctx).GetVec(30));
        // 003F038C: sd $31, 304($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 304, (*ctx).GetU64(31));
        // 003F0390: sw $5, 288($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 288, (*ctx).GetU32(5));
        // 003F0394: lw $2, 44($21)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 44));
        // 003F0398: daddu $30, $0, $0
        (*ctx).SetU64(30, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // 003F039C: beq $2, $0, $+0x47095c
        if ((*ctx).GetU64(2) != (*ctx).GetU64(0)){
        // 003F03A0: lw $30, 24($2)
        (*ctx).SetS32(30, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 24));
        // 003F03A4: lw $2, 44($21)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 44));
        }
        // 003F03A8: daddu $19, $0, $0
        (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // 003F03AC: lw $18, 24($21)
        (*ctx).SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 24));
        // 003F03B0: addiu $22, $29, 144
        (*ctx).SetS32(22, (*ctx).GetS32(29) + 144);
        // 003F03B4: sw $0, 296($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 296, (*ctx).GetU32(0));
        // 003F03B8: lw $20, 12($21)
        (*ctx).SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 12));
        // 003F03BC: sw $18, 292($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 292, (*ctx).GetU32(18));
        // 003F03C0: addiu $17, $20, 16
        (*ctx).SetS32(17, (*ctx).GetS32(20) + 16);
        // 003F03C4: lw $23, 20($2)
        (*ctx).SetS32(23, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20));
        // 003F03C8: addiu $2, $29, 128
        (*ctx).SetS32(2, (*ctx).GetS32(29) + 128);
        // 003F03CC: sw $2, 300($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 300, (*ctx).GetU32(2));
        while (true) {
        // loop_start
        // 003F03D4: addiu $16, $23, 16
        (*ctx).SetS32(16, (*ctx).GetS32(23) + 16);
        // 003F03D0: beq $19, $0, $+0x19c
        if ((*ctx).GetU64(19) != (*ctx).GetU64(0)){
        // 003F03D8: lw $2, -16($16)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4294967280));
        // 003F03DC: lw $3, 292($29)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 292));
        // 003F03E0: sll $2, $2, 6
        (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 6);
        // 003F03E4: j $+0x487
        // alwaysBranch
        // 003F03E8: addu $19, $3, $2
        (*ctx).SetS32(19, (*ctx).GetS32(3) + (*ctx).GetS32(2));
        }
        else {
        // 003F03F0: lw $19, 288($29)
        (*ctx).SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 288));
        }
        // loc_3F03F4
        // 003F03F4: lw $3, 44($17)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 44));
        // 003F03F8: andi $2, $3, 0x1
        (*ctx).SetU64(2, (*ctx).GetU64(3) & unchecked((ulong)(long)unchecked((short)(1))));
        // 003F03FC: beq $2, $0, $+0x469
        bool bit0Clear = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // 003F0400: andi $2, $3, 0x2
        (*ctx).SetU64(2, (*ctx).GetU64(3) & unchecked((ulong)(long)unchecked((short)(2))));
        bool copyDirect;
        if (!bit0Clear){
        // 003F0404: beq $2, $0, $+0x45d
        bool bit1Clear = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // 003F0408: andi $2, $3, 0x4
        (*ctx).SetU64(2, (*ctx).GetU64(3) & unchecked((ulong)(long)unchecked((short)(4))));
        if (!bit1Clear){
        // 003F040C: beq $2, $0, $+0x24c
        bool bit2Clear = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // 003F0410: daddu $5, $29, $0
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        if (!bit2Clear){
        // 003F0414: lw $2, 160($16)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 160));
        // 003F041C: daddiu $4, $29, 64
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 64);
        }
        // 003F0418: beq $2, $0, $+0x218
        if (!bit2Clear && (*ctx).GetU64(2) != (*ctx).GetU64(0)){
        // 003F0420: jal $+0xfc707
        (*ctx).SetU64(31, 0x003F0424ul);
        // 003F0424: daddiu $5, $23, 112
        (*ctx).SetS32(5, (*ctx).GetS32(23) + 112);
        sub_0011D0B8(ctx, ram);
        // 003F0428: lwc1 $f2, 0($16)
        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        // 003F042C: daddiu $4, $29, 64
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 64);
        // 003F0430: lwc1 $f1, 4($16)
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
        // 003F0434: lwc1 $f0, 8($16)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
        // 003F0438: neg.s $f2, $f2
        (*ctx).F[2] = Ps2Float.Neg((*ctx).F[2]);
        // 003F0440: neg.s $f1, $f1
        (*ctx).F[1] = Ps2Float.Neg((*ctx).F[1]);
        // 003F0448: lw $5, 300($29)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 300));
        // 003F0450: neg.s $f0, $f0
        (*ctx).F[0] = Ps2Float.Neg((*ctx).F[0]);
        // 003F0458: swc1 $f2, 128($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetFpuBits(2));
        // 003F045C: swc1 $f1, 132($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 132, (*ctx).GetFpuBits(1));
        // 003F0460: jal $+0xff8ba
        (*ctx).SetU64(31, 0x003F0454ul);
        // 003F0464: swc1 $f0, 136($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 136, (*ctx).GetFpuBits(0));
        sub_003DB380(ctx, ram);
        // 003F0468: lwc1 $f12, -12($17)
        (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4294967284));
        // 003F046C: daddiu $4, $29, 208
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 208);
        // 003F0470: lwc1 $f10, -16($17)
        (*ctx).SetFpuBits(10, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4294967280));
        // 003F0474: daddu $5, $22, $0
        (*ctx).SetU64(5, (*ctx).GetU64(22) + (*ctx).GetU64(0));
        // 003F0478: neg.s $f6, $f12
        (*ctx).F[6] = Ps2Float.Neg((*ctx).F[12]);
        // 003F047C: lwc1 $f11, -4($17)
        (*ctx).SetFpuBits(11, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4294967292));
        // 003F0484: neg.s $f5, $f10
        (*ctx).F[5] = Ps2Float.Neg((*ctx).F[10]);
        // 003F0488: lwc1 $f1, 12($16)
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12));
        // 003F048C: lwc1 $f9, -8($17)
        (*ctx).SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4294967288));
        // 003F0494: lwc1 $f0, 16($16)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16));
        // 003F0498: mul.s $f3, $f11, $f1
        (*ctx).F[3] = Ps2Float.Mul((*ctx).F[11], (*ctx).F[1]);
        // 003F049C: nop
        ;
        // 003F04A0: nop
        ;
        // 003F04A4: mul.s $f6, $f6, $f1
        (*ctx).F[6] = Ps2Float.Mul((*ctx).F[6], (*ctx).F[1]);
        // 003F04A8: lwc1 $f4, 20($16)
        (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20));
        // 003F04AC: nop
        ;
        // 003F04B4: nop
        ;
        // 003F04B8: mul.s $f13, $f12, $f0
        (*ctx).F[13] = Ps2Float.Mul((*ctx).F[12], (*ctx).F[0]);
        // 003F04BC: lwc1 $f8, 24($16)
        (*ctx).SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 24));
        // 003F04C0: nop
        ;
        // 003F04C4: nop
        ;
        // 003F04C8: mul.s $f7, $f9, $f0
        (*ctx).F[7] = Ps2Float.Mul((*ctx).F[9], (*ctx).F[0]);
        // 003F04CC: nop
        ;
        // 003F04D0: mul.s $f2, $f11, $f0
        (*ctx).F[2] = Ps2Float.Mul((*ctx).F[11], (*ctx).F[0]);
        // 003F04D4: nop
        ;
        // 003F04D8: nop
        ;
        // 003F04DC: mul.s $f5, $f5, $f1
        (*ctx).F[5] = Ps2Float.Mul((*ctx).F[5], (*ctx).F[1]);
        // 003F04E0: nop
        ;
        // 003F04E4: mul.s $f0, $f10, $f0
        (*ctx).F[0] = Ps2Float.Mul((*ctx).F[10], (*ctx).F[0]);
        // 003F04E8: nop
        ;
        // 003F04EC: mul.s $f1, $f9, $f1
        (*ctx).F[1] = Ps2Float.Mul((*ctx).F[9], (*ctx).F[1]);
        // 003F04F0: nop
        ;
        // 003F04F4: sub.s $f3, $f3, $f7
        (*ctx).F[3] = Ps2Float.Sub((*ctx).F[3], (*ctx).F[7]);
        // 003F04F8: nop
        ;
        // 003F04FC: add.s $f6, $f6, $f0
        (*ctx).F[6] = Ps2Float.Add((*ctx).F[6], (*ctx).F[0]);
        // 003F0500: mul.s $f7, $f9, $f4
        (*ctx).F[7] = Ps2Float.Mul((*ctx).F[9], (*ctx).F[4]);
        // 003F0504: nop
        ;
        // 003F0508: mul.s $f0, $f12, $f4
        (*ctx).F[0] = Ps2Float.Mul((*ctx).F[12], (*ctx).F[4]);
        // 003F050C: add.s $f1, $f1, $f2
        (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[2]);
        // 003F0510: mul.s $f2, $f10, $f4
        (*ctx).F[2] = Ps2Float.Mul((*ctx).F[10], (*ctx).F[4]);
        // 003F0514: sub.s $f5, $f5, $f13
        (*ctx).F[5] = Ps2Float.Sub((*ctx).F[5], (*ctx).F[13]);
        // 003F0518: mul.s $f4, $f11, $f4
        (*ctx).F[4] = Ps2Float.Mul((*ctx).F[11], (*ctx).F[4]);
        // 003F051C: mul.s $f11, $f11, $f8
        (*ctx).F[11] = Ps2Float.Mul((*ctx).F[11], (*ctx).F[8]);
        // 003F0520: sub.s $f5, $f5, $f7
        (*ctx).F[5] = Ps2Float.Sub((*ctx).F[5], (*ctx).F[7]);
        // 003F0528: mul.s $f10, $f10, $f8
        (*ctx).F[10] = Ps2Float.Mul((*ctx).F[10], (*ctx).F[8]);
        // 003F052C: mul.s $f12, $f12, $f8
        (*ctx).F[12] = Ps2Float.Mul((*ctx).F[12], (*ctx).F[8]);
        // 003F0530: mul.s $f9, $f9, $f8
        (*ctx).F[9] = Ps2Float.Mul((*ctx).F[9], (*ctx).F[8]);
        // 003F0534: add.s $f3, $f3, $f0
        (*ctx).F[3] = Ps2Float.Add((*ctx).F[3], (*ctx).F[0]);
        // 003F0538: sub.s $f1, $f1, $f2
        (*ctx).F[1] = Ps2Float.Sub((*ctx).F[1], (*ctx).F[2]);
        // 003F053C: add.s $f6, $f6, $f4
        (*ctx).F[6] = Ps2Float.Add((*ctx).F[6], (*ctx).F[4]);
        // 003F0540: add.s $f3, $f3, $f10
        (*ctx).F[3] = Ps2Float.Add((*ctx).F[3], (*ctx).F[10]);
        // 003F0544: add.s $f1, $f1, $f12
        (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[12]);
        // 003F0548: add.s $f5, $f5, $f11
        (*ctx).F[5] = Ps2Float.Add((*ctx).F[5], (*ctx).F[11]);
        // 003F054C: add.s $f6, $f6, $f9
        (*ctx).F[6] = Ps2Float.Add((*ctx).F[6], (*ctx).F[9]);
        // 003F0550: swc1 $f3, 208($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 208, (*ctx).GetFpuBits(3));
        // 003F0554: swc1 $f1, 212($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 212, (*ctx).GetFpuBits(1));
        // 003F0558: swc1 $f5, 220($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 220, (*ctx).GetFpuBits(5));
        // 003F055C: jal $+0xfcac9
        (*ctx).SetU64(31, 0x003F0508ul);
        // 003F0560: swc1 $f6, 216($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 216, (*ctx).GetFpuBits(6));
        sub_003DD280(ctx, ram);
        // 003F0568: daddiu $6, $20, 28
        (*ctx).SetS32(6, (*ctx).GetS32(20) + 28);
        // 003F056C: daddu $4, $22, $0
        (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0));
        // 003F0574: jal $+0xfc419
        (*ctx).SetU64(31, 0x003F0518ul);
        // 003F0570: daddu $5, $22, $0
        (*ctx).SetU64(5, (*ctx).GetU64(22) + (*ctx).GetU64(0));
        sub_003DB248(ctx, ram);
        // 003F057C: lwc1 $f5, 8($16)
        (*ctx).SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
        // 003F0580: daddu $4, $22, $0
        (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0));
        // 003F0584: lwc1 $f3, 0($16)
        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        // 003F0588: lwc1 $f4, 4($16)
        (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
        // 003F058C: lwc1 $f2, 0($17)
        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        // 003F0590: lwc1 $f1, 4($17)
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4));
        // 003F0598: lwc1 $f0, 8($17)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8));
        // 003F05A0: add.s $f2, $f2, $f3
        (*ctx).F[2] = Ps2Float.Add((*ctx).F[2], (*ctx).F[3]);
        // 003F05A8: add.s $f1, $f1, $f4
        (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[4]);
        // 003F05A8: lw $5, 300($29)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 300));
        // 003F05B0: add.s $f0, $f0, $f5
        (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[5]);
        // 003F05B8: swc1 $f2, 128($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetFpuBits(2));
        // 003F05BC: swc1 $f1, 132($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 132, (*ctx).GetFpuBits(1));
        // 003F05C0: jal $+0xff82b
        (*ctx).SetU64(31, 0x003F0554ul);
        // 003F05C4: swc1 $f0, 136($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 136, (*ctx).GetFpuBits(0));
        sub_003DBDE0(ctx, ram);
        // 003F05C8: daddiu $4, $29, 224
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 224);
        // 003F05CC: daddiu $5, $29, 64
        (*ctx).SetS32(5, (*ctx).GetS32(29) + 64);
        // 003F05D0: jal $+0xfc3fe
        (*ctx).SetU64(31, 0x003F0564ul);
        // 003F05D4: daddu $6, $22, $0
        (*ctx).SetU64(6, (*ctx).GetU64(22) + (*ctx).GetU64(0));
        sub_003DB2C8(ctx, ram);
        // 003F05D8: lq $2, 224($29)
        (*ctx).SetVec(2, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 224));
        // 003F05DC: lq $3, 240($29)
        (*ctx).SetVec(3, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 240));
        // 003F05E0: lq $4, 256($29)
        (*ctx).SetVec(4, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 256));
        // 003F05E4: lq $5, 272($29)
        (*ctx).SetVec(5, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 272));
        // 003F05E8: sq $2, 0($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetVec(2));
        // 003F05EC: sq $3, 16($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(3));
        // 003F05F0: sq $4, 32($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(4));
        // 003F05F4: j $+0x5d
        // alwaysBranch
        // 003F05F8: sq $5, 48($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(5));
        }
        else {
        // 003F05FC: jal $+0xfc74e
        (*ctx).SetU64(31, 0x003F0590ul);
        // 003F0600: daddu $4, $20, $0
        (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        sub_003DD280(ctx, ram);
        // 003F0604: daddu $4, $29, $0
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // 003F0608: daddu $5, $29, $0
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // 003F060C: jal $+0xfc3c1
        (*ctx).SetU64(31, 0x003F05A0ul);
        // 003F0610: daddiu $6, $20, 28
        (*ctx).SetS32(6, (*ctx).GetS32(20) + 28);
        sub_003DB248(ctx, ram);
        // 003F0614: lwc1 $f2, 0($16)
        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        // 003F0618: daddu $4, $29, $0
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // 003F061C: lwc1 $f1, 4($16)
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
        // 003F0620: daddiu $5, $29, 64
        (*ctx).SetS32(5, (*ctx).GetS32(29) + 64);
        // 003F0624: lwc1 $f0, 8($16)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
        // 003F062C: neg.s $f2, $f2
        (*ctx).F[2] = Ps2Float.Neg((*ctx).F[2]);
        // 003F0634: neg.s $f1, $f1
        (*ctx).F[1] = Ps2Float.Neg((*ctx).F[1]);
        // 003F063C: neg.s $f0, $f0
        (*ctx).F[0] = Ps2Float.Neg((*ctx).F[0]);
        // 003F0644: swc1 $f2, 64($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetFpuBits(2));
        // 003F0648: swc1 $f1, 68($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 68, (*ctx).GetFpuBits(1));
        // 003F064C: jal $+0xff738
        (*ctx).SetU64(31, 0x003F05D0ul);
        // 003F0650: swc1 $f0, 72($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 72, (*ctx).GetFpuBits(0));
        sub_003DB380(ctx, ram);
        // 003F0654: lwc1 $f5, 8($16)
        (*ctx).SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
        // 003F0658: daddu $4, $29, $0
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // 003F065C: lwc1 $f2, 0($17)
        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        // 003F0660: daddiu $5, $29, 64
        (*ctx).SetS32(5, (*ctx).GetS32(29) + 64);
        // 003F0664: lwc1 $f3, 0($16)
        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        // 003F0668: lwc1 $f1, 4($17)
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4));
        // 003F066C: lwc1 $f4, 4($16)
        (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
        // 003F0670: add.s $f2, $f2, $f3
        (*ctx).F[2] = Ps2Float.Add((*ctx).F[2], (*ctx).F[3]);
        // 003F0678: lwc1 $f0, 8($17)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8));
        // 003F0680: add.s $f1, $f1, $f4
        (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[4]);
        // 003F0688: add.s $f0, $f0, $f5
        (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[5]);
        // 003F0690: swc1 $f2, 64($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetFpuBits(2));
        // 003F0694: swc1 $f1, 68($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 68, (*ctx).GetFpuBits(1));
        // 003F0698: jal $+0xff84c
        (*ctx).SetU64(31, 0x003F060Cul);
        // 003F069C: swc1 $f0, 72($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 72, (*ctx).GetFpuBits(0));
        sub_003DBDE0(ctx, ram);
        }
        }
        else {
        // daddu $5, $29, $0
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // jal
        (*ctx).SetU64(31, 0x003F0620ul);
        // daddu $4, $20, $0
        (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        sub_003DD280(ctx, ram);
        // lwc1 $f2, 0($16)
        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        // daddu $4, $29, $0
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // lwc1 $f1, 4($16)
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
        // daddiu $5, $29, 64
        (*ctx).SetS32(5, (*ctx).GetS32(29) + 64);
        // lwc1 $f0, 8($16)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
        // neg.s $f2, $f2
        (*ctx).F[2] = Ps2Float.Neg((*ctx).F[2]);
        // neg.s $f1, $f1
        (*ctx).F[1] = Ps2Float.Neg((*ctx).F[1]);
        // neg.s $f0, $f0
        (*ctx).F[0] = Ps2Float.Neg((*ctx).F[0]);
        // swc1 $f2, 64($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetFpuBits(2));
        // swc1 $f1, 68($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 68, (*ctx).GetFpuBits(1));
        // jal
        (*ctx).SetU64(31, 0x003F0650ul);
        // swc1 $f0, 72($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 72, (*ctx).GetFpuBits(0));
        sub_003DB380(ctx, ram);
        // lwc1 $f5, 8($16)
        (*ctx).SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
        // daddu $4, $29, $0
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // lwc1 $f2, 0($17)
        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        // daddiu $5, $29, 64
        (*ctx).SetS32(5, (*ctx).GetS32(29) + 64);
        // lwc1 $f3, 0($16)
        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        // lwc1 $f1, 4($17)
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4));
        // lwc1 $f4, 4($16)
        (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
        // add.s $f2, $f2, $f3
        (*ctx).F[2] = Ps2Float.Add((*ctx).F[2], (*ctx).F[3]);
        // lwc1 $f0, 8($17)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8));
        // add.s $f1, $f1, $f4
        (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[4]);
        // add.s $f0, $f0, $f5
        (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[5]);
        // swc1 $f2, 64($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetFpuBits(2));
        // swc1 $f1, 68($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 68, (*ctx).GetFpuBits(1));
        // jal
        (*ctx).SetU64(31, 0x003F068Cul);
        // swc1 $f0, 72($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 72, (*ctx).GetFpuBits(0));
        sub_003DBDE0(ctx, ram);
        }
        // loc_3F06A0
        // 003F06A0: lw $2, 0($21)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21)));
        // 003F06A4: nop
        ;
        // 003F06A8: andi $2, $2, 0x4
        (*ctx).SetU64(2, (*ctx).GetU64(2) & unchecked((ulong)(long)unchecked((short)(4))));
        // 003F06B4: lw $6, 296($29)
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 296));
        // 003F06B0: beq $2, $0, $+0x45
        if ((*ctx).GetU64(2) != (*ctx).GetU64(0)){
        // 003F06B8: daddu $4, $21, $0
        (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
        // 003F06BC: daddu $5, $29, $0
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // 003F06C0: jal $+0x13d09a
        (*ctx).SetU64(31, 0x003F06ACul);
        // 003F06C4: daddu $7, $zero, $zero
        (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        sub_004036C8(ctx, ram);
        }
        // 003F06C8: j $+0x15
        // alwaysBranch
        // 003F06CC: daddu $4, $18, $0
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        copyDirect = false;
        }
        else {
        // loc_3F06E4
        // 003F06E4: lw $2, 0($21)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21)));
        // 003F06E8: nop
        ;
        // 003F06EC: andi $2, $2, 0x4
        (*ctx).SetU64(2, (*ctx).GetU64(2) & unchecked((ulong)(long)unchecked((short)(4))));
        // 003F06F8: lw $6, 296($29)
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 296));
        // 003F06F4: beq $2, $0, $+0x2c
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)){
        copyDirect = true;
        }
        else {
        // 003F06FC: daddu $4, $21, $0
        (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
        // 003F0700: daddu $5, $29, $0
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // 003F0704: jal $+0x13d082
        (*ctx).SetU64(31, 0x003F06D4ul);
        // 003F0708: daddiu $7, $zero, 1
        (*ctx).SetS32(7, 1);
        sub_004036C8(ctx, ram);
        // 003F070C: bne $2, $0, $+0x1b
        copyDirect = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        }
        if (!copyDirect){
        // 003F0720: daddu $4, $18, $0
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        }
        }
        if (copyDirect){
        // 003F0730: lq $2, 0($19)
        (*ctx).SetVec(2, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(19)));
        // 003F0734: nop
        ;
        // 003F0738: sq $2, 0($18)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(18), (*ctx).GetVec(2));
        // 003F073C: lq $3, 16($19)
        (*ctx).SetVec(3, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(19) + 16));
        // 003F0740: sq $3, 16($18)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(18) + 16, (*ctx).GetVec(3));
        // 003F0744: lq $2, 32($19)
        (*ctx).SetVec(2, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(19) + 32));
        // 003F0748: sq $2, 32($18)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(18) + 32, (*ctx).GetVec(2));
        // 003F074C: lq $3, 48($19)
        (*ctx).SetVec(3, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(19) + 48));
        // 003F0750: sq $3, 48($18)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(18) + 48, (*ctx).GetVec(3));
        }
        else {
        // 003F0724: daddu $5, $29, $0
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // 003F0728: jal $+0xfc2d9
        (*ctx).SetU64(31, 0x003F06ECul);
        // 003F072C: daddu $6, $19, $0
        (*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        sub_003DB2C8(ctx, ram);
        }
        // loc_3F0754
        // 003F0754: ldl $4, 55($18)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(18) + 55);
        // 003F0758: ldr $4, 48($18)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(18) + 48);
        // 003F075C: lw $5, 56($18)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 56));
        // 003F0760: sdl $4, 7($17)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(17) + 7);
        // 003F0764: sdr $4, 0($17)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(17));
        // 003F0778: sw $5, 8($17)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8, (*ctx).GetU32(5));
        // 003F0768: addiu $30, $30, -1
        (*ctx).SetS32(30, (*ctx).GetS32(30) + (-1));
        // 003F076C: lw $4, 296($29)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 296));
        // 003F0770: addiu $18, $18, 64
        (*ctx).SetS32(18, (*ctx).GetS32(18) + 64);
        // 003F0774: addiu $23, $23, 192
        (*ctx).SetS32(23, (*ctx).GetS32(23) + 192);
        // 003F077C: addiu $17, $17, 64
        (*ctx).SetS32(17, (*ctx).GetS32(17) + 64);
        // 003F0780: addiu $4, $4, 1
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
        // 003F0784: addiu $20, $20, 64
        (*ctx).SetS32(20, (*ctx).GetS32(20) + 64);
        // 003F0790: sw $4, 296($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 296, (*ctx).GetU32(4));
        if (!((*ctx).GetU64(30) != (*ctx).GetU64(0))) break;
        } // loop_end
        // lq $16, 448($29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 448));
        // lq $17, 432($29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 432));
        // lq $18, 416($29)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 416));
        // lq $19, 400($29)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 400));
        // lq $20, 384($29)
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 384));
        // lq $21, 368($29)
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 368));
        // lq $22, 352($29)
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 352));
        // lq $23, 336($29)
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 336));
        // lq $30, 320($29)
        (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 320));
        // ld $31, 304($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 304));
        // 003F0794: addiu $29, $29, 464
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 464);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
