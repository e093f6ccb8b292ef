using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static global::System.Runtime.CompilerServices.Unsafe;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Tests the start point at $a0 moving along the vector at $a1 against the triangle whose
    /// vertices are at $a2, $a3 and $t0, each stored as three floats at +0, +4 and +8. $t1 points
    /// to the best distance so far, $t2 receives the hit point, and a nonzero $t3 accepts both
    /// faces. Returns 1 in $v0 on a hit and 0 otherwise.
    /// </summary>
    public static unsafe void sub_003FD680(CpuContext* ctx, byte* ram)
    {
        // Function: sub_003fd680
        // Stack frame: 0x130
        // Leaf: no
        if (RuntimeDispatcher.CheckEntry(0x003FD680u, ctx, ram)) return;

        // Saves $s0–$s7 and $fp as full 128-bit quadwords, $ra as 64 bits, and f20–f26 as words.
        // The epilogue restores exactly these, so the two lists must stay in step.
        ctx->SetS32(29, ctx->GetS32(29) + -304); // addiu $sp, $sp, -304
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16)); // sq $s0, 224($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17)); // sq $s1, 208($sp)
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // addu $s0, $a1, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18)); // sq $s2, 192($sp)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // addu $s1, $a0, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19)); // sq $s3, 176($sp)
        ctx->SetU64(18, ctx->GetU64(8) + ctx->GetU64(0)); // addu $s2, $t0, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20)); // sq $s4, 160($sp)
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0)); // addu $s3, $a2, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21)); // sq $s5, 144($sp)
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0)); // addu $s4, $a3, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22)); // sq $s6, 128($sp)
        ctx->SetU64(21, ctx->GetU64(11) + ctx->GetU64(0)); // addu $s5, $t3, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23)); // sq $s7, 112($sp)
        // $s6 is the hit flag and becomes the return value. It starts at 0.
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0)); // addu $s6, $zero, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(30)); // sq $fp, 96($sp)
        ctx->SetU64(23, ctx->GetU64(9) + ctx->GetU64(0)); // addu $s7, $t1, $zero
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 248u, ctx->GetFpuBits(21)); // swc1 $f21, 248($sp)
        ctx->SetU64(30, ctx->GetU64(10) + ctx->GetU64(0)); // addu $fp, $t2, $zero
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetFpuBits(20)); // swc1 $f20, 240($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31)); // sd $ra, 80($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetFpuBits(26)); // swc1 $f26, 288($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 280u, ctx->GetFpuBits(25)); // swc1 $f25, 280($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetFpuBits(24)); // swc1 $f24, 272($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 264u, ctx->GetFpuBits(23)); // swc1 $f23, 264($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetFpuBits(22)); // swc1 $f22, 256($sp)
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); // lwc1 $f6, 0($s3)
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u)); // lwc1 $f12, 4($s3)
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u)); // lwc1 $f13, 8($s3)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))); // lwc1 $f3, 0($s4)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u)); // lwc1 $f4, 4($s4)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u)); // lwc1 $f0, 8($s4)
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[6]); // sub.s $f3, $f3, $f6
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))); // lwc1 $f5, 0($s2)
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[12]); // sub.s $f4, $f4, $f12
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u)); // lwc1 $f1, 4($s2)
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[13]); // sub.s $f0, $f0, $f13
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u)); // lwc1 $f2, 8($s2)
        ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[6]); // sub.s $f5, $f5, $f6
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[12]); // sub.s $f1, $f1, $f12
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(3)); // swc1 $f3, 64($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(4)); // swc1 $f4, 68($sp)
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[13]); // sub.s $f2, $f2, $f13
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(0)); // swc1 $f0, 72($sp)
        // ldl/ldr plus lw copy 12 bytes from the scratch at sp+64 to sp+0, giving E1 = V1 − V0,
        // whatever the alignment. E2 = V2 − V0 reaches sp+16 the same way. Frame layout: sp+0 E1,
        // sp+16 E2, sp+32 N, sp+48 hit point, sp+64 scratch.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u); // ldl $v0, 71($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u); // ldr $v0, 64($sp)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u)); // lw $v1, 72($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u); // sdl $v0, 7($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29)); // sdr $v0, 0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3)); // sw $v1, 8($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(5)); // swc1 $f5, 64($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(1)); // swc1 $f1, 68($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(2)); // swc1 $f2, 72($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u); // ldl $v0, 71($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u); // ldr $v0, 64($sp)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u)); // lw $v1, 72($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u); // sdl $v0, 23($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u); // sdr $v0, 16($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(3)); // sw $v1, 24($sp)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)); // lwc1 $f2, 8($sp)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)); // lwc1 $f1, 20($sp)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)); // lwc1 $f3, 4($sp)
        ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u)); // lwc1 $f11, 24($sp)
        ctx->F[10] = Ps2Float.Mul(ctx->F[2], ctx->F[1]); // mul.s $f10, $f2, $f1
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lwc1 $f0, 0($sp)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)); // lwc1 $f5, 16($sp)
        ctx->F[4] = Ps2Float.Mul(ctx->F[3], ctx->F[11]); // mul.s $f4, $f3, $f11
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]); // mul.s $f1, $f0, $f1
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lwc1 $f9, 0($s0)
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[11]); // mul.s $f0, $f0, $f11
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)); // lwc1 $f7, 4($s0)
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[5]); // mul.s $f3, $f3, $f5
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)); // lwc1 $f8, 8($s0)
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]); // mul.s $f2, $f2, $f5
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[10]); // sub.s $f4, $f4, $f10
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]); // sub.s $f1, $f1, $f3
        // N = E1 × E2, not normalised: x = E1y·E2z − E1z·E2y, y = E1z·E2x − E1x·E2z, z = E1x·E2y −
        // E1y·E2x. It is stored as x at 64, y at 68 and z at 72, then copied to sp+32.
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]); // sub.s $f2, $f2, $f0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(4)); // swc1 $f4, 64($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(1)); // swc1 $f1, 72($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(2)); // swc1 $f2, 68($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u); // ldl $v0, 71($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u); // ldr $v0, 64($sp)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u)); // lw $v1, 72($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u); // sdl $v0, 39($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u); // sdr $v0, 32($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(3)); // sw $v1, 40($sp)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u)); // lwc1 $f1, 36($sp)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)); // lwc1 $f0, 32($sp)
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[1]); // mul.s $f12, $f12, $f1
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u)); // lwc1 $f2, 40($sp)
        ctx->F[7] = Ps2Float.Mul(ctx->F[1], ctx->F[7]); // mul.s $f7, $f1, $f7
        ctx->F[9] = Ps2Float.Mul(ctx->F[0], ctx->F[9]); // mul.s $f9, $f0, $f9
        ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[0]); // mul.s $f6, $f6, $f0
        ctx->F[8] = Ps2Float.Mul(ctx->F[2], ctx->F[8]); // mul.s $f8, $f2, $f8
        ctx->F[9] = Ps2Float.Add(ctx->F[9], ctx->F[7]); // add.s $f9, $f9, $f7
        ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[12]); // add.s $f6, $f6, $f12
        ctx->F[13] = Ps2Float.Mul(ctx->F[13], ctx->F[2]); // mul.s $f13, $f13, $f2
        ctx->F[20] = Ps2Float.Add(ctx->F[9], ctx->F[8]); // add.s $f20, $f9, $f8
        ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[13]); // add.s $f6, $f6, $f13
        ctx->SetFpuBits(12, ctx->GetFpuBits(20)); // mov.s $f12, $f20
        ctx->SetU64(31, 0x3FD81Cu); // jal 0x0035d6e8
        // neg.s sits in the jal delay slot, so it runs before the call. Every value needed after a
        // call to sub_0035D6E8 is kept in f20–f26, which this routine saves on entry and restores
        // on exit.
        ctx->F[21] = Ps2Float.Neg(ctx->F[6]); // neg.s $f21, $f6
        sub_0035D6E8(ctx, ram);
        ctx->SetS32(1, 925302784); // lui $at, 0x3727
        ctx->SetU64(1, ctx->GetU64(1) | 50604ul); // ori $at, $at, 0xc5ac
        ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1 $at, $f1
        // If the sub_0035D6E8 result for N·D is below the threshold built from 0x3727C5AC, the
        // routine stops with $v0 = 0 before N·D is ever used as a divisor for t.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]); // c.lt.s $f0, $f1
        bool equal = ctx->Cop1Condition; // bc1t — branch if true
        // $v0 = 0 is set in the delay slot, so every early rejection below returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu $v0, $zero, $zero
        if (!equal)
        {
            bool notEqual = !(ctx->GetU64(21) == ctx->GetU64(0)); // bne $s5, $zero
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)); // lwc1 $f12, 32($sp)
            bool facingAway = false;
            if (!notEqual)
            {
                ctx->SetFpuBits(0, ctx->GetU32(0)); // mtc1 $zero, $f0
                // With $t3 zero, a positive N·D is rejected, so only faces whose normal E1 × E2
                // points against D count. In the example, D = (0,0,10) gives N·D = 10 and no hit.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]); // c.lt.s $f0, $f20
                facingAway = ctx->Cop1Condition; // bc1t — branch if true
            }
            if (!facingAway)
            {
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lwc1 $f6, 0($s1)
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u)); // lwc1 $f2, 36($sp)
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)); // lwc1 $f5, 4($s1)
                ctx->F[0] = Ps2Float.Mul(ctx->F[12], ctx->F[6]); // mul.s $f0, $f12, $f6
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)); // lwc1 $f4, 8($s1)
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]); // mul.s $f2, $f2, $f5
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u)); // lwc1 $f1, 40($sp)
                ctx->SetFpuBits(3, ctx->GetU32(0)); // mtc1 $zero, $f3
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]); // mul.s $f1, $f1, $f4
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]); // add.s $f0, $f0, $f2
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]); // add.s $f0, $f0, $f1
                ctx->F[0] = Ps2Float.Add(ctx->F[21], ctx->F[0]); // add.s $f0, $f21, $f0
                ctx->F[0] = Ps2Float.Neg(ctx->F[0]); // neg.s $f0, $f0
                // t = (N·V0 − N·P) / (N·D) is the multiple of D that reaches the plane. Example:
                // V0 = (0,0,0), V1 = (1,0,0) and V2 = (0,1,0) give N = (0,0,1). With P =
                // (0.25,0.25,5) and D = (0,0,−10), N·D = −10 and t = (0 − 5) / −10 = 0.5.
                ctx->F[26] = Ps2Float.Div(ctx->F[0], ctx->F[20]); // div.s $f26, $f0, $f20
                // A t at or below zero is rejected with $v0 = 0, so a plane at or behind the start
                // point never counts.
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[26], ctx->F[3]); // c.le.s $f26, $f3
                bool equal_b1 = ctx->Cop1Condition; // bc1t — branch if true
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu $v0, $zero, $zero
                if (!equal_b1)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(23))); // lwc1 $f0, 0($s7)
                    // A hit farther than the best distance at $t1 is dropped. An equal distance
                    // passes and overwrites it.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[26]); // c.lt.s $f0, $f26
                    bool equal2 = ctx->Cop1Condition; // bc1t — branch if true
                    if (!equal2)
                    {
                        // H = P + t·D is stored at sp+48. f6, f5 and f4 still hold P.x, P.y and
                        // P.z because no call comes in between. Example: (0.25,0.25,5) +
                        // 0.5·(0,0,−10) = (0.25,0.25,0).
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)); // lwc1 $f2, 8($s0)
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lwc1 $f0, 0($s0)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)); // lwc1 $f1, 4($s0)
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[26]); // mul.s $f2, $f2, $f26
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[26]); // mul.s $f0, $f0, $f26
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[26]); // mul.s $f1, $f1, $f26
                        ctx->F[2] = Ps2Float.Add(ctx->F[4], ctx->F[2]); // add.s $f2, $f4, $f2
                        ctx->F[0] = Ps2Float.Add(ctx->F[6], ctx->F[0]); // add.s $f0, $f6, $f0
                        ctx->F[1] = Ps2Float.Add(ctx->F[5], ctx->F[1]); // add.s $f1, $f5, $f1
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(2)); // swc1 $f2, 56($sp)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0)); // swc1 $f0, 48($sp)
                        ctx->SetU64(31, 0x3FD8F0u); // jal 0x0035d6e8
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(1)); // swc1 $f1, 52($sp)
                        sub_0035D6E8(ctx, ram);
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u)); // lwc1 $f12, 36($sp)
                        ctx->SetU64(31, 0x3FD8FCu); // jal 0x0035d6e8
                        ctx->SetFpuBits(20, ctx->GetFpuBits(0)); // mov.s $f20, $f0
                        sub_0035D6E8(ctx, ram);
                        // Picks the two components i, j (in $a0, $a1) for a 2D projection by
                        // comparing sub_0035D6E8 results on N.x, N.y and N.z. The pair is (1,2)
                        // when the x result is not exceeded by the y and z results. Otherwise it
                        // is (0,2) when the y result is not exceeded by the x and z results, and
                        // otherwise (0,1). On ties, x is dropped first, then y.
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]); // c.le.s $f0, $f20
                        bool axisChosen = false;
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetU64(31, 0x3FD914u); // jal 0x0035d6e8
                            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)); // lwc1 $f12, 32($sp)
                            sub_0035D6E8(ctx, ram);
                            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u)); // lwc1 $f12, 40($sp)
                            ctx->SetU64(31, 0x3FD920u); // jal 0x0035d6e8
                            ctx->SetFpuBits(20, ctx->GetFpuBits(0)); // mov.s $f20, $f0
                            sub_0035D6E8(ctx, ram);
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]); // c.le.s $f0, $f20
                            bool equal3 = ctx->Cop1Condition; // bc1tl — likely branch
                            // $a0 = 1 is set whether or not the branch is taken. If no pair is
                            // chosen here, the fallback below resets it to 0.
                            ctx->SetS32(4, 1); // addiu $a0, $zero, 1
                            if (equal3)
                            {
                                ctx->SetS32(5, 2); // addiu $a1, $zero, 2
                                axisChosen = true;
                            }
                        }
                        if (!axisChosen)
                        {
                            ctx->SetU64(31, 0x3FD940u); // jal 0x0035d6e8
                            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u)); // lwc1 $f12, 36($sp)
                            sub_0035D6E8(ctx, ram);
                            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)); // lwc1 $f12, 32($sp)
                            ctx->SetU64(31, 0x3FD94Cu); // jal 0x0035d6e8
                            ctx->SetFpuBits(20, ctx->GetFpuBits(0)); // mov.s $f20, $f0
                            sub_0035D6E8(ctx, ram);
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]); // c.le.s $f0, $f20
                            bool notTaken = !(ctx->Cop1Condition); // bc1f — taken when false
                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // addu $a0, $zero, $zero
                            if (!notTaken)
                            {
                                ctx->SetU64(31, 0x3FD964u); // jal 0x0035d6e8
                                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u)); // lwc1 $f12, 36($sp)
                                sub_0035D6E8(ctx, ram);
                                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u)); // lwc1 $f12, 40($sp)
                                ctx->SetU64(31, 0x3FD970u); // jal 0x0035d6e8
                                ctx->SetFpuBits(20, ctx->GetFpuBits(0)); // mov.s $f20, $f0
                                sub_0035D6E8(ctx, ram);
                                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]); // c.le.s $f0, $f20
                                bool notTaken2 = !(ctx->Cop1Condition); // bc1tl — likely branch
                                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // addu $a0, $zero, $zero
                                if (!notTaken2)
                                {
                                    ctx->SetS32(5, 2); // addiu $a1, $zero, 2
                                    axisChosen = true;
                                }
                            }
                            if (!axisChosen)
                            {
                                ctx->SetS32(5, 1); // addiu $a1, $zero, 1
                            }
                        }
                        // Component index times 4 gives the byte offset of a float: 1 becomes 4
                        // and 2 becomes 8.
                        ctx->SetS32(4, (int)(ctx->GetU32(4) << 2)); // sll $a0, $a0, 2
                        ctx->SetS32(5, (int)(ctx->GetU32(5) << 2)); // sll $a1, $a1, 2
                        // After these loads, f23 = E1[i], f21 = E2[i], f20 = E1[j], f24 = E2[j],
                        // f22 = Hi' = H[i] − V0[i] and f25 = Hj' = H[j] − V0[j].
                        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(4)); // addu $v0, $s3, $a0
                        ctx->SetS32(6, ctx->GetS32(20) + ctx->GetS32(4)); // addu $a2, $s4, $a0
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lwc1 $f5, 0($v0)
                        ctx->SetS32(3, ctx->GetS32(29) + 48); // addiu $v1, $sp, 48
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))); // lwc1 $f0, 0($a2)
                        ctx->SetS32(7, ctx->GetS32(3) + ctx->GetS32(5)); // addu $a3, $v1, $a1
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4)); // addu $v1, $v1, $a0
                        ctx->SetS32(8, ctx->GetS32(18) + ctx->GetS32(5)); // addu $t0, $s2, $a1
                        ctx->F[23] = Ps2Float.Sub(ctx->F[0], ctx->F[5]); // sub.s $f23, $f0, $f5
                        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(5)); // addu $v0, $s3, $a1
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lwc1 $f0, 0($v1)
                        ctx->SetS32(6, ctx->GetS32(18) + ctx->GetS32(4)); // addu $a2, $s2, $a0
                        ctx->SetS32(5, ctx->GetS32(20) + ctx->GetS32(5)); // addu $a1, $s4, $a1
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lwc1 $f1, 0($v0)
                        ctx->F[22] = Ps2Float.Sub(ctx->F[0], ctx->F[5]); // sub.s $f22, $f0, $f5
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))); // lwc1 $f2, 0($a3)
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))); // lwc1 $f3, 0($a2)
                        ctx->SetFpuBits(12, ctx->GetFpuBits(23)); // mov.s $f12, $f23
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lwc1 $f4, 0($a1)
                        ctx->F[25] = Ps2Float.Sub(ctx->F[2], ctx->F[1]); // sub.s $f25, $f2, $f1
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8))); // lwc1 $f0, 0($t0)
                        ctx->F[21] = Ps2Float.Sub(ctx->F[3], ctx->F[5]); // sub.s $f21, $f3, $f5
                        ctx->F[20] = Ps2Float.Sub(ctx->F[4], ctx->F[1]); // sub.s $f20, $f4, $f1
                        ctx->SetU64(31, 0x3FD9F8u); // jal 0x0035d6e8
                        ctx->F[24] = Ps2Float.Sub(ctx->F[0], ctx->F[1]); // sub.s $f24, $f0, $f1
                        sub_0035D6E8(ctx, ram);
                        ctx->SetS32(1, 925302784); // lui $at, 0x3727
                        ctx->SetU64(1, ctx->GetU64(1) | 50604ul); // ori $at, $at, 0xc5ac
                        ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1 $at, $f1
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]); // c.lt.s $f0, $f1
                        bool inside = false;
                        // Solves H − V0 = a·E1 + b·E2 in the (i, j) plane. When the sub_0035D6E8
                        // result for E1[i] is not below the threshold built from 0x3727C5AC, b =
                        // (Hj'·E1i − Hi'·E1j) / (E2j·E1i − E2i·E1j) and a = (Hi' − b·E2i) / E1i.
                        // Otherwise b = Hi' / E2i and a = (Hj' − b·E2j) / E1j, so E1[i] is never a
                        // divisor on that path. Example with i = 0, j = 1, E1 = (1,0,0), E2 =
                        // (0,1,0) and Hi' = Hj' = 0.25: b = (0.25·1 − 0.25·0) / (1·1 − 0·0) =
                        // 0.25, a = (0.25 − 0.25·0) / 1 = 0.25, and a + b = 0.5, so the point is
                        // inside.
                        if (!ctx->Cop1Condition)
                        {
                            ctx->F[1] = Ps2Float.Mul(ctx->F[25], ctx->F[23]); // mul.s $f1, $f25, $f23
                            ctx->F[0] = Ps2Float.Mul(ctx->F[24], ctx->F[23]); // mul.s $f0, $f24, $f23
                            ctx->F[2] = Ps2Float.Mul(ctx->F[21], ctx->F[20]); // mul.s $f2, $f21, $f20
                            ctx->F[3] = Ps2Float.Mul(ctx->F[22], ctx->F[20]); // mul.s $f3, $f22, $f20
                            ctx->SetFpuBits(4, ctx->GetU32(0)); // mtc1 $zero, $f4
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]); // sub.s $f0, $f0, $f2
                            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]); // sub.s $f1, $f1, $f3
                            ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[0]); // div.s $f1, $f1, $f0
                            // Inside means 0 ≤ b ≤ 1, a ≥ 0 and a + b ≤ 1, all inclusive, so
                            // points on an edge or a vertex count as hits.
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[4], ctx->F[1]); // c.le.s $f4, $f1
                            if (ctx->Cop1Condition)
                            {
                                // 0x3F800000 is 1.0f in IEEE 754 single precision, the upper bound
                                // for b and for a + b.
                                ctx->SetS32(1, 1065353216); // lui $at, 0x3f80
                                ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1 $at, $f2
                                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[2]); // c.le.s $f1, $f2
                                if (ctx->Cop1Condition)
                                {
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[21]); // mul.s $f0, $f1, $f21
                                    ctx->F[0] = Ps2Float.Sub(ctx->F[22], ctx->F[0]); // sub.s $f0, $f22, $f0
                                    ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[23]); // div.s $f0, $f0, $f23
                                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[4], ctx->F[0]); // c.le.s $f4, $f0
                                    bool equal6 = ctx->Cop1Condition; // bc1f — taken when false
                                    // $s6 is cleared in the branch delay slot on both outcomes, so
                                    // it becomes 1 only when every inside test passes.
                                    ctx->SetU64(22, (ctx->GetU64(0) + ctx->GetU64(0))); // addu $s6, $zero, $zero
                                    if (equal6)
                                    {
                                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]); // add.s $f0, $f0, $f1
                                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]); // c.le.s $f0, $f2
                                        inside = ctx->Cop1Condition;
                                    }
                                }
                            }
                        }
                        else
                        {
                            ctx->F[1] = Ps2Float.Div(ctx->F[22], ctx->F[21]); // div.s $f1, $f22, $f21
                            ctx->SetFpuBits(2, ctx->GetU32(0)); // mtc1 $zero, $f2
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]); // c.le.s $f2, $f1
                            bool equal4 = ctx->Cop1Condition; // bc1f — taken when false
                            if (equal4)
                            {
                                ctx->SetS32(1, 1065353216); // lui $at, 0x3f80
                                ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1 $at, $f3
                                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[3]); // c.le.s $f1, $f3
                                bool equal5 = ctx->Cop1Condition; // bc1f — taken when false
                                if (equal5)
                                {
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[24]); // mul.s $f0, $f1, $f24
                                    ctx->F[0] = Ps2Float.Sub(ctx->F[25], ctx->F[0]); // sub.s $f0, $f25, $f0
                                    ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[20]); // div.s $f0, $f0, $f20
                                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[0]); // c.le.s $f2, $f0
                                    bool equal6 = ctx->Cop1Condition; // bc1f — taken when false
                                    ctx->SetU64(22, (ctx->GetU64(0) + ctx->GetU64(0))); // addu $s6, $zero, $zero
                                    if (equal6)
                                    {
                                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]); // add.s $f0, $f0, $f1
                                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[3]); // c.le.s $f0, $f3
                                        inside = ctx->Cop1Condition;
                                    }
                                }
                            }
                        }
                        if (inside)
                        {
                            ctx->SetS32(22, 1); // addiu $s6, $zero, 1
                        }
                        bool equal7 = ctx->GetU64(22) == ctx->GetU64(0); // beq $s6, $zero
                        ctx->SetU64(2, (ctx->GetU64(22) + ctx->GetU64(0))); // addu $v0, $s6, $zero
                        if (!equal7)
                        {
                            // On a hit, t replaces the best distance and the 12 bytes of H go to
                            // $t2. The sdl/sdr pair means $t2 needs no 8-byte alignment. On a
                            // miss, neither output is touched.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetFpuBits(26)); // swc1 $f26, 0($s7)
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u); // ldl $v0, 55($sp)
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u); // ldr $v0, 48($sp)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u)); // lw $v1, 56($sp)
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(30) + 7u); // sdl $v0, 7($fp)
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(30)); // sdr $v0, 0($fp)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 8u, ctx->GetU32(3)); // sw $v1, 8($fp)
                            ctx->SetU64(2, (ctx->GetU64(22) + ctx->GetU64(0))); // addu $v0, $s6, $zero
                        }
                    }
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u)); // lq $s0, 224($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u)); // lq $s1, 208($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u)); // lq $s2, 192($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u)); // lq $s3, 176($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u)); // lq $s4, 160($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u)); // lq $s5, 144($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u)); // lq $s6, 128($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u)); // lq $s7, 112($sp)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)); // lq $fp, 96($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u)); // ld $ra, 80($sp)
        ctx->SetFpuBits(26, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 288u)); // lwc1 $f26, 288($sp)
        ctx->SetFpuBits(25, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 280u)); // lwc1 $f25, 280($sp)
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272u)); // lwc1 $f24, 272($sp)
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 264u)); // lwc1 $f23, 264($sp)
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u)); // lwc1 $f22, 256($sp)
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 248u)); // lwc1 $f21, 248($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u)); // lwc1 $f20, 240($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 304); // addiu $sp, $sp, 304
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }
}
