/*
 * Runs a fixed, branch-free VU1 routine that builds four points from VF5 plus or minus VF18 and
 * VF19. Each point goes through the four-row matrix in VF1 to VF4, has x, y and z scaled by a Q
 * taken from its w, gets x and y clamped between VF0 and I, and is converted with ExecFtoi. The
 * results, together with per-point vectors built from VF0 and VF9 and copies of VF10, are written
 * into twelve consecutive qwords of data memory starting at the qword index in VI2. The local
 * helpers run the host float operation first and switch to Ps2Float or Ps2Vu0 routines only when a
 * lane hits an infinity or NaN exponent, or when a min/max shortcut does not apply. Values pass
 * only through VF registers, the shared accumulator, Q and I, so statement order decides which Q
 * scales which register.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.GsRenderer.Vu1;

/// <summary>AOT-compilable C# equivalents of known VU1 programs.</summary>
internal static partial class Vu1AotPrograms
{
    /// <summary>
    /// Runs straight through with no data-dependent branches outside the helpers, so the caller's
    /// step counter always grows by the same 58. acc is left holding the three-term partial product
    /// for the VF11 point, which the caller sees through the ref.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Sub_Ovl3_1F48(Vu1State vu, ref int steps, ref Vector128<float> acc, bool updateFlags)
    {
        // These are refs to element 0 of the register and memory arrays: Unsafe.Add(ref vf, n)
        // addresses VF[n] and Unsafe.Add(ref vi, n) addresses VI[n], while plain vf is VF0.
        ref Vector128<float> vf = ref MemoryMarshal.GetArrayDataReference(vu.VF);
        ref ushort vi = ref MemoryMarshal.GetArrayDataReference(vu.VI);
        ref byte mem = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        // These shuffle indices move each lane down by one, so lane z of the result holds VF0.w.
        // They are used with blend mask 4 to set z of the per-point vectors.
        Vector128<int> rotate = Vector128.Create(1, 2, 3, 0);

        // Two mask encodings coexist: the byte mask given to WriteMasked uses x=1, y=2, z=4, w=8,
        // while the uint mask given to the Ps2Float fallbacks uses x=8, y=4, z=2, w=1. So 7 pairs
        // with 14u, 1 with 8u, 2 with 4u and 3 with 12u. Only x, y and z are written here, so each
        // point keeps its previous w.
        WriteMasked(ref Unsafe.Add(ref vf, 6), Add(Unsafe.Add(ref vf, 5), Unsafe.Add(ref vf, 18), 14u), 7);
        vu.I = BitConverter.UInt32BitsToSingle(0x457FFF00u);
        WriteMasked(ref Unsafe.Add(ref vf, 24), Add(Unsafe.Add(ref vf, 5), Unsafe.Add(ref vf, 19), 14u), 7);
        WriteMasked(ref Unsafe.Add(ref vf, 27), Sub(Unsafe.Add(ref vf, 5), Unsafe.Add(ref vf, 19), 14u), 7);
        WriteMasked(ref Unsafe.Add(ref vf, 11), Sub(Unsafe.Add(ref vf, 5), Unsafe.Add(ref vf, 18), 14u), 7);

        // Matrix-vector product: VF1*p.x, VF2*p.y and VF3*p.z accumulate in acc, and the final
        // Madd adds VF4*VF0.w into the destination. For p = (2,3,4) the result is 2*VF1 + 3*VF2 +
        // 4*VF3 + VF0.w*VF4.
        acc = Mul(Unsafe.Add(ref vf, 1), Broadcast(Unsafe.Add(ref vf, 6), 0));
        acc = Madd(acc, Unsafe.Add(ref vf, 2), Broadcast(Unsafe.Add(ref vf, 6), 1));
        acc = Madd(acc, Unsafe.Add(ref vf, 3), Broadcast(Unsafe.Add(ref vf, 6), 2));
        Unsafe.Add(ref vf, 7) = Madd(acc, Unsafe.Add(ref vf, 4), Broadcast(vf, 3));

        acc = Mul(Unsafe.Add(ref vf, 1), Broadcast(Unsafe.Add(ref vf, 24), 0));
        acc = Madd(acc, Unsafe.Add(ref vf, 2), Broadcast(Unsafe.Add(ref vf, 24), 1));
        acc = Madd(acc, Unsafe.Add(ref vf, 3), Broadcast(Unsafe.Add(ref vf, 24), 2));
        WriteMasked(ref Unsafe.Add(ref vf, 8), Vector128.Shuffle(vf, rotate), 4);
        Unsafe.Add(ref vf, 25) = Madd(acc, Unsafe.Add(ref vf, 4), Broadcast(vf, 3));

        // Sets Q = VF0.w / VF7.w via Ps2Float.Div. Each Q must be consumed before the next Div
        // overwrites it, so VF7 is scaled below before Q is recomputed from VF25.
        vu.Q = Ps2Float.Div(vf.GetElement(3), Unsafe.Add(ref vf, 7).GetElement(3));
        // x and y of VF8 become VF0.x + VF9.z and VF0.y + VF9.w; together with z = VF0.w set
        // above, VF8 is later multiplied by a Q like the transformed points.
        WriteMasked(ref Unsafe.Add(ref vf, 8), Add(vf, Broadcast(Unsafe.Add(ref vf, 9), 2), 8u), 1);
        // The output block is addressed in qwords relative to VI2. VF10 goes to offsets 1, 4, 7
        // and 10, the second slot of each three-qword group.
        Qword(ref mem, Vi2Addr(ref vi, 1)) = Unsafe.Add(ref vf, 10);
        WriteMasked(ref Unsafe.Add(ref vf, 8), Add(vf, Broadcast(Unsafe.Add(ref vf, 9), 3), 4u), 2);

        acc = Mul(Unsafe.Add(ref vf, 1), Broadcast(Unsafe.Add(ref vf, 27), 0));
        acc = Madd(acc, Unsafe.Add(ref vf, 2), Broadcast(Unsafe.Add(ref vf, 27), 1));
        acc = Madd(acc, Unsafe.Add(ref vf, 3), Broadcast(Unsafe.Add(ref vf, 27), 2));
        Unsafe.Add(ref vf, 28) = Madd(acc, Unsafe.Add(ref vf, 4), Broadcast(vf, 3));
        WriteMasked(ref Unsafe.Add(ref vf, 26), Vector128.Shuffle(vf, rotate), 4);

        // Scales VF7's x, y and z by VF0.w / VF7.w, leaving w unscaled. The next Div replaces Q,
        // so swapping these two statements would change which divisor applies.
        WriteMasked(ref Unsafe.Add(ref vf, 7), MulMasked(Unsafe.Add(ref vf, 7), Vector128.Create(vu.Q), 14u), 7);
        vu.Q = Ps2Float.Div(vf.GetElement(3), Unsafe.Add(ref vf, 25).GetElement(3));
        // VF8 is scaled by the Q just taken from VF25's w, not by VF7's.
        WriteMasked(ref Unsafe.Add(ref vf, 8), MulMasked(Unsafe.Add(ref vf, 8), Vector128.Create(vu.Q), 14u), 7);
        Qword(ref mem, Vi2Addr(ref vi, 4)) = Unsafe.Add(ref vf, 10);
        WriteMasked(ref Unsafe.Add(ref vf, 26), Add(vf, Broadcast(Unsafe.Add(ref vf, 9), 2), 8u), 1);
        WriteMasked(ref Unsafe.Add(ref vf, 26), Add(vf, Broadcast(Unsafe.Add(ref vf, 9), 1), 4u), 2);

        acc = Mul(Unsafe.Add(ref vf, 1), Broadcast(Unsafe.Add(ref vf, 11), 0));
        acc = Madd(acc, Unsafe.Add(ref vf, 2), Broadcast(Unsafe.Add(ref vf, 11), 1));
        acc = Madd(acc, Unsafe.Add(ref vf, 3), Broadcast(Unsafe.Add(ref vf, 11), 2));
        // Stores VF8 at offset 0 while acc still holds the VF11 partial sum that the Madd for VF12
        // completes.
        Qword(ref mem, Vi2Addr(ref vi, 0)) = Unsafe.Add(ref vf, 8);

        WriteMasked(ref Unsafe.Add(ref vf, 25), MulMasked(Unsafe.Add(ref vf, 25), Vector128.Create(vu.Q), 14u), 7);
        vu.Q = Ps2Float.Div(vf.GetElement(3), Unsafe.Add(ref vf, 28).GetElement(3));
        // VF26 takes the Q derived from VF28's w.
        WriteMasked(ref Unsafe.Add(ref vf, 26), MulMasked(Unsafe.Add(ref vf, 26), Vector128.Create(vu.Q), 14u), 7);
        Qword(ref mem, Vi2Addr(ref vi, 7)) = Unsafe.Add(ref vf, 10);
        Unsafe.Add(ref vf, 12) = Madd(acc, Unsafe.Add(ref vf, 4), Broadcast(vf, 3));

        // VF29 gets z = VF0.w, x = VF0.x + VF9.x and y = VF0.y + VF9.w. VF15 gets z = VF0.w and x,
        // y = VF0.xy + VF9.xy.
        WriteMasked(ref Unsafe.Add(ref vf, 29), Vector128.Shuffle(vf, rotate), 4);
        WriteMasked(ref Unsafe.Add(ref vf, 29), Add(vf, Broadcast(Unsafe.Add(ref vf, 9), 0), 8u), 1);
        WriteMasked(ref Unsafe.Add(ref vf, 29), Add(vf, Broadcast(Unsafe.Add(ref vf, 9), 3), 4u), 2);
        WriteMasked(ref Unsafe.Add(ref vf, 15), Vector128.Shuffle(vf, rotate), 4);
        WriteMasked(ref Unsafe.Add(ref vf, 15), Add(vf, Unsafe.Add(ref vf, 9), 12u), 3);

        // Clamps x and y from below against VF0 using the Max helper.
        WriteMasked(ref Unsafe.Add(ref vf, 7), Max(Unsafe.Add(ref vf, 7), vf), 3);
        Qword(ref mem, Vi2Addr(ref vi, 3)) = Unsafe.Add(ref vf, 26);
        WriteMasked(ref Unsafe.Add(ref vf, 28), MulMasked(Unsafe.Add(ref vf, 28), Vector128.Create(vu.Q), 14u), 7);
        // The Q from VF12's w scales VF29 and, because no later Div follows, also VF12 and VF15.
        vu.Q = Ps2Float.Div(vf.GetElement(3), Unsafe.Add(ref vf, 12).GetElement(3));
        WriteMasked(ref Unsafe.Add(ref vf, 29), MulMasked(Unsafe.Add(ref vf, 29), Vector128.Create(vu.Q), 14u), 7);
        Qword(ref mem, Vi2Addr(ref vi, 10)) = Unsafe.Add(ref vf, 10);

        WriteMasked(ref Unsafe.Add(ref vf, 25), Max(Unsafe.Add(ref vf, 25), vf), 3);
        // Upper clamp of x and y against I, which is broadcast to every lane.
        WriteMasked(ref Unsafe.Add(ref vf, 7), Min(Unsafe.Add(ref vf, 7), Vector128.Create(vu.I)), 3);
        WriteMasked(ref Unsafe.Add(ref vf, 28), Max(Unsafe.Add(ref vf, 28), vf), 3);
        Qword(ref mem, Vi2Addr(ref vi, 6)) = Unsafe.Add(ref vf, 29);
        WriteMasked(ref Unsafe.Add(ref vf, 25), Min(Unsafe.Add(ref vf, 25), Vector128.Create(vu.I)), 3);
        WriteMasked(ref Unsafe.Add(ref vf, 12), MulMasked(Unsafe.Add(ref vf, 12), Vector128.Create(vu.Q), 14u), 7);
        WriteMasked(ref Unsafe.Add(ref vf, 15), MulMasked(Unsafe.Add(ref vf, 15), Vector128.Create(vu.Q), 14u), 7);
        WriteMasked(ref Unsafe.Add(ref vf, 28), Min(Unsafe.Add(ref vf, 28), Vector128.Create(vu.I)), 3);

        // After clamping, x, y and z are converted with ExecFtoi using its 4 argument. Only the
        // converted lanes are copied back, so w keeps its float value.
        WriteMasked(ref Unsafe.Add(ref vf, 7), Vu1State.ExecFtoi(Unsafe.Add(ref vf, 7), 4, 14u), 7);
        WriteMasked(ref Unsafe.Add(ref vf, 12), Max(Unsafe.Add(ref vf, 12), vf), 3);
        WriteMasked(ref Unsafe.Add(ref vf, 25), Vu1State.ExecFtoi(Unsafe.Add(ref vf, 25), 4, 14u), 7);
        Qword(ref mem, Vi2Addr(ref vi, 9)) = Unsafe.Add(ref vf, 15);
        WriteMasked(ref Unsafe.Add(ref vf, 28), Vu1State.ExecFtoi(Unsafe.Add(ref vf, 28), 4, 14u), 7);
        // Mask 7 writes only x, y and z of the memory qword. StoreInt16 with field mask 1u is then
        // called on the same offsets 2, 5, 8 and 11, passing VI3 for the first two and 0 for the
        // last two.
        WriteMasked(ref Qword(ref mem, Vi2Addr(ref vi, 2)), Unsafe.Add(ref vf, 7), 7);
        WriteMasked(ref Unsafe.Add(ref vf, 12), Min(Unsafe.Add(ref vf, 12), Vector128.Create(vu.I)), 3);
        WriteMasked(ref Qword(ref mem, Vi2Addr(ref vi, 5)), Unsafe.Add(ref vf, 25), 7);
        WriteMasked(ref Qword(ref mem, Vi2Addr(ref vi, 8)), Unsafe.Add(ref vf, 28), 7);
        vu.StoreInt16(Vi2Addr(ref vi, 2), Unsafe.Add(ref vi, 3), 1u);
        WriteMasked(ref Unsafe.Add(ref vf, 12), Vu1State.ExecFtoi(Unsafe.Add(ref vf, 12), 4, 14u), 7);
        vu.StoreInt16(Vi2Addr(ref vi, 5), Unsafe.Add(ref vi, 3), 1u);
        vu.StoreInt16(Vi2Addr(ref vi, 8), 0, 1u);
        vu.StoreInt16(Vi2Addr(ref vi, 11), 0, 1u);
        WriteMasked(ref Qword(ref mem, Vi2Addr(ref vi, 11)), Unsafe.Add(ref vf, 12), 7);
        // A fixed count, since every path through the body issues the same sequence.
        steps += 58;

        // Returns qword index VI2 + offset, with VI2 read as signed and the sum wrapped to
        // 0..1023. VI2 = 1020 with offset 7 gives 1027 & 1023 = 3, and VI2 = 0xFFFF with offset 1
        // gives 0.
        static int Vi2Addr(ref ushort vi, int offset) => ((short)Unsafe.Add(ref vi, 2) + offset) & 1023;

        // Reinterprets the 16 bytes at address * 16 in data memory as a vector, so both reads and
        // assignments go straight to DataMem.
        static ref Vector128<float> Qword(ref byte mem, int address) =>
            ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, address << 4));

        // Copies one lane into all four; lane 3 of VF0 supplies the w term of each matrix product.
        static Vector128<float> Broadcast(Vector128<float> value, int lane) =>
            Vector128.Shuffle(value, Vector128.Create(lane));

        // Lane i takes source when bit i of mask is set. The fallback builds the same per-lane
        // all-ones selector, so both paths give equal results.
        static Vector128<float> Blend(Vector128<float> destination, Vector128<float> source, byte mask) =>
            Sse41.IsSupported
                ? Sse41.Blend(destination, source, mask)
                : Vector128.ConditionalSelect(
                    Vector128.AsSingle(Vector128.Create(
                        (mask & 1) != 0 ? -1 : 0,
                        (mask & 2) != 0 ? -1 : 0,
                        (mask & 4) != 0 ? -1 : 0,
                        (mask & 8) != 0 ? -1 : 0)),
                    source,
                    destination);

        static void WriteMasked(ref Vector128<float> destination, Vector128<float> value, byte mask) =>
            destination = Blend(destination, value, mask);

        // True when any lane's exponent bits are all ones, meaning the host result is an infinity
        // or NaN.
        static bool IsSpecial(Vector128<uint> exponent) =>
            Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, Vector128.Create(0x7F800000u))) != 0u;

        // Zeroes everything but the sign bit in lanes whose exponent is zero, turning denormals
        // into signed zero: 0x80000001 becomes 0x80000000.
        static Vector128<float> Flush(Vector128<uint> bits, Vector128<uint> exponent) =>
            Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));

        // Keeps the host sum unless a lane overflowed to infinity or NaN; in that case
        // Ps2Float.VecAdd recomputes the whole vector with the field mask. Otherwise denormal
        // lanes are flushed. Sub, Mul and MulMasked follow the same pattern.
        static Vector128<float> Add(Vector128<float> x, Vector128<float> y, uint mask)
        {
            Vector128<uint> bits = Vector128.AsUInt32(x + y);
            Vector128<uint> exponent = bits & Vector128.Create(0x7F800000u);
            return IsSpecial(exponent) ? Ps2Float.VecAdd(x, y, mask) : Flush(bits, exponent);
        }

        static Vector128<float> Sub(Vector128<float> x, Vector128<float> y, uint mask)
        {
            Vector128<uint> bits = Vector128.AsUInt32(x - y);
            Vector128<uint> exponent = bits & Vector128.Create(0x7F800000u);
            return IsSpecial(exponent) ? Ps2Float.VecSub(x, y, mask) : Flush(bits, exponent);
        }

        static Vector128<float> Mul(Vector128<float> x, Vector128<float> y)
        {
            Vector128<uint> bits = Vector128.AsUInt32(x * y);
            Vector128<uint> exponent = bits & Vector128.Create(0x7F800000u);
            return IsSpecial(exponent) ? Ps2Float.VecMul(x, y) : Flush(bits, exponent);
        }

        static Vector128<float> MulMasked(Vector128<float> x, Vector128<float> y, uint mask)
        {
            Vector128<uint> bits = Vector128.AsUInt32(x * y);
            Vector128<uint> exponent = bits & Vector128.Create(0x7F800000u);
            return IsSpecial(exponent) ? Ps2Float.VecMul(x, y, mask) : Flush(bits, exponent);
        }

        // The product is flushed before being added. The Ps2Float.VecMadd fallback is taken if
        // either the product or the sum has a special exponent in any lane.
        static Vector128<float> Madd(Vector128<float> accumulator, Vector128<float> x, Vector128<float> y)
        {
            Vector128<uint> productBits = Vector128.AsUInt32(x * y);
            Vector128<uint> productExponent = productBits & Vector128.Create(0x7F800000u);
            Vector128<uint> sumBits = Vector128.AsUInt32(accumulator + Flush(productBits, productExponent));
            Vector128<uint> sumExponent = sumBits & Vector128.Create(0x7F800000u);
            return IsSpecial(sumExponent) || IsSpecial(productExponent)
                ? Ps2Float.VecMadd(accumulator, x, y)
                : Flush(sumBits, sumExponent);
        }

        // When y is all zero bits, lanes where x is negative with a nonzero exponent become +0,
        // while -0 and negative denormals are kept: -1.0f (0xBF800000) turns into 0. When every y
        // lane is positive with a nonzero exponent, signed integer comparison of the bit patterns
        // orders them like floats, and a negative x always loses. All other inputs go to
        // Ps2Vu0.VecMax.
        static Vector128<float> Max(Vector128<float> x, Vector128<float> y)
        {
            if (Vector128.EqualsAll(Vector128.AsUInt32(y), Vector128<uint>.Zero))
            {
                Vector128<int> clear = Vector128.LessThan(Vector128.AsInt32(x), Vector128<int>.Zero)
                    & Vector128.GreaterThanOrEqual(Vector128.AsInt32(x) & Vector128.Create(int.MaxValue), Vector128.Create(8388608));
                return Vector128.AsSingle(Vector128.AndNot(Vector128.AsUInt32(x), Vector128.AsUInt32(clear)));
            }
            if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(Vector128.AsInt32(y), Vector128.Create(8388608))) == 15u)
            {
                return Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.LessThan(Vector128.AsInt32(x), Vector128.AsInt32(y))), y, x);
            }
            return Ps2Vu0.VecMax(x, y);
        }

        // Mirrors Max but checks the cases in the other order. When every y lane is positive with
        // a nonzero exponent, the smaller bit pattern wins. When y is all zero bits, lanes of x
        // that are positive with a nonzero exponent become +0, while negatives and positive
        // denormals stay. Everything else goes to Ps2Vu0.VecMin.
        static Vector128<float> Min(Vector128<float> x, Vector128<float> y)
        {
            if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(Vector128.AsInt32(y), Vector128.Create(8388608))) == 15u)
            {
                return Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.GreaterThan(Vector128.AsInt32(x), Vector128.AsInt32(y))), y, x);
            }
            if (Vector128.EqualsAll(Vector128.AsUInt32(y), Vector128<uint>.Zero))
            {
                Vector128<int> clear = Vector128.GreaterThanOrEqual(Vector128.AsInt32(x), Vector128.Create(8388608));
                return Vector128.AsSingle(Vector128.AndNot(Vector128.AsUInt32(x), Vector128.AsUInt32(clear)));
            }
            return Ps2Vu0.VecMin(x, y);
        }
    }
}
