using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003C8E80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3C8E80u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -240); //r29 = addiu r29, r29, -0x00F0 (sc)
        ctx->SetS32(6, 0x00000004); //r6 = li 0x00000004 (sc)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x000000C0ul), ctx->GetVec(18)); //sq $s2, 0xC0(sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000090ul), ctx->GetVec(21)); //sq $s5, 0x90(sp)
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); //s2 = addu s2, a1, r0
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x000000E0ul), ctx->GetVec(16)); //sq $s0, 0xE0(sp)
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0)); //s5 = addu s5, a0, r0
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x000000D0ul), ctx->GetVec(17)); //sq $s1, 0xD0(sp)
        ctx->SetS32(5, ctx->GetS32(29) + 64); //a1 = addiu sp, sp, 0x40
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x000000B0ul), ctx->GetVec(19)); //sq $s3, 0xB0(sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x000000A0ul), ctx->GetVec(20)); //sq $s4, 0xA0(sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000080ul), ctx->GetVec(22)); //sq $s6, 0x80(sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000070ul), ctx->GetVec(23)); //sq $s7, 0x70(sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000060ul), ctx->GetVec(30)); //sq $fp, 0x60(sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000050ul), ctx->GetU64(31)); //sd $ra, 0x50(sp)
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x00000018ul)))); //lw $v1, 0x18($s2)
        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000030ul)))); //lh $a0, 0x30($v1)
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000034ul)))); //lw $v0, 0x34($v1)
        uint __call_target_1 = (uint)(ctx->GetU32(2)); //jalr $v0
        ctx->SetU64(31, 0x003C8ED0u); //ra = li 0x003C8ED0
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4)); //a0 = addu a0, s2, a0
        RuntimeDispatcher.CallIndirect(__call_target_1, ctx, ram);
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000040ul)))); //lw $v1, 0x40($sp)
        bool __cond_0 = !((ctx->GetU64(3) == ctx->GetU64(0))); //bnez $v1
        ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x000000E0ul)))); //lq $s0, 0xE0($sp)
        if (!__cond_0)
        {
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x00000018ul)))); //lw $v1, 0x18($s2)
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0)); //a1 = addu a1, s5, r0
            ctx->SetS32(6, 0x00000040); //r6 = li 0x00000040 (sc)
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); //or $s1, $zero, $zero
            ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000030ul)))); //lh $a0, 0x30($v1)
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000034ul)))); //lw $v0, 0x34($v1)
            uint __call_target_2 = (uint)(ctx->GetU32(2)); //jalr $v0
            ctx->SetU64(31, 0x003C8EFCu); //ra = li 0x003C8EFC
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4)); //a0 = addu a0, s2, a0
            RuntimeDispatcher.CallIndirect(__call_target_2, ctx, ram);
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x00000018ul)))); //lw $v1, 0x18($s2)
            ctx->SetS32(5, ctx->GetS32(21) + 64); //a1 = addiu s5, s5, 0x40
            ctx->SetS32(6, 0x00000004); //r6 = li 0x00000004 (sc)
            ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000030ul)))); //lh $a0, 0x30($v1)
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000034ul)))); //lw $v0, 0x34($v1)
            uint __call_target_3 = (uint)(ctx->GetU32(2)); //jalr $v0
            ctx->SetU64(31, 0x003C8F18u); //ra = li 0x003C8F18
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4)); //a0 = addu a0, s2, a0
            RuntimeDispatcher.CallIndirect(__call_target_3, ctx, ram);
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x00000018ul)))); //lw $v1, 0x18($s2)
            ctx->SetS32(5, ctx->GetS32(21) + 68); //a1 = addiu s5, s5, 0x44
            ctx->SetS32(6, 0x00000004); //r6 = li 0x00000004 (sc)
            ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000030ul)))); //lh $a0, 0x30($v1)
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000034ul)))); //lw $v0, 0x34($v1)
            uint __call_target_4 = (uint)(ctx->GetU32(2)); //jalr $v0
            ctx->SetU64(31, 0x003C8F34u); //ra = li 0x003C8F34
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4)); //a0 = addu a0, s2, a0
            RuntimeDispatcher.CallIndirect(__call_target_4, ctx, ram);
            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 0x00000044ul)))); //lw $a1, 0x44($s5)
            ctx->SetS32(4, ctx->GetS32(21) + 72); //a0 = addiu s5, s5, 0x48
            ctx->SetU64(31, 0x003C8F44u); //ra = li 0x003C8F44
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); //or $a2, $zero, $zero
            sub_00101CD8(ctx, ram);
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 0x00000044ul)))); //lw $v0, 0x44($s5)
            if (!(ctx->GetS64(2) > 0L))
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); //a0 = addu a0, sp, r0
            }
            else
            {
                ctx->SetS32(3, 96); //v1 = li 0x00000060 (sc)
                bool __cond_11;
                do
                {
                    ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 0x00000048ul)))); //lw $s0, 0x48($s5)
                    long __mul_2 = (long)(ctx->GetS32(17)) * (long)(ctx->GetS32(3)); //v1 = mul v1, s1
                    ctx->LO = (ulong)(int)(__mul_2); ctx->HI = (ulong)(int)(__mul_2 >> 32);
                    ctx->SetS32(3, (int)__mul_2);
                    ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x00000018ul)))); //lw $a1, 0x18($s2)
                    ctx->SetS32(6, 0x00000004); //r6 = li 0x00000004 (sc)
                    ctx->SetS32(23, ctx->GetS32(17) + 1); //s7 = addiu s1, s1, 0x0001
                    ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000030ul)))); //lh $a0, 0x30($a1)
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000034ul)))); //lw $v0, 0x34($a1)
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3)); //s0 = addu s0, s0, v1
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4)); //a0 = addu a0, s2, a0
                    ctx->SetS32(3, ctx->GetS32(16) + 92); //v1 = addiu s0, s0, 0x5C
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); //a1 = addu a1, s0, r0
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000048ul), ctx->GetU32(3)); //sw $v1, 0x48($sp)
                    ctx->SetS32(20, ctx->GetS32(16) + 16); //s4 = addiu s0, s0, 0x0010
                    ctx->SetS32(3, ctx->GetS32(16) + 88); //v1 = addiu s0, s0, 0x58
                    ctx->SetS32(22, ctx->GetS32(16) + 80); //s6 = addiu s0, s0, 0x50
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000044ul), ctx->GetU32(3)); //sw $v1, 0x44($sp)
                    uint __call_target_5 = (uint)(ctx->GetU32(2)); //jalr $v0
                    ctx->SetU64(31, 0x003C8FA0u); //ra = li 0x003C8FA0
                    ctx->SetS32(30, ctx->GetS32(16) + 84); //s8 = addiu s0, s0, 0x0054
                    RuntimeDispatcher.CallIndirect(__call_target_5, ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); //a0 = addu a0, s2, r0
                    ctx->SetU64(31, 0x003C8FACu); //ra = li 0x003C8FAC
                    ctx->SetS32(5, ctx->GetS32(16) + 4); //a1 = addiu s0, s0, 0x0004
                    sub_003DE338(ctx, ram);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); //or $v1, $zero, $zero
                    ctx->SetS32(2, (int)ctx->GetU32(3) << 4); //sll v0, v1, 4
                    bool __cond_3;
                    do
                    {
                        ctx->SetS32(19, ctx->GetS32(3) + 1); //s3 = addiu v1, v1, 0x0001
                        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(20)); //s0 = addu v0, s4, v0
                        ctx->SetS32(17, 3); //s1 = li 0x00000003 (sc)
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x00000018ul)))); //lw $v1, 0x18($s2)
                        while (true)
                        {
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); //a1 = addu a1, s0, r0
                            ctx->SetS32(6, 0x00000004); //r6 = li 0x00000004 (sc)
                            ctx->SetS32(16, ctx->GetS32(16) + 4); //s0 = addiu s0, s0, 0x0004
                            ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000030ul)))); //lh $a0, 0x30($v1)
                            ctx->SetS32(17, ctx->GetS32(17) + -1); //s1 = addiu s1, s1, 0xFFFF
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000034ul)))); //lw $v0, 0x34($v1)
                            uint __call_target_6 = (uint)(ctx->GetU32(2)); //jalr $v0
                            ctx->SetU64(31, 0x003C8FE8u); //ra = li 0x003C8FE8
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4)); //a0 = addu a0, s2, a0
                            RuntimeDispatcher.CallIndirect(__call_target_6, ctx, ram);
                            if ((ctx->GetS64(17) < 0L)) break;
                            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x00000018ul)))); //lw $v1, 0x18($s2)
                        }
                        ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0)); //or $v1, $s3, $zero
                        ctx->SetU64(2, ((ctx->GetS64(3) < 4L)) ? 1UL : 0UL); //v0 = slti v1, v1, 0x0004
                        __cond_3 = !((ctx->GetU64(2) == ctx->GetU64(0))); //bnez $v0
                        ctx->SetS32(2, (int)ctx->GetU32(3) << 4); //sll v0, v1, 4
                    } while (__cond_3);
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x00000018ul)))); //lw $v1, 0x18($s2)
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0)); //a1 = addu a1, s6, r0
                    ctx->SetS32(6, 0x00000004); //r6 = li 0x00000004 (sc)
                    ctx->SetU64(17, ctx->GetU64(23) + ctx->GetU64(0)); //or $s1, $s7, $zero
                    ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000030ul)))); //lh $a0, 0x30($v1)
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000034ul)))); //lw $v0, 0x34($v1)
                    uint __call_target_7 = (uint)(ctx->GetU32(2)); //jalr $v0
                    ctx->SetU64(31, 0x003C9020u); //ra = li 0x003C9020
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4)); //a0 = addu a0, s2, a0
                    RuntimeDispatcher.CallIndirect(__call_target_7, ctx, ram);
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x00000018ul)))); //lw $v1, 0x18($s2)
                    ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0)); //a1 = addu a1, s8, r0
                    ctx->SetS32(6, 0x00000004); //r6 = li 0x00000004 (sc)
                    ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000030ul)))); //lh $a0, 0x30($v1)
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000034ul)))); //lw $v0, 0x34($v1)
                    uint __call_target_8 = (uint)(ctx->GetU32(2)); //jalr $v0
                    ctx->SetU64(31, 0x003C903Cu); //ra = li 0x003C903C
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4)); //a0 = addu a0, s2, a0
                    RuntimeDispatcher.CallIndirect(__call_target_8, ctx, ram);
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x00000018ul)))); //lw $v1, 0x18($s2)
                    ctx->SetS32(6, 0x00000004); //r6 = li 0x00000004 (sc)
                    ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000044ul)))); //lw $a1, 0x44($sp)
                    ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000030ul)))); //lh $a0, 0x30($v1)
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000034ul)))); //lw $v0, 0x34($v1)
                    uint __call_target_9 = (uint)(ctx->GetU32(2)); //jalr $v0
                    ctx->SetU64(31, 0x003C9058u); //ra = li 0x003C9058
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4)); //a0 = addu a0, s2, a0
                    RuntimeDispatcher.CallIndirect(__call_target_9, ctx, ram);
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x00000018ul)))); //lw $v1, 0x18($s2)
                    ctx->SetS32(6, 0x00000004); //r6 = li 0x00000004 (sc)
                    ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000048ul)))); //lw $a1, 0x48($sp)
                    ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000030ul)))); //lh $a0, 0x30($v1)
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000034ul)))); //lw $v0, 0x34($v1)
                    uint __call_target_10 = (uint)(ctx->GetU32(2)); //jalr $v0
                    ctx->SetU64(31, 0x003C9074u); //ra = li 0x003C9074
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4)); //a0 = addu a0, s2, a0
                    RuntimeDispatcher.CallIndirect(__call_target_10, ctx, ram);
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 0x00000044ul)))); //lw $v1, 0x44($s5)
                    ctx->SetU64(3, ((ctx->GetS64(17) < ctx->GetS64(3))) ? 1UL : 0UL); //v1 = slt s1, s1, v1
                    __cond_11 = !((ctx->GetU64(3) == ctx->GetU64(0))); //bnez $v1
                    ctx->SetS32(3, 96); //v1 = li 0x00000060 (sc)
                } while (__cond_11);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); //a0 = addu a0, sp, r0
            }
            ctx->SetU64(31, 0x003C9090u); //ra = li 0x003C9090
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0)); //a1 = addu a1, s5, r0
            sub_0047C954(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); //or $s1, $zero, $zero
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); //or $s0, $zero, $zero
            ctx->SetS32(18, 32); //s2 = li 0x00000020 (sc)
            while (true)
            {
                ctx->SetU64(31, 0x003C90C4u); //ra = li 0x003C90C4
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); //a0 = addu a0, sp, r0
                sub_0047CA6C(ctx, ram);
                ctx->SetU64(2, ((ctx->GetS64(16) < ctx->GetS64(2))) ? 1UL : 0UL); //v0 = slt s0, s0, v0
                bool __cond_5 = !((ctx->GetU64(2) == ctx->GetU64(0))); //bnez $v0
                ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(16)); //v1 = addu sp, sp, s0
                if (!__cond_5) break;
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3)))); //lb $v0, 0($v1)
                bool __cond_4 = ctx->GetU64(2) == ctx->GetU64(18); //beq $v0, $s2
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3)))); //lbu $a0, 0($v1)
                if (!__cond_4)
                {
                    ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(17)); //v0 = addu s5, s5, s1
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2)), (byte)ctx->GetU32(4)); //sb $a0, 0($v0)
                    ctx->SetS32(17, ctx->GetS32(17) + 1); //s1 = addiu s1, s1, 0x0001
                }
                ctx->SetS32(16, ctx->GetS32(16) + 1); //s0 = addiu s0, s0, 0x0001
            }
            ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(17)); //v0 = addu s5, s5, s1
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2)), (byte)(ctx->GetU32(0))); //sb $zero, 0($v0)
            ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x000000E0ul)))); //lq $s0, 0xE0($sp)
        }
        ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x000000D0ul)))); //lq $s1, 0xD0($sp)
        ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x000000C0ul)))); //lq $s2, 0xC0($sp)
        ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x000000B0ul)))); //lq $s3, 0xB0($sp)
        ctx->SetVec(20, (Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x000000A0ul)))); //lq $s4, 0xA0($sp)
        ctx->SetVec(21, (Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000090ul)))); //lq $s5, 0x90($sp)
        ctx->SetVec(22, (Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000080ul)))); //lq $s6, 0x80($sp)
        ctx->SetVec(23, (Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000070ul)))); //lq $s7, 0x70($sp)
        ctx->SetVec(30, (Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000060ul)))); //lq $fp, 0x60($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000050ul))); //ld $ra, 0x50($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 240); //r29 = addiu r29, r29, 0x00F0 (sc)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
