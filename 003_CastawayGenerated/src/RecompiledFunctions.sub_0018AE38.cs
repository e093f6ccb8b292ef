/*
 * Blends two records into a third, using the weight t held in FPU register 12: each output field
 * is t times the field reached through register 4 plus (1 − t) times the matching field reached
 * through register 5. Each record holds a pointer to three floats at +0, a float at +4, a pointer
 * to three more floats at +8 and a float at +12. The record in register 6 supplies the destination
 * pointers and the scalar slots. Blended vectors are staged as x, y, z at stack offsets 0, 4, 8,
 * then copied out as one 64-bit pair plus a 32-bit word.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>PS2 function 0x0018AE38</summary>
        public static void sub_0018AE38(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true for this entry address, the body is skipped and
            // OnReturn is not reached here.
            if (RuntimeDispatcher.CheckEntry((uint)0x0018AE38, ctx, ram)) return;
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)+0)));
    ctx->SetS32(29, ctx->GetS32(29) - 64);
    // 1065353216 is 0x3F800000, the IEEE single-precision bit pattern of 1.0, so after the
    // subtraction below F6 holds 1 − t.
    ctx->SetS32(1, 1065353216);
    ctx->SetFpuBits(6, ctx->GetU32(1));
    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)+8)));
    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)+0)));
    ctx->F[6] = Ps2Float.Sub(ctx->F[6], ctx->F[12]);
    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)+4)));
    // The first source vector's components are scaled by t; with t = 0.25 and an x of 8, this
    // gives 2.
    ctx->F[4] = Ps2Float.Mul(ctx->F[12], ctx->F[4]);
    ctx->F[5] = Ps2Float.Mul(ctx->F[12], ctx->F[5]);
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)+0)));
    ctx->F[3] = Ps2Float.Mul(ctx->F[12], ctx->F[3]);
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)+0)));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+24), ctx->GetFpuBits(4));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+16), ctx->GetFpuBits(5));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+20), ctx->GetFpuBits(3));
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)+8)));
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)+0)));
    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)+4)));
    // The second source's components are scaled by 1 − t and added: an x of 4 gives 0.75 × 4 = 3,
    // so the blended x is 2 + 3 = 5. With t = 1 the result is the first source, and with t = 0 it
    // is the second.
    ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
    ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[1]);
    ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[2]);
    ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+40), ctx->GetFpuBits(0));
    ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[1]);
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+32), ctx->GetFpuBits(1));
    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+36), ctx->GetFpuBits(2));
    // The sums are staged at sp+0..8 so that the next loads can move x and y as one doubleword.
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+8), ctx->GetFpuBits(4));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+0), ctx->GetFpuBits(5));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+4), ctx->GetFpuBits(3));
    // The left/right load pair with offsets +7 and +0 gathers the eight bytes at sp+0..7 (x and y)
    // into register 2 without needing 8-byte alignment.
    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29)+7));
    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29)));
    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)+8)));
    // The left/right store pair writes x and y to the destination's +0..7, and z follows as a
    // plain word at +8.
    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3)+7));
    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3)+0));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)+8), ctx->GetU32(7));
    // Register 7 takes the second destination pointer from the output record's +8 field.
    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)+8)));
    // The scalar at +4 blends the same way and is written straight into the output record, not
    // through a pointer.
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)+4)));
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)+4)));
    ctx->F[0] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
    ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[1]);
    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6)+4), ctx->GetFpuBits(0));
    // The second vector repeats the first sequence, using the pointers at +8 of each source
    // record.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)+8)));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)+8)));
    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)+8)));
    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)+0)));
    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)+4)));
    ctx->F[3] = Ps2Float.Mul(ctx->F[12], ctx->F[3]);
    ctx->F[4] = Ps2Float.Mul(ctx->F[12], ctx->F[4]);
    ctx->F[5] = Ps2Float.Mul(ctx->F[12], ctx->F[5]);
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+24), ctx->GetFpuBits(3));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+16), ctx->GetFpuBits(4));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+20), ctx->GetFpuBits(5));
    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)+8)));
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)+0)));
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)+4)));
    ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[2]);
    ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
    ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[1]);
    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
    ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+48), ctx->GetFpuBits(0));
    ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[1]);
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+52), ctx->GetFpuBits(1));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+8), ctx->GetFpuBits(3));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+0), ctx->GetFpuBits(4));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+4), ctx->GetFpuBits(5));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+56), ctx->GetFpuBits(2));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29)+7));
    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29)));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)+8)));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(7)+7));
    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(7)+0));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7)+8), ctx->GetU32(3));
    // The scalar at +12 is blended last. F12 and F6 are overwritten here, so after return F12
    // holds this blended value instead of t.
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)+12)));
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)+12)));
    ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
    ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[1]);
    ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[6]);
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6)+12), ctx->GetFpuBits(12));
    // Releases the 64-byte frame taken at entry; the return target comes from register 31.
    ctx->SetS32(29, ctx->GetS32(29) + 64);

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
