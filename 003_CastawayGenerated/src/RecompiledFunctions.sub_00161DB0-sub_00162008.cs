using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    // sub_00161DB0 @ 0x161db0
    public static void sub_00161DB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x161DB0u, ctx, ram)) return;
        // function prologue
        ctx->SetS32(29, ctx->GetS32(29) + -80);  // addiu $sp, $sp, -0x50
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));  // sq $s0, 0x30($sp)
        ctx->SetS32(16, 5308416);  // lui $s0, 0x51
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));  // sq $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));  // sq $s2, 0x10($sp)
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));  // move $s1, $a1
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFA6A0u));  // lw $a0, -0x5960($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(21));  // swc1 $f21, 0x48($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(20));  // swc1 $f20, 0x40($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $ra, 0x0($sp)
        ctx->SetU64(31, 1449440UL);  // jal 0x1e4380
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));  // move $s2, $a2
        sub_001E4380(ctx, ram);
        ctx->SetS32(1, 1065353216);  // li $at, 1065353216
        ctx->SetFpuBits(20, ctx->GetU32(1));  // mtc1 $at, $f20
        ctx->SetFpuBits(0, ctx->GetU32(2));  // mtc1 $v0, $f0
        Unsafe.As<FpuRegFile, float>(ref ctx->F) = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));  // cvt.s.w $f0, $f0
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFA6A0u));  // lw $a0, -0x5960($s0)
        ctx->SetU64(31, 1449472UL);  // jal 0x1e4378
        Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 21) = Ps2Float.Sub(Unsafe.As<FpuRegFile, float>(ref ctx->F), Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 20));  // sub.s $f21, $f0, $f20
        sub_001E4378(ctx, ram);
        ctx->SetFpuBits(0, ctx->GetU32(2));  // mtc1 $v0, $f0
        Unsafe.As<FpuRegFile, float>(ref ctx->F) = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));  // cvt.s.w $f0, $f0
        bool cond_43 = (bool)(ctx->GetU64(18) == ctx->GetU64(0));  // beq $s2, $zero
        Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 5) = Ps2Float.Sub(Unsafe.As<FpuRegFile, float>(ref ctx->F), Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 20));  // sub.s $f5, $f0, $f20
        if (!cond_43)
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));  // lwc1 $f1, 0x0($s2)
        }
        else
        {
            ctx->SetS32(2, 4784128);  // lui $v0, 0x49
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) /* $v0 */ + 0x2078u));  // lwc1 $f1, 0x2078($v0)
        }
        Unsafe.As<FpuRegFile, float>(ref ctx->F) = Ps2Float.Mul(Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 1), Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 21));  // mul.s $f0, $f1, $f21
        ctx->SetS32(1, 1065353216);  // li $at, 1065353216
        ctx->SetFpuBits(2, ctx->GetU32(1));  // mtc1 $at, $f2
        Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 1) = Ps2Float.Mul(Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 1), Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 5));  // mul.s $f1, $f1, $f5
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lwc1 $f3, 0x0($s1)
        Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 4) = Ps2Float.Sub(Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 21), Unsafe.As<FpuRegFile, float>(ref ctx->F));  // sub.s $f4, $f21, $f0
        Unsafe.As<FpuRegFile, float>(ref ctx->F) = Ps2Float.Add(Unsafe.As<FpuRegFile, float>(ref ctx->F), Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 2));  // add.s $f0, $f0, $f2
        Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 6) = Ps2Float.Add(Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 1), Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 2));  // add.s $f6, $f1, $f2
        ctx->Cop1Condition = Ps2Float.CompareLe(Unsafe.As<FpuRegFile, float>(ref ctx->F), Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 3));  // c.le.s $f0, $f3
        bool cond_67 = (bool)(!ctx->Cop1Condition);  // bc1f
        Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 1) = Ps2Float.Sub(Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 5), Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 1));  // sub.s $f1, $f5, $f1
        if (!cond_67)
        {
            ctx->Cop1Condition = Ps2Float.CompareLe(Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 3), Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 4));  // c.le.s $f3, $f4
            bool cond_75 = (bool)(!ctx->Cop1Condition);  // bc1f
            ctx->SetFpuBits(0, ctx->GetFpuBits(4));  // mov.s $f0, $f4
            if (!cond_75)
            {
                ctx->SetFpuBits(0, ctx->GetFpuBits(3));  // mov.s $f0, $f3
            }
        }
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u));  // lwc1 $f2, 0x4($s1)
        ctx->SetS32(2, ctx->GetS32(17) + 4);  // addiu $v0, $s1, 0x4
        ctx->Cop1Condition = Ps2Float.CompareLe(Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 6), Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 2));  // c.le.s $f6, $f2
        bool cond_89 = (bool)(!ctx->Cop1Condition);  // bc1f
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(0));  // swc1 $f0, 0x0($s1)
        if (!cond_89)
        {
            ctx->Cop1Condition = Ps2Float.CompareLe(Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 2), Unsafe.Add(ref Unsafe.As<FpuRegFile, float>(ref ctx->F), 1));  // c.le.s $f2, $f1
            bool cond_97 = (bool)(!ctx->Cop1Condition);  // bc1f
            ctx->SetFpuBits(0, ctx->GetFpuBits(1));  // mov.s $f0, $f1
            if (!cond_97)
            {
                ctx->SetFpuBits(0, ctx->GetFpuBits(2));  // mov.s $f0, $f2
            }
        }
        else
        {
            ctx->SetFpuBits(0, ctx->GetFpuBits(6));  // mov.s $f0, $f6
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));  // lq $s0, 0x30($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // lq $s1, 0x20($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq $s2, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld $ra, 0x0($sp)
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));  // lwc1 $f21, 0x48($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));  // lwc1 $f20, 0x40($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));  // swc1 $f0, 0x0($v0)
        ctx->SetS32(29, ctx->GetS32(29) + 80);  // addiu $sp, $sp, 0x50
        { RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return; }  // jr $ra
    }
    // sub_00161EC0 @ 0x161ec0
    public static void sub_00161EC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x161EC0u, ctx, ram)) return;
        // function prologue
        ctx->SetS32(29, ctx->GetS32(29) + -112);  // addiu $sp, $sp, -0x70
        ctx->SetS32(7, 1);  // li $a3, 1
        ctx->SetS32(3, 64);  // li $v1, 64
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));  // sq $s0, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));  // sq $s1, 0x50($sp)
        ctx->SetS32(2, 3);  // li $v0, 3
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));  // sq $s2, 0x40($sp)
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));  // move $s1, $a1
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));  // sd $ra, 0x30($sp)
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));  // move $s2, $a2
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));  // sw $v1, 0x0($sp)
        ctx->SetS32(16, 4849664);  // lui $s0, 0x4a
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(7));  // sw $a3, 0x1c($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));  // sw $v0, 0x8($sp)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 0xCu));  // lhu $v0, 0xc($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));  // sw $v1, 0x4($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(7));  // sw $a3, 0x18($sp)
        ctx->SetU64(2, ctx->GetU64(2) ^ 16UL);  // xori $v0, $v0, 0x10
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0));  // sw $zero, 0x28($sp)
        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);  // sltu $v0, $zero, $v0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));  // sw $zero, 0x24($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));  // sw $zero, 0x20($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 0x27);  // ldl $v1, 0x27($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0x20);  // ldr $v1, 0x20($sp)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));  // lw $a1, 0x28($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 0x13);  // sdl $v1, 0x13($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0xC);  // sdr $v1, 0xc($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(5));  // sw $a1, 0x14($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0));  // sw $zero, 0x28($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));  // sw $zero, 0x24($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));  // sw $zero, 0x20($sp)
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 8));  // lhu $v1, 0x8($a0)
        ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 0xAu));  // lhu $a1, 0xa($a0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 0x27);  // ldl $t0, 0x27($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 0x20);  // ldr $t0, 0x20($sp)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));  // lw $a0, 0x28($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 0x13);  // sdl $t0, 0x13($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 0xC);  // sdr $t0, 0xc($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(4));  // sw $a0, 0x14($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(5));  // sw $a1, 0x4($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));  // sw $v1, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(2));  // sw $v0, 0x18($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(0));  // sw $zero, 0x1c($sp)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x728u));  // lw $a1, 0x728($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lw $v0, 0x0($a1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) /* $v0 */ + 0x40));  // lh $a0, 0x40($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) /* $v0 */ + 0x44));  // lw $v1, 0x44($v0)
        uint t_100;
        { var t = ctx->GetU32(3); t_100 = (uint)(t); }  // move $t9, $v1
        ctx->SetU64(31, 1449860UL);  // jalr $t9
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));  // addu $a0, $a1, $a0
        RuntimeDispatcher.CallIndirect(t_100, ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x728u));  // lw $a1, 0x728($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lw $v0, 0x0($a1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) /* $v0 */ + 0x198));  // lh $a0, 0x198($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) /* $v0 */ + 0x19C));  // lw $v1, 0x19c($v0)
        uint t_101;
        { var t = ctx->GetU32(3); t_101 = (uint)(t); }  // move $t9, $v1
        ctx->SetU64(31, 1449884UL);  // jalr $t9
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));  // addu $a0, $a1, $a0
        RuntimeDispatcher.CallIndirect(t_101, ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x728u));  // lw $a2, 0x728($s0)
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));  // move $a1, $sp
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));  // lw $v1, 0x0($a2)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) /* $v1 */ + 0xE0));  // lh $a0, 0xe0($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) /* $v1 */ + 0xE4));  // lw $v0, 0xe4($v1)
        uint t_102;
        { var t = ctx->GetU32(2); t_102 = (uint)(t); }  // move $t9, $v0
        ctx->SetU64(31, 1449912UL);  // jalr $t9
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));  // addu $a0, $a2, $a0
        RuntimeDispatcher.CallIndirect(t_102, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x9Cu));  // lw $v1, 0x9c($s1)
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));  // move $a1, $v0
        ctx->SetS32(6, 5);  // li $a2, 5
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) /* $v1 */ + 0x30));  // lh $a0, 0x30($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) /* $v1 */ + 0x34));  // lw $v0, 0x34($v1)
        uint t_103;
        { var t = ctx->GetU32(2); t_103 = (uint)(t); }  // move $t9, $v0
        ctx->SetU64(31, 1449940UL);  // jalr $t9
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));  // addu $a0, $s1, $a0
        RuntimeDispatcher.CallIndirect(t_103, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x9Cu));  // lw $v1, 0x9c($s1)
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));  // move $a1, $s2
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) /* $v1 */ + 0x10));  // lh $a0, 0x10($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) /* $v1 */ + 0x14));  // lw $v0, 0x14($v1)
        uint t_104;
        { var t = ctx->GetU32(2); t_104 = (uint)(t); }  // move $t9, $v0
        ctx->SetU64(31, 1449964UL);  // jalr $t9
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));  // addu $a0, $s1, $a0
        RuntimeDispatcher.CallIndirect(t_104, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));  // lq $s0, 0x60($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));  // lq $s1, 0x50($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));  // lq $s2, 0x40($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));  // ld $ra, 0x30($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 112);  // addiu $sp, $sp, 0x70
        { RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return; }  // jr $ra
    }
    // sub_00162008 @ 0x162008
    public static void sub_00162008(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x162008u, ctx, ram)) return; // @0x162008
        ctx->SetS32(29, ctx->GetS32(29) + 704); // addiu $sp, $sp, 0x2c0
        sub_00162010(ctx, ram); // j 0x162010
    }
}
