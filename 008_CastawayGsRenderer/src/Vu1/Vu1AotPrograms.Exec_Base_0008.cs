/*
 * Runs one fixed VU1 program as straight-line code against a Vu1State. It copies VF0–VF9 and ACC
 * into locals, reads four quadwords starting at Top from data memory, and writes their xyz to
 * bytes 96–144. For the first three quadwords it sums the squared components, weighted by v0.w,
 * into v7.w through ACC. It takes square roots through the P/PendingP pair and scales each vector
 * by Q = v0.w / that root, then by I. The results go to bytes 944–976, and the locals, ACC, Tpc,
 * VI[1] and the instruction count are written back.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.GsRenderer.Vu1;

/// <summary>
/// Ahead-of-time compiled bodies for a subset of verified VU1 programs.
/// Each body is a straight-line sequence of SIMD operations with the
/// PS2 float special cases (overflow, denormal flush) handled inline.
/// </summary>
internal static partial class Vu1AotPrograms
{
    /// <summary>
    /// Every VF register used is held in a local for the whole body, so vu.VF is touched only at
    /// entry and exit; VF0 is only read and is never stored back.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Base_0008(Vu1State vu)
    {
        // ref byte rather than Span<byte>: the raw 128-bit field loads
        // map directly onto Vector128<float> values, so a bounds-checked
        // Span<byte> would pay for a needless range check on every address.
        ref var dm = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);

        var acc = vu.ACC;
        var cycle = 0;
        var v0 = vu.VF[0];
        var v1 = vu.VF[1];
        var v2 = vu.VF[2];
        var v3 = vu.VF[3];
        var v4 = vu.VF[4];
        var v5 = vu.VF[5];
        var v6 = vu.VF[6];
        var v7 = vu.VF[7];
        var v8 = vu.VF[8];
        var v9 = vu.VF[9];

        // Each address masks to 1023 quadwords and shifts left by 4 into bytes, so Top=1023 gives
        // byte 16368 and Top+1 wraps to byte 0.
        ushort ts_1 = vu.Top;

        v3 = BlendXyz(v3, Qword(ref dm, (ts_1 & 1023) << 4));
        // Lane-wise squaring leaves x², y² and z² in v6.xyz; the next three ACC steps sum them
        // into a single w lane.
        v6 = BlendXyz(v6, MulFtz(v3, v3, 14u));
        // The short cast leaves the low ten bits unchanged after masking: Top=32768 becomes
        // -32768, adding 1 gives -32767, and & 1023 gives 1.
        v2 = BlendXyz(v2, Qword(ref dm, ((short)ts_1 + 1 & 1023) << 4));
        // Only w lanes matter here: acc.w = v0.w·v6.x, then acc.w plus v0.w·v6.y, and v7.w
        // receives that plus v0.w·v6.z.
        acc = BlendW(acc, MulFtz(v0, Vector128.Shuffle(v6, Vector128.Create(0)), 1u));
        v1 = BlendXyz(v1, Qword(ref dm, ((short)ts_1 + 2 & 1023) << 4));
        acc = BlendW(acc, MaddFtz(acc, v0, Vector128.Shuffle(v6, Vector128.Create(1))));
        vu.I = BitConverter.UInt32BitsToSingle(0x3C010204u);
        v7 = BlendW(v7, MaddFtz(acc, v0, Vector128.Shuffle(v6, Vector128.Create(2))));
        v9 = BlendXyz(v9, Qword(ref dm, ((short)ts_1 + 3 & 1023) << 4));
        v4 = BlendXyz(v4, MulFtz(v1, v1, 14u));

        Qword(ref dm, 96) = BlendXyz(Qword(ref dm, 96), v3);
        v5 = BlendXyz(v5, MulFtz(v2, v2, 14u));
        // The first root is written to both P and PendingP; each later stage moves PendingP into P
        // before overwriting PendingP, so P runs one result behind.
        vu.P = vu.PendingP = Ps2Float.Sqrt(Vector128.GetElement(v7, 3));
        acc = BlendW(acc, MulFtz(v0, Vector128.Shuffle(v5, Vector128.Create(0)), 1u));

        Qword(ref dm, 112) = BlendXyz(Qword(ref dm, 112), v2);
        acc = BlendW(acc, MaddFtz(acc, v0, Vector128.Shuffle(v5, Vector128.Create(1))));

        Qword(ref dm, 128) = BlendXyz(Qword(ref dm, 128), v1);
        v7 = BlendW(v7, MaddFtz(acc, v0, Vector128.Shuffle(v5, Vector128.Create(2))));

        Qword(ref dm, 144) = BlendXyz(Qword(ref dm, 144), v9);
        acc = BlendW(acc, MulFtz(v0, Vector128.Shuffle(v4, Vector128.Create(0)), 1u));
        // P must read PendingP before the new Sqrt replaces it, or the first root would be
        // skipped.
        vu.P = vu.PendingP;
        vu.PendingP = Ps2Float.Sqrt(Vector128.GetElement(v7, 3));
        acc = BlendW(acc, MaddFtz(acc, v0, Vector128.Shuffle(v4, Vector128.Create(1))));
        v8 = BlendW(v8, Vector128.Create(vu.P));
        v7 = BlendW(v7, MaddFtz(acc, v0, Vector128.Shuffle(v4, Vector128.Create(2))));

        // Q = v0.w / sqrt(v0.w·(x²+y²+z²)); with v0.w = 1 and v3 = (3,4,0) the sum is 25, the root
        // 5, Q 0.2, and v3 becomes (0.6,0.8,0).
        vu.Q = Ps2Float.Div(Vector128.GetElement(v0, 3), Vector128.GetElement(v8, 3));
        vu.P = vu.PendingP;
        vu.PendingP = Ps2Float.Sqrt(Vector128.GetElement(v7, 3));
        // Each vector is scaled by the Q built from its own sum: v3 first, then v2 and v1 with the
        // next two roots.
        v3 = BlendXyz(v3, MulFtz(v3, Vector128.Create(vu.Q), 14u));
        v8 = BlendW(v8, Vector128.Create(vu.P));

        vu.Q = Ps2Float.Div(Vector128.GetElement(v0, 3), Vector128.GetElement(v8, 3));
        vu.P = vu.PendingP;
        v8 = BlendW(v8, Vector128.Create(vu.P));
        v2 = BlendXyz(v2, MulFtz(v2, Vector128.Create(vu.Q), 14u));

        vu.Q = Ps2Float.Div(Vector128.GetElement(v0, 3), Vector128.GetElement(v8, 3));
        v1 = BlendXyz(v1, MulFtz(v1, Vector128.Create(vu.Q), 14u));

        v3 = BlendXyz(v3, MulFtz(v3, Vector128.Create(vu.I), 14u));
        vu.I = BitConverter.UInt32BitsToSingle(0x3C010204u);
        v2 = BlendXyz(v2, MulFtz(v2, Vector128.Create(vu.I), 14u));
        vu.I = BitConverter.UInt32BitsToSingle(0x3C010204u);
        v1 = BlendXyz(v1, MulFtz(v1, Vector128.Create(vu.I), 14u));

        // Only xyz of each destination quadword change; w keeps what memory already held.
        Qword(ref dm, 944) = BlendXyz(Qword(ref dm, 944), v3);
        Qword(ref dm, 960) = BlendXyz(Qword(ref dm, 960), v2);
        Qword(ref dm, 976) = BlendXyz(Qword(ref dm, 976), v1);

        // The body adds a fixed 32 to TotalInstructionsExecuted and sets Tpc to 264.
        cycle += 32;
        vu.ACC = acc;
        vu.Tpc = 264;
        vu.TotalInstructionsExecuted += cycle;
        vu.VF[1] = v1;
        vu.VF[2] = v2;
        vu.VF[3] = v3;
        vu.VF[4] = v4;
        vu.VF[5] = v5;
        vu.VF[6] = v6;
        vu.VF[7] = v7;
        vu.VF[8] = v8;
        vu.VF[9] = v9;
        vu.VI[1] = ts_1;

        // Reinterprets the 16 bytes at byteOffset as a writable vector with no bounds check; the
        // 1023 masks keep Top-relative offsets below 16384.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static ref Vector128<float> Qword(ref byte mem, int byteOffset)
            => ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, byteOffset));

        // Immediate 0x07 takes lanes x, y and z from src and keeps dst.w; the fallback mask
        // selects the same lanes.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> BlendXyz(Vector128<float> dst, Vector128<float> src)
            => Sse41.IsSupported
                ? Sse41.Blend(dst, src, 0x07)
                : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), src, dst);

        // Immediate 0x08 takes only the w lane from src.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> BlendW(Vector128<float> dst, Vector128<float> src)
            => Sse41.IsSupported
                ? Sse41.Blend(dst, src, 0x08)
                : Vector128.ConditionalSelect(Vector128.Create(0, 0, 0, -1).AsSingle(), src, dst);

        // Native multiply with denormal flush; falls back to the exact
        // PS2 multiply when any lane overflows the exponent range.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> MulFtz(Vector128<float> x, Vector128<float> y, uint mode)
        {
            // An all-ones exponent field means the host result is infinity or NaN; one such lane
            // sends the whole vector to the fallback.
            var raw = (x * y).AsUInt32();
            var exp = raw & Vector128.Create(0x7F800000u);
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exp, Vector128.Create(0x7F800000u))) != 0u)
            {
                return Ps2Float.VecMul(x, y, mode);
            }

            // Lanes with a zero exponent (zero or denormal) keep only their sign bit, so
            // 0x80000001 becomes 0x80000000.
            return Vector128.AndNot(raw, Vector128.Equals(exp, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
        }

        // Native multiply-add with denormal flush; falls back to the exact
        // PS2 multiply-add when the product or the sum overflows.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> MaddFtz(Vector128<float> accum, Vector128<float> x, Vector128<float> y)
        {
            var prodRaw = (x * y).AsUInt32();
            var prodExp = prodRaw & Vector128.Create(0x7F800000u);
            // The product is flushed before the add, so a denormal product contributes a signed
            // zero to the sum.
            var prod = Vector128.AndNot(prodRaw, Vector128.Equals(prodExp, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
            var sumRaw = (accum + prod).AsUInt32();
            var sumExp = sumRaw & Vector128.Create(0x7F800000u);
            if (Vector128.ExtractMostSignificantBits(
                    Vector128.Equals(sumExp, Vector128.Create(0x7F800000u)) |
                    Vector128.Equals(prodExp, Vector128.Create(0x7F800000u))) != 0u)
            {
                return Ps2Float.VecMadd(accum, x, y, 1u);
            }

            return Vector128.AndNot(sumRaw, Vector128.Equals(sumExp, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
        }
    }
}
