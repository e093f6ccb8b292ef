/*
 * Transforms four vectors by a 4x4 matrix and streams the results into vector data memory. VF5 to
 * VF8 act as the matrix columns, and VF1 to VF4 are the inputs. Each output is built as one
 * multiply followed by three multiply-adds against the broadcast x, y, z and w lanes, and lands in
 * VF9 to VF12. Each arithmetic step uses native float math with denormal results flushed to signed
 * zero. It falls back to the VecMul or VecMadd helpers whenever a product or sum has an all-ones
 * exponent. Each finished result is stored at the quadword address in VI12, which is then
 * post-incremented.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using static System.Runtime.Intrinsics.Vector128;
using static Castaway.Core.Ps2Float;
namespace Castaway.GsRenderer.Vu1;
internal static partial class Vu1AotPrograms
{
    /// <summary>
    /// Runs a fixed straight-line sequence over the shared register file. The acc passed by ref is
    /// overwritten, and it ends holding the three-term partial sum of the last transform, because
    /// each fourth step writes to a VF register instead of acc.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Sub_Base0_0298(Vu1State vu, ref int steps, ref Vector128<float> acc, bool updateFlags)
    {
        // The refs index the register and memory arrays directly without bounds checks, so the VF,
        // VI and DataMem arrays must be large enough for every offset used below.
        ref Vector128<float> vp = ref MemoryMarshal.GetArrayDataReference(vu.VF);
        ref ushort vi = ref MemoryMarshal.GetArrayDataReference(vu.VI);
        ref byte data = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        // The expMask selects the eight exponent bits. When AndNot is combined with absMask, it
        // clears everything except the sign bit in the chosen lanes.
        Vector128<uint> expMask = Create(0x7F800000u);
        Vector128<uint> absMask = Create(0x7FFFFFFFu);
        Vector128<float> lhs, rhs;
        Vector128<uint> bits, productExp, sum, sumExp;

        lhs = Unsafe.Add(ref vp, 5);
        // Create(0) broadcasts lane 0 of VF1 to all four lanes, so this step multiplies the whole
        // column VF5 by the input's x component.
        rhs = Shuffle(Unsafe.Add(ref vp, 1), Create(0));
        // The raw product bits are kept so the exponent can be tested per lane before deciding
        // which path to use.
        bits = (lhs * rhs).AsUInt32();
        productExp = bits & expMask;
        // The fallback runs if any lane's exponent is all ones (infinity or NaN), and VecMul then
        // recomputes the whole vector. Otherwise, lanes with a zero exponent keep only their sign.
        // For example, 0x00000001 becomes 0x00000000 and 0x80000001 becomes 0x80000000.
        acc = Vector128.ExtractMostSignificantBits(Vector128.Equals(productExp, expMask)) != 0
            ? VecMul(lhs, rhs)
            : AndNot(bits, Vector128.Equals(productExp, Vector128<uint>.Zero) & absMask).AsSingle();
        lhs = Unsafe.Add(ref vp, 6);
        rhs = Shuffle(Unsafe.Add(ref vp, 1), Create(1));
        bits = (lhs * rhs).AsUInt32();
        productExp = bits & expMask;
        // The product is flushed before it is added, so a denormal term adds as a signed zero.
        sum = (acc + AndNot(bits, Vector128.Equals(productExp, Vector128<uint>.Zero) & absMask).AsSingle()).AsUInt32();
        sumExp = sum & expMask;
        // The fallback triggers on an all-ones exponent in either the sum or the product. It
        // discards the native sum and lets VecMadd recompute from acc, lhs and rhs. The native sum
        // is flushed the same way as a product.
        acc = Vector128.ExtractMostSignificantBits(Vector128.Equals(sumExp, expMask) | Vector128.Equals(productExp, expMask)) != 0
            ? VecMadd(acc, lhs, rhs)
            : AndNot(sum, Vector128.Equals(sumExp, Vector128<uint>.Zero) & absMask).AsSingle();
        lhs = Unsafe.Add(ref vp, 7);
        rhs = Shuffle(Unsafe.Add(ref vp, 1), Create(2));
        bits = (lhs * rhs).AsUInt32();
        productExp = bits & expMask;
        sum = (acc + AndNot(bits, Vector128.Equals(productExp, Vector128<uint>.Zero) & absMask).AsSingle()).AsUInt32();
        sumExp = sum & expMask;
        acc = Vector128.ExtractMostSignificantBits(Vector128.Equals(sumExp, expMask) | Vector128.Equals(productExp, expMask)) != 0
            ? VecMadd(acc, lhs, rhs)
            : AndNot(sum, Vector128.Equals(sumExp, Vector128<uint>.Zero) & absMask).AsSingle();
        lhs = Unsafe.Add(ref vp, 8);
        rhs = Shuffle(Unsafe.Add(ref vp, 1), Create(3));
        bits = (lhs * rhs).AsUInt32();
        productExp = bits & expMask;
        sum = (acc + AndNot(bits, Vector128.Equals(productExp, Vector128<uint>.Zero) & absMask).AsSingle()).AsUInt32();
        sumExp = sum & expMask;
        // The fourth term writes straight into VF9, which completes the first transformed vector.
        // Here acc is left untouched at its three-term value.
        Unsafe.Add(ref vp, 9) = Vector128.ExtractMostSignificantBits(Vector128.Equals(sumExp, expMask) | Vector128.Equals(productExp, expMask)) != 0
            ? VecMadd(acc, lhs, rhs)
            : AndNot(sum, Vector128.Equals(sumExp, Vector128<uint>.Zero) & absMask).AsSingle();

        // The next transform restarts the accumulation with a plain multiply, so nothing from the
        // previous vector carries over.
        lhs = Unsafe.Add(ref vp, 5);
        rhs = Shuffle(Unsafe.Add(ref vp, 2), Create(0));
        bits = (lhs * rhs).AsUInt32();
        productExp = bits & expMask;
        acc = Vector128.ExtractMostSignificantBits(Vector128.Equals(productExp, expMask)) != 0
            ? VecMul(lhs, rhs)
            : AndNot(bits, Vector128.Equals(productExp, Vector128<uint>.Zero) & absMask).AsSingle();
        lhs = Unsafe.Add(ref vp, 6);
        rhs = Shuffle(Unsafe.Add(ref vp, 2), Create(1));
        bits = (lhs * rhs).AsUInt32();
        productExp = bits & expMask;
        sum = (acc + AndNot(bits, Vector128.Equals(productExp, Vector128<uint>.Zero) & absMask).AsSingle()).AsUInt32();
        sumExp = sum & expMask;
        acc = Vector128.ExtractMostSignificantBits(Vector128.Equals(sumExp, expMask) | Vector128.Equals(productExp, expMask)) != 0
            ? VecMadd(acc, lhs, rhs)
            : AndNot(sum, Vector128.Equals(sumExp, Vector128<uint>.Zero) & absMask).AsSingle();
        lhs = Unsafe.Add(ref vp, 7);
        rhs = Shuffle(Unsafe.Add(ref vp, 2), Create(2));
        bits = (lhs * rhs).AsUInt32();
        productExp = bits & expMask;
        sum = (acc + AndNot(bits, Vector128.Equals(productExp, Vector128<uint>.Zero) & absMask).AsSingle()).AsUInt32();
        sumExp = sum & expMask;
        acc = Vector128.ExtractMostSignificantBits(Vector128.Equals(sumExp, expMask) | Vector128.Equals(productExp, expMask)) != 0
            ? VecMadd(acc, lhs, rhs)
            : AndNot(sum, Vector128.Equals(sumExp, Vector128<uint>.Zero) & absMask).AsSingle();
        lhs = Unsafe.Add(ref vp, 8);
        rhs = Shuffle(Unsafe.Add(ref vp, 2), Create(3));
        bits = (lhs * rhs).AsUInt32();
        productExp = bits & expMask;
        sum = (acc + AndNot(bits, Vector128.Equals(productExp, Vector128<uint>.Zero) & absMask).AsSingle()).AsUInt32();
        sumExp = sum & expMask;
        Unsafe.Add(ref vp, 10) = Vector128.ExtractMostSignificantBits(Vector128.Equals(sumExp, expMask) | Vector128.Equals(productExp, expMask)) != 0
            ? VecMadd(acc, lhs, rhs)
            : AndNot(sum, Vector128.Equals(sumExp, Vector128<uint>.Zero) & absMask).AsSingle();
        // VI12 masked to 0x3FF selects one of 1024 quadwords, and the shift by 4 turns it into a
        // byte offset. For example, VI12 = 0x3FF stores at byte 0x3FF0.
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref data, (Unsafe.Add(ref vi, 12) & 0x3FF) << 4)) = Unsafe.Add(ref vp, 9);
        // The post-increment wraps within ten bits. From 0x3FF it becomes 0x400 & 0x3FF = 0, so
        // the next store goes to the start of data memory.
        Unsafe.Add(ref vi, 12) = (ushort)(((Unsafe.Add(ref vi, 12) + 1) & 0x3FF));

        lhs = Unsafe.Add(ref vp, 5);
        rhs = Shuffle(Unsafe.Add(ref vp, 3), Create(0));
        bits = (lhs * rhs).AsUInt32();
        productExp = bits & expMask;
        acc = Vector128.ExtractMostSignificantBits(Vector128.Equals(productExp, expMask)) != 0
            ? VecMul(lhs, rhs)
            : AndNot(bits, Vector128.Equals(productExp, Vector128<uint>.Zero) & absMask).AsSingle();
        lhs = Unsafe.Add(ref vp, 6);
        rhs = Shuffle(Unsafe.Add(ref vp, 3), Create(1));
        bits = (lhs * rhs).AsUInt32();
        productExp = bits & expMask;
        sum = (acc + AndNot(bits, Vector128.Equals(productExp, Vector128<uint>.Zero) & absMask).AsSingle()).AsUInt32();
        sumExp = sum & expMask;
        acc = Vector128.ExtractMostSignificantBits(Vector128.Equals(sumExp, expMask) | Vector128.Equals(productExp, expMask)) != 0
            ? VecMadd(acc, lhs, rhs)
            : AndNot(sum, Vector128.Equals(sumExp, Vector128<uint>.Zero) & absMask).AsSingle();
        lhs = Unsafe.Add(ref vp, 7);
        rhs = Shuffle(Unsafe.Add(ref vp, 3), Create(2));
        bits = (lhs * rhs).AsUInt32();
        productExp = bits & expMask;
        sum = (acc + AndNot(bits, Vector128.Equals(productExp, Vector128<uint>.Zero) & absMask).AsSingle()).AsUInt32();
        sumExp = sum & expMask;
        acc = Vector128.ExtractMostSignificantBits(Vector128.Equals(sumExp, expMask) | Vector128.Equals(productExp, expMask)) != 0
            ? VecMadd(acc, lhs, rhs)
            : AndNot(sum, Vector128.Equals(sumExp, Vector128<uint>.Zero) & absMask).AsSingle();
        lhs = Unsafe.Add(ref vp, 8);
        rhs = Shuffle(Unsafe.Add(ref vp, 3), Create(3));
        bits = (lhs * rhs).AsUInt32();
        productExp = bits & expMask;
        sum = (acc + AndNot(bits, Vector128.Equals(productExp, Vector128<uint>.Zero) & absMask).AsSingle()).AsUInt32();
        sumExp = sum & expMask;
        Unsafe.Add(ref vp, 11) = Vector128.ExtractMostSignificantBits(Vector128.Equals(sumExp, expMask) | Vector128.Equals(productExp, expMask)) != 0
            ? VecMadd(acc, lhs, rhs)
            : AndNot(sum, Vector128.Equals(sumExp, Vector128<uint>.Zero) & absMask).AsSingle();
        // This stores VF10, the second result, only after VF11 has been computed. The memory order
        // stays VF9, VF10, VF11, VF12 regardless of when each is computed.
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref data, (Unsafe.Add(ref vi, 12) & 0x3FF) << 4)) = Unsafe.Add(ref vp, 10);
        Unsafe.Add(ref vi, 12) = (ushort)(((Unsafe.Add(ref vi, 12) + 1) & 0x3FF));

        lhs = Unsafe.Add(ref vp, 5);
        rhs = Shuffle(Unsafe.Add(ref vp, 4), Create(0));
        bits = (lhs * rhs).AsUInt32();
        productExp = bits & expMask;
        acc = Vector128.ExtractMostSignificantBits(Vector128.Equals(productExp, expMask)) != 0
            ? VecMul(lhs, rhs)
            : AndNot(bits, Vector128.Equals(productExp, Vector128<uint>.Zero) & absMask).AsSingle();
        lhs = Unsafe.Add(ref vp, 6);
        rhs = Shuffle(Unsafe.Add(ref vp, 4), Create(1));
        bits = (lhs * rhs).AsUInt32();
        productExp = bits & expMask;
        sum = (acc + AndNot(bits, Vector128.Equals(productExp, Vector128<uint>.Zero) & absMask).AsSingle()).AsUInt32();
        sumExp = sum & expMask;
        acc = Vector128.ExtractMostSignificantBits(Vector128.Equals(sumExp, expMask) | Vector128.Equals(productExp, expMask)) != 0
            ? VecMadd(acc, lhs, rhs)
            : AndNot(sum, Vector128.Equals(sumExp, Vector128<uint>.Zero) & absMask).AsSingle();
        lhs = Unsafe.Add(ref vp, 7);
        rhs = Shuffle(Unsafe.Add(ref vp, 4), Create(2));
        bits = (lhs * rhs).AsUInt32();
        productExp = bits & expMask;
        sum = (acc + AndNot(bits, Vector128.Equals(productExp, Vector128<uint>.Zero) & absMask).AsSingle()).AsUInt32();
        sumExp = sum & expMask;
        acc = Vector128.ExtractMostSignificantBits(Vector128.Equals(sumExp, expMask) | Vector128.Equals(productExp, expMask)) != 0
            ? VecMadd(acc, lhs, rhs)
            : AndNot(sum, Vector128.Equals(sumExp, Vector128<uint>.Zero) & absMask).AsSingle();
        lhs = Unsafe.Add(ref vp, 8);
        rhs = Shuffle(Unsafe.Add(ref vp, 4), Create(3));
        bits = (lhs * rhs).AsUInt32();
        productExp = bits & expMask;
        sum = (acc + AndNot(bits, Vector128.Equals(productExp, Vector128<uint>.Zero) & absMask).AsSingle()).AsUInt32();
        sumExp = sum & expMask;
        Unsafe.Add(ref vp, 12) = Vector128.ExtractMostSignificantBits(Vector128.Equals(sumExp, expMask) | Vector128.Equals(productExp, expMask)) != 0
            ? VecMadd(acc, lhs, rhs)
            : AndNot(sum, Vector128.Equals(sumExp, Vector128<uint>.Zero) & absMask).AsSingle();
        // The last two results are stored back to back. Each store reads VI12 after the previous
        // increment, so VF11 and VF12 occupy consecutive quadwords.
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref data, (Unsafe.Add(ref vi, 12) & 0x3FF) << 4)) = Unsafe.Add(ref vp, 11);
        Unsafe.Add(ref vi, 12) = (ushort)(((Unsafe.Add(ref vi, 12) + 1) & 0x3FF));
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref data, (Unsafe.Add(ref vi, 12) & 0x3FF) << 4)) = Unsafe.Add(ref vp, 12);
        Unsafe.Add(ref vi, 12) = (ushort)(((Unsafe.Add(ref vi, 12) + 1) & 0x3FF));
        Unsafe.Add(ref vi, 15);
        // This adds a fixed 19 to the caller's step counter, whatever path each lane took.
        steps += 19;
        return;
    }
}
