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
    /// SUB_Ovl3_1C90 — translated VU1 section. Works directly on the VF, VI and
    /// data memory arrays of <paramref name="vu"/> and adds the consumed cycles
    /// to <paramref name="steps"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Sub_Ovl3_1C90(Vu1State vu, ref int steps,
                                      ref Vector128<float> acc, bool updateFlags)
    {
        // ---- Setup ----
        ref Vector128<float> vf = ref MemoryMarshal.GetArrayDataReference(vu.VF);
        // These references bypass bounds checks, so VF must hold at least 31 entries (vf30 is the
        // highest used), VI at least 10, and DataMem at least 15024 bytes (the last 16-byte load
        // starts at 15008). Because vf points at element 0, code below that reads `vf` directly
        // reads vf0.
        ref ushort vi = ref MemoryMarshal.GetArrayDataReference(vu.VI);
        // DataMem is addressed in bytes: each LQ reads 16 bytes at the byte offset written in its
        // comment, e.g. 0x3a30 is 14896, and the rows at 0x3a30 to 0x3aa0 are consecutive 16-byte
        // quadwords.
        ref byte dm = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);

        // LQ vf18, 0x3a30
        Unsafe.Add<Vector128<float>>(ref vf, 18) = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add<byte>(ref dm, 14896));
        // LQ vf26, 0x3a40
        Unsafe.Add<Vector128<float>>(ref vf, 26) = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add<byte>(ref dm, 14912));
        // LQ vf30, 0x3a50
        Unsafe.Add<Vector128<float>>(ref vf, 30) = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add<byte>(ref dm, 14928));
        // vf19.x = vf18 + vf16.x
        {
            // The add is done on all four lanes and only the x lane is kept by the blend at the
            // end, so the result is vf18.x + vf16.x.
            Vector128<float> lhsBc = Unsafe.Add<Vector128<float>>(ref vf, 18);
            // Shuffling with index 0 in every lane broadcasts vf16.x into all four lanes.
            Vector128<float> rhsABc = Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 16), Vector128.Create(0));
            // Fast path: native IEEE single add, with the raw bits kept so the exponent can be
            // inspected without a second computation.
            Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc + rhsABc);
            // 2139095040u is 0x7F800000, the exponent field of a single; a lane whose exponent
            // equals the whole mask is an infinity or NaN under IEEE 754.
            Vector128<uint> maskBc = Vector128.Create(2139095040u);
            Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
            Vector128<uint> specialMaskBc = Vector128.Equals(exponentBitsBc, maskBc);
            Vector128<float> resultBc;
            // If any of the four lanes is special, even a lane the blend will discard, the whole
            // add is redone by Ps2Float.VecAdd. Field mask 8 is passed there and to the flag
            // update; it goes with blend bit 1, so 8 stands for x.
            if (Vector128.ExtractMostSignificantBits(specialMaskBc) != 0)
            {
                resultBc = Ps2Float.VecAdd(Unsafe.Add<Vector128<float>>(ref vf, 18), Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 16), Vector128.Create(0)), 8u);
            }
            else
            {
                // Lanes with a zero exponent (zero or denormal) get all-ones in Equals; ANDing
                // with 0x7FFFFFFF keeps every bit but the sign, and AndNot clears those, so a
                // denormal becomes a signed zero: raw 0x80000001 becomes 0x80000000.
                resultBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
            }
            // With updateFlags false the MAC flags keep whatever value they had on entry, and the
            // branch below reads that older value instead of flags from this add.
            if (updateFlags)
            {
                vu.UpdateMacAndStatusFlags(resultBc, 8u);
            }
            // Blend immediate 1 selects lane 0 from resultBc; the fallback builds the same lane
            // mask (-1, 0, 0, 0), so both keep vf19.y, z and w unchanged.
            Unsafe.Add<Vector128<float>>(ref vf, 19) = Sse41.IsSupported ? Sse41.Blend(Unsafe.Add<Vector128<float>>(ref vf, 19), resultBc, (byte)1) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), resultBc, Unsafe.Add<Vector128<float>>(ref vf, 19));
        }
        // IADDIU vi9, vi0, 0x88
        Unsafe.Add<ushort>(ref vi, 9) = 136;
        // IAND vi8, MAC, vi9
        Unsafe.Add<ushort>(ref vi, 8) = (ushort)(vu.MacFlags & (uint)Unsafe.Add<ushort>(ref vi, 9));
        // vi8 holds MacFlags ANDed with 0x88 and truncated to 16 bits; the branch only asks
        // whether any of those bits is set. vi9 and vi8 keep these values after return and are
        // overwritten by the later tests on the paths that reach them.
        bool xFlagsClear = Unsafe.Add<ushort>(ref vi, 8) == 0;
        // Charged before either arm runs, so every path pays these 12 cycles.
        steps += 12;
        // When a selected bit is set, vf6.x comes from vf16 and vf26.x and the row pair at
        // 0x3a60/0x3a70 is used; otherwise a second test on the y lane picks between two other row
        // pairs.
        if (!xFlagsClear)
        {
            // vf6.x = vf16 * vf26.x
            {
                // This product updates no flags, so MAC still reflects the x-lane add; only lane x
                // (vf16.x * vf26.x) survives the blend.
                Vector128<float> lhsBc = Unsafe.Add<Vector128<float>>(ref vf, 16);
                Vector128<float> rhsABc = Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 26), Vector128.Create(0));
                Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc * rhsABc);
                Vector128<uint> maskBc = Vector128.Create(2139095040u);
                Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
                Vector128<uint> specialMaskBc = Vector128.Equals(exponentBitsBc, maskBc);
                Vector128<float> resultBc;
                if (Vector128.ExtractMostSignificantBits(specialMaskBc) != 0)
                {
                    // Same special-value fallback as the add, through Ps2Float.VecMul with the x
                    // field mask 8.
                    resultBc = Ps2Float.VecMul(Unsafe.Add<Vector128<float>>(ref vf, 16), Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 26), Vector128.Create(0)), 8u);
                }
                else
                {
                    resultBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
                }
                // Only vf6.x changes; vf6.x is the blend factor the second interpolation reads
                // later.
                Unsafe.Add<Vector128<float>>(ref vf, 6) = Sse41.IsSupported ? Sse41.Blend(Unsafe.Add<Vector128<float>>(ref vf, 6), resultBc, (byte)1) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), resultBc, Unsafe.Add<Vector128<float>>(ref vf, 6));
            }
            // LQ vf24, 0x3a60
            Unsafe.Add<Vector128<float>>(ref vf, 24) = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add<byte>(ref dm, 14944));
            // LQ vf25, 0x3a70
            Unsafe.Add<Vector128<float>>(ref vf, 25) = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add<byte>(ref dm, 14960));
            // This arm costs 5 more, so the x path reaches 17 cycles at this point.
            steps += 5;
        }
        else
        {
            // vf19.y = vf18 + vf16.x
            {
                // Same add as before but kept in lane y: vf19.y = vf18.y + vf16.x.
                Vector128<float> lhsBc = Unsafe.Add<Vector128<float>>(ref vf, 18);
                Vector128<float> rhsABc = Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 16), Vector128.Create(0));
                Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc + rhsABc);
                Vector128<uint> maskBc = Vector128.Create(2139095040u);
                Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
                Vector128<uint> specialMaskBc = Vector128.Equals(exponentBitsBc, maskBc);
                Vector128<float> resultBc;
                if (Vector128.ExtractMostSignificantBits(specialMaskBc) != 0)
                {
                    // Field mask 4 matches blend bit 2, the y lane.
                    resultBc = Ps2Float.VecAdd(Unsafe.Add<Vector128<float>>(ref vf, 18), Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 16), Vector128.Create(0)), 4u);
                }
                else
                {
                    resultBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
                }
                if (updateFlags)
                {
                    // This update replaces the flags from the x add, so the 0x44 test below sees
                    // the y-add result when updateFlags is true.
                    vu.UpdateMacAndStatusFlags(resultBc, 4u);
                }
                // Blend immediate 2 selects lane 1; the fallback mask (0, -1, 0, 0) is the same
                // choice.
                Unsafe.Add<Vector128<float>>(ref vf, 19) = Sse41.IsSupported ? Sse41.Blend(Unsafe.Add<Vector128<float>>(ref vf, 19), resultBc, (byte)2) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, -1, 0, 0)), resultBc, Unsafe.Add<Vector128<float>>(ref vf, 19));
            }
            // IADDIU vi9, vi0, 0x44
            Unsafe.Add<ushort>(ref vi, 9) = 68;
            // IAND vi8, MAC, vi9
            Unsafe.Add<ushort>(ref vi, 8) = (ushort)(vu.MacFlags & (uint)Unsafe.Add<ushort>(ref vi, 9));
            // vi8 now holds MacFlags & 0x44, again tested only for being nonzero.
            bool yFlagsClear = Unsafe.Add<ushort>(ref vi, 8) == 0;
            // Charged before the inner branch, giving 20 cycles so far on any path through this
            // else arm.
            steps += 8;
            // When set, the row pair at 0x3a70/0x3a80 is used; otherwise the pair at
            // 0x3a80/0x3a90. Each pair shares one row with the neighbouring choice.
            if (!yFlagsClear)
            {
                // vf6.x = vf19 * vf26.y
                {
                    // Lane x of the product is kept, so vf6.x = vf19.x * vf26.y, reading the x
                    // result written by the first add.
                    Vector128<float> lhsBc = Unsafe.Add<Vector128<float>>(ref vf, 19);
                    Vector128<float> rhsABc = Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 26), Vector128.Create(1));
                    Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc * rhsABc);
                    Vector128<uint> maskBc = Vector128.Create(2139095040u);
                    Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
                    Vector128<uint> specialMaskBc = Vector128.Equals(exponentBitsBc, maskBc);
                    Vector128<float> resultBc;
                    if (Vector128.ExtractMostSignificantBits(specialMaskBc) != 0)
                    {
                        resultBc = Ps2Float.VecMul(Unsafe.Add<Vector128<float>>(ref vf, 19), Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 26), Vector128.Create(1)), 8u);
                    }
                    else
                    {
                        resultBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
                    }
                    Unsafe.Add<Vector128<float>>(ref vf, 6) = Sse41.IsSupported ? Sse41.Blend(Unsafe.Add<Vector128<float>>(ref vf, 6), resultBc, (byte)1) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), resultBc, Unsafe.Add<Vector128<float>>(ref vf, 6));
                }
                // LQ vf24, 0x3a70
                Unsafe.Add<Vector128<float>>(ref vf, 24) = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add<byte>(ref dm, 14960));
                // LQ vf25, 0x3a80
                Unsafe.Add<Vector128<float>>(ref vf, 25) = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add<byte>(ref dm, 14976));
                // Total for this path so far: 12 + 8 + 5 = 25.
                steps += 5;
            }
            else
            {
                // vf6.y = vf19 * vf26.z
                {
                    // Lane y of the product is kept, so vf6.y = vf19.y * vf26.z; the value is
                    // moved into x below.
                    Vector128<float> lhsBc = Unsafe.Add<Vector128<float>>(ref vf, 19);
                    Vector128<float> rhsABc = Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 26), Vector128.Create(2));
                    Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc * rhsABc);
                    Vector128<uint> maskBc = Vector128.Create(2139095040u);
                    Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
                    Vector128<uint> specialMaskBc = Vector128.Equals(exponentBitsBc, maskBc);
                    Vector128<float> resultBc;
                    if (Vector128.ExtractMostSignificantBits(specialMaskBc) != 0)
                    {
                        resultBc = Ps2Float.VecMul(Unsafe.Add<Vector128<float>>(ref vf, 19), Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 26), Vector128.Create(2)), 4u);
                    }
                    else
                    {
                        resultBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
                    }
                    // Blend immediate 2 writes only vf6.y here; vf6.x is set two steps later.
                    Unsafe.Add<Vector128<float>>(ref vf, 6) = Sse41.IsSupported ? Sse41.Blend(Unsafe.Add<Vector128<float>>(ref vf, 6), resultBc, (byte)2) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, -1, 0, 0)), resultBc, Unsafe.Add<Vector128<float>>(ref vf, 6));
                }
                // LQ vf24, 0x3a80
                Unsafe.Add<Vector128<float>>(ref vf, 24) = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add<byte>(ref dm, 14976));
                // LQ vf25, 0x3a90
                Unsafe.Add<Vector128<float>>(ref vf, 25) = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add<byte>(ref dm, 14992));
                // vf6.x = vf0 + vf6.y
                {
                    // vf0.x plus the broadcast vf6.y is written to vf6.x, so all three arms leave
                    // their factor in vf6.x for the second interpolation.
                    Vector128<float> lhsBc = vf;
                    Vector128<float> rhsABc = Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 6), Vector128.Create(1));
                    Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc + rhsABc);
                    Vector128<uint> maskBc = Vector128.Create(2139095040u);
                    Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
                    Vector128<uint> specialMaskBc = Vector128.Equals(exponentBitsBc, maskBc);
                    Vector128<float> resultBc;
                    if (Vector128.ExtractMostSignificantBits(specialMaskBc) != 0)
                    {
                        resultBc = Ps2Float.VecAdd(vf, Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 6), Vector128.Create(1)), 8u);
                    }
                    else
                    {
                        resultBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
                    }
                    Unsafe.Add<Vector128<float>>(ref vf, 6) = Sse41.IsSupported ? Sse41.Blend(Unsafe.Add<Vector128<float>>(ref vf, 6), resultBc, (byte)1) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), resultBc, Unsafe.Add<Vector128<float>>(ref vf, 6));
                }
                // Total for this path so far: 12 + 8 + 8 = 28.
                steps += 8;
            }
        }
        // vf19.z = vf18 + vf16.x
        {
            // Third lane of the same pattern: vf19.z = vf18.z + vf16.x, kept by blend bit 4.
            Vector128<float> lhsBc = Unsafe.Add<Vector128<float>>(ref vf, 18);
            Vector128<float> rhsABc = Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 16), Vector128.Create(0));
            Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc + rhsABc);
            Vector128<uint> maskBc = Vector128.Create(2139095040u);
            Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
            Vector128<uint> specialMaskBc = Vector128.Equals(exponentBitsBc, maskBc);
            Vector128<float> resultBc;
            if (Vector128.ExtractMostSignificantBits(specialMaskBc) != 0)
            {
                // Field mask 2 matches blend bit 4, the z lane.
                resultBc = Ps2Float.VecAdd(Unsafe.Add<Vector128<float>>(ref vf, 18), Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 16), Vector128.Create(0)), 2u);
            }
            else
            {
                resultBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
            }
            if (updateFlags)
            {
                // When updateFlags is true, the flags from this z add are the ones the 0x20 test
                // below reads.
                vu.UpdateMacAndStatusFlags(resultBc, 2u);
            }
            // Only vf19.z changes; vf19.x and vf19.y keep the earlier adds.
            Unsafe.Add<Vector128<float>>(ref vf, 19) = Sse41.IsSupported ? Sse41.Blend(Unsafe.Add<Vector128<float>>(ref vf, 19), resultBc, (byte)4) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, -1, 0)), resultBc, Unsafe.Add<Vector128<float>>(ref vf, 19));
        }
        // IADDIU vi9, vi0, 0x20
        Unsafe.Add<ushort>(ref vi, 9) = 32;
        // IAND vi8, MAC, vi9
        Unsafe.Add<ushort>(ref vi, 8) = (ushort)(vu.MacFlags & (uint)Unsafe.Add<ushort>(ref vi, 9));
        // Only one bit, 0x20, is tested for this lane, unlike the two-bit masks used for x and y.
        bool zFlagsClear = Unsafe.Add<ushort>(ref vi, 8) == 0;
        // Paid on every path, bringing the totals to 25, 33 or 36 before the z branch.
        steps += 8;
        // When set, vf7.x comes from vf16 and vf30.x, and only vf29.x is rebuilt from the row at
        // 0x3aa0. Otherwise vf7.z is formed and moved to x, and both vf28.x and vf29.x are rebuilt
        // from that row.
        if (!zFlagsClear)
        {
            // vf7.x = vf16 * vf30.x
            {
                // Lane x kept: vf7.x = vf16.x * vf30.x; this becomes the factor for the first
                // interpolation.
                Vector128<float> lhsBc = Unsafe.Add<Vector128<float>>(ref vf, 16);
                Vector128<float> rhsABc = Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 30), Vector128.Create(0));
                Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc * rhsABc);
                Vector128<uint> maskBc = Vector128.Create(2139095040u);
                Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
                Vector128<uint> specialMaskBc = Vector128.Equals(exponentBitsBc, maskBc);
                Vector128<float> resultBc;
                if (Vector128.ExtractMostSignificantBits(specialMaskBc) != 0)
                {
                    resultBc = Ps2Float.VecMul(Unsafe.Add<Vector128<float>>(ref vf, 16), Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 30), Vector128.Create(0)), 8u);
                }
                else
                {
                    resultBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
                }
                Unsafe.Add<Vector128<float>>(ref vf, 7) = Sse41.IsSupported ? Sse41.Blend(Unsafe.Add<Vector128<float>>(ref vf, 7), resultBc, (byte)1) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), resultBc, Unsafe.Add<Vector128<float>>(ref vf, 7));
            }
            // LQ vf28, 0x3aa0
            Unsafe.Add<Vector128<float>>(ref vf, 28) = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add<byte>(ref dm, 15008));
            // vf29.x = vf0 + vf28.y
            {
                // Only vf29.x is written (vf0.x + vf28.y); vf29's y, z and w keep their contents
                // on entry and still feed the MULA below in all four lanes.
                Vector128<float> lhsBc = vf;
                Vector128<float> rhsABc = Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 28), Vector128.Create(1));
                Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc + rhsABc);
                Vector128<uint> maskBc = Vector128.Create(2139095040u);
                Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
                Vector128<uint> specialMaskBc = Vector128.Equals(exponentBitsBc, maskBc);
                Vector128<float> resultBc;
                if (Vector128.ExtractMostSignificantBits(specialMaskBc) != 0)
                {
                    resultBc = Ps2Float.VecAdd(vf, Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 28), Vector128.Create(1)), 8u);
                }
                else
                {
                    resultBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
                }
                Unsafe.Add<Vector128<float>>(ref vf, 29) = Sse41.IsSupported ? Sse41.Blend(Unsafe.Add<Vector128<float>>(ref vf, 29), resultBc, (byte)1) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), resultBc, Unsafe.Add<Vector128<float>>(ref vf, 29));
            }
            // This arm adds 8, so with the earlier branches the total here is 41, 49 or 52.
            steps += 8;
        }
        else
        {
            // vf7.z = vf19 * vf30.y
            {
                // Lane z kept: vf7.z = vf19.z * vf30.y, using the z result from the last add.
                Vector128<float> lhsBc = Unsafe.Add<Vector128<float>>(ref vf, 19);
                Vector128<float> rhsABc = Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 30), Vector128.Create(1));
                Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc * rhsABc);
                Vector128<uint> maskBc = Vector128.Create(2139095040u);
                Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
                Vector128<uint> specialMaskBc = Vector128.Equals(exponentBitsBc, maskBc);
                Vector128<float> resultBc;
                if (Vector128.ExtractMostSignificantBits(specialMaskBc) != 0)
                {
                    resultBc = Ps2Float.VecMul(Unsafe.Add<Vector128<float>>(ref vf, 19), Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 30), Vector128.Create(1)), 2u);
                }
                else
                {
                    resultBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
                }
                Unsafe.Add<Vector128<float>>(ref vf, 7) = Sse41.IsSupported ? Sse41.Blend(Unsafe.Add<Vector128<float>>(ref vf, 7), resultBc, (byte)4) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, -1, 0)), resultBc, Unsafe.Add<Vector128<float>>(ref vf, 7));
            }
            // LQ vf28, 0x3aa0
            Unsafe.Add<Vector128<float>>(ref vf, 28) = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add<byte>(ref dm, 15008));
            // vf28.x = vf0 + vf28.y
            {
                // vf28.x is replaced by vf0.x + vf28.y, so from here vf28 is no longer a plain
                // copy of the row at 0x3aa0.
                Vector128<float> lhsBc = vf;
                Vector128<float> rhsABc = Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 28), Vector128.Create(1));
                Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc + rhsABc);
                Vector128<uint> maskBc = Vector128.Create(2139095040u);
                Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
                Vector128<uint> specialMaskBc = Vector128.Equals(exponentBitsBc, maskBc);
                Vector128<float> resultBc;
                if (Vector128.ExtractMostSignificantBits(specialMaskBc) != 0)
                {
                    resultBc = Ps2Float.VecAdd(vf, Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 28), Vector128.Create(1)), 8u);
                }
                else
                {
                    resultBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
                }
                Unsafe.Add<Vector128<float>>(ref vf, 28) = Sse41.IsSupported ? Sse41.Blend(Unsafe.Add<Vector128<float>>(ref vf, 28), resultBc, (byte)1) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), resultBc, Unsafe.Add<Vector128<float>>(ref vf, 28));
            }
            // vf29.x = vf0 + vf28.z
            {
                // Reads vf28.z, which the previous step left untouched, giving vf29.x = vf0.x +
                // vf28.z.
                Vector128<float> lhsBc = vf;
                Vector128<float> rhsABc = Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 28), Vector128.Create(2));
                Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc + rhsABc);
                Vector128<uint> maskBc = Vector128.Create(2139095040u);
                Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
                Vector128<uint> specialMaskBc = Vector128.Equals(exponentBitsBc, maskBc);
                Vector128<float> resultBc;
                if (Vector128.ExtractMostSignificantBits(specialMaskBc) != 0)
                {
                    resultBc = Ps2Float.VecAdd(vf, Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 28), Vector128.Create(2)), 8u);
                }
                else
                {
                    resultBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
                }
                Unsafe.Add<Vector128<float>>(ref vf, 29) = Sse41.IsSupported ? Sse41.Blend(Unsafe.Add<Vector128<float>>(ref vf, 29), resultBc, (byte)1) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), resultBc, Unsafe.Add<Vector128<float>>(ref vf, 29));
            }
            // vf7.x = vf0 + vf7.z
            {
                // vf0.x plus the broadcast vf7.z is written to vf7.x, so both arms leave the
                // factor in vf7.x.
                Vector128<float> lhsBc = vf;
                Vector128<float> rhsABc = Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 7), Vector128.Create(2));
                Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc + rhsABc);
                Vector128<uint> maskBc = Vector128.Create(2139095040u);
                Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
                Vector128<uint> specialMaskBc = Vector128.Equals(exponentBitsBc, maskBc);
                Vector128<float> resultBc;
                if (Vector128.ExtractMostSignificantBits(specialMaskBc) != 0)
                {
                    resultBc = Ps2Float.VecAdd(vf, Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 7), Vector128.Create(2)), 8u);
                }
                else
                {
                    resultBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
                }
                Unsafe.Add<Vector128<float>>(ref vf, 7) = Sse41.IsSupported ? Sse41.Blend(Unsafe.Add<Vector128<float>>(ref vf, 7), resultBc, (byte)1) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), resultBc, Unsafe.Add<Vector128<float>>(ref vf, 7));
            }
            // This arm adds 14, giving 47, 55 or 58 before the final 19.
            steps += 14;
        }
        // MULA: acc = vf29 * vf7.x
        {
            // With t = vf7.x broadcast, acc = vf29 * t on all four lanes. There is no blend, no
            // field mask and no flag update, so the caller's acc is fully replaced.
            Vector128<float> lhsBc = Unsafe.Add<Vector128<float>>(ref vf, 29);
            Vector128<float> rhsABc = Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 7), Vector128.Create(0));
            Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc * rhsABc);
            Vector128<uint> maskBc = Vector128.Create(2139095040u);
            Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
            Vector128<uint> specialMaskBc = Vector128.Equals(exponentBitsBc, maskBc);
            Vector128<float> resultBc;
            if (Vector128.ExtractMostSignificantBits(specialMaskBc) != 0)
            {
                // VecMul is called without a field mask here, unlike the masked calls above.
                resultBc = Ps2Float.VecMul(Unsafe.Add<Vector128<float>>(ref vf, 29), Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 7), Vector128.Create(0)));
            }
            else
            {
                resultBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
            }
            // The caller's acc, passed by reference, now holds this product.
            acc = resultBc;
        }
        // MSUBA: acc = acc - vf28 * vf7.x
        {
            // The product vf28 * t is formed and flushed first; its exponent is kept so the
            // combined special check below can include it.
            Vector128<float> lhsBc = Unsafe.Add<Vector128<float>>(ref vf, 28);
            Vector128<float> rhsABc = Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 7), Vector128.Create(0));
            Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc * rhsABc);
            Vector128<uint> maskBc = Vector128.Create(2139095040u);
            Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
            // The flushed product is used as is; a special product lane is handled by the check
            // after the subtraction.
            Vector128<float> productBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
            // Subtraction order matters: acc minus the product, giving vf29*t − vf28*t.
            Vector128<uint> lhsRawB = Vector128.AsUInt32(acc - productBc);
            Vector128<uint> expB = lhsRawB & maskBc;
            Vector128<float> accumulatorResultB;
            // Falls back if either the difference or the product has an all-ones exponent in any
            // lane. VecMsub is given the original acc, vf28 and broadcast t, not the fast-path
            // product.
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(expB, maskBc) | Vector128.Equals(exponentBitsBc, maskBc)) != 0)
            {
                accumulatorResultB = Ps2Float.VecMsub(acc, Unsafe.Add<Vector128<float>>(ref vf, 28), Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 7), Vector128.Create(0)));
            }
            else
            {
                // Same flush as elsewhere, applied to the difference rather than the product.
                accumulatorResultB = Vector128.AsSingle(Vector128.AndNot(lhsRawB, Vector128.Equals(expB, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
            }
            acc = accumulatorResultB;
        }
        // MADD: vf7 = acc + vf28 * vf0.w
        {
            // vf0.w is broadcast to all lanes as the weight on vf28.
            Vector128<float> lhsBc = Unsafe.Add<Vector128<float>>(ref vf, 28);
            Vector128<float> rhsABc = Vector128.Shuffle(vf, Vector128.Create(3));
            Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc * rhsABc);
            Vector128<uint> maskBc = Vector128.Create(2139095040u);
            Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
            Vector128<float> productBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
            // acc + vf28 * vf0.w completes vf29*t − vf28*t + vf28*vf0.w. With vf0.w = 1 this is
            // vf28 + t*(vf29 − vf28); e.g. vf28 = 2, vf29 = 6, t = 0.25 gives 1.5 − 0.5 + 2 = 3.
            Vector128<uint> lhsRawB = Vector128.AsUInt32(acc + productBc);
            Vector128<uint> expB = lhsRawB & maskBc;
            Vector128<float> accumulatorResultB;
            // The same combined check as MSUBA, with VecMadd getting the original operands on the
            // slow path.
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(expB, maskBc) | Vector128.Equals(exponentBitsBc, maskBc)) != 0)
            {
                accumulatorResultB = Ps2Float.VecMadd(acc, Unsafe.Add<Vector128<float>>(ref vf, 28), Vector128.Shuffle(vf, Vector128.Create(3)));
            }
            else
            {
                accumulatorResultB = Vector128.AsSingle(Vector128.AndNot(lhsRawB, Vector128.Equals(expB, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
            }
            // All four lanes of vf7 are replaced; the factor t was already read out of vf7.x
            // above, and acc itself is not changed by this MADD.
            Unsafe.Add<Vector128<float>>(ref vf, 7) = accumulatorResultB;
        }
        // MULA: acc = vf25 * vf6.x
        {
            // Second interpolation, same shape as the first: the rows vf24 and vf25 chosen by the
            // x/y branch, blended by s = vf6.x.
            Vector128<float> lhsBc = Unsafe.Add<Vector128<float>>(ref vf, 25);
            Vector128<float> rhsABc = Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 6), Vector128.Create(0));
            Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc * rhsABc);
            Vector128<uint> maskBc = Vector128.Create(2139095040u);
            Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
            Vector128<uint> specialMaskBc = Vector128.Equals(exponentBitsBc, maskBc);
            Vector128<float> resultBc;
            if (Vector128.ExtractMostSignificantBits(specialMaskBc) != 0)
            {
                resultBc = Ps2Float.VecMul(Unsafe.Add<Vector128<float>>(ref vf, 25), Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 6), Vector128.Create(0)));
            }
            else
            {
                resultBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
            }
            // acc is overwritten, discarding the first interpolation's intermediate.
            acc = resultBc;
        }
        // MSUBA: acc = acc - vf24 * vf6.x
        {
            Vector128<float> lhsBc = Unsafe.Add<Vector128<float>>(ref vf, 24);
            Vector128<float> rhsABc = Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 6), Vector128.Create(0));
            Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc * rhsABc);
            Vector128<uint> maskBc = Vector128.Create(2139095040u);
            Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
            Vector128<float> productBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
            Vector128<uint> lhsRawB = Vector128.AsUInt32(acc - productBc);
            Vector128<uint> expB = lhsRawB & maskBc;
            Vector128<float> accumulatorResultB;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(expB, maskBc) | Vector128.Equals(exponentBitsBc, maskBc)) != 0)
            {
                accumulatorResultB = Ps2Float.VecMsub(acc, Unsafe.Add<Vector128<float>>(ref vf, 24), Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 6), Vector128.Create(0)));
            }
            else
            {
                accumulatorResultB = Vector128.AsSingle(Vector128.AndNot(lhsRawB, Vector128.Equals(expB, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
            }
            // This is the last write to acc, so after return the caller sees vf25*s − vf24*s.
            acc = accumulatorResultB;
        }
        // MADD: vf10 = acc + vf24 * vf0.w
        {
            Vector128<float> lhsBc = Unsafe.Add<Vector128<float>>(ref vf, 24);
            Vector128<float> rhsABc = Vector128.Shuffle(vf, Vector128.Create(3));
            Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc * rhsABc);
            Vector128<uint> maskBc = Vector128.Create(2139095040u);
            Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
            Vector128<float> productBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
            Vector128<uint> lhsRawB = Vector128.AsUInt32(acc + productBc);
            Vector128<uint> expB = lhsRawB & maskBc;
            Vector128<float> accumulatorResultB;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(expB, maskBc) | Vector128.Equals(exponentBitsBc, maskBc)) != 0)
            {
                accumulatorResultB = Ps2Float.VecMadd(acc, Unsafe.Add<Vector128<float>>(ref vf, 24), Vector128.Shuffle(vf, Vector128.Create(3)));
            }
            else
            {
                accumulatorResultB = Vector128.AsSingle(Vector128.AndNot(lhsRawB, Vector128.Equals(expB, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
            }
            // vf10 = vf25*s − vf24*s + vf24*vf0.w on all four lanes; with vf0.w = 1 that is vf24 +
            // s*(vf25 − vf24).
            Unsafe.Add<Vector128<float>>(ref vf, 10) = accumulatorResultB;
        }
        // vf7.xy = vf0 + vf7.x
        {
            // Both vf7.x and vf7.y become vf0 lane plus vf7.x, so vf7.y is refilled from the x
            // result before vf16.y reads it below.
            Vector128<float> lhsBc = vf;
            Vector128<float> rhsABc = Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 7), Vector128.Create(0));
            Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc + rhsABc);
            Vector128<uint> maskBc = Vector128.Create(2139095040u);
            Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
            Vector128<uint> specialMaskBc = Vector128.Equals(exponentBitsBc, maskBc);
            Vector128<float> resultBc;
            if (Vector128.ExtractMostSignificantBits(specialMaskBc) != 0)
            {
                // Field mask 12 is 8 | 4, the x and y lanes, matching blend immediate 3.
                resultBc = Ps2Float.VecAdd(vf, Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 7), Vector128.Create(0)), 12u);
            }
            else
            {
                resultBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
            }
            Unsafe.Add<Vector128<float>>(ref vf, 7) = Sse41.IsSupported ? Sse41.Blend(Unsafe.Add<Vector128<float>>(ref vf, 7), resultBc, (byte)3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), resultBc, Unsafe.Add<Vector128<float>>(ref vf, 7));
        }
        // MULi: vf10.xyz = vf10 * I
        {
            vu.I = BitConverter.UInt32BitsToSingle(1121714176u);
            Vector128<float> lhsBc = Unsafe.Add<Vector128<float>>(ref vf, 10);
            Vector128<float> rhsABc = Vector128.Create(vu.I);
            Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc * rhsABc);
            Vector128<uint> maskBc = Vector128.Create(2139095040u);
            Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
            Vector128<uint> specialMaskBc = Vector128.Equals(exponentBitsBc, maskBc);
            Vector128<float> resultBc;
            if (Vector128.ExtractMostSignificantBits(specialMaskBc) != 0)
            {
                // Field mask 14 is x, y and z, matching blend immediate 7 and the lane mask (-1,
                // -1, -1, 0).
                resultBc = Ps2Float.VecMul(Unsafe.Add<Vector128<float>>(ref vf, 10), Vector128.Create(vu.I), 14u);
            }
            else
            {
                resultBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
            }
            // vf10.w is left as the interpolation produced it until the second MULi scales it by a
            // different I.
            Unsafe.Add<Vector128<float>>(ref vf, 10) = Sse41.IsSupported ? Sse41.Blend(Unsafe.Add<Vector128<float>>(ref vf, 10), resultBc, (byte)7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), resultBc, Unsafe.Add<Vector128<float>>(ref vf, 10));
        }
        // vf16.x = vf7 * vf30.z
        {
            // Lane x kept: vf16.x = vf7.x * vf30.z. This overwrites the vf16.x that fed all three
            // vf19 adds, so it must stay after them.
            Vector128<float> lhsBc = Unsafe.Add<Vector128<float>>(ref vf, 7);
            Vector128<float> rhsABc = Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 30), Vector128.Create(2));
            Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc * rhsABc);
            Vector128<uint> maskBc = Vector128.Create(2139095040u);
            Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
            Vector128<uint> specialMaskBc = Vector128.Equals(exponentBitsBc, maskBc);
            Vector128<float> resultBc;
            if (Vector128.ExtractMostSignificantBits(specialMaskBc) != 0)
            {
                resultBc = Ps2Float.VecMul(Unsafe.Add<Vector128<float>>(ref vf, 7), Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 30), Vector128.Create(2)), 8u);
            }
            else
            {
                resultBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
            }
            Unsafe.Add<Vector128<float>>(ref vf, 16) = Sse41.IsSupported ? Sse41.Blend(Unsafe.Add<Vector128<float>>(ref vf, 16), resultBc, (byte)1) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), resultBc, Unsafe.Add<Vector128<float>>(ref vf, 16));
        }
        // vf16.y = vf7 * vf30.w
        {
            // Lane y kept: vf16.y = vf7.y * vf30.w, where vf7.y is the copy made by the xy add
            // above.
            Vector128<float> lhsBc = Unsafe.Add<Vector128<float>>(ref vf, 7);
            Vector128<float> rhsABc = Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 30), Vector128.Create(3));
            Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc * rhsABc);
            Vector128<uint> maskBc = Vector128.Create(2139095040u);
            Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
            Vector128<uint> specialMaskBc = Vector128.Equals(exponentBitsBc, maskBc);
            Vector128<float> resultBc;
            if (Vector128.ExtractMostSignificantBits(specialMaskBc) != 0)
            {
                resultBc = Ps2Float.VecMul(Unsafe.Add<Vector128<float>>(ref vf, 7), Vector128.Shuffle(Unsafe.Add<Vector128<float>>(ref vf, 30), Vector128.Create(3)), 4u);
            }
            else
            {
                resultBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
            }
            Unsafe.Add<Vector128<float>>(ref vf, 16) = Sse41.IsSupported ? Sse41.Blend(Unsafe.Add<Vector128<float>>(ref vf, 16), resultBc, (byte)2) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, -1, 0, 0)), resultBc, Unsafe.Add<Vector128<float>>(ref vf, 16));
        }
        // MULi: vf10.w = vf10 * I
        {
            vu.I = BitConverter.UInt32BitsToSingle(1122500608u);
            Vector128<float> lhsBc = Unsafe.Add<Vector128<float>>(ref vf, 10);
            Vector128<float> rhsABc = Vector128.Create(vu.I);
            Vector128<uint> structuralPatternBcRawBits = Vector128.AsUInt32(lhsBc * rhsABc);
            Vector128<uint> maskBc = Vector128.Create(2139095040u);
            Vector128<uint> exponentBitsBc = structuralPatternBcRawBits & maskBc;
            Vector128<uint> specialMaskBc = Vector128.Equals(exponentBitsBc, maskBc);
            Vector128<float> resultBc;
            if (Vector128.ExtractMostSignificantBits(specialMaskBc) != 0)
            {
                // Field mask 1 matches blend immediate 8, the w lane only.
                resultBc = Ps2Float.VecMul(Unsafe.Add<Vector128<float>>(ref vf, 10), Vector128.Create(vu.I), 1u);
            }
            else
            {
                resultBc = Vector128.AsSingle(Vector128.AndNot(structuralPatternBcRawBits, Vector128.Equals(exponentBitsBc, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
            }
            // Only vf10.w changes; x, y and z keep the first scale.
            Unsafe.Add<Vector128<float>>(ref vf, 10) = Sse41.IsSupported ? Sse41.Blend(Unsafe.Add<Vector128<float>>(ref vf, 10), resultBc, (byte)8) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), resultBc, Unsafe.Add<Vector128<float>>(ref vf, 10));
        }
        // FTOI0 vf10
        Unsafe.Add<Vector128<float>>(ref vf, 10) = Vu1State.ExecFtoi(Unsafe.Add<Vector128<float>>(ref vf, 10), 0);
        // At this point vf10 has been replaced by ExecFtoi with argument 0. Adding the final 19
        // cycles, the path total ranges from 52 (x bits set, z bit set: 12+5+8+8+19) to 69 (x
        // clear, y clear, z clear: 12+8+8+8+14+19).
        steps += 19;
    }
}
