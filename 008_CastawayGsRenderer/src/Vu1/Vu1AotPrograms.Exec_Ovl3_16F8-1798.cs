/*
 * Runs a fixed block of vector work on a Vu1State. VF0–VF7 and VI1–VI4 are copied into locals, and
 * a loop transforms vectors and writes five quadwords per pass into DataMem. After the loop an
 * XGKICK call is made and the next program counter is stored in Tpc. Exec_Ovl3_16F8 holds the loop
 * and its three exits, while Exec_Ovl3_1798 only charges cycles and sets Tpc to the value 16F8
 * uses on its non-reset exit. Each exit writes the locals it changed back to vu, so vu is the only
 * state the methods share.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.InteropServices;
using Castaway.Core;

namespace Castaway.GsRenderer.Vu1;

internal static partial class Vu1AotPrograms
{
    /// <summary>
    /// Keeps the loop body as its own call; the work is charged to TotalInstructionsExecuted
    /// through localCycles.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Ovl3_16F8(Vu1State vu)
    {
        // Each access masks the quadword address with 0x3FF and shifts it by 4, so byte offsets
        // stay below 1024 × 16. DataMem must therefore hold at least 16384 bytes for these
        // unchecked reads and writes.
        ref byte vuDataMem = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        Vector128<float> vuAcc = vu.ACC;
        int localCycles = 0;
        // i0, i1, v2 and v4 are never assigned inside the loop, which is why the budget exit
        // writes back only VF3, VF5, VF6 and VF7.
        Vector128<float> i0 = vu.VF[0];
        Vector128<float> i1 = vu.VF[1];
        Vector128<float> v2 = vu.VF[2];
        Vector128<float> v3 = vu.VF[3];
        Vector128<float> v4 = vu.VF[4];
        Vector128<float> v5 = vu.VF[5];
        Vector128<float> v6 = vu.VF[6];
        Vector128<float> v7 = vu.VF[7];
        ushort iDataAddr = vu.VI[1];
        ushort iXgkickAddr = vu.VI[2];
        ushort iTaddr = vu.VI[3];
        ushort iAdc = vu.VI[4];

        // Each pass first flushes five quadwords (v4, v5, v6, v4, v5) at iTaddr using the current
        // registers, then tests the counter. Only then does it load two quadwords from iDataAddr
        // and compute the next values. So the first pass stores whatever the registers held on
        // entry.
        while (true)
        {
            Vector128<float> zwSource = v3;
            // Blend mask 12 selects lanes 2 and 3 (z, w) from the second operand; mask 3 selects
            // lanes 0 and 1 (x, y); mask 6 selects lanes 1 and 2. The ConditionalSelect fallbacks
            // encode the same lanes as -1 masks.
            v5 = (Sse41.IsSupported ? Sse41.Blend(v5, zwSource, 12) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, -1, -1)), zwSource, v5));
            ushort storeAddr = iTaddr;
            // The store pointer wraps within 1024 quadwords. For example, with iTaddr at 1022 one
            // pass writes slots 1022, 1023, 0, 1 and 2 and leaves iTaddr at 3.
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vuDataMem, (storeAddr & 0x3FF) << 4)) = v4;
            iTaddr = (ushort)((storeAddr + 1) & 0x3FF);
            Vector128<float> ftoiPos = Vu1State.ExecFtoi(v5, 4, 12u);
            v5 = (Sse41.IsSupported ? Sse41.Blend(v5, ftoiPos, 3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), ftoiPos, v5));
            vu.I = BitConverter.UInt32BitsToSingle(1166016256u);
            Vector128<float> clampSrc = v3;
            Vector128<float> clampLimit = Vector128.Create(vu.I);
            Vector128<float> clamped;
            if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(Vector128.AsInt32(clampLimit), Vector128.Create(8388608))) == 15)
            {
                clamped = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.GreaterThan(Vector128.AsInt32(clampSrc), Vector128.AsInt32(clampLimit))), clampLimit, clampSrc);
            }
            else if (Vector128.EqualsAll(Vector128.AsUInt32(clampLimit), Vector128<uint>.Zero))
            {
                Vector128<int> normalMask = Vector128.GreaterThanOrEqual(Vector128.AsInt32(clampSrc), Vector128.Create(8388608));
                clamped = Vector128.AsSingle(Vector128.AndNot(Vector128.AsUInt32(clampSrc), Vector128.AsUInt32(normalMask)));
            }
            else
            {
                clamped = Ps2Vu0.VecMin(clampSrc, clampLimit);
            }
            v3 = (Sse41.IsSupported ? Sse41.Blend(v3, clamped, 3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), clamped, v3));
            // The rotate (1,2,3,0) gives [y,z,w,x], so v6.x and v6.y take v6's old y and z.
            v6 = (Sse41.IsSupported ? Sse41.Blend(v6, Vector128.Shuffle(v6, Vector128.Create(1, 2, 3, 0)), 3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), Vector128.Shuffle(v6, Vector128.Create(1, 2, 3, 0)), v6));
            // v6.z and v6.w take i0.w and i0.x.
            v6 = (Sse41.IsSupported ? Sse41.Blend(v6, Vector128.Shuffle(i0, Vector128.Create(1, 2, 3, 0)), 12) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, -1, -1)), Vector128.Shuffle(i0, Vector128.Create(1, 2, 3, 0)), v6));
            Vector128<float> clampedZw = v3;
            storeAddr = iTaddr;
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vuDataMem, (storeAddr & 0x3FF) << 4)) = v5;
            iTaddr = (ushort)((storeAddr + 1) & 0x3FF);
            v5 = (Sse41.IsSupported ? Sse41.Blend(v5, clampedZw, 12) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, -1, -1)), clampedZw, v5));
            Vector128<float> ftoiClamped = Vu1State.ExecFtoi(v3, 4, 12u);
            v5 = (Sse41.IsSupported ? Sse41.Blend(v5, ftoiClamped, 3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), ftoiClamped, v5));
            // The counter is read as signed after the decrement. With iAdc 3 on entry the loop
            // runs three store passes and two loads. An entry value of 0 becomes 0xFFFF, which is
            // -1, so at least one pass always runs.
            iAdc -= 1;
            storeAddr = iTaddr;
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vuDataMem, (storeAddr & 0x3FF) << 4)) = v6;
            iTaddr = (ushort)((storeAddr + 1) & 0x3FF);
            storeAddr = iTaddr;
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vuDataMem, (storeAddr & 0x3FF) << 4)) = v4;
            iTaddr = (ushort)((storeAddr + 1) & 0x3FF);
            bool for_5_pred = (short)iAdc > 0;
            storeAddr = iTaddr;
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vuDataMem, (storeAddr & 0x3FF) << 4)) = v5;
            iTaddr = (ushort)((storeAddr + 1) & 0x3FF);
            // Each half of the loop charges 10 cycles.
            localCycles += 10;
            if (!for_5_pred)
            {
                break;
            }
            // When the budget reaches 65536 the live state is written back and the method returns
            // without touching Tpc or making the XGKICK call.
            if (localCycles >= 65536)
            {
                vu.ACC = vuAcc;
                vu.TotalInstructionsExecuted += localCycles;
                vu.VF[3] = v3;
                vu.VF[5] = v5;
                vu.VF[6] = v6;
                vu.VF[7] = v7;
                vu.VI[1] = iDataAddr;
                vu.VI[2] = iXgkickAddr;
                vu.VI[3] = iTaddr;
                vu.VI[4] = iAdc;
                return;
            }

            // Two consecutive quadwords are read from iDataAddr into v7 and v5, and the pointer
            // advances by 2 modulo 1024.
            ushort loadAddr = iDataAddr;
            v7 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vuDataMem, (loadAddr & 0x3FF) << 4));
            iDataAddr = (ushort)((loadAddr + 1) & 0x3FF);
            loadAddr = iDataAddr;
            v5 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vuDataMem, (loadAddr & 0x3FF) << 4));
            iDataAddr = (ushort)((loadAddr + 1) & 0x3FF);

            // Fast path for a multiply. If any lane's exponent field is all ones (infinity or
            // NaN), the whole vector is redone by Ps2Float.VecMul. Otherwise, lanes whose exponent
            // is zero are masked down to their sign bit, so a denormal product becomes a signed
            // zero and normal lanes keep the native result.
            Vector128<uint> productBits = Vector128.AsUInt32(v7 * v2);
            Vector128<uint> productExp = productBits & Vector128.Create(2139095040u);
            Vector128<float> product;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(productExp, Vector128.Create(2139095040u))) != 0)
            {
                product = Ps2Float.VecMul(v7, v2, 12u);
            }
            else
            {
                product = Vector128.AsSingle(Vector128.AndNot(productBits, Vector128.Equals(productExp, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
            }
            // Only x and y of the product reach v3.
            v3 = (Sse41.IsSupported ? Sse41.Blend(v3, product, 3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), product, v3));
            // v7.y and v7.z take v7's old z and w; x and w are kept.
            v7 = (Sse41.IsSupported ? Sse41.Blend(v7, Vector128.Shuffle(v7, Vector128.Create(1, 2, 3, 0)), 6) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, -1, -1, 0)), Vector128.Shuffle(v7, Vector128.Create(1, 2, 3, 0)), v7));
            Vector128<float> loaded = v5;
            v6 = (Sse41.IsSupported ? Sse41.Blend(v6, loaded, 3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), loaded, v6));
            vu.I = BitConverter.UInt32BitsToSingle(1166016256u);

            // Same infinity/NaN test and denormal flush as the product above, applied to an
            // addition with Ps2Float.VecAdd as the slow path.
            Vector128<uint> sumBits = Vector128.AsUInt32(i1 + v3);
            Vector128<uint> sumExp = sumBits & Vector128.Create(2139095040u);
            Vector128<float> sum;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(sumExp, Vector128.Create(2139095040u))) != 0)
            {
                sum = Ps2Float.VecAdd(i1, v3, 12u);
            }
            else
            {
                sum = Vector128.AsSingle(Vector128.AndNot(sumBits, Vector128.Equals(sumExp, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
            }
            v5 = (Sse41.IsSupported ? Sse41.Blend(v5, sum, 3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), sum, v5));
            v3 = (Sse41.IsSupported ? Sse41.Blend(v3, Vector128.Shuffle(v7, Vector128.Create(1, 2, 3, 0)), 3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), Vector128.Shuffle(v7, Vector128.Create(1, 2, 3, 0)), v3));

            Vector128<uint> scaledBits = Vector128.AsUInt32(v3 * v2);
            Vector128<uint> scaledExp = scaledBits & Vector128.Create(2139095040u);
            Vector128<float> scaled;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(scaledExp, Vector128.Create(2139095040u))) != 0)
            {
                scaled = Ps2Float.VecMul(v3, v2, 12u);
            }
            else
            {
                scaled = Vector128.AsSingle(Vector128.AndNot(scaledBits, Vector128.Equals(scaledExp, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
            }
            v3 = (Sse41.IsSupported ? Sse41.Blend(v3, scaled, 3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), scaled, v3));

            Vector128<float> maxSrc = v5;
            Vector128<float> maxLimit = i0;
            Vector128<float> raised;
            // Max against i0 in three cases. An all-zero limit clears only negative lanes with a
            // nonzero exponent to +0, leaving others as they are. A limit that is positive normal
            // in every lane uses a signed compare of the raw bits. Any other limit goes to
            // Ps2Vu0.VecMax.
            if (Vector128.EqualsAll(Vector128.AsUInt32(maxLimit), Vector128<uint>.Zero))
            {
                Vector128<int> negNormalMask = Vector128.LessThan(Vector128.AsInt32(maxSrc), Vector128<int>.Zero) & Vector128.GreaterThanOrEqual(Vector128.AsInt32(maxSrc) & Vector128.Create(int.MaxValue), Vector128.Create(8388608));
                raised = Vector128.AsSingle(Vector128.AndNot(Vector128.AsUInt32(maxSrc), Vector128.AsUInt32(negNormalMask)));
            }
            else if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(Vector128.AsInt32(maxLimit), Vector128.Create(8388608))) == 15)
            {
                raised = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.LessThan(Vector128.AsInt32(maxSrc), Vector128.AsInt32(maxLimit))), maxLimit, maxSrc);
            }
            else
            {
                raised = Ps2Vu0.VecMax(maxSrc, maxLimit);
            }
            v5 = (Sse41.IsSupported ? Sse41.Blend(v5, raised, 3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), raised, v5));
            v6 = (Sse41.IsSupported ? Sse41.Blend(v6, Vector128.Shuffle(i0, Vector128.Create(1, 2, 3, 0)), 12) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, -1, -1)), Vector128.Shuffle(i0, Vector128.Create(1, 2, 3, 0)), v6));

            Vector128<uint> offsetBits = Vector128.AsUInt32(i1 + v3);
            Vector128<uint> offsetExp = offsetBits & Vector128.Create(2139095040u);
            Vector128<float> offset;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(offsetExp, Vector128.Create(2139095040u))) != 0)
            {
                offset = Ps2Float.VecAdd(i1, v3, 12u);
            }
            else
            {
                offset = Vector128.AsSingle(Vector128.AndNot(offsetBits, Vector128.Equals(offsetExp, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));
            }
            v3 = (Sse41.IsSupported ? Sse41.Blend(v3, offset, 3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), offset, v3));

            Vector128<float> minSrc = v5;
            Vector128<float> minLimit = Vector128.Create(vu.I);
            Vector128<float> lowered;
            if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(Vector128.AsInt32(minLimit), Vector128.Create(8388608))) == 15)
            {
                lowered = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.GreaterThan(Vector128.AsInt32(minSrc), Vector128.AsInt32(minLimit))), minLimit, minSrc);
            }
            else if (Vector128.EqualsAll(Vector128.AsUInt32(minLimit), Vector128<uint>.Zero))
            {
                Vector128<int> normalMask = Vector128.GreaterThanOrEqual(Vector128.AsInt32(minSrc), Vector128.Create(8388608));
                lowered = Vector128.AsSingle(Vector128.AndNot(Vector128.AsUInt32(minSrc), Vector128.AsUInt32(normalMask)));
            }
            else
            {
                lowered = Ps2Vu0.VecMin(minSrc, minLimit);
            }
            v5 = (Sse41.IsSupported ? Sse41.Blend(v5, lowered, 3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), lowered, v5));
            // This store lands between the end-of-pass stores and the next pass's first store, so
            // each pass writes six quadwords when it loops: five at the top and this one.
            storeAddr = iTaddr;
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vuDataMem, (storeAddr & 0x3FF) << 4)) = v6;
            iTaddr = (ushort)((storeAddr + 1) & 0x3FF);

            Vector128<float> coordSrc = v3;
            Vector128<float> coordLimit = i0;
            Vector128<float> coordRaised;
            if (Vector128.EqualsAll(Vector128.AsUInt32(coordLimit), Vector128<uint>.Zero))
            {
                Vector128<int> negNormalMask = Vector128.LessThan(Vector128.AsInt32(coordSrc), Vector128<int>.Zero) & Vector128.GreaterThanOrEqual(Vector128.AsInt32(coordSrc) & Vector128.Create(int.MaxValue), Vector128.Create(8388608));
                coordRaised = Vector128.AsSingle(Vector128.AndNot(Vector128.AsUInt32(coordSrc), Vector128.AsUInt32(negNormalMask)));
            }
            else if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(Vector128.AsInt32(coordLimit), Vector128.Create(8388608))) == 15)
            {
                coordRaised = Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.LessThan(Vector128.AsInt32(coordSrc), Vector128.AsInt32(coordLimit))), coordLimit, coordSrc);
            }
            else
            {
                coordRaised = Ps2Vu0.VecMax(coordSrc, coordLimit);
            }
            v3 = (Sse41.IsSupported ? Sse41.Blend(v3, coordRaised, 3) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, 0, 0)), coordRaised, v3));
            v6 = (Sse41.IsSupported ? Sse41.Blend(v6, Vector128.Shuffle(v5, Vector128.Create(1, 2, 3, 0)), 6) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, -1, -1, 0)), Vector128.Shuffle(v5, Vector128.Create(1, 2, 3, 0)), v6));
            localCycles += 10;
        }

        iDataAddr = vu.LoadInt16(72, 1u);
        // With XgKickUsesOnlyPacketData set, only the kick address is passed, so no registers are
        // spilled. Otherwise every local is stored into vu before ExecXgKick(2) and reloaded
        // afterward, so the locals match vu after the call.
        if (vu.XgKickUsesOnlyPacketData)
        {
            vu.ExecXgKickAddress(iXgkickAddr);
        }
        else
        {
            vu.VF[3] = v3;
            vu.VF[5] = v5;
            vu.VF[6] = v6;
            vu.VF[7] = v7;
            vu.VI[1] = iDataAddr;
            vu.VI[2] = iXgkickAddr;
            vu.VI[3] = iTaddr;
            vu.VI[4] = iAdc;
            vu.ExecXgKick(2);
            i0 = vu.VF[0];
            i1 = vu.VF[1];
            v2 = vu.VF[2];
            v3 = vu.VF[3];
            v4 = vu.VF[4];
            v5 = vu.VF[5];
            v6 = vu.VF[6];
            v7 = vu.VF[7];
            iDataAddr = vu.VI[1];
            iXgkickAddr = vu.VI[2];
            iTaddr = vu.VI[3];
            iAdc = vu.VI[4];
        }

        // The counter in slot 72 advances by 159 each run and resets when it reaches 931. Starting
        // from 613 it goes to 772, then 931, which triggers the reset back to 613 and Tpc 6040.
        // Additions are ushort and wrap above 65535.
        iXgkickAddr = 931;
        iDataAddr += 159;
        vu.StoreInt16(72, iDataAddr, 1u);
        bool _branch10_pred = iDataAddr != iXgkickAddr;
        localCycles += 7;
        if (!_branch10_pred)
        {
            iDataAddr = 613;
            vu.StoreInt16(72, iDataAddr, 1u);
            localCycles += 3;
            vu.ACC = vuAcc;
            vu.Tpc = 6040;
            vu.TotalInstructionsExecuted += localCycles;
            vu.VF[3] = v3;
            vu.VF[5] = v5;
            vu.VF[6] = v6;
            vu.VF[7] = v7;
            vu.VI[1] = iDataAddr;
            vu.VI[2] = iXgkickAddr;
            vu.VI[3] = iTaddr;
            vu.VI[4] = iAdc;
            return;
        }

        // Non-reset exit: 2 more cycles and Tpc 6056, the same target Exec_Ovl3_1798 sets.
        localCycles += 2;
        vu.ACC = vuAcc;
        vu.Tpc = 6056;
        vu.TotalInstructionsExecuted += localCycles;
        vu.VF[3] = v3;
        vu.VF[5] = v5;
        vu.VF[6] = v6;
        vu.VF[7] = v7;
        vu.VI[1] = iDataAddr;
        vu.VI[2] = iXgkickAddr;
        vu.VI[3] = iTaddr;
        vu.VI[4] = iAdc;
    }

    /// <summary>
    /// Charges 2 cycles and sets Tpc to 6056. ACC is read and stored back unchanged, and no VF or
    /// VI register is touched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Ovl3_1798(Vu1State vu)
    {
        MemoryMarshal.GetArrayDataReference(vu.DataMem);
        Vector128<float> vuAcc = vu.ACC;
        int localCycles = 0;
        localCycles += 2;
        vu.ACC = vuAcc;
        vu.Tpc = 6056;
        vu.TotalInstructionsExecuted += localCycles;
    }
}
