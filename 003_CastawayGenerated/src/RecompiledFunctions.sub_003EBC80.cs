// Auto-generated MIPS -> C# static recompilation pass.

using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Tests a shape against five planes stored in the record at a0, using two points drawn from
    /// the float data at a1. It returns 1 in v0 as soon as both points are past one plane.
    /// Otherwise it returns a flag value in v0: 0, 2, 4 or 6.
    /// </summary>
    public static unsafe void sub_003EBC80(CpuContext* ctx, byte* ram)
    {
        // 4111488 is this routine's own address, 0x3EBC80. When the dispatcher returns true, the
        // whole body is skipped.
        if (RuntimeDispatcher.CheckEntry(4111488u, ctx, ram)) return;
        // The record base is copied into t0 because a0 is reused as a scratch address at 3EBCC0.
        // Every later record read must go through t0.
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0))); // 3EBC80 daddu t0,a0,zero
        // Bytes 764..793 of the record are byte offsets into the a1 data. They are zero-extended,
        // so each is 0..255. For example, offsets 0, 4 and 8 select three consecutive floats as x,
        // y and z.
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 764)); // 3EBC84 lbu v0,764(t0)
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 765)); // 3EBC88 lbu v1,765(t0)
        ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(2))); // 3EBC8C addu v0,a1,v0
        // Offsets 672, 676 and 680 hold the first plane's three coefficients, and 684 holds its
        // constant term. The distance is x*c672 + y*c676 + z*c680 + c684.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 672)); // 3EBC90 lwc1 $f0,672(t0)
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // 3EBC94 lwc1 $f6,0(v0)
        ctx->SetS32(3, (ctx->GetS32(5) + ctx->GetS32(3))); // 3EBC98 addu v1,a1,v1
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // 3EBC9C lwc1 $f4,0(v1)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 676)); // 3EBCA0 lwc1 $f3,676(t0)
        ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[0]); // 3EBCA4 mul.s $f2,$f6,$f0
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 766)); // 3EBCA8 lbu v0,766(t0)
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[3]); // 3EBCAC mul.s $f4,$f4,$f3
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 680)); // 3EBCB0 lwc1 $f1,680(t0)
        ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(2))); // 3EBCB4 addu v0,a1,v0
        // The second point's components come from the triple at 779..781. It is weighed against
        // the same first-plane coefficients, so each plane can test its own pair of points.
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 779)); // 3EBCB8 lbu v1,779(t0)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // 3EBCBC lwc1 $f5,0(v0)
        // a0 is overwritten here; from now on it holds an address, not the record base.
        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 780)); // 3EBCC0 lbu a0,780(t0)
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]); // 3EBCC4 add.s $f2,$f2,$f4
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[1]); // 3EBCC8 mul.s $f5,$f5,$f1
        ctx->SetS32(3, (ctx->GetS32(5) + ctx->GetS32(3))); // 3EBCCC addu v1,a1,v1
        ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4))); // 3EBCD0 addu a0,a1,a0
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // 3EBCD4 lwc1 $f6,0(v1)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // 3EBCD8 lwc1 $f4,0(a0)
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 781)); // 3EBCDC lbu v0,781(t0)
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]); // 3EBCE0 add.s $f2,$f2,$f5
        ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]); // 3EBCE4 mul.s $f3,$f4,$f3
        ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[0]); // 3EBCE8 mul.s $f0,$f6,$f0
        ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(2))); // 3EBCEC addu v0,a1,v0
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // 3EBCF0 lwc1 $f5,0(v0)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 684)); // 3EBCF4 lwc1 $f4,684(t0)
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]); // 3EBCF8 add.s $f0,$f0,$f3
        ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[1]); // 3EBCFC mul.s $f1,$f5,$f1
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]); // 3EBD00 add.s $f2,$f2,$f4
        // An all-zero bit pattern is +0.0, the boundary for this plane's test.
        ctx->SetFpuBits(3, ctx->GetU32(0)); // 3EBD04 mtc1 zero,$f3
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]); // 3EBD08 add.s $f0,$f0,$f1
        // The condition is captured before the next add.s runs, matching the delay-slot order. The
        // second point is tested only if the first is strictly beyond the plane.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[2]); // 3EBD0C c.lt.s $f3,$f2
        bool _bd3110 = !ctx->Cop1Condition;
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]); // 3EBD10 add.s $f0,$f0,$f4
        if (!_bd3110)
        {
            // Both comparisons are strict, so a point lying exactly on the plane never counts as
            // outside. With coefficients (0,0,1,-5), z=7 gives 2 and z=3 gives -2, so the routine
            // does not return here.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[0]); // 3EBD14 c.lt.s $f3,$f0
            if (ctx->Cop1Condition) // 3EBD18 bc1t
            {
                // Both points are on the positive side of this plane, so the shape is reported
                // fully outside.
                ctx->SetS32(2, 1); // addiu v0,zero,1
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr ra
                return;
            }
        }
        // Second plane: coefficients at 688..700, with points taken from offset triples 767..769
        // and 782..784. The test is the same as for the first plane.
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 767)); // 3EBD1C lbu v0,767(t0)
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 768)); // 3EBD20 lbu v1,768(t0)
        ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(2))); // 3EBD24 addu v0,a1,v0
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 688)); // 3EBD28 lwc1 $f0,688(t0)
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // 3EBD2C lwc1 $f6,0(v0)
        ctx->SetS32(3, (ctx->GetS32(5) + ctx->GetS32(3))); // 3EBD30 addu v1,a1,v1
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // 3EBD34 lwc1 $f4,0(v1)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 692)); // 3EBD38 lwc1 $f3,692(t0)
        ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[0]); // 3EBD3C mul.s $f2,$f6,$f0
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 769)); // 3EBD40 lbu v0,769(t0)
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[3]); // 3EBD44 mul.s $f4,$f4,$f3
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 696)); // 3EBD48 lwc1 $f1,696(t0)
        ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(2))); // 3EBD4C addu v0,a1,v0
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 782)); // 3EBD50 lbu v1,782(t0)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // 3EBD54 lwc1 $f5,0(v0)
        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 783)); // 3EBD58 lbu a0,783(t0)
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]); // 3EBD5C add.s $f2,$f2,$f4
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[1]); // 3EBD60 mul.s $f5,$f5,$f1
        ctx->SetS32(3, (ctx->GetS32(5) + ctx->GetS32(3))); // 3EBD64 addu v1,a1,v1
        ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4))); // 3EBD68 addu a0,a1,a0
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // 3EBD6C lwc1 $f6,0(v1)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // 3EBD70 lwc1 $f4,0(a0)
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 784)); // 3EBD74 lbu v0,784(t0)
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]); // 3EBD78 add.s $f2,$f2,$f5
        ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]); // 3EBD7C mul.s $f3,$f4,$f3
        ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[0]); // 3EBD80 mul.s $f0,$f6,$f0
        ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(2))); // 3EBD84 addu v0,a1,v0
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // 3EBD88 lwc1 $f5,0(v0)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 700)); // 3EBD8C lwc1 $f4,700(t0)
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]); // 3EBD90 add.s $f0,$f0,$f3
        ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[1]); // 3EBD94 mul.s $f1,$f5,$f1
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]); // 3EBD98 add.s $f2,$f2,$f4
        ctx->SetFpuBits(3, ctx->GetU32(0)); // 3EBD9C mtc1 zero,$f3
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]); // 3EBDA0 add.s $f0,$f0,$f1
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[2]); // 3EBDA4 c.lt.s $f3,$f2
        bool _bd3da8 = !ctx->Cop1Condition;
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]); // 3EBDA8 add.s $f0,$f0,$f4
        if (!_bd3da8)
        {
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[0]); // 3EBDAC c.lt.s $f3,$f0
            if (ctx->Cop1Condition) // 3EBDB0 bc1t
            {
                ctx->SetS32(2, 1); // addiu v0,zero,1
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr ra
                return;
            }
        }
        // Third plane: coefficients at 736..744 and constant at 748, with points taken from
        // triples 776..778 and 791..793. Unlike the other planes, its distances are compared
        // against stored limits rather than zero.
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 776)); // 3EBDB4 lbu v0,776(t0)
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 777)); // 3EBDB8 lbu v1,777(t0)
        ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(2))); // 3EBDBC addu v0,a1,v0
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 736)); // 3EBDC0 lwc1 $f0,736(t0)
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // 3EBDC4 lwc1 $f6,0(v0)
        ctx->SetS32(3, (ctx->GetS32(5) + ctx->GetS32(3))); // 3EBDC8 addu v1,a1,v1
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // 3EBDCC lwc1 $f4,0(v1)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 740)); // 3EBDD0 lwc1 $f3,740(t0)
        ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[0]); // 3EBDD4 mul.s $f2,$f6,$f0
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 778)); // 3EBDD8 lbu v0,778(t0)
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[3]); // 3EBDDC mul.s $f4,$f4,$f3
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 744)); // 3EBDE0 lwc1 $f1,744(t0)
        ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(2))); // 3EBDE4 addu v0,a1,v0
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 791)); // 3EBDE8 lbu v1,791(t0)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // 3EBDEC lwc1 $f5,0(v0)
        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 792)); // 3EBDF0 lbu a0,792(t0)
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]); // 3EBDF4 add.s $f2,$f2,$f4
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[1]); // 3EBDF8 mul.s $f5,$f5,$f1
        ctx->SetS32(3, (ctx->GetS32(5) + ctx->GetS32(3))); // 3EBDFC addu v1,a1,v1
        ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4))); // 3EBE00 addu a0,a1,a0
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // 3EBE04 lwc1 $f6,0(v1)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // 3EBE08 lwc1 $f4,0(a0)
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 793)); // 3EBE0C lbu v0,793(t0)
        ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]); // 3EBE14 mul.s $f3,$f4,$f3
        ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[0]); // 3EBE18 mul.s $f0,$f6,$f0
        // The lower limit for the third plane is read from 752.
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 752)); // 3EBE1C lwc1 $f6,752(t0)
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]); // 3EBE20 add.s $f2,$f2,$f5
        ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(2))); // 3EBE24 addu v0,a1,v0
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // 3EBE28 lwc1 $f5,0(v0)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 748)); // 3EBE2C lwc1 $f4,748(t0)
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]); // 3EBE30 add.s $f0,$f0,$f3
        ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[1]); // 3EBE34 mul.s $f1,$f5,$f1
        // The first point's third-plane distance is kept in f8. No later block writes f8, because
        // it is needed by the upper-limit test and the flag tests.
        ctx->F[8] = Ps2Float.Add(ctx->F[2], ctx->F[4]); // 3EBE38 add.s $f8,$f2,$f4
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]); // 3EBE3C add.s $f0,$f0,$f1
        // The shape is reported outside only when both distances are strictly below the 752 limit.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[8], ctx->F[6]); // 3EBE40 c.lt.s $f8,$f6
        bool _bd3e44 = !ctx->Cop1Condition;
        // This add runs whether or not the branch is taken, because f7 is needed later at the 760
        // check and in the flag tests.
        ctx->F[7] = Ps2Float.Add(ctx->F[0], ctx->F[4]); // 3EBE44 add.s $f7,$f0,$f4
        if (!_bd3e44)
        {
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[7], ctx->F[6]); // 3EBE48 c.lt.s $f7,$f6
            if (ctx->Cop1Condition) // 3EBE4C bc1t
            {
                ctx->SetS32(2, 1); // addiu v0,zero,1
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr ra
                return;
            }
        }
        // Fourth plane: coefficients at 720..732, with points taken from triples 773..775 and
        // 788..790. This block and the next touch only f0..f6, so f7 and f8 keep the third-plane
        // distances.
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 773)); // 3EBE50 lbu v0,773(t0)
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 774)); // 3EBE54 lbu v1,774(t0)
        ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(2))); // 3EBE58 addu v0,a1,v0
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 720)); // 3EBE5C lwc1 $f0,720(t0)
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // 3EBE60 lwc1 $f6,0(v0)
        ctx->SetS32(3, (ctx->GetS32(5) + ctx->GetS32(3))); // 3EBE64 addu v1,a1,v1
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // 3EBE68 lwc1 $f4,0(v1)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 724)); // 3EBE6C lwc1 $f3,724(t0)
        ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[0]); // 3EBE70 mul.s $f2,$f6,$f0
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 775)); // 3EBE74 lbu v0,775(t0)
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[3]); // 3EBE78 mul.s $f4,$f4,$f3
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 728)); // 3EBE7C lwc1 $f1,728(t0)
        ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(2))); // 3EBE80 addu v0,a1,v0
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 788)); // 3EBE84 lbu v1,788(t0)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // 3EBE88 lwc1 $f5,0(v0)
        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 789)); // 3EBE8C lbu a0,789(t0)
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]); // 3EBE90 add.s $f2,$f2,$f4
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[1]); // 3EBE94 mul.s $f5,$f5,$f1
        ctx->SetS32(3, (ctx->GetS32(5) + ctx->GetS32(3))); // 3EBE98 addu v1,a1,v1
        ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4))); // 3EBE9C addu a0,a1,a0
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // 3EBEA0 lwc1 $f6,0(v1)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // 3EBEA4 lwc1 $f4,0(a0)
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 790)); // 3EBEA8 lbu v0,790(t0)
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]); // 3EBEAC add.s $f2,$f2,$f5
        ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]); // 3EBEB0 mul.s $f3,$f4,$f3
        ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[0]); // 3EBEB4 mul.s $f0,$f6,$f0
        ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(2))); // 3EBEB8 addu v0,a1,v0
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // 3EBEBC lwc1 $f5,0(v0)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 732)); // 3EBEC0 lwc1 $f4,732(t0)
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]); // 3EBEC4 add.s $f0,$f0,$f3
        ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[1]); // 3EBEC8 mul.s $f1,$f5,$f1
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]); // 3EBECC add.s $f2,$f2,$f4
        ctx->SetFpuBits(3, ctx->GetU32(0)); // 3EBED0 mtc1 zero,$f3
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]); // 3EBED4 add.s $f0,$f0,$f1
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[2]); // 3EBED8 c.lt.s $f3,$f2
        bool _bded8 = !ctx->Cop1Condition;
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]); // 3EBEDC add.s $f0,$f0,$f4
        if (!_bded8)
        {
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[0]); // 3EBEE0 c.lt.s $f3,$f0
            if (ctx->Cop1Condition) // 3EBEE4 bc1t
            {
                ctx->SetS32(2, 1); // addiu v0,zero,1
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr ra
                return;
            }
        }
        // Fifth plane: coefficients at 704..716, with points taken from triples 770..772 and
        // 785..787.
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 770)); // lbu v0,770(t0)
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 771)); // lbu v1,771(t0)
        ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(2))); // addu v0,a1,v0
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 704)); // lwc1 $f0,704(t0)
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lwc1 $f6,0(v0)
        ctx->SetS32(3, (ctx->GetS32(5) + ctx->GetS32(3))); // addu v1,a1,v1
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lwc1 $f4,0(v1)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 708)); // lwc1 $f3,708(t0)
        ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[0]); // mul.s $f2,$f6,$f0
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 772)); // lbu v0,772(t0)
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[3]); // mul.s $f4,$f4,$f3
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 712)); // lwc1 $f1,712(t0)
        ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(2))); // addu v0,a1,v0
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 785)); // lbu v1,785(t0)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lwc1 $f5,0(v0)
        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 786)); // lbu a0,786(t0)
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]); // add.s $f2,$f2,$f4
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[1]); // mul.s $f5,$f5,$f1
        ctx->SetS32(3, (ctx->GetS32(5) + ctx->GetS32(3))); // addu v1,a1,v1
        ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4))); // addu a0,a1,a0
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lwc1 $f6,0(v1)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lwc1 $f4,0(a0)
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 787)); // lbu v0,787(t0)
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]); // add.s $f2,$f2,$f5
        ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]); // mul.s $f3,$f4,$f3
        ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[0]); // mul.s $f0,$f6,$f0
        ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(2))); // addu v0,a1,v0
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lwc1 $f5,0(v0)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 716)); // lwc1 $f4,716(t0)
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]); // add.s $f0,$f0,$f3
        ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[1]); // mul.s $f1,$f5,$f1
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]); // add.s $f2,$f2,$f4
        ctx->SetFpuBits(3, ctx->GetU32(0)); // mtc1 zero,$f3
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]); // add.s $f0,$f0,$f1
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[2]); // c.lt.s $f3,$f2
        bool _bd5 = !ctx->Cop1Condition;
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]); // add.s $f0,$f0,$f4
        if (!_bd5)
        {
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[0]); // c.lt.s $f3,$f0
            if (ctx->Cop1Condition) // bc1t
            {
                ctx->SetS32(2, 1); // addiu v0,zero,1
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr ra
                return;
            }
        }
        // This is the upper limit for the third-plane distances. The shape is outside only if both
        // f8 and f7 are strictly above it.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 760)); // lwc1 $f0,760(t0)
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[8]); // c.lt.s $f0,$f8
        if (ctx->Cop1Condition)
        {
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[7]); // c.lt.s $f0,$f7
            if (ctx->Cop1Condition) // bc1t
            {
                ctx->SetS32(2, 1); // addiu v0,zero,1
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr ra
                return;
            }
        }
        // From here on the shape is not culled; the two third-plane distances only set flag bits.
        ctx->SetFpuBits(0, ctx->GetU32(0)); // mtc1 zero,$f0
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[8], ctx->F[0]); // c.le.s $f8,$f0
        bool _bdef8 = ctx->Cop1Condition;
        // v0 starts at 0, meaning neither limit is reached.
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0))); // daddu v0,zero,zero
        // The second point is checked only when the first did not already qualify, which gives an
        // OR. Bit 4 is set when either distance is at or below zero.
        if (!_bdef8) ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[7], ctx->F[0]); // c.le.s $f7,$f0
        if (ctx->Cop1Condition) ctx->SetS32(2, 4); // addiu v0,zero,4
        // Bit 2 is set when either distance is at or below the value at 756. For example, with
        // f8=-1, f7=5 and a 756 value of 10, bit 4 is set by f8 and bit 2 by f8, giving 6.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 756)); // lwc1 $f0,756(t0)

        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[8], ctx->F[0]); // c.le.s $f8,$f0
        if (ctx->Cop1Condition)
        {
            ctx->SetU64(2, (ctx->GetU64(2) | 2UL)); // ori v0,v0,2
        }
        else
        {
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[7], ctx->F[0]); // c.le.s $f7,$f0
            if (ctx->Cop1Condition) ctx->SetU64(2, (ctx->GetU64(2) | 2UL)); // ori v0,v0,2
        }

        // The flag value is 0, 2, 4 or 6, which is never 1, so callers can tell it apart from the
        // fully-outside result.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr ra
    }
}
