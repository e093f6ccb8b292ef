/*
 * Builds three four-float records by calling sub_003DD550 once per coordinate axis, each time with
 * a different float argument. It then multiplies the records together and writes the 16-byte
 * result to the address passed in register 4. The records live in a 176-byte stack frame: the
 * first call fills offset 0 using the caller's f12, the second fills offset 32 using f13, and the
 * third fills offset 48 using f14. Each call is also given a unit axis vector built at offset 16.
 * The arithmetic is a Hamilton quaternion product with the fourth float as the scalar part: offset
 * 32 times offset 0 goes to offset 80, and offset 48 times that goes to offset 64.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003CB2D8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped before any frame is built, so nothing
        // needs undoing.
        if (RuntimeDispatcher.CheckEntry(0x003CB2D8, ctx, ram)) return;
        // Register 29 is the stack pointer. Offsets 0, 32 and 48 receive the call results, 16
        // holds the axis vector, 64 and 80 hold the products, and 96 through 160 hold the saved
        // registers.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetFpuBits(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        // Register 16 points at the axis vector at offset 16 and is passed as the second argument
        // to every call.
        ctx->SetS32(16, ctx->GetS32(29) + 16);
        // 1065353216 is the IEEE-754 bit pattern of 1.0f; f20 keeps it so an axis component can be
        // set to one with a single 32-bit store.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        // Adding register 0, which always reads zero, is a plain copy: register 17 keeps the
        // output address because register 4 is reused as each call's destination.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetFpuBits(22));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152, ctx->GetFpuBits(21));
        // f13 and f14 are moved into f21 and f22, whose own values were just saved, so the second
        // and third calls' float arguments are held across the earlier calls.
        ctx->SetFpuBits(22, ctx->GetFpuBits(14));
        ctx->SetFpuBits(21, ctx->GetFpuBits(13));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(31));
        // Axis (1, 0, 0) is written at offset 16 in three stores; the first call takes the
        // caller's f12 unchanged, with destination offset 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(20));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
        // Register 31 gets the address just past the call, and its entry value is restored from
        // offset 96 before returning.
        ctx->SetU64(31, 0x003CB324);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
        sub_003DD550(ctx, ram);
        // Axis becomes (0, 1, 0); all three components are rewritten rather than relying on what
        // the previous call left at offset 16.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(20));
        // The second call gets the caller's original f13 and writes to offset 32.
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
        ctx->SetU64(31, 0x003CB340);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DD550(ctx, ram);
        // Third axis is (0, 0, 1), with the caller's original f14 and destination offset 48.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
        ctx->SetFpuBits(12, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetFpuBits(20));
        ctx->SetU64(31, 0x003CB35C);
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        sub_003DD550(ctx, ram);
        // Loads the records in x, y, z, w order: A at offset 0 into f11, f9, f10, f13; B at offset
        // 32 into f7, f8, f12, f15; C at offset 48 into f16, f18, f14, f17.
        ctx->SetFpuBits(15, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44));
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        // Computes D = B·A; x = Bw·Ax + Bx·Aw + By·Az − Bz·Ay gathers in f1, y in f3, z in f0, and
        // w = Bw·Aw − Bx·Ax − By·Ay − Bz·Az in f5.
        ctx->F[1] = Ps2Float.Mul(ctx->F[15], ctx->F[11]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[12], ctx->F[11]);
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
        ctx->F[2] = Ps2Float.Mul(ctx->F[12], ctx->F[9]);
        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->F[4] = Ps2Float.Mul(ctx->F[15], ctx->F[9]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        ctx->F[0] = Ps2Float.Neg(ctx->F[8]);
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
        ctx->SetFpuBits(18, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[4]);
        ctx->SetFpuBits(16, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
        ctx->F[2] = Ps2Float.Mul(ctx->F[8], ctx->F[10]);
        ctx->SetFpuBits(17, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60));
        ctx->F[4] = Ps2Float.Mul(ctx->F[7], ctx->F[10]);
        ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        ctx->F[6] = Ps2Float.Mul(ctx->F[7], ctx->F[9]);
        // Saved registers are restored in between the arithmetic; none of the restored ones is
        // read again by the math that follows.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->F[9] = Ps2Float.Mul(ctx->F[8], ctx->F[9]);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[11]);
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));
        ctx->F[5] = Ps2Float.Neg(ctx->F[7]);
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152));
        ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[13]);
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
        ctx->F[8] = Ps2Float.Mul(ctx->F[8], ctx->F[13]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[4]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[15], ctx->F[10]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[11]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[7]);
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[8]);
        ctx->F[6] = Ps2Float.Neg(ctx->F[16]);
        ctx->F[4] = Ps2Float.Neg(ctx->F[18]);
        // D's components go to offsets 80 through 92 but are not read back here, since the second
        // product uses the registers directly.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(1));
        ctx->F[10] = Ps2Float.Mul(ctx->F[12], ctx->F[10]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetFpuBits(3));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[9]);
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[13]);
        // Second product C·D: x gathers in f2, y in f1, z in f4, w in f6. As a check, if A and B
        // are both (0, 0, 0, 1), D is the same and the result equals C.
        ctx->F[9] = Ps2Float.Mul(ctx->F[18], ctx->F[3]);
        ctx->F[8] = Ps2Float.Mul(ctx->F[14], ctx->F[3]);
        ctx->F[7] = Ps2Float.Mul(ctx->F[17], ctx->F[3]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[17], ctx->F[1]);
        ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[1]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[16], ctx->F[3]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[14], ctx->F[1]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[12]);
        ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[10]);
        ctx->F[15] = Ps2Float.Mul(ctx->F[15], ctx->F[13]);
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[8]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetFpuBits(0));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[7]);
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[3]);
        ctx->F[8] = Ps2Float.Mul(ctx->F[14], ctx->F[0]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[18], ctx->F[0]);
        ctx->F[7] = Ps2Float.Mul(ctx->F[16], ctx->F[0]);
        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[15]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[17], ctx->F[0]);
        ctx->F[6] = Ps2Float.Sub(ctx->F[6], ctx->F[9]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92, ctx->GetFpuBits(5));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[7]);
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
        ctx->F[6] = Ps2Float.Sub(ctx->F[6], ctx->F[8]);
        ctx->F[17] = Ps2Float.Mul(ctx->F[17], ctx->F[5]);
        ctx->F[16] = Ps2Float.Mul(ctx->F[16], ctx->F[5]);
        ctx->F[18] = Ps2Float.Mul(ctx->F[18], ctx->F[5]);
        ctx->F[14] = Ps2Float.Mul(ctx->F[14], ctx->F[5]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[16]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[18]);
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[14]);
        ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[17]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76, ctx->GetFpuBits(6));
        // Each left/right pair moves eight bytes through registers 3 and 4, so the result reaches
        // the output address even if it is not eight-byte aligned.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 71);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 64);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 79);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 72);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 15);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 8);
        // Register 17 is restored only after the stores above have used it as the output address.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        // Releases the frame and returns through the dispatcher to the address restored into
        // register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
