/*
 * Batched AVX2 versions of three vertex loops over a data memory of 1024 sixteen-byte quadwords,
 * addressed as bytes through dm, each iteration handling two rows by placing one row in each
 * 128-bit half of a Vector256. Each public entry checks Enabled and derives a pair count from a
 * counter register. It then checks that the added step cost keeps steps below 65536 and that the
 * touched quadword ranges stay in bounds and do not overlap, and returns with memory and registers
 * unchanged if any check fails. When range checks show the inputs have moderate exponents, plain
 * AVX arithmetic is used; otherwise Mul and Add pass results through Finish, which turns
 * zero-exponent results into signed zero and recomputes infinite or NaN results with Ps2Float.
 * After the loop the address, counter and status registers advance by the rows done and their cost
 * is added to steps; the skinned loop may stop early and then commits only its finished pairs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.GsRenderer.Vu1;

internal static partial class Vu1AotFastLoops
{
    /// <summary>
    /// Read once when the type initializes: requires AVX2, and setting the environment variable
    /// CASTAWAY_GEOMETRY_PAIRS to exactly "0" makes every loop here return at once.
    /// </summary>
    internal static readonly bool Enabled = Avx2.IsSupported &&
                                           !string.Equals(Environment.GetEnvironmentVariable("CASTAWAY_GEOMETRY_PAIRS"), "0", StringComparison.Ordinal);

    /// <summary>
    /// Each 128-bit half holds (0, 0, 1, 0); a Blend with mask 0b11001100 takes lanes 2 and 3 of
    /// each half from here, turning (x, y, z, w) into (x, y, 1, 0).
    /// </summary>
    private static readonly Vector256<float> Vf0Mr32_256 = Vector256.Create(0f, 0f, 1f, 0f, 0f, 0f, 1f, 0f);
    /// <summary>
    /// Converts integers with 12 fractional bits to float, e.g. 4096 becomes 1.0.
    /// </summary>
    private static readonly Vector256<float> Itof12Scale256 = Vector256.Create(1f / 4096f);
    /// <summary>
    /// Scaling by 16 before truncation keeps 4 fractional bits, e.g. 1.5 becomes 24.
    /// </summary>
    private static readonly Vector256<float> Ftoi4Scale256 = Vector256.Create(16f);
    /// <summary>
    /// The value the truncating conversion yields for NaN and out-of-range lanes; both Ftoi helpers
    /// compare against it.
    /// </summary>
    private static readonly Vector256<int> IntMin256 = Vector256.Create(int.MinValue);
    /// <summary>
    /// Sign-bit and exponent-field masks of a single-precision float.
    /// </summary>
    private static readonly Vector256<uint> SignMask256 = Vector256.Create(0x80000000u);
    private static readonly Vector256<uint> ExpMask256 = Vector256.Create(0x7f800000u);

    /// <summary>
    /// Marks lanes holding a nonzero denormal: the absolute bits minus one fall below 0x007fffff
    /// (unsigned) only for magnitudes 1 through 0x007fffff, while zero wraps to 0xffffffff and
    /// fails.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static Vector128<uint> DenormalLanes(Vector128<float> value)
    {
        return Vector128.LessThan(
            (value.AsUInt32() & Vector128.Create(0x7fffffffu)) - Vector128<uint>.One,
            Vector128.Create(0x007fffffu));
    }

    /// <summary>
    /// Same test as the 128-bit overload, applied to both halves at once.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static Vector256<uint> DenormalLanes(Vector256<float> value)
    {
        return Vector256.LessThan(
            (value.AsUInt32() & Vector256.Create(0x7fffffffu)) - Vector256<uint>.One,
            Vector256.Create(0x007fffffu));
    }

    /// <summary>
    /// Ors sticky bits into status and never clears them: bit 6 when any lane has a zero exponent
    /// field (zero or denormal), bit 7 when any lane with a nonzero exponent has its sign bit set.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void AccumulateSticky(ref ushort status, Vector256<float> projected)
    {
        Vector256<uint> bits = projected.AsUInt32();
        Vector256<uint> zero = Vector256.Equals(bits & ExpMask256, Vector256<uint>.Zero);
        if (Vector256.ExtractMostSignificantBits(zero) != 0)
            status = (ushort)(status | (1 << 6));
        // AndNot zeroes the zero-exponent lanes so only the signs of the other lanes reach the
        // mask; a negative zero therefore sets bit 6 but not bit 7.
        if (Vector256.ExtractMostSignificantBits(Vector256.AndNot(bits, zero)) != 0)
            status = (ushort)(status | (1 << 7));
    }

    /// <summary>
    /// Post-processes a raw AVX product or sum. If any lane's exponent is all ones (infinity or
    /// NaN), all eight lanes are recomputed by FinishExtended from the original operands. Otherwise
    /// lanes with a zero exponent keep only their sign, e.g. a denormal -1e-40 becomes -0 and
    /// +1e-40 becomes +0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static Vector256<float> Finish(Vector256<float> a, Vector256<float> b,
        Vector256<float> result, bool multiply)
    {
        Vector256<uint> bits = result.AsUInt32();
        Vector256<uint> exponent = bits & ExpMask256;
        if (Vector256.EqualsAny(exponent, ExpMask256))
            return FinishExtended(a, b, multiply);

        // Masking the zero-lane mask with 0x7fffffff clears the magnitude bits of those lanes and
        // leaves their sign bit.
        Vector256<uint> zero = Vector256.Equals(exponent, Vector256<uint>.Zero);
        return Vector256.AndNot(bits, zero & Vector256.Create(0x7fffffffu)).AsSingle();
    }

    /// <summary>
    /// NoInlining keeps this rare path out of the inlined callers; it recomputes each 128-bit half
    /// with Ps2Float.VecAdd or VecMul and discards the AVX result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static Vector256<float> FinishExtended(Vector256<float> a, Vector256<float> b, bool multiply)
    {
        if (!multiply)
            return Vector256.Create(Ps2Float.VecAdd(a.GetLower(), b.GetLower()),
                Ps2Float.VecAdd(a.GetUpper(), b.GetUpper()));
        return Vector256.Create(Ps2Float.VecMul(a.GetLower(), b.GetLower()),
            Ps2Float.VecMul(a.GetUpper(), b.GetUpper()));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static Vector256<float> Mul(Vector256<float> a, Vector256<float> b)
    {
        return Finish(a, b, a * b, true);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static Vector256<float> Add(Vector256<float> a, Vector256<float> b)
    {
        return Finish(a, b, a + b, false);
    }

    /// <summary>
    /// Returns all-ones lanes whose absolute value is nonzero and outside [2^minExponent,
    /// 2^(maxExponent+1)). Subtracting the bits of 2^minExponent moves in-range magnitudes into [0,
    /// range), while smaller values, denormals included, wrap to large unsigned numbers. For -35
    /// and 24, subtract is 92 &lt;&lt; 23 and range is 60 &lt;&lt; 23: 1.0 (127 &lt;&lt; 23) gives
    /// 35 &lt;&lt; 23 and passes, but 2^25 gives 60 &lt;&lt; 23 and fails. Infinity and NaN always
    /// fail.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static Vector128<uint> OutsideRange(Vector128<float> value, int minExponent, int maxExponent)
    {
        Vector128<uint> bits = value.AsUInt32() & Vector128.Create(0x7fffffffu);
        Vector128<uint> subtract = Vector128.Create((uint)((minExponent + 127) << 23));
        Vector128<uint> range = Vector128.Create((uint)(((maxExponent - minExponent) + 1) << 23));
        Vector128<uint> normal = Vector128.GreaterThanOrEqual(bits - subtract, range);
        // Zero of either sign is never reported as out of range.
        Vector128<uint> zero = Vector128.Equals(bits, Vector128<uint>.Zero);
        return Vector128.AndNot(normal, zero);
    }

    /// <summary>
    /// True when every lane selected by lanes, in all four vectors, is zero or inside the exponent
    /// range. The default mask 0x7 checks x, y and z only, and 0x0f adds w. With the default [-35,
    /// 24], a product of two passing values lies between about 2^-70 and 2^50 in magnitude, far
    /// from the float overflow and denormal limits.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static bool BoundedMatrix(Vector128<float> a, Vector128<float> b, Vector128<float> c,
        Vector128<float> d, uint lanes = 0x7, int minimum = -35, int maximum = 24)
    {
        Vector128<uint> all = OutsideRange(a, minimum, maximum) | OutsideRange(b, minimum, maximum) |
                              OutsideRange(c, minimum, maximum) | OutsideRange(d, minimum, maximum);
        return (Vector128.ExtractMostSignificantBits(all) & lanes) == 0;
    }

    /// <summary>
    /// Computes a*x + b*y + c*z, adding the first two products before the third; both branches keep
    /// this order, and the unbounded branch passes every step through Finish.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static Vector256<float> Transform3(Vector256<float> a, Vector256<float> b, Vector256<float> c,
        Vector256<float> x, Vector256<float> y, Vector256<float> z, bool bounded)
    {
        if (bounded)
            return Avx.Add(Avx.Add(Avx.Multiply(a, x), Avx.Multiply(b, y)), Avx.Multiply(c, z));
        return Add(Add(Mul(a, x), Mul(b, y)), Mul(c, z));
    }

    /// <summary>
    /// Applies an affine transform with columns a, b and c. The x, y and z of each half of point
    /// are broadcast within that half (Avx.Permute works per 128-bit half), and translation is
    /// added; the w lane of point is ignored.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static Vector256<float> TransformPoint(Vector256<float> a, Vector256<float> b, Vector256<float> c,
        Vector256<float> translation, Vector256<float> point, bool bounded)
    {
        Vector256<float> local = point;
        Vector256<float> transformed = Transform3(a, b, c,
            Avx.Permute(local, 0b00_00_00_00),
            Avx.Permute(local, 0b01_01_01_01),
            Avx.Permute(local, 0b10_10_10_10), bounded);
        return bounded ? Avx.Add(transformed, translation) : Add(transformed, translation);
    }

    /// <summary>
    /// Maps float bits to integers that order like the floats, with denormals treated as zero. The
    /// magnitude is kept only when it is above 0x007fffff, then negated for negative inputs by (m ^
    /// s) - s with s = -1. E.g. -2.0 (0xc0000000) maps to -0x40000000, and both zeros and all
    /// denormals map to 0. NaN magnitudes lie above infinity's 0x7f800000, so NaN orders beyond
    /// infinity.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static Vector256<int> Ordered(Vector256<float> value)
    {
        Vector256<int> bits = value.AsInt32();
        Vector256<int> magnitude = bits & Vector256.Create(0x7fffffff);
        Vector256<int> denormal = magnitude & Vector256.GreaterThan(magnitude, Vector256.Create(0x007fffff));
        // s is -1 in negative lanes and 0 elsewhere.
        Vector256<int> sign = Avx2.ShiftRightArithmetic(bits, 31);
        return (denormal ^ sign) - sign;
    }

    /// <summary>
    /// True when no lane of either limit is a denormal or has an all-ones exponent (infinity or
    /// NaN); callers use it to choose float Min/Max over the Ordered comparison.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static bool OrdinaryLimits(Vector128<float> low, Vector128<float> high)
    {
        Vector128<uint> inf = Vector128.Create(0x7f800000u);
        Vector128<uint> special = DenormalLanes(low) | DenormalLanes(high) |
                                  Vector128.Equals(low.AsUInt32() & inf, inf) |
                                  Vector128.Equals(high.AsUInt32() & inf, inf);
        return special == Vector128<uint>.Zero;
    }

    /// <summary>
    /// Clamps each lane to [low, high]. Float Max then Min are used only when the limits are
    /// ordinary and no lane of value is infinite or NaN. Otherwise the test uses the Ordered
    /// integers, so denormals compare as zero and NaN compares above infinity. A lane below low
    /// first becomes low. The upper test then uses the larger of its own order and lowOrder, so
    /// high wins whenever low exceeds high. E.g. with low 1 and high 2, 0.5 gives 1, 5 gives 2 and
    /// 1.5 stays.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static Vector256<float> Clamp(Vector256<float> value, Vector256<float> low, Vector256<float> high,
        Vector256<int> lowOrder, Vector256<int> highOrder, bool ordinary)
    {
        if (ordinary && !Vector256.EqualsAny(value.AsUInt32() & ExpMask256, ExpMask256))
            return Avx.Min(high, Avx.Max(low, value));

        Vector256<int> ordered = Ordered(value);
        Vector256<float> first = Vector256.ConditionalSelect(
            Vector256.LessThan(ordered, lowOrder).AsSingle(), low, value);
        return Vector256.ConditionalSelect(
            Vector256.GreaterThan(Avx2.Max(ordered, lowOrder), highOrder).AsSingle(), high, first);
    }

    /// <summary>
    /// Clamps intensities to [0, 1] using integer operations. Lanes with the sign bit set and a
    /// nonzero magnitude are cleared to +0, while -0 passes through. The signed integer Min against
    /// 0x3f800000, the bits of 1.0, then caps positive values because positive float bits order
    /// like their values. Infinity and positive NaN become 1.0, and negative NaN becomes +0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static Vector256<float> ClampLight(Vector256<float> value)
    {
        Vector256<int> bits = value.AsInt32();
        Vector256<int> negative = Vector256.LessThan(bits, Vector256<int>.Zero) &
                                  Vector256.GreaterThan(bits & Vector256.Create(0x7fffffff), Vector256<int>.Zero);
        return Vector256.Min(Vector256.AndNot(bits, negative), Vector256.Create(0x3f800000)).AsSingle();
    }

    /// <summary>
    /// Checks both halves against [-35, 24]. mask selects lanes within a half, e.g. ~0x08 keeps x,
    /// y and z and 0x0f keeps all four; the halves' results are ored first, so the same bits cover
    /// both rows.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static bool BoundedPair(Vector256<float> value, uint mask)
    {
        Vector128<uint> all = OutsideRange(value.GetLower(), -35, 24) | OutsideRange(value.GetUpper(), -35, 24);
        return (Vector128.ExtractMostSignificantBits(all) & mask) == 0;
    }

    /// <summary>
    /// Reads lane 0 of each half only, since q holds one value broadcast per half. The unsigned
    /// test accepts absolute bits from 0x3d000000 up to but excluding 0x43800000, that is 1/32
    /// &lt;= |q| &lt; 256.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static bool SafePerspectiveScale(Vector256<float> q)
    {
        uint lower = q.AsUInt32().GetElement(0) & 0x7fffffff;
        uint upper = q.AsUInt32().GetElement(4) & 0x7fffffff;
        return lower - 0x3d000000u < 0x06800000u &&
               upper - 0x3d000000u < 0x06800000u;
    }

    /// <summary>
    /// Truncates each lane toward zero to a 32-bit integer and returns the integer bits
    /// reinterpreted as floats. The conversion gives int.MinValue for NaN and out-of-range lanes;
    /// where the input's sign bit is clear, adding -1 wraps that to int.MaxValue. E.g. 3e9 becomes
    /// 0x7fffffff, -3e9 stays 0x80000000, and 2.9 becomes 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static Vector256<float> ExecFtoi0_256(Vector256<float> fs)
    {
        Vector256<int> converted = Avx.ConvertToVector256Int32WithTruncation(fs);
        // The arithmetic shift spreads each input's sign bit over its lane, and AndNot keeps the
        // int.MinValue match only where that sign is zero.
        Vector256<int> positive = Vector256.AndNot(Vector256.Equals(converted, IntMin256),
            Avx2.ShiftRightArithmetic(fs.AsInt32(), 31));
        return (converted + positive).AsSingle();
    }

    /// <summary>
    /// Same saturating truncation after scaling by 16; the sign test reads the scaled value, so a
    /// positive input that overflows to infinity still saturates to int.MaxValue.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static Vector256<float> ExecFtoi4_256(Vector256<float> fs)
    {
        Vector256<float> scaled = fs * Ftoi4Scale256;
        Vector256<int> converted = Avx.ConvertToVector256Int32WithTruncation(scaled);
        Vector256<int> positive = Vector256.AndNot(Vector256.Equals(converted, IntMin256),
            Avx2.ShiftRightArithmetic(scaled.AsInt32(), 31));
        return (converted + positive).AsSingle();
    }

    /// <summary>
    /// Returns 1/w broadcast within each half, where w is lane 3 of the lower half and lane 7 of
    /// the upper half.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static Vector256<float> Recip256Broadcast(Vector256<float> proj256)
    {
        float lower = proj256.GetElement(3);
        float upper = proj256.GetElement(7);
        uint lowerBits = BitConverter.SingleToUInt32Bits(lower);
        uint upperBits = BitConverter.SingleToUInt32Bits(upper);
        // Subtracting 0x00800000 from the exponent field and comparing it unsigned with 0x7e000000
        // accepts biased exponents 1 to 252, i.e. normal w below 2^126, whose reciprocal is also
        // normal. A zero, denormal, infinite, NaN or larger w sends both halves to Ps2Float.Div.
        if ((lowerBits & 0x7f800000u) - 0x00800000u < 0x7e000000u &&
            (upperBits & 0x7f800000u) - 0x00800000u < 0x7e000000u)
        {
            return Avx.Divide(Vector256<float>.One, Avx.Permute(proj256, 0b11_11_11_11));
        }

        // Both halves are recomputed separately, even when only one of them failed the test.
        return Vector256.Create(Vector128.Create(Ps2Float.Div(1.0f, lower)),
            Vector128.Create(Ps2Float.Div(1.0f, upper)));
    }

    /// <summary>
    /// Returns 1/sqrt(|d|) broadcast within each half, where d is lane 0 of that half; the caller
    /// builds dot so every lane of a half holds the same sum.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static Vector256<float> Rsqrt256Broadcast(Vector256<float> dot256)
    {
        float lower = dot256.GetElement(0);
        float upper = dot256.GetElement(4);
        uint lowerBits = BitConverter.SingleToUInt32Bits(lower);
        uint upperBits = BitConverter.SingleToUInt32Bits(upper);
        // The bound 0x7f000000 admits biased exponents 1 to 254, so any normal finite value takes
        // the AVX path; zero, denormals, infinity and NaN go to Ps2Float.Rsqrt.
        if ((lowerBits & 0x7f800000u) - 0x00800000u < 0x7f000000u &&
            (upperBits & 0x7f800000u) - 0x00800000u < 0x7f000000u)
        {
            // Clearing the sign bit makes a negative dot count by its magnitude.
            Vector256<float> magnitude = Avx.AndNot(SignMask256.AsSingle(), dot256);
            return Avx.Divide(Vector256<float>.One, Avx.Sqrt(magnitude));
        }

        return Vector256.Create(Vector128.Create(Ps2Float.Rsqrt(1.0f, lower)),
            Vector128.Create(Ps2Float.Rsqrt(1.0f, upper)));
    }

    /// <summary>
    /// Turns the bits of a w value into a code: 0x0001 when its exponent field is zero (zero or
    /// denormal), otherwise bit 31 moved to bit 4, giving 0x10 when negative and 0 when positive.
    /// E.g. -2.0 (0xc0000000) shifted right by 27 is 0x18, which masks to 0x10.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static ushort MacWFromBits(uint bits)
    {
        return (bits & 0x7f800000u) != 0 ? (ushort)((bits >> 27) & 0x10) : (ushort)0x0001;
    }

    /// <summary>
    /// Lights pairs of rows. A normal read from each source row goes through the vf2..vf4 matrix,
    /// and the result is clamped to [0, 1] and used to weight the vf5..vf8 vectors added onto vf1.
    /// Then x, y and z are scaled by the row's integer w, capped at vf9, truncated and stored as
    /// one quadword per output row. vi10 and vi11 are the source and destination quadword
    /// addresses, vi14 and vi13 their strides, and vi12 the row count.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveOptimization)]
    public static void RunLightingLoop_434(ref byte dm, Vector128<float> vf1, Vector128<float> vf2,
        Vector128<float> vf3, Vector128<float> vf4, Vector128<float> vf5, Vector128<float> vf6,
        Vector128<float> vf7, Vector128<float> vf8, Vector128<float> vf9,
        ref ushort vi10, ref ushort vi11, ref ushort vi12, ushort vi13, ushort vi14, ref int steps)
    {
        if (!Enabled)
            return;
        // Pairs come from the signed count minus one, halved, so at least one row is always left:
        // vi12 = 7 runs 6 rows and leaves 1, vi12 = 8 runs 6 and leaves 2, and a count below 3
        // returns.
        int pairs = ((short)vi12 - 1) >> 1;
        if (pairs <= 0)
            return;
        int rows = pairs << 1;
        // Loop-level entry because there is no recursion on this path and the
        // direct-cost gate covers the whole lighting batch exactly.
        if (steps + rows * 18 >= 65536)
            return;

        // Strides are read as signed 16-bit values and must be positive, so the last row addresses
        // computed below are the highest ones touched.
        int input = (short)vi14;
        int output = (short)vi13;
        if (input <= 0 || output <= 0)
            return;

        // Addresses are in quadwords wrapped to 10 bits (0..1023); shifting left by 4 later gives
        // the byte offset into dm.
        int source = vi10 & 0x3ff;
        int destination = vi11 & 0x3ff;
        // Each row reads or writes a single quadword, so first and last rows bound the whole area;
        // e.g. source 100 with stride 2 and 6 rows spans 100..110.
        int sourceLast = source + (rows - 1) * input;
        int destinationLast = destination + (rows - 1) * output;
        if (sourceLast >= 1024 || destinationLast >= 1024)
            return;
        // The two closed ranges intersect, so an output store could change a normal that a later
        // pair still reads.
        if (source <= destinationLast && destination <= sourceLast)
            return;

        // Each register is copied into both halves so one instruction serves both rows.
        Vector256<float> light0 = Vector256.Create(vf1, vf1);
        Vector256<float> light1 = Vector256.Create(vf2, vf2);
        Vector256<float> light2 = Vector256.Create(vf3, vf3);
        Vector256<float> light3 = Vector256.Create(vf4, vf4);
        Vector256<float> color0 = Vector256.Create(vf5, vf5);
        Vector256<float> color1 = Vector256.Create(vf6, vf6);
        Vector256<float> color2 = Vector256.Create(vf7, vf7);
        Vector256<float> color3 = Vector256.Create(vf8, vf8);
        Vector256<float> limit = Vector256.Create(vf9, vf9);

        // Strides in bytes, for one row and for a pair of rows.
        int inputRows = input << 4;
        int outputRows = output << 4;
        int inputPairRows = inputRows << 1;
        int outputPairRows = outputRows << 1;
        ref byte normals = ref Unsafe.Add(ref dm, source << 4);
        ref byte output2 = ref Unsafe.Add(ref dm, destination << 4);

        // All four lanes of vf2..vf4 must pass, and the zero vector always passes; the normals
        // themselves are checked per pair.
        bool lightingBounded = BoundedMatrix(vf2, vf3, vf4, Vector128<float>.Zero, 0x0f);
        // The color path also requires every lane of vf1, which is the starting value of the sum.
        bool colorBounded = BoundedMatrix(vf5, vf6, vf7, vf8, 0x0f) &&
                            OutsideRange(vf1, -35, 24).ExtractMostSignificantBits() == 0;
        // Multiplying by one passes vf1 through Finish once, so its denormal lanes become signed
        // zero before it starts each sum.
        Vector256<float> ambient256 = Mul(light0, Vector256<float>.One);
        bool outputOrdinary = OrdinaryLimits(vf9, vf9);
        // Order key of the cap vf9, used when a lane or the cap itself is not ordinary.
        Vector256<int> highOrder = Ordered(limit);
        for (int pair = 0; pair < pairs; pair++)
        {
            // Two normals at consecutive strides, read as raw float bits; their w words hold
            // integers used below.
            Vector128<float> lower = Unsafe.As<byte, Vector128<float>>(ref normals);
            Vector128<float> upper = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref normals, inputRows));
            Vector256<float> normal = Vector256.Create(lower, upper);
            // The w lane of each half is left out of the check because only x, y and z enter the
            // transform.
            bool boundedNormal = lightingBounded && BoundedPair(normal, unchecked((uint)~0x08));
            Vector256<float> intensity = Transform3(light1, light2, light3,
                Avx.Permute(normal, 0b00_00_00_00),
                Avx.Permute(normal, 0b01_01_01_01),
                Avx.Permute(normal, 0b10_10_10_10), boundedNormal);
            // In the bounded case float Max then Min clamp to [0, 1]; otherwise ClampLight clamps
            // on the bits, which also handles NaN and negative zero.
            intensity = boundedNormal
                ? Avx.Min(Vector256<float>.One, Avx.Max(Vector256<float>.Zero, intensity))
                : ClampLight(intensity);

            // The normal's w word is converted from integer to float and broadcast within its
            // half, e.g. an integer 128 gives 128.0 in every lane.
            Vector256<float> alpha = Avx.Permute(Avx.ConvertToVector256Single(normal.AsInt32()), 0xff);
            // Intensity lanes 0 to 3 of each half, broadcast as the weights for vf5 to vf8
            // respectively.
            Vector256<float> clampedAlpha = Avx.Permute(intensity, 0x00);
            Vector256<float> clampedBlue = Avx.Permute(intensity, 0x55);
            Vector256<float> clampedGreen = Avx.Permute(intensity, 0xaa);
            Vector256<float> clampedRed = Avx.Permute(intensity, 0xff);
            Vector256<float> projected;
            // Plain AVX is used only when the vectors and both rows' intensities are in range; a
            // nonzero intensity below 2^-35 sends the pair to the checked branch.
            if (colorBounded && BoundedPair(intensity, 0x0f))
            {
                projected = Avx.Add(Avx.Add(Avx.Add(Avx.Add(ambient256,
                        Avx.Multiply(color0, clampedAlpha)),
                        Avx.Multiply(color1, clampedBlue)),
                        Avx.Multiply(color2, clampedGreen)),
                        Avx.Multiply(color3, clampedRed));
                // Blend mask 0b01110111 takes lanes 0-2 and 4-6 from the scaled copy, so x, y and
                // z are multiplied by alpha while each half's w keeps the unscaled sum.
                projected = Avx.Blend(projected, Avx.Multiply(projected, alpha), 0b01110111);
                // Only an upper cap at vf9 is applied; with an ordinary cap float Min does it,
                // otherwise lanes ordering above the cap are replaced by it.
                projected = outputOrdinary
                    ? Avx.Min(limit, projected)
                    : Vector256.ConditionalSelect(Vector256.GreaterThan(Ordered(projected), highOrder).AsSingle(),
                        limit, projected);
            }
            else
            {
                projected = Add(Add(Add(Add(ambient256,
                        Mul(color0, clampedAlpha)),
                        Mul(color1, clampedBlue)),
                        Mul(color2, clampedGreen)),
                        Mul(color3, clampedRed));
                projected = Avx.Blend(projected, Mul(projected, alpha), 0b01110111);
                // The checked branch always uses the Ordered comparison, since its lanes may be
                // infinite or NaN.
                projected = Vector256.ConditionalSelect(Vector256.GreaterThan(Ordered(projected), highOrder).AsSingle(),
                    limit, projected);
            }

            // Stored as truncated integers, one quadword per output row.
            projected = ExecFtoi0_256(projected);
            Unsafe.As<byte, Vector128<float>>(ref output2) = projected.GetLower();
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref output2, outputRows)) = projected.GetUpper();

            normals = ref Unsafe.Add(ref normals, inputPairRows);
            output2 = ref Unsafe.Add(ref output2, outputPairRows);
        }

        // The address registers advance from their unmasked values, so bits above the 10-bit
        // address carry through; the cost added to steps is the same one checked against the
        // budget.
        vi10 = (ushort)(vi10 + rows * input);
        vi11 = (ushort)(vi11 + rows * output);
        vi12 = (ushort)(vi12 - rows);
        steps += rows * 18;
    }

    /// <summary>
    /// Transforms pairs of 5-quadword input vertices: position through the vf5..vf8 affine matrix,
    /// normal through vf9..vf11, and color from 12-bit fixed point to float, writing all three back
    /// over the input. The transformed position is projected by vf1..vf4, divided by its w, clamped
    /// between vf13 and vf14 and truncated to 4 fractional bits. Each vertex yields three output
    /// quadwords: the q-scaled color, a copy of vf12, and the integer position with a 16-bit word
    /// from the vi5/vi6 pipeline in lane 3. vi1 counts rows, vi3 and vi4 are the input and output
    /// addresses.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveOptimization)]
    public static void RunStaticTransformLoop_728(ref byte dm, ref ushort statusFlags,
        Vector128<float> vf1, Vector128<float> vf2, Vector128<float> vf3, Vector128<float> vf4,
        Vector128<float> vf5, Vector128<float> vf6, Vector128<float> vf7, Vector128<float> vf8,
        Vector128<float> vf9, Vector128<float> vf10, Vector128<float> vf11, Vector128<float> vf12,
        Vector128<float> vf13, Vector128<float> vf14,
        ref ushort vi1, ref ushort vi3, ref ushort vi4, ref ushort vi5, ref ushort vi6,
        ref int steps)
    {
        // Loop-level entry because there is no recursion and staying in
        // registers avoids the indexer's scalar float conversion; the gate
        // covers the exact direct cost before that loop commits DM or state.
        if (!Enabled)
            return;
        // One row is always left over, e.g. vi1 = 5 runs 2 pairs and leaves 1.
        int pairs = ((short)vi1 - 1) >> 1;
        if (pairs <= 0)
            return;
        int rows = pairs << 1;
        // Each row costs 34 steps, and the whole batch must keep steps below 65536.
        if (steps + rows * 34 >= 65536)
            return;

        // Both addresses wrap to 10 bits; input vertices are 5 quadwords apart and output vertices
        // 3.
        int input = vi3 & 0x3ff;
        int output = vi4 & 0x3ff;
        // Last input quadword touched, e.g. input 100 with 4 rows reads 100..119.
        int inputLast = input + rows * 5 - 1;
        // Output vertex k occupies output+3+3k through output+5+3k, so outputPo is the first
        // written quadword and outputSt the last; e.g. output 200 with 4 rows writes 203..214.
        int outputPo = output + 3;
        int outputSt = output + rows * 3 + 2;
        if (inputLast >= 1024 || outputSt >= 1024)
            return;
        // The interpreter snapshots each pair before its aggregated V(3)
        // store. Keep that path when V(0) could see a later input pair.
        if (input <= outputSt && outputPo <= inputLast)
            return;

        Vector256<float> light0 = Vector256.Create(vf1, vf1);
        Vector256<float> light1 = Vector256.Create(vf2, vf2);
        Vector256<float> light2 = Vector256.Create(vf3, vf3);
        Vector256<float> light3 = Vector256.Create(vf4, vf4);
        Vector256<float> color0 = Vector256.Create(vf5, vf5);
        Vector256<float> color1 = Vector256.Create(vf6, vf6);
        Vector256<float> color2 = Vector256.Create(vf7, vf7);
        Vector256<float> color3 = Vector256.Create(vf8, vf8);
        Vector256<float> view0 = Vector256.Create(vf9, vf9);
        Vector256<float> view1 = Vector256.Create(vf10, vf10);
        Vector256<float> view2 = Vector256.Create(vf11, vf11);
        // fog and guardband are the lower and upper clamp limits for the divided position.
        Vector256<float> fog = Vector256.Create(vf13, vf13);
        Vector256<float> guardband = Vector256.Create(vf14, vf14);
        Vector256<int> fogLow = Ordered(fog);
        Vector256<int> gsHighOrder = Ordered(guardband);
        bool gsOrdinary = OrdinaryLimits(vf13, vf14);

        int inputRows = input << 4;
        // 0x50 bytes per input vertex and 3 quadwords per output vertex, doubled for a pair.
        int inputPairRows = 2 * 0x50;
        int firstOutputRows = outputPo << 4;
        int pairOutputRows = 2 * 3 * 16;
        ref byte source0 = ref Unsafe.Add(ref dm, inputRows);
        ref byte po0 = ref Unsafe.Add(ref dm, firstOutputRows);
        // The pipeline words live in locals during the loop and go back to vi5 and vi6 only at the
        // end.
        ushort address = vi5;
        ushort status = vi6;

        // transformBounded checks x, y and z of vf5..vf8 and fogBounded those of vf9..vf11;
        // clippingBounded also needs all four lanes of vf1..vf4, since the projection uses w as
        // well.
        bool transformBounded = BoundedMatrix(vf5, vf6, vf7, vf8);
        bool fogBounded = BoundedMatrix(vf9, vf10, vf11, Vector128<float>.Zero);
        bool clippingBounded = transformBounded && BoundedMatrix(vf1, vf2, vf3, vf4, 0x0f);
        // Multiplying by one passes both translation columns through Finish once before the loop.
        Vector256<float> light3_256 = Mul(light3, Vector256<float>.One);
        Vector256<float> color3_256 = Mul(color3, Vector256<float>.One);
        for (int pair = 0; pair < pairs; pair++)
        {
            ref byte source1 = ref Unsafe.Add(ref source0, 0x50);
            ref byte po1 = ref Unsafe.Add(ref po0, 3 * 16);

            // The 16-bit word at byte 0x0c, the low half of each position's w, is read before the
            // position rows are overwritten below.
            ushort controlLower = Unsafe.ReadUnaligned<ushort>(ref Unsafe.Add(ref source0, 0x0c));
            ushort controlUpper = Unsafe.ReadUnaligned<ushort>(ref Unsafe.Add(ref source1, 0x0c));
            // Position and normal are integer quadwords converted to float.
            Vector256<float> position = Avx.ConvertToVector256Single(
                Vector256.Create(Unsafe.As<byte, Vector128<int>>(ref source0),
                    Unsafe.As<byte, Vector128<int>>(ref source1)));
            Vector256<float> normal = Avx.ConvertToVector256Single(
                Vector256.Create(Unsafe.As<byte, Vector128<int>>(ref Unsafe.Add(ref source0, 0x10)),
                    Unsafe.As<byte, Vector128<int>>(ref Unsafe.Add(ref source1, 0x10))));
            // Color is fixed point with 12 fractional bits.
            Vector256<float> color = Avx.ConvertToVector256Single(
                                         Vector256.Create(Unsafe.As<byte, Vector128<int>>(ref Unsafe.Add(ref source0, 0x20)),
                                             Unsafe.As<byte, Vector128<int>>(ref Unsafe.Add(ref source1, 0x20)))) * Itof12Scale256;

            // Only x, y and z of the position enter the transform; the result's w is the w row of
            // the same matrix applied to the point.
            Vector256<float> transformed = TransformPoint(color0, color1, color2, color3_256, position, transformBounded);
            Vector256<float> lit = Transform3(view0, view1, view2,
                Avx.Permute(normal, 0x00), Avx.Permute(normal, 0x55), Avx.Permute(normal, 0xaa), fogBounded);
            Vector128<float> transformedLower = transformed.GetLower();
            Vector128<float> transformedUpper = transformed.GetUpper();
            // Each store writes 8 plus 4 bytes, replacing x, y and z and leaving the w word, and
            // with it the control word, in memory.
            Unsafe.WriteUnaligned(ref source0, transformedLower.AsUInt64().GetElement(0));
            Unsafe.WriteUnaligned(ref Unsafe.Add(ref source0, 8), transformedLower.GetElement(2));
            Unsafe.WriteUnaligned(ref source1, transformedUpper.AsUInt64().GetElement(0));
            Unsafe.WriteUnaligned(ref Unsafe.Add(ref source1, 8), transformedUpper.GetElement(2));
            Vector128<float> litLower = lit.GetLower();
            Vector128<float> litUpper = lit.GetUpper();
            Unsafe.WriteUnaligned(ref Unsafe.Add(ref source0, 0x10), litLower.AsUInt64().GetElement(0));
            Unsafe.WriteUnaligned(ref Unsafe.Add(ref source0, 0x18), litLower.GetElement(2));
            Unsafe.WriteUnaligned(ref Unsafe.Add(ref source1, 0x10), litUpper.AsUInt64().GetElement(0));
            Unsafe.WriteUnaligned(ref Unsafe.Add(ref source1, 0x18), litUpper.GetElement(2));
            // The converted color replaces all four lanes of its integer quadword.
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref source0, 0x20)) = color.GetLower();
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref source1, 0x20)) = color.GetUpper();

            // The projection uses all four lanes of the transformed position, including its w.
            Vector256<float> projected = TransformPoint(light0, light1, light2, light3_256, transformed, clippingBounded);
            // q holds 1/w of the projected point, broadcast within each half.
            Vector256<float> q = Recip256Broadcast(projected);
            // Lanes 3 and 7 are set to one first, so the product is (x/w, y/w, z/w, 1/w) and the w
            // lane ends up holding q itself.
            Vector256<float> projected128 = Avx.Blend(projected, Vector256<float>.One, 0b10001000);
            // Plain AVX for the division by w only when the projection inputs were bounded and
            // 1/32 <= |q| < 256.
            bool reciprocalSafe = clippingBounded && SafePerspectiveScale(q);
            Vector256<float> screen = reciprocalSafe
                ? Avx.Multiply(projected128, q)
                : Mul(projected128, q);
            // The sticky flags see all four lanes, including q in w.
            AccumulateSticky(ref statusFlags, screen);
            // Each vertex's code comes from its q: 0x0001 for a zero or denormal q, 0x10 for
            // negative, 0 otherwise.
            ushort clip0 = MacWFromBits(screen.AsUInt32().GetElement(3));
            ushort clip1 = MacWFromBits(screen.AsUInt32().GetElement(7));

            // Clamped to [vf13, vf14] lane by lane, then converted to 4-bit fixed point; lane 3 is
            // overwritten by the pipeline word before storing.
            Vector256<float> rgba = ExecFtoi4_256(Clamp(screen, fog, guardband, fogLow, gsHighOrder, gsOrdinary));
            // Color with z and w set to 1 and 0, scaled by q below, so x and y are divided by w
            // while z becomes q and w becomes 0.
            Vector256<float> blue = Avx.Blend(color, Vf0Mr32_256, 0b11001100);
            Vector256<float> po = reciprocalSafe
                ? Avx.Multiply(blue, q)
                : Mul(blue, q);

            // Two-stage pipeline of 16-bit words. The control word is ored into address, and the
            // new status is 0x7fff, 0x8000 or 0x800f for a positive, zero-exponent or negative q
            // (code 0, 1 or 0x10 plus 0x7fff). The vertex word is address | status, and the next
            // address is the previous status ored with the new one. E.g. with a previous status of
            // 0x8000 and a positive q, both the vertex word and the next address are 0xffff.
            address |= controlLower;
            ushort stage = status;
            status = (ushort)((clip0 & 0b10001) + 0x7fff);
            ushort xyz0 = (ushort)(address | status);
            address = (ushort)(stage | status);

            address |= controlUpper;
            stage = status;
            status = (ushort)((clip1 & 0b10001) + 0x7fff);
            ushort xyz1 = (ushort)(address | status);
            address = (ushort)(stage | status);

            // Output vertex layout: quadword 0 the q-scaled color, 1 a copy of vf12, and 2 the
            // clamped integer position with the pipeline word zero-extended into lane 3.
            Unsafe.As<byte, Vector128<float>>(ref po0) = po.GetLower();
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref po0, 16)) = vf12;
            Vector128<float> rgba0 = rgba.GetLower();
            Unsafe.WriteUnaligned(ref Unsafe.Add(ref po0, 32),
                rgba0.AsUInt32().WithElement(3, (uint)xyz0));
            Unsafe.As<byte, Vector128<float>>(ref po1) = po.GetUpper();
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref po1, 16)) = vf12;
            Vector128<float> rgba1 = rgba.GetUpper();
            Unsafe.WriteUnaligned(ref Unsafe.Add(ref po1, 32),
                rgba1.AsUInt32().WithElement(3, (uint)xyz1));

            source0 = ref Unsafe.Add(ref source0, inputPairRows);
            po0 = ref Unsafe.Add(ref po0, pairOutputRows);
        }

        // The counter and both addresses move by whole rows, and the pipeline's address and status
        // return through vi5 and vi6.
        vi1 = (ushort)(vi1 - rows);
        vi3 = (ushort)(vi3 + rows * 5);
        vi4 = (ushort)(vi4 + rows * 3);
        vi5 = address;
        vi6 = status;
        steps += rows * 34;
    }

    /// <summary>
    /// Chooses between two compiled variants of the skinned loop, and needs at least 3 rows so one
    /// pair can run. The bounded variant is taken when the x, y and z lanes of the four matrices
    /// vf1..vf16 are in range and weightScale is a power of two from 2^-22 to 1. The projection
    /// matrix vf18..vf21 is then also checked over all lanes against the tighter range [-18, 20].
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveOptimization)]
    public static void RunSkinnedTransformLoop_1369(ref byte dm, ref ushort statusFlags,
        in Vector128<float> vf1, in Vector128<float> vf2, in Vector128<float> vf3, in Vector128<float> vf4,
        in Vector128<float> vf5, in Vector128<float> vf6, in Vector128<float> vf7, in Vector128<float> vf8,
        in Vector128<float> vf9, in Vector128<float> vf10, in Vector128<float> vf11, in Vector128<float> vf12,
        in Vector128<float> vf13, in Vector128<float> vf14, in Vector128<float> vf15, in Vector128<float> vf16,
        float weightScale,
        in Vector128<float> vf18, in Vector128<float> vf19, in Vector128<float> vf20, in Vector128<float> vf21,
        in Vector128<float> vf22, in Vector128<float> vf23, in Vector128<float> vf24,
        ushort vi5, ref ushort vi1, ref ushort vi3, ref ushort vi4, ref ushort vi6, ref ushort vi7,
        ref int steps)
    {
        if (!Enabled || (short)vi1 < 3)
            return;

        bool ordinaryBones = BoundedMatrix(vf1, vf2, vf3, vf4, 0x07) &&
                             BoundedMatrix(vf5, vf6, vf7, vf8, 0x07) &&
                             BoundedMatrix(vf9, vf10, vf11, vf12, 0x07) &&
                             BoundedMatrix(vf13, vf14, vf15, vf16, 0x07);
        // Absolute bits of the weight scale. The tests below need a zero mantissa and bits from
        // 0x34800000 (2^-22) through 0x3f800000 (1.0), so 0.5 passes while 0.75, 2 and 0 fail.
        uint weightBits = BitConverter.SingleToUInt32Bits(weightScale) & 0x7fffffffu;
        bool boundedSkin = ordinaryBones && (weightBits & 0x007fffffu) == 0 &&
                           weightBits >= 0x34800000u && !(weightBits > 0x3f800000u);
        bool boundedProjection = boundedSkin && BoundedMatrix(vf18, vf19, vf20, vf21, 0x0f, -18, 20);
        // Each struct type argument gets its own compiled body, so the typeof test in
        // RunSkinnedCore is settled separately for each variant.
        if (boundedSkin)
        {
            RunSkinnedCore<BoundedSkin>(ref dm, ref statusFlags, in vf1, in vf2, in vf3, in vf4,
                in vf5, in vf6, in vf7, in vf8, in vf9, in vf10, in vf11, in vf12,
                in vf13, in vf14, in vf15, in vf16, weightScale,
                in vf18, in vf19, in vf20, in vf21, in vf22, in vf23, in vf24,
                vi5, ref vi1, ref vi3, ref vi4, ref vi6, ref vi7, ref steps, true, boundedProjection);
            return;
        }

        // In the general variant, ordinaryBones still lets the four position transforms use plain
        // AVX, while the weighting and the projection always go through Finish.
        RunSkinnedCore<GeneralSkin>(ref dm, ref statusFlags, in vf1, in vf2, in vf3, in vf4,
            in vf5, in vf6, in vf7, in vf8, in vf9, in vf10, in vf11, in vf12,
            in vf13, in vf14, in vf15, in vf16, weightScale,
            in vf18, in vf19, in vf20, in vf21, in vf22, in vf23, in vf24,
            vi5, ref vi1, ref vi3, ref vi4, ref vi6, ref vi7, ref steps, ordinaryBones, false);
    }

    /// <summary>
    /// Skins pairs of 5-quadword vertices. The integer position goes through four affine transforms
    /// (vf1..vf4, vf5..vf8, vf9..vf12, vf13..vf16), blended by the row's four weights at +0x40
    /// times weightScale. The normal at +0x10 goes through a three-row matrix fetched per vertex at
    /// quadword (control &amp; vi5) + 6 and is normalized. The blended position, the normal and the
    /// float color are written back over the input; the projected position then yields three output
    /// quadwords with vf24 in the middle.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveOptimization)]
    private static void RunSkinnedCore<T>(ref byte dm, ref ushort statusFlags,
        in Vector128<float> vf1, in Vector128<float> vf2, in Vector128<float> vf3, in Vector128<float> vf4,
        in Vector128<float> vf5, in Vector128<float> vf6, in Vector128<float> vf7, in Vector128<float> vf8,
        in Vector128<float> vf9, in Vector128<float> vf10, in Vector128<float> vf11, in Vector128<float> vf12,
        in Vector128<float> vf13, in Vector128<float> vf14, in Vector128<float> vf15, in Vector128<float> vf16,
        float weightScale,
        in Vector128<float> vf18, in Vector128<float> vf19, in Vector128<float> vf20, in Vector128<float> vf21,
        in Vector128<float> vf22, in Vector128<float> vf23, in Vector128<float> vf24,
        ushort vi5, ref ushort vi1, ref ushort vi3, ref ushort vi4, ref ushort vi6, ref ushort vi7,
        ref int steps, bool ordinaryBones, bool boundedProjection) where T : struct
    {
        if (!Enabled)
            return;
        // One row is always left over, as in the other loops; vi1 = 3 runs a single pair.
        int pairs = ((short)vi1 - 1) >> 1;
        if (pairs <= 0)
            return;
        int rows = pairs << 1;
        // Each row costs 54 steps, and the batch must keep steps below 65536.
        if (steps + rows * 54 >= 65536)
            return;

        // Here vi4 is the input address and vi3 the output address.
        int input = vi4 & 0x3ff;
        int output = vi3 & 0x3ff;
        int inputLast = input + rows * 5 - 1;
        int outputPo = output + 3;
        int outputSt = output + rows * 3 + 2;
        // vi5 masks the control word, so a vertex's matrix starts at most at vi5 + 6 and its three
        // rows end at vi5 + 8, the highest quadword the table can be read from.
        int inputPo = vi5 + 8;
        if (inputLast >= 1024 || outputSt >= 1024 || inputPo >= 1024)
            return;
        // Input and output vertex ranges must not intersect.
        if (input <= outputSt && outputPo <= inputLast)
            return;
        // Both written ranges must start above the matrix table, so no store in the loop can
        // change a matrix row that a later vertex reads.
        if (input <= inputPo || outputPo <= inputPo)
            return;
        // A denormal x, y or z in vf1 returns before any work is done.
        if ((DenormalLanes(vf1).ExtractMostSignificantBits() & 0x07) != 0)
            return;

        Vector256<float> bone0 = Vector256.Create(vf1, vf1);
        Vector256<float> bone1 = Vector256.Create(vf2, vf2);
        Vector256<float> bone2 = Vector256.Create(vf3, vf3);
        Vector256<float> bone3 = Vector256.Create(vf4, vf4);
        Vector256<float> bone4 = Vector256.Create(vf5, vf5);
        Vector256<float> bone5 = Vector256.Create(vf6, vf6);
        Vector256<float> bone6 = Vector256.Create(vf7, vf7);
        Vector256<float> bone7 = Vector256.Create(vf8, vf8);
        Vector256<float> transform0 = Vector256.Create(vf9, vf9);
        Vector256<float> transform1 = Vector256.Create(vf10, vf10);
        Vector256<float> transform2 = Vector256.Create(vf11, vf11);
        Vector256<float> transform3 = Vector256.Create(vf12, vf12);
        Vector256<float> light0 = Vector256.Create(vf13, vf13);
        Vector256<float> light1 = Vector256.Create(vf14, vf14);
        Vector256<float> light2 = Vector256.Create(vf15, vf15);
        Vector256<float> color = Vector256.Create(vf16, vf16);
        Vector256<float> directionalColor0 = Vector256.Create(vf18, vf18);
        Vector256<float> directionalColor1 = Vector256.Create(vf19, vf19);
        Vector256<float> directionalColor2 = Vector256.Create(vf20, vf20);
        Vector256<float> directionalColor3 = Vector256.Create(vf21, vf21);
        Vector256<float> fog = Vector256.Create(vf22, vf22);
        Vector256<float> guardband = Vector256.Create(vf23, vf23);
        Vector256<int> fogLow = Ordered(fog);
        Vector256<int> gsHighOrder = Ordered(guardband);
        bool gsOrdinary = OrdinaryLimits(vf22, vf23);
        // weightScale broadcast to every lane.
        Vector256<float> weight256 = Vector256.Create(weightScale);
        Vector256<float> one256 = Vector256<float>.One;
        // vf24 is copied once from the read-only reference and stored unchanged as each vertex's
        // middle output quadword.
        Vector128<float> ambientCopy = vf24;

        int inputRows = input << 4;
        int inputPairRows = 2 * 0x50;
        int firstOutputRows = outputPo << 4;
        int pairOutputRows = 2 * 3 * 16;
        ref byte source0 = ref Unsafe.Add(ref dm, inputRows);
        ref byte po0 = ref Unsafe.Add(ref dm, firstOutputRows);
        ushort address = vi6;
        ushort status = vi7;
        // sourceA is true only in the BoundedSkin variant; sourceB also covers a general call
        // whose matrices passed the range check.
        bool sourceA = typeof(T) == typeof(BoundedSkin);
        bool sourceB = sourceA || ordinaryBones;
        // Multiplying by one passes the four translation columns and the projection's fourth
        // column through Finish once before the loop.
        Vector256<float> bone3_256 = Mul(bone3, Vector256<float>.One);
        Vector256<float> bone7_256 = Mul(bone7, Vector256<float>.One);
        Vector256<float> transform3_256 = Mul(transform3, Vector256<float>.One);
        Vector256<float> color256 = Mul(color, Vector256<float>.One);
        Vector256<float> directionalColor3_256 = Mul(directionalColor3, Vector256<float>.One);
        for (int pair = 0; pair < pairs; pair++)
        {
            ref byte source1 = ref Unsafe.Add(ref source0, 0x50);
            ref byte po1 = ref Unsafe.Add(ref po0, 3 * 16);

            // Read control before stores; same-range interior scratch disables the loop.
            ushort controlLower = Unsafe.ReadUnaligned<ushort>(ref Unsafe.Add(ref source0, 0x0c));
            ushort controlUpper = Unsafe.ReadUnaligned<ushort>(ref Unsafe.Add(ref source1, 0x0c));
            Vector256<float> position = Avx.ConvertToVector256Single(
                Vector256.Create(Unsafe.As<byte, Vector128<int>>(ref source0),
                    Unsafe.As<byte, Vector128<int>>(ref source1)));

            // Four integer weights per vertex, converted and scaled by weightScale; lanes 0 to 3
            // weight the four transforms below.
            Vector256<float> boneWeight = Mul(Avx.ConvertToVector256Single(Vector256.Create(
                    Unsafe.As<byte, Vector128<int>>(ref Unsafe.Add(ref source0, 0x40)),
                    Unsafe.As<byte, Vector128<int>>(ref Unsafe.Add(ref source1, 0x40)))), weight256);
            Vector256<float> normal = Avx.ConvertToVector256Single(Vector256.Create(
                Unsafe.As<byte, Vector128<int>>(ref Unsafe.Add(ref source0, 0x10)),
                Unsafe.As<byte, Vector128<int>>(ref Unsafe.Add(ref source1, 0x10))));
            // Each transform ignores the position's w lane.
            Vector256<float> skinned = TransformPoint(bone0, bone1, bone2, bone3_256, position, sourceB);
            Vector256<float> rotated = TransformPoint(bone4, bone5, bone6, bone7_256, position, sourceB);
            Vector256<float> transformBone = TransformPoint(transform0, transform1, transform2, transform3_256, position, sourceB);
            Vector256<float> transformJoint = TransformPoint(light0, light1, light2, color256, position, sourceB);
            // Weighted sum of the first three transforms using weight lanes 0 to 2; the fourth
            // transform, weighted by lane 3, is added next.
            Vector256<float> transformedNormal = Transform3(skinned, rotated, transformBone,
                Avx.Permute(boneWeight, 0x00),
                Avx.Permute(boneWeight, 0x55),
                Avx.Permute(boneWeight, 0xaa), sourceA);
            Vector256<float> clipBoneScale = Avx.Permute(boneWeight, 0xff);
            transformedNormal = sourceA
                ? Avx.Add(transformedNormal, Avx.Multiply(transformJoint, clipBoneScale))
                : Add(transformedNormal, Mul(transformJoint, clipBoneScale));

            // Per-vertex matrix address in quadwords: the control word masked by vi5, plus 6. E.g.
            // control 0x0013 with vi5 0x000f gives quadword 9, byte 0x90.
            int firstRow = ((controlLower & vi5) + 6) << 4;
            int secondRow = ((controlUpper & vi5) + 6) << 4;
            ref byte pnr0 = ref Unsafe.Add(ref dm, firstRow);
            ref byte pnr1 = ref Unsafe.Add(ref dm, secondRow);
            Vector256<float> directionalLight0 = Vector256.Create(Unsafe.As<byte, Vector128<float>>(ref pnr0),
                Unsafe.As<byte, Vector128<float>>(ref pnr1));
            Vector256<float> directionalLight1 = Vector256.Create(
                Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref pnr0, 0x10)),
                Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref pnr1, 0x10)));
            Vector256<float> directionalLight2 = Vector256.Create(
                Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref pnr0, 0x20)),
                Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref pnr1, 0x20)));
            // Mask 0x77 checks x, y and z of both vertices' rows. A denormal there stops the loop
            // before this pair stores anything, and rows is cut back to the pairs already finished
            // so only those are committed after the loop.
            if (((DenormalLanes(directionalLight0).ExtractMostSignificantBits() |
                 DenormalLanes(directionalLight1).ExtractMostSignificantBits() |
                 DenormalLanes(directionalLight2).ExtractMostSignificantBits()) & 0x77) != 0)
            {
                rows = pair << 1;
                break;
            }

            Vector256<float> intensity = Mul(directionalLight0, Avx.Permute(normal, 0x00));
            intensity = Add(intensity, Mul(directionalLight1, Avx.Permute(normal, 0x55)));
            intensity = Add(intensity, Mul(directionalLight2, Avx.Permute(normal, 0xaa)));
            // Squared length using plain multiplies and adds: the x, y and z squares of each half
            // are broadcast and summed, so every lane of a half holds the same sum.
            Vector256<float> squared = intensity * intensity;
            Vector256<float> dot = Avx.Permute(squared, 0x00) + Avx.Permute(squared, 0x55);
            dot += Avx.Permute(squared, 0xaa);
            // Scales the transformed normal to unit length; its w lane is scaled too.
            intensity = Mul(intensity, Rsqrt256Broadcast(dot));

            // Color is fixed point with 12 fractional bits.
            Vector256<float> vertexColor = Avx.ConvertToVector256Single(Vector256.Create(
                    Unsafe.As<byte, Vector128<int>>(ref Unsafe.Add(ref source0, 0x20)),
                    Unsafe.As<byte, Vector128<int>>(ref Unsafe.Add(ref source1, 0x20)))) * Itof12Scale256;
            Vector128<float> positionLower = transformedNormal.GetLower();
            Vector128<float> positionUpper = transformedNormal.GetUpper();
            // The position and normal stores write x, y and z only and keep each w word, including
            // the control word read at the top.
            Unsafe.WriteUnaligned(ref source0, positionLower.AsUInt64().GetElement(0));
            Unsafe.WriteUnaligned(ref Unsafe.Add(ref source0, 8), positionLower.GetElement(2));
            Unsafe.WriteUnaligned(ref source1, positionUpper.AsUInt64().GetElement(0));
            Unsafe.WriteUnaligned(ref Unsafe.Add(ref source1, 8), positionUpper.GetElement(2));
            Vector128<float> intensityLower = intensity.GetLower();
            Vector128<float> intensityUpper = intensity.GetUpper();
            Unsafe.WriteUnaligned(ref Unsafe.Add(ref source0, 0x10), intensityLower.AsUInt64().GetElement(0));
            Unsafe.WriteUnaligned(ref Unsafe.Add(ref source0, 0x18), intensityLower.GetElement(2));
            Unsafe.WriteUnaligned(ref Unsafe.Add(ref source1, 0x10), intensityUpper.AsUInt64().GetElement(0));
            Unsafe.WriteUnaligned(ref Unsafe.Add(ref source1, 0x18), intensityUpper.GetElement(2));
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref source0, 0x20)) = vertexColor.GetLower();
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref source1, 0x20)) = vertexColor.GetUpper();

            // Plain AVX for the projection only when boundedProjection holds.
            Vector256<float> projected = TransformPoint(directionalColor0, directionalColor1, directionalColor2,
                directionalColor3_256, transformedNormal, boundedProjection);
            Vector256<float> q = Recip256Broadcast(projected);
            Vector256<float> projected128 = Avx.Blend(projected, one256, 0b10001000);
            // The division by w here always goes through Finish.
            Vector256<float> rgba = Mul(projected128, q);
            AccumulateSticky(ref statusFlags, rgba);
            ushort clip0 = MacWFromBits(rgba.AsUInt32().GetElement(3));
            ushort clip1 = MacWFromBits(rgba.AsUInt32().GetElement(7));
            Vector256<float> xyz = ExecFtoi4_256(Clamp(rgba, fog, guardband,
                fogLow, gsHighOrder, gsOrdinary));

            // Color (x, y, 1, 0) times q, so x and y are divided by w and z becomes q.
            Vector256<float> po = Mul(Avx.Blend(vertexColor, Vf0Mr32_256, 0b11001100), q);

            // The same two-stage pipeline as the static loop, starting from vi6 as address and vi7
            // as status.
            address |= controlLower;
            ushort stage = status;
            status = (ushort)((clip0 & 0b10001) + 0x7fff);
            ushort xyz0 = (ushort)(address | status);
            address = (ushort)(stage | status);
            address |= controlUpper;
            stage = status;
            status = (ushort)((clip1 & 0b10001) + 0x7fff);
            ushort xyz1 = (ushort)(address | status);
            address = (ushort)(stage | status);

            Unsafe.As<byte, Vector128<float>>(ref po0) = po.GetLower();
            // The pipeline word enters lane 3 as a float bit pattern, the same bits as a
            // zero-extended integer.
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref po0, 16)) = ambientCopy;
            Vector128<float> xyz0Float = xyz.GetLower();
            Unsafe.WriteUnaligned(ref Unsafe.Add(ref po0, 32),
                xyz0Float.WithElement(3, BitConverter.UInt32BitsToSingle(xyz0)));
            Unsafe.As<byte, Vector128<float>>(ref po1) = po.GetUpper();
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref po1, 16)) = ambientCopy;
            Vector128<float> xyz1Float = xyz.GetUpper();
            Unsafe.WriteUnaligned(ref Unsafe.Add(ref po1, 32),
                xyz1Float.WithElement(3, BitConverter.UInt32BitsToSingle(xyz1)));

            source0 = ref Unsafe.Add(ref source0, inputPairRows);
            po0 = ref Unsafe.Add(ref po0, pairOutputRows);
        }

        // rows may have been cut back by the early stop, so counters, addresses, pipeline state
        // and steps cover only finished pairs; if the first pair stopped, all of them stay
        // unchanged.
        vi1 = (ushort)(vi1 - rows);
        vi4 = (ushort)(vi4 + rows * 5);
        vi3 = (ushort)(vi3 + rows * 3);
        vi6 = address;
        vi7 = status;
        steps += rows * 54;
    }

    /// <summary>
    /// Type marker for RunSkinnedCore: bones and weight scale passed the bounded-range checks.
    /// </summary>
    private struct BoundedSkin;

    /// <summary>
    /// Type marker for RunSkinnedCore: no bound on the skin inputs is assumed.
    /// </summary>
    private struct GeneralSkin;
}
