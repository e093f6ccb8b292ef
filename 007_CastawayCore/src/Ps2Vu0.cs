/*
 * Implements the VU0 macro-mode operations on a CpuContext: register writes, control-register
 * transfers, float min/max, outer products, int/float conversion, clipping, Q-unit division,
 * data-memory loads and stores, and the R random register. Every write to a vector destination
 * goes through SetVf or SetAcc, and so through BlendMask, so lanes outside the x/y/z/w destination
 * mask keep their old contents. Integer writes go through SetVi, which drops writes to VI0. Loads
 * and stores use the Vu0DataMem pointer when it is non-null and otherwise go through Ps2Memory at
 * 0x11004000.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Core;

/// <summary>
/// Performance-critical Vector Unit 0 scalar bridge and logic.
/// Designed with AggressiveInlining and strictly Stack-based operations to prevent Garbage Collection stalls.
/// </summary>
public static class Ps2Vu0
{
    /// <summary>
    /// Mask bit 0x8 selects x (element 0) and bit 0x1 selects w (element 3), while Blend immediate
    /// bit i selects element i of newVal, so each case reverses the bit order; for example mask 3
    /// (z,w) becomes immediate 0x0C.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<float> BlendMask(Vector128<float> oldVal, Vector128<float> newVal, uint destMask)
    {
        // Only the low four mask bits are used on this path; the fallback below builds a per-lane
        // all-ones or all-zeros pattern instead.
        if (Sse41.IsSupported)
        {
            var bits = destMask & 0xF;
            return bits switch
            {
                0 => oldVal,
                1 => Sse41.Blend(oldVal, newVal, 0x08),
                2 => Sse41.Blend(oldVal, newVal, 0x04),
                3 => Sse41.Blend(oldVal, newVal, 0x0C),
                4 => Sse41.Blend(oldVal, newVal, 0x02),
                5 => Sse41.Blend(oldVal, newVal, 0x0A),
                6 => Sse41.Blend(oldVal, newVal, 0x06),
                7 => Sse41.Blend(oldVal, newVal, 0x0E),
                8 => Sse41.Blend(oldVal, newVal, 0x01),
                9 => Sse41.Blend(oldVal, newVal, 0x09),
                10 => Sse41.Blend(oldVal, newVal, 0x05),
                11 => Sse41.Blend(oldVal, newVal, 0x0D),
                12 => Sse41.Blend(oldVal, newVal, 0x03),
                13 => Sse41.Blend(oldVal, newVal, 0x0B),
                14 => Sse41.Blend(oldVal, newVal, 0x07),
                _ => newVal
            };
        }

        if (destMask == 0xF) return newVal;
        if (destMask == 0x0) return oldVal;
        
        // Element 0 takes bit 0x8, matching the x-first order of the switch above;
        // ConditionalSelect takes newVal where the pattern is all ones.
        var pattern = Vector128.Create(
            (destMask & 0x8) != 0 ? -1 : 0,
            (destMask & 0x4) != 0 ? -1 : 0,
            (destMask & 0x2) != 0 ? -1 : 0,
            (destMask & 0x1) != 0 ? -1 : 0
        );
        return Vector128.ConditionalSelect(pattern.AsSingle(), newVal, oldVal);
    }

    /// <summary>
    /// The low two bits of bc choose one lane (0 = x through 3 = w), which is copied into all four
    /// lanes, e.g. bc 2 on (1,2,3,4) gives (3,3,3,3).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<float> BroadcastBc(Vector128<float> v, uint bc)
    {
        return (bc & 3) switch
        {
            0 => Vector128.Shuffle(v, Vector128<int>.Zero),
            1 => Vector128.Shuffle(v, Vector128<int>.One),
            2 => Vector128.Shuffle(v, Vector128.Create(2)),
            _ => Vector128.Shuffle(v, Vector128.Create(3))
        };
    }

    /// <summary>
    /// Register 0 is never written, so VF0 keeps whatever value it holds.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void SetVf(CpuContext* ctx, int vfd, Vector128<float> newVal, uint destMask)
    {
        if (vfd == 0) return;
        ctx->VF[vfd] = BlendMask(ctx->VF[vfd], newVal, destMask);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void SetAcc(CpuContext* ctx, Vector128<float> newVal, uint destMask)
    {
        ctx->Vu0Acc = BlendMask(ctx->Vu0Acc, newVal, destMask);
    }

    /// <summary>
    /// VI0 and indices 16 and up are ignored, so callers can pass a VI0 base without checking.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void SetVi(CpuContext* ctx, int vid, ushort val)
    {
        if (vid == 0 || vid >= 16) return;
        ctx->VI[vid] = val;
    }

    /// <summary>
    /// Indices below 16 read the integer registers, with VI0 read as zero; higher indices map to
    /// control registers, and any unlisted index returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe uint Cfc2(CpuContext* ctx, int reg)
    {
        if (reg < 16)
        {
            return reg == 0 ? 0u : ctx->VI[reg];
        }
        return reg switch
        {
            16 => ctx->Vu0Status,
            17 => ctx->Vu0MacFlags,
            18 => ctx->Vu0ClipFlags & 0x00FFFFFF,
            20 => Vector128.GetElement(ctx->Vu0R.AsUInt32(), 0),
            21 => BitConverter.SingleToUInt32Bits(ctx->Vu0I),
            22 => BitConverter.SingleToUInt32Bits(ctx->Vu0Q),
            26 => ctx->Vu0Tpc >> 3,
            27 => ctx->Vu0Cmsar0,
            28 => ctx->Vu0Fbrst,
            29 => ctx->Vu0VpuStat,
            31 => ctx->Vu0Cmsar1,
            _ => 0
        };
    }

    /// <summary>
    /// Writes to VI are cut to 16 bits, and VI0 stays unchanged; only the control indices listed in
    /// the switch can be written, so writes to 17, 26 and 29 are dropped.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Ctc2(CpuContext* ctx, int reg, uint val)
    {
        if (reg < 16)
        {
            if (reg != 0) ctx->VI[reg] = (ushort)val;
            return;
        }
        switch (reg)
        {
            case 16: ctx->Vu0Status = val & 0xFFFF; break;
            case 18: ctx->Vu0ClipFlags = val & 0x00FFFFFF; break;
            // R is stored as the same bit pattern in all four lanes, so Cfc2 reads back the value
            // through lane 0.
            case 20: ctx->Vu0R = Vector128.Create(val).AsSingle(); break;
            case 21: ctx->Vu0I = BitConverter.UInt32BitsToSingle(val); break;
            case 22: ctx->Vu0Q = BitConverter.UInt32BitsToSingle(val); break;
            case 27: ctx->Vu0Cmsar0 = val; break;
            case 28: ctx->Vu0Fbrst = val & 0xC0C; break;
            case 31: ctx->Vu0Cmsar1 = val; break;
        }
    }

    // ---------------- VU FLOAT HELPERS ---------------- //

    /// <summary>Converts a 32-bit IEEE 754 float into a fully monotonic signed/unsigned 32-bit integer key for lexicographical vector comparison.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static Vector128<int> VecOrderedKey(Vector128<float> x)
    {
        // Clears the sign, then flushes any magnitude below 0x800000 (zero exponent) to 0, so both
        // signed zeros and denormals compare as zero.
        var u = x.AsInt32();
        var bits = u & Vector128.Create(0x7FFFFFFF);
        var normalized = ~Vector128.LessThan(bits, Vector128.Create(0x800000));
        var flushed = bits & normalized;
        // The sign mask is -1 for negative inputs, so (flushed ^ -1) - (-1) negates the key; e.g.
        // -1.0f (0xBF800000) gives -0x3F800000 and 2.0f gives 0x40000000. The magnitude is at most
        // 0x7FFFFFFF, so the negation cannot overflow.
        var sign = Vector128.ShiftRightArithmetic(u, 31);
        return (flushed ^ sign) - sign;
    }

    /// <summary>Vector maximum operation strictly matching PS2 MAXbc.xyzw instructions.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<float> VecMax(Vector128<float> a, Vector128<float> b)
    {
        // Comparing integer keys rather than floats gives a total order in which infinities and
        // NaN bit patterns rank by their exponent and mantissa bits.
        var keyA = VecOrderedKey(a);
        var keyB = VecOrderedKey(b);
        // Picks b only where a's key is strictly smaller, so on ties (such as +0 against -0 or two
        // denormals) the bits of a are returned.
        return Vector128.ConditionalSelect(Vector128.LessThan(keyA, keyB).AsSingle(), b, a);
    }

    /// <summary>Vector minimum operation strictly matching PS2 MINIbc.xyzw instructions.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<float> VecMin(Vector128<float> a, Vector128<float> b)
    {
        var keyA = VecOrderedKey(a);
        var keyB = VecOrderedKey(b);
        // Picks b only where its key is strictly smaller, so ties again keep a's exact bits.
        return Vector128.ConditionalSelect(Vector128.LessThan(keyB, keyA).AsSingle(), b, a);
    }

    // ---------------- VU MACRO OPERATIONS ---------------- //

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Vopmula(CpuContext* ctx, int vfs, int vft, uint destMask)
    {
        // Forms ACC = (s.y*t.z, s.z*t.x, s.x*t.y, s.w*t.w) with the rotated lanes; the w product
        // is computed but only reaches ACC if the mask selects w.
        var s = ctx->VF[vfs];
        var t = ctx->VF[vft];
        var aOuter = Vector128.Create(s.GetElement(1), s.GetElement(2), s.GetElement(0), s.GetElement(3));
        var tOuter = Vector128.Create(t.GetElement(2), t.GetElement(0), t.GetElement(1), t.GetElement(3));
        SetAcc(ctx, Ps2Float.VecMul(aOuter, tOuter), destMask);
    }

    /// <summary>
    /// Subtracts the same rotated product from ACC; after a Vopmula on (s, t), calling this with
    /// the two registers swapped leaves s cross t in x, y and z.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Vopmsub(CpuContext* ctx, int vfd, int vfs, int vft, uint destMask)
    {
        var s = ctx->VF[vfs];
        var t = ctx->VF[vft];
        var aOuter = Vector128.Create(s.GetElement(1), s.GetElement(2), s.GetElement(0), s.GetElement(3));
        var tOuter = Vector128.Create(t.GetElement(2), t.GetElement(0), t.GetElement(1), t.GetElement(3));
        var mulRes = Ps2Float.VecMul(aOuter, tOuter);
        SetVf(ctx, vfd, Ps2Float.VecSub(ctx->Vu0Acc, mulRes), destMask);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Vitof(CpuContext* ctx, int vft, int vfs, int shift, uint destMask)
    {
        var srcInt = ctx->VF[vfs].AsInt32();
        // Treats each lane's bits as a signed 32-bit fixed-point value with shift fraction bits;
        // with shift 4, the integer 24 becomes 1.5f.
        var scale = shift == 0 ? 1.0f : 1.0f / (1 << shift);
        var dest = Vector128.Create(
            srcInt.GetElement(0) * scale,
            srcInt.GetElement(1) * scale,
            srcInt.GetElement(2) * scale,
            srcInt.GetElement(3) * scale
        );
        SetVf(ctx, vft, dest, destMask);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Vftoi(CpuContext* ctx, int vft, int vfs, int shift, uint destMask)
    {
        var srcFloat = ctx->VF[vfs];
        // Scales up by 2 to the shift before conversion, so with shift 4, 1.5f becomes 24.0f,
        // which CvtWS then turns into an integer stored as raw lane bits.
        var scale = shift == 0 ? 1.0f : (1 << shift);
        var dest = Vector128.Create(
            Ps2Float.CvtWS(srcFloat.GetElement(0) * scale),
            Ps2Float.CvtWS(srcFloat.GetElement(1) * scale),
            Ps2Float.CvtWS(srcFloat.GetElement(2) * scale),
            Ps2Float.CvtWS(srcFloat.GetElement(3) * scale)
        );
        SetVf(ctx, vft, dest.AsSingle(), destMask);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Vabs(CpuContext* ctx, int vft, int vfs, uint destMask)
    {
        // Works on the bit patterns only, with no float arithmetic, so each lane keeps just the
        // bits in Ps2Float.MagMask.
        var srcVal = ctx->VF[vfs].AsUInt32() & Vector128.Create(Ps2Float.MagMask);
        SetVf(ctx, vft, srcVal.AsSingle(), destMask);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Vmove(CpuContext* ctx, int vft, int vfs, uint destMask)
    {
        SetVf(ctx, vft, ctx->VF[vfs], destMask);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Vmr32(CpuContext* ctx, int vft, int vfs, uint destMask)
    {
        var val = ctx->VF[vfs];
        // Rotates the lanes left by one: x takes y, y takes z, z takes w and w takes x.
        var dest = Vector128.Create(val.GetElement(1), val.GetElement(2), val.GetElement(3), val.GetElement(0));
        SetVf(ctx, vft, dest, destMask);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Vclip(CpuContext* ctx, int vfs, int vft)
    {
        var xyz = ctx->VF[vfs];
        // Only the w lane of vft is used, as an absolute value; x, y and z of vfs are tested
        // against plus and minus that bound.
        var w = Math.Abs(ctx->VF[vft].GetElement(3));
        
        // Each axis gets a "greater than +w" bit and a "less than -w" bit; e.g. x=2 with w=1 sets
        // only 0x1. A NaN fails both comparisons and sets nothing.
        uint cf = 0;
        if (xyz.GetElement(0) > w) cf |= 0x1;
        if (xyz.GetElement(0) < -w) cf |= 0x2;
        if (xyz.GetElement(1) > w) cf |= 0x4;
        if (xyz.GetElement(1) < -w) cf |= 0x8;
        if (xyz.GetElement(2) > w) cf |= 0x10;
        if (xyz.GetElement(2) < -w) cf |= 0x20;
        // Older results move up 6 bits and the 24-bit mask keeps the latest four judgments,
        // dropping the oldest.
        ctx->Vu0ClipFlags = ((ctx->Vu0ClipFlags << 6) | cf) & 0x00FFFFFF;
    }

    // ---------------- SPECIAL UNIT OPERATIONS ---------------- //

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Vdiv(CpuContext* ctx, int vfs, uint fsf, int vft, uint ftf)
    {
        // The low two bits of each field choose the x..w lane; the quotient goes only to Q and
        // leaves the VF registers unchanged.
        var num = ctx->VF[vfs].GetElement((int)fsf & 3);
        var den = ctx->VF[vft].GetElement((int)ftf & 3);
        ctx->Vu0Q = Ps2Float.Div(num, den);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Vsqrt(CpuContext* ctx, int vft, uint ftf)
    {
        var val = ctx->VF[vft].GetElement((int)ftf & 3);
        ctx->Vu0Q = Ps2Float.Sqrt(val);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Vrsqrt(CpuContext* ctx, int vfs, uint fsf, int vft, uint ftf)
    {
        var num = ctx->VF[vfs].GetElement((int)fsf & 3);
        var den = ctx->VF[vft].GetElement((int)ftf & 3);
        ctx->Vu0Q = Ps2Float.Rsqrt(num, den);
    }

    // ---------------- INTEGER & MEMORY HARDWARE ---------------- //

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Vmtir(CpuContext* ctx, int vit, int vfs, uint fsf)
    {
        // Takes the selected lane's raw bits, not a converted value, and SetVi keeps the low 16 of
        // them.
        var val = ctx->VF[vfs].AsUInt32().GetElement((int)fsf & 3);
        SetVi(ctx, vit, (ushort)val);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Vmfir(CpuContext* ctx, int vft, int vis, uint destMask)
    {
        var val = vis == 0 ? 0 : ctx->VI[vis];
        // Sign-extends the 16-bit value and places the integer bits in every lane without float
        // conversion, e.g. 0xFFFF becomes 0xFFFFFFFF.
        var dest = Vector128.Create(unchecked((int)(short)val)).AsSingle();
        SetVf(ctx, vft, dest, destMask);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Vlqi(CpuContext* ctx, byte* ram, int vft, int vis, uint destMask)
    {
        // The address counts 16-byte quadwords; only the low 8 bits pick the offset, so it wraps
        // within 256 quadwords (4 KiB).
        var addr = vis == 0 ? (ushort)0 : ctx->VI[vis];
        var memOffset = (uint)(addr & 0xFF) << 4;
        
        var seg = ctx->Vu0DataMem;
        var data = (nuint)seg != 0 
            ? Unsafe.ReadUnaligned<Vector128<float>>((void*)((nuint)seg + memOffset)) 
            : Ps2Memory.Read128(ctx, ram, 0x11004000u + memOffset).AsSingle();
            
        SetVf(ctx, vft, data, destMask);
        // Post-increments the base after the load, wrapping at 10 bits, e.g. 0x1FF loads offset
        // 0xFF0 and leaves 0x200; a VI0 base is never updated.
        SetVi(ctx, vis, (ushort)((addr + 1) & 0x3FF));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Vsqi(CpuContext* ctx, byte* ram, int vfs, int vit, uint destMask)
    {
        var addr = vit == 0 ? (ushort)0 : ctx->VI[vit];
        var memOffset = (uint)(addr & 0xFF) << 4;
        
        var seg = ctx->Vu0DataMem;
        // Read-modify-write through BlendMask, so lanes outside destMask keep their memory
        // contents.
        if ((nuint)seg != 0)
        {
            var ptr = seg + memOffset;
            var old = Unsafe.ReadUnaligned<Vector128<float>>(ptr);
            Unsafe.WriteUnaligned(ptr, BlendMask(old, ctx->VF[vfs], destMask));
        }
        else
        {
            var old = Ps2Memory.Read128(ctx, ram, 0x11004000u + memOffset).AsSingle();
            Ps2Memory.Write128(ctx, ram, 0x11004000u + memOffset, BlendMask(old, ctx->VF[vfs], destMask).AsUInt32());
        }
        SetVi(ctx, vit, (ushort)((addr + 1) & 0x3FF));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Vlqd(CpuContext* ctx, byte* ram, int vft, int vis, uint destMask)
    {
        var dec = vis == 0 ? (ushort)0 : ctx->VI[vis];
        // Pre-decrement: the register is updated before the load, and a base of 0 wraps to 0x3FF,
        // whose low 8 bits give offset 0xFF0.
        var addr = (ushort)((dec - 1) & 0x3FF);
        SetVi(ctx, vis, addr);
        var memOffset = (uint)(addr & 0xFF) << 4;
        
        var seg = ctx->Vu0DataMem;
        var data = (nuint)seg != 0 
            ? Unsafe.ReadUnaligned<Vector128<float>>((void*)((nuint)seg + memOffset)) 
            : Ps2Memory.Read128(ctx, ram, 0x11004000u + memOffset).AsSingle();
        SetVf(ctx, vft, data, destMask);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Vsqd(CpuContext* ctx, byte* ram, int vfs, int vit, uint destMask)
    {
        var dec = vit == 0 ? (ushort)0 : ctx->VI[vit];
        // Same pre-decrement as Vlqd, done before the store, with the same blended write of the
        // selected lanes only.
        var addr = (ushort)((dec - 1) & 0x3FF);
        SetVi(ctx, vit, addr);
        var memOffset = (uint)(addr & 0xFF) << 4;
        
        var seg = ctx->Vu0DataMem;
        if ((nuint)seg != 0)
        {
            var ptr = seg + memOffset;
            var old = Unsafe.ReadUnaligned<Vector128<float>>(ptr);
            Unsafe.WriteUnaligned(ptr, BlendMask(old, ctx->VF[vfs], destMask));
        }
        else
        {
            var old = Ps2Memory.Read128(ctx, ram, 0x11004000u + memOffset).AsSingle();
            Ps2Memory.Write128(ctx, ram, 0x11004000u + memOffset, BlendMask(old, ctx->VF[vfs], destMask).AsUInt32());
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Vilwr(CpuContext* ctx, byte* ram, int vit, int vis, uint destMask)
    {
        var base_ = vis == 0 ? (ushort)0 : ctx->VI[vis];
        var offset = (uint)((base_ & 0xFF) << 4);
        // Uses the first lane set in x, y, z order; if none of those is set, including an empty
        // mask, w (index 3) is used.
        var wIdx = (destMask & 0x8) != 0 ? 0 : (destMask & 0x4) != 0 ? 1 : (destMask & 0x2) != 0 ? 2 : 3;
        
        var seg = ctx->Vu0DataMem;
        var data = (nuint)seg != 0 
            ? Unsafe.ReadUnaligned<uint>((void*)((nuint)seg + offset + (uint)(wIdx * 4))) 
            : Ps2Memory.Read32(ctx, ram, 0x11004000u + offset + (uint)(wIdx * 4));
            
        SetVi(ctx, vit, (ushort)data);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Viswr(CpuContext* ctx, byte* ram, int vit, int vis, uint destMask)
    {
        var base_ = vis == 0 ? (ushort)0 : ctx->VI[vis];
        var offset = (uint)((base_ & 0xFF) << 4);
        // The zero-extended 16-bit value is written as a full 32-bit word into each lane selected
        // by destMask.
        var val = vit == 0 ? 0u : ctx->VI[vit];
        
        for (int i = 0; i < 4; i++)
        {
            // Lane i corresponds to mask bit 3 - i, matching the x-first bit order used in
            // BlendMask.
            if ((destMask & (1 << (3 - i))) != 0)
            {
                var seg = ctx->Vu0DataMem;
                if ((nuint)seg != 0)
                {
                    Unsafe.WriteUnaligned((void*)((nuint)seg + offset + (uint)(i * 4)), val);
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, 0x11004000u + offset + (uint)(i * 4), val);
                }
            }
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Vrinit(CpuContext* ctx, int vfs, uint fsf)
    {
        var m = ctx->VF[vfs].AsUInt32().GetElement((int)fsf & 3);
        // Keeps only the 23 mantissa bits and adds the exponent of 1.0f, so R always holds a float
        // in [1, 2).
        var newR = 0x3F800000 | (m & 0x7FFFFF);
        ctx->Vu0R = Vector128.Create(newR).AsSingle();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Vrget(CpuContext* ctx, int vft, uint destMask)
    {
        SetVf(ctx, vft, ctx->Vu0R, destMask);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Vrnext(CpuContext* ctx, int vft, uint destMask)
    {
        var r = ctx->Vu0R.AsUInt32().GetElement(0);
        var bit4 = (r >> 4) & 1;
        var bit22 = (r >> 22) & 1;
        // Shifts the mantissa left by one and feeds bit 4 XOR bit 22 into bit 0; e.g. R =
        // 0x3FC00000 gives 0x3F800001.
        var newR = 0x3F800000 | (((r << 1) ^ (bit4 ^ bit22)) & 0x7FFFFF);
        ctx->Vu0R = Vector128.Create(newR).AsSingle();
        // The new R is written to vft only after it is stored back, so the destination receives
        // the advanced value.
        SetVf(ctx, vft, ctx->Vu0R, destMask);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Vrxor(CpuContext* ctx, int vfs, uint fsf)
    {
        // XORs only mantissa bits into R, so the sign and exponent stay those of a value in [1,
        // 2).
        var m = ctx->VF[vfs].AsUInt32().GetElement((int)fsf & 3) & 0x7FFFFF;
        var r = ctx->Vu0R.AsUInt32().GetElement(0);
        var newR = 0x3F800000 | ((r ^ m) & 0x7FFFFF);
        ctx->Vu0R = Vector128.Create(newR).AsSingle();
    }
}
