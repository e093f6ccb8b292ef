/*
 * Runs one routine against a Vu1State. It copies the float and integer registers it uses into
 * locals and loops once per pass over the input quadwords at vi4. Each pass offsets and transforms
 * a loaded position through vf20–vf23, clip-tests it, and then either writes vi3 into four output
 * slots or goes on to a sine and square-root block that brackets calls to Sub_Ovl3_1C90 and
 * Sub_Ovl3_1F48. Each float add, subtract and multiply runs in plain SIMD first; it falls back to
 * Ps2Float when a lane's exponent is all ones, and otherwise flushes zero-exponent lanes to signed
 * zero. A running cycle count capped at 65536 can stop the loop early. When vi13 is used up, the
 * routine runs an XgKick, calls Sub_Base0_0380 and sets Tpc.
 */
using System;
using System.IO;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

#pragma warning disable CS0162, CS0429, IDE1006

namespace Castaway.GsRenderer.Vu1;

internal static partial class Vu1AotPrograms
{
    /// <summary>
    /// Runs until vi13 stops being positive or cyclesSince reaches 65536, whichever comes first. On
    /// either path the written registers, ACC and the charged count are stored back into vu before
    /// returning. NoInlining keeps this large body out of its callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Ovl3_2608(Vu1State vu)
    {
        // Reads through this raw reference are not bounds-checked. Each vector load masks its
        // quadword index to 0–1023 and then shifts it left by 4, so the furthest read ends at byte
        // 1023×16+16 = 16384. DataMem must therefore hold at least 16384 bytes.
        ref byte dataMem = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        // ACC lives in this local for the whole call. The helpers receive it by reference, and
        // vu.ACC is written only on the two exit paths at the end.
        var acc = vu.ACC;
        // Each section adds a fixed cost as it runs. Every comparison with 65536 can end the
        // routine early, and the total is added to vu.TotalInstructionsExecuted on exit.
        int cyclesSince = 0;
        // Only registers this method touches are cached. vf0, vf13, vf14, vf20–vf23, vi3 and vi5
        // are only read here, so they are reloaded after each helper call but never written back.
        // Every other cached register is spilled before each call.
        var vf0 = vu.VF[0];
        var vf5 = vu.VF[5];
        var vf7 = vu.VF[7];
        var vf8 = vu.VF[8];
        var vf9 = vu.VF[9];
        var vf13 = vu.VF[13];
        var vf14 = vu.VF[14];
        var vf15 = vu.VF[15];
        var vf16 = vu.VF[16];
        var vf18 = vu.VF[18];
        var vf19 = vu.VF[19];
        var vf20 = vu.VF[20];
        var vf21 = vu.VF[21];
        var vf22 = vu.VF[22];
        var vf23 = vu.VF[23];
        var vf30 = vu.VF[30];
        var vf31 = vu.VF[31];
        // Per pass, vi2 advances by 12 and vi4 by 2, and vi13 drops by 1. The loop ends once vi13
        // is no longer positive as a signed 16-bit value.
        ushort vi2 = vu.VI[2];
        ushort vi3 = vu.VI[3];
        ushort vi4 = vu.VI[4];
        ushort vi5 = vu.VI[5];
        ushort vi10 = vu.VI[10];
        ushort vi11 = vu.VI[11];
        ushort vi13 = vu.VI[13];
        ushort vi14 = vu.VI[14];
        ushort vi15 = vu.VI[15];
        // The routine enters its loop in the middle. The first iteration skips the load, transform
        // and clip block and starts at the sine step, so on that pass vi13 is not decremented and
        // vi4 does not advance.
        bool firstPass = true;
        // Set only when the loop ends because vi13 is used up, never when the cycle budget runs
        // out. It selects the XgKick and Sub_Base0_0380 tail after the loop.
        bool kick = false;
        while (true)
        {
            if (!firstPass)
            {
                // The decrement wraps as a 16-bit value, so 0 becomes 65535. The later signed test
                // reads that as −1, which still ends the loop.
                vi13 = unchecked((ushort)((vi13) + (-1)));
                // Loads the quadword at vi4 as four floats. The index is masked to 10 bits before
                // the ×16 shift, so vi4 = 1024 reads quadword 0 instead of running past the
                // buffer.
                vf5 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, (vi4 & 1023) << 4));
                // Operator precedence makes this (vi4 + 1) & 1023, the next quadword, with the
                // same wrap: vi4 = 1023 gives quadword 0. vi14 comes from the same quadword as
                // vf18 and later decides whether vf15.xy are subtracted from vf0.xy.
                vi14 = vu.LoadInt16((short)(vi4) + 1 & 1023, 4);
                vf18 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, ((short)(vi4) + 1 & 1023) << 4));
                // Quadword 939 is a fixed location read again on every pass. Its xyz lanes are
                // added to the loaded position below.
                vf30 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 939 << 4));
                // Each arithmetic step follows one pattern. It computes in IEEE SIMD, views the
                // result as bits and isolates the exponent field with mask 0x7F800000. If any
                // lane's exponent is all ones (infinity or NaN), the matching Ps2Float routine
                // redoes the whole operation; otherwise lanes with a zero exponent are cleared to
                // signed zero.
                var _bc0 = vf0;
                var _bc1 = Vector128.Shuffle(vf5, Vector128.Create(3, 3, 3, 3));
                var _aint0 = (_bc0 + _bc1).AsUInt32();
                var _aint1 = _aint0 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
                Vector128<float> _res0;
                {
                    // ExtractMostSignificantBits is non-zero as soon as one lane matches. A single
                    // overflowing lane therefore sends all four lanes down the Ps2Float path.
                    if (Vector128.ExtractMostSignificantBits(Vector128.Equals(_aint1, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u))) != 0)
                    {
                        // The trailing mask names the same lanes as the blend that follows,
                        // counted from the other end. 8u pairs with blend 1 (lane 0), 4u with 2,
                        // 3u with 12, 1u with 8, 14u with 7 and 12u with 3. Calls without a mask
                        // write all four lanes and are not blended.
                        _res0 = Ps2Float.VecAdd(vf0, Vector128.Shuffle(vf5, Vector128.Create(3, 3, 3, 3)), 8u);
                    }
                    else
                    {
                        // Equals gives all-ones for zero-exponent lanes, and the AND with
                        // 0x7FFFFFFF plus AndNot then clear every bit except the sign. Example:
                        // denormal 0x000116C2 becomes 0x00000000, and 0x800116C2 becomes
                        // 0x80000000 (−0). Normal lanes such as 0x3F800000 pass through unchanged.
                        _res0 = Vector128.AndNot(_aint0, Vector128.Equals(_aint1, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                    }
                }
                // Only lane 0 changes, giving vf16.x = vf0.x + vf5.w. Blend immediate 1 and the
                // ConditionalSelect mask (−1,0,0,0) pick the same lane, so both branches give the
                // same result.
                vf16 = Sse41.IsSupported ? Sse41.Blend(vf16, _res0, 1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), _res0, vf16);
                var _bc2 = vf9;
                var _bc3 = vf9;
                // Subtracting vf9 from itself zeroes every finite lane. Infinity minus infinity is
                // NaN in IEEE, which has an all-ones exponent, so such lanes send the operation to
                // Ps2Float.VecSub.
                var _aint2 = (_bc2 - _bc3).AsUInt32();
                var _aint3 = _aint2 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
                {
                    if (Vector128.ExtractMostSignificantBits(Vector128.Equals(_aint3, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u))) != 0)
                    {
                        vf9 = Ps2Float.VecSub(vf9, vf9);
                    }
                    else
                    {
                        vf9 = Vector128.AndNot(_aint2, Vector128.Equals(_aint3, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                    }
                }
                // vf9 has just been zeroed, so this leaves vf9.z and vf9.w equal to vf0.w through
                // lanes 2 and 3 (blend 12), while x and y stay zero.
                var _bc4 = vf9;
                var _bc5 = Vector128.Shuffle(vf0, Vector128.Create(3, 3, 3, 3));
                var _aint4 = (_bc4 + _bc5).AsUInt32();
                var _aint5 = _aint4 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
                Vector128<float> _res1;
                {
                    if (Vector128.ExtractMostSignificantBits(Vector128.Equals(_aint5, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u))) != 0)
                    {
                        _res1 = Ps2Float.VecAdd(vf9, Vector128.Shuffle(vf0, Vector128.Create(3, 3, 3, 3)), 3u);
                    }
                    else
                    {
                        _res1 = Vector128.AndNot(_aint4, Vector128.Equals(_aint5, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                    }
                }
                vf9 = Sse41.IsSupported ? Sse41.Blend(vf9, _res1, 12) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, -1).AsSingle(), _res1, vf9);
                // Lane 3 only: vf5.w becomes vf0.w + vf18.x, and the step after subtracts vf0.w
                // again. In exact arithmetic vf5.w ends up equal to vf18.x, though rounding can
                // leave it slightly different.
                var _bc6 = vf0;
                var _bc7 = Vector128.Shuffle(vf18, Vector128.Create(0, 0, 0, 0));
                var _aint6 = (_bc6 + _bc7).AsUInt32();
                var _aint7 = _aint6 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
                Vector128<float> _res2;
                {
                    if (Vector128.ExtractMostSignificantBits(Vector128.Equals(_aint7, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u))) != 0)
                    {
                        _res2 = Ps2Float.VecAdd(vf0, Vector128.Shuffle(vf18, Vector128.Create(0, 0, 0, 0)), 1u);
                    }
                    else
                    {
                        _res2 = Vector128.AndNot(_aint6, Vector128.Equals(_aint7, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                    }
                }
                vf5 = Sse41.IsSupported ? Sse41.Blend(vf5, _res2, 8) : Vector128.ConditionalSelect(Vector128.Create(0, 0, 0, -1).AsSingle(), _res2, vf5);
                var _bc8 = vf5;
                var _bc9 = Vector128.Shuffle(vf0, Vector128.Create(3, 3, 3, 3));
                var _aint8 = (_bc8 - _bc9).AsUInt32();
                var _aint9 = _aint8 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
                Vector128<float> _res3;
                {
                    if (Vector128.ExtractMostSignificantBits(Vector128.Equals(_aint9, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u))) != 0)
                    {
                        _res3 = Ps2Float.VecSub(vf5, Vector128.Shuffle(vf0, Vector128.Create(3, 3, 3, 3)), 1u);
                    }
                    else
                    {
                        _res3 = Vector128.AndNot(_aint8, Vector128.Equals(_aint9, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                    }
                }
                vf5 = Sse41.IsSupported ? Sse41.Blend(vf5, _res3, 8) : Vector128.ConditionalSelect(Vector128.Create(0, 0, 0, -1).AsSingle(), _res3, vf5);
                // vf8 is zeroed the same way as vf9. It is not read again in this method before
                // being spilled.
                var _bc10 = vf8;
                var _bc11 = vf8;
                var _aint10 = (_bc10 - _bc11).AsUInt32();
                var _aint11 = _aint10 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
                {
                    if (Vector128.ExtractMostSignificantBits(Vector128.Equals(_aint11, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u))) != 0)
                    {
                        vf8 = Ps2Float.VecSub(vf8, vf8);
                    }
                    else
                    {
                        vf8 = Vector128.AndNot(_aint10, Vector128.Equals(_aint11, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                    }
                }
                // Each pass consumes two quadwords, vf5 and vf18, so the input index moves on by
                // 2.
                vi4 = unchecked((ushort)((vi4) + 2));
                // Adds the fixed quadword 939 to the loaded position in lanes x, y and z (blend
                // 7). Lane w keeps the value worked out from vf18.x above.
                var _bc12 = vf30;
                var _bc13 = vf5;
                var _aint12 = (_bc12 + _bc13).AsUInt32();
                var _aint13 = _aint12 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
                Vector128<float> _res4;
                {
                    if (Vector128.ExtractMostSignificantBits(Vector128.Equals(_aint13, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u))) != 0)
                    {
                        _res4 = Ps2Float.VecAdd(vf30, vf5, 14u);
                    }
                    else
                    {
                        _res4 = Vector128.AndNot(_aint12, Vector128.Equals(_aint13, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                    }
                }
                vf5 = Sse41.IsSupported ? Sse41.Blend(vf5, _res4, 7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), _res4, vf5);
                // The next four steps form a matrix–vector product: acc = vf20·x, then acc +=
                // vf21·y and vf22·z, then vf7 = acc + vf23·vf0.w. Example: with vf20–vf22 as unit
                // axes, vf23 = (0,0,5,0), vf5 = (1,2,3,·) and vf0.w = 1, vf7 = (1,2,8,0).
                var _bc14 = vf20;
                var _bc15 = Vector128.Shuffle(vf5, Vector128.Create(0, 0, 0, 0));
                var _aint14 = (_bc14 * _bc15).AsUInt32();
                var _aint15 = _aint14 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
                {
                    if (Vector128.ExtractMostSignificantBits(Vector128.Equals(_aint15, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u))) != 0)
                    {
                        // This multiply writes all four lanes of acc with no mask. It replaces
                        // whatever an earlier pass or helper left there.
                        acc = Ps2Float.VecMul(vf20, Vector128.Shuffle(vf5, Vector128.Create(0, 0, 0, 0)));
                    }
                    else
                    {
                        acc = Vector128.AndNot(_aint14, Vector128.Equals(_aint15, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                    }
                }
                var _bc17 = vf21;
                var _bc18 = Vector128.Shuffle(vf5, Vector128.Create(1, 1, 1, 1));
                var _aint16 = (_bc17 * _bc18).AsUInt32();
                var _aint17 = _aint16 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
                // Multiply-adds are checked in two stages: the product is flushed on its own, then
                // added to acc and flushed again. The Ps2Float.VecMadd fallback runs if any lane
                // of the sum or of the unflushed product has an all-ones exponent.
                var _prod0 = Vector128.AndNot(_aint16, Vector128.Equals(_aint17, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                var _aint18 = (acc + _prod0).AsUInt32();
                var _aint19 = _aint18 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
                {
                    if (Vector128.ExtractMostSignificantBits(Vector128.Equals(_aint19, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u)) | Vector128.Equals(_aint17, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u))) != 0)
                    {
                        acc = Ps2Float.VecMadd(acc, vf21, Vector128.Shuffle(vf5, Vector128.Create(1, 1, 1, 1)));
                    }
                    else
                    {
                        acc = Vector128.AndNot(_aint18, Vector128.Equals(_aint19, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                    }
                }
                var _bc20 = vf22;
                var _bc21 = Vector128.Shuffle(vf5, Vector128.Create(2, 2, 2, 2));
                var _aint20 = (_bc20 * _bc21).AsUInt32();
                var _aint21 = _aint20 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
                var _prod1 = Vector128.AndNot(_aint20, Vector128.Equals(_aint21, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                var _aint22 = (acc + _prod1).AsUInt32();
                var _aint23 = _aint22 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
                {
                    if (Vector128.ExtractMostSignificantBits(Vector128.Equals(_aint23, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u)) | Vector128.Equals(_aint21, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u))) != 0)
                    {
                        acc = Ps2Float.VecMadd(acc, vf22, Vector128.Shuffle(vf5, Vector128.Create(2, 2, 2, 2)));
                    }
                    else
                    {
                        acc = Vector128.AndNot(_aint22, Vector128.Equals(_aint23, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                    }
                }
                // The fourth term uses vf0.w instead of a lane of vf5, so vf5.w plays no part in
                // the transform.
                var _bc23 = vf23;
                var _bc24 = Vector128.Shuffle(vf0, Vector128.Create(3, 3, 3, 3));
                var _aint24 = (_bc23 * _bc24).AsUInt32();
                var _aint25 = _aint24 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
                var _prod2 = Vector128.AndNot(_aint24, Vector128.Equals(_aint25, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                var _aint26 = (acc + _prod2).AsUInt32();
                var _aint27 = _aint26 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
                {
                    if (Vector128.ExtractMostSignificantBits(Vector128.Equals(_aint27, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u)) | Vector128.Equals(_aint25, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u))) != 0)
                    {
                        // This last multiply-add writes to vf7 rather than acc, so acc keeps the
                        // three-term partial sum.
                        vf7 = Ps2Float.VecMadd(acc, vf23, Vector128.Shuffle(vf0, Vector128.Create(3, 3, 3, 3)));
                    }
                    else
                    {
                        vf7 = Vector128.AndNot(_aint26, Vector128.Equals(_aint27, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                    }
                }
                vu.I = BitConverter.UInt32BitsToSingle(0x3EAAA64Cu);
                var _bc25 = vf7;
                var _bc26 = Vector128.Create(vu.I);
                var _aint28 = (_bc25 * _bc26).AsUInt32();
                var _aint29 = _aint28 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
                Vector128<float> _res5;
                {
                    if (Vector128.ExtractMostSignificantBits(Vector128.Equals(_aint29, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u))) != 0)
                    {
                        _res5 = Ps2Float.VecMul(vf7, Vector128.Create(vu.I), 12u);
                    }
                    else
                    {
                        _res5 = Vector128.AndNot(_aint28, Vector128.Equals(_aint29, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                    }
                }
                // Only x and y of vf7 are scaled (blend 3); z and w keep the transform result.
                vf7 = Sse41.IsSupported ? Sse41.Blend(vf7, _res5, 3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), _res5, vf7);
                // vf7 is passed as both operands, and vu.ClipFlags is read straight after this
                // call.
                vu.ExecClip(vf7, vf7);
                vi11 = 63;
                // Twelve flag bits are kept, then ANDed with 63 so that only bits 0–5 decide the
                // branch. Example: flags 0x0C0 give 0x0C0 & 63 = 0 and the pass carries on, while
                // 0x041 gives 1 and the branch below is taken.
                vi10 = (ushort)(vu.ClipFlags & 4095u);
                vi11 &= vi10;
                // 32 is the fixed charge for the block above and is added whether or not the
                // branch is taken.
                cyclesSince += 32;
                // Any non-zero low clip bit skips the sine block and both helper calls for this
                // pass.
                if (vi11 != 0)
                {
                    // Writes vi3 into four slots 2, 5, 8 and 11 quadwords past vi2, three apart,
                    // all inside the 12-quadword block this pass owns. Each address wraps at 1024,
                    // like the loads.
                    vu.StoreInt16((short)(vi2) + 2 & 1023, vi3, 1);
                    vu.StoreInt16((short)(vi2) + 5 & 1023, vi3, 1);
                    vu.StoreInt16((short)(vi2) + 8 & 1023, vi3, 1);
                    vu.StoreInt16((short)(vi2) + 11 & 1023, vi3, 1);
                    // Advances vi2 by the same 12 that the normal path adds at the bottom of the
                    // loop, so output stays aligned whichever path a pass takes.
                    vi2 = unchecked((ushort)((vi2) + 12));
                    cyclesSince += 7;
                    // The signed cast makes vi13 values from 0x8000 upward negative, so they end
                    // the loop the same way zero does.
                    if ((short)vi13 > 0)
                    {
                        // continue returns to the top with firstPass already false. The next pass
                        // therefore loads new input rather than running the sine block.
                        if (cyclesSince < 65536) continue;
                        break;
                    }
                    // vi13 is used up on this path, so kick is set and 2 more cycles are charged
                    // before the tail.
                    cyclesSince += 2;
                    kick = true;
                    break;
                }
            }
            // Reached on the first pass and by every later pass whose low clip bits were all zero.
            firstPass = false;
            // The sine of vf5.w is written to both P and PendingP. The repeat below reassigns P
            // from PendingP, so the two agree before the helper runs.
            vu.P = vu.PendingP = MathF.Sin(vf5.GetElement(3));
            // vi15 gets a different fixed value before each helper call (1219, 1239, then 1245)
            // and is spilled with the other integer registers.
            vi15 = 1219;
            vu.P = vu.PendingP;
            cyclesSince += 2;
            // Spill: every register this method writes goes back into vu so that Sub_Ovl3_1C90
            // sees current values. A register left off this list would reach the helper stale, so
            // any new write to another register must be added to every spill list.
            vu.VF[5] = vf5;
            vu.VF[7] = vf7;
            vu.VF[8] = vf8;
            vu.VF[9] = vf9;
            vu.VF[15] = vf15;
            vu.VF[16] = vf16;
            vu.VF[18] = vf18;
            vu.VF[19] = vf19;
            vu.VF[30] = vf30;
            vu.VF[31] = vf31;
            vu.VI[2] = vi2;
            vu.VI[4] = vi4;
            vu.VI[10] = vi10;
            vu.VI[11] = vi11;
            vu.VI[13] = vi13;
            vu.VI[14] = vi14;
            vu.VI[15] = vi15;
            // acc and cyclesSince go by reference, so any change the helper makes to either is
            // seen by this loop.
            Sub_Ovl3_1C90(vu, ref cyclesSince, ref acc, true);
            // Reloads all cached registers, including the read-only ones. The helper works on vu
            // directly, and its changes must replace the locals.
            vf0 = vu.VF[0];
            vf5 = vu.VF[5];
            vf7 = vu.VF[7];
            vf8 = vu.VF[8];
            vf9 = vu.VF[9];
            vf13 = vu.VF[13];
            vf14 = vu.VF[14];
            vf15 = vu.VF[15];
            vf16 = vu.VF[16];
            vf18 = vu.VF[18];
            vf19 = vu.VF[19];
            vf20 = vu.VF[20];
            vf21 = vu.VF[21];
            vf22 = vu.VF[22];
            vf23 = vu.VF[23];
            vf30 = vu.VF[30];
            vf31 = vu.VF[31];
            vi2 = vu.VI[2];
            vi3 = vu.VI[3];
            vi4 = vu.VI[4];
            vi5 = vu.VI[5];
            vi10 = vu.VI[10];
            vi11 = vu.VI[11];
            vi13 = vu.VI[13];
            vi14 = vu.VI[14];
            vi15 = vu.VI[15];
            // If the helper has brought the count to the budget, the loop breaks with kick still
            // false. The common exit then stores state without setting Tpc.
            if (cyclesSince >= 65536) break;
            // Shuffle (1,2,3,0) moves vf0.x into lane 3, and blend 8 writes only that lane, giving
            // vf30.w = vf0.x.
            vf30 = Sse41.IsSupported ? Sse41.Blend(vf30, Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), 8) : Vector128.ConditionalSelect(Vector128.Create(0, 0, 0, -1).AsSingle(), Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), vf30);
            // vf15.x takes whatever P holds after the helper returns, read from vu rather than
            // from the sine computed before the call.
            vf15 = Sse41.IsSupported ? Sse41.Blend(vf15, Vector128.Create(vu.P), 1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), Vector128.Create(vu.P), vf15);
            // Lane 0 only: vf31.x = vf0.x + vf0.w.
            var _bc27 = vf0;
            var _bc28 = Vector128.Shuffle(vf0, Vector128.Create(3, 3, 3, 3));
            var _aint30 = (_bc27 + _bc28).AsUInt32();
            var _aint31 = _aint30 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
            Vector128<float> _res6;
            {
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(_aint31, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u))) != 0)
                {
                    _res6 = Ps2Float.VecAdd(vf0, Vector128.Shuffle(vf0, Vector128.Create(3, 3, 3, 3)), 8u);
                }
                else
                {
                    _res6 = Vector128.AndNot(_aint30, Vector128.Equals(_aint31, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                }
            }
            vf31 = Sse41.IsSupported ? Sse41.Blend(vf31, _res6, 1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), _res6, vf31);
            // vf30.x = vf15.x squared; only lane 0 is kept.
            var _bc29 = vf15;
            var _bc30 = vf15;
            var _aint32 = (_bc29 * _bc30).AsUInt32();
            var _aint33 = _aint32 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
            Vector128<float> _res7;
            {
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(_aint33, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u))) != 0)
                {
                    _res7 = Ps2Float.VecMul(vf15, vf15, 8u);
                }
                else
                {
                    _res7 = Vector128.AndNot(_aint32, Vector128.Equals(_aint33, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                }
            }
            vf30 = Sse41.IsSupported ? Sse41.Blend(vf30, _res7, 1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), _res7, vf30);
            // vf30.x = vf31.x − vf15.x², the value fed to the square root. Example: if vf0.x +
            // vf0.w is 1 and vf15.x is 0.6, this gives 1 − 0.36 = 0.64.
            var _bc31 = vf31;
            var _bc32 = vf30;
            var _aint34 = (_bc31 - _bc32).AsUInt32();
            var _aint35 = _aint34 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
            Vector128<float> _res8;
            {
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(_aint35, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u))) != 0)
                {
                    _res8 = Ps2Float.VecSub(vf31, vf30, 8u);
                }
                else
                {
                    _res8 = Vector128.AndNot(_aint34, Vector128.Equals(_aint35, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                }
            }
            vf30 = Sse41.IsSupported ? Sse41.Blend(vf30, _res8, 1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), _res8, vf30);
            // Ps2Float.Sqrt of vf30.x goes into P and PendingP, and the line after copies it into
            // lane 1 of vf15. Continuing the example, vf15.y = 0.8.
            vu.P = vu.PendingP = Ps2Float.Sqrt(vf30.GetElement(0));
            vu.P = vu.PendingP;
            vf15 = Sse41.IsSupported ? Sse41.Blend(vf15, Vector128.Create(vu.P), 2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), Vector128.Create(vu.P), vf15);
            // 10 cycles cover the steps since the reload; the optional subtraction below adds 1
            // more.
            cyclesSince += 10;
            // vi14, read from the second input quadword of the pass, selects this step. When vi14
            // is zero, vf15.xy stay as computed.
            if (vi14 != 0)
            {
                var _bc33 = vf0;
                var _bc34 = vf15;
                var _aint36 = (_bc33 - _bc34).AsUInt32();
                var _aint37 = _aint36 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
                Vector128<float> _res9;
                {
                    if (Vector128.ExtractMostSignificantBits(Vector128.Equals(_aint37, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u))) != 0)
                    {
                        _res9 = Ps2Float.VecSub(vf0, vf15, 12u);
                    }
                    else
                    {
                        _res9 = Vector128.AndNot(_aint36, Vector128.Equals(_aint37, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                    }
                }
                // vf15.x and vf15.y become vf0.x − vf15.x and vf0.y − vf15.y (blend 3); z and w
                // are untouched.
                vf15 = Sse41.IsSupported ? Sse41.Blend(vf15, _res9, 3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), _res9, vf15);
                cyclesSince += 1;
            }
            // Cross weights: here vf30.x = vf16.x · vf15.y, and in the next step vf30.y = vf16.y ·
            // vf15.x. Each is one lane taken from a broadcast product.
            var _bc35 = vf16;
            var _bc36 = Vector128.Shuffle(vf15, Vector128.Create(1, 1, 1, 1));
            var _aint38 = (_bc35 * _bc36).AsUInt32();
            var _aint39 = _aint38 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
            Vector128<float> _res10;
            {
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(_aint39, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u))) != 0)
                {
                    _res10 = Ps2Float.VecMul(vf16, Vector128.Shuffle(vf15, Vector128.Create(1, 1, 1, 1)), 8u);
                }
                else
                {
                    _res10 = Vector128.AndNot(_aint38, Vector128.Equals(_aint39, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                }
            }
            vf30 = Sse41.IsSupported ? Sse41.Blend(vf30, _res10, 1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), _res10, vf30);
            var _bc37 = vf16;
            var _bc38 = Vector128.Shuffle(vf15, Vector128.Create(0, 0, 0, 0));
            var _aint40 = (_bc37 * _bc38).AsUInt32();
            var _aint41 = _aint40 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
            Vector128<float> _res11;
            {
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(_aint41, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u))) != 0)
                {
                    _res11 = Ps2Float.VecMul(vf16, Vector128.Shuffle(vf15, Vector128.Create(0, 0, 0, 0)), 4u);
                }
                else
                {
                    _res11 = Vector128.AndNot(_aint40, Vector128.Equals(_aint41, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                }
            }
            vf30 = Sse41.IsSupported ? Sse41.Blend(vf30, _res11, 2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), _res11, vf30);
            // Builds vf18.xyz = vf13 · vf30.x + vf14 · vf30.y through acc. Blend 7 keeps vf18.w at
            // its earlier value.
            var _bc39 = vf13;
            var _bc40 = Vector128.Shuffle(vf30, Vector128.Create(0, 0, 0, 0));
            var _aint42 = (_bc39 * _bc40).AsUInt32();
            var _aint43 = _aint42 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
            Vector128<float> _res12;
            {
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(_aint43, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u))) != 0)
                {
                    _res12 = Ps2Float.VecMul(vf13, Vector128.Shuffle(vf30, Vector128.Create(0, 0, 0, 0)), 14u);
                }
                else
                {
                    _res12 = Vector128.AndNot(_aint42, Vector128.Equals(_aint43, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                }
            }
            // Only acc.xyz is replaced; acc.w keeps the value left by the transform or by the
            // helper.
            acc = Sse41.IsSupported ? Sse41.Blend(acc, _res12, 7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), _res12, acc);
            var _bc41 = vf14;
            var _bc42 = Vector128.Shuffle(vf30, Vector128.Create(1, 1, 1, 1));
            var _aint44 = (_bc41 * _bc42).AsUInt32();
            var _aint45 = _aint44 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
            var _prod3 = Vector128.AndNot(_aint44, Vector128.Equals(_aint45, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
            var _aint46 = (acc + _prod3).AsUInt32();
            var _aint47 = _aint46 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
            Vector128<float> _res13;
            {
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(_aint47, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u)) | Vector128.Equals(_aint45, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u))) != 0)
                {
                    _res13 = Ps2Float.VecMadd(acc, vf14, Vector128.Shuffle(vf30, Vector128.Create(1, 1, 1, 1)), 14u);
                }
                else
                {
                    _res13 = Vector128.AndNot(_aint46, Vector128.Equals(_aint47, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                }
            }
            vf18 = Sse41.IsSupported ? Sse41.Blend(vf18, _res13, 7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), _res13, vf18);
            // Straight weights: vf31.x = vf16.x · vf15.x and vf31.y = vf16.y · vf15.y (blend 3).
            // Example: with vf16.xy = (1,1), vf15.xy = (0.6,0.8), vf13 = (1,0,0) and vf14 =
            // (0,1,0), vf18.xyz ends as (0.8,0.6,0) and vf19.xyz as (0.6,−0.8,0).
            var _bc43 = vf16;
            var _bc44 = vf15;
            var _aint48 = (_bc43 * _bc44).AsUInt32();
            var _aint49 = _aint48 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
            Vector128<float> _res14;
            {
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(_aint49, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u))) != 0)
                {
                    _res14 = Ps2Float.VecMul(vf16, vf15, 12u);
                }
                else
                {
                    _res14 = Vector128.AndNot(_aint48, Vector128.Equals(_aint49, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                }
            }
            vf31 = Sse41.IsSupported ? Sse41.Blend(vf31, _res14, 3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), _res14, vf31);
            // vf19.xyz = vf13 · vf31.x − vf14 · vf31.y. Its fallback test covers both the product
            // and the difference, as the multiply-add test does.
            var _bc45 = vf13;
            var _bc46 = Vector128.Shuffle(vf31, Vector128.Create(0, 0, 0, 0));
            var _aint50 = (_bc45 * _bc46).AsUInt32();
            var _aint51 = _aint50 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
            Vector128<float> _res15;
            {
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(_aint51, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u))) != 0)
                {
                    _res15 = Ps2Float.VecMul(vf13, Vector128.Shuffle(vf31, Vector128.Create(0, 0, 0, 0)), 14u);
                }
                else
                {
                    _res15 = Vector128.AndNot(_aint50, Vector128.Equals(_aint51, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                }
            }
            acc = Sse41.IsSupported ? Sse41.Blend(acc, _res15, 7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), _res15, acc);
            var _bc47 = vf14;
            var _bc48 = Vector128.Shuffle(vf31, Vector128.Create(1, 1, 1, 1));
            var _aint52 = (_bc47 * _bc48).AsUInt32();
            var _aint53 = _aint52 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
            var _prod4 = Vector128.AndNot(_aint52, Vector128.Equals(_aint53, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
            var _aint54 = (acc - _prod4).AsUInt32();
            var _aint55 = _aint54 & Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u);
            Vector128<float> _res16;
            {
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(_aint55, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u)) | Vector128.Equals(_aint53, Vector128.Create(0x7F800000u, 0x7F800000u, 0x7F800000u, 0x7F800000u))) != 0)
                {
                    _res16 = Ps2Float.VecMsub(acc, vf14, Vector128.Shuffle(vf31, Vector128.Create(1, 1, 1, 1)), 14u);
                }
                else
                {
                    _res16 = Vector128.AndNot(_aint54, Vector128.Equals(_aint55, Vector128.Create(0x00000000u, 0x00000000u, 0x00000000u, 0x00000000u)) & Vector128.Create(0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu, 0x7FFFFFFFu)).AsSingle();
                }
            }
            vf19 = Sse41.IsSupported ? Sse41.Blend(vf19, _res16, 7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), _res16, vf19);
            vi15 = 1239;
            // 9 cycles are charged for the block that builds vf18 and vf19.
            cyclesSince += 9;
            vu.VF[5] = vf5;
            vu.VF[7] = vf7;
            vu.VF[8] = vf8;
            vu.VF[9] = vf9;
            vu.VF[15] = vf15;
            vu.VF[16] = vf16;
            vu.VF[18] = vf18;
            vu.VF[19] = vf19;
            vu.VF[30] = vf30;
            vu.VF[31] = vf31;
            vu.VI[2] = vi2;
            vu.VI[4] = vi4;
            vu.VI[10] = vi10;
            vu.VI[11] = vi11;
            vu.VI[13] = vi13;
            vu.VI[14] = vi14;
            vu.VI[15] = vi15;
            // The second helper follows the same spill, call and reload sequence as Sub_Ovl3_1C90,
            // with vi15 now 1239.
            Sub_Ovl3_1F48(vu, ref cyclesSince, ref acc, true);
            vf0 = vu.VF[0];
            vf5 = vu.VF[5];
            vf7 = vu.VF[7];
            vf8 = vu.VF[8];
            vf9 = vu.VF[9];
            vf13 = vu.VF[13];
            vf14 = vu.VF[14];
            vf15 = vu.VF[15];
            vf16 = vu.VF[16];
            vf18 = vu.VF[18];
            vf19 = vu.VF[19];
            vf20 = vu.VF[20];
            vf21 = vu.VF[21];
            vf22 = vu.VF[22];
            vf23 = vu.VF[23];
            vf30 = vu.VF[30];
            vf31 = vu.VF[31];
            vi2 = vu.VI[2];
            vi3 = vu.VI[3];
            vi4 = vu.VI[4];
            vi5 = vu.VI[5];
            vi10 = vu.VI[10];
            vi11 = vu.VI[11];
            vi13 = vu.VI[13];
            vi14 = vu.VI[14];
            vi15 = vu.VI[15];
            // A second budget check; breaking here also skips the kick and the final helper.
            if (cyclesSince >= 65536) break;
            // vi13 is tested as the helpers left it. On the first pass it was never decremented,
            // so that pass ends the loop only if vi13 arrived already non-positive.
            bool moreVertices = (short)vi13 > 0;
            // Each completed pass reserves 12 output quadwords, matching the clipped path.
            vi2 = unchecked((ushort)((vi2) + 12));
            cyclesSince += 2;
            if (moreVertices)
            {
                // Going on also needs budget left, and the 2 cycles just added can be what reaches
                // 65536.
                if (cyclesSince < 65536) continue;
                break;
            }
            kick = true;
            break;
        }
        if (kick)
        {
            // Two kick paths. The first passes the value of vi5 directly and needs no register
            // sync. The second passes the constant 5, so vu is brought up to date first and every
            // cached register is reloaded afterwards.
            if (vu.XgKickUsesOnlyPacketData)
            {
                vu.ExecXgKickAddress(vi5);
            }
            else
            {
                vu.VF[5] = vf5;
                vu.VF[7] = vf7;
                vu.VF[8] = vf8;
                vu.VF[9] = vf9;
                vu.VF[15] = vf15;
                vu.VF[16] = vf16;
                vu.VF[18] = vf18;
                vu.VF[19] = vf19;
                vu.VF[30] = vf30;
                vu.VF[31] = vf31;
                vu.VI[2] = vi2;
                vu.VI[4] = vi4;
                vu.VI[10] = vi10;
                vu.VI[11] = vi11;
                vu.VI[13] = vi13;
                vu.VI[14] = vi14;
                vu.VI[15] = vi15;
                vu.ExecXgKick(5);
                vf0 = vu.VF[0];
                vf5 = vu.VF[5];
                vf7 = vu.VF[7];
                vf8 = vu.VF[8];
                vf9 = vu.VF[9];
                vf13 = vu.VF[13];
                vf14 = vu.VF[14];
                vf15 = vu.VF[15];
                vf16 = vu.VF[16];
                vf18 = vu.VF[18];
                vf19 = vu.VF[19];
                vf20 = vu.VF[20];
                vf21 = vu.VF[21];
                vf22 = vu.VF[22];
                vf23 = vu.VF[23];
                vf30 = vu.VF[30];
                vf31 = vu.VF[31];
                vi2 = vu.VI[2];
                vi3 = vu.VI[3];
                vi4 = vu.VI[4];
                vi5 = vu.VI[5];
                vi10 = vu.VI[10];
                vi11 = vu.VI[11];
                vi13 = vu.VI[13];
                vi14 = vu.VI[14];
                vi15 = vu.VI[15];
            }
            // vi15 becomes 1245, then the third helper runs under the same spill and reload
            // sequence.
            vi15 = 1245;
            cyclesSince += 4;
            vu.VF[5] = vf5;
            vu.VF[7] = vf7;
            vu.VF[8] = vf8;
            vu.VF[9] = vf9;
            vu.VF[15] = vf15;
            vu.VF[16] = vf16;
            vu.VF[18] = vf18;
            vu.VF[19] = vf19;
            vu.VF[30] = vf30;
            vu.VF[31] = vf31;
            vu.VI[2] = vi2;
            vu.VI[4] = vi4;
            vu.VI[10] = vi10;
            vu.VI[11] = vi11;
            vu.VI[13] = vi13;
            vu.VI[14] = vi14;
            vu.VI[15] = vi15;
            Sub_Base0_0380(vu, ref cyclesSince, ref acc, true);
            vf0 = vu.VF[0];
            vf5 = vu.VF[5];
            vf7 = vu.VF[7];
            vf8 = vu.VF[8];
            vf9 = vu.VF[9];
            vf13 = vu.VF[13];
            vf14 = vu.VF[14];
            vf15 = vu.VF[15];
            vf16 = vu.VF[16];
            vf18 = vu.VF[18];
            vf19 = vu.VF[19];
            vf20 = vu.VF[20];
            vf21 = vu.VF[21];
            vf22 = vu.VF[22];
            vf23 = vu.VF[23];
            vf30 = vu.VF[30];
            vf31 = vu.VF[31];
            vi2 = vu.VI[2];
            vi3 = vu.VI[3];
            vi4 = vu.VI[4];
            vi5 = vu.VI[5];
            vi10 = vu.VI[10];
            vi11 = vu.VI[11];
            vi13 = vu.VI[13];
            vi14 = vu.VI[14];
            vi15 = vu.VI[15];
            // Only when budget remains after Sub_Base0_0380 does the routine finish this way. It
            // charges 2 more cycles, stores ACC, sets Tpc to 9976 and adds the count, then spills
            // and returns.
            if (cyclesSince < 65536)
            {
                cyclesSince += 2;
                vu.ACC = acc;
                // Tpc is written only here; the exit below does not touch it.
                vu.Tpc = 9976;
                vu.TotalInstructionsExecuted += cyclesSince;
                vu.VF[5] = vf5;
                vu.VF[7] = vf7;
                vu.VF[8] = vf8;
                vu.VF[9] = vf9;
                vu.VF[15] = vf15;
                vu.VF[16] = vf16;
                vu.VF[18] = vf18;
                vu.VF[19] = vf19;
                vu.VF[30] = vf30;
                vu.VF[31] = vf31;
                vu.VI[2] = vi2;
                vu.VI[4] = vi4;
                vu.VI[10] = vi10;
                vu.VI[11] = vi11;
                vu.VI[13] = vi13;
                vu.VI[14] = vi14;
                vu.VI[15] = vi15;
                return;
            }
        }
        // Shared exit, reached by any break taken at or past 65536 and by the kick tail when
        // Sub_Base0_0380 uses up the budget.
        vu.ACC = acc;
        // Adds all the cycles charged in this call at once, including those the helpers added
        // through the ref parameter.
        vu.TotalInstructionsExecuted += cyclesSince;
        vu.VF[5] = vf5;
        vu.VF[7] = vf7;
        vu.VF[8] = vf8;
        vu.VF[9] = vf9;
        vu.VF[15] = vf15;
        vu.VF[16] = vf16;
        vu.VF[18] = vf18;
        vu.VF[19] = vf19;
        vu.VF[30] = vf30;
        vu.VF[31] = vf31;
        vu.VI[2] = vi2;
        vu.VI[4] = vi4;
        vu.VI[10] = vi10;
        vu.VI[11] = vi11;
        vu.VI[13] = vi13;
        vu.VI[14] = vi14;
        vu.VI[15] = vi15;
    }
}
