/*
 * Converts three floats read through register 5 into three bytes at the address in register 6,
 * first transforming them by a 4x4 float matrix at register 4 + 8384 when the word at register 4 +
 * 8448 is nonzero. It then writes a fourth byte from the float at register 5 + 12 scaled by a
 * constant. Each byte comes from clamping a float at zero below and at a bound above, then
 * converting it to an integer and keeping its low 8 bits. The stack pointer in register 29 drops
 * by 32 for scratch space and is restored before returning through register 31.
 */
#pragma warning disable CS8981, CS9074

using Castaway.Core;
using System.Runtime.Intrinsics;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    public static void sub_003BC620(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the body is skipped, so none of
        // the register or memory writes below happen.
        if (RuntimeDispatcher.CheckEntry(0x003bc620u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)8448));
        // Register 2 holds the sign-extended word at register 4 + 8448; comparing it with the zero
        // register picks the matrix path when the word is nonzero and the direct clamp path when
        // it is zero.
        bool _br_3910 = ctx->GetU64(2) == ctx->GetU64(0);
        // The 32-byte frame is taken before branching, so both paths share it and the single
        // restore at the end balances it.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        if (!_br_3910)
        {
            // The three input floats at register 5 + 0, 4 and 8 go to F0, F6 and F9 and are also
            // copied to the first three stack words.
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)4));
            ctx->SetS32(2, unchecked(ctx->GetS32(4) + 8384));
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)8));
            ctx->SetS32(3, unchecked(ctx->GetS32(29) + 16));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(7, 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(9));
            // The matrix starts 64 bytes below the flag word, so its sixteen floats fill offsets
            // 8384 to 8447 in rows of 16 bytes; rows 0 to 2 are weighted by the inputs and row 3
            // is added unweighted.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)8384));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)8));
            // Products and sums are interleaved with loads; traced through, output j = x*m[j] +
            // y*m[4+j] + z*m[8+j] + m[12+j], with x, y, z in F0, F6, F9, giving F2, F1, F0 for j =
            // 0, 1, 2.
            ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)16));
            ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)20));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)24));
            ctx->F[5] = Ps2Float.Mul(ctx->F[6], ctx->F[5]);
            ctx->F[4] = Ps2Float.Mul(ctx->F[6], ctx->F[4]);
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)32));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)40));
            ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[8]);
            ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)36));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[9], ctx->F[3]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)48));
            ctx->F[7] = Ps2Float.Mul(ctx->F[9], ctx->F[7]);
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)56));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)52));
            ctx->F[9] = Ps2Float.Mul(ctx->F[9], ctx->F[10]);
            // F6 receives the upper clamp bound as raw float bits; reusing F6 is possible because
            // its last use, the y product with m[6], is already done.
            ctx->SetS32(1, 1132396544);
            ctx->SetFpuBits(6, ctx->GetU32(1));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[9]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[8]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
            // The transformed values go to stack offsets 16, 20 and 24 so the loop can clamp them
            // in place through the pointer in register 3, which already holds sp + 16.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
            // F2 becomes zero, the lower clamp limit; register 7 was set to 2 earlier as the loop
            // counter.
            ctx->SetFpuBits(2, ctx->GetU32(0));
            do
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetFpuBits(1, ctx->GetU32(0));
                // A value below zero leaves F1 at zero; otherwise F1 becomes the smaller of the
                // value and the bound. For example, -3 stores 0, and a value above the bound
                // stores the bound itself.
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->F[1] = Ps2Float.Min(ctx->F[0], ctx->F[6]);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(1));
                // The counter runs 2, 1, 0 and then turns negative, so exactly three words are
                // clamped.
                ctx->SetS32(7, unchecked(ctx->GetS32(7) + -1));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + 4));
            }
            while (ctx->GetS64(7) >= 0);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            // Each clamped float is converted to an integer in an FPU register and moved to
            // registers 2, 3 and 4, of which only the low byte is stored.
            ctx->SetFpuBits(3, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));
            ctx->SetS32(2, (int)ctx->GetFpuBits(3));
            ctx->SetFpuBits(0, unchecked((uint)Ps2Float.CvtWS(ctx->F[1])));
            ctx->SetS32(3, (int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, unchecked((uint)Ps2Float.CvtWS(ctx->F[2])));
            ctx->SetS32(4, (int)ctx->GetFpuBits(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), unchecked((byte)ctx->GetU32(2)));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 1u, unchecked((byte)ctx->GetU32(3)));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 2u, unchecked((byte)ctx->GetU32(4)));
        }
        else
        {
            // With a zero flag word the inputs are clamped one component at a time, with no matrix
            // applied.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
            bool _br_3840 = !ctx->Cop1Condition;
            // Register 2 defaults to zero, the sum of the zero register with itself; this value is
            // kept when the input compares below zero.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_br_3840)
            {
                ctx->SetS32(1, 1132396544);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                bool _br_3842 = !ctx->Cop1Condition;
                // For inputs at or above zero, 255 is the default and is replaced by the converted
                // input only when the input does not exceed the bound, so an input above the bound
                // yields 255 directly.
                ctx->SetS32(2, 255);
                if (!_br_3842)
                {
                    ctx->SetFpuBits(0, unchecked((uint)Ps2Float.CvtWS(ctx->F[1])));
                    ctx->SetS32(2, (int)ctx->GetFpuBits(0));
                }
            }
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), unchecked((byte)ctx->GetU32(2)));
            ctx->SetFpuBits(0, ctx->GetU32(0));
            // The second and third components repeat the same choice of zero, 255 or the converted
            // value for register 5 + 4 and + 8, writing to register 6 + 1 and + 2.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)4));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
            bool _br_3848 = !ctx->Cop1Condition;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_br_3848)
            {
                ctx->SetS32(1, 1132396544);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                bool _br_384a = !ctx->Cop1Condition;
                ctx->SetS32(2, 255);
                if (!_br_384a)
                {
                    ctx->SetFpuBits(0, unchecked((uint)Ps2Float.CvtWS(ctx->F[1])));
                    ctx->SetS32(2, (int)ctx->GetFpuBits(0));
                }
            }
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 1u, unchecked((byte)ctx->GetU32(2)));
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)8));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
            bool _br_3850 = !ctx->Cop1Condition;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_br_3850)
            {
                ctx->SetS32(1, 1132396544);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                bool _br_3852 = !ctx->Cop1Condition;
                ctx->SetS32(2, 255);
                if (!_br_3852)
                {
                    ctx->SetFpuBits(0, unchecked((uint)Ps2Float.CvtWS(ctx->F[1])));
                    ctx->SetS32(2, (int)ctx->GetFpuBits(0));
                }
            }
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 2u, unchecked((byte)ctx->GetU32(2)));
        }
        // Both paths meet here: the float at register 5 + 12 is multiplied by a second bit-pattern
        // constant, then clamped by the same zero, 255 or converted rule and written as the fourth
        // byte at register 6 + 3.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)12));
        ctx->SetS32(1, 1082130432);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetFpuBits(2, ctx->GetU32(0));
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
        bool _br_3858 = !ctx->Cop1Condition;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_br_3858)
        {
            ctx->SetS32(1, 1132396544);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
            bool _br_385a = !ctx->Cop1Condition;
            ctx->SetS32(2, 255);
            if (!_br_385a)
            {
                ctx->SetFpuBits(0, unchecked((uint)Ps2Float.CvtWS(ctx->F[1])));
                ctx->SetS32(2, (int)ctx->GetFpuBits(0));
            }
        }
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 3u, unchecked((byte)ctx->GetU32(2)));
        // Releasing the 32 bytes before passing the return address to the dispatcher hands the
        // caller back its stack pointer.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
