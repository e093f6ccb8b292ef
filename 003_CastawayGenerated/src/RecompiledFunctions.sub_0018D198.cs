namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0018D198(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0018D198u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -192); // addiu $sp, $sp, -0xc0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19)); // sq $s3, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20)); // sq $s4, 0x70($sp)
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0)); // move $s3, $a0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21)); // sq $s5, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22)); // sq $s6, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(23)); // sq $s7, 0x40($sp)
        ctx->SetU64(22, ctx->GetU64(7) + ctx->GetU64(0)); // move $s6, $a3
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(30)); // sq $fp, 0x30($sp)
        ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0)); // move $s7, $a2
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16)); // sq $s0, 0xb0($sp)
        ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0)); // move $fp, $a1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17)); // sq $s1, 0xa0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18)); // sq $s2, 0x90($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31)); // sd $ra, 0x20($sp)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30))); // lwc1 $f0, 0x0($fp)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4u)); // lwc1 $f1, 0x4($fp)
        ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0])); // cvt.w.s $f2, $f0
        ctx->SetS32(2, (int)ctx->GetFpuBits(2)); // mfc1 $v0, $f2
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19))); // lbu $a1, 0x0($s3)
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1])); // cvt.w.s $f0, $f1
        ctx->SetS32(3, (int)ctx->GetFpuBits(0)); // mfc1 $v1, $f0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(8)); // sw $t0, 0x10($sp)
        ctx->SetU64(21, ctx->GetU64(2) & 255ul); // andi $s5, $v0, 0xff
        ctx->SetU64(2, ctx->GetU64(21) < ctx->GetU64(5) ? 1ul : 0ul); // sltu $v0, $s5, $a1
        bool br_cond10 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(3) & 255ul); // andi $s4, $v1, 0xff
        if (br_cond10)
        {
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // $a2 = 0x0 (always 0)
        }
        else
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 2u)); // lbu $v0, 0x2($s3)
            ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2)); // addu $v0, $a1, $v0
            ctx->SetU64(2, ctx->GetU64(2) & 255ul); // andi $v0, $v0, 0xff
            ctx->SetU64(2, ctx->GetU64(21) < ctx->GetU64(2) ? 1ul : 0ul); // sltu $v0, $s5, $v0
            bool br_cond11 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // $a2 = 0x0 (always 0)
            if (!br_cond11)
            {
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 1u)); // lbu $v1, 0x1($s3)
                ctx->SetU64(2, ctx->GetU64(20) < ctx->GetU64(3) ? 1ul : 0ul); // sltu $v0, $s4, $v1
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 3u)); // lbu $v0, 0x3($s3)
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2)); // addu $v0, $v1, $v0
                    ctx->SetU64(2, ctx->GetU64(2) & 255ul); // andi $v0, $v0, 0xff
                    ctx->SetU64(2, ctx->GetU64(20) < ctx->GetU64(2) ? 1ul : 0ul); // sltu $v0, $s4, $v0
                    bool br_cond13 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(20) - ctx->GetS32(3)); // subu $v0, $s4, $v1
                    if (!br_cond13)
                    {
                        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 2u)); // lbu $a0, 0x2($s3)
                        ctx->SetU64(2, ctx->GetU64(2) & 255ul); // andi $v0, $v0, 0xff
                        ctx->SetS32(3, ctx->GetS32(21) - ctx->GetS32(5)); // subu $v1, $s5, $a1
                        { long prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(4); ctx->LO = (ulong)(int)prod; ctx->HI = (ulong)(int)(prod >> 32); ctx->SetS32(2, (int)prod); } // mult $v0, $v0, $a0
                        ctx->SetU64(3, ctx->GetU64(3) & 255ul); // andi $v1, $v1, 0xff
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u)); // lw $a0, 0x8($s3)
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu $v0, $v0, $v1
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2)); // sll $v0, $v0, 2
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); // addu $v0, $v0, $a0
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw $a2, 0x0($v0)
                    }
                }
            }
        }

        bool runTail;
        if (!(ctx->GetU64(6) == ctx->GetU64(0)))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 1028u)); // lw $a1, 0x404($a2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 1024u)); // lw $v0, 0x400($a2)
            ctx->SetU64(3, (ulong)(ctx->GetS64(22) < ctx->GetS64(5) ? 1ul : 0ul)); // slt $v1, $s6, $a1
            ctx->SetU64(4, (ulong)(ctx->GetS64(23) < ctx->GetS64(2) ? 1ul : 0ul)); // slt $a0, $s7, $v0
            if (ctx->GetU64(4) != 0ul)
                ctx->SetU64(23, ctx->GetU64(2)); // movn $s7, $v0, $a0
            bool br_cond35 = !(ctx->GetU64(2) == ctx->GetU64(23));
            if (ctx->GetU64(3) != 0ul)
                ctx->SetU64(22, ctx->GetU64(5)); // movn $s6, $a1, $v1
            if (!br_cond35 && ctx->GetU64(5) == ctx->GetU64(22))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)); // lw $v1, 0x10($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 1020u, ctx->GetU32(3)); // sw $v1, 0x3fc($a2)
                runTail = false;
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u)); // lw $v0, 0x14($a2)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80u)); // lh $a0, 0x50($v0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84u)); // lw $v1, 0x54($v0)
                uint call_tgt10 = ctx->GetU32(3); // jalr $v1 (indirect call)
                ctx->SetU64(31, 0x18D400u); // $ra = 0x18d400 (constant return address)
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu $a0, $a2, $a0
                RuntimeDispatcher.CallIndirect(call_tgt10, ctx, ram);
                ctx->SetU64(31, 0x18D408u); // $ra = 0x18d408 (constant return address)
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move $a0, $v0
                ctx->SetS32(5, 1040); // li $a1, 0x410
                ctx->SetS32(6, 16); // li $a2, 0x10
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // $a3 = 0x0 (always 0)
                ctx->SetU64(31, 0x18D420u); // $ra = 0x18d420 (constant return address)
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // $t0 = 0x0 (always 0)
                sub_003BFC60(ctx, ram);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0)); // move $s2, $v0
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u)); // lw $s1, 0x10($s3)
                ctx->SetS32(16, ctx->GetS32(18) + 960); // addiu $s0, $s2, 0x3c0
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // $a2 = 0x0 (always 0)
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // move $a1, $s0
                ctx->SetU64(31, 0x18D43Cu); // $ra = 0x18d43c (constant return address)
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // move $a0, $s2
                sub_00182060(ctx, ram);
                ctx->SetS32(3, 4915200); // lui $v1, 0x4b
                ctx->SetS32(3, ctx->GetS32(3) + 10448); // addiu $v1, $v1, 0x28d0
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetU32(3)); // sw $v1, 0x14($s2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0)); // sw $0, 0x38($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(0)); // sw $0, 0x24($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0)); // sw $0, 0x28($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(0)); // sw $0, 0x2c($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(0)); // sw $0, 0x30($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(0)); // sw $0, 0x34($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 928u, ctx->GetU32(17)); // sw $s1, 0x3a0($s2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1024u, ctx->GetU32(23)); // sw $s7, 0x400($s2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1028u, ctx->GetU32(22)); // sw $s6, 0x404($s2)
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19))); // lbu $a1, 0x0($s3)
                ctx->SetU64(2, ctx->GetU64(21) < ctx->GetU64(5) ? 1ul : 0ul); // sltu $v0, $s5, $a1
                bool br_cond90 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0)); // move $a2, $s2
                if (!br_cond90)
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 2u)); // lbu $v0, 0x2($s3)
                    ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2)); // addu $v0, $a1, $v0
                    ctx->SetU64(2, ctx->GetU64(2) & 255ul); // andi $v0, $v0, 0xff
                    ctx->SetU64(2, ctx->GetU64(21) < ctx->GetU64(2) ? 1ul : 0ul); // sltu $v0, $s5, $v0
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 1u)); // lbu $v1, 0x1($s3)
                        ctx->SetU64(2, ctx->GetU64(20) < ctx->GetU64(3) ? 1ul : 0ul); // sltu $v0, $s4, $v1
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 3u)); // lbu $v0, 0x3($s3)
                            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2)); // addu $v0, $v1, $v0
                            ctx->SetU64(2, ctx->GetU64(2) & 255ul); // andi $v0, $v0, 0xff
                            ctx->SetU64(2, ctx->GetU64(20) < ctx->GetU64(2) ? 1ul : 0ul); // sltu $v0, $s4, $v0
                            bool br_cond93 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, ctx->GetS32(20) - ctx->GetS32(3)); // subu $v0, $s4, $v1
                            if (!br_cond93)
                            {
                                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 2u)); // lbu $a0, 0x2($s3)
                                ctx->SetU64(2, ctx->GetU64(2) & 255ul); // andi $v0, $v0, 0xff
                                ctx->SetS32(3, ctx->GetS32(21) - ctx->GetS32(5)); // subu $v1, $s5, $a1
                                { long prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(4); ctx->LO = (ulong)(int)prod; ctx->HI = (ulong)(int)(prod >> 32); ctx->SetS32(2, (int)prod); } // mult $v0, $v0, $a0
                                ctx->SetU64(3, ctx->GetU64(3) & 255ul); // andi $v1, $v1, 0xff
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u)); // lw $a0, 0x8($s3)
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu $v0, $v0, $v1
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2)); // sll $v0, $v0, 2
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); // addu $v0, $v0, $a0
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(6)); // sw $a2, 0x0($v0)
                            }
                        }
                    }
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)); // lw $a0, 0x10($sp)
                ctx->SetS32(1, 1065353216); // lui $at, 0x3f80
                ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 $at, $f0
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1020u, ctx->GetU32(4)); // sw $a0, 0x3fc($s2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 992u, ctx->GetFpuBits(0)); // swc1 $f0, 0x3e0($s2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 984u, ctx->GetFpuBits(0)); // swc1 $f0, 0x3d8($s2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 988u, ctx->GetFpuBits(0)); // swc1 $f0, 0x3dc($s2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0)); // sw $0, 0x8($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0)); // sw $0, 0x4($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw $0, 0x0($sp)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u); // ldl $a1, 0x7($sp)
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29)); // ldr $a1, 0x0($sp)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)); // lw $v0, 0x8($sp)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(6) + 979u); // sdl $a1, 0x3d3($a2)
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(6) + 972u); // sdr $a1, 0x3cc($a2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 980u, ctx->GetU32(2)); // sw $v0, 0x3d4($a2)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(30) + 7u); // ldl $a1, 0x7($fp)
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(30)); // ldr $a1, 0x0($fp)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 8u)); // lw $v0, 0x8($fp)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(6) + 967u); // sdl $a1, 0x3c7($a2)
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(6) + 960u); // sdr $a1, 0x3c0($a2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 968u, ctx->GetU32(2)); // sw $v0, 0x3c8($a2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 996u, ctx->GetU32(0)); // sw $0, 0x3e4($s2)
                runTail = true;
            }
        }
        else
        {
            ctx->SetU64(31, 0x18D284u); // $ra = 0x18d284 (constant return address)
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move $a0, $v0
            ctx->SetS32(5, 1040); // li $a1, 0x410
            ctx->SetS32(6, 16); // li $a2, 0x10
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // $a3 = 0x0 (always 0)
            ctx->SetU64(31, 0x18D29Cu); // $ra = 0x18d29c (constant return address)
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // $t0 = 0x0 (always 0)
            sub_003BFC60(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0)); // move $s2, $v0
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u)); // lw $s1, 0x10($s3)
            ctx->SetS32(16, ctx->GetS32(18) + 960); // addiu $s0, $s2, 0x3c0
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // $a2 = 0x0 (always 0)
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // move $a1, $s0
            ctx->SetU64(31, 0x18D2B8u); // $ra = 0x18d2b8 (constant return address)
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // move $a0, $s2
            sub_00182060(ctx, ram);
            ctx->SetS32(3, 4915200); // lui $v1, 0x4b
            ctx->SetS32(3, ctx->GetS32(3) + 10448); // addiu $v1, $v1, 0x28d0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetU32(3)); // sw $v1, 0x14($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0)); // sw $0, 0x38($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(0)); // sw $0, 0x24($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0)); // sw $0, 0x28($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(0)); // sw $0, 0x2c($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(0)); // sw $0, 0x30($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(0)); // sw $0, 0x34($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 928u, ctx->GetU32(17)); // sw $s1, 0x3a0($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1024u, ctx->GetU32(23)); // sw $s7, 0x400($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1028u, ctx->GetU32(22)); // sw $s6, 0x404($s2)
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19))); // lbu $a1, 0x0($s3)
            ctx->SetU64(2, ctx->GetU64(21) < ctx->GetU64(5) ? 1ul : 0ul); // sltu $v0, $s5, $a1
            bool br_cond21 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0)); // move $a2, $s2
            if (!br_cond21)
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 2u)); // lbu $v0, 0x2($s3)
                ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2)); // addu $v0, $a1, $v0
                ctx->SetU64(2, ctx->GetU64(2) & 255ul); // andi $v0, $v0, 0xff
                ctx->SetU64(2, ctx->GetU64(21) < ctx->GetU64(2) ? 1ul : 0ul); // sltu $v0, $s5, $v0
                bool br_cond22 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)); // lw $v0, 0x10($sp)
                if (!br_cond22)
                {
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 1u)); // lbu $v1, 0x1($s3)
                    ctx->SetU64(2, ctx->GetU64(20) < ctx->GetU64(3) ? 1ul : 0ul); // sltu $v0, $s4, $v1
                    bool br_cond24 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)); // lw $v0, 0x10($sp)
                    if (!br_cond24)
                    {
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 3u)); // lbu $v0, 0x3($s3)
                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2)); // addu $v0, $v1, $v0
                        ctx->SetU64(2, ctx->GetU64(2) & 255ul); // andi $v0, $v0, 0xff
                        ctx->SetU64(2, ctx->GetU64(20) < ctx->GetU64(2) ? 1ul : 0ul); // sltu $v0, $s4, $v0
                        bool br_cond26 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(20) - ctx->GetS32(3)); // subu $v0, $s4, $v1
                        if (!br_cond26)
                        {
                            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 2u)); // lbu $a0, 0x2($s3)
                            ctx->SetU64(2, ctx->GetU64(2) & 255ul); // andi $v0, $v0, 0xff
                            ctx->SetS32(3, ctx->GetS32(21) - ctx->GetS32(5)); // subu $v1, $s5, $a1
                            { long prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(4); ctx->LO = (ulong)(int)prod; ctx->HI = (ulong)(int)(prod >> 32); ctx->SetS32(2, (int)prod); } // mult $v0, $v0, $a0
                            ctx->SetU64(3, ctx->GetU64(3) & 255ul); // andi $v1, $v1, 0xff
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u)); // lw $a0, 0x8($s3)
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu $v0, $v0, $v1
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2)); // sll $v0, $v0, 2
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); // addu $v0, $v0, $a0
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(6)); // sw $a2, 0x0($v0)
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)); // lw $v0, 0x10($sp)
                    }
                }
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)); // lw $v0, 0x10($sp)
            }
            ctx->SetS32(1, 1065353216); // lui $at, 0x3f80
            ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 $at, $f0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1020u, ctx->GetU32(2)); // sw $v0, 0x3fc($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 992u, ctx->GetFpuBits(0)); // swc1 $f0, 0x3e0($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 984u, ctx->GetFpuBits(0)); // swc1 $f0, 0x3d8($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 988u, ctx->GetFpuBits(0)); // swc1 $f0, 0x3dc($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0)); // sw $0, 0x8($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0)); // sw $0, 0x4($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw $0, 0x0($sp)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u); // ldl $v1, 0x7($sp)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29)); // ldr $v1, 0x0($sp)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)); // lw $a0, 0x8($sp)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 979u); // sdl $v1, 0x3d3($a2)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(6) + 972u); // sdr $v1, 0x3cc($a2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 980u, ctx->GetU32(4)); // sw $a0, 0x3d4($a2)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(30) + 7u); // ldl $v1, 0x7($fp)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(30)); // ldr $v1, 0x0($fp)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 8u)); // lw $a0, 0x8($fp)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 967u); // sdl $v1, 0x3c7($a2)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(6) + 960u); // sdr $v1, 0x3c0($a2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 968u, ctx->GetU32(4)); // sw $a0, 0x3c8($a2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 996u, ctx->GetU32(0)); // sw $0, 0x3e4($s2)
            runTail = true;
        }

        if (runTail)
        {
            ctx->SetS32(3, (int)ctx->GetU32(23) << 4); // sll $v1, $s7, 4
            ctx->SetS32(2, (int)ctx->GetU32(22) << 2); // sll $v0, $s6, 2
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu $v0, $v0, $v1
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u)); // lw $a1, 0x14($a2)
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2)); // addu $v0, $s3, $v0
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)); // lw $v1, 0x14($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 1000u, ctx->GetU32(3)); // sw $v1, 0x3e8($a2)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 112u)); // lh $a0, 0x70($a1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 116u)); // lw $v0, 0x74($a1)
            uint call_tgt12 = ctx->GetU32(2); // jalr $v0 (indirect call)
            ctx->SetU64(31, 0x18D56Cu); // $ra = 0x18d56c (constant return address)
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu $a0, $a2, $a0
            RuntimeDispatcher.CallIndirect(call_tgt12, ctx, ram);
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u)); // lq $s0, 0xb0($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u)); // lq $s1, 0xa0($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u)); // lq $s2, 0x90($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u)); // lq $s3, 0x80($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u)); // lq $s4, 0x70($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)); // lq $s5, 0x60($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)); // lq $s6, 0x50($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq $s7, 0x40($sp)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq $fp, 0x30($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u)); // ld $ra, 0x20($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 192); // addiu $sp, $sp, 0xc0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
