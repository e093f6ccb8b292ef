/*
 * Takes a structure address in register 4 and copies its floats at offsets 0, 4 and 8 into a stack
 * vector whose fourth component is zero. It calls sub_003DD550 with a 16-byte stack buffer and the
 * structure address plus 12. Float register 12 holds the negated float from offset 92 during that
 * call. The four floats left in the buffer are combined with the vector in a quaternion-style
 * product and then with their conjugate. The resulting three components are written to offset 48
 * of the structure and scaled to unit length unless that length is exactly zero.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from PS2 address 0x00118348.
    /// </summary>
    public static void sub_00118348(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as handled, the method returns before any frame
        // is built, so none of the saves and restores below take place.
        if (RuntimeDispatcher.CheckEntry(0x118348u, ctx, ram))
        {
            return;
        }

        // Builds a 112-byte frame. Every later stack access is relative to this lowered register
        // 29, so it must stay unchanged until the matching add at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 96), (ctx)->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetS32(29) + 80), (ctx)->GetU64(31));
        // Register 0 reads as zero, so this keeps the structure address in register 16 for use
        // after the call. The caller's value of register 16 was saved at sp+96 first.
        ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
        // Zero fourth component of the vector at sp+0..12. It is read back into f14 after the
        // call.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 12), (uint)ctx->GetU32(0));
        // Call arguments: register 4 points at the result buffer at sp+16, and register 5 at the
        // structure address plus 12.
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
        ctx->SetS32(5, (int)(ctx->GetS32(16) + 12));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) + 92)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) + 4)));
        ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) + 8)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29), (uint)ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 4), (uint)ctx->GetFpuBits(0));
        // Sets register 31 as the call would. This overwrites the caller's return address, which
        // is why it was saved at sp+80.
        ctx->SetU64(31, 1147784ul);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 8), (uint)ctx->GetFpuBits(1));
        sub_003DD550(ctx, ram);
        // Reads the callee's four floats from sp+16..28 as a, b, c, d (f11, f5, f2, f10) and the
        // saved vector from sp+0..12 as x, y, z, w (f9, f12, f13, f14).
        ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(29) + 16)));
        ctx->SetS32(2, (int)(ctx->GetS32(16) + 48));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(29) + 20)));
        ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(29) + 12)));
        // The negated copies form the conjugate (-a, -b, -c, d), which is also stored at
        // sp+64..76.
        ctx->F[16] = Ps2Float.Neg(ctx->F[11]);
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(29) + 8)));
        ctx->F[15] = Ps2Float.Neg(ctx->F[5]);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(29) + 4)));
        // The first product builds f0 = w·a − z·b + y·c + x·d, f1 = −y·a + x·b + w·c + z·d, f3 =
        // z·a + w·b − x·c + y·d and f4 = −x·a − y·b − z·c + w·d. Each interleaved statement adds
        // one term.
        ctx->F[0] = Ps2Float.Mul(ctx->F[14], ctx->F[11]);
        ctx->F[6] = Ps2Float.Mul(ctx->F[13], ctx->F[5]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(29) + 24)));
        ctx->F[1] = Ps2Float.Neg(ctx->F[12]);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29)));
        ctx->F[4] = Ps2Float.Mul(ctx->F[14], ctx->F[5]);
        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(29) + 28)));
        ctx->F[3] = Ps2Float.Mul(ctx->F[13], ctx->F[11]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 64), (uint)ctx->GetFpuBits(16));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[6]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 68), (uint)ctx->GetFpuBits(15));
        ctx->F[6] = Ps2Float.Mul(ctx->F[12], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 76), (uint)ctx->GetFpuBits(10));
        ctx->F[8] = Ps2Float.Mul(ctx->F[9], ctx->F[5]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[11]);
        ctx->F[7] = Ps2Float.Mul(ctx->F[9], ctx->F[2]);
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[4]);
        ctx->F[4] = Ps2Float.Neg(ctx->F[9]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
        ctx->F[6] = Ps2Float.Mul(ctx->F[14], ctx->F[2]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[8]);
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[7]);
        ctx->F[7] = Ps2Float.Mul(ctx->F[12], ctx->F[5]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[11]);
        ctx->F[9] = Ps2Float.Mul(ctx->F[9], ctx->F[10]);
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[10]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
        ctx->F[6] = Ps2Float.Neg(ctx->F[2]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[13], ctx->F[2]);
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[7]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[9]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 72), (uint)ctx->GetFpuBits(6));
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[12]);
        ctx->F[13] = Ps2Float.Mul(ctx->F[13], ctx->F[10]);
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[2]);
        // The second product multiplies the first result by the conjugate. f2, f0 and f5 end as
        // the new x, y and z, and f11 as the fourth component. Example: a = b = c = 0 and d = 1
        // return (x, y, z) unchanged.
        ctx->F[8] = Ps2Float.Mul(ctx->F[16], ctx->F[3]);
        ctx->F[7] = Ps2Float.Mul(ctx->F[6], ctx->F[3]);
        ctx->F[9] = Ps2Float.Mul(ctx->F[15], ctx->F[3]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[10], ctx->F[0]);
        ctx->F[11] = Ps2Float.Mul(ctx->F[11], ctx->F[0]);
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[10], ctx->F[3]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[13]);
        ctx->F[14] = Ps2Float.Mul(ctx->F[14], ctx->F[10]);
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[7]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[8]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[15], ctx->F[1]);
        ctx->F[8] = Ps2Float.Mul(ctx->F[6], ctx->F[1]);
        ctx->F[7] = Ps2Float.Mul(ctx->F[16], ctx->F[1]);
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[14]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[10], ctx->F[1]);
        ctx->F[11] = Ps2Float.Sub(ctx->F[11], ctx->F[9]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
        // Fourth component of the first product, kept only on the stack.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 60), (uint)ctx->GetFpuBits(4));
        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[1]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[7]);
        ctx->F[11] = Ps2Float.Sub(ctx->F[11], ctx->F[8]);
        ctx->F[10] = Ps2Float.Mul(ctx->F[10], ctx->F[4]);
        ctx->F[16] = Ps2Float.Mul(ctx->F[16], ctx->F[4]);
        ctx->F[15] = Ps2Float.Mul(ctx->F[15], ctx->F[4]);
        ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[4]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[16]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[15]);
        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[6]);
        ctx->F[11] = Ps2Float.Add(ctx->F[11], ctx->F[10]);
        // Stores the rotated x, y, z at sp+48..56 with the fourth component at sp+44, plus a
        // second copy of x, y, z at sp+32..40.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 48), (uint)ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 32), (uint)ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 52), (uint)ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 56), (uint)ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 44), (uint)ctx->GetFpuBits(11));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 36), (uint)ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 40), (uint)ctx->GetFpuBits(5));
        // The ldl/ldr pair reads sp+48..55 (new x and y) into register 3 as one 64-bit value
        // without alignment. The sdl/sdr pair writes that value to the structure at offset 48, and
        // z follows as a word at offset 56.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetS32(29) + 55));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetS32(29) + 48));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(29) + 56)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetS32(16) + 55));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetS32(16) + 48));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + 56), (uint)ctx->GetU32(4));
        // Computes the length sqrt(x² + y² + z²) of the vector now at offset 48, which register 2
        // addresses. Example: (3, 0, 4) gives 5.
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) + 48)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 4)));
        ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 8)));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // f0 becomes 0.0 from register 0. Only an exact zero skips scaling, so very small nonzero
        // lengths are still divided.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            // Zero-length case: the vector stays as written and only register 16 is restored.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 96)));
        }
        else
        {
        // 1065353216 is the IEEE 754 bit pattern of 1.0f, so f2 becomes 1/length and each
        // component is multiplied by it. Example: (3, 0, 4) becomes (0.6, 0, 0.8).
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(2, (ctx)->GetU32(1));
        ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[1]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
        // x is written through register 16, and y and z through register 2, which is the same
        // address plus 48.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + 48), (uint)ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 4)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 8)));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(2) + 4), (uint)ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(2) + 8), (uint)ctx->GetFpuBits(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 96)));
        }
        // Restores the caller's return address that was replaced before the call, then releases
        // the 112-byte frame.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29) + 80)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // Control continues at the restored return address through the dispatcher, not through a
        // direct return.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
