/*
 * Runs a fixed run of VU1 register arithmetic on the shared Vu1State. It first forms two per-lane
 * differences from VF26 and VF23 and rotates them by VI4 lanes. From the rotated x lanes it
 * derives a factor in VF30.x, then uses it to blend VF24/VF25/VF26 toward VF21/VF22/VF23 into
 * VF27, VF28 and VF29. Most float operations use native SIMD first and fall back to Ps2Float only
 * when a result lane comes out with an all-ones exponent. The caller's steps counter is advanced
 * as the work proceeds, and execution stops early once it reaches 65536 inside the rotation loop.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.GsRenderer.Vu1;

internal static partial class Vu1AotPrograms
{
    /// <summary>
    /// Reads and writes vu.VF, vu.VI and vu.Q in place, and the order of the steps matters because
    /// several registers are overwritten after being read as inputs. Unsafe.Add does no range
    /// checking, so vu.VF must hold at least 32 vectors and vu.VI at least 12 entries.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Sub_Ovl4_2358(Vu1State vu, ref int steps, ref Vector128<float> acc, bool updateFlags)
    {
        // Element 0 of this reference is VF0, and Unsafe.Add(ref vf, n) is VFn, which keeps
        // register numbers matching the inline comments.
        ref Vector128<float> vf = ref MemoryMarshal.GetArrayDataReference(vu.VF);
        ref ushort vi = ref MemoryMarshal.GetArrayDataReference(vu.VI);
        ref byte data = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);

        // Scratch values shared by every step below; each step overwrites them before reading
        // them.
        Vector128<uint> bits;
        Vector128<uint> exponent;
        Vector128<float> result_xyz;

        // VF10.w = VF26 * VF20.x
        bits = Vector128.AsUInt32(Unsafe.Add(ref vf, 26) * Vector128.Shuffle(Unsafe.Add(ref vf, 20), Vector128.Create(0)));
        // Masks out the 8 exponent bits of each lane of the native result.
        exponent = bits & Vector128.Create(0x7F800000u);
        // If any of the four lanes has an all-ones exponent (IEEE infinity or NaN), even a lane
        // that is not written back, the whole operation is recomputed through Ps2Float.
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, Vector128.Create(0x7F800000u))) != 0)
        {
            // The 1u argument accompanies this w-only write, and later x-only writes pass 8u.
            result_xyz = Ps2Float.VecMul(Unsafe.Add(ref vf, 26), Vector128.Shuffle(Unsafe.Add(ref vf, 20), Vector128.Create(0)), 1u);
        }
        else
        {
            // Lanes with a zero exponent keep only their sign bit, so denormals become signed
            // zero; for example 0x80000001 becomes 0x80000000, while normal lanes pass through
            // unchanged.
            result_xyz = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
        }
        // Blend mask 8 and the ConditionalSelect mask (0,0,0,-1) both take only lane w from the
        // result, leaving VF10.xyz untouched.
        Unsafe.Add(ref vf, 10) = Sse41.IsSupported ? Sse41.Blend(Unsafe.Add(ref vf, 10), result_xyz, 8) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), result_xyz, Unsafe.Add(ref vf, 10));

        // VF9.w = VF23 * VF20.x
        bits = Vector128.AsUInt32(Unsafe.Add(ref vf, 23) * Vector128.Shuffle(Unsafe.Add(ref vf, 20), Vector128.Create(0)));
        exponent = bits & Vector128.Create(0x7F800000u);
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, Vector128.Create(0x7F800000u))) != 0)
        {
            result_xyz = Ps2Float.VecMul(Unsafe.Add(ref vf, 23), Vector128.Shuffle(Unsafe.Add(ref vf, 20), Vector128.Create(0)), 1u);
        }
        else
        {
            result_xyz = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
        }
        // VF9.w must be in place before VF31 is computed from it below.
        Unsafe.Add(ref vf, 9) = Sse41.IsSupported ? Sse41.Blend(Unsafe.Add(ref vf, 9), result_xyz, 8) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), result_xyz, Unsafe.Add(ref vf, 9));

        // VF30 = VF26 - VF10.w
        bits = Vector128.AsUInt32(Unsafe.Add(ref vf, 26) - Vector128.Shuffle(Unsafe.Add(ref vf, 10), Vector128.Create(3)));
        exponent = bits & Vector128.Create(0x7F800000u);
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, Vector128.Create(0x7F800000u))) != 0)
        {
            // No mask argument is passed here because all four lanes are written.
            result_xyz = Ps2Float.VecSub(Unsafe.Add(ref vf, 26), Vector128.Shuffle(Unsafe.Add(ref vf, 10), Vector128.Create(3)));
        }
        else
        {
            result_xyz = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
        }
        Unsafe.Add(ref vf, 30) = result_xyz;

        // VI11 = VI4
        Unsafe.Add(ref vi, 11) = Unsafe.Add(ref vi, 4);

        // VF31 = VF23 - VF9.w
        bits = Vector128.AsUInt32(Unsafe.Add(ref vf, 23) - Vector128.Shuffle(Unsafe.Add(ref vf, 9), Vector128.Create(3)));
        exponent = bits & Vector128.Create(0x7F800000u);
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, Vector128.Create(0x7F800000u))) != 0)
        {
            result_xyz = Ps2Float.VecSub(Unsafe.Add(ref vf, 23), Vector128.Shuffle(Unsafe.Add(ref vf, 9), Vector128.Create(3)));
        }
        else
        {
            result_xyz = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
        }
        // VF30 and VF31 now hold each lane of VF26 and VF23 minus their w-derived values.
        Unsafe.Add(ref vf, 31) = result_xyz;

        // Accounts for the four operations above.
        steps += 4;

        // Rotate VF30 and VF31 until VI11 reaches zero
        while (true)
        {
            // Each test of VI11 costs 2 steps, including the final test that exits.
            steps += 2;
            // With VI4 = 0 no rotation happens, and x stays the original x lane.
            if (Unsafe.Add(ref vi, 11) == 0) break;

            // VI11 is only decremented while nonzero, so the ushort never wraps.
            Unsafe.Add(ref vi, 11)--;
            // Shuffle (1,2,3,0) rotates lanes down by one, so after k passes x holds the original
            // lane k mod 4; for example k = 2 turns (a,b,c,d) into (c,d,a,b).
            Unsafe.Add(ref vf, 30) = Vector128.Shuffle(Unsafe.Add(ref vf, 30), Vector128.Create(1, 2, 3, 0));
            Unsafe.Add(ref vf, 31) = Vector128.Shuffle(Unsafe.Add(ref vf, 31), Vector128.Create(1, 2, 3, 0));
            steps += 4;
            // Checked only after a rotation; returning here leaves VF30, VF31 and VI11 partly
            // rotated and skips every later step.
            if (steps >= 65536) return;
        }

        // VF31.x = VF31.x - VF30.x
        bits = Vector128.AsUInt32(Unsafe.Add(ref vf, 31) - Unsafe.Add(ref vf, 30));
        exponent = bits & Vector128.Create(0x7F800000u);
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, Vector128.Create(0x7F800000u))) != 0)
        {
            // Only lane x is kept, giving VF31.x minus VF30.x from the rotated lanes.
            result_xyz = Ps2Float.VecSub(Unsafe.Add(ref vf, 31), Unsafe.Add(ref vf, 30), 8u);
        }
        else
        {
            result_xyz = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
        }
        // Blend mask 1 and the ConditionalSelect mask (-1,0,0,0) take only lane x.
        Unsafe.Add(ref vf, 31) = Sse41.IsSupported ? Sse41.Blend(Unsafe.Add(ref vf, 31), result_xyz, 1) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), result_xyz, Unsafe.Add(ref vf, 31));

        // VF29 = VF23 - VF26
        bits = Vector128.AsUInt32(Unsafe.Add(ref vf, 23) - Unsafe.Add(ref vf, 26));
        exponent = bits & Vector128.Create(0x7F800000u);
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, Vector128.Create(0x7F800000u))) != 0)
        {
            result_xyz = Ps2Float.VecSub(Unsafe.Add(ref vf, 23), Unsafe.Add(ref vf, 26));
        }
        else
        {
            result_xyz = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
        }
        // VF29 holds the full span from VF26 to VF23 and is scaled by VF30.x below.
        Unsafe.Add(ref vf, 29) = result_xyz;

        // Q = VF30.x / VF31.x
        vu.Q = Ps2Float.Div(Unsafe.Add(ref vf, 30).GetElement(0), Unsafe.Add(ref vf, 31).GetElement(0));

        // VF31.x = VF0.x + Q
        bits = Vector128.AsUInt32(vf + Vector128.Create(vu.Q));
        // vf here is VF0 itself, and Q is broadcast to all lanes, although only x is kept.
        exponent = bits & Vector128.Create(0x7F800000u);
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, Vector128.Create(0x7F800000u))) != 0)
        {
            result_xyz = Ps2Float.VecAdd(vf, Vector128.Create(vu.Q), 8u);
        }
        else
        {
            result_xyz = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
        }
        // For example, VF30.x = 2 and VF31.x = 6 give VF31.x = 4 above and Q = 0.5, and VF31.x
        // becomes VF0.x + 0.5.
        Unsafe.Add(ref vf, 31) = Sse41.IsSupported ? Sse41.Blend(Unsafe.Add(ref vf, 31), result_xyz, 1) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), result_xyz, Unsafe.Add(ref vf, 31));

        // VF30.x = |VF31.x|
        Vector128<float> abs = Vu1State.ExecAbs(Unsafe.Add(ref vf, 31));
        // ExecAbs processes the whole vector, but only lane x is written, so VF30.x becomes the
        // factor used by every scaling below and VF30.yzw are unchanged.
        Unsafe.Add(ref vf, 30) = Sse41.IsSupported ? Sse41.Blend(Unsafe.Add(ref vf, 30), abs, 1) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), abs, Unsafe.Add(ref vf, 30));

        // VF27 = VF22 - VF25
        bits = Vector128.AsUInt32(Unsafe.Add(ref vf, 22) - Unsafe.Add(ref vf, 25));
        exponent = bits & Vector128.Create(0x7F800000u);
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, Vector128.Create(0x7F800000u))) != 0)
        {
            result_xyz = Ps2Float.VecSub(Unsafe.Add(ref vf, 22), Unsafe.Add(ref vf, 25));
        }
        else
        {
            result_xyz = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
        }
        // VF27 and VF28 hold spans that are scaled next; they must be read before being
        // overwritten below.
        Unsafe.Add(ref vf, 27) = result_xyz;

        // VF28 = VF21 - VF24
        bits = Vector128.AsUInt32(Unsafe.Add(ref vf, 21) - Unsafe.Add(ref vf, 24));
        exponent = bits & Vector128.Create(0x7F800000u);
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, Vector128.Create(0x7F800000u))) != 0)
        {
            result_xyz = Ps2Float.VecSub(Unsafe.Add(ref vf, 21), Unsafe.Add(ref vf, 24));
        }
        else
        {
            result_xyz = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
        }
        Unsafe.Add(ref vf, 28) = result_xyz;

        // VF29 = VF29 * VF30.x
        bits = Vector128.AsUInt32(Unsafe.Add(ref vf, 29) * Vector128.Shuffle(Unsafe.Add(ref vf, 30), Vector128.Create(0)));
        // Every lane of a span is scaled by the same factor, VF30.x broadcast.
        exponent = bits & Vector128.Create(0x7F800000u);
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, Vector128.Create(0x7F800000u))) != 0)
        {
            result_xyz = Ps2Float.VecMul(Unsafe.Add(ref vf, 29), Vector128.Shuffle(Unsafe.Add(ref vf, 30), Vector128.Create(0)));
        }
        else
        {
            result_xyz = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
        }
        Unsafe.Add(ref vf, 29) = result_xyz;

        // VF31 = VF27 * VF30.x
        bits = Vector128.AsUInt32(Unsafe.Add(ref vf, 27) * Vector128.Shuffle(Unsafe.Add(ref vf, 30), Vector128.Create(0)));
        exponent = bits & Vector128.Create(0x7F800000u);
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, Vector128.Create(0x7F800000u))) != 0)
        {
            result_xyz = Ps2Float.VecMul(Unsafe.Add(ref vf, 27), Vector128.Shuffle(Unsafe.Add(ref vf, 30), Vector128.Create(0)));
        }
        else
        {
            result_xyz = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
        }
        // VF31 receives the scaled VF27 span so that VF27 is free to take the scaled VF28 span
        // next.
        Unsafe.Add(ref vf, 31) = result_xyz;

        // VF27 = VF28 * VF30.x
        bits = Vector128.AsUInt32(Unsafe.Add(ref vf, 28) * Vector128.Shuffle(Unsafe.Add(ref vf, 30), Vector128.Create(0)));
        exponent = bits & Vector128.Create(0x7F800000u);
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, Vector128.Create(0x7F800000u))) != 0)
        {
            result_xyz = Ps2Float.VecMul(Unsafe.Add(ref vf, 28), Vector128.Shuffle(Unsafe.Add(ref vf, 30), Vector128.Create(0)));
        }
        else
        {
            result_xyz = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
        }
        // VF28 is read here before it is overwritten with its final value below.
        Unsafe.Add(ref vf, 27) = result_xyz;

        // VF29 = VF29 + VF26
        bits = Vector128.AsUInt32(Unsafe.Add(ref vf, 29) + Unsafe.Add(ref vf, 26));
        exponent = bits & Vector128.Create(0x7F800000u);
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, Vector128.Create(0x7F800000u))) != 0)
        {
            result_xyz = Ps2Float.VecAdd(Unsafe.Add(ref vf, 29), Unsafe.Add(ref vf, 26));
        }
        else
        {
            result_xyz = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
        }
        // VF29 = VF26 + (VF23 − VF26)·t; for example, VF26.x = 2, VF23.x = 6 and t = 0.25 give 3.
        Unsafe.Add(ref vf, 29) = result_xyz;

        // VF28 = VF31 + VF25
        bits = Vector128.AsUInt32(Unsafe.Add(ref vf, 31) + Unsafe.Add(ref vf, 25));
        exponent = bits & Vector128.Create(0x7F800000u);
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, Vector128.Create(0x7F800000u))) != 0)
        {
            result_xyz = Ps2Float.VecAdd(Unsafe.Add(ref vf, 31), Unsafe.Add(ref vf, 25));
        }
        else
        {
            result_xyz = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
        }
        // VF28 = VF25 + (VF22 − VF25)·t, because VF31 holds the scaled VF22 − VF25 span.
        Unsafe.Add(ref vf, 28) = result_xyz;

        // VF27 = VF27 + VF24
        bits = Vector128.AsUInt32(Unsafe.Add(ref vf, 27) + Unsafe.Add(ref vf, 24));
        exponent = bits & Vector128.Create(0x7F800000u);
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, Vector128.Create(0x7F800000u))) != 0)
        {
            result_xyz = Ps2Float.VecAdd(Unsafe.Add(ref vf, 27), Unsafe.Add(ref vf, 24));
        }
        else
        {
            result_xyz = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
        }
        // VF27 = VF24 + (VF21 − VF24)·t, and VF31 is left holding the scaled span rather than a
        // blended value.
        Unsafe.Add(ref vf, 27) = result_xyz;

        // Accounts for the operations after the loop; this addition happens only when the loop
        // exits normally.
        steps += 13;
    }
}
