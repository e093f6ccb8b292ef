using Castaway.Core;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // sub_003D3F20 @ 003D3F20
    // Frame size: 32 bytes.
    public static void sub_003D3F20(CpuContext* ctx, byte* ram)
    {
        // Runtime guard.
        if (RuntimeDispatcher.CheckEntry(4013856u, ctx, ram)) return;

        bool branch;

        // Inputs: $a0 is the state, $a1 a stream object whose first word points to a buffer of
        // 32-bit words, and $a2 the bit position of the header. Bit pos lives in word pos >> 5 at
        // bit pos & 31, counted from the low end of the word.
        ctx->SetU64(11, ctx->GetU64(6) + ctx->GetU64(0)); // daddu $t3, $a2, $zero
        ctx->SetS32(29, ctx->GetS32(29) + -32); // addiu $sp, $sp, -0x20
        ctx->SetU64(7, ctx->GetU64(11) + ctx->GetU64(0)); // daddu $a3, $t3, $zero
        // $s0 and $ra are saved because the loop uses $s0 as the constant 32 and the call below
        // overwrites $ra.
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16)); // sq $s0, 0x10($sp)
        Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31)); // sd $ra, 0x0($sp)
        ctx->SetU64(9, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $t1, $a0, $zero
        ctx->SetS32(2, ctx->GetS32(7) + 19); // addiu $v0, $a3, 0x13
        ctx->SetS32(8, ctx->GetS32(7) >> 5); // sra $t0, $a3, 5
        ctx->SetU64(10, ctx->GetU64(7) & 31ul); // andi $t2, $a3, 0x1F
        ctx->SetS32(3, ctx->GetS32(7) + 20); // addiu $v1, $a3, 0x14
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 5); // srl $v0, $v0, 5
        // The stream pointer goes to +0 first because every later read reloads the word buffer
        // through it.
        Write32(ctx, ram, (ctx->GetU32(9) + 0u), ctx->GetU32(5)); // sw $a1, 0x0($t1)
        // The 20-bit field fits one word when bits pos and pos+19 have the same index pos >> 5;
        // otherwise it is joined from two consecutive words.
        branch = ctx->GetU64(8) != ctx->GetU64(2); // bne $t0, $v0
        Write8(ctx, ram, (ctx->GetU32(9) + 61u), (byte)ctx->GetU32(0)); // sb $zero, 0x3D($t1)
        if (!branch) {
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5))); // lw $v0, 0x0($a1)
        ctx->SetS32(3, (int)ctx->GetU32(8) << 2); // sll $v1, $t0, 2
        ctx->SetS32(4, 983040); // lui $a0, 0xF
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu $v1, $v1, $v0
        ctx->SetU64(4, ctx->GetU64(4) | 65535ul); // ori $a0, $a0, 0xFFFF
        ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 0u))); // lw $v0, 0x0($v1)
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> ((int)ctx->GetU32(10) & 31)); // srlv $v0, $v0, $t2
        ctx->SetU64(3, ctx->GetU64(2) & (ctx->GetU64(4))); // and $v1, $v0, $a0
        } else {
        ctx->SetS32(6, (int)Read32(ctx, ram, (ctx->GetU32(5) + 0u))); // lw $a2, 0x0($a1)
        ctx->SetS32(4, (int)ctx->GetU32(2) << 2); // sll $a0, $v0, 2
        ctx->SetU64(3, ctx->GetU64(3) & 31ul); // andi $v1, $v1, 0x1F
        ctx->SetS32(2, 1); // addiu $v0, $zero, 1
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6)); // addu $a0, $a0, $a2
        ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(3) & 31)); // sllv $v0, $v0, $v1
        ctx->SetS32(5, (int)ctx->GetU32(8) << 2); // sll $a1, $t0, 2
        ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(4) + 0u))); // lw $v1, 0x0($a0)
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6)); // addu $a1, $a1, $a2
        ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu $v0, $v0, -1
        ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(5) + 0u))); // lw $a0, 0x0($a1)
        // Two-word join: the low part is word k shifted right by pos & 31, and the high part is
        // word k+1 masked to (pos+20) & 31 bits and shifted left by (-pos) & 31. For pos = 20 that
        // is 12 bits from word k, then word k+1 & 0xFF shifted left by 12.
        ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(10)); // subu $a2, $zero, $t2
        ctx->SetU64(3, ctx->GetU64(3) & (ctx->GetU64(2))); // and $v1, $v1, $v0
        ctx->SetS32(3, (int)ctx->GetU32(3) << ((int)ctx->GetU32(6) & 31)); // sllv $v1, $v1, $a2
        ctx->SetS32(4, (int)ctx->GetU32(4) >>> ((int)ctx->GetU32(10) & 31)); // srlv $a0, $a0, $t2
        ctx->SetU64(3, ctx->GetU64(3) | (ctx->GetU64(4))); // or $v1, $v1, $a0
        }
        ctx->SetS32(2, ctx->GetS32(11) + 24); // addiu $v0, $t3, 0x18
        ctx->SetS32(7, ctx->GetS32(11) + 20); // addiu $a3, $t3, 0x14
        ctx->SetS32(4, (int)ctx->GetU32(2) >>> 5); // srl $a0, $v0, 5
        // Only the low 16 bits of the 20-bit field are kept here, and that halfword is read back
        // signed as the entry count.
        Write16(ctx, ram, (ctx->GetU32(9) + 54u), (ushort)ctx->GetU32(3)); // sh $v1, 0x36($t1)
        ctx->SetU64(8, ctx->GetU64(7) & 31ul); // andi $t0, $a3, 0x1F
        ctx->SetS32(5, ctx->GetS32(7) >> 5); // sra $a1, $a3, 5
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(9))); // lw $v0, 0x0($t1)
        branch = ctx->GetU64(5) != ctx->GetU64(4); // bne $a1, $a0
        ctx->SetS32(3, ctx->GetS32(11) + 25); // addiu $v1, $t3, 0x19
        if (!branch) {
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2))); // lw $v0, 0x0($v0)
        ctx->SetS32(3, (int)ctx->GetU32(5) << 2); // sll $v1, $a1, 2
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu $v1, $v1, $v0
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3))); // lw $a0, 0x0($v1)
        ctx->SetS32(4, (int)ctx->GetU32(4) >>> ((int)ctx->GetU32(8) & 31)); // srlv $a0, $a0, $t0
        ctx->SetU64(2, ctx->GetU64(4) & 31ul); // andi $v0, $a0, 0x1F
        } else {
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(2))); // lw $a2, 0x0($v0)
        ctx->SetU64(3, ctx->GetU64(3) & 31ul); // andi $v1, $v1, 0x1F
        ctx->SetS32(4, (int)ctx->GetU32(4) << 2); // sll $a0, $a0, 2
        ctx->SetS32(2, 1); // addiu $v0, $zero, 1
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6)); // addu $a0, $a0, $a2
        ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(3) & 31)); // sllv $v0, $v0, $v1
        ctx->SetS32(5, (int)ctx->GetU32(5) << 2); // sll $a1, $a1, 2
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4))); // lw $v1, 0x0($a0)
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6)); // addu $a1, $a1, $a2
        ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu $v0, $v0, -1
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(5))); // lw $a0, 0x0($a1)
        ctx->SetU64(3, ctx->GetU64(3) & (ctx->GetU64(2))); // and $v1, $v1, $v0
        ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(8)); // subu $a2, $zero, $t0
        ctx->SetS32(3, (int)ctx->GetU32(3) << ((int)ctx->GetU32(6) & 31)); // sllv $v1, $v1, $a2
        ctx->SetS32(4, (int)ctx->GetU32(4) >>> ((int)ctx->GetU32(8) & 31)); // srlv $a0, $a0, $t0
        ctx->SetU64(2, ctx->GetU64(3) | (ctx->GetU64(4))); // or $v0, $v1, $a0
        }
        // The 5-bit fields at header bits +20 and +25 go to +0x3A and +0x3C, and the one at +30
        // goes to +0x3B.
        ctx->SetS32(7, ctx->GetS32(7) + 5); // addiu $a3, $a3, 5
        Write8(ctx, ram, (ctx->GetU32(9) + 58u), (byte)ctx->GetU32(2)); // sb $v0, 0x3A($t1)
        ctx->SetS32(2, ctx->GetS32(7) + 4); // addiu $v0, $a3, 4
        ctx->SetU64(8, ctx->GetU64(7) & 31ul); // andi $t0, $a3, 0x1F
        ctx->SetS32(4, (int)ctx->GetU32(2) >>> 5); // srl $a0, $v0, 5
        ctx->SetS32(3, ctx->GetS32(7) + 5); // addiu $v1, $a3, 5
        ctx->SetS32(5, ctx->GetS32(7) >> 5); // sra $a1, $a3, 5
        branch = ctx->GetU64(5) != ctx->GetU64(4); // bne $a1, $a0
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(9))); // lw $v0, 0x0($t1)
        if (!branch) {
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2))); // lw $v0, 0x0($v0)
        ctx->SetS32(3, (int)ctx->GetU32(5) << 2); // sll $v1, $a1, 2
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu $v1, $v1, $v0
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3))); // lw $a0, 0x0($v1)
        ctx->SetS32(4, (int)ctx->GetU32(4) >>> ((int)ctx->GetU32(8) & 31)); // srlv $a0, $a0, $t0
        ctx->SetU64(3, ctx->GetU64(4) & 31ul); // andi $v1, $a0, 0x1F
        } else {
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(2))); // lw $a2, 0x0($v0)
        ctx->SetU64(3, ctx->GetU64(3) & 31ul); // andi $v1, $v1, 0x1F
        ctx->SetS32(4, (int)ctx->GetU32(4) << 2); // sll $a0, $a0, 2
        ctx->SetS32(2, 1); // addiu $v0, $zero, 1
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6)); // addu $a0, $a0, $a2
        ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(3) & 31)); // sllv $v0, $v0, $v1
        ctx->SetS32(5, (int)ctx->GetU32(5) << 2); // sll $a1, $a1, 2
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4))); // lw $v1, 0x0($a0)
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6)); // addu $a1, $a1, $a2
        ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu $v0, $v0, -1
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(5))); // lw $a0, 0x0($a1)
        ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(8)); // subu $a2, $zero, $t0
        ctx->SetU64(3, ctx->GetU64(3) & (ctx->GetU64(2))); // and $v1, $v1, $v0
        ctx->SetS32(3, (int)ctx->GetU32(3) << ((int)ctx->GetU32(6) & 31)); // sllv $v1, $v1, $a2
        ctx->SetS32(4, (int)ctx->GetU32(4) >>> ((int)ctx->GetU32(8) & 31)); // srlv $a0, $a0, $t0
        ctx->SetU64(3, ctx->GetU64(3) | (ctx->GetU64(4))); // or $v1, $v1, $a0
        }
        ctx->SetS32(2, (int)ctx->GetU32(3) << 24); // sll $v0, $v1, 24
        Write8(ctx, ram, (ctx->GetU32(9) + 60u), (byte)ctx->GetU32(3)); // sb $v1, 0x3C($t1)
        ctx->SetS32(2, ctx->GetS32(2) >> 24); // sra $v0, $v0, 24
        branch = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero
        ctx->SetS32(7, ctx->GetS32(7) + 5); // addiu $a3, $a3, 5
        if (!branch) {
        ctx->SetS32(3, ctx->GetS32(2) + -1); // addiu $v1, $v0, -1
        ctx->SetS32(1, 1065353216); // lui $at, 0x3F80
        ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 $at, $f0
        ctx->SetS32(2, 1); // addiu $v0, $zero, 1
        ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(3) & 31)); // sllv $v0, $v0, $v1
        ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu $v0, $v0, -1
        ctx->SetFpuBits(1, ctx->GetU32(2)); // mtc1 $v0, $f1
        ctx->F[1] = CvtSW((int)ctx->GetFpuBits(1)); // cvt.s.w $f1, $f1
        // With n from +0x3C, +0x14 receives 1 / (2^(n-1) - 1); n = 8 gives 1/127. When n is zero
        // the division is skipped and all-zero bits (+0.0f) are stored instead.
        ctx->F[0] = Div(ctx->F[0], ctx->F[1]); // div.s $f0, $f0, $f1
        Write32(ctx, ram, (ctx->GetU32(9) + 20u), ctx->GetFpuBits(0)); // swc1 $f0, 0x14($t1)
        } else {
        Write32(ctx, ram, (ctx->GetU32(9) + 20u), ctx->GetU32(0)); // sw $zero, 0x14($t1)
        }
        ctx->SetS32(2, ctx->GetS32(7) + 4); // addiu $v0, $a3, 4
        // $t2 holds header bit +35, the start of the first 32-bit field, and $a3 moves there once
        // +0x3B is written.
        ctx->SetS32(10, ctx->GetS32(7) + 5); // addiu $t2, $a3, 5
        ctx->SetS32(4, (int)ctx->GetU32(2) >>> 5); // srl $a0, $v0, 5
        ctx->SetU64(8, ctx->GetU64(7) & 31ul); // andi $t0, $a3, 0x1F
        ctx->SetS32(3, ctx->GetS32(7) >> 5); // sra $v1, $a3, 5
        branch = ctx->GetU64(3) != ctx->GetU64(4); // bne $v1, $a0
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(9))); // lw $v0, 0x0($t1)
        if (!branch) {
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2))); // lw $v0, 0x0($v0)
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2); // sll $v1, $v1, 2
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu $v1, $v1, $v0
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3))); // lw $a0, 0x0($v1)
        ctx->SetS32(4, (int)ctx->GetU32(4) >>> ((int)ctx->GetU32(8) & 31)); // srlv $a0, $a0, $t0
        ctx->SetU64(3, ctx->GetU64(4) & 31ul); // andi $v1, $a0, 0x1F
        } else {
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(2))); // lw $a2, 0x0($v0)
        ctx->SetS32(5, (int)ctx->GetU32(3) << 2); // sll $a1, $v1, 2
        ctx->SetU64(3, ctx->GetU64(10) & 31ul); // andi $v1, $t2, 0x1F
        ctx->SetS32(4, (int)ctx->GetU32(4) << 2); // sll $a0, $a0, 2
        ctx->SetS32(2, 1); // addiu $v0, $zero, 1
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6)); // addu $a0, $a0, $a2
        ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(3) & 31)); // sllv $v0, $v0, $v1
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6)); // addu $a1, $a1, $a2
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4))); // lw $v1, 0x0($a0)
        ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu $v0, $v0, -1
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(5))); // lw $a0, 0x0($a1)
        ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(8)); // subu $a2, $zero, $t0
        ctx->SetU64(3, ctx->GetU64(3) & (ctx->GetU64(2))); // and $v1, $v1, $v0
        ctx->SetS32(3, (int)ctx->GetU32(3) << ((int)ctx->GetU32(6) & 31)); // sllv $v1, $v1, $a2
        ctx->SetS32(4, (int)ctx->GetU32(4) >>> ((int)ctx->GetU32(8) & 31)); // srlv $a0, $a0, $t0
        ctx->SetU64(3, ctx->GetU64(3) | (ctx->GetU64(4))); // or $v1, $v1, $a0
        }
        ctx->SetS32(2, (int)ctx->GetU32(3) << 24); // sll $v0, $v1, 24
        Write8(ctx, ram, (ctx->GetU32(9) + 59u), (byte)ctx->GetU32(3)); // sb $v1, 0x3B($t1)
        // A zero width at +0x3B is rewritten as 32, so the scale test and the per-entry stride
        // below both see 32.
        branch = ctx->GetU64(2) != ctx->GetU64(0); // bne $v0, $zero
        ctx->SetU64(7, ctx->GetU64(10) + ctx->GetU64(0)); // daddu $a3, $t2, $zero
        if (!branch) {
        ctx->SetS32(2, 32); // addiu $v0, $zero, 0x20
        Write8(ctx, ram, (ctx->GetU32(9) + 59u), (byte)ctx->GetU32(2)); // sb $v0, 0x3B($t1)
        }
        ctx->SetS32(2, ctx->GetS32(7) + 31); // addiu $v0, $a3, 0x1F
        ctx->SetS32(5, ctx->GetS32(7) >> 5); // sra $a1, $a3, 5
        ctx->SetU64(8, ctx->GetU64(7) & 31ul); // andi $t0, $a3, 0x1F
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 5); // srl $v0, $v0, 5
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(9))); // lw $v1, 0x0($t1)
        branch = ctx->GetU64(5) != ctx->GetU64(2); // bne $a1, $v0
        // The 32-bit read at header bit +35 fits one word only when the position is a multiple of
        // 32, which is what the (pos + 31) >> 5 test checks.
        ctx->SetS32(7, ctx->GetS32(7) + 32); // addiu $a3, $a3, 0x20
        if (!branch) {
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(3))); // lw $v1, 0x0($v1)
        ctx->SetS32(2, (int)ctx->GetU32(5) << 2); // sll $v0, $a1, 2
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu $v0, $v0, $v1
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2))); // lw $v0, 0x0($v0)
        } else {
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(3))); // lw $a2, 0x0($v1)
        ctx->SetS32(4, (int)ctx->GetU32(2) << 2); // sll $a0, $v0, 2
        ctx->SetU64(3, ctx->GetU64(7) & 31ul); // andi $v1, $a3, 0x1F
        ctx->SetS32(2, 1); // addiu $v0, $zero, 1
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6)); // addu $a0, $a0, $a2
        ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(3) & 31)); // sllv $v0, $v0, $v1
        ctx->SetS32(5, (int)ctx->GetU32(5) << 2); // sll $a1, $a1, 2
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4))); // lw $v1, 0x0($a0)
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6)); // addu $a1, $a1, $a2
        ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu $v0, $v0, -1
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(5))); // lw $a0, 0x0($a1)
        ctx->SetU64(3, ctx->GetU64(3) & (ctx->GetU64(2))); // and $v1, $v1, $v0
        ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(8)); // subu $a2, $zero, $t0
        ctx->SetS32(3, (int)ctx->GetU32(3) << ((int)ctx->GetU32(6) & 31)); // sllv $v1, $v1, $a2
        ctx->SetS32(4, (int)ctx->GetU32(4) >>> ((int)ctx->GetU32(8) & 31)); // srlv $a0, $a0, $t0
        ctx->SetU64(2, ctx->GetU64(3) | (ctx->GetU64(4))); // or $v0, $v1, $a0
        }
        ctx->SetFpuBits(2, ctx->GetU32(2)); // mtc1 $v0, $f2
        // Width 32 is handled apart because sllv uses only the low five bits of the shift, so 1 <<
        // 32 would give 1 and a divisor of zero; the raw word is then stored unscaled.
        ctx->SetS32(3, (int)(sbyte)Read8(ctx, ram, ctx->GetU32(9) + 59u)); // lb $v1, 0x3B($t1)
        ctx->SetS32(2, 32); // addiu $v0, $zero, 0x20
        branch = ctx->GetU64(3) == ctx->GetU64(2); // beq $v1, $v0
        ctx->SetS32(2, 1); // addiu $v0, $zero, 1
        if (!branch) {
        ctx->SetS32(1, 1065353216); // lui $at, 0x3F80
        ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1 $at, $f1
        ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(3) & 31)); // sllv $v0, $v0, $v1
        ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu $v0, $v0, -1
        ctx->SetFpuBits(0, ctx->GetU32(2)); // mtc1 $v0, $f0
        ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0)); // cvt.s.w $f0, $f0
        ctx->F[1] = Div(ctx->F[1], ctx->F[0]); // div.s $f1, $f1, $f0
        // The 32-bit word read at header bit +35 is taken as a float and scaled by 1 / (2^w - 1),
        // with w from +0x3B; for w = 8 a stored 255.0 becomes 1.0.
        ctx->F[1] = Mul(ctx->F[1], ctx->F[2]); // mul.s $f1, $f1, $f2
        } else {
        ctx->SetFpuBits(1, ctx->GetFpuBits(2)); // mov.s $f1, $f2
        }
        ctx->SetS32(2, ctx->GetS32(10) + 63); // addiu $v0, $t2, 0x3F
        ctx->SetS32(7, ctx->GetS32(10) + 32); // addiu $a3, $t2, 0x20
        ctx->SetS32(4, (int)ctx->GetU32(2) >>> 5); // srl $a0, $v0, 5
        ctx->SetU64(8, ctx->GetU64(7) & 31ul); // andi $t0, $a3, 0x1F
        ctx->SetS32(2, ctx->GetS32(7) >> 5); // sra $v0, $a3, 5
        // A second 32-bit field follows at header bit +67 and is stored raw at +0x30.
        Write32(ctx, ram, (ctx->GetU32(9) + 44u), ctx->GetFpuBits(1)); // swc1 $f1, 0x2C($t1)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(9))); // lw $v1, 0x0($t1)
        branch = ctx->GetU64(2) != ctx->GetU64(4); // bne $v0, $a0
        ctx->SetS32(5, ctx->GetS32(10) + 64); // addiu $a1, $t2, 0x40
        if (!branch) {
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(3))); // lw $v1, 0x0($v1)
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2); // sll $v0, $v0, 2
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu $v0, $v0, $v1
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2))); // lw $v0, 0x0($v0)
        } else {
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(3))); // lw $a2, 0x0($v1)
        ctx->SetS32(4, (int)ctx->GetU32(4) << 2); // sll $a0, $a0, 2
        ctx->SetU64(3, ctx->GetU64(5) & 31ul); // andi $v1, $a1, 0x1F
        ctx->SetS32(5, (int)ctx->GetU32(2) << 2); // sll $a1, $v0, 2
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6)); // addu $a0, $a0, $a2
        ctx->SetS32(2, 1); // addiu $v0, $zero, 1
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6)); // addu $a1, $a1, $a2
        ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(3) & 31)); // sllv $v0, $v0, $v1
        ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(8)); // subu $a2, $zero, $t0
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4))); // lw $v1, 0x0($a0)
        ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu $v0, $v0, -1
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(5))); // lw $a0, 0x0($a1)
        ctx->SetU64(3, ctx->GetU64(3) & (ctx->GetU64(2))); // and $v1, $v1, $v0
        ctx->SetS32(3, (int)ctx->GetU32(3) << ((int)ctx->GetU32(6) & 31)); // sllv $v1, $v1, $a2
        ctx->SetS32(4, (int)ctx->GetU32(4) >>> ((int)ctx->GetU32(8) & 31)); // srlv $a0, $a0, $t0
        ctx->SetU64(2, ctx->GetU64(3) | (ctx->GetU64(4))); // or $v0, $v1, $a0
        }
        ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(9) + 58u)); // lbu $v1, 0x3A($t1)
        ctx->SetS32(7, ctx->GetS32(7) + 32); // addiu $a3, $a3, 0x20
        ctx->SetFpuBits(0, ctx->GetU32(2)); // mtc1 $v0, $f0
        ctx->SetZ32(4, (uint)Read8(ctx, ram, ctx->GetU32(9) + 60u)); // lbu $a0, 0x3C($t1)
        ctx->SetS32(5, (int)ctx->GetU32(3) << 24); // sll $a1, $v1, 24
        ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(9) + 59u)); // lbu $v0, 0x3B($t1)
        ctx->SetS32(3, ctx->GetS32(5) >> 24); // sra $v1, $a1, 24
        ctx->SetS32(4, (int)ctx->GetU32(4) << 24); // sll $a0, $a0, 24
        Write32(ctx, ram, (ctx->GetU32(9) + 48u), ctx->GetFpuBits(0)); // swc1 $f0, 0x30($t1)
        ctx->SetS32(4, ctx->GetS32(4) >> 24); // sra $a0, $a0, 24
        ctx->SetS32(2, (int)ctx->GetU32(2) << 24); // sll $v0, $v0, 24
        // Per-entry stride is the sum of the three sign-extended widths at +0x3A, +0x3C and +0x3B,
        // taken after the zero-to-32 rule. For example, 4 + 6 + 10 gives 20 bits.
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4)); // addu $v1, $v1, $a0
        ctx->SetS32(2, ctx->GetS32(2) >> 24); // sra $v0, $v0, 24
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu $v0, $v0, $v1
        // +4 receives the bit position just past the 99-bit header (20 + 5 + 5 + 5 + 32 + 32), so
        // a header at bit 0 leaves 99.
        Write32(ctx, ram, (ctx->GetU32(9) + 4u), ctx->GetU32(7)); // sw $a3, 0x4($t1)
        ctx->SetS32(3, (int)(short)Read16(ctx, ram, ctx->GetU32(9) + 54u)); // lh $v1, 0x36($t1)
        Write16(ctx, ram, (ctx->GetU32(9) + 56u), (ushort)ctx->GetU32(2)); // sh $v0, 0x38($t1)
        // The count is read signed, so zero or a value with bit 15 set skips the loop and leaves
        // the total at zero.
        branch = ctx->GetS64(3) <= 0L; // blez $v1
        // The total is cleared before the loop because each pass adds to it in memory.
        Write16(ctx, ram, (ctx->GetU32(9) + 52u), (ushort)ctx->GetU32(0)); // sh $zero, 0x34($t1)
        if (!branch) {
        ctx->SetS32(2, (int)ctx->GetU32(2) << 16); // sll $v0, $v0, 16
        // Only the first field of each entry is read, with its width from +0x3A. $t0, $t4 and $t2
        // track that field's start, last bit and end, and all three advance by the stride in $t6.
        ctx->SetS32(15, ctx->GetS32(5) >> 24); // sra $t7, $a1, 24
        ctx->SetS32(14, ctx->GetS32(2) >> 16); // sra $t6, $v0, 16
        ctx->SetS32(24, 1); // addiu $t8, $zero, 1
        ctx->SetS32(2, ctx->GetS32(15) + -1); // addiu $v0, $t7, -1
        ctx->SetS32(13, (int)Read32(ctx, ram, ctx->GetU32(9))); // lw $t5, 0x0($t1)
        ctx->SetS32(25, (int)ctx->GetU32(24) << ((int)ctx->GetU32(15) & 31)); // sllv $t9, $t8, $t7
        ctx->SetS32(12, ctx->GetS32(7) + ctx->GetS32(2)); // addu $t4, $a3, $v0
        ctx->SetU64(8, ctx->GetU64(7) + ctx->GetU64(0)); // daddu $t0, $a3, $zero
        ctx->SetU64(11, ctx->GetU64(3) + ctx->GetU64(0)); // daddu $t3, $v1, $zero
        ctx->SetS32(16, 32); // addiu $s0, $zero, 0x20
        ctx->SetS32(10, ctx->GetS32(7) + ctx->GetS32(15)); // addu $t2, $a3, $t7

        // Do-while loop
        bool _doCond;
        do {
        branch = ctx->GetU64(15) == ctx->GetU64(0); // beq $t7, $zero
        ctx->SetS32(2, (int)ctx->GetU32(12) >>> 5); // srl $v0, $t4, 5
        if (!branch) {
        ctx->SetS32(6, ctx->GetS32(8) >> 5); // sra $a2, $t0, 5
        branch = ctx->GetU64(6) != ctx->GetU64(2); // bne $a2, $v0
        ctx->SetU64(7, ctx->GetU64(8) & 31ul); // andi $a3, $t0, 0x1F
        if (!branch) {
        ctx->SetS32(5, ctx->GetS32(25) + -1); // addiu $a1, $t9, -1
        // $a1 is zero only for width 32, since 1 << (32 & 31) is 1. A 32-bit field inside one word
        // must start on a word boundary, so the whole word is taken unmasked.
        branch = ctx->GetU64(5) == ctx->GetU64(0); // beq $a1, $zero
        ctx->SetS32(3, (int)ctx->GetU32(6) << 2); // sll $v1, $a2, 2
        if (!branch) {
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(13))); // lw $v0, 0x0($t5)
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu $v1, $v1, $v0
        ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(3) + 0u))); // lw $a0, 0x0($v1)
        ctx->SetS32(4, (int)ctx->GetU32(4) >>> ((int)ctx->GetU32(7) & 31)); // srlv $a0, $a0, $a3
        ctx->SetU64(2, ctx->GetU64(4) & (ctx->GetU64(5))); // and $v0, $a0, $a1
        } else {
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(13))); // lw $v1, 0x0($t5)
        ctx->SetS32(2, (int)ctx->GetU32(6) << 2); // sll $v0, $a2, 2
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu $v0, $v0, $v1
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2))); // lw $v0, 0x0($v0)
        }
        } else {
        ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(13) + 0u))); // lw $a0, 0x0($t5)
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2); // sll $v0, $v0, 2
        ctx->SetS32(6, (int)ctx->GetU32(6) << 2); // sll $a2, $a2, 2
        // For a field that crosses a word, the mask for the next word uses the end position (start
        // + width) & 31. With start 28 and width 8 the end is 36: four bits come from word k >>
        // 28, then word k+1 & 0xF is shifted left by 4.
        ctx->SetU64(3, ctx->GetU64(10) & 31ul); // andi $v1, $t2, 0x1F
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); // addu $v0, $v0, $a0
        ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(4)); // addu $a2, $a2, $a0
        ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(2) + 0u))); // lw $a0, 0x0($v0)
        ctx->SetS32(3, (int)ctx->GetU32(24) << ((int)ctx->GetU32(3) & 31)); // sllv $v1, $t8, $v1
        ctx->SetS32(3, ctx->GetS32(3) + -1); // addiu $v1, $v1, -1
        ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(6) + 0u))); // lw $a1, 0x0($a2)
        ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(7)); // subu $v0, $s0, $a3
        ctx->SetU64(4, ctx->GetU64(4) & (ctx->GetU64(3))); // and $a0, $a0, $v1
        ctx->SetS32(4, (int)ctx->GetU32(4) << ((int)ctx->GetU32(2) & 31)); // sllv $a0, $a0, $v0
        ctx->SetS32(5, (int)ctx->GetU32(5) >>> ((int)ctx->GetU32(7) & 31)); // srlv $a1, $a1, $a3
        ctx->SetU64(2, ctx->GetU64(4) | (ctx->GetU64(5))); // or $v0, $a0, $a1
        }
        } else {
        // Width zero reads nothing, but the entry still adds 1 below.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $v0, $zero, $zero
        }
        ctx->SetS32(2, ctx->GetS32(2) + 1); // addiu $v0, $v0, 1
        ctx->SetZ32(3, (uint)Read16(ctx, ram, ctx->GetU32(9) + 52u)); // lhu $v1, 0x34($t1)
        ctx->SetS32(2, (int)ctx->GetU32(2) << 16); // sll $v0, $v0, 16
        ctx->SetS32(12, ctx->GetS32(12) + ctx->GetS32(14)); // addu $t4, $t4, $t6
        ctx->SetS32(2, ctx->GetS32(2) >> 16); // sra $v0, $v0, 16
        ctx->SetS32(10, ctx->GetS32(10) + ctx->GetS32(14)); // addu $t2, $t2, $t6
        // Each entry adds its value plus one to the total at +0x34, and the sum is kept as a
        // 16-bit halfword.
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu $v0, $v0, $v1
        ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(14)); // addu $t0, $t0, $t6
        ctx->SetS32(11, ctx->GetS32(11) + -1); // addiu $t3, $t3, -1
        // The exit test uses $t3 before the store below, which still runs on the final pass.
        _doCond = (ctx->GetU64(11) != ctx->GetU64(0)); // bne $t3, $zero
        Write16(ctx, ram, (ctx->GetU32(9) + 52u), (ushort)ctx->GetU32(2)); // sh $v0, 0x34($t1)
        } while (_doCond);
        }
        ctx->SetU64(31, 4015100ul); // $ra = 0x003D43FC
        // The next step receives the same state pointer in $a0, with +4 already set past the
        // header.
        ctx->SetU64(4, ctx->GetU64(9) + ctx->GetU64(0)); // daddu $a0, $t1, $zero
        sub_003D49A8(ctx, ram);
        // $s0 and $ra are restored after the call so the caller sees them unchanged.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $s0, 0x10($sp)
        ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 0u))); // ld $ra, 0x0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu $sp, $sp, 0x20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

}
