/*
 * Converts three unsigned bytes at the address in register 5 into floats and writes them as three
 * consecutive 32-bit floats at the address in register 6. When the word at offset 7420 from the
 * base in register 4 is nonzero, the bytes are instead treated as a point (b0, b1, b2, 1),
 * transformed by a 4x4 float matrix at base+16 with 16-byte rows, and each result is clamped
 * before it is stored. Register 29 serves as the stack pointer, with a 32-byte scratch frame, and
 * register 31 holds the return address.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Entry points for statically recompiled PS2 functions.
/// </summary>
public static partial class RecompiledFunctions
{
    // sub_003bb518 (hash 3912984)
    public static unsafe void sub_003BB518(CpuContext* ctx, byte* ram)
    {
            // A true result ends the function before the stack frame is reserved, so register 29
            // is left unchanged on that path.
            if (RuntimeDispatcher.CheckEntry(3912984, ctx, ram)) return;
            // Register 7 keeps the base pointer from register 4, because register 4 is reused
            // below for the byte source address.
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            // This flag word selects the path: if it equals register 0 the bytes are converted as
            // they are, otherwise they go through the matrix.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 7420));
            { bool tmp0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            if (!tmp0)
            {
                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                // Register 2 now points at the matrix at base+16, whose elements are read at
                // offsets 0 to 56, one 16-byte row per input component.
                ctx->SetS32(2, ctx->GetS32(7) + 16);
                ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 2));
                ctx->SetU64(8, ctx->GetU64(6) + ctx->GetU64(0));
                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1));
                ctx->SetFpuBits(1, ctx->GetU32(3));
                // CvtSW turns each zero-extended byte (0 to 255) into a float, so F1, F6 and F9
                // hold components 0, 1 and 2.
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetFpuBits(9, ctx->GetU32(5));
                ctx->F[9] = Ps2Float.CvtSW((int)ctx->GetFpuBits(9));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16));
                ctx->SetFpuBits(6, ctx->GetU32(4));
                ctx->F[6] = Ps2Float.CvtSW((int)ctx->GetFpuBits(6));
                // These bits in FPU register 11 are the upper clamp bound used in the loop; FPU
                // register 12 takes the lower bound from the bits of register 0.
                ctx->SetS32(1, 1132396544);
                ctx->SetFpuBits(11, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
                // Each output column is b0*row0 + b1*row1 + b2*row2 + row3; for bytes (1,2,3), an
                // identity matrix and a row3 of (10,0,0), x = 1 + 0 + 0 + 10 = 11.
                ctx->F[3] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(9));
                ctx->SetS32(3, 2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(6));
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
                ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
                ctx->F[5] = Ps2Float.Mul(ctx->F[6], ctx->F[5]);
                ctx->F[4] = Ps2Float.Mul(ctx->F[6], ctx->F[4]);
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 40));
                ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[8]);
                ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
                ctx->F[7] = Ps2Float.Mul(ctx->F[9], ctx->F[7]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[9], ctx->F[2]);
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56));
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[5]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
                ctx->F[9] = Ps2Float.Mul(ctx->F[9], ctx->F[10]);
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[7]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[9]);
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[5]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[8]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                // The three results are staged at sp+16 to sp+24 so they can be copied to register
                // 6's address as one unaligned doubleword plus one word.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(0));
                // The left/right pair rebuilds the 8 bytes at sp+16 to sp+23 in register 2, and
                // the matching store pair writes them without needing 8-byte alignment.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(4));
                // Register 3 counts 2, 1, 0, so the loop clamps the three stored floats in place
                // and stops once the count goes negative.
                do
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                    ctx->SetFpuBits(1, ctx->GetU32(0));
                    // If the value is not at least the lower bound, F1 keeps the lower bound;
                    // otherwise Min caps it at the upper bound.
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[12], ctx->F[0]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->F[1] = Ps2Float.Min(ctx->F[0], ctx->F[11]);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetFpuBits(1));
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                    ctx->SetS32(8, ctx->GetS32(8) + 4);
                } while (ctx->GetS64(3) >= 0);
            }
            else
            {
                // On this path bytes 0, 1 and 2 are converted and written straight to offsets 0, 4
                // and 8, with no transform and no clamp.
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                ctx->SetFpuBits(0, ctx->GetU32(2));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetFpuBits(0));
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1));
                ctx->SetFpuBits(0, ctx->GetU32(2));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetFpuBits(0));
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 2));
                ctx->SetFpuBits(0, ctx->GetU32(2));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetFpuBits(0)); } }
            // The 32-byte frame is released on both paths before control returns through the
            // address in register 31.
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
