/*
 * Runs one VU1 microprogram as straight C#, keeping the unit's float and integer registers in
 * locals and reaching Vu1State's data memory through a byte reference. A prologue writes a
 * three-qword header at the output address read from qword 72 and loads the constants the loop
 * needs. The loop then reads two input qwords per pass and writes six output qwords, using
 * PS2-style float add, multiply, min, max and ftoi. After the loop the output is kicked, the
 * address at qword 72 is advanced, and the next program counter is chosen. Locals are written back
 * to vu before every return, and an instruction budget can end the loop early.
 */
using System;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.GsRenderer.Vu1;

/// <summary>
/// AOT-compiled VU1 program recompilations.
/// </summary>
internal static partial class Vu1AotPrograms
{
    /// <summary>
    /// Recompiled VU1 program at 0x15E0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Ovl3_15E0(Vu1State vu)
    {
        // d is the start of DataMem. Every access below takes a qword index, masks it with 1023 so
        // it wraps into 0..1023, and shifts it left by 4 to get a byte offset.
        ref byte d = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        // ACC is only carried through and written back unchanged on each exit.
        var acc = vu.ACC;
        // delta counts emulated instructions and is added to TotalInstructionsExecuted on every
        // return.
        int delta = 0;
        // VF[0] is read into a local but is never written back on any exit.
        var vf0 = vu.VF[0];
        var vf1 = vu.VF[1];
        var vf2 = vu.VF[2];
        var vf3 = vu.VF[3];
        var vf4 = vu.VF[4];
        var vf5 = vu.VF[5];
        var vf6 = vu.VF[6];
        var vf7 = vu.VF[7];
        ushort vi1 = vu.VI[1];
        ushort vi2 = vu.VI[2];
        ushort vi3 = vu.VI[3];
        ushort vi4 = vu.VI[4];
        ushort vi5 = vu.VI[5];
        ushort vi6 = vu.VI[6];

        // vi5 holds Top, the input base. vi3 here, and vi4 later, both load the same 16-bit field
        // from the qword at vi5.
        vi5 = vu.Top;
        vi3 = vu.LoadInt16(vi5 & 1023, 8);
        vi4 = 6;
        // vi2 is the output address stored at qword 72. The header goes at vi2 through vi2+2, and
        // the same value is later passed to the kick.
        vi2 = vu.LoadInt16(72, 1);
        vf3 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref d, 0x10));
        // Doubling the field means a value of 5 becomes 10 before it is ORed with the value from
        // qword 0 and stored in the third header qword.
        vi3 += vi3;

        // Without SSE4.1, each Blend falls back to ConditionalSelect with all-ones lanes matching
        // the immediate bits (bit 0 is x through bit 3 is w). Here mask 3 loads x and y of vf1
        // from qword 0x25.
        vf1 = Sse41.IsSupported ? Sse41.Blend(vf1, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref d, 0x250)), 3) : Vector128.ConditionalSelect(Vector128.Create(0xFFFFFFFF, 0xFFFFFFFF, 0x0u, 0x0u).AsSingle(), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref d, 0x250)), vf1);
        // vf2.x and vf2.y come from two separate qwords, 0x22 and 0x23. These are the factors the
        // loop multiplies each coordinate pair by.
        vf2 = Sse41.IsSupported ? Sse41.Blend(vf2, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref d, 0x220)), 1) : Vector128.ConditionalSelect(Vector128.Create(0xFFFFFFFF, 0x0u, 0x0u, 0x0u).AsSingle(), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref d, 0x220)), vf2);
        vi6 = vu.LoadInt16(57, 4);
        vf2 = Sse41.IsSupported ? Sse41.Blend(vf2, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref d, 0x230)), 2) : Vector128.ConditionalSelect(Vector128.Create(0x0u, 0xFFFFFFFF, 0x0u, 0x0u).AsSingle(), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref d, 0x230)), vf2);
        // Mask 14 takes y, z and w from qword 0 and keeps vf4.x.
        vf4 = Sse41.IsSupported ? Sse41.Blend(vf4, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref d, 0x00)), 14) : Vector128.ConditionalSelect(Vector128.Create(0x0u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF).AsSingle(), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref d, 0x00)), vf4);

        // vi1 points two qwords past Top, at the first pair of input qwords the loop reads.
        vi1 = (ushort)(vi5 + (ushort)2);
        // vi4 is still 6 here, so this sets bits 1 and 2 of the value from qword 57 before it goes
        // into the second header qword. vi4 is reused as scratch just after.
        vi6 |= vi4;
        vi4 = vu.LoadInt16(0, 8);

        // The first header qword is vf3, copied whole from qword 1.
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref d, (vi2 & 1023) << 4)) = vf3;

        // The second header qword takes y, z and w from vf0 and keeps its own x. StoreInt16 then
        // writes vi6 into this same qword after the blend.
        ref var slot1 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref d, ((vi2 + 1) & 1023) << 4));
        slot1 = Sse41.IsSupported ? Sse41.Blend(slot1, vf0, 14) : Vector128.ConditionalSelect(Vector128.Create(0x0u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF).AsSingle(), vf0, slot1);
        vu.StoreInt16((vi2 + 1) & 1023, vi6, 8);

        // vi4 now holds the value from qword 0, so the third header field is that value ORed with
        // twice the loop-count field.
        vi3 = (ushort)(vi4 | vi3);

        ref var slot2 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref d, ((vi2 + 2) & 1023) << 4));
        slot2 = Sse41.IsSupported ? Sse41.Blend(slot2, vf4, 14) : Vector128.ConditionalSelect(Vector128.Create(0x0u, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF).AsSingle(), vf4, slot2);
        vu.StoreInt16((vi2 + 2) & 1023, vi3, 8);

        // vi3 becomes the output cursor, starting just past the three header qwords. The loop
        // advances it by one per stored qword, wrapping at 1024.
        vi3 = (ushort)(vi2 + (ushort)3);

        // vf3.zw comes from the qword at Top and is not changed inside the loop, so every stored
        // vf5 carries those z and w values.
        vf3 = Sse41.IsSupported ? Sse41.Blend(vf3, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref d, (vi5 & 1023) << 4)), 12) : Vector128.ConditionalSelect(Vector128.Create(0x0u, 0x0u, 0xFFFFFFFF, 0xFFFFFFFF).AsSingle(), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref d, (vi5 & 1023) << 4)), vf3);
        // vi4 is the loop counter. The loop is tested at the bottom, so a count of 0 still runs
        // one pass: vi4 becomes 0xFFFF, reads as -1, and the loop exits.
        vi4 = vu.LoadInt16(vi5 & 1023, 8);
        // vf4 is the qword after Top and is stored unchanged twice per pass.
        vf4 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref d, ((vi5 + 1) & 1023) << 4));

        // This is the prologue cost. Each pass adds 20, and the epilogue adds 7 plus either 3 or
        // 2.
        delta += 25;
        while (true)
        {
            // Each pass reads two consecutive input qwords, vf7 then vf5, advancing vi1 with a
            // wrap at 1024.
            var addr = vi1;
            vf7 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref d, ((addr) & 1023) << 4));
            vi1 = (ushort)(((addr) + 1) & 1023);

            addr = vi1;
            vf5 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref d, ((addr) & 1023) << 4));
            vi1 = (ushort)(((addr) + 1) & 1023);

            // VF07 * VF02 -> VF03.xy
            {
                // If any lane of the native product has an all-ones exponent (infinity or NaN),
                // the whole vector goes to Ps2Float.VecMul. Otherwise, lanes with a zero exponent
                // are cleared to a zero that keeps its sign bit. All four lanes are checked, even
                // though only x and y are kept.
                var mulA = vf7;
                var mulB = vf2;
                var mulVec = Vector128.AsUInt32(mulA * mulB);
                var mulExp = mulVec & Vector128.Create(0x7F800000u);
                Vector128<float> mulRes;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(mulExp, Vector128.Create(0x7F800000u))) != 0)
                    mulRes = Ps2Float.VecMul(vf7, vf2, 0xC);
                else
                    mulRes = Vector128.AsSingle(Vector128.AndNot(mulVec, Vector128.Equals(mulExp, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
                vf3 = Sse41.IsSupported ? Sse41.Blend(vf3, mulRes, 3) : Vector128.ConditionalSelect(Vector128.Create(0xFFFFFFFF, 0xFFFFFFFF, 0x0u, 0x0u).AsSingle(), mulRes, vf3);
            }

            // Rotating left into y and z gives vf7.y the old z and vf7.z the old w. The next
            // shuffle into vf3.xy therefore yields the original z and w.
            vf7 = Sse41.IsSupported ? Sse41.Blend(vf7, Vector128.Shuffle(vf7, Vector128.Create(1, 2, 3, 0)), 6) : Vector128.ConditionalSelect(Vector128.Create(0x0u, 0xFFFFFFFF, 0xFFFFFFFF, 0x0u).AsSingle(), Vector128.Shuffle(vf7, Vector128.Create(1, 2, 3, 0)), vf7);

            // vf6.xy takes the second input qword's x and y before the add below overwrites
            // vf5.xy.
            vf6 = Sse41.IsSupported ? Sse41.Blend(vf6, vf5, 3) : Vector128.ConditionalSelect(Vector128.Create(0xFFFFFFFF, 0xFFFFFFFF, 0x0u, 0x0u).AsSingle(), vf5, vf6);

            vu.I = BitConverter.UInt32BitsToSingle(0x457FFF00);

            // VF01 + VF03 -> VF05.xy
            {
                // The add uses the same all-ones exponent check and zero-exponent flush as the
                // multiply, falling back to Ps2Float.VecAdd.
                var addA = vf1;
                var addB = vf3;
                var addVec = Vector128.AsUInt32(addA + addB);
                var addExp = addVec & Vector128.Create(0x7F800000u);
                Vector128<float> addRes;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(addExp, Vector128.Create(0x7F800000u))) != 0)
                    addRes = Ps2Float.VecAdd(vf1, vf3, 0xC);
                else
                    addRes = Vector128.AsSingle(Vector128.AndNot(addVec, Vector128.Equals(addExp, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
                vf5 = Sse41.IsSupported ? Sse41.Blend(vf5, addRes, 3) : Vector128.ConditionalSelect(Vector128.Create(0xFFFFFFFF, 0xFFFFFFFF, 0x0u, 0x0u).AsSingle(), addRes, vf5);
            }

            // vf3.xy now gets the original z and w of the first input qword, which are then scaled
            // by vf2 and offset by vf1 like the first pair.
            vf3 = Sse41.IsSupported ? Sse41.Blend(vf3, Vector128.Shuffle(vf7, Vector128.Create(1, 2, 3, 0)), 3) : Vector128.ConditionalSelect(Vector128.Create(0xFFFFFFFF, 0xFFFFFFFF, 0x0u, 0x0u).AsSingle(), Vector128.Shuffle(vf7, Vector128.Create(1, 2, 3, 0)), vf3);

            // VF03 * VF02 -> VF03.xy
            {
                var mulA = vf3;
                var mulB = vf2;
                var mulVec = Vector128.AsUInt32(mulA * mulB);
                var mulExp = mulVec & Vector128.Create(0x7F800000u);
                Vector128<float> mulRes;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(mulExp, Vector128.Create(0x7F800000u))) != 0)
                    mulRes = Ps2Float.VecMul(vf3, vf2, 0xC);
                else
                    mulRes = Vector128.AsSingle(Vector128.AndNot(mulVec, Vector128.Equals(mulExp, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
                vf3 = Sse41.IsSupported ? Sse41.Blend(vf3, mulRes, 3) : Vector128.ConditionalSelect(Vector128.Create(0xFFFFFFFF, 0xFFFFFFFF, 0x0u, 0x0u).AsSingle(), mulRes, vf3);
            }

            // max(VF05, VF00) -> VF05.xy
            {
                // When vf0 is all zero bits, negative lanes with a nonzero exponent become +0, and
                // other lanes, including negative denormals, are kept. When every vf0 lane is a
                // positive normal (bits at least 0x800000 as a signed int), an integer compare
                // orders the floats correctly, because any negative A is a negative int. All other
                // cases go to Ps2Vu0.VecMax.
                var maxA = vf5;
                var maxB = vf0;
                Vector128<float> maxRes;
                if (Vector128.EqualsAll(Vector128.AsUInt32(maxB), Vector128<uint>.Zero))
                {
                    var negNormal = Vector128.LessThan(Vector128.AsInt32(maxA), Vector128<int>.Zero) & Vector128.GreaterThanOrEqual(Vector128.AsInt32(maxA) & Vector128.Create(0x7FFFFFFF), Vector128.Create(0x800000));
                    maxRes = Vector128.AsSingle(Vector128.AndNot(Vector128.AsUInt32(maxA), Vector128.AsUInt32(negNormal)));
                }
                else if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(Vector128.AsInt32(maxB), Vector128.Create(0x800000))) == 0xf)
                    maxRes = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.LessThan(Vector128.AsInt32(maxA), Vector128.AsInt32(maxB))), maxB, maxA);
                else
                    maxRes = Ps2Vu0.VecMax(maxA, maxB);
                vf5 = Sse41.IsSupported ? Sse41.Blend(vf5, maxRes, 3) : Vector128.ConditionalSelect(Vector128.Create(0xFFFFFFFF, 0xFFFFFFFF, 0x0u, 0x0u).AsSingle(), maxRes, vf5);
            }

            // Mask 12 with a one-lane left rotation puts vf0.w into vf6.z and vf0.x into vf6.w.
            vf6 = Sse41.IsSupported ? Sse41.Blend(vf6, Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), 12) : Vector128.ConditionalSelect(Vector128.Create(0x0u, 0x0u, 0xFFFFFFFF, 0xFFFFFFFF).AsSingle(), Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), vf6);

            // VF01 + VF03 -> VF03.xy
            {
                var addA = vf1;
                var addB = vf3;
                var addVec = Vector128.AsUInt32(addA + addB);
                var addExp = addVec & Vector128.Create(0x7F800000u);
                Vector128<float> addRes;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(addExp, Vector128.Create(0x7F800000u))) != 0)
                    addRes = Ps2Float.VecAdd(vf1, vf3, 0xC);
                else
                    addRes = Vector128.AsSingle(Vector128.AndNot(addVec, Vector128.Equals(addExp, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
                vf3 = Sse41.IsSupported ? Sse41.Blend(vf3, addRes, 3) : Vector128.ConditionalSelect(Vector128.Create(0xFFFFFFFF, 0xFFFFFFFF, 0x0u, 0x0u).AsSingle(), addRes, vf3);
            }

            // min(VF05, I) -> VF05.xy
            {
                var minA = vf5;
                var minB = Vector128.Create(vu.I);
                Vector128<float> minRes;
                if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(Vector128.AsInt32(minB), Vector128.Create(0x800000))) == 0xf)
                    minRes = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.GreaterThan(Vector128.AsInt32(minA), Vector128.AsInt32(minB))), minB, minA);
                else if (Vector128.EqualsAll(Vector128.AsUInt32(minB), Vector128<uint>.Zero))
                {
                    var normal = Vector128.GreaterThanOrEqual(Vector128.AsInt32(minA), Vector128.Create(0x800000));
                    minRes = Vector128.AsSingle(Vector128.AndNot(Vector128.AsUInt32(minA), Vector128.AsUInt32(normal)));
                }
                else
                    minRes = Ps2Vu0.VecMin(minA, minB);
                vf5 = Sse41.IsSupported ? Sse41.Blend(vf5, minRes, 3) : Vector128.ConditionalSelect(Vector128.Create(0xFFFFFFFF, 0xFFFFFFFF, 0x0u, 0x0u).AsSingle(), minRes, vf5);
            }

            // Each pass stores vf6, vf4, vf5, vf6, vf4, vf5 in that order. N passes therefore
            // write 6N qwords after the header.
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref d, (vi3 & 1023) << 4)) = vf6;
            vi3 = (ushort)(((vi3) + 1) & 1023);

            // max(VF03, VF00) -> VF03.xy
            {
                var maxA = vf3;
                var maxB = vf0;
                Vector128<float> maxRes;
                if (Vector128.EqualsAll(Vector128.AsUInt32(maxB), Vector128<uint>.Zero))
                {
                    var negNormal = Vector128.LessThan(Vector128.AsInt32(maxA), Vector128<int>.Zero) & Vector128.GreaterThanOrEqual(Vector128.AsInt32(maxA) & Vector128.Create(0x7FFFFFFF), Vector128.Create(0x800000));
                    maxRes = Vector128.AsSingle(Vector128.AndNot(Vector128.AsUInt32(maxA), Vector128.AsUInt32(negNormal)));
                }
                else if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(Vector128.AsInt32(maxB), Vector128.Create(0x800000))) == 0xf)
                    maxRes = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.LessThan(Vector128.AsInt32(maxA), Vector128.AsInt32(maxB))), maxB, maxA);
                else
                    maxRes = Ps2Vu0.VecMax(maxA, maxB);
                vf3 = Sse41.IsSupported ? Sse41.Blend(vf3, maxRes, 3) : Vector128.ConditionalSelect(Vector128.Create(0xFFFFFFFF, 0xFFFFFFFF, 0x0u, 0x0u).AsSingle(), maxRes, vf3);
            }

            // vf6.y and vf6.z take vf5.z and vf5.w, which are the second input qword's z and w.
            // They are held here for the second vf6 store.
            vf6 = Sse41.IsSupported ? Sse41.Blend(vf6, Vector128.Shuffle(vf5, Vector128.Create(1, 2, 3, 0)), 6) : Vector128.ConditionalSelect(Vector128.Create(0x0u, 0xFFFFFFFF, 0xFFFFFFFF, 0x0u).AsSingle(), Vector128.Shuffle(vf5, Vector128.Create(1, 2, 3, 0)), vf6);

            // vf5.zw is replaced by vf3.zw, the values from the qword at Top.
            vf5 = Sse41.IsSupported ? Sse41.Blend(vf5, vf3, 12) : Vector128.ConditionalSelect(Vector128.Create(0x0u, 0x0u, 0xFFFFFFFF, 0xFFFFFFFF).AsSingle(), vf3, vf5);

            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref d, (vi3 & 1023) << 4)) = vf4;
            vi3 = (ushort)(((vi3) + 1) & 1023);

            // Only x and y of the converted result are kept. z and w remain the float bits from
            // the Top qword.
            var ftoiRes = Vu1State.ExecFtoi(vf5, 4, 0xC);
            vf5 = Sse41.IsSupported ? Sse41.Blend(vf5, ftoiRes, 3) : Vector128.ConditionalSelect(Vector128.Create(0xFFFFFFFF, 0xFFFFFFFF, 0x0u, 0x0u).AsSingle(), ftoiRes, vf5);

            vu.I = BitConverter.UInt32BitsToSingle(0x457FFF00);

            // min(VF03, I) -> VF03.xy
            {
                var minA = vf3;
                var minB = Vector128.Create(vu.I);
                Vector128<float> minRes;
                if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(Vector128.AsInt32(minB), Vector128.Create(0x800000))) == 0xf)
                    minRes = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.GreaterThan(Vector128.AsInt32(minA), Vector128.AsInt32(minB))), minB, minA);
                else if (Vector128.EqualsAll(Vector128.AsUInt32(minB), Vector128<uint>.Zero))
                {
                    var normal = Vector128.GreaterThanOrEqual(Vector128.AsInt32(minA), Vector128.Create(0x800000));
                    minRes = Vector128.AsSingle(Vector128.AndNot(Vector128.AsUInt32(minA), Vector128.AsUInt32(normal)));
                }
                else
                    minRes = Ps2Vu0.VecMin(minA, minB);
                vf3 = Sse41.IsSupported ? Sse41.Blend(vf3, minRes, 3) : Vector128.ConditionalSelect(Vector128.Create(0xFFFFFFFF, 0xFFFFFFFF, 0x0u, 0x0u).AsSingle(), minRes, vf3);
            }

            // vf6 is shifted left so that x and y become the second input qword's z and w saved
            // above. z and w are then refilled from vf0 as before.
            vf6 = Sse41.IsSupported ? Sse41.Blend(vf6, Vector128.Shuffle(vf6, Vector128.Create(1, 2, 3, 0)), 3) : Vector128.ConditionalSelect(Vector128.Create(0xFFFFFFFF, 0xFFFFFFFF, 0x0u, 0x0u).AsSingle(), Vector128.Shuffle(vf6, Vector128.Create(1, 2, 3, 0)), vf6);
            vf6 = Sse41.IsSupported ? Sse41.Blend(vf6, Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), 12) : Vector128.ConditionalSelect(Vector128.Create(0x0u, 0x0u, 0xFFFFFFFF, 0xFFFFFFFF).AsSingle(), Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), vf6);

            // vf3 is captured so the second output vf5 can take its z and w after the first vf5
            // has been stored.
            var vf3Saved = vf3;
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref d, (vi3 & 1023) << 4)) = vf5;
            vi3 = (ushort)(((vi3) + 1) & 1023);
            vf5 = Sse41.IsSupported ? Sse41.Blend(vf5, vf3Saved, 12) : Vector128.ConditionalSelect(Vector128.Create(0x0u, 0x0u, 0xFFFFFFFF, 0xFFFFFFFF).AsSingle(), vf3Saved, vf5);

            var ftoiRes2 = Vu1State.ExecFtoi(vf3, 4, 0xC);
            vf5 = Sse41.IsSupported ? Sse41.Blend(vf5, ftoiRes2, 3) : Vector128.ConditionalSelect(Vector128.Create(0xFFFFFFFF, 0xFFFFFFFF, 0x0u, 0x0u).AsSingle(), ftoiRes2, vf5);

            // The counter is decremented before the last stores, and the continue test is taken
            // from it before the final store.
            vi4--;

            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref d, (vi3 & 1023) << 4)) = vf6;
            vi3 = (ushort)(((vi3) + 1) & 1023);

            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref d, (vi3 & 1023) << 4)) = vf4;
            vi3 = (ushort)(((vi3) + 1) & 1023);

            // This is a signed test, so the loop continues only while the 16-bit counter is
            // between 1 and 32767.
            bool loopAgain = (short)vi4 > 0;

            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref d, (vi3 & 1023) << 4)) = vf5;
            vi3 = (ushort)(((vi3) + 1) & 1023);

            delta += 20;
            // If more passes remain but delta has reached 65536, the method spills the registers
            // and returns without setting Tpc or kicking. The loop state stays in VI1 (input
            // pointer), VI3 (output cursor) and VI4 (counter).
            if (loopAgain)
            {
                if (delta < 65536)
                    continue;

                vu.ACC = acc;
                vu.TotalInstructionsExecuted += delta;
                vu.VF[1] = vf1;
                vu.VF[2] = vf2;
                vu.VF[3] = vf3;
                vu.VF[4] = vf4;
                vu.VF[5] = vf5;
                vu.VF[6] = vf6;
                vu.VF[7] = vf7;
                vu.VI[1] = vi1;
                vu.VI[2] = vi2;
                vu.VI[3] = vi3;
                vu.VI[4] = vi4;
                vu.VI[5] = vi5;
                vu.VI[6] = vi6;
                return;
            }
            // The loop is finished, so control falls through to the kick.
            break;
        }

        // vi1 rereads the output address at qword 72 so it can be advanced after the kick.
        vi1 = vu.LoadInt16(72, 1);

        // XGKICK VI02
        if (vu.XgKickUsesOnlyPacketData)
        {
            // When the kick needs only packet data, it takes the address in vi2 directly and the
            // locals are not spilled.
            vu.ExecXgKickAddress(vi2);
        }
        else
        {
            // Otherwise ExecXgKick(2) works on the register file, so every local is written to vu
            // first. Afterwards all of them, vf0 included, are reloaded to pick up any change the
            // kick made.
            vu.VF[1] = vf1;
            vu.VF[2] = vf2;
            vu.VF[3] = vf3;
            vu.VF[4] = vf4;
            vu.VF[5] = vf5;
            vu.VF[6] = vf6;
            vu.VF[7] = vf7;
            vu.VI[1] = vi1;
            vu.VI[2] = vi2;
            vu.VI[3] = vi3;
            vu.VI[4] = vi4;
            vu.VI[5] = vi5;
            vu.VI[6] = vi6;
            vu.ExecXgKick(2);
            vf0 = vu.VF[0];
            vf1 = vu.VF[1];
            vf2 = vu.VF[2];
            vf3 = vu.VF[3];
            vf4 = vu.VF[4];
            vf5 = vu.VF[5];
            vf6 = vu.VF[6];
            vf7 = vu.VF[7];
            vi1 = vu.VI[1];
            vi2 = vu.VI[2];
            vi3 = vu.VI[3];
            vi4 = vu.VI[4];
            vi5 = vu.VI[5];
            vi6 = vu.VI[6];
        }

        // The output address advances by 159 qwords, is stored back at qword 72, and is replaced
        // when it reaches 0x3A3. Starting from 0x265, the stored values run 0x265, then 0x304,
        // then 0x3A3, which becomes 0x265 again, so three addresses are used in turn.
        vi2 = 0x3A3;
        vi1 += 159;
        vu.StoreInt16(72, vi1, 1);
        bool notEqual = vi1 != vi2;
        delta += 7;

        // In the wrap case, execution resumes at 0x1798 with vi2 left holding 0x3A3.
        if (!notEqual)
        {
            vi1 = 0x265;
            vu.StoreInt16(72, vi1, 1);
            delta += 3;

            vu.ACC = acc;
            vu.Tpc = 0x1798;
            vu.TotalInstructionsExecuted += delta;
            vu.VF[1] = vf1;
            vu.VF[2] = vf2;
            vu.VF[3] = vf3;
            vu.VF[4] = vf4;
            vu.VF[5] = vf5;
            vu.VF[6] = vf6;
            vu.VF[7] = vf7;
            vu.VI[1] = vi1;
            vu.VI[2] = vi2;
            vu.VI[3] = vi3;
            vu.VI[4] = vi4;
            vu.VI[5] = vi5;
            vu.VI[6] = vi6;
            return;
        }

        // In the non-wrap case, execution resumes at 0x17A8 with the advanced address already
        // stored.
        delta += 2;
        vu.ACC = acc;
        vu.Tpc = 0x17A8;
        vu.TotalInstructionsExecuted += delta;
        vu.VF[1] = vf1;
        vu.VF[2] = vf2;
        vu.VF[3] = vf3;
        vu.VF[4] = vf4;
        vu.VF[5] = vf5;
        vu.VF[6] = vf6;
        vu.VF[7] = vf7;
        vu.VI[1] = vi1;
        vu.VI[2] = vi2;
        vu.VI[3] = vi3;
        vu.VI[4] = vi4;
        vu.VI[5] = vi5;
        vu.VI[6] = vi6;
    }
}
