using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    // Auto-generated, DO NOT EDIT.

    public static unsafe void sub_001816A8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001816a8u, ctx, ram)) return;
        // 0x001816A8: $addiu $sp,$sp,0xfef0
        ctx->SetS32(29, ctx->GetS32(29) + -272);
        // 0x001816AC: $addiu $t6,$zero,0xffff
        ctx->SetS32(14, -1);
        // 0x001816B0: $sq $s5,0x00a0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(21));
        // 0x001816B4: $addiu $t5,$zero,0x00b8
        ctx->SetS32(13, 184);
        // 0x001816B8: $daddu $s5,$a0,$zero
        ctx->SetU64(21, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // 0x001816BC: $sq $s0,0x00f0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(16));
        // 0x001816C0: $sq $s1,0x00e0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(17));
        // 0x001816C4: $addiu $a0,$zero,0x0002
        ctx->SetS32(4, 2);
        // 0x001816C8: $sq $s2,0x00d0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(18));
        // 0x001816CC: $sq $s3,0x00c0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(19));
        // 0x001816D0: $sq $s4,0x00b0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(20));
        // 0x001816D4: $sq $s6,0x0090($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(22));
        // 0x001816D8: $sq $s7,0x0080($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(23));
        // 0x001816DC: $sq $fp,0x0070($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(30));
        // 0x001816E0: $sd $ra,0x0060($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        // 0x001816E4: $swc1 $f20,0x0100($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetFpuBits(20));
        // 0x001816E8: $sw $zero,0x0008($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        // 0x001816EC: $addiu $v1,$zero,0x08dc
        ctx->SetS32(3, 2268);
        while (true) {
            // 0x001816F0: $mtc1 $a0,$f20
            ctx->SetFpuBits(20, ctx->GetU32(4));
            // 0x001816F4: $cvt.s.w $f20,$f20
            ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
            // 0x001816F8: $mult $a0,$v1
            { long _product_ = (long)ctx->GetS32(4) * (long)ctx->GetS32(3); ctx->LO = (ulong)
(int)_product_; ctx->HI = (ulong)
(int)(_product_ >> 32); ctx->SetS32(2, (int)_product_); }
            // 0x001816FC: $addiu $a0,$a0,0x0001
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            // 0x00181700: $addiu $v1,$zero,0x0002
            ctx->SetS32(3, 2);
            // 0x00181704: $sw $a0,0x0034($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(4));
            // 0x00181708: $addiu $v0,$v0,0x7cdc
            ctx->SetS32(2, ctx->GetS32(2) + 31964);
            // 0x0018170C: $addu $v0,$s5,$v0
            ctx->SetS32(2, (int)(ctx->GetS32(21) + ctx->GetS32(2)));
            // 0x00181710: $sw $v0,0x0030($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(2));
            // 0x00181714: $lw $a0,0x0030($sp)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            bool _cond_12;
            do {
                // 0x00181718: $mtc1 $v1,$f0
                ctx->SetFpuBits(0, ctx->GetU32(3));
                // 0x0018171C: $cvt.s.w $f0,$f0
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                // 0x00181720: $addiu $v0,$zero,0x0024
                ctx->SetS32(2, 36);
                // 0x00181724: $swc1 $f20,0x0000($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(20));
                // 0x00181728: $mtlo $a0
                ctx->LO = ctx->GetU64(4);
                // 0x0018172C: $madd $s6,$v1,$v0
                Ps2Mmi.Madd(ctx, 22, 3, 2);
                // 0x00181730: $swc1 $f0,0x0004($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                // 0x00181734: $addiu $v1,$v1,0x0001
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                // 0x00181738: $daddu $a0,$zero,$zero
                ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                // 0x0018173C: $sw $v1,0x0038($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(3));
                // 0x00181740: $addu $v0,$s6,$a0
                ctx->SetS32(2, (int)(ctx->GetS32(22) + ctx->GetS32(4)));
                bool _cond_11;
                do {
                    // 0x00181744: $lb $s0,0x0000($v0)
                    ctx->SetS32(16, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                    // 0x00181748: $beq $s0,$t6,0x1818ec
                    bool _cond_2 = ctx->GetU64(16) == ctx->GetU64(14);
                    // 0x0018174C: $addiu $v0,$sp,0x0010
                    ctx->SetS32(2, ctx->GetS32(29) + 16);
                    if (_cond_2) break;
                    // 0x00181750: $addiu $fp,$a0,0x0001
                    ctx->SetS32(30, ctx->GetS32(4) + 1);
                    // 0x00181754: $sll $s4,$a0,0x03
                    ctx->SetS32(20, (int)ctx->GetU32(4) << 3);
                    // 0x00181758: $lui $at,0xbf80
                    ctx->SetS32(1, -1082130432);
                    // 0x0018175C: $mtc1 $at,$f0
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    // 0x00181760: $daddu $s7,$v0,$zero
                    ctx->SetU64(23, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    // 0x00181764: $addiu $v1,$zero,0x0003
                    ctx->SetS32(3, 3);
                    // 0x00181768: $addiu $s1,$s5,0x0018
                    ctx->SetS32(17, (int)(ctx->GetS32(21) + 24));
                    // 0x0018176C: $addiu $s3,$sp,0x0014
                    ctx->SetS32(19, ctx->GetS32(29) + 20);
                    // 0x00181770: $addiu $s2,$s6,0x0004
                    ctx->SetS32(18, (int)(ctx->GetS32(22) + 4));
                    // 0x00181774: $addiu $a1,$zero,0xffff
                    ctx->SetS32(5, -1);
                    // 0x00181778: $addiu $a0,$zero,0xffff
                    ctx->SetS32(4, -1);
                    bool _cond_4;
                    do {
                        // 0x0018177C: $sh $a1,0x0000($v0)
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(5));
                        // 0x00181780: $addiu $v1,$v1,0xffff
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        // 0x00181784: $swc1 $f0,0x0004($v0)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
                        // 0x00181788: $bne $v1,$a0,0x18177c
                        _cond_4 = !(ctx->GetU64(3) == ctx->GetU64(4));
                        // 0x0018178C: $addiu $v0,$v0,0x0008
                        ctx->SetS32(2, ctx->GetS32(2) + 8);
                    } while (_cond_4);
                    // 0x00181790: $mult $s0,$t5
                    { long _product_ = (long)ctx->GetS32(16) * (long)ctx->GetS32(13); ctx->LO = (ulong)
(int)_product_; ctx->HI = (ulong)
(int)(_product_ >> 32); ctx->SetS32(2, (int)_product_); }
                    // 0x00181794: $daddu $a1,$sp,$zero
                    ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                    // 0x00181798: $daddu $t0,$s1,$zero
                    ctx->SetU64(8, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    // 0x0018179C: $addiu $t1,$sp,0x0010
                    ctx->SetS32(9, ctx->GetS32(29) + 16);
                    // 0x001817A0: $addiu $t2,$zero,0x0004
                    ctx->SetS32(10, 4);
                    // 0x001817A4: $addu $a0,$v0,$s5
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(21)));
                    // 0x001817A8: $addiu $a0,$a0,0x601c
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 24604));
                    // 0x001817AC: $lw $a2,0x00b0($a0)
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 176u));
                    // 0x001817B0: $lw $a3,0x00b4($a0)
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 180u));
                    // 0x001817B4: $sq $t5,0x0040($sp)
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(13));
                    // 0x001817B8: $jal 0x00194f48
                    ctx->SetU64(31, 1578960ul);
                    // 0x001817BC: $sq $t6,0x0050($sp)
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(14));
                    sub_00194F48(ctx, ram);
                    // 0x001817C0: $lh $v0,0x0010($sp)
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16u));
                    // 0x001817C4: $daddu $a1,$zero,$zero
                    ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    // 0x001817C8: $lq $t6,0x0050($sp)
                    ctx->SetVec(14, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
                    // 0x001817CC: $beq $v0,$t6,0x1817f8
                    bool _cond_5 = ctx->GetU64(2) == ctx->GetU64(14);
                    // 0x001817D0: $lq $t5,0x0040($sp)
                    ctx->SetVec(13, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                    if (!_cond_5) {
                    // 0x001817D4: $addiu $a0,$zero,0xffff
                    ctx->SetS32(4, -1);
                    // 0x001817D8: $daddu $v1,$s7,$zero
                    ctx->SetU64(3, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
                    // 0x001817DC: $addiu $a1,$a1,0x0001
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    while (true) {
                        // 0x001817E0: $slti $v0,$a1,0x0004
                        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 4L ? 1UL : 0UL));
                        // 0x001817E4: $beq $v0,$zero,0x1817f8
                        bool _cond_6 = ctx->GetU64(2) == ctx->GetU64(0);
                        // 0x001817E8: $addiu $v1,$v1,0x0008
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                        if (_cond_6) break;
                        // 0x001817EC: $lh $v0,0x0000($v1)
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                        // 0x001817F0: $beq $v0,$a0,0x1817f8
                        if (ctx->GetU64(2) == ctx->GetU64(4)) break;
                        // 0x001817F4: $addiu $a1,$a1,0x0001
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                    }
                    }
                    // 0x001817F8: $mult $s0,$t5
                    { long _product_ = (long)ctx->GetS32(16) * (long)ctx->GetS32(13); ctx->LO = (ulong)
(int)_product_; ctx->HI = (ulong)
(int)(_product_ >> 32); ctx->SetS32(2, (int)_product_); }
                    // 0x001817FC: $slti $v1,$a1,0x0003
                    ctx->SetU64(3, (ulong)(ctx->GetS64(5) < 3L ? 1UL : 0UL));
                    // 0x00181800: $addiu $t2,$zero,0x0004
                    ctx->SetS32(10, 4);
                    // 0x00181804: $daddu $t0,$s1,$zero
                    ctx->SetU64(8, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    // 0x00181808: $addu $a0,$v0,$s5
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(21)));
                    // 0x0018180C: $addiu $v0,$zero,0x0002
                    ctx->SetS32(2, 2);
                    // 0x00181810: $addiu $a0,$a0,0x601c
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 24604));
                    // 0x00181814: $movz $a1,$v0,$v1
                    if (ctx->GetU64(3) == 0) ctx->SetU64(5, ctx->GetU64(2));
                    // 0x00181818: $lw $a2,0x00a8($a0)
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 168u));
                    // 0x0018181C: $sll $t1,$a1,0x03
                    ctx->SetS32(9, (int)(uint)ctx->GetU32(5) << 3);
                    // 0x00181820: $subu $t2,$t2,$a1
                    ctx->SetS32(10, (int)(ctx->GetS32(10) - ctx->GetS32(5)));
                    // 0x00181824: $lw $a3,0x00ac($a0)
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 172u));
                    // 0x00181828: $addu $t1,$t1,$sp
                    ctx->SetS32(9, (int)(ctx->GetS32(9) + ctx->GetS32(29)));
                    // 0x0018182C: $addiu $t1,$t1,0x0010
                    ctx->SetS32(9, ctx->GetS32(9) + 16);
                    // 0x00181830: $sq $t5,0x0040($sp)
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(13));
                    // 0x00181834: $sq $t6,0x0050($sp)
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(14));
                    // 0x00181838: $jal 0x00194f48
                    ctx->SetU64(31, 1579088ul);
                    // 0x0018183C: $daddu $a1,$sp,$zero
                    ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_00194F48(ctx, ram);
                    // 0x00181840: $lui $at,0xc000
                    ctx->SetS32(1, -1073741824);
                    // 0x00181844: $mtc1 $at,$f2
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    // 0x00181848: $daddu $t1,$s3,$zero
                    ctx->SetU64(9, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                    // 0x0018184C: $lq $t6,0x0050($sp)
                    ctx->SetVec(14, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
                    // 0x00181850: $daddu $t4,$s4,$zero
                    ctx->SetU64(12, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                    // 0x00181854: $lq $t5,0x0040($sp)
                    ctx->SetVec(13, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                    // 0x00181858: $daddu $t3,$s2,$zero
                    ctx->SetU64(11, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                    // 0x0018185C: $daddu $t2,$s7,$zero
                    ctx->SetU64(10, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
                    // 0x00181860: $daddu $a2,$zero,$zero
                    ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    bool _cond_9;
                    do {
                        // 0x00181864: $addiu $t0,$a2,0x0001
                        ctx->SetS32(8, ctx->GetS32(6) + 1);
                        // 0x00181868: $sll $v1,$a2,0x01
                        ctx->SetS32(3, (int)(uint)ctx->GetU32(6) << 1);
                        // 0x0018186C: $lui $at,0xc000
                        ctx->SetS32(1, -1073741824);
                        // 0x00181870: $mtc1 $at,$f1
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        // 0x00181874: $daddu $a0,$zero,$zero
                        ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        // 0x00181878: $daddu $a3,$zero,$zero
                        ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        // 0x0018187C: $daddu $a2,$t1,$zero
                        ctx->SetU64(6, (ulong)(ctx->GetU64(9) + ctx->GetU64(0)));
                        // 0x00181880: $lwc1 $f0,0x0000($a2)
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        while (true) {
                            // 0x00181884: $c.lt.s $f1,$f0
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                            // 0x00181888: $bc1f 0x181898
                            bool _cond_8 = !ctx->Cop1Condition;
                            // 0x0018188C: $addiu $a2,$a2,0x0008
                            ctx->SetS32(6, ctx->GetS32(6) + 8);
                            if (!_cond_8) {
                                // 0x00181890: $mov.s $f1,$f0
                                ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                                // 0x00181894: $daddu $a0,$a3,$zero
                                ctx->SetU64(4, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
                            }
                            // 0x00181898: $addiu $a3,$a3,0x0001
                            ctx->SetS32(7, ctx->GetS32(7) + 1);
                            // 0x0018189C: $slti $v0,$a3,0x0004
                            ctx->SetU64(2, (ulong)(ctx->GetS64(7) < 4L ? 1UL : 0UL));
                            // 0x001818A0: $beq $v0,$zero,0x1818b0
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            // 0x001818A4: $lwc1 $f0,0x0000($a2)
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        }
                        // 0x001818B0: $sll $a0,$a0,0x03
                        ctx->SetS32(4, (int)(uint)ctx->GetU32(4) << 3);
                        // 0x001818B4: $addu $a1,$v1,$t4
                        ctx->SetS32(5, (int)(ctx->GetS32(3) + ctx->GetS32(12)));
                        // 0x001818B8: $addu $v0,$t1,$a0
                        ctx->SetS32(2, (int)(ctx->GetS32(9) + ctx->GetS32(4)));
                        // 0x001818BC: $addu $a1,$t3,$a1
                        ctx->SetS32(5, (int)(ctx->GetS32(11) + ctx->GetS32(5)));
                        // 0x001818C0: $swc1 $f2,0x0000($v0)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(2));
                        // 0x001818C4: $addu $a0,$t2,$a0
                        ctx->SetS32(4, (int)(ctx->GetS32(10) + ctx->GetS32(4)));
                        // 0x001818C8: $daddu $a2,$t0,$zero
                        ctx->SetU64(6, (ulong)(ctx->GetU64(8) + ctx->GetU64(0)));
                        // 0x001818CC: $lhu $v0,0x0000($a0)
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                        // 0x001818D0: $slti $v1,$a2,0x0004
                        ctx->SetU64(3, (ulong)(ctx->GetS64(6) < 4L ? 1UL : 0UL));
                        // 0x001818D4: $bne $v1,$zero,0x181864
                        _cond_9 = !(ctx->GetU64(3) == ctx->GetU64(0));
                        // 0x001818D8: $sh $v0,0x0000($a1)
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                    } while (_cond_9);
                    // 0x001818DC: $daddu $a0,$fp,$zero
                    ctx->SetU64(4, (ulong)(ctx->GetU64(30) + ctx->GetU64(0)));
                    // 0x001818E0: $slti $v0,$a0,0x0004
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 4L ? 1UL : 0UL));
                    // 0x001818E4: $bne $v0,$zero,0x181744
                    _cond_11 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // 0x001818E8: $addu $v0,$s6,$a0
                    ctx->SetS32(2, (int)(ctx->GetS32(22) + ctx->GetS32(4)));
                } while (_cond_11);
                // 0x001818EC: $lw $v1,0x0038($sp)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                // 0x001818F0: $slti $v0,$v1,0x003e
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 62L ? 1UL : 0UL));
                // 0x001818F4: $bne $v0,$zero,0x181718
                _cond_12 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // 0x001818F8: $lw $a0,0x0030($sp)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            } while (_cond_12);
            // 0x001818FC: $lw $a0,0x0034($sp)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            // 0x00181900: $slti $v0,$a0,0x003e
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 62L ? 1UL : 0UL));
            // 0x00181904: $beq $v0,$zero,0x18190c
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            // 0x00181908: $addiu $v1,$zero,0x08dc
            ctx->SetS32(3, 2268);
        }
        // 0x0018190C: $lq $s0,0x00f0($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        // 0x00181910: $lq $s1,0x00e0($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        // 0x00181914: $lq $s2,0x00d0($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        // 0x00181918: $lq $s3,0x00c0($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        // 0x0018191C: $lq $s4,0x00b0($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        // 0x00181920: $lq $s5,0x00a0($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        // 0x00181924: $lq $s6,0x0090($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        // 0x00181928: $lq $s7,0x0080($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        // 0x0018192C: $lq $fp,0x0070($sp)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        // 0x00181930: $ld $ra,0x0060($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        // 0x00181934: $lwc1 $f20,0x0100($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
        // 0x00181938: $addiu $sp,$sp,0x0110
        ctx->SetS32(29, ctx->GetS32(29) + 272);
        // 0x0018193C: $jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
