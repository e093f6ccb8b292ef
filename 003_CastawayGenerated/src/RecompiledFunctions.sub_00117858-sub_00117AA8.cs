using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_00117858
    // Entry: 0x00117858
    // Exit: 0x001178ac
    public static unsafe void sub_00117858(CpuContext* ctx, byte* ram)
    {
        // BB:0x00117858
        if (RuntimeDispatcher.CheckEntry(0x00117858u, ctx, ram)) return;

        // daddiu $sp,$sp,-32
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // lui $v0,0x4a
        ctx->SetS32(2, 4849664);
        // sq $s0,16($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // addiu $v0,$v0,0x7a68
        ctx->SetS32(2, ctx->GetS32(2) + 31320);
        // sd $ra,0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // daddu $s0,$a0,$zero
        ctx->SetU64(16, (ctx->GetU64(4) + /* zero */ ctx->GetU64(0)));
        // sw $v0,152($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(2));
        // addiu $v1,$s0,120
        ctx->SetS32(3, ctx->GetS32(16) + 120);
        // addiu $v0,$s0,132
        ctx->SetS32(2, ctx->GetS32(16) + 132);
        // lwc1 $f0,0($a1)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // swc1 $f0,0($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
        // lwc1 $f1,4($a1)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        // swc1 $f1,4($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(1));
        // lwc1 $f0,8($a1)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        // swc1 $f13,60($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetFpuBits(13));
        // swc1 $f0,8($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(0));
        // swc1 $f12,76($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetFpuBits(12));
        // sw $a2,116($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 116u, ctx->GetU32(6));
        // sw $zero,96($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, /* zero */ ctx->GetU32(0));
        // sw $zero,104($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104u, /* zero */ ctx->GetU32(0));
        // sw $zero,112($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, /* zero */ ctx->GetU32(0));
        // sw $zero,4($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, /* zero */ ctx->GetU32(0));
        // sw $zero,8($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, /* zero */ ctx->GetU32(0));
        // sw $zero,120($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120u, /* zero */ ctx->GetU32(0));
        // sw $zero,4($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, /* zero */ ctx->GetU32(0));
        // sw $zero,8($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, /* zero */ ctx->GetU32(0));
        // sw $zero,132($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, /* zero */ ctx->GetU32(0));
        // lwc1 $f4,0($s0)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // lwc1 $f5,4($s0)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // mul.s $f1,$f4,$f4
        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        // lwc1 $f3,8($s0)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        // mul.s $f0,$f5,$f5
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        // sw $zero,144($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, /* zero */ ctx->GetU32(0));
        // mul.s $f2,$f3,$f3
        ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        // sw $zero,148($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, /* zero */ ctx->GetU32(0));
        // add.s $f1,$f1,$f0
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        // add.s $f1,$f1,$f2
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
        // mov.s $f0,$f1
        ctx->SetFpuBits(0, ctx->GetFpuBits(1));
        // sqrt.s $f0,$f0
        ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
        // swc1 $f0,72($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetFpuBits(0));
        // sqrt.s $f1,$f1
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // lwc1 $f0,132($s0)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u));
        // c.eq.s $f1,$f0
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
        // bc1fl 0x00117900
        if (!ctx->Cop1Condition)
        {
            // li $at,1065353216
            ctx->SetS32(1, 1065353216);
            // mtc1 $at,$f0
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // div.s $f0,$f0,$f1
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            // mul.s $f1,$f3,$f0
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            // mul.s $f2,$f4,$f0
            ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            // mul.s $f0,$f5,$f0
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            // swc1 $f1,8($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(1));
            // swc1 $f2,0($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(2));
            // swc1 $f0,4($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(0));
        }
        // jal 0x00117960
        ctx->SetU64(31, 1145164ul);
        // $a0 is reloaded from $s0 because $s0 is the register saved in this frame and restored at
        // exit. By this point position words 0..8 hold the unit direction, or the raw copy if the
        // length was zero, and word 72 holds the length.
        ctx->SetU64(4, (ctx->GetU64(16) + /* zero */ ctx->GetU64(0)));
        // sub_00117960 rereads words 0, 4, 8, 72 and 76 written above, so this call has to stay
        // after the normalization block. After it returns, this routine hands the same object
        // pointer back in $v0.
        sub_00117960(ctx, ram);
        // daddu $v0,$s0,$zero
        ctx->SetU64(2, (ctx->GetU64(16) + /* zero */ ctx->GetU64(0)));
        // ld $ra,0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // lq $s0,16($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // daddiu $sp,$sp,32
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // jr $ra
        // Return dispatch skipped; explicit via OnReturn
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00117960
    // Entry: 0x00117960
    // Exit: 0x00117aa8
    public static unsafe void sub_00117960(CpuContext* ctx, byte* ram)
    {
        // BB:0x00117960
        if (RuntimeDispatcher.CheckEntry(0x00117960u, ctx, ram)) return;

        // daddiu $sp,$sp,-48
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // lui $at,0x3eaa
        ctx->SetS32(1, 1051328512);
        // ori $at,$at,0xaaab
        ctx->SetU64(1, (ctx->GetU64(1) | 43691ul));
        // mtc1 $at,$f5
        ctx->SetFpuBits(5, ctx->GetU32(1));
        // sq $s0,32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // sw $zero,8($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, /* zero */ ctx->GetU32(0));
        // daddu $s0,$a0,$zero
        ctx->SetU64(16, (ctx->GetU64(4) + /* zero */ ctx->GetU64(0)));
        // sw $zero,4($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, /* zero */ ctx->GetU32(0));
        // sw $zero,0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), /* zero */ ctx->GetU32(0));
        // sd $ra,16($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // sw $zero,92($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, /* zero */ ctx->GetU32(0));
        // sw $zero,100($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100u, /* zero */ ctx->GetU32(0));
        // sw $zero,108($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108u, /* zero */ ctx->GetU32(0));
        // ldl $v0,7($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        // ldr $v0,0($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        // lw $v1,8($sp)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        // sdl $v0,43($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 43u);
        // sdr $v0,36($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 36u);
        // sw $v1,44($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(3));
        // sw $zero,8($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, /* zero */ ctx->GetU32(0));
        // sw $zero,4($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, /* zero */ ctx->GetU32(0));
        // sw $zero,0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), /* zero */ ctx->GetU32(0));
        // lui $at,0x3f80
        ctx->SetS32(1, 1065353216);
        // mtc1 $at,$f9
        ctx->SetFpuBits(9, ctx->GetU32(1));
        // ldl $v0,7($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        // ldr $v0,0($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        // lw $v1,8($sp)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        // sdl $v0,139($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 139u);
        // sdr $v0,132($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 132u);
        // sw $v1,140($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(3));
        // lwc1 $f1,72($s0)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u));
        // lwc1 $f0,76($s0)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
        // mul.s $f1,$f1,$f1
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
        // lwc1 $f7,0($s0)
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // lwc1 $f8,4($s0)
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // mul.s $f2,$f7,$f7
        ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
        // lwc1 $f6,8($s0)
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        // mul.s $f0,$f0,$f1
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        // mul.s $f3,$f8,$f8
        ctx->F[3] = Ps2Float.Mul(ctx->F[8], ctx->F[8]);
        // mul.s $f4,$f6,$f6
        ctx->F[4] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
        // mul.s $f0,$f0,$f5
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
        // add.s $f2,$f2,$f3
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
        // div.s $f1,$f9,$f0
        ctx->F[1] = Ps2Float.Div(ctx->F[9], ctx->F[0]);
        // swc1 $f0,80($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetFpuBits(0));
        // add.s $f2,$f2,$f4
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
        // swc1 $f1,84($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84u, ctx->GetFpuBits(1));
        // sqrt.s $f2,$f2
        ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
        // lwc1 $f0,4($sp)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        // c.eq.s $f2,$f0
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[0]);
        // bc1fl 0x00117aa0
        if (!ctx->Cop1Condition)
        {
            // div.s $f0,$f9,$f2
            ctx->F[0] = Ps2Float.Div(ctx->F[9], ctx->F[2]);
            // mul.s $f1,$f6,$f0
            ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
            // mul.s $f2,$f7,$f0
            ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
            // mul.s $f0,$f8,$f0
            ctx->F[0] = Ps2Float.Mul(ctx->F[8], ctx->F[0]);
            // swc1 $f1,8($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(1));
            // swc1 $f2,0($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(2));
            // swc1 $f0,4($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(0));
        }
        // jal 0x00123c90
        ctx->SetU64(31, 1145452ul);
        // This sets the object pointer as $a0 for the first of three calls. The zero check just
        // above compares against the stack word at 4, which was cleared earlier in this routine,
        // so it is a test against 0.0f. Word 80 is 76 * len^2 * (1/3), and the multiplier
        // 0x3EAAAAAB is the nearest float to 1/3. For example, with len = 2 and word 76 = 3, word
        // 80 is about 4 and word 84 is 0.25.
        ctx->SetU64(4, (ctx->GetU64(16) + /* zero */ ctx->GetU64(0)));
        // $ra is set to the instruction after the jal before every call. The return goes through
        // RuntimeDispatcher.OnReturn with that value, so each SetU64(31, ...) must match its call
        // site.
        sub_00123C90(ctx, ram);
        // jal 0x00117aa8
        ctx->SetU64(31, 1145460ul);
        // $a0 is set again rather than relied on from the previous call, because the callee may
        // reuse it. $s0 is the copy restored by callees, like these routines do with sq/lq.
        ctx->SetU64(4, (ctx->GetU64(16) + /* zero */ ctx->GetU64(0)));
        // sub_00117AA8 needs only $a0, so the float constants for the next call are loaded after
        // it returns. That way this call cannot overwrite them.
        sub_00117AA8(ctx, ram);
        // lui $at,0x449c
        ctx->SetS32(1, 1151074304);
        // ori $at,$at,0x4000
        ctx->SetU64(1, (ctx->GetU64(1) | 16384ul));
        // mtc1 $at,$f12
        ctx->SetFpuBits(12, ctx->GetU32(1));
        // lui $at,0x40a0
        ctx->SetS32(1, 1084227584);
        // mtc1 $at,$f13
        ctx->SetFpuBits(13, ctx->GetU32(1));
        // lui $at,0x3f00
        ctx->SetS32(1, 1056964608);
        // mtc1 $at,$f14
        ctx->SetFpuBits(14, ctx->GetU32(1));
        // jal 0x00123d40
        ctx->SetU64(31, 1145496ul);
        // $f12, $f13 and $f14 carry the float arguments for sub_00123D40. Their bit patterns
        // 0x449C4000, 0x40A00000 and 0x3F000000 are 1250.0f, 5.0f and 0.5f. They must be in place
        // before the jal, and nothing between their loads and the call may touch those registers.
        ctx->SetU64(4, (ctx->GetU64(16) + /* zero */ ctx->GetU64(0)));
        // This is the last call. Afterward the frame is unwound: $ra from sp+16, $s0 from sp+32,
        // and sp is raised by 48, mirroring the prologue offsets.
        sub_00123D40(ctx, ram);
        // ld $ra,16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // lq $s0,32($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // daddiu $sp,$sp,48
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // jr $ra
        // Return dispatch skipped; explicit via OnReturn
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00117aa8
    // Entry: 0x00117aa8
    // Exit: 0x00117ab0
    public static unsafe void sub_00117AA8(CpuContext* ctx, byte* ram)
    {
        // BB:0x00117aa8
        if (RuntimeDispatcher.CheckEntry(0x00117aa8u, ctx, ram)) return;

        // addiu $v0,$a0,12
        ctx->SetS32(2, ctx->GetS32(4) + 12);
        // j 0x00117ab4
        // lwc1 $f1,8($a0)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        // lwc1 $f3,4($v0)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        // The j at the end of this routine has a delay slot. The delay-slot load of word 8 into
        // $f1 has to run before control moves on, which is why it comes before this call. $v0 is
        // left pointing at $a0 + 12, so $f3 is the word at $a0 + 16. $ra is not changed here and
        // there is no OnReturn, so it still holds the caller's return address when sub_00117AB4
        // runs.
        sub_00117AB4(ctx, ram);
    }

}
