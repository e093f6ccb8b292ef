/*
 * Runs one fixed straight-line block against a Vu1State. It copies VF[0] to VF[13] into locals and
 * takes Top as the quadword base. It copies the x, y and z lanes of the sixteen quadwords from Top
 * onward into fixed DataMem quadwords 6 to 21. It also takes the first three of those quadwords
 * (vf04, vf03, vf02) and, for each, builds vf01.w·(x²+y²+z²) through the w lane, takes its root
 * through P/PendingP, divides vf01.w by that root into Q, scales the vector by Q and then by I,
 * and stores it to quadwords 59 to 61. ACC, Tpc, the instruction total, VF[1] to VF[13] and VI[1]
 * are written back at the end.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using static Castaway.Core.Ps2Float;

namespace Castaway.GsRenderer.Vu1;

internal static partial class Vu1AotPrograms
{
    /// <summary>
    /// NoInlining keeps this large body as a call of its own. The method needs DataMem to hold at
    /// least 1024 quadwords (16384 bytes), VF at least 14 entries and VI at least 2. Top-relative
    /// reads can reach quadword 1023 and the fixed stores reach quadword 61, all through raw
    /// references with no range checks.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Base_0108(Vu1State vu)
    {
        // Byte reference to element 0 of DataMem. Every load and store below reinterprets 16 bytes
        // at an offset from here, so none of them is range-checked.
        ref byte dataMem1 = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        // Working copy of the accumulator. Only its w lane changes below, and it is stored back
        // once at the end.
        Vector128<float> acc = vu.ACC;
        // Starts at zero and only receives the fixed step count near the end.
        int instructionsExecuted = 0;
        // Locals are numbered one above their register index: vf01 holds VF[0] and vf14 holds
        // VF[13]. vf01 is only ever read; its w lane supplies every multiplier and every dividend
        // below.
        Vector128<float> vf01 = vu.VF[0];
        Vector128<float> vf02 = vu.VF[1];
        Vector128<float> vf03 = vu.VF[2];
        Vector128<float> vf04 = vu.VF[3];
        Vector128<float> vf05 = vu.VF[4];
        Vector128<float> vf06 = vu.VF[5];
        Vector128<float> vf07 = vu.VF[6];
        Vector128<float> vf08 = vu.VF[7];
        Vector128<float> vf09 = vu.VF[8];
        Vector128<float> vf10 = vu.VF[9];
        Vector128<float> vf11 = vu.VF[10];
        Vector128<float> vf12 = vu.VF[11];
        Vector128<float> vf13 = vu.VF[12];
        Vector128<float> vf14 = vu.VF[13];
        // The VI[1] value read here is replaced at once by Top. Top is therefore the base of every
        // Top-relative access and the VI[1] value stored back at the end.
        ushort vi01 = vu.VI[1];
        vi01 = vu.Top;
        // Loads quadword Top into vf04.xyz, and vf04.w keeps VF[3].w. Blend mask 7 selects lanes 0
        // to 2, and the fallback mask (-1,-1,-1,0) does the same when SSE4.1 is missing. The index
        // is wrapped by & 1023 and scaled by 16 bytes, so a Top of 5 gives byte offset 80.
        vf04 = Sse41.IsSupported ? Sse41.Blend(vf04, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (vi01 & 1023) << 4)), 7) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (vi01 & 1023) << 4)), vf04);
        Vector128<float> vfTemp1 = vf04;
        Vector128<float> vfTemp2 = vf04;
        // Squares vf04 lane by lane in ordinary IEEE single precision and keeps the raw bits so
        // the exponent field can be inspected.
        Vector128<uint> vfTemp3 = Vector128.AsUInt32(vfTemp1 * vfTemp2);
        // Isolates each lane's 8-bit exponent field. All ones marks Inf or NaN, and all zeros
        // marks zero or a denormal.
        Vector128<uint> exponent1 = vfTemp3 & Vector128.Create(0x7F800000u);
        // If any of the four lanes, including w whose result is thrown away, has an all-ones
        // exponent, VecMul redoes the whole product. Otherwise each lane with a zero exponent
        // keeps only its sign bit, so denormals flush to signed zero: a product of -1e-40 becomes
        // -0.0, while 2.5 passes through unchanged.
        Vector128<float> tempResult1 = (Vector128.Equals(exponent1, Vector128.Create(0x7F800000u)).ExtractMostSignificantBits() != 0u ?
            VecMul(vf04, vf04, 14) :
            Vector128.AsSingle(Vector128.AndNot(vfTemp3, Vector128.Equals(exponent1, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))));
        // vf07.xyz now holds the squares of vf04.xyz, and vf07.w keeps VF[6].w.
        vf07 = Sse41.IsSupported ? Sse41.Blend(vf07, tempResult1, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), tempResult1, vf07);
        // Quadword Top+1 goes to vf03.xyz. The (short) cast makes vi01 signed before the add, but
        // & 1023 gives the same index either way. A vi01 of 0xFFFF reads as -1, plus 1 is 0,
        // giving index 0. A Top of 1023 plus 1 is 1024, which also wraps to 0.
        vf03 = Sse41.IsSupported ? Sse41.Blend(vf03, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 1) & 1023) << 4)), 7) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 1) & 1023) << 4)), vf03);
        Vector128<float> vfTemp4 = vf01;
        // Broadcasts vf07.x to every lane, so lane w of the product is vf01.w times vf04.x
        // squared.
        Vector128<float> vfTemp5 = Vector128.Shuffle(vf07, Vector128.Create(0));
        Vector128<uint> vfTemp6 = Vector128.AsUInt32(vfTemp4 * vfTemp5);
        Vector128<uint> exponent2 = vfTemp6 & Vector128.Create(0x7F800000u);
        Vector128<float> vfTemp7 = (Vector128.Equals(exponent2, Vector128.Create(0x7F800000u)).ExtractMostSignificantBits() != 0u ?
            VecMul(vf01, Vector128.Shuffle(vf07, Vector128.Create(0)), 1) :
            Vector128.AsSingle(Vector128.AndNot(vfTemp6, Vector128.Equals(exponent2, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))));
        // Blend mask 8 (fallback mask 0,0,0,-1) writes only lane w. ACC.w becomes vf01.w·vf04.x²
        // while ACC.xyz keep their loaded values.
        acc = Sse41.IsSupported ? Sse41.Blend(acc, vfTemp7, 8) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), vfTemp7, acc);
        // Quadword Top+2 goes to vf02.xyz; this is the third vector to get the length computation
        // below.
        vf02 = Sse41.IsSupported ? Sse41.Blend(vf02, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 2) & 1023) << 4)), 7) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 2) & 1023) << 4)), vf02);
        Vector128<float> vfTemp8 = vf01;
        Vector128<float> vfTemp9 = Vector128.Shuffle(vf07, Vector128.Create(1));
        Vector128<uint> vfTemp10 = Vector128.AsUInt32(vfTemp8 * vfTemp9);
        Vector128<uint> exponent3 = vfTemp10 & Vector128.Create(0x7F800000u);
        // Multiply-add step: the product vf01·vf07.y is flushed the same way first, with no Inf
        // test yet, and is then added to the accumulator.
        Vector128<float> tempResult4 = Vector128.AsSingle(Vector128.AndNot(vfTemp10, Vector128.Equals(exponent3, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
        Vector128<uint> vfTemp11 = Vector128.AsUInt32(acc + tempResult4);
        Vector128<uint> sumExponent3 = vfTemp11 & Vector128.Create(0x7F800000u);
        // The fast sum is kept only if no lane of the sum and no lane of the product has an
        // all-ones exponent. Otherwise VecMadd recomputes the result from acc, vf01 and the
        // broadcast vf07.y. Surviving sums with a zero exponent are flushed to signed zero as
        // before.
        Vector128<float> vfTemp12 = ((Vector128.Equals(sumExponent3, Vector128.Create(0x7F800000u)) | Vector128.Equals(exponent3, Vector128.Create(0x7F800000u))).ExtractMostSignificantBits() != 0u ?
            VecMadd(acc, vf01, Vector128.Shuffle(vf07, Vector128.Create(1)), 1) :
            Vector128.AsSingle(Vector128.AndNot(vfTemp11, Vector128.Equals(sumExponent3, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))));
        // ACC.w now equals vf01.w·(x²+y²) for vf04's x and y.
        acc = Sse41.IsSupported ? Sse41.Blend(acc, vfTemp12, 8) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), vfTemp12, acc);
        vu.I = BitConverter.UInt32BitsToSingle(0x3C010204u);
        Vector128<float> vfTemp13 = vf01;
        Vector128<float> vfTemp14 = Vector128.Shuffle(vf07, Vector128.Create(2));
        Vector128<uint> vfTemp15 = Vector128.AsUInt32(vfTemp13 * vfTemp14);
        Vector128<uint> exponent4 = vfTemp15 & Vector128.Create(0x7F800000u);
        Vector128<float> tempResult6 = Vector128.AsSingle(Vector128.AndNot(vfTemp15, Vector128.Equals(exponent4, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
        Vector128<uint> vfTemp16 = Vector128.AsUInt32(acc + tempResult6);
        Vector128<uint> sumExponent4 = vfTemp16 & Vector128.Create(0x7F800000u);
        // Last term of the first sum. Its result goes to vf08.w instead of ACC.
        Vector128<float> vfTemp17 = ((Vector128.Equals(sumExponent4, Vector128.Create(0x7F800000u)) | Vector128.Equals(exponent4, Vector128.Create(0x7F800000u))).ExtractMostSignificantBits() != 0u ?
            VecMadd(acc, vf01, Vector128.Shuffle(vf07, Vector128.Create(2)), 1) :
            Vector128.AsSingle(Vector128.AndNot(vfTemp16, Vector128.Equals(sumExponent4, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))));
        // vf08.w now holds vf01.w·(x²+y²+z²) of vf04. For example, with vf01.w = 1 and vf04 =
        // (3,4,12) it is 9+16+144 = 169.
        vf08 = Sse41.IsSupported ? Sse41.Blend(vf08, vfTemp17, 8) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), vfTemp17, vf08);
        // Quadword Top+3 is only copied, never used in arithmetic; it is later stored to quadword
        // 9.
        vf10 = Sse41.IsSupported ? Sse41.Blend(vf10, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 3) & 1023) << 4)), 7) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 3) & 1023) << 4)), vf10);
        Vector128<float> vfTemp18 = vf02;
        Vector128<float> vfTemp19 = vf02;
        // Squares vf02.xyz with the same flush-and-fallback test. The result, vf05, feeds the
        // third sum.
        Vector128<uint> vfTemp20 = Vector128.AsUInt32(vfTemp18 * vfTemp19);
        Vector128<uint> exponent5 = vfTemp20 & Vector128.Create(0x7F800000u);
        Vector128<float> tempResult7 = (Vector128.Equals(exponent5, Vector128.Create(0x7F800000u)).ExtractMostSignificantBits() != 0u ?
            VecMul(vf02, vf02, 14) :
            Vector128.AsSingle(Vector128.AndNot(vfTemp20, Vector128.Equals(exponent5, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))));
        vf05 = Sse41.IsSupported ? Sse41.Blend(vf05, tempResult7, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), tempResult7, vf05);
        // Fixed stores begin here. Quadword 6 receives the unscaled vf04.xyz while the
        // destination's w is kept. Over the whole block, quadword 6+k receives x, y and z of
        // quadword Top+k for k from 0 to 15.
        ref Vector128<float> storeSlot1 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, 16 * 6));
        storeSlot1 = Sse41.IsSupported ? Sse41.Blend(storeSlot1, vf04, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vf04, storeSlot1);
        Vector128<float> vfTemp21 = vf03;
        Vector128<float> vfTemp22 = vf03;
        // Squares vf03.xyz into vf06, which feeds the second sum.
        Vector128<uint> vfTemp23 = Vector128.AsUInt32(vfTemp21 * vfTemp22);
        Vector128<uint> exponent6 = vfTemp23 & Vector128.Create(0x7F800000u);
        Vector128<float> tempResult8 = (Vector128.Equals(exponent6, Vector128.Create(0x7F800000u)).ExtractMostSignificantBits() != 0u ?
            VecMul(vf03, vf03, 14) :
            Vector128.AsSingle(Vector128.AndNot(vfTemp23, Vector128.Equals(exponent6, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))));
        vf06 = Sse41.IsSupported ? Sse41.Blend(vf06, tempResult8, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), tempResult8, vf06);
        // Reads vf04's sum from vf08.w. This must happen before the second sum overwrites that
        // lane.
        float sqrtOperand0 = vf08.GetElement(3);
        // P and PendingP both receive this first root, so the first read of P below already sees
        // it. Each later root goes only into PendingP and reaches P one step behind.
        vu.P = vu.PendingP = Sqrt(sqrtOperand0);
        Vector128<float> vfTemp24 = vf01;
        // Second sum, for vf03 via vf06. It follows the same mul-then-two-madd pattern and reuses
        // ACC.w.
        Vector128<float> vfTemp25 = Vector128.Shuffle(vf06, Vector128.Create(0));
        Vector128<uint> vfTemp26 = Vector128.AsUInt32(vfTemp24 * vfTemp25);
        Vector128<uint> exponent7 = vfTemp26 & Vector128.Create(0x7F800000u);
        Vector128<float> vfTemp27 = (Vector128.Equals(exponent7, Vector128.Create(0x7F800000u)).ExtractMostSignificantBits() != 0u ?
            VecMul(vf01, Vector128.Shuffle(vf06, Vector128.Create(0)), 1) :
            Vector128.AsSingle(Vector128.AndNot(vfTemp26, Vector128.Equals(exponent7, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))));
        acc = Sse41.IsSupported ? Sse41.Blend(acc, vfTemp27, 8) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), vfTemp27, acc);
        // Quadword 7 receives vf03.xyz before scaling, the copy of Top+1.
        ref Vector128<float> storeSlot2 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, 16 * 7));
        storeSlot2 = Sse41.IsSupported ? Sse41.Blend(storeSlot2, vf03, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vf03, storeSlot2);
        Vector128<float> vfTemp28 = vf01;
        Vector128<float> vfTemp29 = Vector128.Shuffle(vf06, Vector128.Create(1));
        Vector128<uint> vfTemp30 = Vector128.AsUInt32(vfTemp28 * vfTemp29);
        Vector128<uint> exponent8 = vfTemp30 & Vector128.Create(0x7F800000u);
        Vector128<float> tempResult9 = Vector128.AsSingle(Vector128.AndNot(vfTemp30, Vector128.Equals(exponent8, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
        Vector128<uint> vfTemp31 = Vector128.AsUInt32(acc + tempResult9);
        Vector128<uint> sumExponent8 = vfTemp31 & Vector128.Create(0x7F800000u);
        Vector128<float> vfTemp32 = ((Vector128.Equals(sumExponent8, Vector128.Create(0x7F800000u)) | Vector128.Equals(exponent8, Vector128.Create(0x7F800000u))).ExtractMostSignificantBits() != 0u ?
            VecMadd(acc, vf01, Vector128.Shuffle(vf06, Vector128.Create(1)), 1) :
            Vector128.AsSingle(Vector128.AndNot(vfTemp31, Vector128.Equals(sumExponent8, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))));
        acc = Sse41.IsSupported ? Sse41.Blend(acc, vfTemp32, 8) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), vfTemp32, acc);
        ref Vector128<float> storeSlot3 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, 16 * 8));
        // Quadword 8 receives the unscaled vf02.xyz, the copy of Top+2.
        storeSlot3 = Sse41.IsSupported ? Sse41.Blend(storeSlot3, vf02, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vf02, storeSlot3);
        Vector128<float> vfTemp33 = vf01;
        Vector128<float> vfTemp34 = Vector128.Shuffle(vf06, Vector128.Create(2));
        Vector128<uint> vfTemp35 = Vector128.AsUInt32(vfTemp33 * vfTemp34);
        Vector128<uint> exponent9 = vfTemp35 & Vector128.Create(0x7F800000u);
        Vector128<float> tempResult10 = Vector128.AsSingle(Vector128.AndNot(vfTemp35, Vector128.Equals(exponent9, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
        Vector128<uint> vfTemp36 = Vector128.AsUInt32(acc + tempResult10);
        Vector128<uint> sumExponent9 = vfTemp36 & Vector128.Create(0x7F800000u);
        Vector128<float> vfTemp37 = ((Vector128.Equals(sumExponent9, Vector128.Create(0x7F800000u)) | Vector128.Equals(exponent9, Vector128.Create(0x7F800000u))).ExtractMostSignificantBits() != 0u ?
            VecMadd(acc, vf01, Vector128.Shuffle(vf06, Vector128.Create(2)), 1) :
            Vector128.AsSingle(Vector128.AndNot(vfTemp36, Vector128.Equals(sumExponent9, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))));
        // vf08.w now holds vf01.w times vf03's squared length.
        vf08 = Sse41.IsSupported ? Sse41.Blend(vf08, vfTemp37, 8) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), vfTemp37, vf08);
        ref Vector128<float> storeSlot4 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, 16 * 9));
        // Quadword 9 receives Top+3 by way of vf10.
        storeSlot4 = Sse41.IsSupported ? Sse41.Blend(storeSlot4, vf10, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vf10, storeSlot4);
        // Quadwords Top+4 to Top+7 are staged in vf11 to vf14 and then stored to quadwords 10 to
        // 13. Stores to fixed quadwords are interleaved with these Top-relative loads. When Top
        // lies near quadwords 6 to 21, the order of loads and stores decides what gets copied, so
        // keep it as it is.
        vf11 = Sse41.IsSupported ? Sse41.Blend(vf11, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 4) & 1023) << 4)), 7) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 4) & 1023) << 4)), vf11);
        vf12 = Sse41.IsSupported ? Sse41.Blend(vf12, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 5) & 1023) << 4)), 7) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 5) & 1023) << 4)), vf12);
        vf13 = Sse41.IsSupported ? Sse41.Blend(vf13, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 6) & 1023) << 4)), 7) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 6) & 1023) << 4)), vf13);
        vf14 = Sse41.IsSupported ? Sse41.Blend(vf14, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 7) & 1023) << 4)), 7) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 7) & 1023) << 4)), vf14);
        Vector128<float> vfTemp38 = vf01;
        // Third sum, for vf02 via vf05, starts with ACC.w = vf01.w·vf05.x.
        Vector128<float> vfTemp39 = Vector128.Shuffle(vf05, Vector128.Create(0));
        Vector128<uint> vfTemp40 = Vector128.AsUInt32(vfTemp38 * vfTemp39);
        Vector128<uint> exponent10 = vfTemp40 & Vector128.Create(0x7F800000u);
        Vector128<float> vfTemp41 = (Vector128.Equals(exponent10, Vector128.Create(0x7F800000u)).ExtractMostSignificantBits() != 0u ?
            VecMul(vf01, Vector128.Shuffle(vf05, Vector128.Create(0)), 1) :
            Vector128.AsSingle(Vector128.AndNot(vfTemp40, Vector128.Equals(exponent10, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))));
        acc = Sse41.IsSupported ? Sse41.Blend(acc, vfTemp41, 8) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), vfTemp41, acc);
        // Reads vf03's sum from vf08.w, after the first read and before the third sum overwrites
        // it.
        float sqrtOperand1 = vf08.GetElement(3);
        // P takes the pending first root, which it already held. The second root then waits in
        // PendingP.
        vu.P = vu.PendingP;
        vu.PendingP = Sqrt(sqrtOperand1);
        Vector128<float> vfTemp42 = vf01;
        Vector128<float> vfTemp43 = Vector128.Shuffle(vf05, Vector128.Create(1));
        Vector128<uint> vfTemp44 = Vector128.AsUInt32(vfTemp42 * vfTemp43);
        Vector128<uint> exponent11 = vfTemp44 & Vector128.Create(0x7F800000u);
        Vector128<float> tempResult11 = Vector128.AsSingle(Vector128.AndNot(vfTemp44, Vector128.Equals(exponent11, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
        Vector128<uint> vfTemp45 = Vector128.AsUInt32(acc + tempResult11);
        Vector128<uint> sumExponent11 = vfTemp45 & Vector128.Create(0x7F800000u);
        Vector128<float> vfTemp46 = ((Vector128.Equals(sumExponent11, Vector128.Create(0x7F800000u)) | Vector128.Equals(exponent11, Vector128.Create(0x7F800000u))).ExtractMostSignificantBits() != 0u ?
            VecMadd(acc, vf01, Vector128.Shuffle(vf05, Vector128.Create(1)), 1) :
            Vector128.AsSingle(Vector128.AndNot(vfTemp45, Vector128.Equals(sumExponent11, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))));
        acc = Sse41.IsSupported ? Sse41.Blend(acc, vfTemp46, 8) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), vfTemp46, acc);
        ref Vector128<float> storeSlot5 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, 16 * 10));
        // Quadwords 10 and 11 receive Top+4 and Top+5.
        storeSlot5 = Sse41.IsSupported ? Sse41.Blend(storeSlot5, vf11, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vf11, storeSlot5);
        ref Vector128<float> storeSlot6 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, 16 * 11));
        storeSlot6 = Sse41.IsSupported ? Sse41.Blend(storeSlot6, vf12, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vf12, storeSlot6);
        // vf09.w takes P, which is vf04's root; vf09.xyz keep VF[8]'s values.
        vf09 = Sse41.IsSupported ? Sse41.Blend(vf09, Vector128.Create(vu.P), 8) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), Vector128.Create(vu.P), vf09);
        ref Vector128<float> storeSlot7 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, 16 * 12));
        // Quadwords 12 and 13 receive Top+6 and Top+7.
        storeSlot7 = Sse41.IsSupported ? Sse41.Blend(storeSlot7, vf13, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vf13, storeSlot7);
        ref Vector128<float> storeSlot8 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, 16 * 13));
        storeSlot8 = Sse41.IsSupported ? Sse41.Blend(storeSlot8, vf14, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vf14, storeSlot8);
        // vf11 is reused for Top+8 only after its Top+4 value has been stored to quadword 10.
        vf11 = Sse41.IsSupported ? Sse41.Blend(vf11, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 8) & 1023) << 4)), 7) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 8) & 1023) << 4)), vf11);
        Vector128<float> vfTemp47 = vf01;
        Vector128<float> vfTemp48 = Vector128.Shuffle(vf05, Vector128.Create(2));
        Vector128<uint> vfTemp49 = Vector128.AsUInt32(vfTemp47 * vfTemp48);
        Vector128<uint> exponent12 = vfTemp49 & Vector128.Create(0x7F800000u);
        Vector128<float> tempResult12 = Vector128.AsSingle(Vector128.AndNot(vfTemp49, Vector128.Equals(exponent12, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
        Vector128<uint> vfTemp50 = Vector128.AsUInt32(acc + tempResult12);
        Vector128<uint> sumExponent12 = vfTemp50 & Vector128.Create(0x7F800000u);
        Vector128<float> vfTemp51 = ((Vector128.Equals(sumExponent12, Vector128.Create(0x7F800000u)) | Vector128.Equals(exponent12, Vector128.Create(0x7F800000u))).ExtractMostSignificantBits() != 0u ?
            VecMadd(acc, vf01, Vector128.Shuffle(vf05, Vector128.Create(2)), 1) :
            Vector128.AsSingle(Vector128.AndNot(vfTemp50, Vector128.Equals(sumExponent12, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))));
        // vf08.w now holds vf01.w times vf02's squared length.
        vf08 = Sse41.IsSupported ? Sse41.Blend(vf08, vfTemp51, 8) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), vfTemp51, vf08);
        float divOp0 = vf01.GetElement(3);
        float divOp1 = vf09.GetElement(3);
        // Q = vf01.w / vf09.w, using vf04's root. With the example above it is 1 divided by the
        // root of 169.
        vu.Q = Div(divOp0, divOp1);
        // Top+9 to Top+11 are staged for quadwords 15 to 17.
        vf12 = Sse41.IsSupported ? Sse41.Blend(vf12, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 9) & 1023) << 4)), 7) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 9) & 1023) << 4)), vf12);
        vf13 = Sse41.IsSupported ? Sse41.Blend(vf13, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 10) & 1023) << 4)), 7) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 10) & 1023) << 4)), vf13);
        vf14 = Sse41.IsSupported ? Sse41.Blend(vf14, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 11) & 1023) << 4)), 7) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 11) & 1023) << 4)), vf14);
        float sqrtOperand2 = vf08.GetElement(3);
        // Moves vf03's root into P and parks vf02's root in PendingP.
        vu.P = vu.PendingP;
        vu.PendingP = Sqrt(sqrtOperand2);
        ref Vector128<float> storeSlot9 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, 16 * 14));
        // Quadwords 14, 15 and 16 receive Top+8, Top+9 and Top+10.
        storeSlot9 = Sse41.IsSupported ? Sse41.Blend(storeSlot9, vf11, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vf11, storeSlot9);
        ref Vector128<float> storeSlot10 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, 16 * 15));
        storeSlot10 = Sse41.IsSupported ? Sse41.Blend(storeSlot10, vf12, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vf12, storeSlot10);
        ref Vector128<float> storeSlot11 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, 16 * 16));
        storeSlot11 = Sse41.IsSupported ? Sse41.Blend(storeSlot11, vf13, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vf13, storeSlot11);
        Vector128<float> vfTemp52 = vf04;
        Vector128<float> vfTemp53 = Vector128.Create(vu.Q);
        // Scales vf04 by Q. Lane w is computed but dropped by mask 7, though an Inf there still
        // sends the whole product to VecMul. In the example, (3,4,12)/13 gives about
        // (0.23,0.31,0.92).
        Vector128<uint> vfTemp54 = Vector128.AsUInt32(vfTemp52 * vfTemp53);
        Vector128<uint> exponent13 = vfTemp54 & Vector128.Create(0x7F800000u);
        Vector128<float> vfTemp55 = (Vector128.Equals(exponent13, Vector128.Create(0x7F800000u)).ExtractMostSignificantBits() != 0u ?
            VecMul(vf04, Vector128.Create(vu.Q), 14) :
            Vector128.AsSingle(Vector128.AndNot(vfTemp54, Vector128.Equals(exponent13, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))));
        vf04 = Sse41.IsSupported ? Sse41.Blend(vf04, vfTemp55, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vfTemp55, vf04);
        // vf09.w now takes vf03's root from P.
        vf09 = Sse41.IsSupported ? Sse41.Blend(vf09, Vector128.Create(vu.P), 8) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), Vector128.Create(vu.P), vf09);
        ref Vector128<float> storeSlot12 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, 16 * 17));
        // Quadword 17 receives Top+11.
        storeSlot12 = Sse41.IsSupported ? Sse41.Blend(storeSlot12, vf14, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vf14, storeSlot12);
        // Top+12 and Top+13 reuse vf11 and vf12, whose earlier values were already stored.
        vf11 = Sse41.IsSupported ? Sse41.Blend(vf11, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 12) & 1023) << 4)), 7) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 12) & 1023) << 4)), vf11);
        vf12 = Sse41.IsSupported ? Sse41.Blend(vf12, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 13) & 1023) << 4)), 7) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 13) & 1023) << 4)), vf12);
        float divOp2 = vf01.GetElement(3);
        float divOp3 = vf09.GetElement(3);
        // Replaces Q with vf01.w divided by vf03's root. The vf04 scaling above has already read
        // the previous Q, so this divide must stay after it.
        vu.Q = Div(divOp2, divOp3);
        // Top+14 and Top+15 reuse vf13 and vf14.
        vf13 = Sse41.IsSupported ? Sse41.Blend(vf13, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 14) & 1023) << 4)), 7) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 14) & 1023) << 4)), vf13);
        vf14 = Sse41.IsSupported ? Sse41.Blend(vf14, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 15) & 1023) << 4)), 7) : Vector128.ConditionalSelect<float>(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, (((short)vi01 + 15) & 1023) << 4)), vf14);
        // Final hand-off: P takes vf02's root, PendingP keeps the same value, and vf09.w receives
        // it.
        vu.P = vu.PendingP;
        vf09 = Sse41.IsSupported ? Sse41.Blend(vf09, Vector128.Create(vu.P), 8) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), Vector128.Create(vu.P), vf09);
        ref Vector128<float> storeSlot13 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, 16 * 18));
        // Quadword 18 receives Top+12.
        storeSlot13 = Sse41.IsSupported ? Sse41.Blend(storeSlot13, vf11, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vf11, storeSlot13);
        Vector128<float> vfTemp56 = vf03;
        Vector128<float> vfTemp57 = Vector128.Create(vu.Q);
        // Scales vf03.xyz by the Q built from vf03's own root.
        Vector128<uint> vfTemp58 = Vector128.AsUInt32(vfTemp56 * vfTemp57);
        Vector128<uint> exponent14 = vfTemp58 & Vector128.Create(0x7F800000u);
        Vector128<float> vfTemp59 = (Vector128.Equals(exponent14, Vector128.Create(0x7F800000u)).ExtractMostSignificantBits() != 0u ?
            VecMul(vf03, Vector128.Create(vu.Q), 14) :
            Vector128.AsSingle(Vector128.AndNot(vfTemp58, Vector128.Equals(exponent14, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))));
        vf03 = Sse41.IsSupported ? Sse41.Blend(vf03, vfTemp59, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vfTemp59, vf03);
        float divOp4 = vf01.GetElement(3);
        float divOp5 = vf09.GetElement(3);
        // Third Q, built from vf02's root. It must follow the vf03 scaling, which used the
        // previous Q.
        vu.Q = Div(divOp4, divOp5);
        Vector128<float> vfTemp60 = vf02;
        Vector128<float> vfTemp61 = Vector128.Create(vu.Q);
        // Scales vf02.xyz by its own Q.
        Vector128<uint> vfTemp62 = Vector128.AsUInt32(vfTemp60 * vfTemp61);
        Vector128<uint> exponent15 = vfTemp62 & Vector128.Create(0x7F800000u);
        Vector128<float> vfTemp63 = (Vector128.Equals(exponent15, Vector128.Create(0x7F800000u)).ExtractMostSignificantBits() != 0u ?
            VecMul(vf02, Vector128.Create(vu.Q), 14) :
            Vector128.AsSingle(Vector128.AndNot(vfTemp62, Vector128.Equals(exponent15, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))));
        vf02 = Sse41.IsSupported ? Sse41.Blend(vf02, vfTemp63, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vfTemp63, vf02);
        Vector128<float> vfTemp64 = vf04;
        Vector128<float> vfTemp65 = Vector128.Create(vu.I);
        // Each of the three scaled vectors is then multiplied by I, broadcast to every lane, with
        // the same flush-and-fallback test.
        Vector128<uint> vfTemp66 = Vector128.AsUInt32(vfTemp64 * vfTemp65);
        Vector128<uint> exponent16 = vfTemp66 & Vector128.Create(0x7F800000u);
        Vector128<float> vfTemp67 = (Vector128.Equals(exponent16, Vector128.Create(0x7F800000u)).ExtractMostSignificantBits() != 0u ?
            VecMul(vf04, Vector128.Create(vu.I), 14) :
            Vector128.AsSingle(Vector128.AndNot(vfTemp66, Vector128.Equals(exponent16, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))));
        vf04 = Sse41.IsSupported ? Sse41.Blend(vf04, vfTemp67, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vfTemp67, vf04);
        ref Vector128<float> storeSlot14 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, 16 * 19));
        // Quadword 19 receives Top+13.
        storeSlot14 = Sse41.IsSupported ? Sse41.Blend(storeSlot14, vf12, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vf12, storeSlot14);
        Vector128<float> vfTemp68 = vf03;
        Vector128<float> vfTemp69 = Vector128.Create(vu.I);
        Vector128<uint> vfTemp70 = Vector128.AsUInt32(vfTemp68 * vfTemp69);
        Vector128<uint> exponent17 = vfTemp70 & Vector128.Create(0x7F800000u);
        Vector128<float> vfTemp71 = (Vector128.Equals(exponent17, Vector128.Create(0x7F800000u)).ExtractMostSignificantBits() != 0u ?
            VecMul(vf03, Vector128.Create(vu.I), 14) :
            Vector128.AsSingle(Vector128.AndNot(vfTemp70, Vector128.Equals(exponent17, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))));
        vf03 = Sse41.IsSupported ? Sse41.Blend(vf03, vfTemp71, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vfTemp71, vf03);
        ref Vector128<float> storeSlot15 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, 16 * 20));
        // Quadword 20 receives Top+14.
        storeSlot15 = Sse41.IsSupported ? Sse41.Blend(storeSlot15, vf13, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vf13, storeSlot15);
        Vector128<float> vfTemp72 = vf02;
        Vector128<float> vfTemp73 = Vector128.Create(vu.I);
        Vector128<uint> vfTemp74 = Vector128.AsUInt32(vfTemp72 * vfTemp73);
        Vector128<uint> exponent18 = vfTemp74 & Vector128.Create(0x7F800000u);
        Vector128<float> vfTemp75 = (Vector128.Equals(exponent18, Vector128.Create(0x7F800000u)).ExtractMostSignificantBits() != 0u ?
            VecMul(vf02, Vector128.Create(vu.I), 14) :
            Vector128.AsSingle(Vector128.AndNot(vfTemp74, Vector128.Equals(exponent18, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))));
        vf02 = Sse41.IsSupported ? Sse41.Blend(vf02, vfTemp75, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vfTemp75, vf02);
        ref Vector128<float> storeSlot16 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, 16 * 21));
        // Quadword 21 receives Top+15, which completes the sixteen-quadword copy.
        storeSlot16 = Sse41.IsSupported ? Sse41.Blend(storeSlot16, vf14, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vf14, storeSlot16);
        ref Vector128<float> storeSlot17 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, 16 * 59));
        // The three results go to quadwords 59, 60 and 61 in the order vf04, vf03, vf02, that is
        // from Top, Top+1 and Top+2. The destinations' w lanes are kept.
        storeSlot17 = Sse41.IsSupported ? Sse41.Blend(storeSlot17, vf04, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vf04, storeSlot17);
        ref Vector128<float> storeSlot18 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, 16 * 60));
        storeSlot18 = Sse41.IsSupported ? Sse41.Blend(storeSlot18, vf03, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vf03, storeSlot18);
        ref Vector128<float> storeSlot19 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem1, 16 * 61));
        storeSlot19 = Sse41.IsSupported ? Sse41.Blend(storeSlot19, vf02, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vf02, storeSlot19);
        // Adds the fixed count of 50 for this block. No step above changes the counter.
        instructionsExecuted += 50;
        // ACC is written back with only its w lane changed.
        vu.ACC = acc;
        // Tpc receives the fixed value 0x298.
        vu.Tpc = 0x298;
        // The running total grows by this block's count.
        vu.TotalInstructionsExecuted += instructionsExecuted;
        // VF[0] is not written back because vf01 is never assigned. VF[1] to VF[13] receive the
        // locals, with vf02 to vf04 in scaled form, vf08.w holding the third sum and vf09.w
        // holding the last root.
        vu.VF[1] = vf02;
        vu.VF[2] = vf03;
        vu.VF[3] = vf04;
        vu.VF[4] = vf05;
        vu.VF[5] = vf06;
        vu.VF[6] = vf07;
        vu.VF[7] = vf08;
        vu.VF[8] = vf09;
        vu.VF[9] = vf10;
        vu.VF[10] = vf11;
        vu.VF[11] = vf12;
        vu.VF[12] = vf13;
        vu.VF[13] = vf14;
        // VI[1] ends up holding Top.
        vu.VI[1] = vi01;
    }
}
