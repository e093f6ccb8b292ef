/*
 * Checks up to four linear tests, each against two points, and returns 1 in register 2 as soon as
 * one test finds both points strictly positive; otherwise it returns 0. Each test takes three
 * floats a, b and c from the record at register 4, with b at a+4 and c at a+12. It computes
 * a*x+b*y+c for two points. Each coordinate is a float read at register 5 plus an offset byte
 * taken from the record. The tests run in a fixed order, and control leaves through the dispatcher
 * with the return address in register 31.
 */
using System.Runtime.CompilerServices;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs are register 4 (record base) and register 5 (coordinate table base), and the result
    /// goes in register 2; registers 2 and 3 and F0 to F6 are overwritten.
    /// </summary>
    public static unsafe void sub_003EC050(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped and register 2 is
        // left unchanged.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x003EC050, ctx, ram))
            return;
        // SetZ32 zero-extends each offset byte, so it ranges over 0 to 255 and is added to
        // register 5 unscaled; a byte of 8 reads the float at register 5 + 8.
        ctx->SetZ32(2, Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 764));
        ctx->SetZ32(3, Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 765));
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
        // F0 and F1 hold a and b for both points, so the first point's products must be formed
        // before F0 is overwritten by the second point's product.
        ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 672));
        ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
        ctx->SetFpuBits(5, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetFpuBits(6, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 676));
        ctx->F[2] = Castaway.Core.Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        // Registers 2 and 3 take the second point's offsets only after F5 and F6 have been loaded
        // through them.
        ctx->SetZ32(2, Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 779));
        ctx->F[3] = Castaway.Core.Ps2Float.Mul(ctx->F[6], ctx->F[1]);
        ctx->SetZ32(3, Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 780));
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
        // F4 is c at a+12; the word between b and c is not read here.
        ctx->SetFpuBits(4, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 684));
        ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
        ctx->SetFpuBits(5, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->F[2] = Castaway.Core.Ps2Float.Add(ctx->F[2], ctx->F[3]);
        ctx->SetFpuBits(6, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->F[0] = Castaway.Core.Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->F[1] = Castaway.Core.Ps2Float.Mul(ctx->F[6], ctx->F[1]);
        ctx->F[2] = Castaway.Core.Ps2Float.Add(ctx->F[2], ctx->F[4]);
        // Register 0 is the MIPS zero register, so F3 becomes +0.0 and each compare below tests 0
        // < value. Example: a=1, b=0 and c=-2 with points at x=3 and x=5 give 1 and 3, both above
        // zero, so 1 is returned.
        ctx->SetFpuBits(3, ctx->GetU32(0));
        ctx->F[0] = Castaway.Core.Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[3], ctx->F[2]);
        // The second point is checked only when the first point's value is above zero; exactly
        // zero fails, since the compare is strict.
        var isNotLtLA2 = !ctx->Cop1Condition;
        ctx->F[0] = Castaway.Core.Ps2Float.Add(ctx->F[0], ctx->F[4]);
        if (!isNotLtLA2)
        {
            ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[3], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                // The first passing test returns 1 at once and skips the tests after it.
                ctx->SetS32(2, 1);
                Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        // Second test: a and b at 688 and 692, c at 700, with points from offset bytes 767/768 and
        // 782/783.
        ctx->SetZ32(2, Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 767));
        ctx->SetZ32(3, Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 768));
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
        ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 688));
        ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
        ctx->SetFpuBits(5, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetFpuBits(6, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 692));
        ctx->F[2] = Castaway.Core.Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->SetZ32(2, Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 782));
        ctx->F[3] = Castaway.Core.Ps2Float.Mul(ctx->F[6], ctx->F[1]);
        ctx->SetZ32(3, Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 783));
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
        ctx->SetFpuBits(4, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 700));
        ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
        ctx->SetFpuBits(5, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->F[2] = Castaway.Core.Ps2Float.Add(ctx->F[2], ctx->F[3]);
        ctx->SetFpuBits(6, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->F[0] = Castaway.Core.Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->F[1] = Castaway.Core.Ps2Float.Mul(ctx->F[6], ctx->F[1]);
        ctx->F[2] = Castaway.Core.Ps2Float.Add(ctx->F[2], ctx->F[4]);
        ctx->SetFpuBits(3, ctx->GetU32(0));
        ctx->F[0] = Castaway.Core.Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[3], ctx->F[2]);
        var isNotLtLA18 = !ctx->Cop1Condition;
        ctx->F[0] = Castaway.Core.Ps2Float.Add(ctx->F[0], ctx->F[4]);
        if (!isNotLtLA18)
        {
            ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[3], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(2, 1);
                Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        // Third test: coefficients at 720, 724 and 732, with points from bytes 773/774 and
        // 788/789. It runs before the test at 704, so the order does not follow the offsets.
        ctx->SetZ32(2, Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 773));
        ctx->SetZ32(3, Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 774));
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
        ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 720));
        ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
        ctx->SetFpuBits(5, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetFpuBits(6, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 724));
        ctx->F[2] = Castaway.Core.Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->SetZ32(2, Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 788));
        ctx->F[3] = Castaway.Core.Ps2Float.Mul(ctx->F[6], ctx->F[1]);
        ctx->SetZ32(3, Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 789));
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
        ctx->SetFpuBits(4, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 732));
        ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
        ctx->SetFpuBits(5, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->F[2] = Castaway.Core.Ps2Float.Add(ctx->F[2], ctx->F[3]);
        ctx->SetFpuBits(6, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->F[0] = Castaway.Core.Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->F[1] = Castaway.Core.Ps2Float.Mul(ctx->F[6], ctx->F[1]);
        ctx->F[2] = Castaway.Core.Ps2Float.Add(ctx->F[2], ctx->F[4]);
        ctx->SetFpuBits(3, ctx->GetU32(0));
        ctx->F[0] = Castaway.Core.Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[3], ctx->F[2]);
        var isNotLtLA34 = !ctx->Cop1Condition;
        ctx->F[0] = Castaway.Core.Ps2Float.Add(ctx->F[0], ctx->F[4]);
        if (!isNotLtLA34)
        {
            ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[3], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(2, 1);
                Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        // Fourth test: coefficients at 704, 708 and 716, with points from bytes 770/771 and
        // 785/786.
        ctx->SetZ32(2, Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 770));
        ctx->SetZ32(3, Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 771));
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
        ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 704));
        ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
        ctx->SetFpuBits(5, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetFpuBits(6, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 708));
        ctx->F[2] = Castaway.Core.Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->SetZ32(2, Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 786));
        ctx->F[3] = Castaway.Core.Ps2Float.Mul(ctx->F[6], ctx->F[1]);
        ctx->SetZ32(3, Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 785));
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
        ctx->SetFpuBits(4, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 716));
        ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
        // F5 and F6 are loaded in reverse order here, but the pairing holds: the float from byte
        // 785 still multiplies a, and the one from byte 786 multiplies b.
        ctx->SetFpuBits(6, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->F[2] = Castaway.Core.Ps2Float.Add(ctx->F[2], ctx->F[3]);
        ctx->SetFpuBits(5, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->F[1] = Castaway.Core.Ps2Float.Mul(ctx->F[6], ctx->F[1]);
        ctx->F[0] = Castaway.Core.Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->F[2] = Castaway.Core.Ps2Float.Add(ctx->F[2], ctx->F[4]);
        ctx->SetFpuBits(3, ctx->GetU32(0));
        ctx->F[0] = Castaway.Core.Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[3], ctx->F[2]);
        var isNotLtLA49 = !ctx->Cop1Condition;
        ctx->F[0] = Castaway.Core.Ps2Float.Add(ctx->F[0], ctx->F[4]);
        if (!isNotLtLA49)
        {
            ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ctx->F[3], ctx->F[0]);
            var isLtLA50 = ctx->Cop1Condition;
            // Register 2 is set to 1 before the branch; if the second point fails, control falls
            // through and the zero below overwrites it.
            ctx->SetS32(2, 1);
            if (isLtLA50)
            {
                Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        // Register 0 plus itself is zero, so register 2 ends as 0 when no test has both points
        // above zero.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
