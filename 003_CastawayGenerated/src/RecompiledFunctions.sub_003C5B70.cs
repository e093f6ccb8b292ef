using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_003C5B70(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes this entry, none of the body may run, so the check comes
        // before sp is lowered. Returning here also skips the stack restore and OnReturn below.
        if (RuntimeDispatcher.CheckEntry(0x3C5B70, ctx, ram))
            return;

        // 003C5B70  lwc1 $f13, ($a2)
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // 003C5B74  addiu $sp, $sp, -96
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // 003C5B78  lwc1 $f10, ($a1)
        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // 003C5B7C  daddu $v0, $a0, $zero
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // 003C5B80  lwc1 $f12, 4($a2)
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        // 003C5B84  lwc1 $f9, 4($a1)
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        // 003C5B88  sub.s $f6, $f13, $f10
        ctx->F[6] = Ps2Float.Sub(ctx->F[13], ctx->F[10]);
        // 003C5B8C  lwc1 $f11, 8($a2)
        ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        // 003C5B90  sub.s $f5, $f12, $f9
        ctx->F[5] = Ps2Float.Sub(ctx->F[12], ctx->F[9]);
        // 003C5B94  lwc1 $f7, 8($a1)
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        // 003C5B98  mul.s $f0, $f6, $f6
        ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
        // 003C5B9C  swc1 $f6, ($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(6));
        // 003C5BA0  sub.s $f3, $f11, $f7
        ctx->F[3] = Ps2Float.Sub(ctx->F[11], ctx->F[7]);
        // 003C5BA4  mul.s $f2, $f5, $f5
        ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        // 003C5BA8  swc1 $f5, 4($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(5));
        // 003C5BAC  mul.s $f1, $f3, $f3
        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        // 003C5BB0  swc1 $f3, 8($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(3));
        // 003C5BB4  add.s $f0, $f0, $f2
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        // 003C5BB8  add.s $f1, $f0, $f1
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // 003C5BBC  sqrt.s $f1, $f1
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // 003C5BC0  mtc1 $zero, $f0
        ctx->SetFpuBits(0, ctx->GetU32(0));
        // 003C5BC4  c.eq.s $f1, $f0
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
        // 003C5BC8  bc1fl .t1
        if (!ctx->Cop1Condition)
        {
            // 003C5BCC  lui $at, 0x3f80
            ctx->SetS32(1, 1065353216);
            // 003C5BD0  mtc1 $at, $f0
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // 003C5BD4  lwc1 $f4, 12($a1)
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
            // 003C5BD8  div.s $f0, $f0, $f1
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            // 003C5BDC  lui $at, 0x3f00
            ctx->SetS32(1, 1056964608);
            // 003C5BE0  mtc1 $at, $f8
            ctx->SetFpuBits(8, ctx->GetU32(1));
            // 003C5BE4  lwc1 $f1, 12($a2)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
            // 003C5BE8  mul.s $f2, $f6, $f0
            ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
            // 003C5BEC  mul.s $f3, $f3, $f0
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            // 003C5BF0  mul.s $f0, $f5, $f0
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            // 003C5BF4  swc1 $f2, 16($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(2));
            // 003C5BF8  mul.s $f5, $f1, $f2
            ctx->F[5] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
            // 003C5BFC  swc1 $f3, 24($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(3));
            // 003C5C00  mul.s $f6, $f1, $f3
            ctx->F[6] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
            // 003C5C04  mul.s $f3, $f4, $f3
            ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
            // 003C5C08  swc1 $f0, 20($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(0));
            // 003C5C0C  mul.s $f2, $f4, $f2
            ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[2]);
            // 003C5C10  mul.s $f1, $f1, $f0
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            // 003C5C14  mul.s $f4, $f4, $f0
            ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            // 003C5C18  sub.s $f2, $f10, $f2
            ctx->F[2] = Ps2Float.Sub(ctx->F[10], ctx->F[2]);
            // 003C5C1C  add.s $f5, $f13, $f5
            ctx->F[5] = Ps2Float.Add(ctx->F[13], ctx->F[5]);
            // 003C5C20  sub.s $f4, $f9, $f4
            ctx->F[4] = Ps2Float.Sub(ctx->F[9], ctx->F[4]);
            // 003C5C24  add.s $f1, $f12, $f1
            ctx->F[1] = Ps2Float.Add(ctx->F[12], ctx->F[1]);
            // 003C5C28  swc1 $f2, 32($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(2));
            // 003C5C2C  sub.s $f3, $f7, $f3
            ctx->F[3] = Ps2Float.Sub(ctx->F[7], ctx->F[3]);
            // 003C5C30  swc1 $f5, 48($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(5));
            // 003C5C34  add.s $f6, $f11, $f6
            ctx->F[6] = Ps2Float.Add(ctx->F[11], ctx->F[6]);
            // 003C5C38  swc1 $f4, 36($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(4));
            // 003C5C3C  add.s $f0, $f2, $f5
            ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
            // 003C5C40  swc1 $f1, 52($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(1));
            // 003C5C44  add.s $f7, $f4, $f1
            ctx->F[7] = Ps2Float.Add(ctx->F[4], ctx->F[1]);
            // 003C5C48  swc1 $f3, 40($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(3));
            // 003C5C4C  add.s $f5, $f3, $f6
            ctx->F[5] = Ps2Float.Add(ctx->F[3], ctx->F[6]);
            // 003C5C50  swc1 $f6, 56($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(6));
            // 003C5C54  mul.s $f9, $f0, $f8
            ctx->F[9] = Ps2Float.Mul(ctx->F[0], ctx->F[8]);
            // 003C5C58  swc1 $f0, 80($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(0));
            // 003C5C5C  mul.s $f1, $f7, $f8
            ctx->F[1] = Ps2Float.Mul(ctx->F[7], ctx->F[8]);
            // 003C5C60  swc1 $f7, 84($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetFpuBits(7));
            // 003C5C64  mul.s $f8, $f5, $f8
            ctx->F[8] = Ps2Float.Mul(ctx->F[5], ctx->F[8]);
            // 003C5C68  swc1 $f5, 88($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetFpuBits(5));
            // 003C5C6C  swc1 $f9, 64($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(9));
            // 003C5C70  swc1 $f1, 68($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(1));
            // 003C5C74  swc1 $f8, 72($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(8));
            // 003C5C78  ldl $v1, 71($sp)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 71);
            // 003C5C7C  ldr $v1, 64($sp)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 64);
            // 003C5C80  lw $a0, 72($sp)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
            // 003C5C84  sdl $v1, 7($v0)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7);
            // 003C5C88  sdr $v1, ($v0)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2));
            // 003C5C8C  sw $a0, 8($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(4));
            // 003C5C90  lwc1 $f0, ($v0)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            // 003C5C94  lwc1 $f5, 4($v0)
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            // 003C5C98  sub.s $f2, $f2, $f0
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
            // 003C5C9C  lwc1 $f1, 8($v0)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            // 003C5CA0  sub.s $f4, $f4, $f5
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[5]);
            // 003C5CA4  sub.s $f3, $f3, $f1
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
            // 003C5CA8  mul.s $f0, $f2, $f2
            ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
            // 003C5CAC  swc1 $f2, 64($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(2));
            // 003C5CB0  mul.s $f5, $f4, $f4
            ctx->F[5] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            // 003C5CB4  swc1 $f4, 68($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(4));
            // 003C5CB8  mul.s $f1, $f3, $f3
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            // 003C5CBC  swc1 $f3, 72($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(3));
            // 003C5CC0  add.s $f0, $f0, $f5
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
            // 003C5CC4  add.s $f1, $f0, $f1
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            // 003C5CC8  sqrt.s $f1, $f1
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            // 003C5CCC  swc1 $f1, 12($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(1));
            // 003C5CD0  lwc1 $f0, 12($a1)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
            // 003C5CD4  c.lt.s $f1, $f0
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            // 003C5CD8  bc1fl .t2
            if (!ctx->Cop1Condition)
            {
                // 003C5CDC  lwc1 $f0, 12($a2)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
                // c.lt.s $f1, $f0
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                // bc1f .end
                if (ctx->Cop1Condition)
                {
                    // ldl $t0, 7($a2)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7);
                    // ldr $t0, ($a2)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
                    // lw $v1, 8($a2)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                    // sdl $t0, 7($v0)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7);
                    // sdr $t0, ($v0)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                    // sw $v1, 8($v0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(3));
                    // lwc1 $f0, 12($a2)
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
                    // swc1 $f0, 12($v0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(0));
                }
            }
            else
            {
                // 003C5CE4  ldl $v1, 7($a1)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 7);
                // 003C5CE8  ldr $v1, ($a1)
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(5));
                // 003C5CEC  lw $a0, 8($a1)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                // 003C5CF0  sdl $v1, 7($v0)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7);
                // 003C5CF4  sdr $v1, ($v0)
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                // 003C5CF8  sw $a0, 8($v0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(4));
                // 003C5CFC  lwc1 $f0, 12($a1)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
                // swc1 $f0, 12($v0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(0));
            }
        }
        else
        {
            // 003C5D0C  ldl $a3, 7($a1)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(5) + 7);
            // 003C5D10  ldr $a3, ($a1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(5));
            // 003C5D14  lw $t0, 8($a1)
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            // 003C5D18  sdl $a3, 7($v0)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 7);
            // 003C5D1C  sdr $a3, ($v0)
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2));
            // 003C5D20  sw $t0, 8($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(8));
            // 003C5D24  lwc1 $f0, 12($a2)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
            // 003C5D28  lwc1 $f1, 12($a1)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
            // 003C5D2C  max.s $f0, $f0, $f1
            ctx->F[0] = Ps2Float.Max(ctx->F[0], ctx->F[1]);
            // 003C5D30  swc1 $f0, 12($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(0));
        }

        // 003C5D34  jr $ra
        // 003C5D38  addiu $sp, $sp, 0x60
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // The jr delay slot runs before the jump, so sp is restored and the 96 bytes are released
        // before control passes to the address in ra (register 31). v0 still holds the output
        // record pointer as the return value.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
