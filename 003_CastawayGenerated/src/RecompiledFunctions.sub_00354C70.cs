/*
 * Updates a three-float vector at offsets 136 to 144 of the object passed in register 4, then
 * passes the word at offset 164 to sub_00351F30 when that word is nonzero. A call to sub_001249A0
 * with the object's address plus 0x108 picks the path. A nonzero result resets the vector to (0,
 * 1, 0) and zeroes the float at 148. A zero result moves the float at 148 by a bounded random step
 * and draws a second random value for sub_003DB990. It then multiplies the vector by nine floats
 * read back from the stack buffer given to that call, and scales the result to unit length. Both
 * random draws share one counter and one word table at fixed addresses.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated {
public static partial class RecompiledFunctions {
public static unsafe void sub_00354C70(CpuContext* ctx, byte* ram) {
    // When CheckEntry returns true, the function returns at once, before any register or stack
    // change.
    if (RuntimeDispatcher.CheckEntry(0x354C70u, ctx, ram)) return;
    // The 128-byte frame holds register 16 at +112 and register 31 at +96. Offsets +0..11 stage a
    // vector copy, +16..56 form the buffer for sub_003DB990, and +80..88 keep a second copy of the
    // transformed vector.
    ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFF80u)));
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(16));
    // Register 16 holds the object pointer across both calls; its caller's value was saved just
    // before, so it can be restored at the end.
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetU64(31));
    ctx->SetU64(31, 0x354C8Cul);
    ctx->SetS32(4, ctx->GetS32(16) + 0x108);
    sub_001249A0(ctx, ram);
    // The result in register 2 is compared with register 0, which the code treats as zero
    // throughout.
    bool resultIsZero = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetS32(9, 0x500000);
    if (!resultIsZero) {
    // 0x3F800000 is the IEEE-754 single-precision bit pattern for 1.0, so the stack gets (0, 1.0,
    // 0).
    ctx->SetS32(1, 0x3F800000);
    ctx->SetFpuBits(0, ctx->GetU32(1));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(0));
    // The left/right load and store pair moves the 8 bytes at sp+0..7 to object+136..143 through
    // register 2 without needing alignment; the third word follows separately.
    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 143u);
    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 136u);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(3));
    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u)));
    } else {
    // Adding the wrapped offsets gives three fixed addresses: 0x4A0000 - 0x1E8 = 0x49FE18
    // (counter), 0x500000 - 0x67C = 0x4FF984 (table size) and 0x580000 - 0x4D00 = 0x57B300 (table
    // base).
    ctx->SetS32(5, 0x4A0000);
    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0xFFFFF984u)));
    ctx->SetS32(7, 0x580000);
    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xFFFFFE18u)));
    ctx->SetS32(6, ctx->GetS32(7) + unchecked((int)0xFFFFB300u));
    ctx->SetS32(4, ctx->GetS32(4) + unchecked((int)0xFFFFFFFFu));
    ctx->SetS32(10, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
    // The index is counter AND (size - 1), which wraps correctly only for power-of-two sizes. For
    // example, size 256 and counter 300 give index 44, whose entry is at 0x57B300 + 176.
    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
    ctx->SetS32(2, (int)unchecked((int)(ctx->GetU32(3) << 2)));
    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 12u));
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
    ctx->SetS32(3, ctx->GetS32(3) + 1);
    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
    // The stored counter is the masked index plus one, not the old counter plus one.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0xFFFFFE18u, ctx->GetU32(3));
    // Shifting left then right by 9 keeps the low 23 mantissa bits. ORing in the exponent of 1.0
    // then yields a float in [1, 2).
    ctx->SetS32(4, (int)unchecked((int)(ctx->GetU32(4) << 9)));
    ctx->SetS32(4, (int)unchecked((int)(ctx->GetU32(4) >> 9)));
    ctx->SetS32(8, 0x3F800000);
    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(8));
    ctx->SetFpuBits(0, ctx->GetU32(4));
    ctx->SetFpuBits(4, ctx->GetU32(8));
    // The steps (m - 1) * 2 * s - s map m into [-s, s), where s is the float at [object+124]+12.
    // For example, mantissa 0x600000 gives 1.75, then 0.75, then 1.5, then 0.5 * s.
    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
    // The step is added to the float at object+148. The sum is stored, then clamped and stored
    // again at offset 148 further down.
    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetFpuBits(1));
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4u));
    // A sum below the lower bound at +4 is set to that bound; otherwise Min caps it at the upper
    // bound at +8.
    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
    // Register 8 gets register 5, which is still 0x4A0000, so the second draw reads and advances
    // the same counter.
    ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0));
    if (ctx->Cop1Condition) {
    ctx->SetFpuBits(1, ctx->GetFpuBits(0));
    } else {
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 8u));
    ctx->F[1] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
    }
    // The second draw repeats the table step. Its spread s is the float at [object+124]+16, and
    // the result lands in f12.
    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0xFFFFF984u)));
    ctx->SetS32(6, ctx->GetS32(7) + unchecked((int)0xFFFFB300u));
    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0xFFFFFE18u)));
    ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFFFFFFu));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetFpuBits(1));
    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
    ctx->SetS32(3, (int)unchecked((int)(ctx->GetU32(4) << 2)));
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16u));
    ctx->SetS32(4, ctx->GetS32(4) + 1);
    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 0xFFFFFE18u, ctx->GetU32(4));
    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
    ctx->SetS32(2, (int)unchecked((int)(ctx->GetU32(2) << 9)));
    ctx->SetS32(2, (int)unchecked((int)(ctx->GetU32(2) >> 9)));
    ctx->SetS32(8, 0x3F800000);
    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(8));
    ctx->SetFpuBits(12, ctx->GetU32(2));
    ctx->SetFpuBits(4, ctx->GetU32(8));
    ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[4]);
    ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[12]);
    // Register 4 points sub_003DB990 at the buffer sp+16, and f12 carries the second random value.
    ctx->SetS32(4, ctx->GetS32(29) + 16);
    ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
    ctx->SetU64(31, 0x354DC8ul);
    ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[0]);
    sub_003DB990(ctx, ram);
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u));
    ctx->SetS32(2, ctx->GetS32(16) + 136);
    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
    // Each output is (x, y, z) dotted with one column of the rows at sp+16, +32 and +48. For
    // example, out0 = x*[16] + y*[32] + z*[48].
    ctx->F[3] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
    ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
    ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
    ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
    ctx->F[8] = Ps2Float.Mul(ctx->F[6], ctx->F[8]);
    ctx->F[7] = Ps2Float.Mul(ctx->F[6], ctx->F[7]);
    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
    ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[9]);
    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[8]);
    ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
    ctx->F[5] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
    ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
    ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);
    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[5]);
    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
    // The transformed vector goes to sp+0..8, with a duplicate at sp+80..88. The first copy is
    // moved into object+136..147 through register 6.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(2));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(2));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(3));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(1));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 143u);
    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 136u);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(3));
    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u));
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
    // Length = sqrt(x² + y² + z²) of the vector just stored in the object.
    ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
    ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
    ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
    // f0 takes the bits of register 0, so it equals 0.0. A zero length skips the scaling and its
    // division.
    ctx->SetFpuBits(0, ctx->GetU32(0));
    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
    if (ctx->Cop1Condition) {
    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u)));
    } else {
    ctx->SetS32(1, 0x3F800000);
    ctx->SetFpuBits(2, ctx->GetU32(1));
    // f2 = 1 / length, and each component is multiplied by it. For example, (3, 0, 4) has length 5
    // and becomes (0.6, 0, 0.8).
    ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[1]);
    ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136u, ctx->GetFpuBits(0));
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(1));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u)));
    }
    }
    // Every path leaves the word at object+164 in register 4. If nonzero, it becomes
    // sub_00351F30's argument.
    bool noLinkedObject = ctx->GetU64(4) == ctx->GetU64(0);
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
    if (!noLinkedObject) {
    ctx->SetU64(31, 0x354EF0ul);
    sub_00351F30(ctx, ram);
    // Register 16 is reloaded after the call, so it holds the caller's saved value whichever path
    // ran.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
    }
    // Register 31 is restored before the frame is popped, and OnReturn receives it as the return
    // target.
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
    ctx->SetS32(29, ctx->GetS32(29) + 128);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}
}
}
