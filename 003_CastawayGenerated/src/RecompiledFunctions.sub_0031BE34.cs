using System.Runtime.CompilerServices;using System.Runtime.InteropServices;using Castaway.Core;
namespace Castaway.Generated;
/// <summary>
/// Translated routines that run against the emulated CPU state in ctx and the guest memory in ram.
/// Guest registers and stack live in those two, not in C# locals.
/// </summary>
public static partial class RecompiledFunctions {
    // Function: sub_0031BE34 @ 0x0031BE34
    public static unsafe void sub_0031BE34(CpuContext* ctx, byte* ram) {
        // Holds a branch condition taken before the delay-slot instruction runs. The instruction
        // after the test still executes before the jump.
        bool _c = false;
        // If the dispatcher claims this entry, return before the 80-byte frame is reserved, so $sp
        // is left untouched.
        if (RuntimeDispatcher.CheckEntry(0x0031BE34u, ctx, ram)) return;
        // addiu $sp, $sp, -0x50
        ctx->SetS32(29, ctx->GetS32(29)+-80);
        // lui $at, 0x3F00
        ctx->SetS32(1, 1056964608);
        // mtc1 $at, $f4
        ctx->SetFpuBits(4, ctx->GetU32(1));
        // addiu $t0, $a0, -1
        ctx->SetS32(8, ctx->GetS32(4)+-1);
        // lw $v0, 20136($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(3)+20136)));
        // sltiu $a0, $t0, 0x20
        ctx->SetU64(4, ((ctx->GetU64(8) < 32) ? 1UL : 0UL));
        // lwc1 $f0, 0($a2)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6)+0)));
        // lwc1 $f1, 52($v0)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(2)+52)));
        // lwc1 $f2, 4($a2)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6)+4)));
        // add.s $f0, $f0, $f1
        ctx->F[0] = Ps2Float.Add(ctx->F[0],ctx->F[1]);
        // swc1 $f0, 0($a2)
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(6)+0),ctx->GetFpuBits(0));
        // lwc1 $f1, 56($v0)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(2)+56)));
        // add.s $f2, $f2, $f1
        ctx->F[2] = Ps2Float.Add(ctx->F[2],ctx->F[1]);
        // swc1 $f2, 4($a2)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(6)+4),ctx->GetFpuBits(2));
        // lwc1 $f3, 52($v0)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(2)+52)));
        // lwc1 $f0, 0($a3)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(7)+0)));
        // lwc1 $f1, 4($a3)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(7)+4)));
        // add.s $f0, $f0, $f3
        ctx->F[0] = Ps2Float.Add(ctx->F[0],ctx->F[3]);
        // swc1 $f0, 0($a3)
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(7)+0),ctx->GetFpuBits(0));
        // lwc1 $f2, 56($v0)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(2)+56)));
        // swc1 $f4, 4($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+4),ctx->GetFpuBits(4));
        // add.s $f1, $f1, $f2
        ctx->F[1] = Ps2Float.Add(ctx->F[1],ctx->F[2]);
        // swc1 $f4, 0($sp)
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(29)+0),ctx->GetFpuBits(4));
        // sw $zero, 8($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+8),(ctx->GetU32(0)));
        // The test reads $a0, which now holds the sltiu result rather than the mode. It is zero
        // when the mode minus one is not in 0..31 as an unsigned value, so only modes 1..32 go on
        // to the table. The store of a3.y just below is the delay slot and still runs on the
        // out-of-range path.
        _c = ctx->GetU64(4) == ctx->GetU64(0);
        // swc1 $f1, 4($a3)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(7)+4),ctx->GetFpuBits(1));
        // An out-of-range mode skips straight to the exit. Both points have already had the x and
        // y offsets from $v0+52 and $v0+56 added, and the stack vector (0.5, 0.5, 0) at sp+0..8 is
        // already written.
        if (_c) goto L_0031C348;
        // lui $v0, 0x004E
        ctx->SetS32(2, 5111808);
        // sll $v1, $t0, 2
        ctx->SetS32(3, (int)ctx->GetU32(8) << 2);
        // addiu $v0, $v0, -0x6C20
        ctx->SetS32(2, ctx->GetS32(2)+-27680);
        // addu $v1, $v1, $v0
        ctx->SetS32(3, (ctx->GetS32(3)+ctx->GetS32(2)));
        // lw $a0, 0($v1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(3)+0)));
        // jr $a0
        switch (ctx->GetU32(4)) {
        // Jump table at 0x004E0000 - 0x6C20 = 0x004D93E0, with 4-byte entries indexed by mode
        // minus one. For example, mode 3 reads the entry at 0x004D93E8. Only these seven targets
        // are handled inline.
        case 0x0031BEB8u: goto L_0031BEB8;
        case 0x0031BF04u: goto L_0031BF04;
        case 0x0031BF50u: goto L_0031BF50;
        case 0x0031BF9Cu: goto L_0031BF9C;
        case 0x0031BFE8u: goto L_0031BFE8;
        case 0x0031C160u: goto L_0031C160;
        case 0x0031C348u: goto L_0031C348;
        // A table entry with any other address is passed to the dispatcher, and control leaves
        // through it instead of the exit block at the end.
        default: Castaway.Core.RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
        }
    // The constants are IEEE single bit patterns: 0x3F0CCCCD is about 0.55 and 0x3EE66666 is about
    // 0.45. This block moves a2.y down and a3.y up by 0.55, spreading the points along y. It then
    // adds 0.45 to both x values. Z is never touched.
    L_0031BEB8:
        // lwc1 $f1, 4($a2)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6)+4)));
        // lui $at, 0x3F0C
        ctx->SetS32(1, 1057751040);
        // ori $at, $at, 0xCCCD
        ctx->SetU64(1, (ctx->GetU64(1) | 0xCCCDUL));
        // mtc1 $at, $f2
        ctx->SetFpuBits(2, (ctx->GetU32(1)));
        // lui $at, 0x3EE6
        ctx->SetS32(1, 1055260672);
        // ori $at, $at, 0x6666
        ctx->SetU64(1, (ctx->GetU64(1) | 0x6666UL));
        // mtc1 $at, $f3
        ctx->SetFpuBits(3, (ctx->GetU32(1)));
        // sub.s $f1, $f1, $f2
        ctx->F[1] = Ps2Float.Sub(ctx->F[1],ctx->F[2]);
        // swc1 $f1, 4($a2)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(6)+4),ctx->GetFpuBits(1));
        // lwc1 $f0, 4($a3)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(7)+4)));
        // add.s $f0, $f0, $f2
        ctx->F[0] = Ps2Float.Add(ctx->F[0],ctx->F[2]);
        // swc1 $f0, 4($a3)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(7)+4),ctx->GetFpuBits(0));
        // lwc1 $f1, 0($a2)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6)+0)));
        // add.s $f1, $f1, $f3
        ctx->F[1] = Ps2Float.Add(ctx->F[1],ctx->F[3]);
        // swc1 $f1, 0($a2)
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(6)+0),ctx->GetFpuBits(1));
        // lwc1 $f0, 0($a3)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(7)+0)));
        // add.s $f0, $f0, $f3
        ctx->F[0] = Ps2Float.Add(ctx->F[0],ctx->F[3]);
        // swc1 $f0, 0($a3)
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(7)+0),ctx->GetFpuBits(0));
        goto L_0031C348;
    // Same constants as the block above with the axes swapped. a2.x goes down by 0.55 and a3.x
    // goes up by 0.55, then both y values gain 0.45.
    L_0031BF04:
        // lwc1 $f1, 0($a2)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6)+0)));
        // lui $at, 0x3F0C
        ctx->SetS32(1, 1057751040);
        // ori $at, $at, 0xCCCD
        ctx->SetU64(1, (ctx->GetU64(1) | 0xCCCDUL));
        // mtc1 $at, $f2
        ctx->SetFpuBits(2, (ctx->GetU32(1)));
        // lui $at, 0x3EE6
        ctx->SetS32(1, 1055260672);
        // ori $at, $at, 0x6666
        ctx->SetU64(1, (ctx->GetU64(1) | 0x6666UL));
        // mtc1 $at, $f3
        ctx->SetFpuBits(3, (ctx->GetU32(1)));
        // sub.s $f1, $f1, $f2
        ctx->F[1] = Ps2Float.Sub(ctx->F[1],ctx->F[2]);
        // swc1 $f1, 0($a2)
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(6)+0),ctx->GetFpuBits(1));
        // lwc1 $f0, 0($a3)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(7)+0)));
        // add.s $f0, $f0, $f2
        ctx->F[0] = Ps2Float.Add(ctx->F[0],ctx->F[2]);
        // swc1 $f0, 0($a3)
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(7)+0),ctx->GetFpuBits(0));
        // lwc1 $f1, 4($a2)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6)+4)));
        // add.s $f1, $f1, $f3
        ctx->F[1] = Ps2Float.Add(ctx->F[1],ctx->F[3]);
        // swc1 $f1, 4($a2)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(6)+4),ctx->GetFpuBits(1));
        // lwc1 $f0, 4($a3)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(7)+4)));
        // add.s $f0, $f0, $f3
        ctx->F[0] = Ps2Float.Add(ctx->F[0],ctx->F[3]);
        // swc1 $f0, 4($a3)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(7)+4),ctx->GetFpuBits(0));
        goto L_0031C348;
    // Spreads x as in the block above (a2.x minus 0.55, a3.x plus 0.55), but moves both y values
    // down by 0.45 instead of up.
    L_0031BF50:
        // lwc1 $f1, 0($a2)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6)+0)));
        // lui $at, 0x3F0C
        ctx->SetS32(1, 1057751040);
        // ori $at, $at, 0xCCCD
        ctx->SetU64(1, (ctx->GetU64(1) | 0xCCCDUL));
        // mtc1 $at, $f2
        ctx->SetFpuBits(2, (ctx->GetU32(1)));
        // lui $at, 0x3EE6
        ctx->SetS32(1, 1055260672);
        // ori $at, $at, 0x6666
        ctx->SetU64(1, (ctx->GetU64(1) | 0x6666UL));
        // mtc1 $at, $f3
        ctx->SetFpuBits(3, (ctx->GetU32(1)));
        // sub.s $f1, $f1, $f2
        ctx->F[1] = Ps2Float.Sub(ctx->F[1],ctx->F[2]);
        // swc1 $f1, 0($a2)
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(6)+0),ctx->GetFpuBits(1));
        // lwc1 $f0, 0($a3)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(7)+0)));
        // add.s $f0, $f0, $f2
        ctx->F[0] = Ps2Float.Add(ctx->F[0],ctx->F[2]);
        // swc1 $f0, 0($a3)
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(7)+0),ctx->GetFpuBits(0));
        // lwc1 $f1, 4($a2)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(6)+4)));
        // sub.s $f1, $f1, $f3
        ctx->F[1] = Ps2Float.Sub(ctx->F[1],ctx->F[3]);
        // swc1 $f1, 4($a2)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(6)+4),ctx->GetFpuBits(1));
        // lwc1 $f0, 4($a3)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(7)+4)));
        // sub.s $f0, $f0, $f3
        ctx->F[0] = Ps2Float.Sub(ctx->F[0],ctx->F[3]);
        // swc1 $f0, 4($a3)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(7)+4),ctx->GetFpuBits(0));
        goto L_0031C348;
    // Spreads y (a2.y minus 0.55, a3.y plus 0.55) and moves both x values down by 0.45.
    L_0031BF9C:
        // lwc1 $f1, 4($a2)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6)+4)));
        // lui $at, 0x3F0C
        ctx->SetS32(1, 1057751040);
        // ori $at, $at, 0xCCCD
        ctx->SetU64(1, (ctx->GetU64(1) | 0xCCCDUL));
        // mtc1 $at, $f2
        ctx->SetFpuBits(2, (ctx->GetU32(1)));
        // lui $at, 0x3EE6
        ctx->SetS32(1, 1055260672);
        // ori $at, $at, 0x6666
        ctx->SetU64(1, (ctx->GetU64(1) | 0x6666UL));
        // mtc1 $at, $f3
        ctx->SetFpuBits(3, (ctx->GetU32(1)));
        // sub.s $f1, $f1, $f2
        ctx->F[1] = Ps2Float.Sub(ctx->F[1],ctx->F[2]);
        // swc1 $f1, 4($a2)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(6)+4),ctx->GetFpuBits(1));
        // lwc1 $f0, 4($a3)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(7)+4)));
        // add.s $f0, $f0, $f2
        ctx->F[0] = Ps2Float.Add(ctx->F[0],ctx->F[2]);
        // swc1 $f0, 4($a3)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(7)+4),ctx->GetFpuBits(0));
        // lwc1 $f1, 0($a2)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6)+0)));
        // sub.s $f1, $f1, $f3
        ctx->F[1] = Ps2Float.Sub(ctx->F[1],ctx->F[3]);
        // swc1 $f1, 0($a2)
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(6)+0),ctx->GetFpuBits(1));
        // lwc1 $f0, 0($a3)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(7)+0)));
        // sub.s $f0, $f0, $f3
        ctx->F[0] = Ps2Float.Sub(ctx->F[0],ctx->F[3]);
        // swc1 $f0, 0($a3)
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(7)+0),ctx->GetFpuBits(0));
        goto L_0031C348;
    // Subtracts the stack vector (0.5, 0.5, 0) from a2 and adds it to a3. It then builds the
    // difference d = a3 - a2 at sp+16..24 and the in-plane perpendicular (d.y, -d.x, 0) at
    // sp+32..40. The shared table offset cancels out in d. Each coordinate is read back from
    // memory after its store, so if a2 and a3 point at the same vector, every step sees the
    // previous write.
    L_0031BFE8:
        // lwc1 $f1, 4($a2)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(6)+4)));
        // lwc1 $f2, 8($a2)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(6)+8)));
        // lwc1 $f5, 0($sp)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29)+0)));
        // lwc1 $f6, 4($sp)
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(29)+4)));
        // lwc1 $f7, 8($sp)
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(29)+8)));
        // lwc1 $f0, 0($a2)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6)+0)));
        // sub.s $f1, $f1, $f6
        ctx->F[1] = Ps2Float.Sub(ctx->F[1],ctx->F[6]);
        // sub.s $f2, $f2, $f7
        ctx->F[2] = Ps2Float.Sub(ctx->F[2],ctx->F[7]);
        // sw $zero, 40($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+40),(ctx->GetU32(0)));
        // sub.s $f0, $f0, $f5
        ctx->F[0] = Ps2Float.Sub(ctx->F[0],ctx->F[5]);
        // swc1 $f1, 4($a2)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(6)+4),ctx->GetFpuBits(1));
        // swc1 $f2, 8($a2)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(6)+8),ctx->GetFpuBits(2));
        // swc1 $f0, 0($a2)
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(6)+0),ctx->GetFpuBits(0));
        // lwc1 $f8, 40($sp)
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(29)+40)));
        // lwc1 $f3, 4($a3)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(7)+4)));
        // lwc1 $f4, 8($a3)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(7)+8)));
        // lwc1 $f0, 0($a3)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(7)+0)));
        // add.s $f3, $f3, $f6
        ctx->F[3] = Ps2Float.Add(ctx->F[3],ctx->F[6]);
        // add.s $f4, $f4, $f7
        ctx->F[4] = Ps2Float.Add(ctx->F[4],ctx->F[7]);
        // add.s $f0, $f0, $f5
        ctx->F[0] = Ps2Float.Add(ctx->F[0],ctx->F[5]);
        // swc1 $f3, 4($a3)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(7)+4),ctx->GetFpuBits(3));
        // swc1 $f4, 8($a3)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(7)+8),ctx->GetFpuBits(4));
        // swc1 $f0, 0($a3)
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(7)+0),ctx->GetFpuBits(0));
        // lwc1 $f1, 0($a2)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6)+0)));
        // lwc1 $f2, 8($a2)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(6)+8)));
        // sub.s $f0, $f0, $f1
        ctx->F[0] = Ps2Float.Sub(ctx->F[0],ctx->F[1]);
        // lwc1 $f5, 4($a2)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(6)+4)));
        // sub.s $f4, $f4, $f2
        ctx->F[4] = Ps2Float.Sub(ctx->F[4],ctx->F[2]);
        // sub.s $f3, $f3, $f5
        ctx->F[3] = Ps2Float.Sub(ctx->F[3],ctx->F[5]);
        // neg.s $f2, $f0
        ctx->F[2] = Ps2Float.Neg(ctx->F[0]);
        // swc1 $f0, 16($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+16),ctx->GetFpuBits(0));
        // swc1 $f4, 24($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+24),ctx->GetFpuBits(4));
        // mul.s $f1, $f3, $f3
        ctx->F[1] = Ps2Float.Mul(ctx->F[3],ctx->F[3]);
        // swc1 $f3, 20($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+20),ctx->GetFpuBits(3));
        // mul.s $f0, $f2, $f2
        ctx->F[0] = Ps2Float.Mul(ctx->F[2],ctx->F[2]);
        // swc1 $f3, 32($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+32),ctx->GetFpuBits(3));
        // swc1 $f2, 36($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+36),ctx->GetFpuBits(2));
        // add.s $f1, $f1, $f0
        ctx->F[1] = Ps2Float.Add(ctx->F[1],ctx->F[0]);
        // sqrt.s $f1, $f1
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // c.eq.s $f1, $f8
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1],ctx->F[8]);
        // $f8 was read back from sp+40 just after zero was stored there, so this compares the xy
        // length with 0.0. A zero length skips the divide and leaves the perpendicular
        // unnormalised, which is all zeros in that case. Example: with both points at the origin
        // before this block, d = (1, 1, 0), the perpendicular is (1, -1, 0), the length is √2, and
        // the unit vector is about (0.7071, -0.7071, 0).
        if (ctx->Cop1Condition) goto L_0031BFE8_scale;
        // lui $at, 0x3F80
        ctx->SetS32(1, 1065353216);
        // mtc1 $at, $f0
        ctx->SetFpuBits(0, (ctx->GetU32(1)));
        // swc1 $f8, 40($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+40),ctx->GetFpuBits(8));
        // div.s $f0, $f0, $f1
        ctx->F[0] = Ps2Float.Div(ctx->F[0],ctx->F[1]);
        // mul.s $f1, $f2, $f0
        ctx->F[1] = Ps2Float.Mul(ctx->F[2],ctx->F[0]);
        // mul.s $f0, $f3, $f0
        ctx->F[0] = Ps2Float.Mul(ctx->F[3],ctx->F[0]);
        // swc1 $f1, 36($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+36),ctx->GetFpuBits(1));
        // swc1 $f0, 32($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+32),ctx->GetFpuBits(0));
    // Scales the perpendicular by 0x3D4CCCCD, about 0.05, into sp+48..56. The 12 bytes are then
    // copied back to sp+32..40 as one 8-byte unaligned ldl/ldr and sdl/sdr pair plus one word.
    // Continuing the example above, the result is about (0.0354, -0.0354, 0). $v0 is set to 1 here
    // and keeps that value after return.
    L_0031BFE8_scale:
        // lui $at, 0x3D4C
        ctx->SetS32(1, 1028390912);
        // ori $at, $at, 0xCCCD
        ctx->SetU64(1, (ctx->GetU64(1) | 0xCCCDUL));
        // mtc1 $at, $f3
        ctx->SetFpuBits(3, (ctx->GetU32(1)));
        // li $v0, 1
        ctx->SetS32(2, 1);
        // lwc1 $f0, 32($sp)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(29)+32)));
        // lwc1 $f1, 36($sp)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(29)+36)));
        // lwc1 $f2, 40($sp)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(29)+40)));
        // mul.s $f0, $f0, $f3
        ctx->F[0] = Ps2Float.Mul(ctx->F[0],ctx->F[3]);
        // mul.s $f1, $f1, $f3
        ctx->F[1] = Ps2Float.Mul(ctx->F[1],ctx->F[3]);
        // mul.s $f2, $f2, $f3
        ctx->F[2] = Ps2Float.Mul(ctx->F[2],ctx->F[3]);
        // swc1 $f0, 48($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+48),ctx->GetFpuBits(0));
        // swc1 $f1, 52($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+52),ctx->GetFpuBits(1));
        // swc1 $f2, 56($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+56),ctx->GetFpuBits(2));
        // ldl $v1, 55($sp)
        Ps2Memory.LoadDoubleLeft(ctx,ram,3,(uint)(ctx->GetU32(29)+55));
        // ldr $v1, 48($sp)
        Ps2Memory.LoadDoubleRight(ctx,ram,3,(uint)(ctx->GetU32(29)+48));
        // lw $a0, 56($sp)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(29)+56)));
        // sdl $v1, 39($sp)
        Ps2Memory.StoreDoubleLeft(ctx,ram,3,(uint)(ctx->GetU32(29)+39));
        // sdr $v1, 32($sp)
        Ps2Memory.StoreDoubleRight(ctx,ram,3,(uint)(ctx->GetU32(29)+32));
        // sw $a0, 40($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+40),(ctx->GetU32(4)));
        // Compares the full 64-bit $a1 with the 1 in $v0. Only $a1 equal to 1 adds the offset to
        // both points. Any other value subtracts it.
        _c = ctx->GetU64(5) != ctx->GetU64(2);
        // lwc1 $f3, 32($sp)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(29)+32)));
        // The load of $f3 from sp+32 is the delay slot, so it has already happened when the branch
        // is taken. The subtract path depends on it and reloads only $f4 and $f5.
        if (_c) goto L_subtract_offset;
        // lwc1 $f4, 36($sp)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(29)+36)));
        // lwc1 $f5, 40($sp)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(29)+40)));
        // lwc1 $f0, 0($a2)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6)+0)));
        // lwc1 $f1, 4($a2)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6)+4)));
        // lwc1 $f2, 8($a2)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6)+8)));
        // add.s $f0, $f0, $f3
        ctx->F[0] = Ps2Float.Add(ctx->F[0],ctx->F[3]);
        // add.s $f1, $f1, $f4
        ctx->F[1] = Ps2Float.Add(ctx->F[1],ctx->F[4]);
        // add.s $f2, $f2, $f5
        ctx->F[2] = Ps2Float.Add(ctx->F[2],ctx->F[5]);
        // swc1 $f0, 0($a2)
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(6)+0),ctx->GetFpuBits(0));
        // swc1 $f1, 4($a2)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(6)+4),ctx->GetFpuBits(1));
        // swc1 $f2, 8($a2)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(6)+8),ctx->GetFpuBits(2));
        // lwc1 $f0, 0($a3)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(7)+0)));
        // lwc1 $f1, 4($a3)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(7)+4)));
        // lwc1 $f2, 8($a3)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(7)+8)));
        // add.s $f0, $f0, $f3
        ctx->F[0] = Ps2Float.Add(ctx->F[0],ctx->F[3]);
        // add.s $f1, $f1, $f4
        ctx->F[1] = Ps2Float.Add(ctx->F[1],ctx->F[4]);
        // add.s $f2, $f2, $f5
        ctx->F[2] = Ps2Float.Add(ctx->F[2],ctx->F[5]);
        // The new a3 coordinates are in $f0..$f2. The store is shared with the subtract path.
        goto L_store_a3;
    // The mirror of the block at 0x0031BFE8. It adds (0.5, 0.5, 0) to a2 and subtracts it from a3.
    // It then moves a2.x down by 1.0 and a3.x up by 1.0, so x ends up crossed by 0.5 each way
    // while y is pulled together by 0.5 each. Finally it builds the same perpendicular (d.y, -d.x,
    // 0) at sp+32..40. Example: with d = (3, 4, z), the perpendicular is (4, -3, 0), the length is
    // 5, the unit vector is (0.8, -0.6, 0), and after scaling it is (0.04, -0.03, 0).
    L_0031C160:
        // lwc1 $f1, 4($a2)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(6)+4)));
        // lwc1 $f2, 8($a2)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(6)+8)));
        // lwc1 $f0, 0($a2)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6)+0)));
        // lwc1 $f3, 0($sp)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(29)+0)));
        // lwc1 $f4, 4($sp)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(29)+4)));
        // lwc1 $f5, 8($sp)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(29)+8)));
        // add.s $f0, $f0, $f3
        ctx->F[0] = Ps2Float.Add(ctx->F[0],ctx->F[3]);
        // add.s $f1, $f1, $f4
        ctx->F[1] = Ps2Float.Add(ctx->F[1],ctx->F[4]);
        // sw $zero, 40($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+40),(ctx->GetU32(0)));
        // add.s $f2, $f2, $f5
        ctx->F[2] = Ps2Float.Add(ctx->F[2],ctx->F[5]);
        // lui $at, 0x3F80
        ctx->SetS32(1, 1065353216);
        // mtc1 $at, $f6
        ctx->SetFpuBits(6, (ctx->GetU32(1)));
        // swc1 $f0, 0($a2)
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(6)+0),ctx->GetFpuBits(0));
        // swc1 $f1, 4($a2)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(6)+4),ctx->GetFpuBits(1));
        // swc1 $f2, 8($a2)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(6)+8),ctx->GetFpuBits(2));
        // lwc1 $f1, 4($a3)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(7)+4)));
        // lwc1 $f2, 8($a3)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(7)+8)));
        // lwc1 $f0, 0($a3)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(7)+0)));
        // sub.s $f1, $f1, $f4
        ctx->F[1] = Ps2Float.Sub(ctx->F[1],ctx->F[4]);
        // sub.s $f2, $f2, $f5
        ctx->F[2] = Ps2Float.Sub(ctx->F[2],ctx->F[5]);
        // lwc1 $f7, 40($sp)
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(29)+40)));
        // sub.s $f0, $f0, $f3
        ctx->F[0] = Ps2Float.Sub(ctx->F[0],ctx->F[3]);
        // swc1 $f1, 4($a3)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(7)+4),ctx->GetFpuBits(1));
        // swc1 $f2, 8($a3)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(7)+8),ctx->GetFpuBits(2));
        // swc1 $f0, 0($a3)
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(7)+0),ctx->GetFpuBits(0));
        // lwc1 $f0, 0($a2)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6)+0)));
        // sub.s $f0, $f0, $f6
        ctx->F[0] = Ps2Float.Sub(ctx->F[0],ctx->F[6]);
        // swc1 $f0, 0($a2)
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(6)+0),ctx->GetFpuBits(0));
        // lwc1 $f1, 0($a3)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(7)+0)));
        // lwc1 $f5, 4($a3)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(7)+4)));
        // add.s $f1, $f1, $f6
        ctx->F[1] = Ps2Float.Add(ctx->F[1],ctx->F[6]);
        // lwc1 $f3, 8($a3)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(7)+8)));
        // swc1 $f1, 0($a3)
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(7)+0),ctx->GetFpuBits(1));
        // lwc1 $f0, 0($a2)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6)+0)));
        // lwc1 $f4, 4($a2)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(6)+4)));
        // sub.s $f1, $f1, $f0
        ctx->F[1] = Ps2Float.Sub(ctx->F[1],ctx->F[0]);
        // lwc1 $f2, 8($a2)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(6)+8)));
        // sub.s $f5, $f5, $f4
        ctx->F[5] = Ps2Float.Sub(ctx->F[5],ctx->F[4]);
        // sub.s $f3, $f3, $f2
        ctx->F[3] = Ps2Float.Sub(ctx->F[3],ctx->F[2]);
        // neg.s $f4, $f1
        ctx->F[4] = Ps2Float.Neg(ctx->F[1]);
        // swc1 $f1, 16($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+16),ctx->GetFpuBits(1));
        // mul.s $f2, $f5, $f5
        ctx->F[2] = Ps2Float.Mul(ctx->F[5],ctx->F[5]);
        // swc1 $f5, 20($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+20),ctx->GetFpuBits(5));
        // swc1 $f3, 24($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+24),ctx->GetFpuBits(3));
        // mul.s $f0, $f4, $f4
        ctx->F[0] = Ps2Float.Mul(ctx->F[4],ctx->F[4]);
        // swc1 $f5, 32($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+32),ctx->GetFpuBits(5));
        // swc1 $f4, 36($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+36),ctx->GetFpuBits(4));
        // add.s $f0, $f2, $f0
        ctx->F[0] = Ps2Float.Add(ctx->F[2],ctx->F[0]);
        // sqrt.s $f0, $f0
        ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
        // c.eq.s $f0, $f7
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0],ctx->F[7]);
        // $f7 is the zero just stored at sp+40. A zero xy length skips 1.0 / length and so avoids
        // dividing by zero. A NaN length fails the equality test and is divided.
        if (ctx->Cop1Condition) goto L_0031C160_scale;
        // div.s $f0, $f6, $f0
        ctx->F[0] = Ps2Float.Div(ctx->F[6],ctx->F[0]);
        // swc1 $f7, 40($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+40),ctx->GetFpuBits(7));
        // mul.s $f1, $f4, $f0
        ctx->F[1] = Ps2Float.Mul(ctx->F[4],ctx->F[0]);
        // mul.s $f0, $f5, $f0
        ctx->F[0] = Ps2Float.Mul(ctx->F[5],ctx->F[0]);
        // swc1 $f1, 36($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+36),ctx->GetFpuBits(1));
        // swc1 $f0, 32($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+32),ctx->GetFpuBits(0));
    // Same 0.05 scale as at 0x0031BFE8, but it goes through sp+64..72 before the copy back to
    // sp+32..40. sp+72..75 is the highest slot in the 80-byte frame. $v0 is set to 2 and stays 2
    // after return.
    L_0031C160_scale:
        // lui $at, 0x3D4C
        ctx->SetS32(1, 1028390912);
        // ori $at, $at, 0xCCCD
        ctx->SetU64(1, (ctx->GetU64(1) | 0xCCCDUL));
        // mtc1 $at, $f3
        ctx->SetFpuBits(3, (ctx->GetU32(1)));
        // li $v0, 2
        ctx->SetS32(2, 2);
        // lwc1 $f0, 32($sp)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(29)+32)));
        // lwc1 $f1, 36($sp)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(29)+36)));
        // lwc1 $f2, 40($sp)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(29)+40)));
        // mul.s $f0, $f0, $f3
        ctx->F[0] = Ps2Float.Mul(ctx->F[0],ctx->F[3]);
        // mul.s $f1, $f1, $f3
        ctx->F[1] = Ps2Float.Mul(ctx->F[1],ctx->F[3]);
        // mul.s $f2, $f2, $f3
        ctx->F[2] = Ps2Float.Mul(ctx->F[2],ctx->F[3]);
        // swc1 $f0, 64($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+64),ctx->GetFpuBits(0));
        // swc1 $f1, 68($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+68),ctx->GetFpuBits(1));
        // swc1 $f2, 72($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+72),ctx->GetFpuBits(2));
        // ldl $v1, 71($sp)
        Ps2Memory.LoadDoubleLeft(ctx,ram,3,(uint)(ctx->GetU32(29)+71));
        // ldr $v1, 64($sp)
        Ps2Memory.LoadDoubleRight(ctx,ram,3,(uint)(ctx->GetU32(29)+64));
        // lw $a0, 72($sp)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(29)+72)));
        // sdl $v1, 39($sp)
        Ps2Memory.StoreDoubleLeft(ctx,ram,3,(uint)(ctx->GetU32(29)+39));
        // sdr $v1, 32($sp)
        Ps2Memory.StoreDoubleRight(ctx,ram,3,(uint)(ctx->GetU32(29)+32));
        // sw $a0, 40($sp)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(29)+40),(ctx->GetU32(4)));
        // In this mode only $a1 equal to 2 adds the scaled perpendicular to both points. Any other
        // $a1 subtracts it.
        _c = ctx->GetU64(5) != ctx->GetU64(2);
        // lwc1 $f3, 32($sp)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(29)+32)));
        // As at 0x0031BFE8, $f3 already holds sp+32 from the delay-slot load when the branch is
        // taken.
        if (_c) goto L_subtract_offset;
        // lwc1 $f4, 36($sp)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(29)+36)));
        // lwc1 $f5, 40($sp)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(29)+40)));
        // lwc1 $f0, 0($a2)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6)+0)));
        // lwc1 $f1, 4($a2)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6)+4)));
        // lwc1 $f2, 8($a2)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6)+8)));
        // add.s $f0, $f0, $f3
        ctx->F[0] = Ps2Float.Add(ctx->F[0],ctx->F[3]);
        // add.s $f1, $f1, $f4
        ctx->F[1] = Ps2Float.Add(ctx->F[1],ctx->F[4]);
        // add.s $f2, $f2, $f5
        ctx->F[2] = Ps2Float.Add(ctx->F[2],ctx->F[5]);
        // swc1 $f0, 0($a2)
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(6)+0),ctx->GetFpuBits(0));
        // swc1 $f1, 4($a2)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(6)+4),ctx->GetFpuBits(1));
        // swc1 $f2, 8($a2)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(6)+8),ctx->GetFpuBits(2));
        // lwc1 $f0, 0($a3)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(7)+0)));
        // lwc1 $f1, 4($a3)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(7)+4)));
        // lwc1 $f2, 8($a3)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(7)+8)));
        // add.s $f0, $f0, $f3
        ctx->F[0] = Ps2Float.Add(ctx->F[0],ctx->F[3]);
        // add.s $f1, $f1, $f4
        ctx->F[1] = Ps2Float.Add(ctx->F[1],ctx->F[4]);
        // add.s $f2, $f2, $f5
        ctx->F[2] = Ps2Float.Add(ctx->F[2],ctx->F[5]);
        // $f0..$f2 carry a3's new coordinates into the shared store below.
        goto L_store_a3;
    // Entered only from the two mode tests, with $f3 already loaded. It moves both points by minus
    // the scaled perpendicular, so they shift sideways together without changing their separation.
    L_subtract_offset:
        // lwc1 $f4, 36($sp)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(29)+36)));
        // lwc1 $f5, 40($sp)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(29)+40)));
        // lwc1 $f0, 0($a2)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6)+0)));
        // lwc1 $f1, 4($a2)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6)+4)));
        // lwc1 $f2, 8($a2)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(6)+8)));
        // sub.s $f0, $f0, $f3
        ctx->F[0] = Ps2Float.Sub(ctx->F[0],ctx->F[3]);
        // sub.s $f1, $f1, $f4
        ctx->F[1] = Ps2Float.Sub(ctx->F[1],ctx->F[4]);
        // sub.s $f2, $f2, $f5
        ctx->F[2] = Ps2Float.Sub(ctx->F[2],ctx->F[5]);
        // swc1 $f0, 0($a2)
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(6)+0),ctx->GetFpuBits(0));
        // swc1 $f1, 4($a2)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(6)+4),ctx->GetFpuBits(1));
        // swc1 $f2, 8($a2)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(6)+8),ctx->GetFpuBits(2));
        // lwc1 $f0, 0($a3)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,(ctx->GetU32(7)+0)));
        // lwc1 $f1, 4($a3)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(7)+4)));
        // lwc1 $f2, 8($a3)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx,ram,(uint)(ctx->GetU32(7)+8)));
        // sub.s $f0, $f0, $f3
        ctx->F[0] = Ps2Float.Sub(ctx->F[0],ctx->F[3]);
        // sub.s $f1, $f1, $f4
        ctx->F[1] = Ps2Float.Sub(ctx->F[1],ctx->F[4]);
        // sub.s $f2, $f2, $f5
        ctx->F[2] = Ps2Float.Sub(ctx->F[2],ctx->F[5]);
    // Single store of a3 shared by the add and subtract paths. Both leave the new coordinates in
    // $f0..$f2.
    L_store_a3:
        // swc1 $f0, 0($a3)
        Ps2Memory.Write32(ctx,ram,(ctx->GetU32(7)+0),ctx->GetFpuBits(0));
        // swc1 $f1, 4($a3)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(7)+4),ctx->GetFpuBits(1));
        // swc1 $f2, 8($a3)
        Ps2Memory.Write32(ctx,ram,(uint)(ctx->GetU32(7)+8),ctx->GetFpuBits(2));
    // Every inline path ends here, including an out-of-range mode. Releasing the 80 bytes must
    // match the reservation at entry before returning through $ra.
    L_0031C348:
        ctx->SetS32(29, ctx->GetS32(29)+80); RuntimeDispatcher.OnReturn(ctx,ctx->GetU32(31)); return;
    }
}
