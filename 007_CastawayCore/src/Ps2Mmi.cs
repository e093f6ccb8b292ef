/*
 * Implements the arithmetic for a set of 128-bit parallel (multimedia) instructions in two forms.
 * Some methods work on a CpuContext through a pointer, reading general registers by index and
 * reading or writing the HI, LO, HI1 and LO1 accumulators. The rest are pure functions that
 * reinterpret a Vector128<uint> as bytes, halfwords, words or doublewords and return a new vector.
 * The scalar and word-sized accumulator methods share one convention: they build a 64-bit value
 * from the low 32 bits of a HI/LO pair and store results back as two sign-extended 32-bit halves.
 * The HI1/LO1 pair serves the second 64-bit lane and the *1 variants. The halfword multiplies and
 * Pdivbw instead pack two 32-bit results into each accumulator, and Pmfhl and Pmthl move data
 * between those layouts and a vector register.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Core;

/// <summary>
/// PS2 MMI (Multimedia instruction) 128-bit semantics.
///
/// HI/LO are stored as ulong in the CpuContext.
/// PS2 MMI operations need the 32-bit pieces of HI/LO combined into 64 bits.
/// This class handles composing and decomposing those values.
///
/// Operates on Vector128&lt;uint&gt; in GPRV
/// and (ulong HI, ulong LO) pairs for HI:LO.
/// </summary>
public static class Ps2Mmi
{
    // ===== HI:LO helpers =====

    /// <summary>Combine HI and LO into a 64-bit accumulator value.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static ulong CombineHiLo(ulong hi, ulong lo) => (hi & 0xFFFFFFFF) << 32 | (lo & 0xFFFFFFFF);

    /// <summary>Sign-extend a 32-bit value to a 64-bit ulong.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static ulong SignExt32(uint v) => (ulong)(int)v;

    // ===== MADD/MADDU/MSUB =====

    /// <summary>MADD: HI:LO = HI:LO + (rs_s32 * rt_s32); rd = low 32 sign-extended.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Madd(CpuContext* ctx, int rd, int rs, int rt)
    {
        // CombineHiLo keeps only the low 32 bits of each accumulator. For example, HI =
        // 0xFFFFFFFF00000002 and LO = 7 give 0x0000000200000007, so whatever sits in the upper
        // halves of HI and LO never affects the sum.
        ulong hilo = CombineHiLo(ctx->HI, ctx->LO);
        // Both operands are widened to long before multiplying, so the full 64-bit signed product
        // is kept. Even int.MinValue * int.MinValue (2^62) fits without wrapping.
        long product = (long)ctx->GetS32(rs) * (long)ctx->GetS32(rt);
        // Casting the signed product to ulong keeps its two's-complement bits, so the addition
        // also works for negative products and wraps modulo 2^64. For example, an accumulator of 0
        // plus a product of -1 gives 0xFFFFFFFFFFFFFFFF.
        ulong result = hilo + (ulong)product;
        // Each half is stored sign-extended to 64 bits. In the -1 example above, both LO and HI
        // become all ones, not 0x00000000FFFFFFFF.
        ctx->LO = SignExt32((uint)result);
        ctx->HI = SignExt32((uint)(result >> 32));
        // rd gets the same low 32 bits that went into LO, written through SetS32. Any handling of
        // register 0 is left to SetS32.
        ctx->SetS32(rd, (int)result);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Maddu(CpuContext* ctx, int rd, int rs, int rt)
    {
        ulong hilo = CombineHiLo(ctx->HI, ctx->LO);
        // This is the unsigned counterpart of Madd. The largest product, 0xFFFFFFFF * 0xFFFFFFFF =
        // 0xFFFFFFFE00000001, still fits in a ulong, and only the final addition to the
        // accumulator can wrap.
        ulong product = (ulong)ctx->GetU32(rs) * (ulong)ctx->GetU32(rt);
        ulong result = hilo + product;
        ctx->LO = SignExt32((uint)result);
        ctx->HI = SignExt32((uint)(result >> 32));
        ctx->SetS32(rd, (int)result);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Msub(CpuContext* ctx, int rd, int rs, int rt)
    {
        ulong hilo = CombineHiLo(ctx->HI, ctx->LO);
        long product = (long)ctx->GetS32(rs) * (long)ctx->GetS32(rt);
        // This matches Madd except the product is subtracted. With an accumulator of 0 and a
        // product of 1, the result wraps to all ones, so LO and HI both read as -1.
        ulong result = hilo - (ulong)product;
        ctx->LO = SignExt32((uint)result);
        ctx->HI = SignExt32((uint)(result >> 32));
        ctx->SetS32(rd, (int)result);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Msubu(CpuContext* ctx, int rd, int rs, int rt)
    {
        ulong hilo = CombineHiLo(ctx->HI, ctx->LO);
        ulong product = (ulong)ctx->GetU32(rs) * (ulong)ctx->GetU32(rt);
        ulong result = hilo - product;
        ctx->LO = SignExt32((uint)result);
        ctx->HI = SignExt32((uint)(result >> 32));
        ctx->SetS32(rd, (int)result);
    }

    // HI1/LO1 variants
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Madd1(CpuContext* ctx, int rd, int rs, int rt)
    {
        // These are the same steps as Madd, but they read and write the second accumulator pair
        // HI1/LO1 and leave HI and LO untouched.
        ulong hilo = CombineHiLo(ctx->HI1, ctx->LO1);
        long product = (long)ctx->GetS32(rs) * (long)ctx->GetS32(rt);
        ulong result = hilo + (ulong)product;
        ctx->LO1 = SignExt32((uint)result);
        ctx->HI1 = SignExt32((uint)(result >> 32));
        ctx->SetS32(rd, (int)result);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Maddu1(CpuContext* ctx, int rd, int rs, int rt)
    {
        ulong hilo = CombineHiLo(ctx->HI1, ctx->LO1);
        ulong product = (ulong)ctx->GetU32(rs) * (ulong)ctx->GetU32(rt);
        ulong result = hilo + product;
        ctx->LO1 = SignExt32((uint)result);
        ctx->HI1 = SignExt32((uint)(result >> 32));
        ctx->SetS32(rd, (int)result);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Mult1(CpuContext* ctx, int rd, int rs, int rt)
    {
        // A plain multiply, unlike the *1 multiply-adds: HI1 and LO1 are overwritten and their old
        // contents are never read.
        long product = (long)ctx->GetS32(rs) * (long)ctx->GetS32(rt);
        ctx->LO1 = SignExt32((uint)product);
        // Shifting a long right by 32 is arithmetic, so a negative product such as -6 gives HI1 =
        // all ones and LO1 = sign-extended 0xFFFFFFFA.
        ctx->HI1 = SignExt32((uint)(product >> 32));
        ctx->SetS32(rd, (int)product);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Multu1(CpuContext* ctx, int rd, int rs, int rt)
    {
        ulong product = (ulong)ctx->GetU32(rs) * (ulong)ctx->GetU32(rt);
        ctx->LO1 = SignExt32((uint)product);
        ctx->HI1 = SignExt32((uint)(product >> 32));
        ctx->SetS32(rd, (int)product);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Div1(CpuContext* ctx, int rs, int rt)
    {
        int rsVal = ctx->GetS32(rs);
        int rtVal = ctx->GetS32(rt);

        // Both special cases come before the division, because C# integer division throws on a
        // zero divisor and also throws for int.MinValue / -1 (and the matching %).
        if (rtVal == 0)
        {
            // With a zero divisor, the quotient is set to 1 for a negative dividend and to -1
            // otherwise. The remainder is the dividend itself, and the (ulong) cast of a negative
            // int sign-extends it.
            ctx->LO1 = rsVal < 0 ? 1UL : unchecked((ulong)(-1L));
            ctx->HI1 = (ulong)rsVal;
        }
        else if (rtVal == -1 && rsVal == int.MinValue)
        {
            // int.MinValue / -1 would be +2^31, which does not fit in an int. LO1 gets
            // int.MinValue sign-extended and HI1 gets a remainder of 0.
            ctx->LO1 = unchecked((ulong)(-2147483648L));
            ctx->HI1 = 0;
        }
        else
        {
            // C# truncates toward zero, and the remainder takes the dividend's sign. For example,
            // -7 / 2 gives LO1 = -3 and HI1 = -1, both sign-extended into the 64-bit registers.
            ctx->LO1 = (ulong)(rsVal / rtVal);
            ctx->HI1 = (ulong)(rsVal % rtVal);
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Divu1(CpuContext* ctx, int rs, int rt)
    {
        uint rsVal = ctx->GetU32(rs);
        uint rtVal = ctx->GetU32(rt);

        // Unsigned division has no overflow case, so only a zero divisor needs special handling.
        // It gives an all-ones quotient and the dividend, sign-extended, as the remainder.
        if (rtVal == 0)
        {
            ctx->LO1 = ulong.MaxValue;
            ctx->HI1 = SignExt32(rsVal);
        }
        else
        {
            // The unsigned results are still sign-extended. For example, 0xFFFFFFFF / 1 stores
            // 0xFFFFFFFFFFFFFFFF in LO1.
            ctx->LO1 = SignExt32(rsVal / rtVal);
            ctx->HI1 = SignExt32(rsVal % rtVal);
        }
    }

    // ===== MMI control instructions =====

    /// <summary>
    /// Plzcw: Parallel leading zero or one count for Word.
    /// Count consecutive leading bits that match bit 31; result = count - 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static uint Plzcw32(uint x)
    {
        // Handle edge cases
        if (x == 0 || x == 0xFFFFFFFF) return 31;
        // A word with bit 31 set is inverted, so leading ones become leading zeros and one count
        // handles both cases. For example, 0xFFFF0000 becomes 0x0000FFFF.
        if ((x & 0x80000000) != 0)
            x = ~x;
        // The count includes bit 31 itself, which is why 1 is subtracted. For example, 0x0000FFFF
        // has 16 leading zeros and gives 15, and 0x00000001 gives 30. Both all-zero and all-one
        // words give 31.
        return (uint)(BitOperations.LeadingZeroCount(x) - 1);
    }

    /// <summary>Plzcw rd, rs - parallel leading zero/one count.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Plzcw(CpuContext* ctx, int rd, int rs)
    {
        // When rd is register 0, the method returns before reading rs, so register 0 is never
        // written here.
        if (rd == 0) return;

        // Only the 64-bit value from GetU64 is used. Its two 32-bit words are counted separately,
        // and the results go to the matching words of rd.
        ulong rs64 = ctx->GetU64(rs);
        uint lo32 = Plzcw32((uint)rs64);
        uint hi32 = Plzcw32((uint)(rs64 >> 32));
        // The high word's count goes into bits 32-63 and the low word's into bits 0-31. For
        // example, counts of 15 and 30 give 0x0000000F0000001E.
        ctx->SetU64(rd, ((ulong)hi32 << 32) | lo32);
    }

    // ===== SLL/SRL/SRA halfword shifts =====

    /// <summary>
    /// Psllh: Parallel shift left logical halfword.
    /// Each 16-bit halfword is shifted left by sa (0-15).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Psllh(Vector128<uint> rt, int sa)
    {
        // Masking limits the shift amount to 0-15, the width of a halfword lane. A shift amount of
        // 17 therefore behaves as 1.
        sa &= 15;
        var v = Vector128.AsUInt16(rt);
        return Vector128.AsUInt32(Vector128.ShiftLeft(v, sa));
    }

    /// <summary>
    /// Psrlh: Parallel shift right logical halfword.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Psrlh(Vector128<uint> rt, int sa)
    {
        sa &= 15;
        var v = Vector128.AsUInt16(rt);
        return Vector128.AsUInt32(Vector128.ShiftRightLogical(v, sa));
    }

    /// <summary>
    /// Psrah: Parallel shift right arithmetic halfword.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Psrah(Vector128<uint> rt, int sa)
    {
        // Reinterpreting the lanes as Int16 makes the right shift copy each halfword's sign bit.
        // For example, 0x8000 shifted by 15 gives 0xFFFF, whereas Psrlh gives 0x0001.
        sa &= 15;
        var v = Vector128.AsInt16(rt);
        return Vector128.AsUInt32(Vector128.ShiftRightArithmetic(v, sa));
    }

    // ===== SLL/SRL/SRA word shifts =====

    /// <summary>
    /// Psllw: Parallel shift left logical word.
    /// Each 32-bit word is shifted left by sa (0-31).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Psllw(Vector128<uint> rt, int sa)
    {
        // The shift amount is masked to 0-31, the width of a word lane. Bits shifted out of one
        // word never enter its neighbour.
        sa &= 31;
        return Vector128.ShiftLeft(rt, sa);
    }

    /// <summary>
    /// Psrlw: Parallel shift right logical word.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Psrlw(Vector128<uint> rt, int sa)
    {
        sa &= 31;
        return Vector128.ShiftRightLogical(rt, sa);
    }

    /// <summary>
    /// Psraw: Parallel shift right arithmetic word.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Psraw(Vector128<uint> rt, int sa)
    {
        sa &= 31;
        var v = Vector128.AsInt32(rt);
        return Vector128.AsUInt32(Vector128.ShiftRightArithmetic(v, sa));
    }

    // ===== SLLV/SRLV/SRAV variable word shifts =====

    /// <summary>
    /// Psllvw: Parallel shift left logical variable word.
    /// rd.d0 = sext(rt[0] &lt;&lt; (rs[0] &amp; 31)); rd.d1 = sext(rt[2] &lt;&lt; (rs[2] &amp; 31))
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Psllvw(Vector128<uint> rs, Vector128<uint> rt)
    {
        uint rt0 = rt.GetElement(0);
        uint rt2 = rt.GetElement(2);
        uint rs0 = rs.GetElement(0);
        uint rs2 = rs.GetElement(2);

        // Only words 0 and 2, the low word of each 64-bit half, are used. The shifted 32-bit value
        // is sign-extended to fill the whole doubleword. For example, 0x40000000 shifted by 1
        // gives 0xFFFFFFFF80000000.
        long d0 = (int)(rt0 << (int)(rs0 & 31));
        // This is the same computation as d0 for the upper doubleword, written with a direct cast
        // to ulong.
        ulong d2 = (ulong)(int)(rt2 << (int)(rs2 & 31));
        return Vector128.AsUInt32(Vector128.Create(unchecked((ulong)d0), d2));
    }

    /// <summary>
    /// Psrlvw: Parallel shift right logical variable word.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Psrlvw(Vector128<uint> rs, Vector128<uint> rt)
    {
        uint rt0 = rt.GetElement(0);
        uint rt2 = rt.GetElement(2);
        uint rs0 = rs.GetElement(0);
        uint rs2 = rs.GetElement(2);

        // The shift is logical on the uint, but the result is then cast to int and sign-extended.
        // A word with bit 31 set and a shift amount of 0 therefore comes out negative, while any
        // nonzero shift clears bit 31 and gives a positive doubleword.
        long d0 = (int)(rt0 >> (int)(rs0 & 31));
        ulong d2 = (ulong)(int)(rt2 >> (int)(rs2 & 31));
        return Vector128.AsUInt32(Vector128.Create(unchecked((ulong)d0), d2));
    }

    /// <summary>
    /// Psravw: Parallel shift right arithmetic variable word.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Psravw(Vector128<uint> rs, Vector128<uint> rt)
    {
        var rtInt = Vector128.AsInt32(rt);
        unsafe
        {
            int rt0 = rtInt.GetElement(0);
            int rt2 = rtInt.GetElement(2);
            uint rs0 = rs.GetElement(0);
            uint rs2 = rs.GetElement(2);

            // Shifting an int right is arithmetic, and the (ulong) cast sign-extends the 32-bit
            // result into its doubleword. For example, 0x80000000 shifted by 4 gives
            // 0xFFFFFFFFF8000000.
            ulong d0 = (ulong)(rt0 >> (int)(rs0 & 31));
            ulong d2 = (ulong)(rt2 >> (int)(rs2 & 31));
            return Vector128.AsUInt32(Vector128.Create(d0, d2));
        }
    }

    // ===== QFSRV: quadword funnel shift right variable =====

    /// <summary>
    /// Qfsrv: Funnel shift right - shift 256-bit quantity right by SA bits.
    /// </summary>
    public static Vector128<uint> Qfsrv(Vector128<uint> rs, Vector128<uint> rt, uint saBits)
    {
        // Only the low 7 bits of the shift amount are kept (0-127). The result is the low 128 bits
        // of the 256-bit value rs:rt shifted right.
        int sa = (int)(saBits & 0x7F);
        // This early return is required, not just faster. C# masks a ulong shift count to 6 bits,
        // so with sa = 0 the term shifted by 64 - sa would be shifted by 0 and ORed in whole.
        if (sa == 0) return rt;

        // Treat as 256-bit: lower=rt, upper=rs
        var rtU64 = Vector128.AsUInt64(rt);
        var rsU64 = Vector128.AsUInt64(rs);

        ulong rtLower = rtU64.GetElement(0);
        ulong rtUpper = rtU64.GetElement(1);
        ulong rsLower = rsU64.GetElement(0);
        ulong rsUpper = rsU64.GetElement(1);

        ulong resultLower, resultUpper;

        // The three branches split on which 64-bit words supply the result. Every shift left of
        // (64 - n) stays in the range 1-63 because n is never 0 or 64 in those branches.
        if (sa < 64)
        {
            // Shift right within the 128-bit half
            resultLower = (rtLower >> sa) | (rtUpper << (64 - sa));
            // For example, with sa = 8, the upper result is rtUpper >> 8 with the low 8 bits of
            // rsLower placed in its top byte.
            resultUpper = (rtUpper >> sa) | (rsLower << (64 - sa));
        }
        else if (sa == 64)
        {
            // Exact word boundary
            resultLower = rtUpper;
            // A shift of exactly 64 moves whole words down by one, and is handled separately for
            // the same 64-bit shift-count reason as sa = 0.
            resultUpper = rsLower;
        }
        else
        {
            // Shift within rs, crossing into the lower half
            int adjusted = sa - 64;
            // For shifts of 65-127, the source words move down one place and are shifted by sa -
            // 64. For example, sa = 72 gives lower = rtUpper >> 8 | rsLower << 56. rtLower drops
            // out entirely.
            resultLower = (rtUpper >> adjusted) | (rsLower << (64 - adjusted));
            resultUpper = (rsLower >> adjusted) | (rsUpper << (64 - adjusted));
        }

        return Vector128.AsUInt32(Vector128.Create(resultLower, resultUpper));
    }

    // ===== Parallel arithmetic with saturation/compare/min/max =====

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Paddw(Vector128<uint> a, Vector128<uint> b)
    {
        // The add is done on Int32 lanes, but vector addition wraps on overflow. For example,
        // 0x7FFFFFFF + 1 gives 0x80000000; Paddsw is the saturating form.
        var va = Vector128.AsInt32(a);
        var vb = Vector128.AsInt32(b);
        return Vector128.AsUInt32(va + vb);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Psubw(Vector128<uint> a, Vector128<uint> b)
    {
        var va = Vector128.AsInt32(a);
        var vb = Vector128.AsInt32(b);
        return Vector128.AsUInt32(va - vb);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Paddh(Vector128<uint> a, Vector128<uint> b)
    {
        // The halfword and byte adds and subtracts below also wrap within each lane, and no carry
        // crosses into the neighbouring lane.
        var va = Vector128.AsInt16(a);
        var vb = Vector128.AsInt16(b);
        return Vector128.AsUInt32(va + vb);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Psubh(Vector128<uint> a, Vector128<uint> b)
    {
        var va = Vector128.AsInt16(a);
        var vb = Vector128.AsInt16(b);
        return Vector128.AsUInt32(va - vb);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Paddb(Vector128<uint> a, Vector128<uint> b)
    {
        var va = Vector128.AsSByte(a);
        var vb = Vector128.AsSByte(b);
        return Vector128.AsUInt32(va + vb);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Psubb(Vector128<uint> a, Vector128<uint> b)
    {
        var va = Vector128.AsSByte(a);
        var vb = Vector128.AsSByte(b);
        return Vector128.AsUInt32(va - vb);
    }

    // Comparison
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Pcgtw(Vector128<uint> a, Vector128<uint> b)
    {
        var va = Vector128.AsInt32(a);
        var vb = Vector128.AsInt32(b);
        // Each lane becomes all ones where a > b as a signed value, and zero otherwise. For
        // example, 0xFFFFFFFF (-1) is not greater than 1.
        return Vector128.AsUInt32(Vector128.GreaterThan(va, vb));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Pcgth(Vector128<uint> a, Vector128<uint> b)
    {
        var va = Vector128.AsInt16(a);
        var vb = Vector128.AsInt16(b);
        return Vector128.AsUInt32(Vector128.GreaterThan(va, vb));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Pcgtb(Vector128<uint> a, Vector128<uint> b)
    {
        var va = Vector128.AsSByte(a);
        var vb = Vector128.AsSByte(b);
        return Vector128.AsUInt32(Vector128.GreaterThan(va, vb));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Pceqw(Vector128<uint> a, Vector128<uint> b)
    {
        // Equality does not depend on sign, so uint lanes are compared directly. Each equal lane
        // becomes all ones and each unequal lane becomes zero.
        return Vector128.Equals(a, b);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Pceqh(Vector128<uint> a, Vector128<uint> b)
    {
        var va = Vector128.AsUInt16(a);
        var vb = Vector128.AsUInt16(b);
        return Vector128.AsUInt32(Vector128.Equals(va, vb));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Pceqb(Vector128<uint> a, Vector128<uint> b)
    {
        var va = Vector128.AsByte(a);
        var vb = Vector128.AsByte(b);
        return Vector128.AsUInt32(Vector128.Equals(va, vb));
    }

    // Max/Min
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Pmaxw(Vector128<uint> a, Vector128<uint> b)
    {
        var va = Vector128.AsInt32(a);
        var vb = Vector128.AsInt32(b);
        // Max and Min treat the lanes as signed. For example, Pmaxw picks 1 over 0xFFFFFFFF
        // because the latter is -1.
        return Vector128.AsUInt32(Vector128.Max(va, vb));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Pminw(Vector128<uint> a, Vector128<uint> b)
    {
        var va = Vector128.AsInt32(a);
        var vb = Vector128.AsInt32(b);
        return Vector128.AsUInt32(Vector128.Min(va, vb));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Pmaxh(Vector128<uint> a, Vector128<uint> b)
    {
        var va = Vector128.AsInt16(a);
        var vb = Vector128.AsInt16(b);
        return Vector128.AsUInt32(Vector128.Max(va, vb));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Pminh(Vector128<uint> a, Vector128<uint> b)
    {
        var va = Vector128.AsInt16(a);
        var vb = Vector128.AsInt16(b);
        return Vector128.AsUInt32(Vector128.Min(va, vb));
    }

    // Absolute value
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Pabsw(Vector128<uint> a)
    {
        var v = Vector128.AsInt32(a);
        // int.MinValue has no positive counterpart, and Math.Abs throws for it. The check maps it
        // to int.MaxValue before Math.Abs is called.
        var result = Vector128.Create(
            v.GetElement(0) == int.MinValue ? int.MaxValue : Math.Abs(v.GetElement(0)),
            v.GetElement(1) == int.MinValue ? int.MaxValue : Math.Abs(v.GetElement(1)),
            v.GetElement(2) == int.MinValue ? int.MaxValue : Math.Abs(v.GetElement(2)),
            v.GetElement(3) == int.MinValue ? int.MaxValue : Math.Abs(v.GetElement(3))
        );
        return Vector128.AsUInt32(result);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe Vector128<uint> Pabsh(Vector128<uint> a)
    {
        var v = Vector128.AsInt16(a);
        Span<short> result = stackalloc short[8];
        for (int i = 0; i < 8; i++)
        {
            short val = v.GetElement(i);
            // The same guard applies to halfwords: short.MinValue (-32768) becomes 32767 instead
            // of reaching Math.Abs, which would throw.
            result[i] = val == short.MinValue ? short.MaxValue : Math.Abs(val);
        }
        return Vector128.AsUInt32(Vector128.Create(
            (ReadOnlySpan<short>)result));
    }

    // Saturating arithmetic
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Paddsw(Vector128<uint> a, Vector128<uint> b)
    {
        var va = Vector128.AsInt32(a);
        var vb = Vector128.AsInt32(b);
        // Each lane sum is computed in long, where it cannot overflow, and then clamped. For
        // example, 0x7FFFFFFF + 1 = 2147483648 is clamped back to 2147483647.
        return Vector128.AsUInt32(Vector128.Create(
            (int)Math.Clamp((long)va.GetElement(0) + vb.GetElement(0), int.MinValue, int.MaxValue),
            (int)Math.Clamp((long)va.GetElement(1) + vb.GetElement(1), int.MinValue, int.MaxValue),
            (int)Math.Clamp((long)va.GetElement(2) + vb.GetElement(2), int.MinValue, int.MaxValue),
            (int)Math.Clamp((long)va.GetElement(3) + vb.GetElement(3), int.MinValue, int.MaxValue)
        ));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Psubsw(Vector128<uint> a, Vector128<uint> b)
    {
        var va = Vector128.AsInt32(a);
        var vb = Vector128.AsInt32(b);
        return Vector128.AsUInt32(Vector128.Create(
            (int)Math.Clamp((long)va.GetElement(0) - vb.GetElement(0), int.MinValue, int.MaxValue),
            (int)Math.Clamp((long)va.GetElement(1) - vb.GetElement(1), int.MinValue, int.MaxValue),
            (int)Math.Clamp((long)va.GetElement(2) - vb.GetElement(2), int.MinValue, int.MaxValue),
            (int)Math.Clamp((long)va.GetElement(3) - vb.GetElement(3), int.MinValue, int.MaxValue)
        ));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe Vector128<uint> Paddsh(Vector128<uint> a, Vector128<uint> b)
    {
        var va = Vector128.AsInt16(a);
        var vb = Vector128.AsInt16(b);
        // Adding two shorts gives an int, so the sum can exceed the short range without wrapping
        // before Math.Clamp. For example, 30000 + 10000 = 40000 becomes 32767.
        Span<short> result = stackalloc short[8];
        for (int i = 0; i < 8; i++)
            result[i] = (short)Math.Clamp((int)va.GetElement(i) + vb.GetElement(i), short.MinValue, short.MaxValue);
        return Vector128.AsUInt32(Vector128.Create(
            (ReadOnlySpan<short>)result));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe Vector128<uint> Psubsh(Vector128<uint> a, Vector128<uint> b)
    {
        var va = Vector128.AsInt16(a);
        var vb = Vector128.AsInt16(b);
        Span<short> result = stackalloc short[8];
        for (int i = 0; i < 8; i++)
            result[i] = (short)Math.Clamp((int)va.GetElement(i) - vb.GetElement(i), short.MinValue, short.MaxValue);
        return Vector128.AsUInt32(Vector128.Create(
            (ReadOnlySpan<short>)result));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe Vector128<uint> Paddsb(Vector128<uint> a, Vector128<uint> b)
    {
        var va = Vector128.AsSByte(a);
        var vb = Vector128.AsSByte(b);
        // The sbyte operands also promote to int before the clamp. For example, -100 + -100 = -200
        // saturates to -128.
        Span<sbyte> result = stackalloc sbyte[16];
        for (int i = 0; i < 16; i++)
            result[i] = (sbyte)Math.Clamp(va.GetElement(i) + vb.GetElement(i), sbyte.MinValue, sbyte.MaxValue);
        return Vector128.AsUInt32(Vector128.Create((ReadOnlySpan<sbyte>)result));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe Vector128<uint> Psubsb(Vector128<uint> a, Vector128<uint> b)
    {
        var va = Vector128.AsSByte(a);
        var vb = Vector128.AsSByte(b);
        Span<sbyte> result = stackalloc sbyte[16];
        for (int i = 0; i < 16; i++)
            result[i] = (sbyte)Math.Clamp(va.GetElement(i) - vb.GetElement(i), sbyte.MinValue, sbyte.MaxValue);
        return Vector128.AsUInt32(Vector128.Create((ReadOnlySpan<sbyte>)result));
    }

    // Unsigned saturating
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Padduw(Vector128<uint> a, Vector128<uint> b)
    {
        // Widening to ulong lets the sum reach 0x1FFFFFFFE without wrapping, and Math.Min caps it
        // at 0xFFFFFFFF.
        return Vector128.Create(
            (uint)Math.Min((ulong)a.GetElement(0) + b.GetElement(0), uint.MaxValue),
            (uint)Math.Min((ulong)a.GetElement(1) + b.GetElement(1), uint.MaxValue),
            (uint)Math.Min((ulong)a.GetElement(2) + b.GetElement(2), uint.MaxValue),
            (uint)Math.Min((ulong)a.GetElement(3) + b.GetElement(3), uint.MaxValue)
        );
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Psubuw(Vector128<uint> a, Vector128<uint> b)
    {
        // The comparison replaces a wrapping subtraction. For example, 3 - 5 gives 0 rather than
        // 0xFFFFFFFE, and equal inputs give 0 on either branch.
        return Vector128.Create(
            a.GetElement(0) > b.GetElement(0) ? a.GetElement(0) - b.GetElement(0) : 0u,
            a.GetElement(1) > b.GetElement(1) ? a.GetElement(1) - b.GetElement(1) : 0u,
            a.GetElement(2) > b.GetElement(2) ? a.GetElement(2) - b.GetElement(2) : 0u,
            a.GetElement(3) > b.GetElement(3) ? a.GetElement(3) - b.GetElement(3) : 0u
        );
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe Vector128<uint> Padduh(Vector128<uint> a, Vector128<uint> b)
    {
        var va = Vector128.AsUInt16(a);
        var vb = Vector128.AsUInt16(b);
        Span<ushort> result = stackalloc ushort[8];
        // Two ushorts add as int, so the sum cannot wrap before it is capped at 65535.
        for (int i = 0; i < 8; i++)
            result[i] = (ushort)Math.Min(va.GetElement(i) + vb.GetElement(i), ushort.MaxValue);
        return Vector128.AsUInt32(Vector128.Create(
            (ReadOnlySpan<ushort>)result));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe Vector128<uint> Psubuh(Vector128<uint> a, Vector128<uint> b)
    {
        var va = Vector128.AsUInt16(a);
        var vb = Vector128.AsUInt16(b);
        Span<ushort> result = stackalloc ushort[8];
        // The difference is computed as int, so it can go negative before Math.Max floors it at 0.
        // For example, 5 - 7 = -2 becomes 0.
        for (int i = 0; i < 8; i++)
            result[i] = (ushort)Math.Max(va.GetElement(i) - vb.GetElement(i), 0);
        return Vector128.AsUInt32(Vector128.Create(
            (ReadOnlySpan<ushort>)result));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe Vector128<uint> Paddub(Vector128<uint> a, Vector128<uint> b)
    {
        var va = Vector128.AsByte(a);
        var vb = Vector128.AsByte(b);
        Span<byte> result = stackalloc byte[16];
        for (int i = 0; i < 16; i++)
            result[i] = (byte)Math.Min(va.GetElement(i) + vb.GetElement(i), byte.MaxValue);
        return Vector128.AsUInt32(Vector128.Create((ReadOnlySpan<byte>)result));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe Vector128<uint> Psubub(Vector128<uint> a, Vector128<uint> b)
    {
        var va = Vector128.AsByte(a);
        var vb = Vector128.AsByte(b);
        Span<byte> result = stackalloc byte[16];
        for (int i = 0; i < 16; i++)
            result[i] = (byte)Math.Max(va.GetElement(i) - vb.GetElement(i), 0);
        return Vector128.AsUInt32(Vector128.Create((ReadOnlySpan<byte>)result));
    }

    // Add/Sub mixed (PADSBH)
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Padsbh(Vector128<uint> rs, Vector128<uint> rt)
    {
        var a = Vector128.AsInt16(rs);
        var b = Vector128.AsInt16(rt);
        // Halfwords 0-3 (the lower 64 bits) are subtracted and halfwords 4-7 are added. Each
        // (short) cast wraps the result rather than saturating it.
        return Vector128.AsUInt32(Vector128.Create(
            (short)(a.GetElement(0) - b.GetElement(0)),
            (short)(a.GetElement(1) - b.GetElement(1)),
            (short)(a.GetElement(2) - b.GetElement(2)),
            (short)(a.GetElement(3) - b.GetElement(3)),
            (short)(a.GetElement(4) + b.GetElement(4)),
            (short)(a.GetElement(5) + b.GetElement(5)),
            (short)(a.GetElement(6) + b.GetElement(6)),
            (short)(a.GetElement(7) + b.GetElement(7))
        ));
    }

    // ===== Extend/interleave operations =====

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Pextlw(Vector128<uint> rs, Vector128<uint> rt)
    {
        // The low two words of rt and rs are interleaved, with rt in the even positions, giving
        // {rt0, rs0, rt1, rs1}. Pextuw does the same with words 2 and 3.
        return Vector128.Create(
            rt.GetElement(0), rs.GetElement(0),
            rt.GetElement(1), rs.GetElement(1));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Pextuw(Vector128<uint> rs, Vector128<uint> rt)
    {
        return Vector128.Create(
            rt.GetElement(2), rs.GetElement(2),
            rt.GetElement(3), rs.GetElement(3));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Pextlh(Vector128<uint> rs, Vector128<uint> rt)
    {
        var s = Vector128.AsUInt16(rs);
        var t = Vector128.AsUInt16(rt);
        // This is the same interleave at halfword width, using halfwords 0-3 of each source.
        // Pextuh uses halfwords 4-7.
        return Vector128.AsUInt32(Vector128.Create(
            t.GetElement(0), s.GetElement(0),
            t.GetElement(1), s.GetElement(1),
            t.GetElement(2), s.GetElement(2),
            t.GetElement(3), s.GetElement(3)
        ));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Pextuh(Vector128<uint> rs, Vector128<uint> rt)
    {
        var s = Vector128.AsUInt16(rs);
        var t = Vector128.AsUInt16(rt);
        return Vector128.AsUInt32(Vector128.Create(
            t.GetElement(4), s.GetElement(4),
            t.GetElement(5), s.GetElement(5),
            t.GetElement(6), s.GetElement(6),
            t.GetElement(7), s.GetElement(7)
        ));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe Vector128<uint> Pextlb(Vector128<uint> rs, Vector128<uint> rt)
    {
        var s = Vector128.AsByte(rs);
        var t = Vector128.AsByte(rt);
        Span<byte> result = stackalloc byte[16];
        // Eight iterations fill all 16 bytes: source byte i from rt goes to result byte 2i and
        // from rs to byte 2i+1. Pextub reads bytes 8-15 instead.
        for (int i = 0; i < 8; i++)
        {
            result[i * 2] = t.GetElement(i);
            result[i * 2 + 1] = s.GetElement(i);
        }
        return Vector128.AsUInt32(Vector128.Create((ReadOnlySpan<byte>)result));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe Vector128<uint> Pextub(Vector128<uint> rs, Vector128<uint> rt)
    {
        var s = Vector128.AsByte(rs);
        var t = Vector128.AsByte(rt);
        Span<byte> result = stackalloc byte[16];
        for (int i = 0; i < 8; i++)
        {
            result[i * 2] = t.GetElement(i + 8);
            result[i * 2 + 1] = s.GetElement(i + 8);
        }
        return Vector128.AsUInt32(Vector128.Create((ReadOnlySpan<byte>)result));
    }

    // ===== Pack operations =====

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Ppacw(Vector128<uint> rs, Vector128<uint> rt)
    {
        // The even words of rt fill the low 64 bits and the even words of rs fill the high 64
        // bits. The odd words of both are dropped.
        return Vector128.Create(
            rt.GetElement(0), rt.GetElement(2),
            rs.GetElement(0), rs.GetElement(2));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Ppach(Vector128<uint> rs, Vector128<uint> rt)
    {
        var s = Vector128.AsUInt16(rs);
        var t = Vector128.AsUInt16(rt);
        return Vector128.AsUInt32(Vector128.Create(
            t.GetElement(0), t.GetElement(2), t.GetElement(4), t.GetElement(6),
            s.GetElement(0), s.GetElement(2), s.GetElement(4), s.GetElement(6)
        ));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe Vector128<uint> Ppacb(Vector128<uint> rs, Vector128<uint> rt)
    {
        var s = Vector128.AsByte(rs);
        var t = Vector128.AsByte(rt);
        Span<byte> result = stackalloc byte[16];
        // Taking every second byte keeps the low byte of each halfword. rt's eight fill bytes 0-7
        // and rs's eight fill bytes 8-15.
        for (int i = 0; i < 8; i++)
        {
            result[i] = t.GetElement(i * 2);
            result[i + 8] = s.GetElement(i * 2);
        }
        return Vector128.AsUInt32(Vector128.Create((ReadOnlySpan<byte>)result));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Pext5(Vector128<uint> rt)
    {
        Span<uint> tmp = stackalloc uint[4];
        for (int i = 0; i < 4; i++)
        {
            uint w = rt.GetElement(i);
            // Each word's low 16 bits are read as 1-5-5-5 fields and widened to four 8-bit fields.
            // Each 5-bit field lands in the top of its byte, and bit 15 becomes bit 31. For
            // example, 0x801F gives 0x800000F8. Input bits 16-31 are discarded.
            tmp[i] = ((w & 0x1F) << 3) | ((w & 0x3E0) << 6) | ((w & 0x7C00) << 9) | ((w & 0x8000) << 16);
        }
        return Vector128.Create((ReadOnlySpan<uint>)tmp);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Ppac5(Vector128<uint> rt)
    {
        Span<uint> tmp = stackalloc uint[4];
        for (int i = 0; i < 4; i++)
        {
            uint w = rt.GetElement(i);
            // This reverses Pext5. It keeps the top five bits of each of the three low bytes and
            // bit 31, dropping each byte's low three bits. For example, 0x800000F8 gives
            // 0x0000801F. Operator precedence makes each & apply before the |.
            tmp[i] = (w >> 3) & 0x1F | (w >> 6) & 0x3E0 | (w >> 9) & 0x7C00 | (w >> 16) & 0x8000;
        }
        return Vector128.Create((ReadOnlySpan<uint>)tmp);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Pinth(Vector128<uint> rs, Vector128<uint> rt)
    {
        var s = Vector128.AsUInt16(rs);
        var t = Vector128.AsUInt16(rt);
        // The low four halfwords of rt are interleaved with the high four halfwords of rs, with rt
        // in the even positions.
        return Vector128.AsUInt32(Vector128.Create(
            t.GetElement(0), s.GetElement(4),
            t.GetElement(1), s.GetElement(5),
            t.GetElement(2), s.GetElement(6),
            t.GetElement(3), s.GetElement(7)
        ));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Pinteh(Vector128<uint> rs, Vector128<uint> rt)
    {
        var s = Vector128.AsUInt16(rs);
        var t = Vector128.AsUInt16(rt);
        // The even-numbered halfwords of rt and rs are interleaved. For example, result halfwords
        // 2 and 3 come from halfword 2 of rt and of rs.
        return Vector128.AsUInt32(Vector128.Create(
            t.GetElement(0), s.GetElement(0),
            t.GetElement(2), s.GetElement(2),
            t.GetElement(4), s.GetElement(4),
            t.GetElement(6), s.GetElement(6)
        ));
    }

    // ===== Copy/exchange / rotation =====

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Pcpyld(Vector128<uint> rs, Vector128<uint> rt)
    {
        var rtLo = Vector128.AsUInt64(rt).GetElement(0);
        var rsLo = Vector128.AsUInt64(rs).GetElement(0);
        // The low doubleword of rt becomes the low half of the result and the low doubleword of rs
        // becomes the high half.
        return Vector128.AsUInt32(Vector128.Create(rtLo, rsLo));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Pcpyud(Vector128<uint> rs, Vector128<uint> rt)
    {
        var rsHi = Vector128.AsUInt64(rs).GetElement(1);
        var rtHi = Vector128.AsUInt64(rt).GetElement(1);
        // Here rs supplies the low result half, from its upper doubleword, and rt supplies the
        // high result half, from its upper doubleword.
        return Vector128.AsUInt32(Vector128.Create(rsHi, rtHi));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe Vector128<uint> Pcpyh(Vector128<uint> rt)
    {
        var t = Vector128.AsUInt16(rt);
        ushort h0 = t.GetElement(0);
        ushort h1 = t.GetElement(4);
        // Halfword 0 is copied into the four lower halfwords and halfword 4 into the four upper
        // ones.
        return Vector128.AsUInt32(Vector128.Create(
            h0, h0, h0, h0,
            h1, h1, h1, h1));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe Vector128<uint> Pexeh(Vector128<uint> rt)
    {
        var t = Vector128.AsUInt16(rt);
        // Halfwords 0 and 2 swap within each 64-bit half, while 1 and 3 stay put. For example,
        // {a,b,c,d} becomes {c,b,a,d}.
        return Vector128.AsUInt32(Vector128.Create(
            t.GetElement(2), t.GetElement(1), t.GetElement(0), t.GetElement(3),
            t.GetElement(6), t.GetElement(5), t.GetElement(4), t.GetElement(7)
        ));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe Vector128<uint> Pexch(Vector128<uint> rt)
    {
        var t = Vector128.AsUInt16(rt);
        // Here halfwords 1 and 2 swap within each 64-bit half: {a,b,c,d} becomes {a,c,b,d}.
        return Vector128.AsUInt32(Vector128.Create(
            t.GetElement(0), t.GetElement(2), t.GetElement(1), t.GetElement(3),
            t.GetElement(4), t.GetElement(6), t.GetElement(5), t.GetElement(7)
        ));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe Vector128<uint> Prevh(Vector128<uint> rt)
    {
        var t = Vector128.AsUInt16(rt);
        // Each 64-bit half's four halfwords are reversed on their own; no halfword moves between
        // halves.
        return Vector128.AsUInt32(Vector128.Create(
            t.GetElement(3), t.GetElement(2), t.GetElement(1), t.GetElement(0),
            t.GetElement(7), t.GetElement(6), t.GetElement(5), t.GetElement(4)
        ));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Pexew(Vector128<uint> rt)
    {
        // Words 0 and 2 swap while 1 and 3 stay put. Pexcw swaps words 1 and 2 instead.
        return Vector128.Create(
            rt.GetElement(2), rt.GetElement(1),
            rt.GetElement(0), rt.GetElement(3));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Pexcw(Vector128<uint> rt)
    {
        return Vector128.Create(
            rt.GetElement(0), rt.GetElement(2),
            rt.GetElement(1), rt.GetElement(3));
    }

    /// <summary>
    /// Prot3w - rotate the lower 3 words: {rt[1], rt[2], rt[0], rt[3]}
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<uint> Prot3w(Vector128<uint> rt)
    {
        return Vector128.Create(
            rt.GetElement(1), rt.GetElement(2),
            rt.GetElement(0), rt.GetElement(3));
    }

    // ===== Move HI/LO /PARALLEL =====

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Pmfhi(CpuContext* ctx, int rd)
    {
        // The whole 64-bit values of HI and HI1 become the low and high halves of rd, so their
        // upper 32 bits are copied as well.
        ctx->SetVec(rd, Vector128.AsUInt32(Vector128.Create(ctx->HI, ctx->HI1)));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Pmflo(CpuContext* ctx, int rd)
    {
        ctx->SetVec(rd, Vector128.AsUInt32(Vector128.Create(ctx->LO, ctx->LO1)));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Pmthi(CpuContext* ctx, int rs)
    {
        // This is the inverse of Pmfhi: the low doubleword goes to HI and the high doubleword to
        // HI1, with no sign extension.
        var vec = Vector128.AsUInt64(ctx->GetVec(rs));
        ctx->HI = vec.GetElement(0);
        ctx->HI1 = vec.GetElement(1);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Pmtlo(CpuContext* ctx, int rs)
    {
        var vec = Vector128.AsUInt64(ctx->GetVec(rs));
        ctx->LO = vec.GetElement(0);
        ctx->LO1 = vec.GetElement(1);
    }

    // HI/LO parallel moves, format selected by sub
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Pmfhl(CpuContext* ctx, int rd, uint sub)
    {
        if (rd == 0) return;

        // The low 32 bits of each accumulator are read once here. The cases that need a register's
        // upper 32 bits shift the 64-bit field directly.
        uint lo0 = (uint)ctx->LO, hi0 = (uint)ctx->HI;
        uint lo1 = (uint)ctx->LO1, hi1 = (uint)ctx->HI1;

        Vector128<uint> result;
        switch (sub)
        {
            case 0: // LW: LO[0], HI[0], LO1[0], HI1[0]
                // Each register's low word fills one result word in the order LO, HI, LO1, HI1.
                // This is the same order Pmthl reads, so the two methods round-trip.
                result = Vector128.Create(lo0, hi0, lo1, hi1);
                break;
            // This takes the upper 32 bits of each full 64-bit register. LW and SLW use only the
            // low 32 bits; LH and SH use both halves.
            case 1: // UW: upper 32 of each
                result = Vector128.Create(
                    (uint)(ctx->LO >> 32), (uint)(ctx->HI >> 32),
                    (uint)(ctx->LO1 >> 32), (uint)(ctx->HI1 >> 32));
                break;
            case 2: // SLW: HI:LO and HI1:LO1 saturated to signed 32 bits, sign-extended
                {
                    // The same 64-bit value the multiply-add methods build is read here as a
                    // signed long and saturated to 32 bits. For example, HI = 1 and LO = 0 give
                    // 0x100000000, which clamps to 2147483647.
                    ulong hilo01 = CombineHiLo(ctx->HI, ctx->LO);
                    ulong hilo23 = CombineHiLo(ctx->HI1, ctx->LO1);
                    var clamped01 = Math.Clamp((long)hilo01, int.MinValue, int.MaxValue);
                    var clamped23 = Math.Clamp((long)hilo23, int.MinValue, int.MaxValue);
                    // Each clamped value is sign-extended to fill a 64-bit half. For example, -5
                    // is stored as 0xFFFFFFFFFFFFFFFB.
                    result = Vector128.AsUInt32(Vector128.Create(
                        (ulong)(int)clamped01,
                        (ulong)(int)clamped23));
                }
                break;
            case 3: // LH: 16-bit extract
                // The low halfword of each of the eight 32-bit accumulator words is taken, in the
                // order LO low, LO high, HI low, HI high, and the same for LO1 and HI1. This
                // matches how Pmulth and Pmaddh pack their results.
                result = Vector128.AsUInt32(Vector128.Create(
                    (ushort)lo0, (ushort)(ctx->LO >> 32),
                    (ushort)hi0, (ushort)(ctx->HI >> 32),
                    (ushort)lo1, (ushort)(ctx->LO1 >> 32),
                    (ushort)hi1, (ushort)(ctx->HI1 >> 32)));
                break;
            // Every sub value of 4 or more lands here. Each 32-bit accumulator word is read as a
            // signed int and clamped to the short range. Example: 0x00012345 gives 32767.
            default: // SH: signed 16-bit from each 32-bit word
                result = Vector128.AsUInt32(Vector128.Create(
                    (short)Math.Clamp((int)lo0, short.MinValue, short.MaxValue),
                    (short)Math.Clamp((int)(ctx->LO >> 32), short.MinValue, short.MaxValue),
                    (short)Math.Clamp((int)hi0, short.MinValue, short.MaxValue),
                    (short)Math.Clamp((int)(ctx->HI >> 32), short.MinValue, short.MaxValue),
                    (short)Math.Clamp((int)lo1, short.MinValue, short.MaxValue),
                    (short)Math.Clamp((int)(ctx->LO1 >> 32), short.MinValue, short.MaxValue),
                    (short)Math.Clamp((int)hi1, short.MinValue, short.MaxValue),
                    (short)Math.Clamp((int)(ctx->HI1 >> 32), short.MinValue, short.MaxValue)
                ));
                break;
        }
        ctx->SetVec(rd, result);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Pmthl(CpuContext* ctx, int rs)
    {
        var vec = ctx->GetVec(rs);
        // Each source word is sign-extended into a full accumulator. This writes the layout that
        // the MADD-style methods and Pmfhl case 0 read back.
        ctx->LO = SignExt32(vec.GetElement(0));
        ctx->HI = SignExt32(vec.GetElement(1));
        ctx->LO1 = SignExt32(vec.GetElement(2));
        ctx->HI1 = SignExt32(vec.GetElement(3));
    }

    // ===== Parallel multiply operations =====

    /// <summary>
    /// Pmultw: Parallel multiply words.
    /// Two 32x32->64 products, results to LO/HI/LO1/HI1 and as the two 64-bit halves of rd.
    /// </summary>
    public static unsafe void Pmultw(CpuContext* ctx, int rd, int rs, int rt)
    {
        var rsV = Vector128.AsInt32(ctx->GetVec(rs));
        var rtV = Vector128.AsInt32(ctx->GetVec(rt));

        // Only words 0 and 2 take part, and widening to long keeps each full 64-bit signed
        // product.
        long r0 = (long)rsV.GetElement(0) * rtV.GetElement(0);
        long r2 = (long)rsV.GetElement(2) * rtV.GetElement(2);

        // The accumulators get sign-extended 32-bit halves of each product, in the same format
        // Madd uses.
        ctx->LO = SignExt32((uint)r0);
        ctx->HI = SignExt32((uint)(r0 >> 32));
        ctx->LO1 = SignExt32((uint)r2);
        ctx->HI1 = SignExt32((uint)(r2 >> 32));

        // rd receives the complete 64-bit products rather than only the low words. For example, a
        // product of -6 puts 0xFFFFFFFFFFFFFFFA in rd's low half.
        ctx->SetVec(rd, Vector128.AsUInt32(Vector128.Create((ulong)r0, (ulong)r2)));
    }

    /// <summary>
    /// Pmultuw: Parallel unsigned multiply words.
    /// </summary>
    public static unsafe void Pmultuw(CpuContext* ctx, int rd, int rs, int rt)
    {
        var rsV = ctx->GetVec(rs);
        var rtV = ctx->GetVec(rt);

        // Unsigned words widened to ulong produce full products of up to 0xFFFFFFFE00000001. The
        // split that follows still sign-extends each half into the accumulators.
        ulong r0 = (ulong)rsV.GetElement(0) * rtV.GetElement(0);
        ulong r2 = (ulong)rsV.GetElement(2) * rtV.GetElement(2);

        ctx->LO = SignExt32((uint)r0);
        ctx->HI = SignExt32((uint)(r0 >> 32));
        ctx->LO1 = SignExt32((uint)r2);
        ctx->HI1 = SignExt32((uint)(r2 >> 32));

        ctx->SetVec(rd, Vector128.AsUInt32(Vector128.Create(r0, r2)));
    }

    /// <summary>
    /// Pmaddw: Parallel multiply-add words.
    /// </summary>
    public static unsafe void Pmaddw(CpuContext* ctx, int rd, int rs, int rt)
    {
        var rsV = Vector128.AsInt32(ctx->GetVec(rs));
        var rtV = Vector128.AsInt32(ctx->GetVec(rt));

        // The combined accumulator is read as a signed long before the signed product is added.
        // For example, HI = 0 and LO = 0xFFFFFFFF give 4294967295, not -1, because only the low
        // words are joined. Overflow wraps.
        long r0 = (long)CombineHiLo(ctx->HI, ctx->LO) +
                  (long)rsV.GetElement(0) * (long)rtV.GetElement(0);
        long r2 = (long)CombineHiLo(ctx->HI1, ctx->LO1) +
                  (long)rsV.GetElement(2) * (long)rtV.GetElement(2);

        ctx->LO = SignExt32((uint)r0);
        ctx->HI = SignExt32((uint)(r0 >> 32));
        ctx->LO1 = SignExt32((uint)r2);
        ctx->HI1 = SignExt32((uint)(r2 >> 32));

        ctx->SetVec(rd, Vector128.AsUInt32(Vector128.Create((ulong)r0, (ulong)r2)));
    }

    /// <summary>
    /// Pmadduw: Parallel multiply add unsigned words.
    /// </summary>
    public static unsafe void Pmadduw(CpuContext* ctx, int rd, int rs, int rt)
    {
        var rsV = ctx->GetVec(rs);
        var rtV = ctx->GetVec(rt);

        // This is the unsigned form of Pmaddw. Both the accumulator and the product are ulong, so
        // the sum wraps modulo 2^64.
        ulong r0 = CombineHiLo(ctx->HI, ctx->LO) +
                   (ulong)rsV.GetElement(0) * (ulong)rtV.GetElement(0);
        ulong r2 = CombineHiLo(ctx->HI1, ctx->LO1) +
                   (ulong)rsV.GetElement(2) * (ulong)rtV.GetElement(2);

        ctx->LO = SignExt32((uint)r0);
        ctx->HI = SignExt32((uint)(r0 >> 32));
        ctx->LO1 = SignExt32((uint)r2);
        ctx->HI1 = SignExt32((uint)(r2 >> 32));

        ctx->SetVec(rd, Vector128.AsUInt32(Vector128.Create(r0, r2)));
    }

    /// <summary>
    /// Pmsubw: Parallel multiply-subtract words.
    /// </summary>
    public static unsafe void Pmsubw(CpuContext* ctx, int rd, int rs, int rt)
    {
        var rsV = Vector128.AsInt32(ctx->GetVec(rs));
        var rtV = Vector128.AsInt32(ctx->GetVec(rt));

        // The signed product is subtracted from each accumulator. For example, an accumulator of
        // 10 minus the product 3 * 4 gives -2, which is stored as all ones in HI and sign-extended
        // 0xFFFFFFFE in LO.
        long r0 = (long)CombineHiLo(ctx->HI, ctx->LO) -
                  (long)rsV.GetElement(0) * (long)rtV.GetElement(0);
        long r2 = (long)CombineHiLo(ctx->HI1, ctx->LO1) -
                  (long)rsV.GetElement(2) * (long)rtV.GetElement(2);

        ctx->LO = SignExt32((uint)r0);
        ctx->HI = SignExt32((uint)(r0 >> 32));
        ctx->LO1 = SignExt32((uint)r2);
        ctx->HI1 = SignExt32((uint)(r2 >> 32));

        ctx->SetVec(rd, Vector128.AsUInt32(Vector128.Create((ulong)r0, (ulong)r2)));
    }

    // ===== Parallel divide operations =====

    /// <summary>
    /// Pdivw: Parallel divide words.
    /// </summary>
    public static unsafe void Pdivw(CpuContext* ctx, int rs, int rt)
    {
        var rsV = Vector128.AsInt32(ctx->GetVec(rs));
        var rtV = Vector128.AsInt32(ctx->GetVec(rt));

        // Word 0
        int a = rsV.GetElement(0);
        int b = rtV.GetElement(0);
        // The same zero-divisor and int.MinValue / -1 guards as Div1 come before the division so
        // that C# does not throw. The results go to LO and HI for word 0.
        if (b == 0)
        {
            ctx->LO = a < 0 ? 1UL : unchecked((ulong)(-1L));
            // The (ulong) cast of a negative int sign-extends it. For example, a dividend of -5
            // divided by zero leaves HI = 0xFFFFFFFFFFFFFFFB.
            ctx->HI = (ulong)a;
        }
        else if (b == -1 && a == int.MinValue)
        {
            ctx->LO = unchecked((ulong)(-2147483648L));
            ctx->HI = 0;
        }
        else
        {
            ctx->LO = (ulong)(a / b);
            ctx->HI = (ulong)(a % b);
        }

        // Word 2
        int c = rsV.GetElement(2);
        int d = rtV.GetElement(2);
        // Word 2 repeats the same three-way choice into LO1 and HI1, independently of what
        // happened for word 0.
        if (d == 0)
        {
            ctx->LO1 = c < 0 ? 1UL : unchecked((ulong)(-1L));
            ctx->HI1 = (ulong)c;
        }
        else if (d == -1 && c == int.MinValue)
        {
            ctx->LO1 = unchecked((ulong)(-2147483648L));
            ctx->HI1 = 0;
        }
        else
        {
            ctx->LO1 = (ulong)(c / d);
            ctx->HI1 = (ulong)(c % d);
        }
    }

    /// <summary>
    /// Pdivuw: Parallel divide unsigned words.
    /// </summary>
    public static unsafe void Pdivuw(CpuContext* ctx, int rs, int rt)
    {
        var rsV = ctx->GetVec(rs);
        var rtV = ctx->GetVec(rt);

        uint a = rsV.GetElement(0);
        uint b = rtV.GetElement(0);
        // This follows Divu1 for words 0 and 2. A zero divisor gives an all-ones quotient and the
        // sign-extended dividend as the remainder.
        if (b == 0)
        {
            ctx->LO = ulong.MaxValue;
            ctx->HI = SignExt32(a);
        }
        else
        {
            ctx->LO = SignExt32(a / b);
            ctx->HI = SignExt32(a % b);
        }

        uint c = rsV.GetElement(2);
        uint d = rtV.GetElement(2);
        if (d == 0)
        {
            ctx->LO1 = ulong.MaxValue;
            ctx->HI1 = SignExt32(c);
        }
        else
        {
            ctx->LO1 = SignExt32(c / d);
            ctx->HI1 = SignExt32(c % d);
        }
    }

    /// <summary>
    /// Pdivbw: Parallel divide broadcast - each word divided by a signed halfword.
    /// </summary>
    public static unsafe void Pdivbw(CpuContext* ctx, int rs, int rt)
    {
        var rsV = Vector128.AsInt32(ctx->GetVec(rs));
        var rtV = Vector128.AsInt16(ctx->GetVec(rt));

        // A single divisor, halfword 0 of rt, is used for all four words. It is promoted from
        // short to int for the tests and the division.
        short divisor = rtV.GetElement(0);
        Span<int> quotient = stackalloc int[4];
        Span<int> remainder = stackalloc int[4];

        for (int i = 0; i < 4; i++)
        {
            int dividend = rsV.GetElement(i);
            // The guards mirror Pdivw. A zero divisor gives a quotient of 1 for a negative
            // dividend and -1 otherwise, with the dividend as the remainder.
            if (divisor == 0)
            {
                quotient[i] = dividend < 0 ? 1 : -1;
                remainder[i] = dividend;
            }
            else if (divisor == -1 && dividend == int.MinValue)
            {
                // Only a divisor of -1 with int.MinValue can overflow in this loop, because any
                // other nonzero short divisor gives a quotient that fits in an int.
                quotient[i] = int.MinValue;
                remainder[i] = 0;
            }
            else
            {
                // Truncating division, for example 7 / -2, gives a quotient of -3 and a remainder
                // of 1.
                quotient[i] = dividend / divisor;
                remainder[i] = dividend % divisor;
            }
        }

        // Unlike Pdivw, the results are packed two per register: quotients 0 and 1 form LO's low
        // and high words, and remainders 0 and 1 form HI. LO1 and HI1 do the same for words 2 and
        // 3.
        ctx->LO = (uint)quotient[0] | ((ulong)(uint)quotient[1] << 32);
        ctx->HI = (uint)remainder[0] | ((ulong)(uint)remainder[1] << 32);
        ctx->LO1 = (uint)quotient[2] | ((ulong)(uint)quotient[3] << 32);
        ctx->HI1 = (uint)remainder[2] | ((ulong)(uint)remainder[3] << 32);
    }

    // ===== Parallel halfword multiply-add =====

    /// <summary>
    /// Pmulth: Parallel multiply halfwords.
    /// 8 halfword pairs multiplied into HI/LO; products 0, 2, 4 and 6 go to rd words [0],[1],[2],[3].
    /// </summary>
    public static unsafe void Pmulth(CpuContext* ctx, int rd, int rs, int rt)
    {
        var rsV = Vector128.AsInt16(ctx->GetVec(rs));
        var rtV = Vector128.AsInt16(ctx->GetVec(rt));

        Span<int> r = stackalloc int[8];
        // Each halfword product fits in an int, since the largest is -32768 * -32768 = 1073741824,
        // so none of these eight products overflows.
        for (int i = 0; i < 8; i++)
            r[i] = (int)rsV.GetElement(i) * rtV.GetElement(i);

        // Two 32-bit products are packed into each accumulator, low word first: LO holds products
        // 0 and 1, HI holds 2 and 3, and so on. Pmaddh and Pmsubh read this layout back.
        ctx->LO = (uint)r[0] | ((ulong)(uint)r[1] << 32);
        ctx->HI = (uint)r[2] | ((ulong)(uint)r[3] << 32);
        ctx->LO1 = (uint)r[4] | ((ulong)(uint)r[5] << 32);
        ctx->HI1 = (uint)r[6] | ((ulong)(uint)r[7] << 32);

        // rd gets only the even-numbered products, which are the low word of each accumulator.
        ctx->SetVec(rd, Vector128.AsUInt32(Vector128.Create(r[0], r[2], r[4], r[6])));
    }

    /// <summary>
    /// Pmaddh: Parallel multiply-add halfwords.
    /// </summary>
    public static unsafe void Pmaddh(CpuContext* ctx, int rd, int rs, int rt)
    {
        var rsV = Vector128.AsInt16(ctx->GetVec(rs));
        var rtV = Vector128.AsInt16(ctx->GetVec(rt));

        // Each 32-bit accumulator word is read as an int and its halfword product added to it, in
        // the same positions Pmulth writes. The sums wrap on int overflow rather than saturating.
        int r0 = (int)ctx->LO + rsV.GetElement(0) * rtV.GetElement(0);
        int r1 = (int)(ctx->LO >> 32) + rsV.GetElement(1) * rtV.GetElement(1);
        int r2 = (int)ctx->HI + rsV.GetElement(2) * rtV.GetElement(2);
        int r3 = (int)(ctx->HI >> 32) + rsV.GetElement(3) * rtV.GetElement(3);
        int r4 = (int)ctx->LO1 + rsV.GetElement(4) * rtV.GetElement(4);
        int r5 = (int)(ctx->LO1 >> 32) + rsV.GetElement(5) * rtV.GetElement(5);
        int r6 = (int)ctx->HI1 + rsV.GetElement(6) * rtV.GetElement(6);
        int r7 = (int)(ctx->HI1 >> 32) + rsV.GetElement(7) * rtV.GetElement(7);

        // The eight updated words are repacked in the same two-per-register layout, so repeated
        // multiply-adds keep accumulating into the same slots.
        ctx->LO = (uint)r0 | ((ulong)(uint)r1 << 32);
        ctx->HI = (uint)r2 | ((ulong)(uint)r3 << 32);
        ctx->LO1 = (uint)r4 | ((ulong)(uint)r5 << 32);
        ctx->HI1 = (uint)r6 | ((ulong)(uint)r7 << 32);

        ctx->SetVec(rd, Vector128.AsUInt32(Vector128.Create(r0, r2, r4, r6)));
    }

    /// <summary>
    /// Pmsubh: Parallel multiply-subtract halfwords.
    /// </summary>
    public static unsafe void Pmsubh(CpuContext* ctx, int rd, int rs, int rt)
    {
        var rsV = Vector128.AsInt16(ctx->GetVec(rs));
        var rtV = Vector128.AsInt16(ctx->GetVec(rt));

        // This matches Pmaddh with each product subtracted. For example, a slot holding 5 with
        // operands 2 and 3 becomes -1.
        int r0 = (int)ctx->LO - rsV.GetElement(0) * rtV.GetElement(0);
        int r1 = (int)(ctx->LO >> 32) - rsV.GetElement(1) * rtV.GetElement(1);
        int r2 = (int)ctx->HI - rsV.GetElement(2) * rtV.GetElement(2);
        int r3 = (int)(ctx->HI >> 32) - rsV.GetElement(3) * rtV.GetElement(3);
        int r4 = (int)ctx->LO1 - rsV.GetElement(4) * rtV.GetElement(4);
        int r5 = (int)(ctx->LO1 >> 32) - rsV.GetElement(5) * rtV.GetElement(5);
        int r6 = (int)ctx->HI1 - rsV.GetElement(6) * rtV.GetElement(6);
        int r7 = (int)(ctx->HI1 >> 32) - rsV.GetElement(7) * rtV.GetElement(7);

        ctx->LO = (uint)r0 | ((ulong)(uint)r1 << 32);
        ctx->HI = (uint)r2 | ((ulong)(uint)r3 << 32);
        ctx->LO1 = (uint)r4 | ((ulong)(uint)r5 << 32);
        ctx->HI1 = (uint)r6 | ((ulong)(uint)r7 << 32);

        ctx->SetVec(rd, Vector128.AsUInt32(Vector128.Create(r0, r2, r4, r6)));
    }

    /// <summary>
    /// Phmadh: Parallel horizontal multiply-add halfword.
    /// </summary>
    public static unsafe void Phmadh(CpuContext* ctx, int rd, int rs, int rt)
    {
        var rsV = Vector128.AsInt16(ctx->GetVec(rs));
        var rtV = Vector128.AsInt16(ctx->GetVec(rt));

        // Adjacent halfword products are summed into one word. The sum can overflow: -32768 *
        // -32768 taken twice is 2^31, which wraps to int.MinValue.
        int r0 = rsV.GetElement(0) * rtV.GetElement(0) +
                 rsV.GetElement(1) * rtV.GetElement(1);
        int r1 = rsV.GetElement(2) * rtV.GetElement(2) +
                 rsV.GetElement(3) * rtV.GetElement(3);
        int r2 = rsV.GetElement(4) * rtV.GetElement(4) +
                 rsV.GetElement(5) * rtV.GetElement(5);
        int r3 = rsV.GetElement(6) * rtV.GetElement(6) +
                 rsV.GetElement(7) * rtV.GetElement(7);

        // Unlike Pmulth, each sum goes into its own accumulator, sign-extended, in the order LO,
        // HI, LO1, HI1. Pmfhl case 0 reads them back in that same order.
        ctx->LO = SignExt32((uint)r0);
        ctx->HI = SignExt32((uint)r1);
        ctx->LO1 = SignExt32((uint)r2);
        ctx->HI1 = SignExt32((uint)r3);

        ctx->SetVec(rd, Vector128.AsUInt32(
            Vector128.Create(r0, r1, r2, r3)));
    }

    /// <summary>
    /// Phmsbh: Parallel horizontal multiply-subtract halfword.
    /// </summary>
    public static unsafe void Phmsbh(CpuContext* ctx, int rd, int rs, int rt)
    {
        var rsV = Vector128.AsInt16(ctx->GetVec(rs));
        var rtV = Vector128.AsInt16(ctx->GetVec(rt));

        // The odd halfword's product comes first and the even one's is subtracted. For example,
        // halfwords (1, 2) times (3, 4) give 2*4 - 1*3 = 5.
        int r0 = rsV.GetElement(1) * rtV.GetElement(1) -
                 rsV.GetElement(0) * rtV.GetElement(0);
        int r1 = rsV.GetElement(3) * rtV.GetElement(3) -
                 rsV.GetElement(2) * rtV.GetElement(2);
        int r2 = rsV.GetElement(5) * rtV.GetElement(5) -
                 rsV.GetElement(4) * rtV.GetElement(4);
        int r3 = rsV.GetElement(7) * rtV.GetElement(7) -
                 rsV.GetElement(6) * rtV.GetElement(6);

        ctx->LO = SignExt32((uint)r0);
        ctx->HI = SignExt32((uint)r1);
        ctx->LO1 = SignExt32((uint)r2);
        ctx->HI1 = SignExt32((uint)r3);

        ctx->SetVec(rd, Vector128.AsUInt32(
            Vector128.Create(r0, r1, r2, r3)));
    }
}
