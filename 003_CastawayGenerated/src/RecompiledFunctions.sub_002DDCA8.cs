using Castaway.Core;
using System.Runtime.CompilerServices;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    public static unsafe void sub_002DDCA8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the body is skipped and no frame is built.
        if (RuntimeDispatcher.CheckEntry(0x002DDCA8, ctx, ram))
            return;
        // The frame is 400 bytes. Locals use sp+0..191, $ra sits at 192 and saved registers at
        // 208..384. It must match the +400 before the return.
        ctx->SetS32(29, ctx->GetS32(29) + -400); // addiu $sp,$sp,-400 (addiu $sp, $sp, -400)
        ctx->SetS32(1, 1056964608); // lui $at,0x3F00 (lui $at, 0x3F00)
        ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 $at,$f0 (mtc1 $at, $f0)
        ctx->SetS32(2, 5046272); // lui $v0,0x004D (lui $v0, 0x004D)
        // Callee-saved GPRs are saved as full 128-bit quads so their upper halves survive. Each
        // offset must pair with the lq restore before the return.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336, ctx->GetVec(16)); // sq $s0,336($sp) (sq $s0, $336($sp))
        ctx->SetS32(2, ctx->GetS32(2) + -6752); // addiu $v0,$v0,-6752 (addiu $v0, $v0, $-6752)
        ctx->SetS32(16, ctx->GetS32(29) + 64); // addiu $s0,$sp,64 (addiu $s0, $sp, 64)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(0)); // swc1 $f0,64($sp) (swc1 $f0, $64($sp))
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320, ctx->GetVec(17)); // sq $s1,320($sp) (sq $s1, $320($sp))
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(18)); // sq $s2,304($sp) (sq $s2, $304($sp))
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(19)); // sq $s3,288($sp) (sq $s3, $288($sp))
        // s2 = a0 + 832 is passed as t1 to every sub_003045D8 call.
        ctx->SetS32(18, ctx->GetS32(4) + 832); // addiu $s2,$a0,832 (addiu $s2, $a0, 832)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(20)); // sq $s4,272($sp) (sq $s4, $272($sp))
        // Moving the incoming a2 to s3 and a1 to s7 keeps them across calls that clobber argument
        // registers.
        ctx->SetU64(19, (ctx->GetU64(6) + ctx->GetU64(0))); // or $s3,$a2,$zero (or $s3, $a2, $zero)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(21)); // sq $s5,256($sp) (sq $s5, $256($sp))
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(22)); // sq $s6,240($sp) (sq $s6, $240($sp))
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(23)); // sq $s7,224($sp) (sq $s7, $224($sp))
        ctx->SetS32(22, 5308416); // lui $s6,0x0051 (lui $s6, 0x0051)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(30)); // sq $fp,208($sp) (sq $fp, $208($sp))
        ctx->SetU64(23, (ctx->GetU64(5) + ctx->GetU64(0))); // or $s7,$a1,$zero (or $s7, $a1, $zero)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 384, ctx->GetFpuBits(24)); // swc1 $f24,384($sp) (swc1 $f24, $384($sp))
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 360, ctx->GetFpuBits(21)); // swc1 $f21,360($sp) (swc1 $f21, $360($sp))
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 352, ctx->GetFpuBits(20)); // swc1 $f20,352($sp) (swc1 $f20, $352($sp))
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192, ctx->GetU64(31)); // sd $ra,192($sp) (sd $ra, $192($sp))
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 376, ctx->GetFpuBits(23)); // swc1 $f23,376($sp) (swc1 $f23, $376($sp))
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 368, ctx->GetFpuBits(22)); // swc1 $f22,368($sp) (swc1 $f22, $368($sp))
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(2)); // sw $v0,56($sp) (sw $v0, $56($sp))
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0)); // sw $zero,0($sp) (sw $zero, $0($sp))
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(0)); // swc1 $f0,4($s0) (swc1 $f0, $4($s0))
        // The ldl/ldr and sdl/sdr pairs do an unaligned 8-byte copy of sp+64..71 to sp+4..11. Both
        // words were just set to the same f0 constant (sp+64 directly, sp+68 via s0+4).
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71); // ldl $v0,71($sp) (ldl $v0, $71($sp))
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64); // ldr $v0,64($sp) (ldr $v0, $64($sp))
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 11); // sdl $v0,11($sp) (sdl $v0, $11($sp))
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 4); // sdr $v0,4($sp) (sdr $v0, $4($sp))
        // sp+64..71 is zeroed and then copied the same way to sp+44..51. The zeroing must come
        // first or the old constant would be copied.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(0)); // sw $zero,64($sp) (sw $zero, $64($sp))
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(0)); // sw $zero,68($sp) (sw $zero, $68($sp))
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71); // ldl $v0,71($sp) (ldl $v0, $71($sp))
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64); // ldr $v0,64($sp) (ldr $v0, $64($sp))
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 51); // sdl $v0,51($sp) (sdl $v0, $51($sp))
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 44); // sdr $v0,44($sp) (sdr $v0, $44($sp))
        // $ra is set before each call to mirror the jal link value, since callees and the
        // dispatcher may read it.
        ctx->SetU64(31, 3005772ul); // $ra = 0x002DDD4C
        // fp keeps s0 (sp+64) so the retry loop can pass it as a3 after s0 is repointed.
        ctx->SetU64(30, ctx->GetU64(16) + ctx->GetU64(0)); // or $fp,$s0,$zero (or $fp, $s0, $zero)
        sub_003BD250(ctx, ram); // jal 3BD250 (jal 0x003BD250)
        ctx->SetS32(1, 1096810496); // lui $at,0x4160 (lui $at, 0x4160)
        ctx->SetFpuBits(21, ctx->GetU32(1)); // mtc1 $at,$f21 (mtc1 $at, $f21)
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // or $a0,$v0,$zero (or $a0, $v0, $zero)
        ctx->SetS32(5, 16); // addiu $a1,$zero,16 (addiu $a1, $zero, 16)
        ctx->SetS32(6, 16); // addiu $a2,$zero,16 (addiu $a2, $zero, 16)
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // or $a3,$zero,$zero (or $a3, $zero, $zero)
        ctx->SetS32(1, 1045168128); // lui $at,0x3E4C (lui $at, 0x3E4C)
        ctx->SetU64(1, ctx->GetU64(1) | 52429ul); // ori $at,$at,0xCCCD (ori $at, $at, 0xCCCD)
        ctx->SetFpuBits(24, ctx->GetU32(1)); // mtc1 $at,$f24 (mtc1 $at, $f24)
        ctx->SetU64(31, 3005816ul); // $ra = 0x002DDD78
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // or $t0,$zero,$zero (or $t0, $zero, $zero)
        sub_003BFC60(ctx, ram); // jal 3BFC60 (jal 0x003BFC60)
        ctx->SetS32(1, 1045692416); // lui $at,0x3E54 (lui $at, 0x3E54)
        ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 $at,$f0 (mtc1 $at, $f0)
        ctx->SetS32(5, ctx->GetS32(29) + 80); // addiu $a1,$sp,80 (addiu $a1, $sp, 80)
        ctx->SetS32(1, 1048313856); // lui $at,0x3E7C (lui $at, 0x3E7C)
        ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1 $at,$f1 (mtc1 $at, $f1)
        ctx->SetS32(6, ctx->GetS32(29) + 96); // addiu $a2,$sp,96 (addiu $a2, $sp, 96)
        ctx->SetS32(1, 1058734080); // lui $at,0x3F1B (lui $at, 0x3F1B)
        ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1 $at,$f2 (mtc1 $at, $f2)
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0)); // or $a3,$s0,$zero (or $a3, $s0, $zero)
        ctx->SetS32(1, 1065353216); // lui $at,0x3F80 (lui $at, 0x3F80)
        ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1 $at,$f3 (mtc1 $at, $f3)
        // s5 and s4 keep sp+80 and sp+96 so each loop pass can reload a1 and a2.
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0)); // or $s5,$a1,$zero (or $s5, $a1, $zero)
        // This is the value returned by sub_003BFC60. It is parked in the frame because v0 is
        // clobbered by later calls, and it is reloaded at sp+12 into s0 for sub_003BFF60.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(2)); // sw $v0,12($sp) (sw $v0, $12($sp))
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0)); // or $s4,$a2,$zero (or $s4, $a2, $zero)
        // sp+64..76 are restaged here as four floats (f0 at 64, f1 at 68, f2 at 72, f3 at 76).
        // They are later copied word by word to v0+96.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(0)); // swc1 $f0,64($sp) (swc1 $f0, $64($sp))
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or $a0,$sp,$zero (or $a0, $sp, $zero)
        // sp+36 is cleared before the first sub_003045D8 call and read back after each call as the
        // value compared with f20.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0)); // sw $zero,36($sp) (sw $zero, $36($sp))
        ctx->SetFpuBits(12, ctx->GetFpuBits(21)); // mov.s $f12,$f21 (mov.s $f12, $f21)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetFpuBits(2)); // swc1 $f2,8($s0) (swc1 $f2, $8($s0))
        ctx->SetS32(8, 2); // addiu $t0,$zero,2 (addiu $t0, $zero, 2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(1)); // swc1 $f1,4($s0) (swc1 $f1, $4($s0))
        ctx->SetU64(9, ctx->GetU64(18) + ctx->GetU64(0)); // or $t1,$s2,$zero (or $t1, $s2, $zero)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(3)); // swc1 $f3,12($s0) (swc1 $f3, $12($s0))
        ctx->SetS32(1, -1035468800); // lui $at,0xC248 (lui $at, 0xC248)
        ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1 $at,$f2 (mtc1 $at, $f2)
        // s3 (the incoming a2) points to a block holding two pointers at offsets 0 and 4. Its
        // words at 8 and 12 are passed later as a3 and t0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); // lw $v0,0($s3) (lw $v0, $0($s3))
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4)); // lw $v1,4($s3) (lw $v1, $4($s3))
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lwc1 $f0,0($v0) (lwc1 $f0, $0($v0))
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4)); // lwc1 $f1,4($v0) (lwc1 $f1, $4($v0))
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(0)); // swc1 $f0,80($sp) (swc1 $f0, $80($sp))
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetFpuBits(1)); // swc1 $f1,84($sp) (swc1 $f1, $84($sp))
        ctx->SetS32(1, 1143734272); // lui $at,0x442C (lui $at, 0x442C)
        ctx->SetU64(1, ctx->GetU64(1) | 32768ul); // ori $at,$at,0x8000 (ori $at, $at, 0x8000)
        ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1 $at,$f1 (mtc1 $at, $f1)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)); // lwc1 $f0,4($v1) (lwc1 $f0, $4($v1))
        // This overwrites the f0 just stored at sp+80, so only the value at sp+84 survives from
        // the first load out of the v0 block.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(2)); // swc1 $f2,80($sp) (swc1 $f2, $80($sp))
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetFpuBits(0)); // swc1 $f0,100($sp) (swc1 $f0, $100($sp))
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(1)); // swc1 $f1,96($sp) (swc1 $f1, $96($sp))
        ctx->SetS32(1, 1061945344); // lui $at,0x3F4C (lui $at, 0x3F4C)
        ctx->SetU64(1, ctx->GetU64(1) | 52429ul); // ori $at,$at,0xCCCD (ori $at, $at, 0xCCCD)
        ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1 $at,$f2 (mtc1 $at, $f2)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lwc1 $f0,0($v0) (lwc1 $f0, $0($v0))
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lwc1 $f1,0($v1) (lwc1 $f1, $0($v1))
        // f20 = (word 0 of the block at v1 - word 0 of the block at v0) * f2. It sits in a
        // callee-saved register, so it survives the sub_003045D8 calls and serves as the fixed
        // threshold for every comparison.
        ctx->F[20] = Ps2Float.Sub(ctx->F[1], ctx->F[0]); // sub.s $f20,$f1,$f0 (sub.s $f20, $f1, $f0)
        ctx->SetU64(31, 3006000ul); // $ra = 0x002DDE30
        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[2]); // mul.s $f20,$f20,$f2 (mul.s $f20, $f20, $f2)
        sub_003045D8(ctx, ram); // jal 3045D8 (jal 0x003045D8)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36)); // lwc1 $f0,36($sp) (lwc1 $f0, $36($sp))
        // s1 and s0 are repointed to sp+112 and sp+176 whether or not the loop runs, since the
        // code after it uses both.
        ctx->SetS32(17, ctx->GetS32(29) + 112); // addiu $s1,$sp,112 (addiu $s1, $sp, 112)
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]); // c.lt.s $f20,$f0 (c.lt.s $f20, $f0)
        ctx->SetS32(16, ctx->GetS32(29) + 176); // addiu $s0,$sp,176 (addiu $s0, $sp, 176)
        // The loop runs only when the first call's result at sp+36 exceeds f20. f21 is lowered by
        // f22 once before the first retry. Each pass calls sub_003045D8 with f12 = f21, then
        // lowers f21 again. So f21 on exit is the last value actually passed.
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(1, 1091567616); // lui $at,0x4110 (lui $at, 0x4110)
            ctx->SetFpuBits(23, ctx->GetU32(1)); // mtc1 $at,$f23 (mtc1 $at, $f23)
            ctx->SetFpuBits(22, ctx->GetFpuBits(24)); // mov.s $f22,$f24 (mov.s $f22, $f24)
            ctx->F[21] = Ps2Float.Sub(ctx->F[21], ctx->F[22]); // sub.s $f21,$f21,$f22 (sub.s $f21, $f21, $f22)
            {
                while (true)
                {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or $a0,$sp,$zero (or $a0, $sp, $zero)
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0)); // or $a1,$s5,$zero (or $a1, $s5, $zero)
                    ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0)); // or $a2,$s4,$zero (or $a2, $s4, $zero)
                    ctx->SetU64(7, ctx->GetU64(30) + ctx->GetU64(0)); // or $a3,$fp,$zero (or $a3, $fp, $zero)
                    ctx->SetS32(8, 2); // addiu $t0,$zero,2 (addiu $t0, $zero, 2)
                    ctx->SetFpuBits(12, ctx->GetFpuBits(21)); // mov.s $f12,$f21 (mov.s $f12, $f21)
                    ctx->SetU64(31, 3006072ul); // $ra = 0x002DDE78
                    ctx->SetU64(9, ctx->GetU64(18) + ctx->GetU64(0)); // or $t1,$s2,$zero (or $t1, $s2, $zero)
                    sub_003045D8(ctx, ram); // jal 3045D8 (jal 0x003045D8)
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36)); // lwc1 $f0,36($sp) (lwc1 $f0, $36($sp))
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]); // c.lt.s $f20,$f0 (c.lt.s $f20, $f0)
                    // The first exit condition is that the result re-read from sp+36 no longer
                    // exceeds f20. That result is refreshed by every call, so this test must come
                    // after the call.
                    if (!ctx->Cop1Condition)
                    {
                        break;
                    }
                    // The second exit condition is that f21 no longer exceeds f23. This bounds the
                    // loop even if the result never drops, because f22 is a fixed positive
                    // constant and f21 falls by it every pass.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[23], ctx->F[21]); // c.lt.s $f23,$f21 (c.lt.s $f23, $f21)
                    if (!ctx->Cop1Condition)
                    {
                        break;
                    }
                    ctx->F[21] = Ps2Float.Sub(ctx->F[21], ctx->F[22]); // sub.s $f21,$f21,$f22 (sub.s $f21, $f21, $f22)
                }
            }
        }
        // s1 names the 64-byte area sp+112..175, passed to sub_003DB680 and then to the two calls
        // that follow.
        ctx->SetU64(31, 3006116ul); // $ra = 0x002DDEA4
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // or $a0,$s1,$zero (or $a0, $s1, $zero)
        sub_003DB680(ctx, ram); // jal 3DB680 (jal 0x003DB680)
        ctx->SetS32(1, 1065353216); // lui $at,0x3F80 (lui $at, 0x3F80)
        ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1 $at,$f1 (mtc1 $at, $f1)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // or $a0,$s1,$zero (or $a0, $s1, $zero)
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // or $a1,$s0,$zero (or $a1, $s0, $zero)
        // sp+176..184 is filled as (f24 + f1, f1, f1) for sub_003C7DA8. It is then refilled as
        // (f24 * f0, 0, 0) for sub_003DBDE0.
        ctx->F[0] = Ps2Float.Add(ctx->F[24], ctx->F[1]); // add.s $f0,$f24,$f1 (add.s $f0, $f24, $f1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176, ctx->GetFpuBits(0)); // swc1 $f0,176($sp) (swc1 $f0, $176($sp))
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetFpuBits(1)); // swc1 $f1,8($s0) (swc1 $f1, $8($s0))
        ctx->SetU64(31, 3006152ul); // $ra = 0x002DDEC8
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(1)); // swc1 $f1,4($s0) (swc1 $f1, $4($s0))
        sub_003C7DA8(ctx, ram); // jal 3C7DA8 (jal 0x003C7DA8)
        ctx->SetS32(1, -1012924416); // lui $at,0xC3A0 (lui $at, 0xC3A0)
        ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 $at,$f0 (mtc1 $at, $f0)
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // or $a1,$s0,$zero (or $a1, $s0, $zero)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 180, ctx->GetU32(0)); // sw $zero,180($sp) (sw $zero, $180($sp))
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // or $a0,$s1,$zero (or $a0, $s1, $zero)
        ctx->F[0] = Ps2Float.Mul(ctx->F[24], ctx->F[0]); // mul.s $f0,$f24,$f0 (mul.s $f0, $f24, $f0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 184, ctx->GetU32(0)); // sw $zero,184($sp) (sw $zero, $184($sp))
        ctx->SetU64(31, 3006188ul); // $ra = 0x002DDEEC
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176, ctx->GetFpuBits(0)); // swc1 $f0,176($sp) (swc1 $f0, $176($sp))
        sub_003DBDE0(ctx, ram); // jal 3DBDE0 (jal 0x003DBDE0)
        // 0x00510000 + 19760 = 0x00514D30. The word at offset 440 from there is a pointer, and the
        // four staged floats go to its offsets 96..108.
        ctx->SetS32(3, (int)(ctx->GetU32(22) + 19760)); // addiu $v1,$s6,19760 (addiu $v1, $s6, 19760)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64)); // lwc1 $f0,64($sp) (lwc1 $f0, $64($sp))
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 440)); // lw $v0,440($v1) (lw $v0, $440($v1))
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0)); // or $a1,$s7,$zero (or $a1, $s7, $zero)
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0)); // or $a2,$s1,$zero (or $a2, $s1, $zero)
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or $a0,$sp,$zero (or $a0, $sp, $zero)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 96, ctx->GetFpuBits(0)); // swc1 $f0,96($v0) (swc1 $f0, $96($v0))
        ctx->SetS32(2, ctx->GetS32(2) + 96); // addiu $v0,$v0,96 (addiu $v0, $v0, 96)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68)); // lwc1 $f0,68($sp) (lwc1 $f0, $68($sp))
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0)); // swc1 $f0,4($v0) (swc1 $f0, $4($v0))
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72)); // lwc1 $f1,72($sp) (lwc1 $f1, $72($sp))
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(1)); // swc1 $f1,8($v0) (swc1 $f1, $8($v0))
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76)); // lwc1 $f0,76($sp) (lwc1 $f0, $76($sp))
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(0)); // swc1 $f0,12($v0) (swc1 $f0, $12($v0))
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12)); // lw $t0,12($s3) (lw $t0, $12($s3))
        ctx->SetU64(31, 3006256ul); // $ra = 0x002DDF30
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8)); // lw $a3,8($s3) (lw $a3, $8($s3))
        sub_003447F0(ctx, ram); // jal 3447F0 (jal 0x003447F0)
        ctx->SetS32(6, 5046272); // lui $a2,0x004D (lui $a2, 0x004D)
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or $a0,$sp,$zero (or $a0, $sp, $zero)
        // This rewrites the same 0x004D0000 - 6752 = 0x004CE5A0 stored earlier at sp+56, because
        // the calls in between may have changed that slot.
        ctx->SetS32(2, ctx->GetS32(6) + -6752); // addiu $v0,$a2,-6752 (addiu $v0, $a2, $-6752)
        ctx->SetU64(31, 3006276ul); // $ra = 0x002DDF44
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(2)); // sw $v0,56($sp) (sw $v0, $56($sp))
        sub_003448A8(ctx, ram); // jal 3448A8 (jal 0x003448A8)
        ctx->SetU64(31, 3006284ul); // $ra = 0x002DDF4C
        // s0 is reloaded because it was repointed to sp+176 and clobbered by the calls.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12)); // lw $s0,12($sp) (lw $s0, $12($sp))
        sub_003BD250(ctx, ram); // jal 3BD250 (jal 0x003BD250)
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // or $a1,$s0,$zero (or $a1, $s0, $zero)
        ctx->SetU64(31, 3006296ul); // $ra = 0x002DDF58
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // or $a0,$v0,$zero (or $a0, $v0, $zero)
        sub_003BFF60(ctx, ram); // jal 3BFF60 (jal 0x003BFF60)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336)); // lq $s0,336($sp) (lq $s0, $336($sp))
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320)); // lq $s1,320($sp) (lq $s1, $320($sp))
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304)); // lq $s2,304($sp) (lq $s2, $304($sp))
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288)); // lq $s3,288($sp) (lq $s3, $288($sp))
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272)); // lq $s4,272($sp) (lq $s4, $272($sp))
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256)); // lq $s5,256($sp) (lq $s5, $256($sp))
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240)); // lq $s6,240($sp) (lq $s6, $240($sp))
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224)); // lq $s7,224($sp) (lq $s7, $224($sp))
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208)); // lq $fp,208($sp) (lq $fp, $208($sp))
        // $ra must be reloaded from the frame because every call above overwrote it, and OnReturn
        // uses it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192)); // ld $ra,192($sp) (ld $ra, $192($sp))
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 384)); // lwc1 $f24,384($sp) (lwc1 $f24, $384($sp))
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 376)); // lwc1 $f23,376($sp) (lwc1 $f23, $376($sp))
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 368)); // lwc1 $f22,368($sp) (lwc1 $f22, $368($sp))
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 360)); // lwc1 $f21,360($sp) (lwc1 $f21, $360($sp))
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 352)); // lwc1 $f20,352($sp) (lwc1 $f20, $352($sp))
        // This releases the frame only after all saved registers are reloaded from it.
        ctx->SetS32(29, ctx->GetS32(29) + 400); // addiu $sp,$sp,400 (addiu $sp, $sp, 400)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra (jr $ra)
    }
}
