using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

// GENERATED. DO NOT EDIT.
public static unsafe partial class RecompiledFunctions
{
    [SkipLocalsInit]
    public static unsafe void sub_00251D18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2432280u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112); // addiu $sp, $sp, -0x70
        ctx->SetS32( 2, 5308416 /* 0x00510000 */); // lui $v0, 0x51
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16)); // sdc2 $vf16, 0x60($sp)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u)); // lw $s0, -0x5980($v0)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19)); // sdc2 $vf19, 0x30($sp)
        ctx->SetS32( 2, 4784128 /* 0x00490000 */); // lui $v0, 0x49
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20)); // sdc2 $vf20, 0x20($sp)
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0)); // move $s3, $a3
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17)); // sdc2 $vf17, 0x50($sp)
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0)); // move $s4, $a2
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18)); // sdc2 $vf18, 0x40($sp)
        ctx->SetU64(17, ctx->GetU64(8) + ctx->GetU64(0)); // move $s1, $t0
        ctx->SetS32( 6, 1397293056 /* 0x53490000 */); // lui $a2, 0x5349
        ctx->SetS32( 7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 9412u)); // lh $a3, 0x24c4($v0)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31)); // sd $ra, 0x10($sp)
        ctx->SetU64(18, ctx->GetU64(9) + ctx->GetU64(0)); // move $s2, $t1
        ctx->SetU64( 4, ctx->GetU64(16) + ctx->GetU64(0)); // move $a0, $s0
        ctx->SetU64( 6, ctx->GetU64(6) | 19785ul /* 0x4d49 */); // ori $a2, $a2, 0x4d49
        ctx->SetU64(31, 2432360ul /* 0x251d68 */); // lui $ra, 0x25
        ctx->SetU64( 8, ctx->GetU64(29) + ctx->GetU64(0)); // move $t0, $sp
        sub_00256290(ctx, ram); // jalr $fp
        bool __cond__b = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $v0, $zero, $L00251db0
        ctx->SetU64( 2, ctx->GetU64(0) + ctx->GetU64(0)); // move $v0, $zero
        if (!__cond__b) // beq $v0,$zero, L00251db0
        {
            ctx->SetS32( 3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 100u)); // lh $v1, 0x64($s0)
            ctx->SetU64( 4, ctx->GetU64(0) + ctx->GetU64(0)); // move $a0, $zero
            ctx->SetU64( 3, (ulong)(ctx->GetU64(0) < ctx->GetU64(3) ? 1 : 0)); // sltu $v1, $zero, $v1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3)); // sw $v1, ($s1)
            ctx->SetS32( 2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 108u)); // lh $v0, 0x6c($s0)
            ctx->SetU64( 2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0)); // sltu $v0, $zero, $v0
            bool __cond__c = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $v0, $zero, $L00251dc4
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2)); // sw $v0, ($s3)
            if (!__cond__c) // beq $v0,$zero, L00251dc4
            {
                ctx->SetS32( 2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 98u)); // lh $v0, 0x62($s0)
                ctx->SetU64( 4, (ulong)(ctx->GetU64(2) < 1ul ? 1 : 0)); // sltiu $a0, $v0, 1
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(4)); // sw $a0, ($s2)
            ctx->SetS32( 2, 1); // li $v0, 0x1 (1)
            ctx->SetS32( 4, 5308416 /* 0x00510000 */); // lui $a0, 0x51
            ctx->SetFpuBits( 1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 176u)); // lwc1 $f1, 0xb0($s0)
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits( 1)); // cvt.s.w $f1, $f1
            ctx->SetFpuBits( 0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 2408u)); // lwc1 $f0, 0x968($a0)
            ctx->SetS32( 5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180u)); // lw $a1, 0xb4($s0)
            ctx->SetS32( 3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172u)); // lw $v1, 0xac($s0)
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]); // mul.s $f0, $f0, $f1
            ctx->SetS32( 3, ctx->GetS32(3) + ctx->GetS32(5)); // addu $v1, $v1, $a1
            ctx->SetFpuBits( 1, (uint)Ps2Float.CvtWS(ctx->F[0])); // cvt.w.s $f1, $f0
            ctx->SetS32( 4, (int)ctx->GetFpuBits( 1)); // mfc1 $a0, $f1
            ctx->SetS32( 3, ctx->GetS32(3) + ctx->GetS32(4)); // addu $v1, $v1, $a0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(3)); // sw $v1, ($s4)
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)); // lqc2 $vf16, 0x60($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)); // lqc2 $vf17, 0x50($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lqc2 $vf18, 0x40($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lqc2 $vf19, 0x30($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lqc2 $vf20, 0x20($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)); // ld $ra, 0x10($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 112); // addiu $sp, $sp, 0x70
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    [SkipLocalsInit]
    public static unsafe void sub_00251DF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2432496u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96); // addiu $sp, $sp, -0x60
        ctx->SetS32( 2, 5308416 /* 0x00510000 */); // lui $v0, 0x51
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16)); // sdc2 $vf16, 0x50($sp)
        ctx->SetU64( 6, ctx->GetU64(29) + ctx->GetU64(0)); // move $a2, $sp
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u)); // lw $s0, -0x5954($v0)
        ctx->SetU64( 7, ctx->GetU64(29) | 4ul); // ori $a3, $sp, 0x4
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17)); // sdc2 $vf17, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18)); // sdc2 $vf18, 0x30($sp)
        ctx->SetU64(17, ctx->GetU64( 4) + ctx->GetU64(0)); // move $s1, $a0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31)); // sd $ra, 0x20($sp)
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // move $s2, $a1
        ctx->SetU64( 4, ctx->GetU64(16) + ctx->GetU64(0)); // move $a0, $s0
        ctx->SetU64(31, 2432552ul /* 0x251e28 */); // lui $ra, 0x25
        ctx->SetS32( 5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192u)); // lw $a1, 0xc0($s0)
        sub_00251EB8(ctx, ram); // jalr $fp
        ctx->SetS32( 5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $a1, ($s1)
        ctx->SetU64( 6, ctx->GetU64(29) | 8ul); // ori $a2, $sp, 0x8
        ctx->SetU64( 7, ctx->GetU64(29) | 12ul); // ori $a3, $sp, 0xc
        ctx->SetU64(31, 2432572ul /* 0x251e3c */); // lui $ra, 0x25
        ctx->SetU64( 4, ctx->GetU64(16) + ctx->GetU64(0)); // move $a0, $s0
        sub_00251EB8(ctx, ram); // jalr $fp
        ctx->SetS32( 5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))); // lw $a1, ($s2)
        ctx->SetU64( 4, ctx->GetU64(16) + ctx->GetU64(0)); // move $a0, $s0
        ctx->SetS32( 6, ctx->GetS32(29) + 16); // addiu $a2, $sp, 0x10
        ctx->SetU64(31, 2432592ul /* 0x251e50 */); // lui $ra, 0x25
        ctx->SetS32( 7, ctx->GetS32(29) + 20); // addiu $a3, $sp, 0x14
        sub_00251EB8(ctx, ram); // jalr $fp
        ctx->SetS32( 6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $a2, ($sp)
        ctx->SetS32( 7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)); // lw $a3, 0x4($sp)
        ctx->SetS32( 3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)); // lw $v1, 0x8($sp)
        ctx->SetS32( 5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u)); // lw $a1, 0xc($sp)
        ctx->SetS32( 2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)); // lw $v0, 0x10($sp)
        ctx->SetS32( 3, ctx->GetS32(3) - ctx->GetS32(6)); // subu $v1, $v1, $a2
        ctx->SetS32( 4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)); // lw $a0, 0x14($sp)
        ctx->SetS32( 5, ctx->GetS32(5) - ctx->GetS32(7)); // subu $a1, $a1, $a3
        ctx->SetS32( 2, ctx->GetS32(2) - ctx->GetS32(6)); // subu $v0, $v0, $a2
        long __prod__b = (long)ctx->GetS32(3) * (long)ctx->GetS32(3); // mult $v1, $v1, $v1
        ctx->LO = (ulong)(int)__prod__b;
        ctx->HI = (ulong)(int)(__prod__b >> 32);
        ctx->SetS32( 3, (int)__prod__b);
        ctx->SetS32( 4, ctx->GetS32(4) - ctx->GetS32(7)); // subu $a0, $a0, $a3
        long __prod__c = (long)ctx->GetS32(5) * (long)ctx->GetS32(5); // mult $a1, $a1, $a1
        ctx->LO = (ulong)(int)__prod__c;
        ctx->HI = (ulong)(int)(__prod__c >> 32);
        ctx->SetS32( 5, (int)__prod__c);
        long __prod__d = (long)ctx->GetS32(2) * (long)ctx->GetS32(2); // mult $v0, $v0, $v0
        ctx->LO = (ulong)(int)__prod__d;
        ctx->HI = (ulong)(int)(__prod__d >> 32);
        ctx->SetS32( 2, (int)__prod__d);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)); // lqc2 $vf16, 0x50($sp)
        long __prod__e = (long)ctx->GetS32(4) * (long)ctx->GetS32(4); // mult $a0, $a0, $a0
        ctx->LO = (ulong)(int)__prod__e;
        ctx->HI = (ulong)(int)(__prod__e >> 32);
        ctx->SetS32( 4, (int)__prod__e);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lqc2 $vf17, 0x40($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lqc2 $vf18, 0x30($sp)
        ctx->SetS32( 3, ctx->GetS32(3) + ctx->GetS32(5)); // addu $v1, $v1, $a1
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u)); // ld $ra, 0x20($sp)
        ctx->SetS32( 2, ctx->GetS32(2) + ctx->GetS32(4)); // addu $v0, $v0, $a0
        ctx->SetU64( 2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0)); // slt $v0, $v1, $v0
        ctx->SetS32(29, ctx->GetS32(29) + 96); // addiu $sp, $sp, 0x60
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    [SkipLocalsInit]
    public static unsafe void sub_00251EB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2432688u, ctx, ram)) return;
        ctx->SetS32( 2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 4) + 192u)); // lw $v0, 0xc0($a0)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    [SkipLocalsInit]
    public static unsafe void sub_00251EB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2432696u, ctx, ram)) return;
        ctx->SetS32( 2, ctx->GetS32(5) + -1); // addiu $v0, $a1, -0x1
        ctx->SetU64( 2, (ulong)(ctx->GetU64(2) < 9ul ? 1 : 0)); // sltiu $v0, $v0, 0x9
        bool __cond__b = (!(ctx->GetU64(2) == ctx->GetU64(0))); // bne $v0, $zero, $L00251ed4
        ctx->SetS32( 2, 5308416 /* 0x00510000 */); // lui $v0, 0x51
        if (!__cond__b) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(0)); // sw $zero, ($a3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(0)); // sw $zero, ($a2)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
            return;
        }
        // L00251ed4:
        ctx->SetS32( 4, (int)ctx->GetU32(5) << 3); // sll $a0, $a1, 3
        ctx->SetS32( 2, ctx->GetS32(2) + 2056); // addiu $v0, $v0, 0x808
        ctx->SetS32( 5, ctx->GetS32(4) + ctx->GetS32(2)); // addu $a1, $a0, $v0
        ctx->SetS32( 3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 5))); // lw $v1, ($a1)
        ctx->SetS32( 2, ctx->GetS32(2) + ctx->GetS32(4)); // addu $v0, $v0, $a0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3)); // sw $v1, ($a2)
        ctx->SetS32( 4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 2) + 4u)); // lw $a0, 0x4($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(4)); // sw $a0, ($a3)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    [SkipLocalsInit]
    public static unsafe void sub_00251EF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2432760u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16); // addiu $sp, $sp, -0x10
        bool __cond__b = (ctx->GetS64(5) > 0L); 
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $ra, 0x0($sp)
        bool __call__ = true;
        if (!__cond__b) {
            ctx->SetS32( 4, ctx->GetS32(4) + 332); // addiu $a0, $a0, 0x14c
        } else {
            ctx->SetU64( 2, (ulong)(ctx->GetS64(5) < 2L ? 1 : 0)); // slti $v0, $a1, 0x2
            bool __cond__b00251f2c = (!(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32( 4, ctx->GetS32(4) + 336); // addiu $a0, $a0, 0x150
            if (!__cond__b00251f2c) {
                ctx->SetU64( 2, ctx->GetU64(0) + ctx->GetU64(0)); // move $v0, $zero
                __call__ = false;
            } else {
                ctx->SetS32( 5, ctx->GetS32(5) + -1); // addiu $a1, $a1, -0x1
            }
        }
        if (__call__) {
            ctx->SetU64(31, 2432812ul /* 0x251f2c */); // lui $ra, 0x25
            sub_001249A0(ctx, ram); // jalr $fp
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $ra, 0x0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $sp, $sp, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    [SkipLocalsInit]
    public static unsafe void sub_00251F38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2432824u, ctx, ram)) return;
        bool __cond__b = (ctx->GetS64(5) > 0L); 
        ctx->SetU64( 2, (ulong)(ctx->GetS64(5) < 2L ? 1 : 0)); // slti $v0, $a1, 0x2
        bool __set__;
        if (!__cond__b) {
            bool __cond__b00251f4c = (ctx->GetU64(6) == ctx->GetU64(0));
            ctx->SetS32( 2, 1); // li $v0, 0x1 (1)
            __set__ = !__cond__b00251f4c;
        } else {
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
                return;
            }
            bool __cond__b00251f7c = (!(ctx->GetU64(6) == ctx->GetU64(0)));
            ctx->SetS32( 5, ctx->GetS32(5) + -1); // addiu $a1, $a1, -0x1
            if (!__cond__b00251f7c) {
                ctx->SetS32( 2, 1); // li $v0, 0x1 (1)
            }
            __set__ = __cond__b00251f7c;
        }
        if (__set__) {
            ctx->SetS32( 3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 4) + 332u)); // lw $v1, 0x14c($a0)
            ctx->SetS32( 2, 1); // li $v0, 0x1 (1)
            ctx->SetS32( 2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(5) & 31)); // sllv $v0, $v0, $a1
            ctx->SetU64( 3, ctx->GetU64(3) | ctx->GetU64(2)); // or $v1, $v1, $v0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 332u, ctx->GetU32(3)); // sw $v1, 0x14c($a0)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
            return;
        }
        ctx->SetS32( 3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32( 4) + 332u)); // lw $v1, 0x14c($a0)
        ctx->SetS32( 2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(5) & 31)); // sllv $v0, $v0, $a1
        ctx->SetU64( 2, ~(ctx->GetU64(0) | ctx->GetU64(2))); // nor $v0, $zero, $v0
        ctx->SetU64( 3, ctx->GetU64(3) & ctx->GetU64(2)); // and $v1, $v1, $v0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 332u, ctx->GetU32(3)); // sw $v1, 0x14c($a0)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    [SkipLocalsInit]
    public static unsafe void sub_00251F90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2432912u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); // addiu $sp, $sp, -0x20
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16)); // sdc2 $vf16, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $ra, 0x0($sp)
        ctx->SetU64(31, 2432932ul /* 0x251fa4 */); // lui $ra, 0x25
        ctx->SetU64(16, ctx->GetU64( 4) + ctx->GetU64(0)); // move $s0, $a0
        sub_003BD250(ctx, ram); // jalr $fp
        ctx->SetU64( 5, ctx->GetU64(16) + ctx->GetU64(0)); // move $a1, $s0
        ctx->SetU64( 4, ctx->GetU64( 2) + ctx->GetU64(0)); // move $a0, $v0
        ctx->SetU64(31, 2432948ul /* 0x251fb4 */); // lui $ra, 0x25
        ctx->SetU64( 6, ctx->GetU64(0) + ctx->GetU64(0)); // move $a2, $zero
        sub_003BFB58(ctx, ram); // jalr $fp
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lqc2 $vf16, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $ra, 0x0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu $sp, $sp, 0x20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    [SkipLocalsInit]
    public static unsafe void sub_00251FC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2432968u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); // addiu $sp, $sp, -0x20
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16)); // sdc2 $vf16, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $ra, 0x0($sp)
        ctx->SetU64(31, 2432988ul /* 0x251fdc */); // lui $ra, 0x25
        ctx->SetU64(16, ctx->GetU64( 4) + ctx->GetU64(0)); // move $s0, $a0
        sub_003BD250(ctx, ram); // jalr $fp
        ctx->SetU64( 5, ctx->GetU64(16) + ctx->GetU64(0)); // move $a1, $s0
        ctx->SetU64(31, 2433000ul /* 0x251fe8 */); // lui $ra, 0x25
        ctx->SetU64( 4, ctx->GetU64( 2) + ctx->GetU64(0)); // move $a0, $v0
        sub_003BFF60(ctx, ram); // jalr $fp
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lqc2 $vf16, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $ra, 0x0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu $sp, $sp, 0x20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }
}
