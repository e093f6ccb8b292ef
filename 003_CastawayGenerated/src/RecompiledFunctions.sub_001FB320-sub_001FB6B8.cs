using System.Runtime.CompilerServices;
using Castaway.Core;
// Generated - do not edit

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001FB320(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2077472, ctx, ram)) return;
        // 001fb320: addiu $sp, $sp, -0x70
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // 001fb324: lui $v0, 0x51
        ctx->SetS32(2, (int)(5308416));
        // 001fb328: sq $s0, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(16));
        // 001fb32c: sq $s1, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(17));
        // 001fb330: sq $s2, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(18));
        // 001fb334: sq $s3, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(19));
        // 001fb338: sq $s4, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(20));
        // 001fb33c: sq $s5, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(21));
        // 001fb340: sd $ra, ($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        // 001fb344: lw $a0, -22912($v0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944384)));
        // 001fb348: lh $v1, 0x4c($a0)
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 76)));
        // 001fb34c: slti $v1, $v1, 2
        ctx->SetU64(3, (ulong)(((long)ctx->GetS64(3)) < 2 ? 1 : 0));
        bool branchCond_001fb34c = (ctx->GetU64(3) != (ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 96))));
        if (branchCond_001fb34c) goto label_1fb588;
        ctx->SetS32(2, (int)(5308416));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20132)));
        bool branchCond_001fb358 = (ctx->GetU64(2) != (ctx->GetU64(0)));
        ctx->SetU64(19, ctx->GetU64(0) + (ctx->GetU64(0)));
        if (branchCond_001fb358) goto label_1fb3d0;
        goto label_1fb4a0;
        label_1fb380:
        // 001fb370: lh $a0, 0x10($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3) + 16))));
        // 001fb374: lw $v0, 0x14($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 20))));
        ctx->SetU64(31, 2077568ul);
        // 001fb37c: addu $a0, $s0, $a0
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        {
        uint jalTarget_001fb390 = ctx->GetU32(2);
        RuntimeDispatcher.CallIndirect(jalTarget_001fb390, ctx, ram);
        }
        goto label_1fb530;
        label_1fb398:
        // 001fb388: lh $a0, 0x10($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3) + 16))));
        // 001fb38c: lw $v0, 0x14($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 20))));
        ctx->SetU64(31, 2077592ul);
        // 001fb394: addu $a0, $s0, $a0
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        {
        uint jalTarget_001fb3a8 = ctx->GetU32(2);
        RuntimeDispatcher.CallIndirect(jalTarget_001fb3a8, ctx, ram);
        }
        goto label_1fb5a8;
        label_1fb3b0:
        // 001fb3a0: lh $a0, 0x10($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3) + 16))));
        // 001fb3a4: lw $v0, 0x14($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 20))));
        ctx->SetU64(31, 2077616ul);
        // 001fb3ac: addu $a0, $s0, $a0
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        {
        uint jalTarget_001fb3c0 = ctx->GetU32(2);
        RuntimeDispatcher.CallIndirect(jalTarget_001fb3c0, ctx, ram);
        }
        goto label_1fb66c;
        label_1fb3d0:
        ctx->SetU64(31, 2077632ul);
        // 001fb3bc: lw $a0, 0x590($v0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1424)));
        sub_00250DE8(ctx, ram);
        // 001fb3c0: lw $v1, 0x0($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
        // 001fb3c4: lh $a0, 0x178($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3) + 376))));
        // 001fb3c8: lw $a1, 0x17c($v1)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 380))));
        ctx->SetU64(31, 2077652ul);
        // 001fb3d0: addu $a0, $v0, $a0
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
        {
        uint jalTarget_001fb3ec = ctx->GetU32(5);
        RuntimeDispatcher.CallIndirect(jalTarget_001fb3ec, ctx, ram);
        }
        // 001fb3d4: daddu $s3, $v0, $zero
        ctx->SetU64(19, ctx->GetU64(2) + (ctx->GetU64(0)));
        label_1fb4a0:
        bool branchCond_001fb448 = (ctx->GetU64(19) == (ctx->GetU64(0)));
        ctx->SetS32(2, ctx->GetS32(19) + 4);
        if (branchCond_001fb448) goto label_1fb690;
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(19) + 4))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 4))));
        ctx->SetU64(18, ctx->GetU64(2) + (ctx->GetU64(0)));
        bool branchCond_001fb460 = (ctx->GetU64(17) == (ctx->GetU64(3)));
        ctx->SetS32(21, 15);
        if (branchCond_001fb460) goto label_1fb52c;
        ctx->SetS32(20, 2);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17)))));
        label_1fb478:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 4))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3) + 32))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 36))));
        ctx->SetU64(31, 2077716ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        {
        uint jalTarget_001fb48c = ctx->GetU32(2);
        RuntimeDispatcher.CallIndirect(jalTarget_001fb48c, ctx, ram);
        }
        bool branchCond_001fb494 = (ctx->GetU64(2) != (ctx->GetU64(20)));
        if (branchCond_001fb494) goto label_1fb4cc;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 4))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3) + 8))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 12))));
        ctx->SetU64(31, 2077744ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        {
        uint jalTarget_001fb4ac = ctx->GetU32(2);
        RuntimeDispatcher.CallIndirect(jalTarget_001fb4ac, ctx, ram);
        }
        bool branchCond_001fb4b4 = (ctx->GetU64(2) != (ctx->GetU64(21)));
        if (branchCond_001fb4b4) goto label_1fb4cc;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 4))));
        goto label_1fb380;
        label_1fb4cc:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(18) + 4))));
        ctx->SetS32(17, ctx->GetS32(17) + 4);
        bool branchCond_001fb4d8 = (ctx->GetU64(17) != (ctx->GetU64(2)));
        if (!branchCond_001fb4d8) goto label_1fb52c;
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17)))));
        goto label_1fb478;
        label_1fb52c:
        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));
        label_1fb530:
        bool branchCond_001fb52c = (ctx->GetU64(2) != (ctx->GetU64(0)));
        if (branchCond_001fb52c) goto label_1fb544;
        ctx->SetU64(4, ctx->GetU64(19) + (ctx->GetU64(0)));
        ctx->SetS32(5, 15);
        ctx->SetU64(31, 2077796ul);
        ctx->SetS32(6, 1);
        sub_001F9608(ctx, ram);
        label_1fb544:
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(19) + 4))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(18) + 4))));
        bool branchCond_001fb598 = (ctx->GetU64(17) == (ctx->GetU64(2)));
        ctx->SetS32(21, 2);
        if (branchCond_001fb598) goto label_1fb5a4;
        ctx->SetS32(20, 2);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17)))));
        label_1fb604:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 4))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3) + 32))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 36))));
        ctx->SetU64(31, 2077844ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        {
        uint jalTarget_001fb618 = ctx->GetU32(2);
        RuntimeDispatcher.CallIndirect(jalTarget_001fb618, ctx, ram);
        }
        bool branchCond_001fb620 = (ctx->GetU64(2) != (ctx->GetU64(20)));
        if (branchCond_001fb620) goto label_1fb658;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 4))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3) + 8))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 12))));
        ctx->SetU64(31, 2077872ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        {
        uint jalTarget_001fb638 = ctx->GetU32(2);
        RuntimeDispatcher.CallIndirect(jalTarget_001fb638, ctx, ram);
        }
        bool branchCond_001fb640 = (ctx->GetU64(2) != (ctx->GetU64(21)));
        if (branchCond_001fb640) goto label_1fb658;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 4))));
        goto label_1fb398;
        label_1fb658:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(18) + 4))));
        ctx->SetS32(17, ctx->GetS32(17) + 4);
        bool branchCond_001fb664 = (ctx->GetU64(17) != (ctx->GetU64(2)));
        if (!branchCond_001fb664) goto label_1fb5a4;
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17)))));
        goto label_1fb604;
        label_1fb5a4:
        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));
        label_1fb5a8:
        bool branchCond_001fb5a8 = (ctx->GetU64(2) != (ctx->GetU64(0)));
        if (branchCond_001fb5a8) goto label_1fb5c0;
        ctx->SetU64(4, ctx->GetU64(19) + (ctx->GetU64(0)));
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 2077924ul);
        ctx->SetS32(6, 1);
        sub_001F9608(ctx, ram);
        label_1fb5c0:
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(19) + 4))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(18) + 4))));
        bool branchCond_001fb5c8 = (ctx->GetU64(17) == (ctx->GetU64(2)));
        ctx->SetS32(21, 1);
        if (branchCond_001fb5c8) goto label_1fb668;
        ctx->SetS32(20, 2);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17)))));
        label_1fb5d0:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 4))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3) + 32))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 36))));
        ctx->SetU64(31, 2077972ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        {
        uint jalTarget_001fb5ec = ctx->GetU32(2);
        RuntimeDispatcher.CallIndirect(jalTarget_001fb5ec, ctx, ram);
        }
        bool branchCond_001fb5f4 = (ctx->GetU64(2) != (ctx->GetU64(20)));
        if (branchCond_001fb5f4) goto label_1fb620;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 4))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3) + 8))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 12))));
        ctx->SetU64(31, 2078000ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        {
        uint jalTarget_001fb60c = ctx->GetU32(2);
        RuntimeDispatcher.CallIndirect(jalTarget_001fb60c, ctx, ram);
        }
        bool branchCond_001fb614 = (ctx->GetU64(2) != (ctx->GetU64(21)));
        if (branchCond_001fb614) goto label_1fb620;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 4))));
        goto label_1fb3b0;
        label_1fb620:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(18) + 4))));
        ctx->SetS32(17, ctx->GetS32(17) + 4);
        bool branchCond_001fb628 = (ctx->GetU64(17) != (ctx->GetU64(2)));
        if (!branchCond_001fb628) goto label_1fb668;
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17)))));
        goto label_1fb5d0;
        label_1fb668:
        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));
        label_1fb66c:
        bool branchCond_001fb6b8 = (ctx->GetU64(2) != (ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 96))));
        if (branchCond_001fb6b8) goto label_1fb588;
        ctx->SetU64(4, ctx->GetU64(19) + (ctx->GetU64(0)));
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 2078052ul);
        ctx->SetS32(6, 1);
        sub_001F9608(ctx, ram);
        label_1fb690:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 96))));
        label_1fb588:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 80))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 64))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 48))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 32))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 0))));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_001FB588(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2078088, ctx, ram)) return;
        // 001fb588: addiu $sp, $sp, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 001fb58c: sll $a1, $a1, 16
        ctx->SetS32(5, (int)(uint)(ctx->GetU32(5)) << 16);
        // 001fb590: sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        // 001fb594: lui $v0, 0x4c
        ctx->SetS32(2, (int)(4980736));
        // 001fb598: sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
        // 001fb59c: daddu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + (ctx->GetU64(0)));
        // 001fb5a0: sd $ra, ($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        // 001fb5a4: sra $a1, $a1, 16
        ctx->SetS32(5, (int)((int)(ctx->GetS32(5)) >> (int)16));
        // 001fb5a8: addiu $v0, $v0, -19920
        ctx->SetS32(2, (int)((ctx->GetS32(2)) + (-19920)));
        // 001fb5ac: addiu $v1, $zero, 0x28
        ctx->SetS32(3, (int)(40));
        // 001fb5b0: daddu $s1, $a1, $zero
        ctx->SetU64(17, (ctx->GetU64(5) + (ctx->GetU64(0))));
        // 001fb5b4: sw $v0, 0x4($s0)
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 4)), ctx->GetU32(2));
        // 001fb5b8: sw $v1, 0x10($s0)
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 16)), ctx->GetU32(3));
        // 001fb5bc: sw $a2, 0x18($s0)
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 24)), ctx->GetU32(6));
        // 001fb5c0: sh $zero, ($s0)
        Ps2Memory.Write16(ctx, ram, ((ctx->GetU32(16))), (ushort)(ctx->GetU32(0)));
        // 001fb5c4: sw $zero, 0x8($s0)
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 8)), ctx->GetU32(0));
        // 001fb5c8: sh $zero, 0xc($s0)
        Ps2Memory.Write16(ctx, ram, ((ctx->GetU32(16) + 12)), (ushort)(ctx->GetU32(0)));
        // 001fb5cc: sh $a1, 0xe($s0)
        Ps2Memory.Write16(ctx, ram, ((ctx->GetU32(16) + 14)), (ushort)(ctx->GetU32(5)));
        // 001fb5d0: sb $zero, 0x14($s0)
        Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(16) + 20)), (byte)(ctx->GetU32(0)));
        // 001fb5d4: sb $zero, 0x15($s0)
        Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(16) + 21)), (byte)(ctx->GetU32(0)));
        // 001fb5d8: sb $zero, 0x16($s0)
        Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(16) + 22)), (byte)(ctx->GetU32(0)));
        // 001fb5dc: sb $zero, 0x17($s0)
        Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(16) + 23)), (byte)(ctx->GetU32(0)));
        bool branchCond_001fb730 = (ctx->GetU64(17) == (ctx->GetU64(0)));
        // 001fb5e4: sw $zero, 0x1c($s0)
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 28)), ctx->GetU32(0));
        if (branchCond_001fb730) goto label_1fb7c4;
        // 001fb5e8: lui $v0, 0x51
        ctx->SetS32(2, (int)(5308416));
        // 001fb5ec: lui $a1, 0x4c
        ctx->SetS32(5, (int)(4980736));
        // 001fb5f0: lw $v1, -22884($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 4294944412))));
        // 001fb5f4: addiu $a1, $a1, -27960
        ctx->SetS32(5, (int)((ctx->GetS32(5)) + (-27960)));
        ctx->SetU64(31, 2078208ul);
        // 001fb5fc: lw $a0, 0x6c8($v1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 1736))));
        sub_00455030(ctx, ram);
        bool branchCond_001fb798 = (ctx->GetU64(2) == (ctx->GetU64(0)));
        if (branchCond_001fb798) goto label_1fb7c4;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 12))));
        bool branchCond_001fb7a4 = (ctx->GetU64(3) == (ctx->GetU64(0)));
        ctx->SetU64(5, ctx->GetU64(0) + (ctx->GetU64(0)));
        if (branchCond_001fb7a4) goto label_1fb7c4;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 4))));
        ctx->SetU64(6, ctx->GetU64(3) + (ctx->GetU64(0)));
        ctx->SetU64(3, ctx->GetU64(4) + (ctx->GetU64(0)));
        label_1fb7b0:
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3)))));
        bool branchCond_001fb7b4 = (ctx->GetU64(2) == (ctx->GetU64(17)));
        ctx->SetS32(5, ctx->GetS32(5) + 1);
        if (branchCond_001fb7b4) goto label_1fb7e8;
        ctx->SetS32(3, ctx->GetS32(3) + 16);
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0));
        bool branchCond_001fb7c0 = (ctx->GetU64(2) != (ctx->GetU64(0)));
        ctx->SetS32(4, (int)(ctx->GetS32(4)) + 16);
        if (branchCond_001fb7c0) goto label_1fb7b0;
        label_1fb7c4:
        ctx->SetU64(17, ctx->GetU64(0) + (ctx->GetU64(0)));
        goto label_1fb7ec;
        label_1fb7e8:
        ctx->SetU64(17, ctx->GetU64(4) + (ctx->GetU64(0)));
        label_1fb7ec:
        bool branchCond_001fb7ec = (ctx->GetU64(17) == (ctx->GetU64(0)));
        ctx->SetU64(2, (ctx->GetU64(16) + (ctx->GetU64(0))));
        if (branchCond_001fb7ec) goto label_1fb870;
        ctx->SetU64(31, 2078304ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 4))));
        sub_00129F90(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 16)), ctx->GetU32(2));
        ctx->SetU64(5, (ctx->GetU64(2) + (ctx->GetU64(0))));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 24))));
        ctx->SetU64(31, 2078324ul);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 8))));
        sub_0012A080(ctx, ram);
        Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(16) + 21)), (byte)(ctx->GetU32(0)));
        ctx->SetU64(4, (ctx->GetU64(16) + (ctx->GetU64(0))));
        Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(16) + 22)), (byte)(ctx->GetU32(0)));
        Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(16) + 23)), (byte)(ctx->GetU32(0)));
        ctx->SetU64(31, 2078348ul);
        Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(16) + 20)), (byte)(ctx->GetU32(2)));
        sub_0024EB18(ctx, ram);
        bool branchCond_001fb840 = (ctx->GetU64(2) == (ctx->GetU64(0)));
        if (branchCond_001fb840) goto label_1fb86c;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 16))));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 28)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 8)), ctx->GetU32(2));
        label_1fb86c:
        ctx->SetU64(2, (ctx->GetU64(16) + (ctx->GetU64(0))));
        label_1fb870:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 16))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 32))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 0))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_001FB6B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2078392, ctx, ram)) return;
        // 001fb6b8: addiu $sp, $sp, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 001fb6bc: sd $ra, ($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        // 001fb6c0: sq $s0, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        // 001fb6c4: lh $s0, 0xe($a0)
        ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(4) + 14))));
        bool branchCond_001fb6c8 = (ctx->GetS64(16) <= 0);
        // 001fb6cc: daddu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));
        if (branchCond_001fb6c8) goto label_1fb754;
        // 001fb6d0: lui $v0, 0x51
        ctx->SetS32(2, (int)(5308416));
        // 001fb6d4: lui $a1, 0x4c
        ctx->SetS32(5, (int)(4980736));
        // 001fb6d8: lw $v1, -22884($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 4294944412))));
        // 001fb6dc: addiu $a1, $a1, -27960
        ctx->SetS32(5, (int)((ctx->GetS32(5)) + (-27960)));
        ctx->SetU64(31, 2078440ul);
        // 001fb6e4: lw $a0, 0x6c8($v1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 1736))));
        sub_00455030(ctx, ram);
        bool branchCond_001fb704 = (ctx->GetU64(2) == (ctx->GetU64(0)));
        if (branchCond_001fb704) goto label_1fb730;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 12))));
        bool branchCond_001fb710 = (ctx->GetU64(3) == (ctx->GetU64(0)));
        ctx->SetU64(5, ctx->GetU64(0) + (ctx->GetU64(0)));
        if (branchCond_001fb710) goto label_1fb730;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 4))));
        ctx->SetU64(6, ctx->GetU64(3) + (ctx->GetU64(0)));
        ctx->SetU64(3, ctx->GetU64(4) + (ctx->GetU64(0)));
        label_1fb71c:
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3)))));
        bool branchCond_001fb720 = (ctx->GetU64(2) == (ctx->GetU64(16)));
        ctx->SetS32(5, ctx->GetS32(5) + 1);
        if (branchCond_001fb720) goto label_1fb750;
        ctx->SetS32(3, ctx->GetS32(3) + 16);
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0));
        bool branchCond_001fb72c = (ctx->GetU64(2) != (ctx->GetU64(0)));
        ctx->SetS32(4, (int)(ctx->GetS32(4)) + 16);
        if (branchCond_001fb72c) goto label_1fb71c;
        label_1fb730:
        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));
        goto label_1fb754;
        label_1fb750:
        ctx->SetU64(2, ctx->GetU64(4) + (ctx->GetU64(0)));
        label_1fb754:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 0))));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
