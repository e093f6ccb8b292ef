using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.GsRenderer.Vu1;

internal static partial class Vu1AotPrograms
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Base_0010(Vu1State vu)
    {
        // Data memory is taken as a raw byte reference so each 16-byte row can be reinterpreted in
        // place as a four-float vector.
        ref byte _dm = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        Vector128<float> _acc = vu.ACC;
        int _cycles = 0;
        // vf0 is only read here; just vf1 to vf9 and vi1 are stored back at the end.
        Vector128<float> vf0 = vu.VF[0], vf1 = vu.VF[1], vf2 = vu.VF[2], vf3 = vu.VF[3], vf4 = vu.VF[4], vf5 = vu.VF[5], vf6 = vu.VF[6], vf7 = vu.VF[7], vf8 = vu.VF[8], vf9 = vu.VF[9];
        ushort vi1 = vu.VI[1];

        vi1 = vu.Top;
        // Row indices wrap at 1024 rows of 16 bytes: for Top 1022 the four loads read rows 1022,
        // 1023, 0 and 1.
        vf3 = BlendXyz(vf3, Row(ref _dm, (vi1 & 1023) << 4));
        vf6 = BlendXyz(vf6, Mul(vf3, vf3, 14u));
        vf2 = BlendXyz(vf2, Row(ref _dm, ((short)vi1 + 1 & 1023) << 4));
        // These three steps build vf7.w = vf0.w * (x² + y² + z²) of vf6 through ACC.w, adding one
        // component per step. The same pattern repeats below for vf5 and vf4.
        _acc = BlendW(_acc, Mul(vf0, Vector128.Shuffle(vf6, Vector128.Create(0)), 1u));
        vf1 = BlendXyz(vf1, Row(ref _dm, ((short)vi1 + 2 & 1023) << 4));
        _acc = BlendW(_acc, Madd(_acc, vf0, Vector128.Shuffle(vf6, Vector128.Create(1)), 1u));
        vu.I = BitConverter.UInt32BitsToSingle(1006699012u);
        vf7 = BlendW(vf7, Madd(_acc, vf0, Vector128.Shuffle(vf6, Vector128.Create(2)), 1u));
        vf9 = BlendXyz(vf9, Row(ref _dm, ((short)vi1 + 3 & 1023) << 4));
        vf4 = BlendXyz(vf4, Mul(vf1, vf1, 14u));

        ref Vector128<float> row6 = ref Row(ref _dm, 96);
        row6 = BlendXyz(row6, vf3);
        vf5 = BlendXyz(vf5, Mul(vf2, vf2, 14u));
        // Square roots pass through a two-stage P queue. Here both P and PendingP get the root for
        // vf3. Each later round first moves PendingP into P and then queues the next root, so P
        // trails the newest result by one round.
        vu.P = vu.PendingP = Ps2Float.Sqrt(vf7.GetElement(3));
        _acc = BlendW(_acc, Mul(vf0, Vector128.Shuffle(vf5, Vector128.Create(0)), 1u));

        ref Vector128<float> row7 = ref Row(ref _dm, 112);
        row7 = BlendXyz(row7, vf2);
        _acc = BlendW(_acc, Madd(_acc, vf0, Vector128.Shuffle(vf5, Vector128.Create(1)), 1u));

        ref Vector128<float> row8 = ref Row(ref _dm, 128);
        row8 = BlendXyz(row8, vf1);
        vf7 = BlendW(vf7, Madd(_acc, vf0, Vector128.Shuffle(vf5, Vector128.Create(2)), 1u));

        ref Vector128<float> row9 = ref Row(ref _dm, 144);
        row9 = BlendXyz(row9, vf9);
        _acc = BlendW(_acc, Mul(vf0, Vector128.Shuffle(vf4, Vector128.Create(0)), 1u));
        vu.P = vu.PendingP;
        vu.PendingP = Ps2Float.Sqrt(vf7.GetElement(3));
        _acc = BlendW(_acc, Madd(_acc, vf0, Vector128.Shuffle(vf4, Vector128.Create(1)), 1u));
        // vf8.w takes the root for vf3, so the next Q is vf0.w divided by it and scales vf3. The
        // following two rounds do the same for vf2 and then vf1.
        vf8 = BlendW(vf8, Vector128.Create(vu.P));
        vf7 = BlendW(vf7, Madd(_acc, vf0, Vector128.Shuffle(vf4, Vector128.Create(2)), 1u));

        vu.Q = Ps2Float.Div(vf0.GetElement(3), vf8.GetElement(3));
        vu.P = vu.PendingP;
        vu.PendingP = Ps2Float.Sqrt(vf7.GetElement(3));
        vf3 = BlendXyz(vf3, Mul(vf3, Vector128.Create(vu.Q), 14u));
        vf8 = BlendW(vf8, Vector128.Create(vu.P));
        vu.Q = Ps2Float.Div(vf0.GetElement(3), vf8.GetElement(3));
        vu.P = vu.PendingP;
        vf8 = BlendW(vf8, Vector128.Create(vu.P));
        vf2 = BlendXyz(vf2, Mul(vf2, Vector128.Create(vu.Q), 14u));
        vu.Q = Ps2Float.Div(vf0.GetElement(3), vf8.GetElement(3));
        vf1 = BlendXyz(vf1, Mul(vf1, Vector128.Create(vu.Q), 14u));

        vf3 = BlendXyz(vf3, Mul(vf3, Vector128.Create(vu.I), 14u));
        vu.I = BitConverter.UInt32BitsToSingle(1006699012u);
        vf2 = BlendXyz(vf2, Mul(vf2, Vector128.Create(vu.I), 14u));
        vu.I = BitConverter.UInt32BitsToSingle(1006699012u);
        vf1 = BlendXyz(vf1, Mul(vf1, Vector128.Create(vu.I), 14u));

        ref Vector128<float> row59 = ref Row(ref _dm, 944);
        row59 = BlendXyz(row59, vf3);
        ref Vector128<float> row60 = ref Row(ref _dm, 960);
        row60 = BlendXyz(row60, vf2);
        ref Vector128<float> row61 = ref Row(ref _dm, 976);
        row61 = BlendXyz(row61, vf1);

        // A fixed count for this block is added to the running total, and Tpc is set to the
        // address where execution resumes.
        _cycles = 31;
        vu.ACC = _acc;
        vu.Tpc = 264;
        vu.TotalInstructionsExecuted += _cycles;
        vu.VF[1] = vf1;
        vu.VF[2] = vf2;
        vu.VF[3] = vf3;
        vu.VF[4] = vf4;
        vu.VF[5] = vf5;
        vu.VF[6] = vf6;
        vu.VF[7] = vf7;
        vu.VF[8] = vf8;
        vu.VF[9] = vf9;
        vu.VI[1] = vi1;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static ref Vector128<float> Row(ref byte dm, int offset)
            => ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dm, offset));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> BlendXyz(Vector128<float> dst, Vector128<float> src)
            => Sse41.IsSupported ? Sse41.Blend(dst, src, 7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), src, dst);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> BlendW(Vector128<float> dst, Vector128<float> src)
            => Sse41.IsSupported ? Sse41.Blend(dst, src, 8) : Vector128.ConditionalSelect(Vector128.Create(0, 0, 0, -1).AsSingle(), src, dst);

        // Clears the magnitude of lanes whose exponent is zero, keeping the sign.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> Flush(Vector128<uint> bits, Vector128<uint> exp)
            => Vector128.AndNot(bits, Vector128.Equals(exp, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> Mul(Vector128<float> x, Vector128<float> y, uint dest)
        {
            Vector128<uint> bits = (x * y).AsUInt32();
            Vector128<uint> exp = bits & Vector128.Create(0x7F800000u);
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exp, Vector128.Create(0x7F800000u))) != 0u)
                return Ps2Float.VecMul(x, y, dest);
            return Flush(bits, exp);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> Madd(Vector128<float> acc, Vector128<float> x, Vector128<float> y, uint dest)
        {
            Vector128<uint> prod = (x * y).AsUInt32();
            Vector128<uint> prodExp = prod & Vector128.Create(0x7F800000u);
            Vector128<uint> sum = (acc + Flush(prod, prodExp)).AsUInt32();
            Vector128<uint> sumExp = sum & Vector128.Create(0x7F800000u);
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(sumExp, Vector128.Create(0x7F800000u)) | Vector128.Equals(prodExp, Vector128.Create(0x7F800000u))) != 0u)
                return Ps2Float.VecMadd(acc, x, y, dest);
            return Flush(sum, sumExp);
        }
    }
}
