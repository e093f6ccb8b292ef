using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Core;

/// <summary>
/// Holds a bit pattern already passed through ClampBits. A stored exponent-0 value is therefore
/// only 0 or 0x80000000, and a stored exponent-255 value is only 0x7FFFFFFF or 0xFFFFFFFF.
/// </summary>
public readonly struct Ps2Float
{
  public const uint MaxBits = 0x7FFFFFFF;
  /// <summary>
  /// Largest finite IEEE pattern; it sits one exponent step below MaxBits.
  /// </summary>
  public const uint IeeeMaxNormalBits = 0x7F7FFFFF;
  /// <summary>
  /// Exponent fields 0 and 255 under this mask drive every special case below.
  /// </summary>
  public const uint ExpMask = 0x7F800000;
  public const uint SignMask = 0x80000000;
  /// <summary>
  /// Clears the sign; OR-ed with a sign bit, it also gives the largest PS2 magnitude of that sign.
  /// </summary>
  public const uint MagMask = 0x7FFFFFFF;

  public readonly uint Bits;

  [MethodImpl(MethodImplOptions.AggressiveInlining)] public Ps2Float(uint bits) => Bits = ClampBits(bits);
  [MethodImpl(MethodImplOptions.AggressiveInlining)] public Ps2Float(float value) => Bits = ClampBits(BitConverter.SingleToUInt32Bits(value));

  public float Value
  {
    [MethodImpl(MethodImplOptions.AggressiveInlining)] get => BitConverter.UInt32BitsToSingle(Bits);
  }

  // Canonicalize an IEEE bit pattern to PS2 semantics: zero/denormal -> signed zero, NaN/Inf -> signed max normal.
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static uint ClampBits(uint bits)
  {
    var exp = bits & ExpMask;
    if (exp == 0) return bits & SignMask;
    if (exp == ExpMask) return (bits & SignMask) | MagMask;
    return bits;
  }

  /// <summary>
  /// Float-valued twin of ClampBits; x is returned untouched when its exponent is 1..254.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static float Clamp(float x)
  {
    var bits = BitConverter.SingleToUInt32Bits(x);
    var exp = bits & ExpMask;
    if (exp == 0) return BitConverter.UInt32BitsToSingle(bits & SignMask);
    if (exp == ExpMask) return BitConverter.UInt32BitsToSingle((bits & SignMask) | MagMask);
    return x;
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static double ToDouble(float x)
  {
    var b = BitConverter.SingleToUInt32Bits(x);
    var exp = b & ExpMask;
    // Zero and denormal patterns both become a double zero that keeps the sign.
    if (exp == 0) return (b & SignMask) == 0 ? 0.0 : -0.0;
    // Subtracting one exponent step gives a finite float with exponent 254 and the same mantissa,
    // and doubling in double restores the value; 0x7F800000 becomes 0x7F000000 (2^127), times 2 is
    // 2^128.
    if (exp == ExpMask) return (double)BitConverter.UInt32BitsToSingle(b - 0x00800000) * 2.0;
    return x;
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static float FromDouble(double d)
  {
    // NaN drops its sign and saturates to the positive maximum.
    if (double.IsNaN(d)) return BitConverter.UInt32BitsToSingle(MagMask);
    var sign = double.IsNegative(d) ? SignMask : 0u;
    var a = Math.Abs(d);
    // Magnitudes beyond what exponent 255 can hold saturate to the signed maximum.
    if (a >= 6.8056473384187692E+038) return BitConverter.UInt32BitsToSingle(sign | MagMask);
    // Anything below the smallest normal float becomes a signed zero, so no denormal is ever
    // produced.
    if (a < 1.17549435082228750797E-38) return BitConverter.UInt32BitsToSingle(sign);
    // This range needs exponent 255. Halving lets the cast land on exponent 254, then one exponent
    // step is added back. For d = 2^128: 2^127 is 0x7F000000, and adding 0x00800000 gives
    // 0x7F800000. The sign rides along in abits.
    if (a >= 3.402823669209385E+038)
    {
      var abits = BitConverter.SingleToUInt32Bits((float)(d * 0.5));
      // Rounding the halved value can carry into exponent 255 (IEEE Inf); that case saturates.
      if ((abits & ExpMask) == ExpMask) return BitConverter.UInt32BitsToSingle(sign | MagMask);
      return BitConverter.UInt32BitsToSingle(abits + 0x00800000);
    }
    return (float)d;
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static bool IsNormal(float r)
  {
    // Doubling drops the sign and moves the exponent to the top 8 bits. Adding 0x01000000 wraps
    // exponent 255 below 0x02000000 and leaves exponent 0 below it, so only exponents 1..254 pass.
    var b = BitConverter.SingleToUInt32Bits(r) * 2u;
    return b + 0x01000000u >= 0x02000000u;
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static bool IsSpecial(float x)
  {
    var b = BitConverter.SingleToUInt32Bits(x) & MagMask;
    // The unsigned subtraction is below 0x7F000000 only for exponents 1..254. So this is true for
    // denormals and exponent-255 values, while ±0 is not special.
    return b != 0u && !(b - 0x00800000u < 0x7F000000u);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static bool AllNormal(float a, float b, float r)
  {
    // Same trick as IsNormal, applied to three values. The minimum passes only if all three have
    // exponents 1..254, so a zero numerator, divisor or quotient takes the slow path.
    var ab = BitConverter.SingleToUInt32Bits(a) * 2u + 0x01000000u;
    var bb = BitConverter.SingleToUInt32Bits(b) * 2u + 0x01000000u;
    var rb = BitConverter.SingleToUInt32Bits(r) * 2u + 0x01000000u;
    var m = ab < bb ? ab : bb;
    if (rb < m) m = rb;
    return m >= 0x02000000u;
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static float Add(float a, float b)
  {
    var r = a + b;
    var rb = BitConverter.SingleToUInt32Bits(r);
    var re = rb & ExpMask;
    // The IEEE result is kept only when no input is denormal or exponent-255 and the sum did not
    // overflow. An exponent-0 sum (exact zero or underflow) is flushed to a signed zero.
    if (re != ExpMask && !IsSpecial(a) && !IsSpecial(b))
      return re != 0 ? r : BitConverter.UInt32BitsToSingle(rb & SignMask);
    // Example: 2^127 + 2^127 overflows to Inf here, and AddSlow returns the pattern 0x7F800000
    // (2^128).
    return AddSlow(a, b);
  }

  /// <summary>
  /// Double holds exponent-255 operands and sums up to about 2^130, which FromDouble then
  /// saturates.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  private static float AddSlow(float a, float b) => FromDouble(ToDouble(a) + ToDouble(b));

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static float Sub(float a, float b)
  {
    var r = a - b;
    var rb = BitConverter.SingleToUInt32Bits(r);
    var re = rb & ExpMask;
    // Same filtering as Add.
    if (re != ExpMask && !IsSpecial(a) && !IsSpecial(b))
      return re != 0 ? r : BitConverter.UInt32BitsToSingle(rb & SignMask);
    return SubSlow(a, b);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private static float SubSlow(float a, float b) => FromDouble(ToDouble(a) - ToDouble(b));

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static float Mul(float a, float b)
  {
    var r = a * b;
    var rb = BitConverter.SingleToUInt32Bits(r);
    var re = rb & ExpMask;
    // Same filtering as Add; the slow path's double product of two maxima stays far inside double
    // range.
    if (re != ExpMask && !IsSpecial(a) && !IsSpecial(b))
      return re != 0 ? r : BitConverter.UInt32BitsToSingle(rb & SignMask);
    return MulSlow(a, b);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private static float MulSlow(float a, float b) => FromDouble(ToDouble(a) * ToDouble(b));

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static float Div(float a, float b)
  {
    var r = a / b;
    if (AllNormal(a, b, r)) return r;
    return DivSlow(a, b);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private static float DivSlow(float a, float b)
  {
    var ab = BitConverter.SingleToUInt32Bits(a);
    var bb = BitConverter.SingleToUInt32Bits(b);
    // A zero or denormal divisor yields the largest magnitude, with the sign taken from the XOR of
    // both signs. This includes 0/0; for example -1/0 gives 0xFFFFFFFF.
    if ((bb & ExpMask) == 0) return BitConverter.UInt32BitsToSingle(((ab ^ bb) & SignMask) | MagMask);
    // A zero numerator also lands here, and 0/x in double yields a signed zero.
    return FromDouble(ToDouble(a) / ToDouble(b));
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static float Sqrt(float a)
  {
    var ab = BitConverter.SingleToUInt32Bits(a);
    var e = ab & ExpMask;
    // Denormal inputs also return +0 here.
    if (e == 0) return 0.0f;  // PS2 flushes denormals; sign discarded (sqrt(-0) = +0)
    // Exponent-255 inputs would be Inf or NaN to MathF, so they go through double instead.
    if (e == ExpMask) return FromDouble(Math.Sqrt(Math.Abs(ToDouble(a))));
    // Negative inputs use their magnitude: Sqrt(-4) returns 2.
    return MathF.Sqrt(MathF.Abs(a));
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static float Rsqrt(float a, float b)
  {
    // A zero or denormal b gives the largest magnitude with a's sign.
    if ((BitConverter.SingleToUInt32Bits(b) & ExpMask) == 0)
      return BitConverter.UInt32BitsToSingle((BitConverter.SingleToUInt32Bits(a) & SignMask) | MagMask);
    // Here Sqrt(b) always has a nonzero exponent, so Div never takes its zero-divisor branch.
    return Div(a, Sqrt(b));
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static float Abs(float a)
  {
    var ab = BitConverter.SingleToUInt32Bits(a) & MagMask;
    // ±0 and denormals become +0.
    return (ab & ExpMask) != 0 ? BitConverter.UInt32BitsToSingle(ab) : 0.0f;
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static float Neg(float a)
  {
    var ab = BitConverter.SingleToUInt32Bits(a);
    // Exponent-0 inputs become a zero of the opposite sign: -0 gives +0, and a positive denormal
    // gives -0.
    var r = (ab & ExpMask) == 0 ? (ab ^ SignMask) & SignMask : ab ^ SignMask;
    return BitConverter.UInt32BitsToSingle(r);
  }

  /// <summary>
  /// PS2 patterns sort by their magnitude bits, exponent 255 included, so a signed magnitude gives
  /// a total order. Every exponent-0 pattern maps to 0, which makes +0 equal -0. The magnitude is
  /// at most 0x7FFFFFFF, so it fits in int.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static int ToOrderedKey(float x)
  {
    var b = BitConverter.SingleToUInt32Bits(x);
    if ((b & ExpMask) == 0) return 0;
    int m = (int)(b & MagMask);
    return (b & SignMask) != 0 ? -m : m;
  }

  /// <summary>
  /// On equal keys a is returned.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static float Max(float a, float b) => ToOrderedKey(a) < ToOrderedKey(b) ? b : a;

  /// <summary>
  /// On equal keys a is returned.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static float Min(float a, float b) => ToOrderedKey(a) > ToOrderedKey(b) ? b : a;

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static bool CompareEq(float a, float b) => ToOrderedKey(a) == ToOrderedKey(b);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static bool CompareLt(float a, float b) => ToOrderedKey(a) < ToOrderedKey(b);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static bool CompareLe(float a, float b) => ToOrderedKey(a) <= ToOrderedKey(b);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static int CvtWS(float x)
  {
    var b = BitConverter.SingleToUInt32Bits(x);
    var e = b & ExpMask;
    if (e == 0) return 0;
    // Exponent 255 saturates by sign.
    if (e == ExpMask) return (b & SignMask) == 0 ? int.MaxValue : int.MinValue;
    var t = MathF.Truncate(x);
    // 2147483648.0f is 2^31. int.MaxValue has no exact float, so any truncated value at or above
    // 2^31 saturates; -2^31 itself maps to int.MinValue.
    if (t >= 2147483648.0f) return int.MaxValue;
    if (t <= -2147483648.0f) return int.MinValue;
    return (int)t;
  }

  /// <summary>
  /// Implicit conversion; ints above 2^24 in magnitude round to the nearest float.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static float CvtSW(int x) => x;

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Vector128<float> VecAdd(Vector128<float> a, Vector128<float> b)
  {
    var r = a + b;
    // The trailing code selects the per-lane scalar operation: 0 add, 1 subtract, 2 multiply.
    return VecFinish(a, b, r, 0);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Vector128<float> VecSub(Vector128<float> a, Vector128<float> b)
  {
    var r = a - b;
    return VecFinish(a, b, r, 1);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Vector128<float> VecMul(Vector128<float> a, Vector128<float> b)
  {
    var r = a * b;
    return VecFinish(a, b, r, 2);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Vector128<float> VecAdd(Vector128<float> a, Vector128<float> b, uint destMask)
  {
    var r = a + b;
    // destMask uses PS2 field order; see VecFinishMasked.
    return VecFinishMasked(a, b, r, destMask, 0);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Vector128<float> VecSub(Vector128<float> a, Vector128<float> b, uint destMask)
  {
    var r = a - b;
    return VecFinishMasked(a, b, r, destMask, 1);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Vector128<float> VecMul(Vector128<float> a, Vector128<float> b, uint destMask)
  {
    var r = a * b;
    return VecFinishMasked(a, b, r, destMask, 2);
  }

  // Fused multiply-add: result = acc + a*b per lane, each operation rounded independently
  // (PS2 VU semantics, no FMA rounding on the intermediate product).
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Vector128<float> VecMadd(Vector128<float> acc, Vector128<float> a, Vector128<float> b) =>
    VecMadd(acc, a, b, 0xF);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Vector128<float> VecMadd(Vector128<float> acc, Vector128<float> a, Vector128<float> b, uint mask)
  {
    var p = Vector128.AsUInt32(a * b);
    var pe = p & Vector128.Create(Ps2Float.ExpMask);
    // The product is rounded as float per lane, and exponent-0 lanes are flushed to a signed zero
    // before the accumulate.
    var pc = Vector128.AsSingle(Vector128.AndNot(p, Vector128.Equals(pe, Vector128<uint>.Zero) & Vector128.Create(Ps2Float.MagMask)));
    var s = Vector128.AsUInt32(acc + pc);
    var e = s & Vector128.Create(Ps2Float.ExpMask);
    // This check ignores mask: if any lane's product or sum reaches exponent 255, the whole vector
    // goes to the slow path.
    if (Vector128.ExtractMostSignificantBits(Vector128.Equals(pe, Vector128.Create(Ps2Float.ExpMask)) | Vector128.Equals(e, Vector128.Create(Ps2Float.ExpMask))) != 0)
      return VecMaddSlow(acc, a, b, mask);
    // The fast path flushes exponent-0 sums to a signed zero in all four lanes, whatever the mask.
    return Vector128.AsSingle(Vector128.AndNot(s, Vector128.Equals(e, Vector128<uint>.Zero) & Vector128.Create(Ps2Float.MagMask)));
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private static Vector128<float> VecMaddSlow(Vector128<float> acc, Vector128<float> a, Vector128<float> b, uint mask)
  {
    // With a partial mask only the selected lanes get scalar treatment in both steps; 0xF uses the
    // unmasked helpers.
    if (mask != 0xF) return VecAdd(acc, VecMul(a, b, mask), mask);
    return VecAdd(acc, VecMul(a, b));
  }

  // Fused multiply-subtract: result = acc - a*b per lane, each operation rounded independently.
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Vector128<float> VecMsub(Vector128<float> acc, Vector128<float> a, Vector128<float> b) =>
    VecMsub(acc, a, b, 0xF);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Vector128<float> VecMsub(Vector128<float> acc, Vector128<float> a, Vector128<float> b, uint mask)
  {
    var p = Vector128.AsUInt32(a * b);
    var pe = p & Vector128.Create(Ps2Float.ExpMask);
    var pc = Vector128.AsSingle(Vector128.AndNot(p, Vector128.Equals(pe, Vector128<uint>.Zero) & Vector128.Create(Ps2Float.MagMask)));
    var s = Vector128.AsUInt32(acc - pc);
    var e = s & Vector128.Create(Ps2Float.ExpMask);
    // Same routing as VecMadd, applied to the difference.
    if (Vector128.ExtractMostSignificantBits(Vector128.Equals(pe, Vector128.Create(Ps2Float.ExpMask)) | Vector128.Equals(e, Vector128.Create(Ps2Float.ExpMask))) != 0)
      return VecMsubSlow(acc, a, b, mask);
    return Vector128.AsSingle(Vector128.AndNot(s, Vector128.Equals(e, Vector128<uint>.Zero) & Vector128.Create(Ps2Float.MagMask)));
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private static Vector128<float> VecMsubSlow(Vector128<float> acc, Vector128<float> a, Vector128<float> b, uint mask)
  {
    // Mirrors VecMaddSlow with subtraction.
    if (mask != 0xF) return VecSub(acc, VecMul(a, b, mask), mask);
    return VecSub(acc, VecMul(a, b));
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static Vector128<float> VecFinishMasked(Vector128<float> a, Vector128<float> b, Vector128<float> result, uint destMask, int operation)
  {
    var u = Vector128.AsUInt32(result);
    var e = u & Vector128.Create(ExpMask);
    var eHit = Vector128.Equals(e, Vector128.Create(ExpMask));
    var anyExp = Vector128.ExtractMostSignificantBits(eHit);
    // destMask bit (3-i) covers lane i
    var masked = ((destMask & 8) >> 3) | ((destMask & 4) >> 1) | ((destMask & 2) << 1) | ((destMask & 1) << 3);
    // The slow path is taken only if some lane hit exponent 255 and either a selected lane
    // overflowed or a selected input is special. Overflow in unselected lanes alone stays on the
    // fast path and is returned unclamped.
    if (anyExp != 0 && ((anyExp & masked) != 0 || HasSpecialInput(a, masked) || HasSpecialInput(b, masked)))
      return VecSlowMasked(a, b, result, destMask, operation);
    // Exponent-0 lanes keep only their sign bit.
    var postClamp = Vector128.AndNot(u, Vector128.Equals(e, Vector128<uint>.Zero) & Vector128.Create(MagMask));
    return Vector128.AsSingle(postClamp);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static bool HasSpecialInput(Vector128<float> value, uint lanes)
  {
    // Vector form of IsSpecial; lanes is a bitmask with bit i for lane i.
    var b = Vector128.AsUInt32(value) & Vector128.Create(MagMask);
    var notZero = ~Vector128.Equals(b, Vector128<uint>.Zero);
    var t = b - Vector128.Create(0x00800000u);
    var inf = Vector128.GreaterThanOrEqual(t, Vector128.Create(0x7F000000u));
    return (Vector128.ExtractMostSignificantBits(inf & notZero) & lanes) != 0;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private static Vector128<float> VecSlowMasked(Vector128<float> a, Vector128<float> b, Vector128<float> result, uint destMask, int operation)
  {
    // 8 >>> i maps lane i back to destMask bit 3-i. Unselected lanes keep the raw vector result.
    for (int i = 0; i < 4; i++)
      if ((destMask & (8u >>> i)) != 0)
      {
        float l = Vector128.GetElement(a, i);
        float r = Vector128.GetElement(b, i);
        float s = operation == 0 ? Add(l, r) : operation == 1 ? Sub(l, r) : Mul(l, r);
        result = Vector128.WithElement(result, i, s);
      }
    return result;
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static Vector128<float> VecFinish(Vector128<float> a, Vector128<float> b, Vector128<float> r, int op)
  {
    var eMask = Vector128.Create(ExpMask);
    var u = Vector128.AsUInt32(r);
    var e = u & eMask;
    // If one lane reaches exponent 255, all four lanes are recomputed with the scalar operations.
    if (Vector128.EqualsAny(e, eMask)) return VecSlow(a, b, op);
    // Lanes with exponent 0 are FTZ/PS2-zero; NaNs were rerouted to scalar already.
    var c = Vector128.AndNot(u, Vector128.Equals(e, Vector128<uint>.Zero) & Vector128.Create(MagMask));
    return Vector128.AsSingle(c);
  }

  /// <summary>
  /// Code 2 and any other value select multiplication.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  private static Vector128<float> VecSlow(Vector128<float> a, Vector128<float> b, int op) => op switch
  {
    0 => Vector128.Create(Add(a.GetElement(0), b.GetElement(0)), Add(a.GetElement(1), b.GetElement(1)), Add(a.GetElement(2), b.GetElement(2)), Add(a.GetElement(3), b.GetElement(3))),
    1 => Vector128.Create(Sub(a.GetElement(0), b.GetElement(0)), Sub(a.GetElement(1), b.GetElement(1)), Sub(a.GetElement(2), b.GetElement(2)), Sub(a.GetElement(3), b.GetElement(3))),
    _ => Vector128.Create(Mul(a.GetElement(0), b.GetElement(0)), Mul(a.GetElement(1), b.GetElement(1)), Mul(a.GetElement(2), b.GetElement(2)), Mul(a.GetElement(3), b.GetElement(3))),
  };
}
