/*
 * Loads sixteen-byte vectors from fixed byte offsets of vu.DataMem into local copies of VF
 * registers. It then builds vf1 to vf4, each a sum of vf21 to vf24 weighted by the four lanes of
 * one of vf16 to vf19, which is a four-by-four matrix product. The local helpers use native SIMD:
 * any lane with an all-ones exponent sends the whole operation to the matching Ps2Float routine,
 * and otherwise denormal lanes are flushed to signed zero. All work happens on locals, so nothing
 * reaches vu until the write-back at the end.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics.X86;

namespace Castaway.GsRenderer.Vu1;

internal static partial class Vu1AotPrograms
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Ovl2_15E8(Vu1State vu)
    {
        // ExponentMask picks the eight exponent bits of a single; MagnitudeMask picks everything
        // but the sign bit.
        const uint ExponentMask = 0x7F800000u;
        const uint MagnitudeMask = 0x7FFFFFFFu;

        // True when any lane's exponent is all ones (infinity or NaN); for example 1e38f * 1e38f
        // gives 0x7F800000 and trips it.
        static bool HasOverflow(Vector128<uint> exponent) =>
            Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, Vector128.Create(ExponentMask))) != 0u;

        // Lanes with a zero exponent lose their magnitude bits but keep the sign, so 0x80000001
        // becomes 0x80000000. Other lanes pass through unchanged.
        static Vector128<float> FlushDenormals(Vector128<uint> bits, Vector128<uint> exponent) =>
            Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(MagnitudeMask)));

        static Vector128<float> Broadcast(Vector128<float> value, int lane) =>
            Vector128.Shuffle(value, Vector128.Create(lane));

        static Vector128<float> Sub(Vector128<float> left, Vector128<float> right)
        {
            var bits = (left - right).AsUInt32();
            var exponent = bits & Vector128.Create(ExponentMask);
            return HasOverflow(exponent) ? Ps2Float.VecSub(left, right) : FlushDenormals(bits, exponent);
        }

        static Vector128<float> SubMasked(Vector128<float> left, Vector128<float> right, uint mask)
        {
            var bits = (left - right).AsUInt32();
            var exponent = bits & Vector128.Create(ExponentMask);
            return HasOverflow(exponent) ? Ps2Float.VecSub(left, right, mask) : FlushDenormals(bits, exponent);
        }

        static Vector128<float> Mul(Vector128<float> left, Vector128<float> right)
        {
            var bits = (left * right).AsUInt32();
            var exponent = bits & Vector128.Create(ExponentMask);
            return HasOverflow(exponent) ? Ps2Float.VecMul(left, right) : FlushDenormals(bits, exponent);
        }

        // The product is flushed before the add. The fallback fires if either the product or the
        // sum reached an all-ones exponent, and it recomputes from the original inputs rather than
        // reusing the partial result.
        static Vector128<float> Madd(Vector128<float> acc, Vector128<float> left, Vector128<float> right)
        {
            var productBits = (left * right).AsUInt32();
            var productExponent = productBits & Vector128.Create(ExponentMask);
            var product = FlushDenormals(productBits, productExponent);
            var sumBits = (acc + product).AsUInt32();
            var sumExponent = sumBits & Vector128.Create(ExponentMask);
            var overflow = Vector128.Equals(sumExponent, Vector128.Create(ExponentMask))
                | Vector128.Equals(productExponent, Vector128.Create(ExponentMask));
            if (Vector128.ExtractMostSignificantBits(overflow) != 0u)
                return Ps2Float.VecMadd(acc, left, right);
            return FlushDenormals(sumBits, sumExponent);
        }

        // The reads below have no bounds checks, so DataMem must hold at least 15152 bytes, which
        // is the highest offset 15136 plus sixteen.
        ref var dataMem = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        var ACC = vu.ACC;
        int cycles = 0;
        var vf0 = vu.VF[0];
        var vf1 = vu.VF[1];
        var vf2 = vu.VF[2];
        var vf3 = vu.VF[3];
        var vf4 = vu.VF[4];
        var vf6 = vu.VF[6];
        var vf7 = vu.VF[7];
        var vf9 = vu.VF[9];
        var vf10 = vu.VF[10];
        var vf11 = vu.VF[11];
        var vf12 = vu.VF[12];
        var vf13 = vu.VF[13];
        var vf16 = vu.VF[16];
        var vf17 = vu.VF[17];
        var vf18 = vu.VF[18];
        var vf19 = vu.VF[19];
        var vf21 = vu.VF[21];
        var vf22 = vu.VF[22];
        var vf23 = vu.VF[23];
        var vf24 = vu.VF[24];
        vf12 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 15136));
        // When every lane of vf0 is finite, this gives +0 in all lanes.
        vf13 = Sub(vf0, vf0);
        vf6 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 15024));
        vf7 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 15040));
        vf11 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 15008));
        // The mask 12 reaches only the fallback. Both blend forms take lanes 0 and 1 from the
        // difference and lanes 2 and 3 from vf12, so only x and y become vf0 minus vf12.
        var difference = SubMasked(vf0, vf12, 12u);
        vf12 = Sse41.IsSupported
            ? Sse41.Blend(vf12, difference, 3)
            : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), difference, vf12);
        vf9 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 15072));
        vf10 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 15104));
        vf16 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 14896));
        vf17 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 14912));
        vf18 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 14928));
        vf19 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 14944));
        vf21 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 1072));
        vf22 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 1088));
        vf23 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 1104));
        vf24 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 1120));
        // vf1 = vf21*vf16.x + vf22*vf16.y + vf23*vf16.z + vf24*vf16.w. With vf16 = (1,0,0,0) and
        // finite inputs, vf1 equals vf21. The next three groups do the same with vf17 to vf19.
        ACC = Mul(vf21, Broadcast(vf16, 0));
        ACC = Madd(ACC, vf22, Broadcast(vf16, 1));
        ACC = Madd(ACC, vf23, Broadcast(vf16, 2));
        vf1 = Madd(ACC, vf24, Broadcast(vf16, 3));
        ACC = Mul(vf21, Broadcast(vf17, 0));
        ACC = Madd(ACC, vf22, Broadcast(vf17, 1));
        ACC = Madd(ACC, vf23, Broadcast(vf17, 2));
        vf2 = Madd(ACC, vf24, Broadcast(vf17, 3));
        ACC = Mul(vf21, Broadcast(vf18, 0));
        ACC = Madd(ACC, vf22, Broadcast(vf18, 1));
        ACC = Madd(ACC, vf23, Broadcast(vf18, 2));
        vf3 = Madd(ACC, vf24, Broadcast(vf18, 3));
        ACC = Mul(vf21, Broadcast(vf19, 0));
        ACC = Madd(ACC, vf22, Broadcast(vf19, 1));
        ACC = Madd(ACC, vf23, Broadcast(vf19, 2));
        vf4 = Madd(ACC, vf24, Broadcast(vf19, 3));
        cycles += 34;
        // ACC keeps the last partial sum, vf21*vf19.x + vf22*vf19.y + vf23*vf19.z, because the
        // final Madd writes to vf4.
        vu.ACC = ACC;
        vu.Tpc = 5880;
        vu.TotalInstructionsExecuted += cycles;
        // Every local but vf0 is stored back, including those only loaded from memory, because
        // those loads changed them.
        vu.VF[1] = vf1;
        vu.VF[2] = vf2;
        vu.VF[3] = vf3;
        vu.VF[4] = vf4;
        vu.VF[6] = vf6;
        vu.VF[7] = vf7;
        vu.VF[9] = vf9;
        vu.VF[10] = vf10;
        vu.VF[11] = vf11;
        vu.VF[12] = vf12;
        vu.VF[13] = vf13;
        vu.VF[16] = vf16;
        vu.VF[17] = vf17;
        vu.VF[18] = vf18;
        vu.VF[19] = vf19;
        vu.VF[21] = vf21;
        vu.VF[22] = vf22;
        vu.VF[23] = vf23;
        vu.VF[24] = vf24;
    }
}
