/*
 * Runs one fixed VU1 routine against a Vu1State. It copies the VF and VI registers it uses into
 * locals, works on DataMem through 16-byte quadword references, and writes the cached registers
 * back to vu at every return. Float steps use host SIMD with a fast path that flushes denormal
 * results to signed zero; when any lane has an all-ones exponent, the whole vector goes to
 * Ps2Float, and max/min bounds that fit no fast pattern go to Ps2Vu0. A main loop transforms
 * records laid out from vu.Top into an output area based at quadword 72; flag bits at quadword 57
 * then choose a second transform or a strided copy, calls to Sub_Base1_0898, packet kicks and a
 * buffer copy. Once executed reaches FlushThreshold at a loop back-edge or after a callee, the
 * method saves state and returns early; only the final exit sets vu.Tpc.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.GsRenderer.Vu1;

internal static partial class Vu1AotPrograms
{
    /// <summary>
    /// Takes all input from vu.DataMem, vu.Top, vu.VF and vu.VI and puts all results back into
    /// them, plus vu.ACC, vu.Q, vu.I and the flag and instruction totals. NoInlining keeps this
    /// large body from being inlined into its caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Ovl4_2E20(Vu1State vu)
    {
        // mem refers to element 0 of DataMem, and every access below is Unsafe.Add(mem,
        // byteOffset) with no array bounds check. Fixed offsets are a quadword index times 16; for
        // example, 1072 is quadword 67. Dynamic offsets are (index & 1023) << 4, which wraps the
        // index to 0..1023 and keeps the byte offset at or below 16368.
        ref byte mem = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        // acc mirrors vu.ACC. It is stored back at every return and passed by ref to
        // Sub_Base1_0898, so the callee continues from the same accumulator.
        Vector128<float> acc = vu.ACC;
        // executed counts the routine's instructions, including those the callee adds through its
        // ref parameter. It is added to vu.TotalInstructionsExecuted only when the method returns.
        int executed = 0;
        // A loop tests this threshold only when it is about to repeat, and after each callee
        // returns. At 65536 or more, the method saves everything and returns, and the rest of the
        // routine does not run in this call.
        const int FlushThreshold = 65536;
        // The IEEE 754 single-precision exponent field, 0x7F800000. An exponent equal to it means
        // infinity or NaN, which sends the step to a Ps2Float helper. An exponent of zero means
        // zero or a denormal.
        Vector128<uint> exponentMask = Vector128.Create(2139095040u);
        // Every bit except the sign. AndNot(bits, (exponent == 0) & magnitudeMask) clears the
        // magnitude only in lanes whose exponent is zero. For example, bits 0x80000001 become
        // 0x80000000 (-0), while normal lanes pass unchanged.
        Vector128<uint> magnitudeMask = Vector128.Create(2147483647u);
        // Scratch values shared by every arithmetic step. Each step overwrites them, and result is
        // used right after the step that sets it.
        Vector128<uint> bits, exponent, productBits, productExponent;
        Vector128<float> product, result, lhs, rhs;
        Vector128<int> clampMask;
        // Cached VF registers. vf0 is only read here; it is never written back to vu.VF[0], though
        // it is reread after each call.
        Vector128<float> vf0 = vu.VF[0];
        Vector128<float> vf1 = vu.VF[1];
        Vector128<float> vf2 = vu.VF[2];
        Vector128<float> vf3 = vu.VF[3];
        Vector128<float> vf4 = vu.VF[4];
        Vector128<float> vf5 = vu.VF[5];
        Vector128<float> vf6 = vu.VF[6];
        Vector128<float> vf7 = vu.VF[7];
        Vector128<float> vf8 = vu.VF[8];
        Vector128<float> vf9 = vu.VF[9];
        Vector128<float> vf10 = vu.VF[10];
        Vector128<float> vf11 = vu.VF[11];
        Vector128<float> vf12 = vu.VF[12];
        Vector128<float> vf13 = vu.VF[13];
        Vector128<float> vf14 = vu.VF[14];
        Vector128<float> vf15 = vu.VF[15];
        Vector128<float> vf16 = vu.VF[16];
        Vector128<float> vf17 = vu.VF[17];
        // Cached VI registers. They are ushort, so additions wrap at 16 bits. VI 8 and 9 are never
        // read or written in this method.
        ushort vi1 = vu.VI[1];
        ushort vi2 = vu.VI[2];
        ushort vi3 = vu.VI[3];
        ushort vi4 = vu.VI[4];
        ushort vi5 = vu.VI[5];
        ushort vi6 = vu.VI[6];
        ushort vi7 = vu.VI[7];
        ushort vi10 = vu.VI[10];
        ushort vi11 = vu.VI[11];
        ushort vi12 = vu.VI[12];
        ushort vi13 = vu.VI[13];
        ushort vi14 = vu.VI[14];
        ushort vi15 = vu.VI[15];
        // vi2 takes vu.Top, replacing the VI[2] value read just above. It keeps that value until
        // the extra-packet path reuses vi2 near the end.
        vi2 = vu.Top;
        // vi1 is the record count stored at quadword Top. The loop tests it as a signed short, so
        // a count of 32768 or more reads as negative.
        vi1 = (ushort)(short)vu.LoadInt16(vi2 & 1023, 8);
        // vi3 starts at the output base from quadword 72, and each pass adds 3 before its first
        // write. With a base of 100, the first record writes quadwords 103, 104 and 105.
        vi3 = (ushort)(short)vu.LoadInt16(72, 1);
        // vi4 walks the input records, which are five quadwords each. It starts one quadword past
        // the count at Top.
        vi4 = vi2; vi4 += 1;
        // vi14 is the record stride of 5. The copy loop and the second transform also step by it,
        // and only the reloads after calls assign it again.
        vi14 = 5;
        // vf1..vf4 take all four lanes of quadwords 67..70. These are the rows of the second
        // transform inside the loop.
        vf1 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 1072));
        vf2 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 1088));
        vf3 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 1104));
        vf4 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 1120));
        // This Blend/ConditionalSelect pair recurs throughout. Mask 0b111, or Create(-1,-1,-1,0),
        // replaces lanes 0..2 and keeps lane 3, and both arms give the same result. Here vf5..vf8
        // take lanes 0..2 of quadwords 6..9, the first transform's matrix.
        if (Sse41.IsSupported) {
            vf5 = Sse41.Blend(vf5, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 96)), (byte)(0b111u));
        } else {
            vf5 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 96)), vf5);
        }
        if (Sse41.IsSupported) {
            vf6 = Sse41.Blend(vf6, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 112)), (byte)(0b111u));
        } else {
            vf6 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 112)), vf6);
        }
        if (Sse41.IsSupported) {
            vf7 = Sse41.Blend(vf7, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 128)), (byte)(0b111u));
        } else {
            vf7 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 128)), vf7);
        }
        if (Sse41.IsSupported) {
            vf8 = Sse41.Blend(vf8, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 144)), (byte)(0b111u));
        } else {
            vf8 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 144)), vf8);
        }
        if (Sse41.IsSupported) {
            // vf9..vf11 take lanes 0..2 of quadwords 59..61. They transform the second quadword of
            // each record.
            vf9 = Sse41.Blend(vf9, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 944)), (byte)(0b111u));
        } else {
            vf9 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 944)), vf9);
        }
        if (Sse41.IsSupported) {
            vf10 = Sse41.Blend(vf10, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 960)), (byte)(0b111u));
        } else {
            vf10 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 960)), vf10);
        }
        if (Sse41.IsSupported) {
            vf11 = Sse41.Blend(vf11, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 976)), (byte)(0b111u));
        } else {
            vf11 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 976)), vf11);
        }
        // vf14 is quadword 5, converted below by ExecFtoi(…, 0). The loop stores it unchanged into
        // every record's output.
        vf14 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 80));
        // vf12 and vf13 take lanes 0..2 of quadwords 2 and 3. They are the lower (MAX) and upper
        // (MIN) bounds applied to the projected vector in each pass.
        if (Sse41.IsSupported) {
            vf12 = Sse41.Blend(vf12, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 32)), (byte)(0b111u));
        } else {
            vf12 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 32)), vf12);
        }
        if (Sse41.IsSupported) {
            vf13 = Sse41.Blend(vf13, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 48)), (byte)(0b111u));
        } else {
            vf13 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 48)), vf13);
        }
        // vi5 and vi6 start at zero, so the first records' flag words carry only flags produced in
        // this call.
        vi5 = 0;
        vf14 = Vu1State.ExecFtoi(vf14, 0);
        vi6 = 0;
        // Counts the setup instructions above.
        executed += 14 + 7;
        // One input record per pass, with vi4 at its first quadword b. The pass reads b, b+1 and
        // b+2; writes the first transform's xyz back into b and the third transform's into b+1;
        // and writes output quadwords vi3, vi3+1 and vi3+2. The test is at the bottom, so one pass
        // runs even for a count of zero or less.
        while (true) {
            if (Sse41.IsSupported) {
                // vf15 xyz take quadword b; lane 3 is not changed.
                vf15 = Sse41.Blend(vf15, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi4 & 1023) << 4)), (byte)(0b111u));
            } else {
                vf15 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi4 & 1023) << 4)), vf15);
            }
            // Fast path for a multiply. The host multiplies first; if any lane's exponent is all
            // ones, including a product that overflowed on the host, Ps2Float.VecMul recomputes
            // the whole vector. Otherwise denormal lanes are flushed; for example, 1e-30 * 1e-10
            // gives +0. Every multiply below has this shape.
            bits = Vector128.AsUInt32(vf5 * Vector128.Shuffle(vf15, Vector128.Create(0)));
            exponent = bits & exponentMask;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask)) != 0u) {
                result = Ps2Float.VecMul(vf5, Vector128.Shuffle(vf15, Vector128.Create(0)), 14u);
            } else {
                result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
            }
            // Only lanes 0..2 of ACC change here; lane 3 keeps what ACC already held.
            if (Sse41.IsSupported) {
                acc = Sse41.Blend(acc, result, (byte)(0b111u));
            } else {
                acc = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), result, acc);
            }
            // vi4 moves to the next record at this point. The addresses b+1, b+2 and b below are
            // therefore written as vi4-4, vi4-3 and vi4-5.
            vi4 += 5;
            // Fast path for multiply-add. The product is flushed on its own, then added to acc,
            // and the sum is flushed. VecMadd takes over when the product or the sum has an
            // all-ones exponent in any lane. Together these steps give acc.xyz = vf5*in.x +
            // vf6*in.y + vf7*in.z.
            productBits = Vector128.AsUInt32(vf6 * Vector128.Shuffle(vf15, Vector128.Create(1)));
            productExponent = productBits & exponentMask;
            product = Vector128.AsSingle(Vector128.AndNot(productBits, Vector128.Equals(productExponent, Vector128<uint>.Zero) & magnitudeMask));
            bits = Vector128.AsUInt32(acc + product);
            exponent = bits & exponentMask;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask) | Vector128.Equals(productExponent, exponentMask)) != 0u) {
                result = Ps2Float.VecMadd(acc, vf6, Vector128.Shuffle(vf15, Vector128.Create(1)), 14u);
            } else {
                result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
            }
            if (Sse41.IsSupported) {
                acc = Sse41.Blend(acc, result, (byte)(0b111u));
            } else {
                acc = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), result, acc);
            }
            // vi3 advances to this record's three output quadwords before any of them is written.
            vi3 += 3;
            productBits = Vector128.AsUInt32(vf7 * Vector128.Shuffle(vf15, Vector128.Create(2)));
            productExponent = productBits & exponentMask;
            product = Vector128.AsSingle(Vector128.AndNot(productBits, Vector128.Equals(productExponent, Vector128<uint>.Zero) & magnitudeMask));
            bits = Vector128.AsUInt32(acc + product);
            exponent = bits & exponentMask;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask) | Vector128.Equals(productExponent, exponentMask)) != 0u) {
                result = Ps2Float.VecMadd(acc, vf7, Vector128.Shuffle(vf15, Vector128.Create(2)), 14u);
            } else {
                result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
            }
            if (Sse41.IsSupported) {
                acc = Sse41.Blend(acc, result, (byte)(0b111u));
            } else {
                acc = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), result, acc);
            }
            if (Sse41.IsSupported) {
                // vf15 xyz now take quadword b+1, after the first transform has finished reading
                // b's lanes.
                vf15 = Sse41.Blend(vf15, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi4 - 4 & 1023) << 4)), (byte)(0b111u));
            } else {
                vf15 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi4 - 4 & 1023) << 4)), vf15);
            }
            // The last term weights vf8 by vf0's lane 3 and goes to vf16 xyz instead of acc. The
            // result is vf16 = vf5*x + vf6*y + vf7*z + vf8*vf0.w.
            productBits = Vector128.AsUInt32(vf8 * Vector128.Shuffle(vf0, Vector128.Create(3)));
            productExponent = productBits & exponentMask;
            product = Vector128.AsSingle(Vector128.AndNot(productBits, Vector128.Equals(productExponent, Vector128<uint>.Zero) & magnitudeMask));
            bits = Vector128.AsUInt32(acc + product);
            exponent = bits & exponentMask;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask) | Vector128.Equals(productExponent, exponentMask)) != 0u) {
                result = Ps2Float.VecMadd(acc, vf8, Vector128.Shuffle(vf0, Vector128.Create(3)), 14u);
            } else {
                result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
            }
            if (Sse41.IsSupported) {
                vf16 = Sse41.Blend(vf16, result, (byte)(0b111u));
            } else {
                vf16 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), result, vf16);
            }
            // ExecItof(…, 0) converts b+1's xyz. Lane 3 of vf15 is not touched.
            result = Vu1State.ExecItof(vf15, 0);
            if (Sse41.IsSupported) {
                vf15 = Sse41.Blend(vf15, result, (byte)(0b111u));
            } else {
                vf15 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), result, vf15);
            }
            // The second transform uses no mask, so all four lanes change: acc = vf1*v.x + vf2*v.y
            // + vf3*v.z + vf4*vf0.w, where v is vf16. Plain acc = result replaces every ACC lane,
            // unlike the masked steps above.
            bits = Vector128.AsUInt32(vf1 * Vector128.Shuffle(vf16, Vector128.Create(0)));
            exponent = bits & exponentMask;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask)) != 0u) {
                result = Ps2Float.VecMul(vf1, Vector128.Shuffle(vf16, Vector128.Create(0)));
            } else {
                result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
            }
            acc = result;
            productBits = Vector128.AsUInt32(vf2 * Vector128.Shuffle(vf16, Vector128.Create(1)));
            productExponent = productBits & exponentMask;
            product = Vector128.AsSingle(Vector128.AndNot(productBits, Vector128.Equals(productExponent, Vector128<uint>.Zero) & magnitudeMask));
            bits = Vector128.AsUInt32(acc + product);
            exponent = bits & exponentMask;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask) | Vector128.Equals(productExponent, exponentMask)) != 0u) {
                result = Ps2Float.VecMadd(acc, vf2, Vector128.Shuffle(vf16, Vector128.Create(1)));
            } else {
                result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
            }
            acc = result;
            productBits = Vector128.AsUInt32(vf3 * Vector128.Shuffle(vf16, Vector128.Create(2)));
            productExponent = productBits & exponentMask;
            product = Vector128.AsSingle(Vector128.AndNot(productBits, Vector128.Equals(productExponent, Vector128<uint>.Zero) & magnitudeMask));
            bits = Vector128.AsUInt32(acc + product);
            exponent = bits & exponentMask;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask) | Vector128.Equals(productExponent, exponentMask)) != 0u) {
                result = Ps2Float.VecMadd(acc, vf3, Vector128.Shuffle(vf16, Vector128.Create(2)));
            } else {
                result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
            }
            acc = result;
            productBits = Vector128.AsUInt32(vf4 * Vector128.Shuffle(vf0, Vector128.Create(3)));
            productExponent = productBits & exponentMask;
            product = Vector128.AsSingle(Vector128.AndNot(productBits, Vector128.Equals(productExponent, Vector128<uint>.Zero) & magnitudeMask));
            bits = Vector128.AsUInt32(acc + product);
            exponent = bits & exponentMask;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask) | Vector128.Equals(productExponent, exponentMask)) != 0u) {
                result = Ps2Float.VecMadd(acc, vf4, Vector128.Shuffle(vf0, Vector128.Create(3)));
            } else {
                result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
            }
            // slot refers to quadword b. The first transform's xyz overwrite b's xyz in place, and
            // b's lane 3 stays.
            ref Vector128<float> slot = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi4 - 5 & 1023) << 4));
            if (Sse41.IsSupported) {
                slot = Sse41.Blend(slot, vf16, (byte)(0b111u));
            } else {
                slot = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vf16, slot);
            }
            // vf16 takes the full second-transform result, and Q = vf0.w / vf16.w through
            // Ps2Float.Div. Both multiplies by Q below read vu.Q, so this division must come
            // first.
            vf16 = result;
            vu.Q = Ps2Float.Div(vf0.GetElement(3), vf16.GetElement(3));
            if (Sse41.IsSupported) {
                // Lane 3 of vf16 takes vf0's lane 3, so after the multiply by Q that lane holds
                // vf0.w * Q.
                vf16 = Sse41.Blend(vf16, vf0, (byte)(0b1000u));
            } else {
                vf16 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), vf0, vf16);
            }
            // vi7 takes the halfword LoadInt16 returns for quadword b with component argument 1.
            // It is ORed into this record's flag word just below.
            vi7 = vu.LoadInt16(vi4 - 5 & 1023, 1);
            // Third transform: acc.xyz = vf9*v.x + vf10*v.y + vf11*v.z, where v is the converted
            // b+1 in vf15. The final step writes to vf17.
            bits = Vector128.AsUInt32(vf9 * Vector128.Shuffle(vf15, Vector128.Create(0)));
            exponent = bits & exponentMask;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask)) != 0u) {
                result = Ps2Float.VecMul(vf9, Vector128.Shuffle(vf15, Vector128.Create(0)), 14u);
            } else {
                result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
            }
            if (Sse41.IsSupported) {
                acc = Sse41.Blend(acc, result, (byte)(0b111u));
            } else {
                acc = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), result, acc);
            }
            vi5 |= vi7;
            // vf16 is scaled by Q. UpdateMacAndStatusFlags then records flags from this product
            // for all four lanes (mask 15), and the MacFlags read further down depends on this
            // call.
            bits = Vector128.AsUInt32(vf16 * Vector128.Create(vu.Q));
            exponent = bits & exponentMask;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask)) != 0u) {
                result = Ps2Float.VecMul(vf16, Vector128.Create(vu.Q));
            } else {
                result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
            }
            vu.UpdateMacAndStatusFlags(result, 15u);
            vf16 = result;
            // vi7 keeps the previous pass's vi6 before vi6 is replaced. Combined with the OR at
            // the end of the pass, this carries each record's flags into the flag words of the
            // next two records.
            vi7 = vi6;
            productBits = Vector128.AsUInt32(vf10 * Vector128.Shuffle(vf15, Vector128.Create(1)));
            productExponent = productBits & exponentMask;
            product = Vector128.AsSingle(Vector128.AndNot(productBits, Vector128.Equals(productExponent, Vector128<uint>.Zero) & magnitudeMask));
            bits = Vector128.AsUInt32(acc + product);
            exponent = bits & exponentMask;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask) | Vector128.Equals(productExponent, exponentMask)) != 0u) {
                result = Ps2Float.VecMadd(acc, vf10, Vector128.Shuffle(vf15, Vector128.Create(1)), 14u);
            } else {
                result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
            }
            if (Sse41.IsSupported) {
                acc = Sse41.Blend(acc, result, (byte)(0b111u));
            } else {
                acc = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), result, acc);
            }
            if (Sse41.IsSupported) {
                // Only lanes 0 and 1 of vf15 take quadword b+2. Lane 2 still holds the converted z
                // of b+1, which the next multiply-add reads.
                vf15 = Sse41.Blend(vf15, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi4 - 3 & 1023) << 4)), (byte)(0b0011u));
            } else {
                vf15 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi4 - 3 & 1023) << 4)), vf15);
            }
            productBits = Vector128.AsUInt32(vf11 * Vector128.Shuffle(vf15, Vector128.Create(2)));
            productExponent = productBits & exponentMask;
            product = Vector128.AsSingle(Vector128.AndNot(productBits, Vector128.Equals(productExponent, Vector128<uint>.Zero) & magnitudeMask));
            bits = Vector128.AsUInt32(acc + product);
            exponent = bits & exponentMask;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask) | Vector128.Equals(productExponent, exponentMask)) != 0u) {
                result = Ps2Float.VecMadd(acc, vf11, Vector128.Shuffle(vf15, Vector128.Create(2)), 14u);
            } else {
                result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
            }
            if (Sse41.IsSupported) {
                vf17 = Sse41.Blend(vf17, result, (byte)(0b111u));
            } else {
                vf17 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), result, vf17);
            }
            if (Sse41.IsSupported) {
                // Lanes 2 and 3 of vf15 take vf0's lanes 3 and 0. The shuffle (1,2,3,0) moves lane
                // 3 to position 2 and lane 0 to position 3.
                vf15 = Sse41.Blend(vf15, Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), (byte)(0b1100u));
            } else {
                vf15 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, -1, -1)), Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), vf15);
            }
            // vi6 is first the mask 17. After the clamp it is ANDed with MacFlags, which still
            // hold the flags from the Q multiply.
            vi6 = 17;
            // MAX against vf12 on raw bits. If vf12 is all zero, a lane becomes +0 only when it is
            // negative with a nonzero exponent, so -2.0 becomes 0 while negative denormals and
            // positive values stay. If every vf12 lane is at least 0x00800000 as an int, the
            // integer order matches float order, so vf12 is taken where vf16 is smaller, including
            // negative vf16. Any other bound goes to Ps2Vu0.VecMax.
            lhs = vf16;
            rhs = vf12;
            if (Vector128.EqualsAll(Vector128.AsUInt32(rhs), Vector128<uint>.Zero)) {
                clampMask = Vector128.LessThan(Vector128.AsInt32(lhs), Vector128<int>.Zero) & Vector128.GreaterThanOrEqual(Vector128.AsInt32(lhs) & Vector128.Create(int.MaxValue), Vector128.Create(8388608));
                result = Vector128.AsSingle(Vector128.AndNot(Vector128.AsUInt32(lhs), Vector128.AsUInt32(clampMask)));
            } else if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(Vector128.AsInt32(rhs), Vector128.Create(8388608))) == 15u) {
                result = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.LessThan(Vector128.AsInt32(lhs), Vector128.AsInt32(rhs))), rhs, lhs);
            } else {
                result = Ps2Vu0.VecMax(lhs, rhs);
            }
            if (Sse41.IsSupported) {
                vf16 = Sse41.Blend(vf16, result, (byte)(0b111u));
            } else {
                vf16 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), result, vf16);
            }
            // vi6 = (MacFlags & 17) + 32767 with a 16-bit wrap. A masked value of 0 gives 32767, 1
            // gives 32768, 16 gives 32783, and 17 gives 32784.
            vi6 = (ushort)(vu.MacFlags & vi6);
            vi6 += 32767;
            // vf15 (x and y from b+2, z = vf0.w, w = vf0.x) is scaled by Q in all four lanes. This
            // multiply does not update the flags.
            bits = Vector128.AsUInt32(vf15 * Vector128.Create(vu.Q));
            exponent = bits & exponentMask;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask)) != 0u) {
                result = Ps2Float.VecMul(vf15, Vector128.Create(vu.Q));
            } else {
                result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
            }
            vf15 = result;
            // Output quadword vi3+1 gets all of vf14 on every pass.
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi3 + 1 & 1023) << 4)) = vf14;
            // MIN against vf13 mirrors the MAX above. If every bound lane is at least 0x00800000,
            // vf13 is taken where vf16's int bits are larger. If the bound is all zero, lanes
            // whose bits are at least 0x00800000 as an int (positive normals, +infinity, positive
            // NaN) become +0. Otherwise Ps2Vu0.VecMin is used. Testing the zero bound second
            // changes nothing, because a zero lane never passes the first test.
            lhs = vf16;
            rhs = vf13;
            if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(Vector128.AsInt32(rhs), Vector128.Create(8388608))) == 15u) {
                result = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.GreaterThan(Vector128.AsInt32(lhs), Vector128.AsInt32(rhs))), rhs, lhs);
            } else if (Vector128.EqualsAll(Vector128.AsUInt32(rhs), Vector128<uint>.Zero)) {
                clampMask = Vector128.GreaterThanOrEqual(Vector128.AsInt32(lhs), Vector128.Create(8388608));
                result = Vector128.AsSingle(Vector128.AndNot(Vector128.AsUInt32(lhs), Vector128.AsUInt32(clampMask)));
            } else {
                result = Ps2Vu0.VecMin(lhs, rhs);
            }
            if (Sse41.IsSupported) {
                vf16 = Sse41.Blend(vf16, result, (byte)(0b111u));
            } else {
                vf16 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), result, vf16);
            }
            // vi1 counts the records left; it is tested at the bottom of the pass.
            vi1 -= 1;
            // The third transform's xyz go back into quadword b+1.
            slot = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi4 - 4 & 1023) << 4));
            if (Sse41.IsSupported) {
                slot = Sse41.Blend(slot, vf17, (byte)(0b111u));
            } else {
                slot = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vf17, slot);
            }
            // Quadword vi3 gets the Q-scaled vf15. Quadword vi3+2 then gets the clamped vf16 after
            // ExecFtoi(…, 4).
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi3 & 1023) << 4)) = vf15;
            result = Vu1State.ExecFtoi(vf16, 4, 14u);
            if (Sse41.IsSupported) {
                vf16 = Sse41.Blend(vf16, result, (byte)(0b111u));
            } else {
                vf16 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), result, vf16);
            }
            // vi5 already held the previous two passes' vi6 and this record's loaded halfword; now
            // it adds the current vi6 and is stored. On the first pass, with a loaded value of 0
            // and flags of 0, it stores 32767. vi5 then restarts as old vi6 | new vi6 for the next
            // record.
            vi5 |= vi6;
            // The halfword goes into quadword vi3+2 before the xyz blend into that same quadword.
            vu.StoreInt16(vi3 + 2 & 1023, vi5, 1);
            vi5 = (ushort)(vi7 | vi6);
            slot = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi3 + 2 & 1023) << 4));
            if (Sse41.IsSupported) {
                slot = Sse41.Blend(slot, vf16, (byte)(0b111u));
            } else {
                slot = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), vf16, slot);
            }
            // Counts 29 per pass. After the last record the loop falls through to the flag tests.
            // Below the threshold it continues to the next record; at or above it, the method
            // saves state and returns without setting vu.Tpc.
            executed += 29;
            if ((short)vi1 <= 0) break;
            if (executed < FlushThreshold) continue;
            // Early exit: ACC, the instruction total and every cached VF and VI register except
            // vf0 are written back. Each flush point below repeats this block.
            vu.ACC = acc;
            vu.TotalInstructionsExecuted += executed;
            vu.VF[1] = vf1;
            vu.VF[2] = vf2;
            vu.VF[3] = vf3;
            vu.VF[4] = vf4;
            vu.VF[5] = vf5;
            vu.VF[6] = vf6;
            vu.VF[7] = vf7;
            vu.VF[8] = vf8;
            vu.VF[9] = vf9;
            vu.VF[10] = vf10;
            vu.VF[11] = vf11;
            vu.VF[12] = vf12;
            vu.VF[13] = vf13;
            vu.VF[14] = vf14;
            vu.VF[15] = vf15;
            vu.VF[16] = vf16;
            vu.VF[17] = vf17;
            vu.VI[1] = vi1;
            vu.VI[2] = vi2;
            vu.VI[3] = vi3;
            vu.VI[4] = vi4;
            vu.VI[5] = vi5;
            vu.VI[6] = vi6;
            vu.VI[7] = vi7;
            vu.VI[10] = vi10;
            vu.VI[11] = vi11;
            vu.VI[12] = vi12;
            vu.VI[13] = vi13;
            vu.VI[14] = vi14;
            vu.VI[15] = vi15;
            return;
        }
        // vi1 takes the flags at quadword 57. If bit 16384 is set, control skips straight to the
        // packet setup, passing over the second transform, the copy and the bit-128 call.
        vi1 = vu.LoadInt16(57, 8);
        vi3 = 16384;
        vi4 = (ushort)(vi1 & vi3);
        executed += 6;
        if (vi4 != vi3) {
            // vi15 serves first as the bit-8 mask and then takes 1560, so transform is decided
            // before vi15 is overwritten.
            vi15 = 8;
            vi11 = vu.LoadInt16(72, 1);
            vi1 &= vi15;
            // vi10 is the second transform's read pointer, starting at Top+2 and stepping by vi14.
            // vi11 is its write pointer, at the output base plus 4 and stepping by vi13 = 3.
            vi10 = (ushort)(vi2 + 2);
            // vi12 reads the record count at Top again for the second transform.
            vi12 = vu.LoadInt16(vi2 & 1023, 8);
            vi11 += 4;
            vi13 = 3;
            bool transform = vi1 == vi15;
            vi15 = 1560;
            executed += 9;
            if (transform) {
                // This path tests the threshold before doing any work, so a long first loop can
                // make the method return here.
                if (executed >= FlushThreshold) {
                    vu.ACC = acc;
                    vu.TotalInstructionsExecuted += executed;
                    vu.VF[1] = vf1;
                    vu.VF[2] = vf2;
                    vu.VF[3] = vf3;
                    vu.VF[4] = vf4;
                    vu.VF[5] = vf5;
                    vu.VF[6] = vf6;
                    vu.VF[7] = vf7;
                    vu.VF[8] = vf8;
                    vu.VF[9] = vf9;
                    vu.VF[10] = vf10;
                    vu.VF[11] = vf11;
                    vu.VF[12] = vf12;
                    vu.VF[13] = vf13;
                    vu.VF[14] = vf14;
                    vu.VF[15] = vf15;
                    vu.VF[16] = vf16;
                    vu.VF[17] = vf17;
                    vu.VI[1] = vi1;
                    vu.VI[2] = vi2;
                    vu.VI[3] = vi3;
                    vu.VI[4] = vi4;
                    vu.VI[5] = vi5;
                    vu.VI[6] = vi6;
                    vu.VI[7] = vi7;
                    vu.VI[10] = vi10;
                    vu.VI[11] = vi11;
                    vu.VI[12] = vi12;
                    vu.VI[13] = vi13;
                    vu.VI[14] = vi14;
                    vu.VI[15] = vi15;
                    return;
                }
                // Builds the matrices for the second transform. Each lane-3 write of vf0 - vf0
                // gives +0 for finite vf0 lanes; VecSub takes over if any lane of vf0 is infinite
                // or NaN.
                if (Sse41.IsSupported) {
                    vf5 = Sse41.Blend(vf5, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 896)), (byte)(0b111u));
                } else {
                    vf5 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 896)), vf5);
                }
                // vf1 takes all of quadword 55. It is multiplied by vf6 below before vf6 is
                // reloaded, so these steps must stay in this order.
                vf1 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 880));
                bits = Vector128.AsUInt32(vf0 - vf0);
                exponent = bits & exponentMask;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask)) != 0u) {
                    result = Ps2Float.VecSub(vf0, vf0, 1u);
                } else {
                    result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
                }
                if (Sse41.IsSupported) {
                    vf3 = Sse41.Blend(vf3, result, (byte)(0b1000u));
                } else {
                    vf3 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), result, vf3);
                }
                if (Sse41.IsSupported) {
                    vf6 = Sse41.Blend(vf6, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 928)), (byte)(0b1000u));
                } else {
                    vf6 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 928)), vf6);
                }
                // vf5 lane 3 = min(vf0.w, vf0.x), using the same MIN shape as the main loop. vf5
                // xyz came from quadword 56.
                lhs = vf0;
                rhs = Vector128.Shuffle(vf0, Vector128.Create(0));
                if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(Vector128.AsInt32(rhs), Vector128.Create(8388608))) == 15u) {
                    result = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.GreaterThan(Vector128.AsInt32(lhs), Vector128.AsInt32(rhs))), rhs, lhs);
                } else if (Vector128.EqualsAll(Vector128.AsUInt32(rhs), Vector128<uint>.Zero)) {
                    clampMask = Vector128.GreaterThanOrEqual(Vector128.AsInt32(lhs), Vector128.Create(8388608));
                    result = Vector128.AsSingle(Vector128.AndNot(Vector128.AsUInt32(lhs), Vector128.AsUInt32(clampMask)));
                } else {
                    result = Ps2Vu0.VecMin(lhs, rhs);
                }
                if (Sse41.IsSupported) {
                    vf5 = Sse41.Blend(vf5, result, (byte)(0b1000u));
                } else {
                    vf5 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), result, vf5);
                }
                if (Sse41.IsSupported) {
                    vf6 = Sse41.Blend(vf6, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 736)), (byte)(0b111u));
                } else {
                    vf6 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 736)), vf6);
                }
                bits = Vector128.AsUInt32(vf0 - vf0);
                exponent = bits & exponentMask;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask)) != 0u) {
                    result = Ps2Float.VecSub(vf0, vf0, 1u);
                } else {
                    result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
                }
                if (Sse41.IsSupported) {
                    vf4 = Sse41.Blend(vf4, result, (byte)(0b1000u));
                } else {
                    vf4 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), result, vf4);
                }
                // vu.I is set from a fixed bit pattern and used twice: it scales vf5 xyz here and
                // vf1 xyz further down.
                vu.I = BitConverter.UInt32BitsToSingle(1006699012u);
                bits = Vector128.AsUInt32(vf5 * Vector128.Create(vu.I));
                exponent = bits & exponentMask;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask)) != 0u) {
                    result = Ps2Float.VecMul(vf5, Vector128.Create(vu.I), 14u);
                } else {
                    result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
                }
                if (Sse41.IsSupported) {
                    vf5 = Sse41.Blend(vf5, result, (byte)(0b111u));
                } else {
                    vf5 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), result, vf5);
                }
                if (Sse41.IsSupported) {
                    vf4 = Sse41.Blend(vf4, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 800)), (byte)(0b111u));
                } else {
                    vf4 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 800)), vf4);
                }
                bits = Vector128.AsUInt32(vf0 - vf0);
                exponent = bits & exponentMask;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask)) != 0u) {
                    result = Ps2Float.VecSub(vf0, vf0, 1u);
                } else {
                    result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
                }
                if (Sse41.IsSupported) {
                    vf9 = Sse41.Blend(vf9, result, (byte)(0b1000u));
                } else {
                    vf9 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), result, vf9);
                }
                if (Sse41.IsSupported) {
                    vf3 = Sse41.Blend(vf3, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 784)), (byte)(0b111u));
                } else {
                    vf3 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 784)), vf3);
                }
                // vf1 = vf6 * vf1 in all lanes. vf6 holds xyz from quadword 46 and lane 3 from
                // quadword 58.
                bits = Vector128.AsUInt32(vf6 * vf1);
                exponent = bits & exponentMask;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask)) != 0u) {
                    result = Ps2Float.VecMul(vf6, vf1);
                } else {
                    result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
                }
                vf1 = result;
                if (Sse41.IsSupported) {
                    vf6 = Sse41.Blend(vf6, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 768)), (byte)(0b111u));
                } else {
                    vf6 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 768)), vf6);
                }
                bits = Vector128.AsUInt32(vf0 - vf0);
                exponent = bits & exponentMask;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask)) != 0u) {
                    result = Ps2Float.VecSub(vf0, vf0, 1u);
                } else {
                    result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
                }
                if (Sse41.IsSupported) {
                    vf6 = Sse41.Blend(vf6, result, (byte)(0b1000u));
                } else {
                    vf6 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), result, vf6);
                }
                if (Sse41.IsSupported) {
                    vf9 = Sse41.Blend(vf9, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 752)), (byte)(0b111u));
                } else {
                    vf9 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 752)), vf9);
                }
                // vf8, vf7, vf6 and vf5 are each multiplied lane by lane by vf5. vf5 is replaced
                // last because the other three read it, and vf4 and vf3 are reloaded only after
                // their products are taken.
                bits = Vector128.AsUInt32(vf4 * vf5);
                exponent = bits & exponentMask;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask)) != 0u) {
                    result = Ps2Float.VecMul(vf4, vf5);
                } else {
                    result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
                }
                vf8 = result;
                vf4 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 848));
                bits = Vector128.AsUInt32(vf3 * vf5);
                exponent = bits & exponentMask;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask)) != 0u) {
                    result = Ps2Float.VecMul(vf3, vf5);
                } else {
                    result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
                }
                vf7 = result;
                vf3 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 832));
                bits = Vector128.AsUInt32(vf1 * Vector128.Create(vu.I));
                exponent = bits & exponentMask;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask)) != 0u) {
                    result = Ps2Float.VecMul(vf1, Vector128.Create(vu.I), 14u);
                } else {
                    result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
                }
                if (Sse41.IsSupported) {
                    vf1 = Sse41.Blend(vf1, result, (byte)(0b111u));
                } else {
                    vf1 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), result, vf1);
                }
                // vf2..vf4 become quadwords 51..53, the rows of the loop's first stage.
                vf2 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 816));
                bits = Vector128.AsUInt32(vf6 * vf5);
                exponent = bits & exponentMask;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask)) != 0u) {
                    result = Ps2Float.VecMul(vf6, vf5);
                } else {
                    result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
                }
                vf6 = result;
                bits = Vector128.AsUInt32(vf9 * vf5);
                exponent = bits & exponentMask;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask)) != 0u) {
                    result = Ps2Float.VecMul(vf9, vf5);
                } else {
                    result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
                }
                vf5 = result;
                // vf9 takes all of quadword 4, the upper bound for the clamp at the end of each
                // pass.
                vf9 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 64));
                executed += 14;
                // The loop runs only for a nonzero count. A count that is negative as a short
                // still runs one pass, because the test is at the bottom.
                if (vi12 != 0) {
                    while (true) {
                        // vf10 takes the full record quadword at vi10.
                        vf10 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi10 & 1023) << 4));
                        // First stage, with no translation term: vf11 = vf2*v.x + vf3*v.y +
                        // vf4*v.z in all four lanes.
                        bits = Vector128.AsUInt32(vf2 * Vector128.Shuffle(vf10, Vector128.Create(0)));
                        exponent = bits & exponentMask;
                        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask)) != 0u) {
                            result = Ps2Float.VecMul(vf2, Vector128.Shuffle(vf10, Vector128.Create(0)));
                        } else {
                            result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
                        }
                        acc = result;
                        vi10 += vi14;
                        productBits = Vector128.AsUInt32(vf3 * Vector128.Shuffle(vf10, Vector128.Create(1)));
                        productExponent = productBits & exponentMask;
                        product = Vector128.AsSingle(Vector128.AndNot(productBits, Vector128.Equals(productExponent, Vector128<uint>.Zero) & magnitudeMask));
                        bits = Vector128.AsUInt32(acc + product);
                        exponent = bits & exponentMask;
                        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask) | Vector128.Equals(productExponent, exponentMask)) != 0u) {
                            result = Ps2Float.VecMadd(acc, vf3, Vector128.Shuffle(vf10, Vector128.Create(1)));
                        } else {
                            result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
                        }
                        acc = result;
                        vi12 -= 1;
                        productBits = Vector128.AsUInt32(vf4 * Vector128.Shuffle(vf10, Vector128.Create(2)));
                        productExponent = productBits & exponentMask;
                        product = Vector128.AsSingle(Vector128.AndNot(productBits, Vector128.Equals(productExponent, Vector128<uint>.Zero) & magnitudeMask));
                        bits = Vector128.AsUInt32(acc + product);
                        exponent = bits & exponentMask;
                        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask) | Vector128.Equals(productExponent, exponentMask)) != 0u) {
                            result = Ps2Float.VecMadd(acc, vf4, Vector128.Shuffle(vf10, Vector128.Create(2)));
                        } else {
                            result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
                        }
                        vf11 = result;
                        // Every lane of vf11 is clamped below by vf0.x and above by vf0.w, using
                        // the main loop's MAX and MIN shapes.
                        lhs = vf11;
                        rhs = Vector128.Shuffle(vf0, Vector128.Create(0));
                        if (Vector128.EqualsAll(Vector128.AsUInt32(rhs), Vector128<uint>.Zero)) {
                            clampMask = Vector128.LessThan(Vector128.AsInt32(lhs), Vector128<int>.Zero) & Vector128.GreaterThanOrEqual(Vector128.AsInt32(lhs) & Vector128.Create(int.MaxValue), Vector128.Create(8388608));
                            result = Vector128.AsSingle(Vector128.AndNot(Vector128.AsUInt32(lhs), Vector128.AsUInt32(clampMask)));
                        } else if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(Vector128.AsInt32(rhs), Vector128.Create(8388608))) == 15u) {
                            result = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.LessThan(Vector128.AsInt32(lhs), Vector128.AsInt32(rhs))), rhs, lhs);
                        } else {
                            result = Ps2Vu0.VecMax(lhs, rhs);
                        }
                        vf11 = result;
                        lhs = vf11;
                        rhs = Vector128.Shuffle(vf0, Vector128.Create(3));
                        if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(Vector128.AsInt32(rhs), Vector128.Create(8388608))) == 15u) {
                            result = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.GreaterThan(Vector128.AsInt32(lhs), Vector128.AsInt32(rhs))), rhs, lhs);
                        } else if (Vector128.EqualsAll(Vector128.AsUInt32(rhs), Vector128<uint>.Zero)) {
                            clampMask = Vector128.GreaterThanOrEqual(Vector128.AsInt32(lhs), Vector128.Create(8388608));
                            result = Vector128.AsSingle(Vector128.AndNot(Vector128.AsUInt32(lhs), Vector128.AsUInt32(clampMask)));
                        } else {
                            result = Ps2Vu0.VecMin(lhs, rhs);
                        }
                        vf11 = result;
                        // Only lane 3 of vf10 is converted by ExecItof(…, 0). That lane later
                        // scales the result.
                        result = Vu1State.ExecItof(vf10, 0);
                        if (Sse41.IsSupported) {
                            vf10 = Sse41.Blend(vf10, result, (byte)(0b1000u));
                        } else {
                            vf10 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), result, vf10);
                        }
                        // Second stage: vf11 = vf1*vf0.w + vf5*u.x + vf6*u.y + vf7*u.z + vf8*u.w,
                        // where u is the clamped first-stage vector. acc is replaced in full at
                        // each step.
                        bits = Vector128.AsUInt32(vf1 * Vector128.Shuffle(vf0, Vector128.Create(3)));
                        exponent = bits & exponentMask;
                        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask)) != 0u) {
                            result = Ps2Float.VecMul(vf1, Vector128.Shuffle(vf0, Vector128.Create(3)));
                        } else {
                            result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
                        }
                        acc = result;
                        productBits = Vector128.AsUInt32(vf5 * Vector128.Shuffle(vf11, Vector128.Create(0)));
                        productExponent = productBits & exponentMask;
                        product = Vector128.AsSingle(Vector128.AndNot(productBits, Vector128.Equals(productExponent, Vector128<uint>.Zero) & magnitudeMask));
                        bits = Vector128.AsUInt32(acc + product);
                        exponent = bits & exponentMask;
                        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask) | Vector128.Equals(productExponent, exponentMask)) != 0u) {
                            result = Ps2Float.VecMadd(acc, vf5, Vector128.Shuffle(vf11, Vector128.Create(0)));
                        } else {
                            result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
                        }
                        acc = result;
                        productBits = Vector128.AsUInt32(vf6 * Vector128.Shuffle(vf11, Vector128.Create(1)));
                        productExponent = productBits & exponentMask;
                        product = Vector128.AsSingle(Vector128.AndNot(productBits, Vector128.Equals(productExponent, Vector128<uint>.Zero) & magnitudeMask));
                        bits = Vector128.AsUInt32(acc + product);
                        exponent = bits & exponentMask;
                        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask) | Vector128.Equals(productExponent, exponentMask)) != 0u) {
                            result = Ps2Float.VecMadd(acc, vf6, Vector128.Shuffle(vf11, Vector128.Create(1)));
                        } else {
                            result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
                        }
                        acc = result;
                        productBits = Vector128.AsUInt32(vf7 * Vector128.Shuffle(vf11, Vector128.Create(2)));
                        productExponent = productBits & exponentMask;
                        product = Vector128.AsSingle(Vector128.AndNot(productBits, Vector128.Equals(productExponent, Vector128<uint>.Zero) & magnitudeMask));
                        bits = Vector128.AsUInt32(acc + product);
                        exponent = bits & exponentMask;
                        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask) | Vector128.Equals(productExponent, exponentMask)) != 0u) {
                            result = Ps2Float.VecMadd(acc, vf7, Vector128.Shuffle(vf11, Vector128.Create(2)));
                        } else {
                            result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
                        }
                        acc = result;
                        productBits = Vector128.AsUInt32(vf8 * Vector128.Shuffle(vf11, Vector128.Create(3)));
                        productExponent = productBits & exponentMask;
                        product = Vector128.AsSingle(Vector128.AndNot(productBits, Vector128.Equals(productExponent, Vector128<uint>.Zero) & magnitudeMask));
                        bits = Vector128.AsUInt32(acc + product);
                        exponent = bits & exponentMask;
                        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask) | Vector128.Equals(productExponent, exponentMask)) != 0u) {
                            result = Ps2Float.VecMadd(acc, vf8, Vector128.Shuffle(vf11, Vector128.Create(3)));
                        } else {
                            result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
                        }
                        vf11 = result;
                        // xyz are multiplied by vf10's converted lane 3, while lane 3 of vf11
                        // keeps the second-stage value.
                        bits = Vector128.AsUInt32(vf11 * Vector128.Shuffle(vf10, Vector128.Create(3)));
                        exponent = bits & exponentMask;
                        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, exponentMask)) != 0u) {
                            result = Ps2Float.VecMul(vf11, Vector128.Shuffle(vf10, Vector128.Create(3)), 14u);
                        } else {
                            result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & magnitudeMask));
                        }
                        if (Sse41.IsSupported) {
                            vf11 = Sse41.Blend(vf11, result, (byte)(0b111u));
                        } else {
                            vf11 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), result, vf11);
                        }
                        // An upper clamp against vf9 in every lane, then ExecFtoi(…, 0) and a
                        // store to quadword vi11.
                        lhs = vf11;
                        rhs = vf9;
                        if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(Vector128.AsInt32(rhs), Vector128.Create(8388608))) == 15u) {
                            result = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.GreaterThan(Vector128.AsInt32(lhs), Vector128.AsInt32(rhs))), rhs, lhs);
                        } else if (Vector128.EqualsAll(Vector128.AsUInt32(rhs), Vector128<uint>.Zero)) {
                            clampMask = Vector128.GreaterThanOrEqual(Vector128.AsInt32(lhs), Vector128.Create(8388608));
                            result = Vector128.AsSingle(Vector128.AndNot(Vector128.AsUInt32(lhs), Vector128.AsUInt32(clampMask)));
                        } else {
                            result = Ps2Vu0.VecMin(lhs, rhs);
                        }
                        vf11 = result;
                        vf11 = Vu1State.ExecFtoi(vf11, 0);
                        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi11 & 1023) << 4)) = vf11;
                        // Per record, output advances three quadwords and input five (vi14); each
                        // pass counts 18.
                        vi11 += vi13;
                        executed += 18;
                        if ((short)vi12 <= 0) break;
                        if (executed < FlushThreshold) continue;
                        vu.ACC = acc;
                        vu.TotalInstructionsExecuted += executed;
                        vu.VF[1] = vf1;
                        vu.VF[2] = vf2;
                        vu.VF[3] = vf3;
                        vu.VF[4] = vf4;
                        vu.VF[5] = vf5;
                        vu.VF[6] = vf6;
                        vu.VF[7] = vf7;
                        vu.VF[8] = vf8;
                        vu.VF[9] = vf9;
                        vu.VF[10] = vf10;
                        vu.VF[11] = vf11;
                        vu.VF[12] = vf12;
                        vu.VF[13] = vf13;
                        vu.VF[14] = vf14;
                        vu.VF[15] = vf15;
                        vu.VF[16] = vf16;
                        vu.VF[17] = vf17;
                        vu.VI[1] = vi1;
                        vu.VI[2] = vi2;
                        vu.VI[3] = vi3;
                        vu.VI[4] = vi4;
                        vu.VI[5] = vi5;
                        vu.VI[6] = vi6;
                        vu.VI[7] = vi7;
                        vu.VI[10] = vi10;
                        vu.VI[11] = vi11;
                        vu.VI[12] = vi12;
                        vu.VI[13] = vi13;
                        vu.VI[14] = vi14;
                        vu.VI[15] = vi15;
                        return;
                    }
                }
                // Counted on this path whether or not the loop ran.
                executed += 2;
            } else {
                // Copy path, used when bit 8 is clear. vi4 is the output base plus 4, and vi3
                // reads from Top+4 with stride vi14.
                vi4 = vu.LoadInt16(72, 1);
                vi1 = vu.LoadInt16(vi2 & 1023, 8);
                vi3 = (ushort)(vi2 + 4);
                vi4 += 4;
                executed += 4;
                // Four records per pass: reads vi3, +5, +10 and +15, writes vi4, +3, +6 and +9,
                // then advances vi4 by 12. vi1 drops by 4 per pass, so a count of 10 runs three
                // passes (10, 6, 2, then -2) and copies 12 quadwords.
                while (true) {
                    vf1 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi3 & 1023) << 4));
                    vi3 += vi14;
                    vi1 -= 4;
                    vf2 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi3 & 1023) << 4));
                    vi3 += vi14;
                    vf3 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi3 & 1023) << 4));
                    vi3 += vi14;
                    vf4 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi3 & 1023) << 4));
                    vi3 += vi14;
                    Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi4 & 1023) << 4)) = vf1;
                    Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi4 + 3 & 1023) << 4)) = vf2;
                    Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi4 + 6 & 1023) << 4)) = vf3;
                    Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi4 + 9 & 1023) << 4)) = vf4;
                    vi4 += 12;
                    executed += 15;
                    if ((short)vi1 <= 0) break;
                    if (executed < FlushThreshold) continue;
                    vu.ACC = acc;
                    vu.TotalInstructionsExecuted += executed;
                    vu.VF[1] = vf1;
                    vu.VF[2] = vf2;
                    vu.VF[3] = vf3;
                    vu.VF[4] = vf4;
                    vu.VF[5] = vf5;
                    vu.VF[6] = vf6;
                    vu.VF[7] = vf7;
                    vu.VF[8] = vf8;
                    vu.VF[9] = vf9;
                    vu.VF[10] = vf10;
                    vu.VF[11] = vf11;
                    vu.VF[12] = vf12;
                    vu.VF[13] = vf13;
                    vu.VF[14] = vf14;
                    vu.VF[15] = vf15;
                    vu.VF[16] = vf16;
                    vu.VF[17] = vf17;
                    vu.VI[1] = vi1;
                    vu.VI[2] = vi2;
                    vu.VI[3] = vi3;
                    vu.VI[4] = vi4;
                    vu.VI[5] = vi5;
                    vu.VI[6] = vi6;
                    vu.VI[7] = vi7;
                    vu.VI[10] = vi10;
                    vu.VI[11] = vi11;
                    vu.VI[12] = vi12;
                    vu.VI[13] = vi13;
                    vu.VI[14] = vi14;
                    vu.VI[15] = vi15;
                    return;
                }
            }
            // vi1 reads the flags at quadword 57 again. Bit 128 sends control through
            // Sub_Base1_0898, with vf2..vf5 loaded from quadwords 42..45.
            vi1 = vu.LoadInt16(57, 8);
            vi3 = 128;
            vi1 &= vi3;
            executed += 6;
            if (vi1 != 0) {
                vf2 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 672));
                vf3 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 688));
                vf4 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 704));
                vf5 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 720));
                // Sets values for the callee: vi12 is the halfword at quadword 57 with component
                // argument 1, vi13 is the output base at quadword 72, and vi15 is 1573.
                vi12 = (ushort)(short)vu.LoadInt16(57, 1);
                vi13 = (ushort)(short)vu.LoadInt16(72, 1);
                vi15 = 1573;
                executed += 7;
                // The callee works on vu.VF and vu.VI, so every cached register is written back
                // first. All of them, vf0 included, are reread after it returns, while executed
                // and acc pass by ref.
                vu.VF[1] = vf1;
                vu.VF[2] = vf2;
                vu.VF[3] = vf3;
                vu.VF[4] = vf4;
                vu.VF[5] = vf5;
                vu.VF[6] = vf6;
                vu.VF[7] = vf7;
                vu.VF[8] = vf8;
                vu.VF[9] = vf9;
                vu.VF[10] = vf10;
                vu.VF[11] = vf11;
                vu.VF[12] = vf12;
                vu.VF[13] = vf13;
                vu.VF[14] = vf14;
                vu.VF[15] = vf15;
                vu.VF[16] = vf16;
                vu.VF[17] = vf17;
                vu.VI[1] = vi1;
                vu.VI[2] = vi2;
                vu.VI[3] = vi3;
                vu.VI[4] = vi4;
                vu.VI[5] = vi5;
                vu.VI[6] = vi6;
                vu.VI[7] = vi7;
                vu.VI[10] = vi10;
                vu.VI[11] = vi11;
                vu.VI[12] = vi12;
                vu.VI[13] = vi13;
                vu.VI[14] = vi14;
                vu.VI[15] = vi15;
                Sub_Base1_0898(vu, ref executed, ref acc, true);
                vf0 = vu.VF[0];
                vf1 = vu.VF[1];
                vf2 = vu.VF[2];
                vf3 = vu.VF[3];
                vf4 = vu.VF[4];
                vf5 = vu.VF[5];
                vf6 = vu.VF[6];
                vf7 = vu.VF[7];
                vf8 = vu.VF[8];
                vf9 = vu.VF[9];
                vf10 = vu.VF[10];
                vf11 = vu.VF[11];
                vf12 = vu.VF[12];
                vf13 = vu.VF[13];
                vf14 = vu.VF[14];
                vf15 = vu.VF[15];
                vf16 = vu.VF[16];
                vf17 = vu.VF[17];
                vi1 = vu.VI[1];
                vi2 = vu.VI[2];
                vi3 = vu.VI[3];
                vi4 = vu.VI[4];
                vi5 = vu.VI[5];
                vi6 = vu.VI[6];
                vi7 = vu.VI[7];
                vi10 = vu.VI[10];
                vi11 = vu.VI[11];
                vi12 = vu.VI[12];
                vi13 = vu.VI[13];
                vi14 = vu.VI[14];
                vi15 = vu.VI[15];
                // The callee adds to executed, so the threshold is checked again here.
                if (executed >= FlushThreshold) {
                    vu.ACC = acc;
                    vu.TotalInstructionsExecuted += executed;
                    vu.VF[1] = vf1;
                    vu.VF[2] = vf2;
                    vu.VF[3] = vf3;
                    vu.VF[4] = vf4;
                    vu.VF[5] = vf5;
                    vu.VF[6] = vf6;
                    vu.VF[7] = vf7;
                    vu.VF[8] = vf8;
                    vu.VF[9] = vf9;
                    vu.VF[10] = vf10;
                    vu.VF[11] = vf11;
                    vu.VF[12] = vf12;
                    vu.VF[13] = vf13;
                    vu.VF[14] = vf14;
                    vu.VF[15] = vf15;
                    vu.VF[16] = vf16;
                    vu.VF[17] = vf17;
                    vu.VI[1] = vi1;
                    vu.VI[2] = vi2;
                    vu.VI[3] = vi3;
                    vu.VI[4] = vi4;
                    vu.VI[5] = vi5;
                    vu.VI[6] = vi6;
                    vu.VI[7] = vi7;
                    vu.VI[10] = vi10;
                    vu.VI[11] = vi11;
                    vu.VI[12] = vi12;
                    vu.VI[13] = vi13;
                    vu.VI[14] = vi14;
                    vu.VI[15] = vi15;
                    return;
                }
            }
        }
        // Packet setup: vi1 is the output base, vi3 the record count at Top, and vi4 a halfword
        // from quadword 0. vi3 then becomes vi4 + count.
        vi1 = vu.LoadInt16(72, 1);
        vi3 = vu.LoadInt16(vi2 & 1023, 8);
        vf2 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 16));
        vi5 = (ushort)(short)vu.LoadInt16(57, 4);
        if (Sse41.IsSupported) {
            // vf1 lanes 1..3 come from quadword 0 (mask 0b1110); lane 0 keeps what vf1 held.
            vf1 = Sse41.Blend(vf1, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 0)), (byte)(0b1110u));
        } else {
            vf1 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, -1, -1, -1)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 0)), vf1);
        }
        vi4 = (ushort)(short)vu.LoadInt16(0, 8);
        // Writes three quadwords from vi1. vi1 gets all of quadword 1. vi1+1 gets vf0 in lanes
        // 1..3 plus vi5 = (halfword at quadword 57, component 4) + 4. vi1+2 gets vi3 plus vf1 in
        // lanes 1..3.
        ref Vector128<float> packetSlot = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi1 + 1 & 1023) << 4));
        if (Sse41.IsSupported) {
            packetSlot = Sse41.Blend(packetSlot, vf0, (byte)(0b1110u));
        } else {
            packetSlot = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, -1, -1, -1)), vf0, packetSlot);
        }
        vi5 += 4;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi1 & 1023) << 4)) = vf2;
        vi3 = (ushort)(vi4 + vi3);
        vu.StoreInt16(vi1 + 1 & 1023, vi5, 8);
        vu.StoreInt16(vi1 + 2 & 1023, vi3, 8);
        packetSlot = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi1 + 2 & 1023) << 4));
        if (Sse41.IsSupported) {
            packetSlot = Sse41.Blend(packetSlot, vf1, (byte)(0b1110u));
        } else {
            packetSlot = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, -1, -1, -1)), vf1, packetSlot);
        }
        vf1 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 912));
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 912)) = vf1;
        // Bit 32 of the flags decides whether a second packet is built. It is captured in
        // noExtraPacket before the kick, and vi1 keeps the flags for the bit-256 test afterward.
        vi1 = vu.LoadInt16(57, 8);
        vi3 = vu.LoadInt16(72, 1);
        vi4 = 32;
        vi4 = (ushort)(vi1 & vi4);
        bool noExtraPacket = vi4 == 0;
        // Two ways to kick the packet at vi3. When vu.XgKickUsesOnlyPacketData is set,
        // ExecXgKickAddress takes the address directly and the locals stay as they are. Otherwise
        // ExecXgKick(3) is called with every register written back first and reread after.
        if (vu.XgKickUsesOnlyPacketData) {
            vu.ExecXgKickAddress(vi3);
        } else {
            vu.VF[1] = vf1;
            vu.VF[2] = vf2;
            vu.VF[3] = vf3;
            vu.VF[4] = vf4;
            vu.VF[5] = vf5;
            vu.VF[6] = vf6;
            vu.VF[7] = vf7;
            vu.VF[8] = vf8;
            vu.VF[9] = vf9;
            vu.VF[10] = vf10;
            vu.VF[11] = vf11;
            vu.VF[12] = vf12;
            vu.VF[13] = vf13;
            vu.VF[14] = vf14;
            vu.VF[15] = vf15;
            vu.VF[16] = vf16;
            vu.VF[17] = vf17;
            vu.VI[1] = vi1;
            vu.VI[2] = vi2;
            vu.VI[3] = vi3;
            vu.VI[4] = vi4;
            vu.VI[5] = vi5;
            vu.VI[6] = vi6;
            vu.VI[7] = vi7;
            vu.VI[10] = vi10;
            vu.VI[11] = vi11;
            vu.VI[12] = vi12;
            vu.VI[13] = vi13;
            vu.VI[14] = vi14;
            vu.VI[15] = vi15;
            vu.ExecXgKick(3);
            vf0 = vu.VF[0];
            vf1 = vu.VF[1];
            vf2 = vu.VF[2];
            vf3 = vu.VF[3];
            vf4 = vu.VF[4];
            vf5 = vu.VF[5];
            vf6 = vu.VF[6];
            vf7 = vu.VF[7];
            vf8 = vu.VF[8];
            vf9 = vu.VF[9];
            vf10 = vu.VF[10];
            vf11 = vu.VF[11];
            vf12 = vu.VF[12];
            vf13 = vu.VF[13];
            vf14 = vu.VF[14];
            vf15 = vu.VF[15];
            vf16 = vu.VF[16];
            vf17 = vu.VF[17];
            vi1 = vu.VI[1];
            vi2 = vu.VI[2];
            vi3 = vu.VI[3];
            vi4 = vu.VI[4];
            vi5 = vu.VI[5];
            vi6 = vu.VI[6];
            vi7 = vu.VI[7];
            vi10 = vu.VI[10];
            vi11 = vu.VI[11];
            vi12 = vu.VI[12];
            vi13 = vu.VI[13];
            vi14 = vu.VI[14];
            vi15 = vu.VI[15];
        }
        // Counted for the packet setup and kick, whichever form ran.
        executed += 22;
        // Extra-packet path, used when bit 32 is set. Bit 256 then chooses between a
        // Sub_Base1_0898 call and a plain buffer copy.
        if (!noExtraPacket) {
            vi3 = 256;
            vi1 &= vi3;
            executed += 5;
            if (vi1 != 0) {
                // vf2..vf5 take quadwords 38..41 for the callee.
                vf2 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 608));
                vf3 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 624));
                // The output base at quadword 72 advances by 159, and a result of 931 is replaced
                // by 613, so a base of 613 alternates with 772. vi13 reads the base before the new
                // value is stored, so the callee gets the old one, and register vi4 keeps 931 even
                // when memory gets 613.
                vi4 = vu.LoadInt16(72, 1);
                vi3 = 931;
                vf4 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 640));
                vf5 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 656));
                vi4 += 159;
                vi12 = (ushort)(short)vu.LoadInt16(58, 8);
                vi13 = (ushort)(short)vu.LoadInt16(72, 1);
                vi1 = 613;
                vu.StoreInt16(72, vi4, 1);
                executed += 12;
                if (vi4 == vi3) {
                    vu.StoreInt16(72, vi1, 1);
                    executed += 1;
                }
                // vi15 is set to 1615 just before the call; the callee receives it through vu.VI.
                vi15 = 1615;
                executed += 2;
                vu.VF[1] = vf1;
                vu.VF[2] = vf2;
                vu.VF[3] = vf3;
                vu.VF[4] = vf4;
                vu.VF[5] = vf5;
                vu.VF[6] = vf6;
                vu.VF[7] = vf7;
                vu.VF[8] = vf8;
                vu.VF[9] = vf9;
                vu.VF[10] = vf10;
                vu.VF[11] = vf11;
                vu.VF[12] = vf12;
                vu.VF[13] = vf13;
                vu.VF[14] = vf14;
                vu.VF[15] = vf15;
                vu.VF[16] = vf16;
                vu.VF[17] = vf17;
                vu.VI[1] = vi1;
                vu.VI[2] = vi2;
                vu.VI[3] = vi3;
                vu.VI[4] = vi4;
                vu.VI[5] = vi5;
                vu.VI[6] = vi6;
                vu.VI[7] = vi7;
                vu.VI[10] = vi10;
                vu.VI[11] = vi11;
                vu.VI[12] = vi12;
                vu.VI[13] = vi13;
                vu.VI[14] = vi14;
                vu.VI[15] = vi15;
                Sub_Base1_0898(vu, ref executed, ref acc, true);
                vf0 = vu.VF[0];
                vf1 = vu.VF[1];
                vf2 = vu.VF[2];
                vf3 = vu.VF[3];
                vf4 = vu.VF[4];
                vf5 = vu.VF[5];
                vf6 = vu.VF[6];
                vf7 = vu.VF[7];
                vf8 = vu.VF[8];
                vf9 = vu.VF[9];
                vf10 = vu.VF[10];
                vf11 = vu.VF[11];
                vf12 = vu.VF[12];
                vf13 = vu.VF[13];
                vf14 = vu.VF[14];
                vf15 = vu.VF[15];
                vf16 = vu.VF[16];
                vf17 = vu.VF[17];
                vi1 = vu.VI[1];
                vi2 = vu.VI[2];
                vi3 = vu.VI[3];
                vi4 = vu.VI[4];
                vi5 = vu.VI[5];
                vi6 = vu.VI[6];
                vi7 = vu.VI[7];
                vi10 = vu.VI[10];
                vi11 = vu.VI[11];
                vi12 = vu.VI[12];
                vi13 = vu.VI[13];
                vi14 = vu.VI[14];
                vi15 = vu.VI[15];
                // Threshold check after the callee, as on the bit-128 path.
                if (executed >= FlushThreshold) {
                    vu.ACC = acc;
                    vu.TotalInstructionsExecuted += executed;
                    vu.VF[1] = vf1;
                    vu.VF[2] = vf2;
                    vu.VF[3] = vf3;
                    vu.VF[4] = vf4;
                    vu.VF[5] = vf5;
                    vu.VF[6] = vf6;
                    vu.VF[7] = vf7;
                    vu.VF[8] = vf8;
                    vu.VF[9] = vf9;
                    vu.VF[10] = vf10;
                    vu.VF[11] = vf11;
                    vu.VF[12] = vf12;
                    vu.VF[13] = vf13;
                    vu.VF[14] = vf14;
                    vu.VF[15] = vf15;
                    vu.VF[16] = vf16;
                    vu.VF[17] = vf17;
                    vu.VI[1] = vi1;
                    vu.VI[2] = vi2;
                    vu.VI[3] = vi3;
                    vu.VI[4] = vi4;
                    vu.VI[5] = vi5;
                    vu.VI[6] = vi6;
                    vu.VI[7] = vi7;
                    vu.VI[10] = vi10;
                    vu.VI[11] = vi11;
                    vu.VI[12] = vi12;
                    vu.VI[13] = vi13;
                    vu.VI[14] = vi14;
                    vu.VI[15] = vi15;
                    return;
                }
                executed += 2;
            } else {
                // Copy path: vi1 keeps the old base and vi5 the advanced one. After the wrap
                // check, vi3 reads the stored base again, so it sees 613 if the base wrapped.
                vi5 = vu.LoadInt16(72, 1);
                vi4 = 931;
                vi1 = vu.LoadInt16(72, 1);
                vi5 += 159;
                vi3 = 613;
                vu.StoreInt16(72, vi5, 1);
                executed += 7;
                if (vi5 == vi4) {
                    vu.StoreInt16(72, vi3, 1);
                    executed += 1;
                }
                // vi4 = count at Top + 1 passes, and each pass copies three consecutive quadwords.
                // A count of 2 runs three passes and moves 9 quadwords from the old area to the
                // new one.
                vi4 = vu.LoadInt16(vi2 & 1023, 8);
                vi3 = vu.LoadInt16(72, 1);
                vi4 += 1;
                executed += 3;
                while (true) {
                    vf3 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi1 & 1023) << 4));
                    // Both pointers are kept masked to 0..1023 in the register itself, not only at
                    // the address.
                    vi1 = (ushort)(vi1 + 1 & 1023);
                    vf2 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi1 & 1023) << 4));
                    vi1 = (ushort)(vi1 + 1 & 1023);
                    vf1 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi1 & 1023) << 4));
                    vi1 = (ushort)(vi1 + 1 & 1023);
                    vi4 -= 1;
                    Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi3 & 1023) << 4)) = vf3;
                    vi3 = (ushort)(vi3 + 1 & 1023);
                    Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi3 & 1023) << 4)) = vf2;
                    vi3 = (ushort)(vi3 + 1 & 1023);
                    Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (vi3 & 1023) << 4)) = vf1;
                    vi3 = (ushort)(vi3 + 1 & 1023);
                    executed += 8;
                    // The same signed bottom test as the other loops, so at least one pass runs.
                    if ((short)vi4 <= 0) break;
                    if (executed < FlushThreshold) continue;
                    vu.ACC = acc;
                    vu.TotalInstructionsExecuted += executed;
                    vu.VF[1] = vf1;
                    vu.VF[2] = vf2;
                    vu.VF[3] = vf3;
                    vu.VF[4] = vf4;
                    vu.VF[5] = vf5;
                    vu.VF[6] = vf6;
                    vu.VF[7] = vf7;
                    vu.VF[8] = vf8;
                    vu.VF[9] = vf9;
                    vu.VF[10] = vf10;
                    vu.VF[11] = vf11;
                    vu.VF[12] = vf12;
                    vu.VF[13] = vf13;
                    vu.VF[14] = vf14;
                    vu.VF[15] = vf15;
                    vu.VF[16] = vf16;
                    vu.VF[17] = vf17;
                    vu.VI[1] = vi1;
                    vu.VI[2] = vi2;
                    vu.VI[3] = vi3;
                    vu.VI[4] = vi4;
                    vu.VI[5] = vi5;
                    vu.VI[6] = vi6;
                    vu.VI[7] = vi7;
                    vu.VI[10] = vi10;
                    vu.VI[11] = vi11;
                    vu.VI[12] = vi12;
                    vu.VI[13] = vi13;
                    vu.VI[14] = vi14;
                    vu.VI[15] = vi15;
                    return;
                }
            }
            // vi2 becomes (halfword at quadword 57, component 2) + 4 and is stored into quadword
            // base+1. After this, vi2 no longer holds Top.
            vi2 = vu.LoadInt16(57, 2);
            vi1 = vu.LoadInt16(72, 1);
            vi2 += 4;
            vu.StoreInt16(vi1 + 1 & 1023, vi2, 8);
            if (Sse41.IsSupported) {
                vf1 = Sse41.Blend(vf1, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 912)), (byte)(0b0010u));
            } else {
                vf1 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, -1, 0, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 912)), vf1);
            }
            if (Sse41.IsSupported) {
                vf1 = Sse41.Blend(vf1, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 912)), (byte)(0b0001u));
            } else {
                vf1 = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 912)), vf1);
            }
            packetSlot = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, 912));
            if (Sse41.IsSupported) {
                packetSlot = Sse41.Blend(packetSlot, vf1, (byte)(0b0010u));
            } else {
                packetSlot = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, -1, 0, 0)), vf1, packetSlot);
            }
            if (Sse41.IsSupported) {
                packetSlot = Sse41.Blend(packetSlot, vf1, (byte)(0b0001u));
            } else {
                packetSlot = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), vf1, packetSlot);
            }
            // Second kick, from the current base in vi1, in the same two forms as the first.
            if (vu.XgKickUsesOnlyPacketData) {
                vu.ExecXgKickAddress(vi1);
            } else {
                vu.VF[1] = vf1;
                vu.VF[2] = vf2;
                vu.VF[3] = vf3;
                vu.VF[4] = vf4;
                vu.VF[5] = vf5;
                vu.VF[6] = vf6;
                vu.VF[7] = vf7;
                vu.VF[8] = vf8;
                vu.VF[9] = vf9;
                vu.VF[10] = vf10;
                vu.VF[11] = vf11;
                vu.VF[12] = vf12;
                vu.VF[13] = vf13;
                vu.VF[14] = vf14;
                vu.VF[15] = vf15;
                vu.VF[16] = vf16;
                vu.VF[17] = vf17;
                vu.VI[1] = vi1;
                vu.VI[2] = vi2;
                vu.VI[3] = vi3;
                vu.VI[4] = vi4;
                vu.VI[5] = vi5;
                vu.VI[6] = vi6;
                vu.VI[7] = vi7;
                vu.VI[10] = vi10;
                vu.VI[11] = vi11;
                vu.VI[12] = vi12;
                vu.VI[13] = vi13;
                vu.VI[14] = vi14;
                vu.VI[15] = vi15;
                vu.ExecXgKick(1);
                vf0 = vu.VF[0];
                vf1 = vu.VF[1];
                vf2 = vu.VF[2];
                vf3 = vu.VF[3];
                vf4 = vu.VF[4];
                vf5 = vu.VF[5];
                vf6 = vu.VF[6];
                vf7 = vu.VF[7];
                vf8 = vu.VF[8];
                vf9 = vu.VF[9];
                vf10 = vu.VF[10];
                vf11 = vu.VF[11];
                vf12 = vu.VF[12];
                vf13 = vu.VF[13];
                vf14 = vu.VF[14];
                vf15 = vu.VF[15];
                vf16 = vu.VF[16];
                vf17 = vu.VF[17];
                vi1 = vu.VI[1];
                vi2 = vu.VI[2];
                vi3 = vu.VI[3];
                vi4 = vu.VI[4];
                vi5 = vu.VI[5];
                vi6 = vu.VI[6];
                vi7 = vu.VI[7];
                vi10 = vu.VI[10];
                vi11 = vu.VI[11];
                vi12 = vu.VI[12];
                vi13 = vu.VI[13];
                vi14 = vu.VI[14];
                vi15 = vu.VI[15];
            }
            // Counted for the tail of the extra-packet path.
            executed += 9;
        }
        // Every path ends by advancing the base at quadword 72 with the same 159 step and the
        // 931-to-613 wrap. On the extra-packet path, this is the base's second advance in this
        // call.
        vi2 = vu.LoadInt16(72, 1);
        vi3 = 931;
        vi2 += 159;
        vi1 = 613;
        vu.StoreInt16(72, vi2, 1);
        executed += 6;
        if (vi2 == vi3) {
            vu.StoreInt16(72, vi1, 1);
            executed += 1;
        }
        // Unlike the early exits, the final exit sets vu.Tpc to 13232 before writing the state
        // back.
        executed += 2;
        vu.ACC = acc;
        vu.Tpc = 13232;
        // The whole count, including what callees added through the ref parameter, goes into the
        // running total.
        vu.TotalInstructionsExecuted += executed;
        vu.VF[1] = vf1;
        vu.VF[2] = vf2;
        vu.VF[3] = vf3;
        vu.VF[4] = vf4;
        vu.VF[5] = vf5;
        vu.VF[6] = vf6;
        vu.VF[7] = vf7;
        vu.VF[8] = vf8;
        vu.VF[9] = vf9;
        vu.VF[10] = vf10;
        vu.VF[11] = vf11;
        vu.VF[12] = vf12;
        vu.VF[13] = vf13;
        vu.VF[14] = vf14;
        vu.VF[15] = vf15;
        vu.VF[16] = vf16;
        vu.VF[17] = vf17;
        vu.VI[1] = vi1;
        vu.VI[2] = vi2;
        vu.VI[3] = vi3;
        vu.VI[4] = vi4;
        vu.VI[5] = vi5;
        vu.VI[6] = vi6;
        vu.VI[7] = vi7;
        vu.VI[10] = vi10;
        vu.VI[11] = vi11;
        vu.VI[12] = vi12;
        vu.VI[13] = vi13;
        vu.VI[14] = vi14;
        vu.VI[15] = vi15;
    }
}
