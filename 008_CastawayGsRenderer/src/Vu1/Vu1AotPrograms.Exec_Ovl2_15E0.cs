/*
 * Runs a fixed block of vector-unit instructions against a Vu1State. It first copies the VF
 * registers it uses and ACC into locals, then loads several 16-byte values from data memory. It
 * computes vf01 through vf04 as weighted sums of vf21..vf24, with the weights taken from the lanes
 * of vf16..vf19. Finally it writes every local back, sets Tpc to 5880 and adds 35 to the
 * instruction total. All arithmetic goes through local helpers that use host IEEE math with
 * denormals flushed. They switch to the Ps2Float routines whenever a result exponent reaches 255.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.GsRenderer.Vu1;

internal static partial class Vu1AotPrograms
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Ovl2_15E0(Vu1State vu)
    {
        // The reads below have no bounds checks, so DataMem must hold at least 15152 bytes: the
        // highest offset is 15136, plus 16.
        ref byte mem = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        // The locals mirror the VF registers and ACC for the whole block. Nothing reaches vu until
        // the write-back at the end.
        Vector128<float> acc = vu.ACC;
        int executed = 0;
        Vector128<float> vf00 = vu.VF[0];
        Vector128<float> vf01 = vu.VF[1];
        Vector128<float> vf02 = vu.VF[2];
        Vector128<float> vf03 = vu.VF[3];
        Vector128<float> vf04 = vu.VF[4];
        Vector128<float> vf05 = vu.VF[5];
        Vector128<float> vf06 = vu.VF[6];
        Vector128<float> vf07 = vu.VF[7];
        Vector128<float> vf09 = vu.VF[9];
        Vector128<float> vf10 = vu.VF[10];
        Vector128<float> vf11 = vu.VF[11];
        Vector128<float> vf12 = vu.VF[12];
        Vector128<float> vf13 = vu.VF[13];
        Vector128<float> vf16 = vu.VF[16];
        Vector128<float> vf17 = vu.VF[17];
        Vector128<float> vf18 = vu.VF[18];
        Vector128<float> vf19 = vu.VF[19];
        Vector128<float> vf21 = vu.VF[21];
        Vector128<float> vf22 = vu.VF[22];
        Vector128<float> vf23 = vu.VF[23];
        Vector128<float> vf24 = vu.VF[24];
        // Each load reads 16 bytes as four floats in x, y, z, w memory order. It replaces the
        // register value that was just copied in, so those copies are never used.
        vf05 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 15120));
        vf12 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 15136));
        // SUB.xyzw    vf13, vf00, vf00
        vf13 = SubFast(vf00, vf00);
        vf06 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 15024));
        vf07 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 15040));
        vf11 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 15008));
        // SUB.xy      vf12, vf00, vf12
        Vector128<float> sub = SubFastMasked(vf00, vf12, 12u);
        // Blend immediate 3 takes lanes 0 and 1 from sub. The ConditionalSelect mask (-1,-1,0,0)
        // gives the same result without SSE4.1.
        vf12 = Sse41.IsSupported
            ? Sse41.Blend(vf12, sub, 3)
            : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), sub, vf12);
        vf09 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 15072));
        vf10 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 15104));
        vf16 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 14896));
        vf17 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 14912));
        vf18 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 14928));
        vf19 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 14944));
        vf21 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 1072));
        vf22 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 1088));
        vf23 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 1104));
        vf24 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 1120));
        // MULAx.xyzw  ACC, vf21, vf16
        acc = MulFast(vf21, Vector128.Shuffle(vf16, Vector128.Create(0)));
        // MADDAy.xyzw ACC, vf22, vf16
        acc = MaddFast(acc, vf22, Vector128.Shuffle(vf16, Vector128.Create(1)));
        // MADDAz.xyzw ACC, vf23, vf16
        acc = MaddFast(acc, vf23, Vector128.Shuffle(vf16, Vector128.Create(2)));
        // MADDw.xyzw  vf01, vf24, vf16
        vf01 = MaddFast(acc, vf24, Vector128.Shuffle(vf16, Vector128.Create(3)));
        // MULAx.xyzw  ACC, vf21, vf17
        acc = MulFast(vf21, Vector128.Shuffle(vf17, Vector128.Create(0)));
        // MADDAy.xyzw ACC, vf22, vf17
        acc = MaddFast(acc, vf22, Vector128.Shuffle(vf17, Vector128.Create(1)));
        // MADDAz.xyzw ACC, vf23, vf17
        acc = MaddFast(acc, vf23, Vector128.Shuffle(vf17, Vector128.Create(2)));
        // MADDw.xyzw  vf02, vf24, vf17
        vf02 = MaddFast(acc, vf24, Vector128.Shuffle(vf17, Vector128.Create(3)));
        // MULAx.xyzw  ACC, vf21, vf18
        acc = MulFast(vf21, Vector128.Shuffle(vf18, Vector128.Create(0)));
        // MADDAy.xyzw ACC, vf22, vf18
        acc = MaddFast(acc, vf22, Vector128.Shuffle(vf18, Vector128.Create(1)));
        // MADDAz.xyzw ACC, vf23, vf18
        acc = MaddFast(acc, vf23, Vector128.Shuffle(vf18, Vector128.Create(2)));
        // MADDw.xyzw  vf03, vf24, vf18
        vf03 = MaddFast(acc, vf24, Vector128.Shuffle(vf18, Vector128.Create(3)));
        // MULAx.xyzw  ACC, vf21, vf19
        acc = MulFast(vf21, Vector128.Shuffle(vf19, Vector128.Create(0)));
        // MADDAy.xyzw ACC, vf22, vf19
        acc = MaddFast(acc, vf22, Vector128.Shuffle(vf19, Vector128.Create(1)));
        // MADDAz.xyzw ACC, vf23, vf19
        acc = MaddFast(acc, vf23, Vector128.Shuffle(vf19, Vector128.Create(2)));
        // MADDw.xyzw  vf04, vf24, vf19
        vf04 = MaddFast(acc, vf24, Vector128.Shuffle(vf19, Vector128.Create(3)));
        // The block has no branches, so the whole count is added at once.
        executed += 35;
        vu.ACC = acc;
        vu.Tpc = 5880;
        vu.TotalInstructionsExecuted += executed;
        // vf00 is never written back, so it stays as it was on entry. ACC keeps the last partial
        // sum, the one built from vf19.
        vu.VF[1] = vf01;
        vu.VF[2] = vf02;
        vu.VF[3] = vf03;
        vu.VF[4] = vf04;
        vu.VF[5] = vf05;
        vu.VF[6] = vf06;
        vu.VF[7] = vf07;
        vu.VF[9] = vf09;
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

        // Fast paths use IEEE arithmetic with denormals flushed to signed zero and
        // fall back to the exact PS2 float routines when an exponent reaches 255.
        static Vector128<uint> Exponent(Vector128<uint> bits) => bits & Vector128.Create(0x7F800000u);

        // ExtractMostSignificantBits is nonzero when any of the four lanes has an all-ones
        // exponent. This covers lanes that a caller later discards.
        static bool AnyMaxExponent(Vector128<uint> exponent) =>
            Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, Vector128.Create(0x7F800000u))) != 0u;

        // Any lane with a zero exponent keeps only its sign bit, so 0x80000001 becomes 0x80000000
        // (negative zero). Other lanes pass through unchanged.
        static Vector128<float> FlushDenormals(Vector128<uint> bits, Vector128<uint> exponent) =>
            Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();

        static Vector128<float> SubFast(Vector128<float> a, Vector128<float> b)
        {
            // The IEEE result is computed first. If any lane reaches exponent 255, the whole
            // vector is recomputed by Ps2Float.VecSub.
            Vector128<uint> bits = (a - b).AsUInt32();
            Vector128<uint> exponent = Exponent(bits);
            return AnyMaxExponent(exponent) ? Ps2Float.VecSub(a, b) : FlushDenormals(bits, exponent);
        }

        static Vector128<float> SubFastMasked(Vector128<float> a, Vector128<float> b, uint mask)
        {
            // Works like SubFast, but forwards the lane mask to the fallback only.
            Vector128<uint> bits = (a - b).AsUInt32();
            Vector128<uint> exponent = Exponent(bits);
            return AnyMaxExponent(exponent) ? Ps2Float.VecSub(a, b, mask) : FlushDenormals(bits, exponent);
        }

        static Vector128<float> MulFast(Vector128<float> a, Vector128<float> b)
        {
            Vector128<uint> bits = (a * b).AsUInt32();
            Vector128<uint> exponent = Exponent(bits);
            return AnyMaxExponent(exponent) ? Ps2Float.VecMul(a, b) : FlushDenormals(bits, exponent);
        }

        static Vector128<float> MaddFast(Vector128<float> accumulator, Vector128<float> a, Vector128<float> b)
        {
            // The product is flushed before it is added, so a denormal product contributes zero to
            // the sum.
            Vector128<uint> productBits = (a * b).AsUInt32();
            Vector128<uint> productExponent = Exponent(productBits);
            Vector128<float> product = FlushDenormals(productBits, productExponent);
            Vector128<uint> sumBits = (accumulator + product).AsUInt32();
            Vector128<uint> sumExponent = Exponent(sumBits);
            // A 255 exponent in either the product or the sum sends the whole operation to
            // VecMadd. It starts again from the original operands, not the flushed product.
            return AnyMaxExponent(sumExponent) || AnyMaxExponent(productExponent)
                ? Ps2Float.VecMadd(accumulator, a, b)
                : FlushDenormals(sumBits, sumExponent);
        }
    }
}
