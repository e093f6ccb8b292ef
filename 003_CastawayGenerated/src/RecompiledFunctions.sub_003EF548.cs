using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Expects a0 as the owning object, a1 as a parameter block, a2 as the source header and a3 as
    /// the destination header. Stage one walks 0x40-byte entries of [a2] into [a3]; stage two
    /// handles a 24-word block at [a2+8] and [a3+8]. The 0x140-byte frame saves every callee-saved
    /// GPR as 128 bits, plus f20..f26 and $ra, so restore offsets must match.
    /// </summary>
    public static void sub_003EF548(CpuContext* ctx, byte* ram)
    {
        // A true result ends the call before the stack pointer or any register is touched, so no
        // restore is needed on that path.
        if (RuntimeDispatcher.CheckEntry(0x3EF548u, ctx, ram)) return;
        // addiu $sp, $sp, -0x140
        ctx->SetS32(29, ctx->GetS32(29) + -320);
        // sq $s6, 0x90($sp)
        Write128(ctx, ram, ctx->GetU32(29) + 0x90u, ctx->GetVec(22));
        // sq $s7, 0x80($sp)
        Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(23));
        // or $s6, $a0, $zero
        ctx->SetU64(22, ctx->GetU64(4) | ctx->GetU64(0));
        // sq $fp, 0x70($sp)
        Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(30));
        // or $s7, $a3, $zero
        ctx->SetU64(23, ctx->GetU64(7) | ctx->GetU64(0));
        // sq $s0, 0xF0($sp)
        Write128(ctx, ram, ctx->GetU32(29) + 0xF0u, ctx->GetVec(16));
        // or $fp, $a2, $zero
        ctx->SetU64(30, ctx->GetU64(6) | ctx->GetU64(0));
        // sq $s1, 0xE0($sp)
        Write128(ctx, ram, ctx->GetU32(29) + 0xE0u, ctx->GetVec(17));
        // sq $s2, 0xD0($sp)
        Write128(ctx, ram, ctx->GetU32(29) + 0xD0u, ctx->GetVec(18));
        // sq $s3, 0xC0($sp)
        Write128(ctx, ram, ctx->GetU32(29) + 0xC0u, ctx->GetVec(19));
        // sq $s4, 0xB0($sp)
        Write128(ctx, ram, ctx->GetU32(29) + 0xB0u, ctx->GetVec(20));
        // sq $s5, 0xA0($sp)
        Write128(ctx, ram, ctx->GetU32(29) + 0xA0u, ctx->GetVec(21));
        // sd $ra, 0x60($sp)
        Write64(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetU64(31));
        // swc1 $f26, 0x130($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 0x130u, ctx->GetFpuBits(26));
        // swc1 $f25, 0x128($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 0x128u, ctx->GetFpuBits(25));
        // swc1 $f24, 0x120($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 0x120u, ctx->GetFpuBits(24));
        // swc1 $f23, 0x118($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 0x118u, ctx->GetFpuBits(23));
        // swc1 $f22, 0x110($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 0x110u, ctx->GetFpuBits(22));
        // swc1 $f21, 0x108($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 0x108u, ctx->GetFpuBits(21));
        // swc1 $f20, 0x100($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 0x100u, ctx->GetFpuBits(20));
        // sw $a1, 0x50($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetU32(5));
        // lw $v0, 8($a1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 8u));
        // lwc1 $f24, 0x60($a1)
        ctx->SetFpuBits(24, Read32(ctx, ram, ctx->GetU32(5) + 0x60u));
        // lw $v1, 0x2c($s6)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(22) + 0x2Cu));
        // andi $v0, $v0, 0x100
        ctx->SetU64(2, ctx->GetU64(2) & 0x100ul);
        // sw $v0, 0x54($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 0x54u, ctx->GetU32(2));
        // lw $s1, 0($fp)
        ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(30)));
        // beq $v1, $zero
        bool bc_023_0 = ctx->GetU64(3) == ctx->GetU64(0);
        // lw $s0, 0($s7)
        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(23)));
        // A null pointer at [s6+0x2C] gives an entry count of zero rather than a read through
        // address zero.
        if (!bc_023_0) {
        // lw $v1, 0x18($v1)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(3) + 0x18u));
        // b
        {
        int _brtaken = 1;
        // sw $v1, 0x58($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 0x58u, ctx->GetU32(3));
        // The store to sp+0x58 above sits in the delay slot of the branch, so the count is saved
        // before the jump.
        if (_brtaken != 0) goto L_CountReady;
        }
        }
        // sw $zero, 0x58($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 0x58u, ctx->GetU32(0));
        L_CountReady:
        // lw $v0, 0x58($sp)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x58u));
        // blez $v0
        bool bc_029_4 = ctx->GetS64(2) <= 0L;
        // or $s2, $zero, $zero
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        // blez is signed, so a negative count skips the loop like zero does. That makes the
        // do-while below safe to enter. f25 is 1.0f (0x3F800000) and f26 is 0.35f (0x3EB33333),
        // both held for the whole loop. sp+0x5C keeps the address of the saved-position slot at
        // sp+0x10.
        if (!bc_029_4) {
        // addiu $v1, $sp, 0x10
        ctx->SetS32(3, (int)ctx->GetU32(29) + 0x10);
        // lui $at, 0x3f80
        ctx->SetS32(1, unchecked((int)0x3F800000));
        // mtc1 $at, $f25
        ctx->SetFpuBits(25, ctx->GetU32(1));
        // sw $v1, 0x5C($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 0x5Cu, ctx->GetU32(3));
        // lui $at, 0x3eb3
        ctx->SetS32(1, unchecked((int)0x3EB30000));
        // ori $at, $at, 0x3333
        ctx->SetU64(1, ctx->GetU64(1) | 0x3333ul);
        // mtc1 $at, $f26
        ctx->SetFpuBits(26, ctx->GetU32(1));
        bool bc_330_85;
        do {
        // lw $v0, 0x50($sp)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x50u));
        // lw $v1, 0xB8($v0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0xB8u));
        // beq $v1, $zero
        bool bc_037_12 = ctx->GetU64(3) == ctx->GetU64(0);
        // mov.s $f20, $f24
        ctx->SetFpuBits(20, ctx->GetFpuBits(24));
        // [a1+0xB8] is an optional per-entry float array indexed by s2*4. When it is null the
        // plain weight from [a1+0x60] is used.
        if (!bc_037_12) {
        // sll $v0, $s2, 2
        ctx->SetS32(2, (int)ctx->GetU32(18) << 2);
        // addu $v0, $v0, $v1
        ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(3));
        // lwc1 $f0, 0($v0)
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(2)));
        // mul.s $f20, $f24, $f0
        ctx->F[20] = Mul(ctx->F[24], ctx->F[0]);
        }
        // mtc1 $zero, $f23
        ctx->SetFpuBits(23, ctx->GetU32(0));
        // addiu $s5, $s1, 0x40
        ctx->SetS32(21, (int)ctx->GetS32(17) + 0x40);
        // addiu $s4, $s0, 0x40
        ctx->SetS32(20, (int)ctx->GetS32(16) + 0x40);
        // c.eq.s $f20, $f23
        ctx->Cop1Condition = CompareEq(ctx->F[20], ctx->F[23]);
        // bc1t
        bool c_39; c_39 = ctx->Cop1Condition;
        // addiu $s3, $s2, 1
        ctx->SetS32(19, (int)ctx->GetS32(18) + 1);
        // A weight equal to zero (including -0.0) leaves the entry untouched. s3, s4 and s5 were
        // already set above, so L_Next can still advance.
        if (!c_39) {
        // lw $v1, 0x54($sp)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x54u));
        // beq $v1, $zero
        bool bc_53_19 = ctx->GetU64(3) == ctx->GetU64(0);
        // mov.s $f12, $f20
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        // Bit 0x100 of [a1+8], saved at sp+0x54, routes every nonzero weight to sub_003F0148 with
        // a0 = dest, a1 = source and f12 = weight.
        if (!bc_53_19) {
        // or $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // jal sub_003F0148
        ctx->SetU64(31, 0x3EF64Cul);
        // or $a1, $s1, $zero
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003F0148(ctx, ram);
        // b
        {
        int _brtaken = 1;
        // lw $v1, 0x58($sp)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x58u));
        if (_brtaken != 0) goto L_Next;
        }
        }
        // lui $at, 0x3f80
        ctx->SetS32(1, unchecked((int)0x3F800000));
        // mtc1 $at, $f0
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // c.eq.s $f20, $f0
        ctx->Cop1Condition = CompareEq(ctx->F[20], ctx->F[0]);
        // Exactly 1.0 copies the 64-byte source entry verbatim. Otherwise the bc1fl delay slot
        // writes 1.0 to sp+8, and with the two zero stores below sp+0..8 becomes (0,0,1).
        bool c_full; c_full = ctx->Cop1Condition;
        // bc1fl
        if (!c_full) {
        // swc1 $f0, 0x8($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 0x8u, ctx->GetFpuBits(0));
        } else {
        // lq $t0, 0($s1)
        ctx->SetVec(8, Read128(ctx, ram, ctx->GetU32(17)));
        // lq $t1, 0x10($s1)
        ctx->SetVec(9, Read128(ctx, ram, ctx->GetU32(17) + 0x10u));
        // lq $t2, 0x20($s1)
        ctx->SetVec(10, Read128(ctx, ram, ctx->GetU32(17) + 0x20u));
        // lq $t3, 0x30($s1)
        ctx->SetVec(11, Read128(ctx, ram, ctx->GetU32(17) + 0x30u));
        // sq $t0, 0($s0)
        Write128(ctx, ram, ctx->GetU32(16), ctx->GetVec(8));
        // sq $t1, 0x10($s0)
        Write128(ctx, ram, ctx->GetU32(16) + 0x10u, ctx->GetVec(9));
        // sq $t2, 0x20($s0)
        Write128(ctx, ram, ctx->GetU32(16) + 0x20u, ctx->GetVec(10));
        // sq $t3, 0x30($s0)
        Write128(ctx, ram, ctx->GetU32(16) + 0x30u, ctx->GetVec(11));
        // b
        {
        int _brtaken = 1;
        // lw $v1, 0x58($sp)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x58u));
        if (_brtaken != 0) goto L_Next;
        }
        }
        // addiu $v0, $s0, 0x10
        ctx->SetS32(2, (int)ctx->GetS32(16) + 16);
        // swc1 $f23, 0x0($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(23));
        // or $a1, $sp, $zero
        ctx->SetU64(5, ctx->GetU64(29) + 0ul);
        // swc1 $f23, 0x4($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(23));
        // or $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // lwc1 $f0, 0x10($s0)
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16) + 16u));
        // swc1 $f0, 0x10($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
        // lwc1 $f1, 4($v0)
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(2) + 4u));
        // swc1 $f1, 0x14($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
        // lwc1 $f0, 8($v0)
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(2) + 8u));
        // jal sub_003CB1D0
        ctx->SetU64(31, 0x3EF6C8ul);
        // swc1 $f0, 0x18($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(0));
        // By this call, sp+0x10..0x18 holds dest's floats at 0x10..0x18 as they were before
        // blending; the checks below compare against them. The first result is parked in f22 by
        // the next jal's delay slot, and the source's result goes to f21.
        sub_003CB1D0(ctx, ram);
        // or $a1, $sp, $zero
        ctx->SetU64(5, ctx->GetU64(29) + 0ul);
        // or $a0, $s1, $zero
        ctx->SetU64(4, ctx->GetU64(17) + 0ul);
        // jal sub_003CB1D0
        ctx->SetU64(31, 0x3EF6D8ul);
        // mov.s $f22, $f0
        ctx->SetFpuBits(22, ctx->GetFpuBits(0));
        sub_003CB1D0(ctx, ram);
        // or $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + 0ul);
        // mov.s $f21, $f0
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        // mov.s $f12, $f20
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        // jal sub_003EFFC0
        ctx->SetU64(31, 0x3EF6ECul);
        // or $a1, $s1, $zero
        ctx->SetU64(5, ctx->GetU64(17) + 0ul);
        // Called with a0 = dest, a1 = source and f12 = weight.
        sub_003EFFC0(ctx, ram);
        // lw $a0, 0xAC($s6)
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(22) + 0xACu));
        // lw $v0, 0xA8($s6)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(22) + 0xA8u));
        // bne $a0, $v0
        bool bc_114_61 = ctx->GetU64(4) != ctx->GetU64(2);
        // lw $v1, 0x50($sp)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x50u));
        // Equal words at 0xA8 and 0xAC send the entry to the slot check unless the word at
        // [[s6+0x2C]+8] matches one of two values. A match, or unequal words, takes the flag path
        // at the addiu below.
        if (!bc_114_61) {
        // lw $v1, 0x2C($s6)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(22) + 0x2Cu));
        // lui $v0, 0x1200
        ctx->SetS32(2, unchecked((int)0x12000000));
        // ori $v0, $v0, 0x3ca9
        ctx->SetU64(2, ctx->GetU64(2) | 0x3CA9ul);
        // lw $v1, 8($v1)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(3) + 8u));
        // beql $v1, $v0
        bool bc_123_62 = ctx->GetU64(3) == ctx->GetU64(2);
        // beql: the reload of v1 happens only on a match.
        if (bc_123_62) {
        // lw $v1, 0x50($sp)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x50u));
        } else {
        // lui $v0, 0x887d
        ctx->SetS32(2, unchecked((int)0x887D0000));
        // ori $v0, $v0, 0xf042
        ctx->SetU64(2, ctx->GetU64(2) | 0xF042ul);
        // bne $v1, $v0
        bool bc_133_65 = ctx->GetU64(3) != ctx->GetU64(2);
        // slt $v0, $a0, $s2
        ctx->SetU64(2, (ulong)(((long)ctx->GetS64(4) < (long)ctx->GetS64(18)) ? 1 : 0));
        // v0 already holds ([s6+0xAC] < index) from the delay slot; L_CheckSlot relies on it.
        if (bc_133_65) goto L_CheckSlot;
        // lw $v1, 0x50($sp)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x50u));
        }
        }
        // addiu $s5, $s1, 0x40
        ctx->SetS32(21, (int)ctx->GetS32(17) + 0x40);
        // addiu $s4, $s0, 0x40
        ctx->SetS32(20, (int)ctx->GetS32(16) + 0x40);
        // lw $v0, 0x38($v1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 0x38u));
        // andi $v0, $v0, 0xc
        ctx->SetU64(2, ctx->GetU64(2) & 0xCul);
        // beq $v0, $zero
        bool bc_140_67 = ctx->GetU64(2) == ctx->GetU64(0);
        // addiu $s3, $s2, 1
        ctx->SetS32(19, (int)ctx->GetS32(18) + 1);
        // Entries with bits 0xC of [[sp+0x50]+0x38] clear go straight to the next index.
        if (bc_140_67) goto L_LoadCount;
        // lw $v0, 0xAC($s6)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(22) + 0xACu));
        // bne $s2, $v0
        bool bc_143_69 = ctx->GetU64(18) != ctx->GetU64(2);
        // lw $v1, 0x58($sp)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x58u));
        // Only the entry whose index equals [s6+0xAC] gets the extra calls.
        if (bc_143_69) goto L_Next;
        // or $a1, $sp, $zero
        ctx->SetU64(5, ctx->GetU64(29) + 0ul);
        // swc1 $f25, 0x0($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(25));
        // sw $zero, 0x8($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        // jal sub_003CB1D0
        ctx->SetU64(31, 0x3EF760ul);
        // or $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + 0ul);
        // sp+4 is still zero here, so the vector at sp is (1,0,0).
        sub_003CB1D0(ctx, ram);
        // mul.s $f22, $f24, $f21
        ctx->F[22] = Mul(ctx->F[24], ctx->F[21]);
        // mov.s $f20, $f0
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        // or $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + 0ul);
        // sw $zero, 0x0($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
        // or $a1, $sp, $zero
        ctx->SetU64(5, ctx->GetU64(29) + 0ul);
        // jal sub_003CB1D0
        ctx->SetU64(31, 0x3EF77Cul);
        // swc1 $f25, 0x4($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(25));
        // The vector is now (0,1,0).
        sub_003CB1D0(ctx, ram);
        // or $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + 0ul);
        // mov.s $f12, $f20
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        // mov.s $f13, $f0
        ctx->SetFpuBits(13, ctx->GetFpuBits(0));
        // jal sub_003CB2D8
        ctx->SetU64(31, 0x3EF790ul);
        // mov.s $f14, $f22
        ctx->SetFpuBits(14, ctx->GetFpuBits(22));
        // f14 is the weight times f21, the value taken from the source entry before blending.
        sub_003CB2D8(ctx, ram);
        // b
        {
        int _brtaken = 1;
        // lw $v1, 0x58($sp)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x58u));
        if (_brtaken != 0) goto L_Next;
        }
        // Reached only with v0 = ([s6+0xAC] < index); a nonzero value skips both position checks.
        L_CheckSlot:
        // bnel $v0, $zero
        bool bc_165_71 = ctx->GetU64(2) != ctx->GetU64(0);
        // bnel: the reload of v0 runs only when the branch is taken.
        if (bc_165_71) {
        // lw $v0, 0xAC($s6)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(22) + 0xACu));
        } else {
        // lwc1 $f5, 0x10($sp)
        ctx->SetFpuBits(5, Read32(ctx, ram, ctx->GetU32(29) + 16u));
        // lw $v0, 0x5C($sp)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x5Cu));
        // swc1 $f5, 0x30($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(5));
        // lui $at, 0x3dfa
        ctx->SetS32(1, unchecked((int)0x3DFA0000));
        // ori $at, $at, 0xe147
        ctx->SetU64(1, ctx->GetU64(1) | 0xE147ul);
        // mtc1 $at, $f4
        ctx->SetFpuBits(4, ctx->GetU32(1));
        // lwc1 $f1, 4($v0)
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(2) + 4u));
        // swc1 $f1, 0x34($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(1));
        // lwc1 $f0, 0x10($s1)
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17) + 16u));
        // swc1 $f0, 0x40($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
        // sub.s $f0, $f5, $f0
        ctx->F[0] = Sub(ctx->F[5], ctx->F[0]);
        // lwc1 $f3, 0x14($s1)
        ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(17) + 20u));
        // sub.s $f1, $f1, $f3
        ctx->F[1] = Sub(ctx->F[1], ctx->F[3]);
        // swc1 $f0, 0x20($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
        // mul.s $f2, $f0, $f0
        ctx->F[2] = Mul(ctx->F[0], ctx->F[0]);
        // swc1 $f3, 0x44($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(3));
        // mul.s $f0, $f1, $f1
        ctx->F[0] = Mul(ctx->F[1], ctx->F[1]);
        // add.s $f2, $f2, $f0
        ctx->F[2] = Add(ctx->F[2], ctx->F[0]);
        // c.lt.s $f4, $f2
        ctx->Cop1Condition = CompareLt(ctx->F[4], ctx->F[2]);
        // If the squared XY distance between dest's pre-blend position and the source exceeds
        // 0.1225 (0x3DFAE147), dest X and Y are put back. Example: dx 0.3 and dy 0.2 give 0.13, so
        // they are restored.
        bool c_190; c_190 = ctx->Cop1Condition;
        // bc1f
        // swc1 $f1, 0x24($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(1));
        if (c_190) {
        // swc1 $f5, 0x10($s0)
        Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetFpuBits(5));
        // lwc1 $f0, 0x14($sp)
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 20u));
        // swc1 $f0, 0x14($s0)
        Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetFpuBits(0));
        }
        // lwc1 $f0, 0x18($sp)
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 24u));
        // lwc1 $f1, 0x18($s1)
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(17) + 24u));
        // mov.s $f2, $f0
        ctx->SetFpuBits(2, ctx->GetFpuBits(0));
        // sub.s $f0, $f0, $f1
        ctx->F[0] = Sub(ctx->F[0], ctx->F[1]);
        // c.le.s $f23, $f0
        ctx->Cop1Condition = CompareLe(ctx->F[23], ctx->F[0]);
        // Z is treated as an absolute distance against 0.35 (f26). Example: pre-blend Z 1.0
        // against source Z 1.5 gives 0.5, so Z is restored. A NaN difference fails both compares
        // and leaves Z blended.
        bool c_214; c_214 = ctx->Cop1Condition;
        // bc1f
        if (!c_214) {
        // neg.s $f0, $f0
        ctx->F[0] = Neg(ctx->F[0]);
        } else {
        // c.lt.s $f26, $f0
        ctx->Cop1Condition = CompareLt(ctx->F[26], ctx->F[0]);
        // bc1tl
        if (ctx->Cop1Condition) {
        // swc1 $f2, 0x18($s0)
        Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetFpuBits(2));
        goto L_HeightDone;
        }
        // b
        {
        int _brtaken = 1;
        // lw $v0, 0xAC($s6)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(22) + 172u));
        if (_brtaken != 0) goto L_CheckAngle;
        }
        }
        // c.lt.s $f26, $f0
        ctx->Cop1Condition = CompareLt(ctx->F[26], ctx->F[0]);
        bool c_223; c_223 = ctx->Cop1Condition;
        // bc1fl
        if (!c_223) {
        // lw $v0, 0xAC($s6)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(22) + 172u));
        goto L_CheckAngle;
        }
        // swc1 $f2, 0x18($s0)
        Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetFpuBits(2));
        L_HeightDone:
        // lw $v0, 0xAC($s6)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(22) + 172u));
        }
        // Every path into L_Next must have s3 = index+1, s5 = source+0x40 and s4 = dest+0x40. That
        // is why they are set again here.
        L_CheckAngle:
        // addiu $s5, $s1, 0x40
        ctx->SetS32(21, (int)ctx->GetS32(17) + 0x40);
        // addiu $s3, $s2, 1
        ctx->SetS32(19, (int)ctx->GetS32(18) + 1);
        // slt $v0, $v0, $s2
        ctx->SetU64(2, (ulong)(((long)ctx->GetS64(2) < (long)ctx->GetS64(18)) ? 1 : 0));
        // bne $v0, $zero
        bool bc_245_79 = ctx->GetU64(2) != ctx->GetU64(0);
        // addiu $s4, $s0, 0x40
        ctx->SetS32(20, (int)ctx->GetS32(16) + 0x40);
        // The angle check runs only for indices up to [s6+0xAC].
        if (!bc_245_79) {
        // sub.s $f0, $f22, $f21
        ctx->F[0] = Sub(ctx->F[22], ctx->F[21]);
        // lui $at, 0x4049
        ctx->SetS32(1, unchecked((int)0x40490000));
        // ori $at, $at, 0xfdb
        ctx->SetU64(1, ctx->GetU64(1) | 0xFDBul);
        // mtc1 $at, $f1
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // abs.s $f21, $f0
        ctx->F[21] = Abs(ctx->F[0]);
        // c.lt.s $f1, $f21
        ctx->Cop1Condition = CompareLt(ctx->F[1], ctx->F[21]);
        bool c_257; c_257 = ctx->Cop1Condition;
        // bc1f
        // lui $v0, 0x58
        ctx->SetS32(2, unchecked((int)0x00580000));
        // The absolute difference is reduced by 2π (0x40C90FDB) while it exceeds π (0x40490FDB).
        // Example: 4.0 becomes 4.0 - 6.2832 = -2.2832.
        if (c_257) {
        // lui $at, 0x40c9
        ctx->SetS32(1, unchecked((int)0x40C90000));
        // ori $at, $at, 0xfdb
        ctx->SetU64(1, ctx->GetU64(1) | 0xFDBul);
        // mtc1 $at, $f0
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // sub.s $f21, $f21, $f0
        ctx->F[21] = Sub(ctx->F[21], ctx->F[0]);
        L_WrapAngle:
        // c.lt.s $f1, $f21
        ctx->Cop1Condition = CompareLt(ctx->F[1], ctx->F[21]);
        bool c_281; c_281 = ctx->Cop1Condition;
        // bc1tl
        if (c_281) {
        // sub.s $f21, $f21, $f0
        ctx->F[21] = Sub(ctx->F[21], ctx->F[0]);
        goto L_WrapAngle;
        }
        }
        // lwc1 $f0, -0x49BC($v0)
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFB644u));
        // c.lt.s $f0, $f21
        ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[21]);
        // The threshold is read from RAM at 0x580000 + 0xFFFFB644, which wraps to 0x57B644 in 32
        // bits.
        bool c_288; c_288 = ctx->Cop1Condition;
        // bc1f
        // or $a1, $sp, $zero
        ctx->SetU64(5, ctx->GetU64(29) + 0ul);
        // Same (1,0,0) and (0,1,0) calls as the flag path, but f14 receives f22 unscaled.
        if (c_288) {
        // swc1 $f25, 0x0($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(25));
        // sw $zero, 0x8($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        // jal sub_003CB1D0
        ctx->SetU64(31, 0x3EF8DCul);
        // or $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + 0ul);
        sub_003CB1D0(ctx, ram);
        // mov.s $f20, $f0
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        // or $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + 0ul);
        // sw $zero, 0x0($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
        // or $a1, $sp, $zero
        ctx->SetU64(5, ctx->GetU64(29) + 0ul);
        // jal sub_003CB1D0
        ctx->SetU64(31, 0x3EF8F4ul);
        // swc1 $f25, 0x4($sp)
        Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(25));
        sub_003CB1D0(ctx, ram);
        // or $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + 0ul);
        // mov.s $f12, $f20
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        // mov.s $f13, $f0
        ctx->SetFpuBits(13, ctx->GetFpuBits(0));
        // jal sub_003CB2D8
        ctx->SetU64(31, 0x3EF908ul);
        // mov.s $f14, $f22
        ctx->SetFpuBits(14, ctx->GetFpuBits(22));
        sub_003CB2D8(ctx, ram);
        }
        }
        }
        L_LoadCount:
        // lw $v1, 0x58($sp)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x58u));
        // v1 must hold the count from sp+0x58 here; every path reloads it, often in a delay slot.
        L_Next:
        // addu $s2, $s3, $zero
        ctx->SetU64(18, ctx->GetU64(19) + 0ul);
        // addu $s1, $s5, $zero
        ctx->SetU64(17, ctx->GetU64(21) + 0ul);
        // slt $v0, $s2, $v1
        ctx->SetU64(2, (ulong)(((long)ctx->GetS64(18) < (long)ctx->GetS64(3)) ? 1 : 0));
        // bne $v0, $zero
        bc_330_85 = ctx->GetU64(2) != ctx->GetU64(0);
        // addu $s0, $s4, $zero
        ctx->SetU64(16, ctx->GetU64(20) + 0ul);
        } while (bc_330_85);
        }
        // lw $v0, 4($fp)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(30) + 4u));
        // beq $v0, $zero
        bool bc_337_86 = ctx->GetU64(2) == ctx->GetU64(0);
        // lq $s0, 0xF0($sp)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 240u));
        // Stage two runs only when [fp+4] is nonzero. The s0 reload in the delay slot executes on
        // both outcomes, so the skip path already has s0 restored.
        if (!bc_337_86) {
        // lw $v0, 0x4($s7)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(23) + 4u));
        // bne $v0, $zero
        bool bc_339_87 = ctx->GetU64(2) != ctx->GetU64(0);
        // or $s0, $zero, $zero
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        // s0 becomes the byte offset into both blocks. The first time through, [s7+4] is zero: it
        // is set to 1, and sub_00463750 gets dest block, source block and 0x60 bytes, i.e. 24
        // words.
        if (!bc_339_87) {
        // addiu $v0, $zero, 1
        ctx->SetS32(2, (int)0 + 1);
        // lw $a0, 0x8($s7)
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(23) + 8u));
        // sw $v0, 0x4($s7)
        Write32(ctx, ram, ctx->GetU32(23) + 4u, ctx->GetU32(2));
        // addiu $a2, $zero, 0x60
        ctx->SetS32(6, (int)0 + 0x60);
        // jal sub_00463750
        ctx->SetU64(31, 0x3EF950ul);
        // lw $a1, 0x8($fp)
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(30) + 8u));
        sub_00463750(ctx, ram);
        // b
        {
        int _brtaken = 1;
        // lq $s0, 0xF0($sp)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 240u));
        // The lq in the delay slot restores s0 before L_Restore, which starts at s1.
        if (_brtaken != 0) goto L_Restore;
        }
        }
        // mtc1 $zero, $f21
        ctx->SetFpuBits(21, ctx->GetU32(0));
        // lui $at, 0x3f80
        ctx->SetS32(1, unchecked((int)0x3F800000));
        // mtc1 $at, $f20
        ctx->SetFpuBits(20, ctx->GetU32(1));
        // addiu $s1, $zero, 0x17
        ctx->SetS32(17, (int)0 + 0x17);
        // s1 counts 23 down to 0, giving 24 passes, and s0 steps 4 bytes each pass.
        L_BlendNext:
        // c.eq.s $f24, $f21
        ctx->Cop1Condition = CompareEq(ctx->F[24], ctx->F[21]);
        // bc1tl: with weight zero only the delay-slot advance of s0 runs, leaving the value as is.
        bool c_404; c_404 = ctx->Cop1Condition;
        // bc1tl
        if (c_404) {
        // addiu $s0, $s0, 4
        ctx->SetS32(16, (int)ctx->GetS32(16) + 4);
        } else {
        // lw $v0, 0x54($sp)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x54u));
        // beq $v0, $zero
        bool bc_408_91 = ctx->GetU64(2) == ctx->GetU64(0);
        // Additive mode: dst += weight * src. Example: weight 0.5, src 4 and dst 1 give 3.
        if (!bc_408_91) {
        // lw $v0, 0x8($fp)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(30) + 8u));
        // lw $v1, 0x8($s7)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(23) + 8u));
        // addu $v0, $s0, $v0
        ctx->SetS32(2, (int)ctx->GetS32(16) + (int)ctx->GetS32(2));
        // lwc1 $f1, 0($v0)
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(2) + 0u));
        // addu $v1, $s0, $v1
        ctx->SetS32(3, (int)ctx->GetS32(16) + (int)ctx->GetS32(3));
        // lwc1 $f0, 0($v1)
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(3) + 0u));
        // mul.s $f1, $f24, $f1
        ctx->F[1] = Mul(ctx->F[24], ctx->F[1]);
        // add.s $f0, $f0, $f1
        ctx->F[0] = Add(ctx->F[0], ctx->F[1]);
        // b
        {
        int _brtaken = 1;
        // swc1 $f0, 0($v1)
        Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetFpuBits(0));
        // The swc1 in the delay slot stores the sum before the jump.
        if (_brtaken != 0) goto L_BlendAdvance;
        }
        }
        // c.eq.s $f24, $f20
        ctx->Cop1Condition = CompareEq(ctx->F[24], ctx->F[20]);
        bool c_440; c_440 = ctx->Cop1Condition;
        // bc1f
        // addiu $a2, $zero, 0x60
        ctx->SetS32(6, (int)0 + 0x60);
        // A weight of exactly 1.0 passes the whole 0x60-byte block to sub_00463750 on each of the
        // 24 passes, since the arguments do not depend on s0.
        if (c_440) {
        // lw $a0, 0x8($s7)
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(23) + 8u));
        // jal sub_00463750
        ctx->SetU64(31, 0x3EF9C8ul);
        // lw $a1, 0x8($fp)
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(30) + 8u));
        sub_00463750(ctx, ram);
        // b
        {
        int _brtaken = 1;
        // addiu $s0, $s0, 4
        ctx->SetS32(16, (int)ctx->GetS32(16) + 4);
        if (_brtaken != 0) goto L_BlendCount;
        }
        }
        // lw $v1, 0x8($s7)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(23) + 8u));
        // lw $v0, 0x8($fp)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(30) + 8u));
        // addu $v1, $s0, $v1
        ctx->SetS32(3, (int)ctx->GetS32(16) + (int)ctx->GetS32(3));
        // addu $v0, $s0, $v0
        ctx->SetS32(2, (int)ctx->GetS32(16) + (int)ctx->GetS32(2));
        // lwc1 $f1, 0($v1)
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(3) + 0u));
        // lwc1 $f0, 0($v0)
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(2) + 0u));
        // sub.s $f0, $f0, $f1
        ctx->F[0] = Sub(ctx->F[0], ctx->F[1]);
        // mul.s $f0, $f24, $f0
        ctx->F[0] = Mul(ctx->F[24], ctx->F[0]);
        // add.s $f1, $f1, $f0
        ctx->F[1] = Add(ctx->F[1], ctx->F[0]);
        // swc1 $f1, 0($v1)
        Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetFpuBits(1));
        // Reached after the interpolation above: dst + weight * (src - dst). Example: dst 2, src 6
        // and weight 0.25 give 3.
        L_BlendAdvance:
        // addiu $s0, $s0, 4
        ctx->SetS32(16, (int)ctx->GetS32(16) + 4);
        }
        L_BlendCount:
        // addiu $s1, $s1, -1
        ctx->SetS32(17, (int)ctx->GetS32(17) + unchecked((int)0xFFFFFFFF));
        // bgez $s1
        bool bc_491_95 = ctx->GetS64(17) >= 0L;
        // bgez compares the full 64-bit s1, so the loop ends once it reaches -1.
        if (bc_491_95) goto L_BlendNext;
        // lq $s0, 0xF0($sp)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 240u));
        }
        // Reverses the prologue: each saved register comes back from its own slot, then $sp is
        // raised by 320 to undo the -320.
        L_Restore:
        // lq $s1, 0xE0($sp)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 224u));
        // lq $s2, 0xD0($sp)
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 208u));
        // lq $s3, 0xC0($sp)
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 192u));
        // lq $s4, 0xB0($sp)
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 176u));
        // lq $s5, 0xA0($sp)
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 160u));
        // lq $s6, 0x90($sp)
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 144u));
        // lq $s7, 0x80($sp)
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 128u));
        // lq $fp, 0x70($sp)
        ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29) + 112u));
        // ld $ra, 0x60($sp)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 96u));
        // lwc1 $f26, 0x130($sp)
        ctx->SetFpuBits(26, Read32(ctx, ram, ctx->GetU32(29) + 304u));
        // lwc1 $f25, 0x128($sp)
        ctx->SetFpuBits(25, Read32(ctx, ram, ctx->GetU32(29) + 296u));
        // lwc1 $f24, 0x120($sp)
        ctx->SetFpuBits(24, Read32(ctx, ram, ctx->GetU32(29) + 288u));
        // lwc1 $f23, 0x118($sp)
        ctx->SetFpuBits(23, Read32(ctx, ram, ctx->GetU32(29) + 280u));
        // lwc1 $f22, 0x110($sp)
        ctx->SetFpuBits(22, Read32(ctx, ram, ctx->GetU32(29) + 272u));
        // lwc1 $f21, 0x108($sp)
        ctx->SetFpuBits(21, Read32(ctx, ram, ctx->GetU32(29) + 264u));
        // lwc1 $f20, 0x100($sp)
        ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29) + 256u));
        // addiu $sp, $sp, 0x140
        ctx->SetS32(29, (int)ctx->GetS32(29) + 320);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }
}
