using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

// Auto-generated MIPS → C# recompiled functions.
// Do not edit manually.
//
// Register mapping:
//   Scalar (32/64-bit): ctx.GetS32(N) / ctx.SetS32(N, v) / ctx.GetU64(N) / ctx.SetU64(N, v)
//   FPU:                ctx.GetFpuBits(N) / ctx.SetFpuBits(N, v) for bit-level access
//                       ctx.F[N] for float math
//   HI/LO:              ctx.HI, ctx.LO (ulong)
//
// Memory: Ps2Memory.Read8/Read16/Read32/Read64/Read128, Write32/Write64/Write128
// Calls: call sub_XXXXXXXX(ctx, ram) or RuntimeDispatcher.CallIndirect(addr, ctx, ram)

public static partial class RecompiledFunctions
{
    // func_sub_0018B860 [0x0018b860 - 0x0018b9e4]
    public static unsafe void sub_0018B860(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1620064, ctx, ram)) return;
        // addiu $sp, $sp, -176
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + (int)-176));
        // lui $v0, 3
        (*ctx).SetS32(2, (int)196608);
        // sq $s3, 112($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetVec(19));
        // sq $s4, 96($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetVec(20));
        // move $s3, $a0
        (*ctx).SetU64(19, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        // sq $s0, 160($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160, (*ctx).GetVec(16));
        // addu $a1, $s3, $v0
        (*ctx).SetS32(5, unchecked((int)(*ctx).GetS32(19) + (int)(*ctx).GetS32(2)));
        // sq $s1, 144($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144, (*ctx).GetVec(17));
        // sq $s2, 128($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetVec(18));
        // sq $s5, 80($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(21));
        // sq $s6, 64($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(22));
        // sq $s7, 48($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(23));
        // sq $fp, 32($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(30));
        // sd $ra, 16($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetU64(31));
        // lw $v0, 6376($a1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 6376));
        // blez $v0, 0x0018b9c4
        bool noEntries = (*ctx).GetS64(2) <= 0;
        // daddu $s4, $zero, $zero
        (*ctx).SetU64(20, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        if (!noEntries) {
            // lui $v0, 3
            (*ctx).SetS32(2, (int)196608);
            // lui $a0, 2
            (*ctx).SetS32(4, (int)131072);
            // ori $v0, $v0, 6388
            (*ctx).SetU64(2, (*ctx).GetU64(2) | 6388UL);
            // lui $v1, 75
            (*ctx).SetS32(3, (int)4915200);
            // lui $s7, 11632
            (*ctx).SetS32(23, (int)762314752);
            // lui $s6, 61960
            (*ctx).SetS32(22, (int)-234356736);
            // ori $a0, $a0, 63720
            (*ctx).SetU64(4, (*ctx).GetU64(4) | 63720UL);
            // lui $s5, 2
            (*ctx).SetS32(21, (int)131072);
            // sw $a1, 0($sp)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(5));
            // addu $fp, $s3, $v0
            (*ctx).SetS32(30, unchecked((int)(*ctx).GetS32(19) + (int)(*ctx).GetS32(2)));
            // sw $zero, 4($sp)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4, (*ctx).GetU32(0));
            // addiu $s2, $v1, 6920
            (*ctx).SetS32(18, unchecked((int)(*ctx).GetS32(3) + (int)6920));
            // sw $zero, 8($sp)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8, (*ctx).GetU32(0));
            // addu $s1, $s3, $a0
            (*ctx).SetS32(17, unchecked((int)(*ctx).GetS32(19) + (int)(*ctx).GetS32(4)));
            // ori $s7, $s7, 20099
            (*ctx).SetU64(23, (*ctx).GetU64(23) | 20099UL);
            // ori $s6, $s6, 59839
            (*ctx).SetU64(22, (*ctx).GetU64(22) | 59839UL);
            // ori $s5, $s5, 46700
            (*ctx).SetU64(21, (*ctx).GetU64(21) | 46700UL);
            bool more;
            do {
                // lw $a0, 8($sp)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 8));
                // daddu $s0, $zero, $zero
                (*ctx).SetU64(16, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                // lw $v0, 0($fp)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30)));
                // lw $v1, 4($s2)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4));
                // addu $v0, $v0, $a0
                (*ctx).SetS32(2, unchecked((int)(*ctx).GetS32(2) + (int)(*ctx).GetS32(4)));
                // lw $a0, 40($v0)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 40));
                // lw $a1, 44($v0)
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 44));
                bool kindFound = false;
                bool testMask = false;
                // beq $a0, $v1
                if (!((*ctx).GetU64(4) == (*ctx).GetU64(3))) {
                    // lw $v0, 8($s2)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8));
                }
                else {
                    // addiu $s0, $zero, 1
                    (*ctx).SetS32(16, 1);
                    kindFound = true;
                }
                if (!kindFound) {
                    // beq $a0, $v0
                    if (!((*ctx).GetU64(4) == (*ctx).GetU64(2))) {
                        // lw $v0, 12($s2)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 12));
                    }
                    else {
                        // addiu $s0, $zero, 2
                        (*ctx).SetS32(16, 2);
                        kindFound = true;
                    }
                }
                if (!kindFound) {
                    // beq $a0, $v0
                    if (!((*ctx).GetU64(4) == (*ctx).GetU64(2))) {
                        // lw $v0, 76($s2)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 76));
                    }
                    else {
                        // addiu $s0, $zero, 3
                        (*ctx).SetS32(16, 3);
                        kindFound = true;
                    }
                }
                if (!kindFound) {
                    // beq $a0, $v0
                    if (!((*ctx).GetU64(4) == (*ctx).GetU64(2))) {
                        // lw $v0, 16($s2)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 16));
                    }
                    else {
                        // addiu $s0, $zero, 19
                        (*ctx).SetS32(16, 19);
                        kindFound = true;
                    }
                }
                if (!kindFound) {
                    // beq $a0, $v0
                    if (!((*ctx).GetU64(4) == (*ctx).GetU64(2))) {
                        // lw $v0, 20($s2)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 20));
                    }
                    else {
                        // addiu $s0, $zero, 4
                        (*ctx).SetS32(16, 4);
                        kindFound = true;
                    }
                }
                if (!kindFound) {
                    // beq $a0, $v0
                    if (!((*ctx).GetU64(4) == (*ctx).GetU64(2))) {
                        // lw $v0, 72($s2)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 72));
                    }
                    else {
                        // addiu $s0, $zero, 5
                        (*ctx).SetS32(16, 5);
                        kindFound = true;
                    }
                }
                if (!kindFound) {
                    // beq $a0, $v0
                    if (!((*ctx).GetU64(4) == (*ctx).GetU64(2))) {
                        // lw $v0, 56($s2)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 56));
                    }
                    else {
                        // addiu $s0, $zero, 18
                        (*ctx).SetS32(16, 18);
                        kindFound = true;
                    }
                }
                if (!kindFound) {
                    if (!((*ctx).GetU64(4) == (*ctx).GetU64(2))) {
                        // lw $v0, 24($s2)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 24));
                        // bne $a0, $v0
                        bool otherKind = !((*ctx).GetU64(4) == (*ctx).GetU64(2));
                        // lui $v0, 17631
                        (*ctx).SetS32(2, (int)1155465216);
                        if (!otherKind) {
                            // ori $v0, $v0, 14042
                            (*ctx).SetU64(2, (*ctx).GetU64(2) | 14042UL);
                            // beq $a1, $v0
                            bool isSixth = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                            // addiu $s0, $zero, 6
                            (*ctx).SetS32(16, 6);
                            if (!isSixth) {
                                // lui $v0, 40068
                                (*ctx).SetS32(2, (int)-1669070848);
                                // ori $v0, $v0, 62206
                                (*ctx).SetU64(2, (*ctx).GetU64(2) | 62206UL);
                                bool isSeventh = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                                // xor $v0, $a1, $s6
                                (*ctx).SetU64(2, (*ctx).GetU64(5) ^ (*ctx).GetU64(22));
                                if (isSeventh) {
                                    // addiu $s0, $zero, 7
                                    (*ctx).SetS32(16, 7);
                                }
                                else {
                                    // addiu $s0, $zero, 8
                                    (*ctx).SetS32(16, 8);
                                    testMask = true;
                                }
                            }
                        }
                    }
                    else {
                        // lui $v0, 40705
                        (*ctx).SetS32(2, (int)-1627324416);
                        // ori $v0, $v0, 56585
                        (*ctx).SetU64(2, (*ctx).GetU64(2) | 56585UL);
                        // beq $a1, $v0
                        bool isFourteenth = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                        // lui $v0, 15447
                        (*ctx).SetS32(2, (int)1012334592);
                        if (isFourteenth) {
                            // addiu $s0, $zero, 14
                            (*ctx).SetS32(16, 14);
                        }
                        else {
                            // ori $v0, $v0, 23456
                            (*ctx).SetU64(2, (*ctx).GetU64(2) | 23456UL);
                            // beq $a1, $v0
                            bool isFifteenth = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                            // addiu $s0, $zero, 15
                            (*ctx).SetS32(16, 15);
                            if (!isFifteenth) {
                                // lui $v0, 41355
                                (*ctx).SetS32(2, (int)-1584726016);
                                // ori $v0, $v0, 20659
                                (*ctx).SetU64(2, (*ctx).GetU64(2) | 20659UL);
                                // beq $a1, $v0
                                bool isSixteenth = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                                // addiu $s0, $zero, 16
                                (*ctx).SetS32(16, 16);
                                if (!isSixteenth) {
                                    // xor $v0, $a1, $s7
                                    (*ctx).SetU64(2, (*ctx).GetU64(5) ^ (*ctx).GetU64(23));
                                    // addiu $s0, $zero, 17
                                    (*ctx).SetS32(16, 17);
                                    testMask = true;
                                }
                            }
                        }
                    }
                }
                if (testMask && (*ctx).GetU64(2) != 0)
                {
                    // daddu $s0, $zero, $zero
                    (*ctx).SetU64(16, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                }
                // jal 0x00197230
                (*ctx).SetU64(31, 1620472UL);
                sub_00197230(ctx, ram);
                // daddu $a0, $v0, $zero
                (*ctx).SetU64(4, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                // lw $a2, 0($fp)
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30)));
                // lw $v0, 4($sp)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4));
                // daddu $a1, $s0, $zero
                (*ctx).SetU64(5, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                // jal 0x0018cb00
                (*ctx).SetU64(31, 1620496UL);
                // addu $a2, $a2, $v0
                (*ctx).SetS32(6, unchecked((int)(*ctx).GetS32(6) + (int)(*ctx).GetS32(2)));
                sub_0018CB00(ctx, ram);
                // sw $v0, 0($s1)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(2));
                // sw $s3, 928($v0)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 928, (*ctx).GetU32(19));
                // lw $a1, 0($s1)
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                // lw $v0, 72($a1)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 72));
                // lw $v1, 68($v0)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 68));
                bool noFlag = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                // lui $v1, 8
                (*ctx).SetS32(3, (int)524288);
                if (!noFlag)
                {
                    // lw $v0, 24($a1)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 24));
                    // addu $a0, $s3, $s5
                    (*ctx).SetS32(4, unchecked((int)(*ctx).GetS32(19) + (int)(*ctx).GetS32(21)));
                    // or $v0, $v0, $v1
                    (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(3));
                    // sw $v0, 24($a1)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 24, (*ctx).GetU32(2));
                    // jal 0x003dcf30
                    (*ctx).SetU64(31, 1620548UL);
                    // lw $a1, 0($s1)
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                    sub_003DCF30(ctx, ram);
                }
                // lw $v0, 0($s1)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                // addiu $a0, $zero, 12
                (*ctx).SetS32(4, (int)12);
                // lw $v1, 884($v0)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 884));
                bool notTwelve = !((*ctx).GetU64(3) == (*ctx).GetU64(4));
                // lw $v1, 0($sp)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                if (!notTwelve) {
                    // lui $v0, 81
                    (*ctx).SetS32(2, (int)5308416);
                    // addiu $a1, $zero, 4
                    (*ctx).SetS32(5, (int)4);
                    // lw $a0, -22868($v0)
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944428u));
                    // addiu $a2, $zero, 17
                    (*ctx).SetS32(6, (int)17);
                    // lw $v1, 196($a0)
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 196));
                    // addiu $a0, $a0, 196
                    (*ctx).SetS32(4, unchecked((int)(*ctx).GetS32(4) + (int)196));
                    // lh $a3, 48($v1)
                    (*ctx).SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 48));
                    // lw $v0, 52($v1)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 52));
                    uint v = (*ctx).GetU32(2);
                    // jalr $v0
                    (*ctx).SetU64(31, 1620608UL);
                    // addu $a0, $a0, $a3
                    (*ctx).SetS32(4, unchecked((int)(*ctx).GetS32(4) + (int)(*ctx).GetS32(7)));
                    RuntimeDispatcher.CallIndirect(v, ctx, ram);
                    // lw $v1, 0($s1)
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                    // sltiu $v0, $v0, 1
                    (*ctx).SetU64(2, (ulong)((*ctx).GetU64(2) < 1UL ? 1 : 0));
                    // sw $v0, 900($v1)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 900, (*ctx).GetU32(2));
                    // lw $v1, 0($sp)
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                }
                // addiu $s4, $s4, 1
                (*ctx).SetS32(20, (*ctx).GetS32(20) + 1);
                // lw $a0, 4($sp)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4));
                // addiu $s1, $s1, 4
                (*ctx).SetS32(17, unchecked((int)(*ctx).GetS32(17) + (int)4));
                // lw $v0, 6376($v1)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 6376));
                // lw $v1, 8($sp)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 8));
                // addiu $a0, $a0, 60
                (*ctx).SetS32(4, unchecked((int)(*ctx).GetS32(4) + (int)60));
                // sw $a0, 4($sp)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4, (*ctx).GetU32(4));
                // slt $v0, $s4, $v0
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(20) < (*ctx).GetS64(2) ? 1 : 0));
                // addiu $v1, $v1, 60
                (*ctx).SetS32(3, unchecked((int)(*ctx).GetS32(3) + (int)60));
                more = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                // sw $v1, 8($sp)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8, (*ctx).GetU32(3));
            } while (more);
        }
        // lui $v0, 3
        (*ctx).SetS32(2, (int)196608);
        // addiu $s0, $zero, 1
        (*ctx).SetS32(16, (int)1);
        // addu $v0, $s3, $v0
        (*ctx).SetS32(2, unchecked((int)(*ctx).GetS32(19) + (int)(*ctx).GetS32(2)));
        // jal 0x001241a8
        (*ctx).SetU64(31, 1620688UL);
        // sw $s0, 6384($v0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 6384, (*ctx).GetU32(16));
        sub_001241A8(ctx, ram);
        // daddu $a0, $v0, $zero
        (*ctx).SetU64(4, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
        // jal 0x001244e8
        (*ctx).SetU64(31, 1620700UL);
        // daddu $a1, $s3, $zero
        (*ctx).SetU64(5, ((*ctx).GetU64(19) + (*ctx).GetU64(0)));
        sub_001244E8(ctx, ram);
        // lui $v0, 2
        (*ctx).SetS32(2, (int)131072);
        // lq $s1, 144($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144));
        // ori $v0, $v0, 32768
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 32768UL);
        // lq $s2, 128($sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128));
        // addu $v0, $s3, $v0
        (*ctx).SetS32(2, unchecked((int)(*ctx).GetS32(19) + (int)(*ctx).GetS32(2)));
        // lq $s4, 96($sp)
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96));
        // sw $s0, 12692($v0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 12692, (*ctx).GetU32(16));
        // lq $s0, 160($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160));
        // lq $s3, 112($sp)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112));
        // lq $s5, 80($sp)
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80));
        // lq $s6, 64($sp)
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
        // lq $s7, 48($sp)
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        // lq $fp, 32($sp)
        (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        // ld $ra, 16($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16));
        // addiu $sp, $sp, 176
        (*ctx).SetS32(29, unchecked((int)(*ctx).GetS32(29) + (int)176));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    // func_sub_0018BB20 [0x0018bb20 - 0x0018bd98]
    public static unsafe void sub_0018BB20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1620768, ctx, ram)) return;
        // lui $at, 16128
        (*ctx).SetS32(1, (int)1056964608);
        // mtc1 $at, $f2
        (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
        // daddu $t2, $a3, $zero
        (*ctx).SetU64(10, ((*ctx).GetU64(7) + (*ctx).GetU64(0)));
        // lwc1 $f1, 0($a1)
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
        // lwc1 $f0, 4($a1)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4));
        // add.s $f1, $f1, $f2
        (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[2]);
        // add.s $f0, $f0, $f2
        (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[2]);
        // cvt.w.s $f2, $f1
        (*ctx).SetFpuBits(2, unchecked((uint)Ps2Float.CvtWS((*ctx).F[1])));
        // mfc1 $a1, $f2
        (*ctx).SetS32(5, unchecked((int)(*ctx).GetFpuBits(2)));
        // cvt.w.s $f1, $f0
        (*ctx).SetFpuBits(1, unchecked((uint)Ps2Float.CvtWS((*ctx).F[0])));
        // mfc1 $a3, $f1
        (*ctx).SetS32(7, unchecked((int)(*ctx).GetFpuBits(1)));
        // bltz $a1
        bool columnNegative = (*ctx).GetS64(5) < 0;
        // addiu $t3, $a0, 24
        (*ctx).SetS32(11, unchecked((int)(*ctx).GetS32(4) + (int)24));
        if (!columnNegative) {
            // slt $v0, $a1, 63
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(5) < 63 ? 1 : 0));
            // addiu $v1, $zero, 62
            (*ctx).SetS32(3, (int)62);
            if ((*ctx).GetU64(2) != 0)
            {
                // movn $v1, $a1, $v0
                (*ctx).SetU64(3, ((*ctx).GetU64(5) + (*ctx).GetU64(0)));
            }
        }
        else
        {
            // daddu $v1, $zero, $zero
            (*ctx).SetU64(3, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        }
        // bltz $a3
        bool rowNegative = (*ctx).GetS64(7) < 0;
        // daddu $a1, $v1, $zero
        (*ctx).SetU64(5, ((*ctx).GetU64(3) + (*ctx).GetU64(0)));
        if (!rowNegative) {
            // slt $v0, $a3, 63
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(7) < 63 ? 1 : 0));
            // addiu $t0, $zero, 62
            (*ctx).SetS32(8, (int)62);
            if ((*ctx).GetU64(2) != 0)
            {
                // movn $t0, $a3, $v0
                (*ctx).SetU64(8, ((*ctx).GetU64(7) + (*ctx).GetU64(0)));
            }
        }
        else
        {
            // daddu $t0, $zero, $zero
            (*ctx).SetU64(8, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        }
        // addiu $v0, $zero, 2268
        (*ctx).SetS32(2, (int)2268);
        // addiu $v1, $zero, 36
        (*ctx).SetS32(3, (int)36);
        // mult $v0, $a1, $v0
        {
            long mulTmp = (long)(*ctx).GetS32(5) * (long)(*ctx).GetS32(2);
            (*ctx).LO = (ulong)unchecked((int)mulTmp);
            (*ctx).HI = (ulong)unchecked((int)(mulTmp >> 32));
            (*ctx).SetS32(2, unchecked((int)mulTmp));
        }
        // mult $v1, $t0, $v1
        {
            long mulTmp = (long)(*ctx).GetS32(8) * (long)(*ctx).GetS32(3);
            (*ctx).LO = (ulong)unchecked((int)mulTmp);
            (*ctx).HI = (ulong)unchecked((int)(mulTmp >> 32));
            (*ctx).SetS32(3, unchecked((int)mulTmp));
        }
        // addiu $t0, $a0, 48
        (*ctx).SetS32(8, unchecked((int)(*ctx).GetS32(4) + (int)48));
        // daddu $a1, $zero, $zero
        (*ctx).SetU64(5, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        // addiu $v0, $v0, 31964
        (*ctx).SetS32(2, unchecked((int)(*ctx).GetS32(2) + (int)31964));
        // addu $v0, $t3, $v0
        (*ctx).SetS32(2, unchecked((int)(*ctx).GetS32(11) + (int)(*ctx).GetS32(2)));
        // addu $v1, $v0, $v1
        (*ctx).SetS32(3, unchecked((int)(*ctx).GetS32(2) + (int)(*ctx).GetS32(3)));
        // daddu $a0, $v1, $zero
        (*ctx).SetU64(4, ((*ctx).GetU64(3) + (*ctx).GetU64(0)));
        bool slotFound = false;
        bool moreSlots;
        do {
            // lb $v0, 0($a0)
            (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4)));
            // beq $v0, $a2
            bool matches = (*ctx).GetU64(2) == (*ctx).GetU64(6);
            // sll $v0, $a1, 3
            (*ctx).SetS32(2, (int)(*ctx).GetU32(5) << 3);
            if (matches)
            {
                slotFound = true;
                break;
            }
            // addiu $a1, $a1, 1
            (*ctx).SetS32(5, unchecked((int)(*ctx).GetS32(5) + (int)1));
            // slt $v0, $a1, 4
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(5) < 4 ? 1 : 0));
            moreSlots = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            // addiu $a0, $a0, 1
            (*ctx).SetS32(4, unchecked((int)(*ctx).GetS32(4) + (int)1));
        } while (moreSlots);
        if (slotFound)
        {
            // addiu $v0, $v0, 4
            (*ctx).SetS32(2, unchecked((int)(*ctx).GetS32(2) + (int)4));
            // addu $v0, $v1, $v0
            (*ctx).SetS32(2, unchecked((int)(*ctx).GetS32(3) + (int)(*ctx).GetS32(2)));
        }
        else
        {
            // lui $v0, 81
            (*ctx).SetS32(2, (int)5308416);
            // addiu $v0, $v0, -16208
            (*ctx).SetS32(2, unchecked((int)(*ctx).GetS32(2) + (int)-16208));
        }
        // sw $zero, 244($t2)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(10) + 244, (*ctx).GetU32(0));
        // daddu $a2, $v0, $zero
        (*ctx).SetU64(6, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
        // daddu $a3, $zero, $zero
        (*ctx).SetU64(7, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        // addiu $t1, $zero, -1
        (*ctx).SetS32(9, (int)-1);
        bool moreRecords;
        do {
            // lh $a0, 0($a2)
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6)));
            // beq $a0, $t1
            bool endOfList = (*ctx).GetU64(4) == (*ctx).GetU64(9);
            // sll $a0, $a0, 5
            (*ctx).SetS32(4, (int)(*ctx).GetU32(4) << 5);
            if (endOfList)
            {
                break;
            }
            // lw $v1, 244($t2)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(10) + 244));
            // addu $a0, $t0, $a0
            (*ctx).SetS32(4, unchecked((int)(*ctx).GetS32(8) + (int)(*ctx).GetS32(4)));
            // addiu $a3, $a3, 1
            (*ctx).SetS32(7, unchecked((int)(*ctx).GetS32(7) + (int)1));
            // sll $v1, $v1, 5
            (*ctx).SetS32(3, (int)(*ctx).GetU32(3) << 5);
            // lw $v0, 28($a0)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 28));
            // addiu $v1, $v1, 112
            (*ctx).SetS32(3, unchecked((int)(*ctx).GetS32(3) + (int)112));
            // addiu $a2, $a2, 2
            (*ctx).SetS32(6, unchecked((int)(*ctx).GetS32(6) + (int)2));
            // addu $v1, $t2, $v1
            (*ctx).SetS32(3, unchecked((int)(*ctx).GetS32(10) + (int)(*ctx).GetS32(3)));
            // slt $a1, $a3, 4
            (*ctx).SetU64(5, (ulong)((*ctx).GetS64(7) < 4 ? 1 : 0));
            // sw $v0, 28($v1)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 28, (*ctx).GetU32(2));
            // lwc1 $f0, 12($a0)
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 12));
            // swc1 $f0, 12($v1)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 12, (*ctx).GetFpuBits(0));
            // ldl $v0, 7($a0)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(4) + 7);
            // ldr $v0, 0($a0)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(4));
            // lw $t3, 8($a0)
            (*ctx).SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8));
            // sdl $v0, 7($v1)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(3) + 7);
            // sdr $v0, 0($v1)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(3));
            // sw $t3, 8($v1)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 8, (*ctx).GetU32(11));
            // ldl $v0, 23($a0)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(4) + 23);
            // ldr $v0, 16($a0)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(4) + 16);
            // lw $t3, 24($a0)
            (*ctx).SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 24));
            // sdl $v0, 23($v1)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(3) + 23);
            // sdr $v0, 16($v1)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(3) + 16);
            // sw $t3, 24($v1)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 24, (*ctx).GetU32(11));
            // lw $v0, 244($t2)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(10) + 244));
            // addiu $v0, $v0, 1
            (*ctx).SetS32(2, unchecked((int)(*ctx).GetS32(2) + (int)1));
            moreRecords = !((*ctx).GetU64(5) == (*ctx).GetU64(0));
            // sw $v0, 244($t2)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(10) + 244, (*ctx).GetU32(2));
        } while (moreRecords);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
