/*
 * Runs one fixed block of vector-unit code on a Vu1State. The used VF and VI registers are cached
 * in locals, and a loop count is read from quadword Top. A three-quadword header is built at the
 * address read from quadword 72, then a loop turns each four-quadword input group read through vi4
 * into twelve output quadwords. Add, subtract and multiply run in host floats and fall back to
 * Ps2Float only when a lane's exponent is all ones. After the loop the header address goes to an
 * XGKICK helper and Sub_Base0_0380 runs. An executed-instruction count c is checked against 65536;
 * once it is reached, registers are stored and the method returns early.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.GsRenderer.Vu1;

internal static partial class Vu1AotPrograms
{
    /// <summary>
    /// NoInlining keeps this large body as a separate call. There is no return value: every result
    /// leaves through vu (VF, VI, ACC, I, Tpc and TotalInstructionsExecuted) or through writes into
    /// vu.DataMem, so callers see progress only in those fields.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Ovl3_1820(Vu1State vu)
    {
        // Raw reference to the first byte of DataMem. Every quadword access below adds (index &
        // 0x3FF) << 4 to it with no bounds check, so indexes wrap modulo 1024 and the array must
        // span at least 16384 bytes. Example: index 0x401 masks to 1 and reads bytes 16–31. The
        // fixed byte offsets 0, 16, 544, 560 and 592 also fall inside that range.
        ref byte vu1Data = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        // acc mirrors the accumulator for the whole run. It is written back to vu.ACC on each exit
        // path, and it is passed by ref to Sub_Base0_0380 so that call continues from the same
        // value and hands its changes back.
        Vector128<float> acc = vu.ACC;
        // c counts executed instructions for this run: 35 for the setup, 57 per loop pass, 3
        // before the subroutine and 2 at the end, plus whatever the subroutine adds through its
        // ref parameter. It is compared with 65536 to decide on an early stop and is added to
        // vu.TotalInstructionsExecuted on every exit.
        int c = 0;
        // vf0 is only read and is never written back to vu.VF[0]. Its x and y are used as addends,
        // the whole vector is the lower clamp bound, and its w lane, broadcast, is the multiplier
        // in every multiply-add that ends an accumulator chain.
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
        Vector128<float> vf18 = vu.VF[18];
        // VF registers 19 to 21 and 31 are not cached, so this method neither reads nor changes
        // them; every write-back below covers exactly the same set as these loads.
        Vector128<float> vf22 = vu.VF[22];
        Vector128<float> vf23 = vu.VF[23];
        Vector128<float> vf24 = vu.VF[24];
        Vector128<float> vf25 = vu.VF[25];
        Vector128<float> vf26 = vu.VF[26];
        Vector128<float> vf27 = vu.VF[27];
        Vector128<float> vf28 = vu.VF[28];
        Vector128<float> vf29 = vu.VF[29];
        Vector128<float> vf30 = vu.VF[30];
        // VI registers are 16-bit and are held as ushort, so additions wrap at 65536; the places
        // that need a signed view, such as the loop test, cast to short.
        ushort vi1 = vu.VI[1];
        ushort vi2 = vu.VI[2];
        ushort vi3 = vu.VI[3];
        ushort vi4 = vu.VI[4];
        ushort vi5 = vu.VI[5];
        ushort vi10 = vu.VI[10];
        ushort vi11 = vu.VI[11];
        ushort vi12 = vu.VI[12];
        ushort vi13 = vu.VI[13];
        ushort vi15 = vu.VI[15];
        // vi1 starts at Top and marks the input block. Quadword vi1 supplies vf23 and the loop
        // count, vi1 + 1 supplies vf27, and vi4 starts reading input groups at vi1 + 2.
        vi1 = vu.Top;
        vi4 = (ushort)(vi1 + 2);
        ushort t1 = vi4;
        // Every read through vi4 follows the same three steps: copy vi4 to t1, read quadword t1 &
        // 0x3FF, then store (t1 + 1) & 0x3FF back. vi4 therefore stays in 0..1023 and moves
        // forward one quadword per read; for example vi4 = 1023 reads quadword 1023 and becomes 0.
        vf1 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (t1 & 0x3FF) << 4));
        vi4 = (ushort)(((t1 + 1) & 0x3FF));
        ushort t2 = vi4;
        // vf5 is the group's second quadword. Its lanes are spread into four two-lane pairs for
        // output slots 0, 3, 6 and 9: (x, y) stays in vf5, (x, w) goes to vf11, (z, y) to vf12 and
        // (z, w) to vf13.
        vf5 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (t2 & 0x3FF) << 4));
        vi4 = (ushort)(((t2 + 1) & 0x3FF));
        // vf23's lanes are reused later: its z and w fill lanes 2–3 of vf15 to vf18, and a rotated
        // copy of it becomes vf22.
        vf23 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (vi1 & 0x3FF) << 4));
        {
            // Each add, subtract and multiply in this method uses one pattern. The lane-wise
            // result is computed with host floats and its bits are read. If any lane's exponent
            // field (mask 0x7F800000) is all ones (infinity or NaN), the whole vector is redone by
            // Ps2Float. Otherwise lanes with a zero exponent keep only their sign bit, because
            // AndNot clears the other 31 bits. Example: 0x80000001 becomes 0x80000000 and
            // 0x00000001 becomes 0. Here lane 0 of the result is vf1.x − vf1.z.
            Vector128<float> tLeft_0 = vf1, tRight_0 = Vector128.Shuffle(vf1, Vector128.Create(2)); Vector128<uint> tUint2_0 = (tLeft_0 - tRight_0).AsUInt32(); Vector128<uint> tInfMask_0 = tUint2_0 & Vector128.Create(0x7F800000u); Vector128<float> tRes_0;
            // The field argument given to the slow path lines up with the lane that the blend
            // keeps: 8u goes with blend lane 0, 4u with lane 1, 2u with lane 2 and 12u with lanes
            // 0 and 1, as the pairs throughout this method show.
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_0, Vector128.Create(0x7F800000u))) != 0) { tRes_0 = Ps2Float.VecSub(tLeft_0, tRight_0, 8u); }
            else { tRes_0 = Vector128.AndNot(tUint2_0, Vector128.Equals(tInfMask_0, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            // Only lane 0 of the result is merged into vf6; lanes 1–3 keep their earlier values.
            // In Sse41.Blend, immediate bit i takes lane i from the second operand. The fallback
            // mask puts −1 in the same lanes, so both branches give the same vector.
            vf6 = Sse41.IsSupported ? Sse41.Blend(vf6, tRes_0, (byte)1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), tRes_0, vf6);
        }
        // vi3 is the loop counter, read from quadword vi1 with field argument 8u. It is
        // decremented once per pass, and the loop repeats while its signed value stays above zero.
        // A start value n ≥ 1 therefore runs n passes, and 0 or a negative value still runs one
        // pass.
        vi3 = vu.LoadInt16((vi1 & 0x3FF), 8u);
        {
            // Lane 1 of vf6 becomes vf1.y − vf1.w. vf6.xy now holds the two differences that the
            // accumulator chain below scales and combines.
            Vector128<float> tLeft_1 = vf1, tRight_1 = Vector128.Shuffle(vf1, Vector128.Create(3)); Vector128<uint> tUint2_1 = (tLeft_1 - tRight_1).AsUInt32(); Vector128<uint> tInfMask_1 = tUint2_1 & Vector128.Create(0x7F800000u); Vector128<float> tRes_1;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_1, Vector128.Create(0x7F800000u))) != 0) { tRes_1 = Ps2Float.VecSub(tLeft_1, tRight_1, 4u); }
            else { tRes_1 = Vector128.AndNot(tUint2_1, Vector128.Equals(tInfMask_1, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            vf6 = Sse41.IsSupported ? Sse41.Blend(vf6, tRes_1, (byte)2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), tRes_1, vf6);
        }
        // The (short) cast does the addition in signed arithmetic. Masking with 0x3FF gives the
        // same index as the unsigned form: vi1 = 0xFFFF becomes −1, plus 1 is 0, so the index is
        // 0. vf27 is later stored unchanged into four slots of every output group.
        vf27 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (((short)vi1 + 1) & 0x3FF) << 4));
        {
            // The next six blocks build three two-lane pairs from vf1, each added to vf0.xy:
            // vf4.xy from (vf1.z, vf1.w), vf2.xy from (vf1.x, vf1.w) and vf3.xy from (vf1.z,
            // vf1.y). vf1's own x and y serve as the fourth pair. Lane 0 here is vf0.x + vf1.z.
            Vector128<float> tLeft_2 = vf0, tRight_2 = Vector128.Shuffle(vf1, Vector128.Create(2)); Vector128<uint> tUint2_2 = (tLeft_2 + tRight_2).AsUInt32(); Vector128<uint> tInfMask_2 = tUint2_2 & Vector128.Create(0x7F800000u); Vector128<float> tRes_2;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_2, Vector128.Create(0x7F800000u))) != 0) { tRes_2 = Ps2Float.VecAdd(tLeft_2, tRight_2, 8u); }
            else { tRes_2 = Vector128.AndNot(tUint2_2, Vector128.Equals(tInfMask_2, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            // The add result goes into lane 0 only, so vf4's other lanes are untouched until the
            // multiply-add below replaces the whole register.
            vf4 = Sse41.IsSupported ? Sse41.Blend(vf4, tRes_2, (byte)1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), tRes_2, vf4);
        }
        // vf29 lanes 0 and 1 take the quadword at byte 592 (quadword 37), and lanes 2 and 3 keep
        // their incoming value. Inside the loop, vf29.xy is added to every scaled pair.
        vf29 = Sse41.IsSupported ? Sse41.Blend((vf29), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, 592)), (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, 592)), (vf29));
        {
            // Lane 1 of vf4 is vf0.y + vf1.w. Because this is an add and not a plain copy, it
            // passes through the same overflow check and zero-exponent flush as any other add.
            Vector128<float> tLeft_3 = vf0, tRight_3 = Vector128.Shuffle(vf1, Vector128.Create(3)); Vector128<uint> tUint2_3 = (tLeft_3 + tRight_3).AsUInt32(); Vector128<uint> tInfMask_3 = tUint2_3 & Vector128.Create(0x7F800000u); Vector128<float> tRes_3;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_3, Vector128.Create(0x7F800000u))) != 0) { tRes_3 = Ps2Float.VecAdd(tLeft_3, tRight_3, 4u); }
            else { tRes_3 = Vector128.AndNot(tUint2_3, Vector128.Equals(tInfMask_3, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            vf4 = Sse41.IsSupported ? Sse41.Blend(vf4, tRes_3, (byte)2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), tRes_3, vf4);
        }
        // vf28.x comes from quadword 34 (byte 544), and vf28.y comes from quadword 35 (byte 560) a
        // few blocks later. In the loop each transformed pair is multiplied by vf28 before vf29 is
        // added.
        vf28 = Sse41.IsSupported ? Sse41.Blend((vf28), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, 544)), (byte)1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, 544)), (vf28));
        {
            // vf2.x = vf0.x + vf1.x, and the next block sets vf2.y = vf0.y + vf1.w.
            Vector128<float> tLeft_4 = vf0, tRight_4 = Vector128.Shuffle(vf1, Vector128.Create(0)); Vector128<uint> tUint2_4 = (tLeft_4 + tRight_4).AsUInt32(); Vector128<uint> tInfMask_4 = tUint2_4 & Vector128.Create(0x7F800000u); Vector128<float> tRes_4;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_4, Vector128.Create(0x7F800000u))) != 0) { tRes_4 = Ps2Float.VecAdd(tLeft_4, tRight_4, 8u); }
            else { tRes_4 = Vector128.AndNot(tUint2_4, Vector128.Equals(tInfMask_4, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            vf2 = Sse41.IsSupported ? Sse41.Blend(vf2, tRes_4, (byte)1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), tRes_4, vf2);
        }
        // vi13 is built in two steps: vi3 + vi3 here and a second doubling later, giving 4 × vi3
        // with 16-bit wraparound. It is ORed into the header word stored at vi5 + 2. Example: vi3
        // = 3 gives 6, then 12.
        vi13 = (ushort)(vi3 + vi3);
        {
            Vector128<float> tLeft_5 = vf0, tRight_5 = Vector128.Shuffle(vf1, Vector128.Create(3)); Vector128<uint> tUint2_5 = (tLeft_5 + tRight_5).AsUInt32(); Vector128<uint> tInfMask_5 = tUint2_5 & Vector128.Create(0x7F800000u); Vector128<float> tRes_5;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_5, Vector128.Create(0x7F800000u))) != 0) { tRes_5 = Ps2Float.VecAdd(tLeft_5, tRight_5, 4u); }
            else { tRes_5 = Vector128.AndNot(tUint2_5, Vector128.Equals(tInfMask_5, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            vf2 = Sse41.IsSupported ? Sse41.Blend(vf2, tRes_5, (byte)2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), tRes_5, vf2);
        }
        // vf13 is rotated twice, moving each lane down one place each time, which leaves (vf5.z,
        // vf5.w, vf5.x, vf5.y). Its z and w are replaced with vf0.w and vf0.x inside the loop
        // before it is stored.
        vf13 = Vector128.Shuffle(vf5, Vector128.Create(1, 2, 3, 0));
        {
            // vf3.x = vf0.x + vf1.z, and the next block but one sets vf3.y = vf0.y + vf1.y.
            Vector128<float> tLeft_6 = vf0, tRight_6 = Vector128.Shuffle(vf1, Vector128.Create(2)); Vector128<uint> tUint2_6 = (tLeft_6 + tRight_6).AsUInt32(); Vector128<uint> tInfMask_6 = tUint2_6 & Vector128.Create(0x7F800000u); Vector128<float> tRes_6;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_6, Vector128.Create(0x7F800000u))) != 0) { tRes_6 = Ps2Float.VecAdd(tLeft_6, tRight_6, 8u); }
            else { tRes_6 = Vector128.AndNot(tUint2_6, Vector128.Equals(tInfMask_6, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            vf3 = Sse41.IsSupported ? Sse41.Blend(vf3, tRes_6, (byte)1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), tRes_6, vf3);
        }
        vf28 = Sse41.IsSupported ? Sse41.Blend((vf28), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, 560)), (byte)2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, 560)), (vf28));
        {
            Vector128<float> tLeft_7 = vf0, tRight_7 = Vector128.Shuffle(vf1, Vector128.Create(1)); Vector128<uint> tUint2_7 = (tLeft_7 + tRight_7).AsUInt32(); Vector128<uint> tInfMask_7 = tUint2_7 & Vector128.Create(0x7F800000u); Vector128<float> tRes_7;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_7, Vector128.Create(0x7F800000u))) != 0) { tRes_7 = Ps2Float.VecAdd(tLeft_7, tRight_7, 4u); }
            else { tRes_7 = Vector128.AndNot(tUint2_7, Vector128.Equals(tInfMask_7, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            vf3 = Sse41.IsSupported ? Sse41.Blend(vf3, tRes_7, (byte)2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), tRes_7, vf3);
        }
        vu.I = BitConverter.UInt32BitsToSingle(0x3F000000u);
        {
            // ACC = vf6 × 0.5 in all four lanes. There is no blend here, so the whole accumulator
            // is replaced.
            Vector128<float> tLeft_8 = vf6, tRight_8 = Vector128.Create(vu.I); Vector128<uint> tUint2_8 = (tLeft_8 * tRight_8).AsUInt32(); Vector128<uint> tInfMask_8 = tUint2_8 & Vector128.Create(0x7F800000u);
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_8, Vector128.Create(0x7F800000u))) != 0) { acc = Ps2Float.VecMul(tLeft_8, tRight_8); }
            else { acc = Vector128.AndNot(tUint2_8, Vector128.Equals(tInfMask_8, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
        }
        // 0xBF800000 is −1.0, so the next multiply-add subtracts vf1 from the accumulator.
        vu.I = BitConverter.UInt32BitsToSingle(0xBF800000u);
        {
            // Multiply-add blocks check two exponents, the product's (tInfMask1) and the sum's. If
            // either is all ones in any lane, Ps2Float.VecMadd redoes acc + left × right.
            // Otherwise the product is flushed first and then the sum, so a product with a zero
            // exponent adds nothing but its sign. Here acc becomes 0.5·vf6 − vf1.
            Vector128<float> tLeft_9 = vf1, tRight_9 = Vector128.Create(vu.I); Vector128<uint> tUint1_9 = (tLeft_9 * tRight_9).AsUInt32(); Vector128<uint> tInfMask1_9 = tUint1_9 & Vector128.Create(0x7F800000u); Vector128<float> tProd_9 = Vector128.AndNot(tUint1_9, Vector128.Equals(tInfMask1_9, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
            Vector128<uint> tUint2_9 = (acc + tProd_9).AsUInt32(); Vector128<uint> tInfMask_9 = tUint2_9 & Vector128.Create(0x7F800000u);
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_9, Vector128.Create(0x7F800000u)) | Vector128.Equals(tInfMask1_9, Vector128.Create(0x7F800000u))) != 0) { acc = Ps2Float.VecMadd(acc, tLeft_9, tRight_9); }
            else { acc = Vector128.AndNot(tUint2_9, Vector128.Equals(tInfMask_9, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
        }
        // This second doubling turns 2·vi3 into 4·vi3. Example: vi3 = 0x4000 would wrap to 0,
        // since the value stays 16-bit.
        vi13 += vi13;
        {
            // The four multiply-adds that follow all read the same accumulator and each writes a
            // VF register, so acc is 0.5·vf6 − vf1 for every one of them. This first one gives vf6
            // = acc + vf0 × vf0.w.
            Vector128<float> tLeft_10 = vf0, tRight_10 = Vector128.Shuffle(vf0, Vector128.Create(3)); Vector128<uint> tUint1_10 = (tLeft_10 * tRight_10).AsUInt32(); Vector128<uint> tInfMask1_10 = tUint1_10 & Vector128.Create(0x7F800000u); Vector128<float> tProd_10 = Vector128.AndNot(tUint1_10, Vector128.Equals(tInfMask1_10, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
            Vector128<uint> tUint2_10 = (acc + tProd_10).AsUInt32(); Vector128<uint> tInfMask_10 = tUint2_10 & Vector128.Create(0x7F800000u);
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_10, Vector128.Create(0x7F800000u)) | Vector128.Equals(tInfMask1_10, Vector128.Create(0x7F800000u))) != 0) { vf6 = Ps2Float.VecMadd(acc, tLeft_10, tRight_10); }
            else { vf6 = Vector128.AndNot(tUint2_10, Vector128.Equals(tInfMask_10, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
        }
        // Second rotation of vf13; both rotations are needed to reach the (z, w, x, y) order from
        // vf5.
        vf13 = Vector128.Shuffle(vf13, Vector128.Create(1, 2, 3, 0));
        {
            // vf4 = acc + vf4 × vf0.w, replacing all four lanes of vf4, including the x and y just
            // built.
            Vector128<float> tLeft_11 = vf4, tRight_11 = Vector128.Shuffle(vf0, Vector128.Create(3)); Vector128<uint> tUint1_11 = (tLeft_11 * tRight_11).AsUInt32(); Vector128<uint> tInfMask1_11 = tUint1_11 & Vector128.Create(0x7F800000u); Vector128<float> tProd_11 = Vector128.AndNot(tUint1_11, Vector128.Equals(tInfMask1_11, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
            Vector128<uint> tUint2_11 = (acc + tProd_11).AsUInt32(); Vector128<uint> tInfMask_11 = tUint2_11 & Vector128.Create(0x7F800000u);
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_11, Vector128.Create(0x7F800000u)) | Vector128.Equals(tInfMask1_11, Vector128.Create(0x7F800000u))) != 0) { vf4 = Ps2Float.VecMadd(acc, tLeft_11, tRight_11); }
            else { vf4 = Vector128.AndNot(tUint2_11, Vector128.Equals(tInfMask_11, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
        }
        vi12 = 4;
        {
            // vf3 = acc + vf3 × vf0.w, with the same accumulator as the previous block.
            Vector128<float> tLeft_12 = vf3, tRight_12 = Vector128.Shuffle(vf0, Vector128.Create(3)); Vector128<uint> tUint1_12 = (tLeft_12 * tRight_12).AsUInt32(); Vector128<uint> tInfMask1_12 = tUint1_12 & Vector128.Create(0x7F800000u); Vector128<float> tProd_12 = Vector128.AndNot(tUint1_12, Vector128.Equals(tInfMask1_12, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
            Vector128<uint> tUint2_12 = (acc + tProd_12).AsUInt32(); Vector128<uint> tInfMask_12 = tUint2_12 & Vector128.Create(0x7F800000u);
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_12, Vector128.Create(0x7F800000u)) | Vector128.Equals(tInfMask1_12, Vector128.Create(0x7F800000u))) != 0) { vf3 = Ps2Float.VecMadd(acc, tLeft_12, tRight_12); }
            else { vf3 = Vector128.AndNot(tUint2_12, Vector128.Equals(tInfMask_12, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
        }
        // vi5 is the header address, read from quadword 72 with field argument 1u. The header
        // occupies vi5, vi5 + 1 and vi5 + 2, output groups start at vi5 + 3, and vi5 is what the
        // XGKICK step receives.
        vi5 = vu.LoadInt16(72, 1u);
        {
            // vf2 = acc + vf2 × vf0.w; this is the last use of the 0.5·vf6 − vf1 accumulator.
            Vector128<float> tLeft_13 = vf2, tRight_13 = Vector128.Shuffle(vf0, Vector128.Create(3)); Vector128<uint> tUint1_13 = (tLeft_13 * tRight_13).AsUInt32(); Vector128<uint> tInfMask1_13 = tUint1_13 & Vector128.Create(0x7F800000u); Vector128<float> tProd_13 = Vector128.AndNot(tUint1_13, Vector128.Equals(tInfMask1_13, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
            Vector128<uint> tUint2_13 = (acc + tProd_13).AsUInt32(); Vector128<uint> tInfMask_13 = tUint2_13 & Vector128.Create(0x7F800000u);
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_13, Vector128.Create(0x7F800000u)) | Vector128.Equals(tInfMask1_13, Vector128.Create(0x7F800000u))) != 0) { vf2 = Ps2Float.VecMadd(acc, tLeft_13, tRight_13); }
            else { vf2 = Vector128.AndNot(tUint2_13, Vector128.Equals(tInfMask_13, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
        }
        // vf30 first holds quadword 1 (byte 16), which is written whole to quadword vi5. Later it
        // is reloaded from quadword 0 to fill vi5 + 2.
        vf30 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, 16));
        {
            // vu.I is still −1.0, so ACC = −vf6, using the vf6 just computed. The next
            // multiply-add then gives vf1 = −vf6 + vf1 × vf0.w.
            Vector128<float> tLeft_14 = vf6, tRight_14 = Vector128.Create(vu.I); Vector128<uint> tUint2_14 = (tLeft_14 * tRight_14).AsUInt32(); Vector128<uint> tInfMask_14 = tUint2_14 & Vector128.Create(0x7F800000u);
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_14, Vector128.Create(0x7F800000u))) != 0) { acc = Ps2Float.VecMul(tLeft_14, tRight_14); }
            else { acc = Vector128.AndNot(tUint2_14, Vector128.Equals(tInfMask_14, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
        }
        t1 = vi4;
        // vf25 and vf26 are the group's third and fourth quadwords. Their z lanes are first offset
        // by vf6.x and vf6.y. In the loop each pair's x multiplies vf25 and its y multiplies vf26.
        vf25 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (t1 & 0x3FF) << 4));
        vi4 = (ushort)(((t1 + 1) & 0x3FF));
        {
            // vf1 is rebuilt in all four lanes from the −vf6 accumulator, making it the fourth
            // pair for the first pass.
            Vector128<float> tLeft_15 = vf1, tRight_15 = Vector128.Shuffle(vf0, Vector128.Create(3)); Vector128<uint> tUint1_15 = (tLeft_15 * tRight_15).AsUInt32(); Vector128<uint> tInfMask1_15 = tUint1_15 & Vector128.Create(0x7F800000u); Vector128<float> tProd_15 = Vector128.AndNot(tUint1_15, Vector128.Equals(tInfMask1_15, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
            Vector128<uint> tUint2_15 = (acc + tProd_15).AsUInt32(); Vector128<uint> tInfMask_15 = tUint2_15 & Vector128.Create(0x7F800000u);
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_15, Vector128.Create(0x7F800000u)) | Vector128.Equals(tInfMask1_15, Vector128.Create(0x7F800000u))) != 0) { vf1 = Ps2Float.VecMadd(acc, tLeft_15, tRight_15); }
            else { vf1 = Vector128.AndNot(tUint2_15, Vector128.Equals(tInfMask_15, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
        }
        t1 = vi4;
        // Same post-increment read as before; vi4 now points one past the group's fourth quadword.
        vf26 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (t1 & 0x3FF) << 4));
        vi4 = (ushort)(((t1 + 1) & 0x3FF));
        {
            // vf11.x = vf0.x + vf5.x, and the blocks further down set vf11.y from vf5.w. vf11's z
            // and w are set inside the loop.
            Vector128<float> tLeft_16 = vf0, tRight_16 = Vector128.Shuffle(vf5, Vector128.Create(0)); Vector128<uint> tUint2_16 = (tLeft_16 + tRight_16).AsUInt32(); Vector128<uint> tInfMask_16 = tUint2_16 & Vector128.Create(0x7F800000u); Vector128<float> tRes_16;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_16, Vector128.Create(0x7F800000u))) != 0) { tRes_16 = Ps2Float.VecAdd(tLeft_16, tRight_16, 8u); }
            else { tRes_16 = Vector128.AndNot(tUint2_16, Vector128.Equals(tInfMask_16, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            vf11 = Sse41.IsSupported ? Sse41.Blend(vf11, tRes_16, (byte)1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), tRes_16, vf11);
        }
        {
            // Blend immediate 14 covers lanes 1–3, so this writes vf0.y, vf0.z and vf0.w into
            // quadword vi5 + 1 in place and leaves lane 0 alone. StoreInt16 writes into the same
            // quadword afterwards with field argument 8u.
            ref Vector128<float> tMem_0 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (((short)vi5 + 1) & 0x3FF) << 4));
            tMem_0 = Sse41.IsSupported ? Sse41.Blend(tMem_0, vf0, (byte)14) : Vector128.ConditionalSelect(Vector128.Create(0, -1, -1, -1).AsSingle(), vf0, tMem_0);
        }
        {
            // vf11.y = vf0.y + vf5.w, completing the (x, w) pair from vf5.
            Vector128<float> tLeft_17 = vf0, tRight_17 = Vector128.Shuffle(vf5, Vector128.Create(3)); Vector128<uint> tUint2_17 = (tLeft_17 + tRight_17).AsUInt32(); Vector128<uint> tInfMask_17 = tUint2_17 & Vector128.Create(0x7F800000u); Vector128<float> tRes_17;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_17, Vector128.Create(0x7F800000u))) != 0) { tRes_17 = Ps2Float.VecAdd(tLeft_17, tRight_17, 4u); }
            else { tRes_17 = Vector128.AndNot(tUint2_17, Vector128.Equals(tInfMask_17, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            vf11 = Sse41.IsSupported ? Sse41.Blend(vf11, tRes_17, (byte)2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), tRes_17, vf11);
        }
        // Quadword vi5 receives the whole quadword that was read from byte offset 16.
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (vi5 & 0x3FF) << 4)) = (vf30);
        {
            // vf25.z += vf6.x, using field argument 2u and blend lane 2. vf24.x is later copied
            // from this updated vf25.z, so this step has to come first.
            Vector128<float> tLeft_18 = vf25, tRight_18 = Vector128.Shuffle(vf6, Vector128.Create(0)); Vector128<uint> tUint2_18 = (tLeft_18 + tRight_18).AsUInt32(); Vector128<uint> tInfMask_18 = tUint2_18 & Vector128.Create(0x7F800000u); Vector128<float> tRes_18;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_18, Vector128.Create(0x7F800000u))) != 0) { tRes_18 = Ps2Float.VecAdd(tLeft_18, tRight_18, 2u); }
            else { tRes_18 = Vector128.AndNot(tUint2_18, Vector128.Equals(tInfMask_18, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            vf25 = Sse41.IsSupported ? Sse41.Blend(vf25, tRes_18, (byte)4) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, 0).AsSingle(), tRes_18, vf25);
        }
        // vi11 = LoadInt16(57, 4u). After it is ORed with vi12 it becomes the word stored at vi5 +
        // 1.
        vi11 = vu.LoadInt16(57, 4u);
        {
            // vf26.z += vf6.y; vf24.y is later taken from this updated lane.
            Vector128<float> tLeft_19 = vf26, tRight_19 = Vector128.Shuffle(vf6, Vector128.Create(1)); Vector128<uint> tUint2_19 = (tLeft_19 + tRight_19).AsUInt32(); Vector128<uint> tInfMask_19 = tUint2_19 & Vector128.Create(0x7F800000u); Vector128<float> tRes_19;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_19, Vector128.Create(0x7F800000u))) != 0) { tRes_19 = Ps2Float.VecAdd(tLeft_19, tRight_19, 2u); }
            else { tRes_19 = Vector128.AndNot(tUint2_19, Vector128.Equals(tInfMask_19, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            vf26 = Sse41.IsSupported ? Sse41.Blend(vf26, tRes_19, (byte)4) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, 0).AsSingle(), tRes_19, vf26);
        }
        // Reloading vf30 from quadword 0 has to come after the store to vi5 above, which used the
        // earlier quadword-1 value.
        vf30 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, 0));
        {
            // vf12.x = vf0.x + vf5.z, and vf12.y = vf0.y + vf5.y two blocks down; together they
            // form the (z, y) pair.
            Vector128<float> tLeft_20 = vf0, tRight_20 = Vector128.Shuffle(vf5, Vector128.Create(2)); Vector128<uint> tUint2_20 = (tLeft_20 + tRight_20).AsUInt32(); Vector128<uint> tInfMask_20 = tUint2_20 & Vector128.Create(0x7F800000u); Vector128<float> tRes_20;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_20, Vector128.Create(0x7F800000u))) != 0) { tRes_20 = Ps2Float.VecAdd(tLeft_20, tRight_20, 8u); }
            else { tRes_20 = Vector128.AndNot(tUint2_20, Vector128.Equals(tInfMask_20, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            vf12 = Sse41.IsSupported ? Sse41.Blend(vf12, tRes_20, (byte)1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), tRes_20, vf12);
        }
        // vi10 = LoadInt16(0, 8u). It is later ORed with 4·vi3 and stored at vi5 + 2.
        vi10 = vu.LoadInt16(0, 8u);
        {
            Vector128<float> tLeft_21 = vf0, tRight_21 = Vector128.Shuffle(vf5, Vector128.Create(1)); Vector128<uint> tUint2_21 = (tLeft_21 + tRight_21).AsUInt32(); Vector128<uint> tInfMask_21 = tUint2_21 & Vector128.Create(0x7F800000u); Vector128<float> tRes_21;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_21, Vector128.Create(0x7F800000u))) != 0) { tRes_21 = Ps2Float.VecAdd(tLeft_21, tRight_21, 4u); }
            else { tRes_21 = Vector128.AndNot(tUint2_21, Vector128.Equals(tInfMask_21, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            vf12 = Sse41.IsSupported ? Sse41.Blend(vf12, tRes_21, (byte)2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), tRes_21, vf12);
        }
        // vi2 is the output cursor. The first group goes to vi5 + 3, and each pass writes slots
        // vi2 to vi2 + 11 and then adds 12. Example: vi5 = 100 puts the first pass at 103–114 and
        // the second at 115–126.
        vi2 = (ushort)(vi5 + 3);
        {
            // vf24.x = vf0.x + vf25.z and, in the next block, vf24.y = vf0.y + vf26.z. Scaled by
            // vf0.w, these are the third term of each transform in the loop.
            Vector128<float> tLeft_22 = vf0, tRight_22 = Vector128.Shuffle(vf25, Vector128.Create(2)); Vector128<uint> tUint2_22 = (tLeft_22 + tRight_22).AsUInt32(); Vector128<uint> tInfMask_22 = tUint2_22 & Vector128.Create(0x7F800000u); Vector128<float> tRes_22;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_22, Vector128.Create(0x7F800000u))) != 0) { tRes_22 = Ps2Float.VecAdd(tLeft_22, tRight_22, 8u); }
            else { tRes_22 = Vector128.AndNot(tUint2_22, Vector128.Equals(tInfMask_22, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            vf24 = Sse41.IsSupported ? Sse41.Blend(vf24, tRes_22, (byte)1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), tRes_22, vf24);
        }
        // Example: vi11 loaded as 0x8000 becomes 0x8004 after ORing in vi12 = 4.
        vi11 |= vi12;
        {
            Vector128<float> tLeft_23 = vf0, tRight_23 = Vector128.Shuffle(vf26, Vector128.Create(2)); Vector128<uint> tUint2_23 = (tLeft_23 + tRight_23).AsUInt32(); Vector128<uint> tInfMask_23 = tUint2_23 & Vector128.Create(0x7F800000u); Vector128<float> tRes_23;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_23, Vector128.Create(0x7F800000u))) != 0) { tRes_23 = Ps2Float.VecAdd(tLeft_23, tRight_23, 4u); }
            else { tRes_23 = Vector128.AndNot(tUint2_23, Vector128.Equals(tInfMask_23, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            vf24 = Sse41.IsSupported ? Sse41.Blend(vf24, tRes_23, (byte)2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), tRes_23, vf24);
        }
        // StoreInt16 writes vi11 into quadword vi5 + 1 with field argument 8u, after the earlier
        // in-place blend has already filled lanes 1–3.
        vu.StoreInt16(((short)vi5 + 1) & 0x3FF, vi11, 8u);
        {
            // This is the same in-place blend as for vi5 + 1: lanes 1–3 of quadword vi5 + 2 take
            // quadword 0's y, z and w, and the StoreInt16 that follows writes vi10 | 4·vi3 into
            // it.
            ref Vector128<float> tMem_1 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (((short)vi5 + 2) & 0x3FF) << 4));
            tMem_1 = Sse41.IsSupported ? Sse41.Blend(tMem_1, vf30, (byte)14) : Vector128.ConditionalSelect(Vector128.Create(0, -1, -1, -1).AsSingle(), vf30, tMem_1);
        }
        // Example: vi10 = 0x8000 and vi3 = 3 give 0x8000 | 12 = 0x800C.
        vi10 |= vi13;
        vu.StoreInt16(((short)vi5 + 2) & 0x3FF, vi10, 8u);
        // vf17 and vf18 take vf23.z and vf23.w in lanes 2–3 only for the first pass. At the end of
        // each pass they are refilled from vf22, whose z and w are vf23.z and vf23.y, so later
        // passes store a different pair.
        vf17 = (Sse41.IsSupported ? Sse41.Blend((vf17), vf23, (byte)12) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, -1).AsSingle(), vf23, (vf17)));
        vf18 = (Sse41.IsSupported ? Sse41.Blend((vf18), vf23, (byte)12) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, -1).AsSingle(), vf23, (vf18)));
        // These 35 instructions are counted before the loop; the budget is not checked until the
        // first back-edge.
        c += 35;
        // Each pass transforms the pairs vf4, vf3, vf2 and vf1 by vf25, vf26 and vf24 into vf7 to
        // vf10, scales them by vf28 and adds vf29, clamps, converts, and stores twelve quadwords
        // at vi2. Along the way it reads the next group through vi4 and rebuilds vf6, the pairs
        // and vf24 for the following pass. It leaves by break when the count is done, or by return
        // when the budget is reached.
        while (true)
        {
            {
                // First transform: acc = vf25 × vf4.x, then acc += vf26 × vf4.y, then vf7 = acc +
                // vf24 × vf0.w. vf3, vf2 and vf1 go through the same three steps to give vf8, vf9
                // and vf10.
                Vector128<float> tLeft_24 = vf25, tRight_24 = Vector128.Shuffle(vf4, Vector128.Create(0)); Vector128<uint> tUint2_24 = (tLeft_24 * tRight_24).AsUInt32(); Vector128<uint> tInfMask_24 = tUint2_24 & Vector128.Create(0x7F800000u);
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_24, Vector128.Create(0x7F800000u))) != 0) { acc = Ps2Float.VecMul(tLeft_24, tRight_24); }
                else { acc = Vector128.AndNot(tUint2_24, Vector128.Equals(tInfMask_24, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            }
            // Lanes 2–3 of the rotated vf0 are vf0.w and vf0.x, so vf5, vf11, vf12 and vf13 all
            // end with (vf0.w, vf0.x) before they are stored.
            vf5 = (Sse41.IsSupported ? Sse41.Blend((vf5), Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), (byte)12) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, -1).AsSingle(), Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), (vf5)));
            {
                Vector128<float> tLeft_25 = vf26, tRight_25 = Vector128.Shuffle(vf4, Vector128.Create(1)); Vector128<uint> tUint1_25 = (tLeft_25 * tRight_25).AsUInt32(); Vector128<uint> tInfMask1_25 = tUint1_25 & Vector128.Create(0x7F800000u); Vector128<float> tProd_25 = Vector128.AndNot(tUint1_25, Vector128.Equals(tInfMask1_25, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
                Vector128<uint> tUint2_25 = (acc + tProd_25).AsUInt32(); Vector128<uint> tInfMask_25 = tUint2_25 & Vector128.Create(0x7F800000u);
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_25, Vector128.Create(0x7F800000u)) | Vector128.Equals(tInfMask1_25, Vector128.Create(0x7F800000u))) != 0) { acc = Ps2Float.VecMadd(acc, tLeft_25, tRight_25); }
                else { acc = Vector128.AndNot(tUint2_25, Vector128.Equals(tInfMask_25, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            }
            vf11 = (Sse41.IsSupported ? Sse41.Blend((vf11), Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), (byte)12) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, -1).AsSingle(), Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), (vf11)));
            {
                // vf7 takes all four lanes of acc + vf24 × vf0.w; only its x and y are used by the
                // scale step.
                Vector128<float> tLeft_26 = vf24, tRight_26 = Vector128.Shuffle(vf0, Vector128.Create(3)); Vector128<uint> tUint1_26 = (tLeft_26 * tRight_26).AsUInt32(); Vector128<uint> tInfMask1_26 = tUint1_26 & Vector128.Create(0x7F800000u); Vector128<float> tProd_26 = Vector128.AndNot(tUint1_26, Vector128.Equals(tInfMask1_26, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
                Vector128<uint> tUint2_26 = (acc + tProd_26).AsUInt32(); Vector128<uint> tInfMask_26 = tUint2_26 & Vector128.Create(0x7F800000u);
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_26, Vector128.Create(0x7F800000u)) | Vector128.Equals(tInfMask1_26, Vector128.Create(0x7F800000u))) != 0) { vf7 = Ps2Float.VecMadd(acc, tLeft_26, tRight_26); }
                else { vf7 = Vector128.AndNot(tUint2_26, Vector128.Equals(tInfMask_26, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            }
            // vf22 is vf23 rotated twice, (vf23.z, vf23.w, vf23.x, vf23.y). Its lane 2 is later
            // replaced by vf23.z, giving (z, w, z, y), and only its z and w reach vf17 and vf18.
            vf22 = Vector128.Shuffle(vf23, Vector128.Create(1, 2, 3, 0));
            {
                // Second transform, for vf3: acc restarts from vf25 × vf3.x, so nothing carries
                // over from the vf4 chain.
                Vector128<float> tLeft_27 = vf25, tRight_27 = Vector128.Shuffle(vf3, Vector128.Create(0)); Vector128<uint> tUint2_27 = (tLeft_27 * tRight_27).AsUInt32(); Vector128<uint> tInfMask_27 = tUint2_27 & Vector128.Create(0x7F800000u);
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_27, Vector128.Create(0x7F800000u))) != 0) { acc = Ps2Float.VecMul(tLeft_27, tRight_27); }
                else { acc = Vector128.AndNot(tUint2_27, Vector128.Equals(tInfMask_27, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            }
            vf12 = (Sse41.IsSupported ? Sse41.Blend((vf12), Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), (byte)12) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, -1).AsSingle(), Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), (vf12)));
            {
                Vector128<float> tLeft_28 = vf26, tRight_28 = Vector128.Shuffle(vf3, Vector128.Create(1)); Vector128<uint> tUint1_28 = (tLeft_28 * tRight_28).AsUInt32(); Vector128<uint> tInfMask1_28 = tUint1_28 & Vector128.Create(0x7F800000u); Vector128<float> tProd_28 = Vector128.AndNot(tUint1_28, Vector128.Equals(tInfMask1_28, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
                Vector128<uint> tUint2_28 = (acc + tProd_28).AsUInt32(); Vector128<uint> tInfMask_28 = tUint2_28 & Vector128.Create(0x7F800000u);
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_28, Vector128.Create(0x7F800000u)) | Vector128.Equals(tInfMask1_28, Vector128.Create(0x7F800000u))) != 0) { acc = Ps2Float.VecMadd(acc, tLeft_28, tRight_28); }
                else { acc = Vector128.AndNot(tUint2_28, Vector128.Equals(tInfMask_28, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            }
            vf13 = (Sse41.IsSupported ? Sse41.Blend((vf13), Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), (byte)12) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, -1).AsSingle(), Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), (vf13)));
            {
                Vector128<float> tLeft_29 = vf24, tRight_29 = Vector128.Shuffle(vf0, Vector128.Create(3)); Vector128<uint> tUint1_29 = (tLeft_29 * tRight_29).AsUInt32(); Vector128<uint> tInfMask1_29 = tUint1_29 & Vector128.Create(0x7F800000u); Vector128<float> tProd_29 = Vector128.AndNot(tUint1_29, Vector128.Equals(tInfMask1_29, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
                Vector128<uint> tUint2_29 = (acc + tProd_29).AsUInt32(); Vector128<uint> tInfMask_29 = tUint2_29 & Vector128.Create(0x7F800000u);
                // vf8 = acc + vf24 × vf0.w finishes the vf3 chain.
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_29, Vector128.Create(0x7F800000u)) | Vector128.Equals(tInfMask1_29, Vector128.Create(0x7F800000u))) != 0) { vf8 = Ps2Float.VecMadd(acc, tLeft_29, tRight_29); }
                else { vf8 = Vector128.AndNot(tUint2_29, Vector128.Equals(tInfMask_29, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            }
            {
                // Third transform, for vf2: acc = vf25 × vf2.x, then vf26 × vf2.y is added, then
                // vf9 = acc + vf24 × vf0.w.
                Vector128<float> tLeft_30 = vf25, tRight_30 = Vector128.Shuffle(vf2, Vector128.Create(0)); Vector128<uint> tUint2_30 = (tLeft_30 * tRight_30).AsUInt32(); Vector128<uint> tInfMask_30 = tUint2_30 & Vector128.Create(0x7F800000u);
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_30, Vector128.Create(0x7F800000u))) != 0) { acc = Ps2Float.VecMul(tLeft_30, tRight_30); }
                else { acc = Vector128.AndNot(tUint2_30, Vector128.Equals(tInfMask_30, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            }
            // Slot 0 is vf5, stored after its z and w were replaced at the start of this pass. The
            // twelve slots form four triples at offsets 0–2, 3–5, 6–8 and 9–11: (vf5, vf27, vf18),
            // (vf11, vf27, vf17), (vf12, vf27, vf16) and (vf13, vf27, vf15).
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (vi2 & 0x3FF) << 4)) = (vf5);
            {
                Vector128<float> tLeft_31 = vf26, tRight_31 = Vector128.Shuffle(vf2, Vector128.Create(1)); Vector128<uint> tUint1_31 = (tLeft_31 * tRight_31).AsUInt32(); Vector128<uint> tInfMask1_31 = tUint1_31 & Vector128.Create(0x7F800000u); Vector128<float> tProd_31 = Vector128.AndNot(tUint1_31, Vector128.Equals(tInfMask1_31, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
                Vector128<uint> tUint2_31 = (acc + tProd_31).AsUInt32(); Vector128<uint> tInfMask_31 = tUint2_31 & Vector128.Create(0x7F800000u);
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_31, Vector128.Create(0x7F800000u)) | Vector128.Equals(tInfMask1_31, Vector128.Create(0x7F800000u))) != 0) { acc = Ps2Float.VecMadd(acc, tLeft_31, tRight_31); }
                else { acc = Vector128.AndNot(tUint2_31, Vector128.Equals(tInfMask_31, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            }
            // Slot 3 is vf11 = (vf5.x, vf5.w, vf0.w, vf0.x).
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (((short)vi2 + 3) & 0x3FF) << 4)) = vf11;
            {
                Vector128<float> tLeft_32 = vf24, tRight_32 = Vector128.Shuffle(vf0, Vector128.Create(3)); Vector128<uint> tUint1_32 = (tLeft_32 * tRight_32).AsUInt32(); Vector128<uint> tInfMask1_32 = tUint1_32 & Vector128.Create(0x7F800000u); Vector128<float> tProd_32 = Vector128.AndNot(tUint1_32, Vector128.Equals(tInfMask1_32, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
                Vector128<uint> tUint2_32 = (acc + tProd_32).AsUInt32(); Vector128<uint> tInfMask_32 = tUint2_32 & Vector128.Create(0x7F800000u);
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_32, Vector128.Create(0x7F800000u)) | Vector128.Equals(tInfMask1_32, Vector128.Create(0x7F800000u))) != 0) { vf9 = Ps2Float.VecMadd(acc, tLeft_32, tRight_32); }
                else { vf9 = Vector128.AndNot(tUint2_32, Vector128.Equals(tInfMask_32, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            }
            // Second rotation of vf22. The first rotation reads vf23 and this one reads vf22, so
            // both are needed to reach (z, w, x, y).
            vf22 = Vector128.Shuffle(vf22, Vector128.Create(1, 2, 3, 0));
            {
                // Fourth transform, for vf1, ending in vf10.
                Vector128<float> tLeft_33 = vf25, tRight_33 = Vector128.Shuffle(vf1, Vector128.Create(0)); Vector128<uint> tUint2_33 = (tLeft_33 * tRight_33).AsUInt32(); Vector128<uint> tInfMask_33 = tUint2_33 & Vector128.Create(0x7F800000u);
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_33, Vector128.Create(0x7F800000u))) != 0) { acc = Ps2Float.VecMul(tLeft_33, tRight_33); }
                else { acc = Vector128.AndNot(tUint2_33, Vector128.Equals(tInfMask_33, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            }
            // Slot 6 is vf12 = (vf5.z, vf5.y, vf0.w, vf0.x).
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (((short)vi2 + 6) & 0x3FF) << 4)) = vf12;
            {
                Vector128<float> tLeft_34 = vf26, tRight_34 = Vector128.Shuffle(vf1, Vector128.Create(1)); Vector128<uint> tUint1_34 = (tLeft_34 * tRight_34).AsUInt32(); Vector128<uint> tInfMask1_34 = tUint1_34 & Vector128.Create(0x7F800000u); Vector128<float> tProd_34 = Vector128.AndNot(tUint1_34, Vector128.Equals(tInfMask1_34, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
                Vector128<uint> tUint2_34 = (acc + tProd_34).AsUInt32(); Vector128<uint> tInfMask_34 = tUint2_34 & Vector128.Create(0x7F800000u);
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_34, Vector128.Create(0x7F800000u)) | Vector128.Equals(tInfMask1_34, Vector128.Create(0x7F800000u))) != 0) { acc = Ps2Float.VecMadd(acc, tLeft_34, tRight_34); }
                else { acc = Vector128.AndNot(tUint2_34, Vector128.Equals(tInfMask_34, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            }
            // Slot 9 is vf13 = (vf5.z, vf5.w, vf0.w, vf0.x).
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (((short)vi2 + 9) & 0x3FF) << 4)) = vf13;
            {
                Vector128<float> tLeft_35 = vf24, tRight_35 = Vector128.Shuffle(vf0, Vector128.Create(3)); Vector128<uint> tUint1_35 = (tLeft_35 * tRight_35).AsUInt32(); Vector128<uint> tInfMask1_35 = tUint1_35 & Vector128.Create(0x7F800000u); Vector128<float> tProd_35 = Vector128.AndNot(tUint1_35, Vector128.Equals(tInfMask1_35, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
                Vector128<uint> tUint2_35 = (acc + tProd_35).AsUInt32(); Vector128<uint> tInfMask_35 = tUint2_35 & Vector128.Create(0x7F800000u);
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_35, Vector128.Create(0x7F800000u)) | Vector128.Equals(tInfMask1_35, Vector128.Create(0x7F800000u))) != 0) { vf10 = Ps2Float.VecMadd(acc, tLeft_35, tRight_35); }
                else { vf10 = Vector128.AndNot(tUint2_35, Vector128.Equals(tInfMask_35, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            }
            {
                // vf4.xy = vf7.xy × vf28.xy. Only lanes 0–1 are merged, so vf4.z and vf4.w keep
                // the values the earlier multiply-add gave them.
                Vector128<float> tLeft_36 = vf7, tRight_36 = vf28; Vector128<uint> tUint2_36 = (tLeft_36 * tRight_36).AsUInt32(); Vector128<uint> tInfMask_36 = tUint2_36 & Vector128.Create(0x7F800000u); Vector128<float> tRes_36;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_36, Vector128.Create(0x7F800000u))) != 0) { tRes_36 = Ps2Float.VecMul(tLeft_36, tRight_36, 12u); }
                else { tRes_36 = Vector128.AndNot(tUint2_36, Vector128.Equals(tInfMask_36, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf4 = Sse41.IsSupported ? Sse41.Blend(vf4, tRes_36, (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), tRes_36, vf4);
            }
            // vf27 goes unchanged into slots 1, 4, 7 and 10 of every group; it is never modified
            // inside this method.
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (((short)vi2 + 1) & 0x3FF) << 4)) = vf27;
            {
                // vf3.xy = vf8.xy × vf28.xy, in the same way as for vf4.
                Vector128<float> tLeft_37 = vf8, tRight_37 = vf28; Vector128<uint> tUint2_37 = (tLeft_37 * tRight_37).AsUInt32(); Vector128<uint> tInfMask_37 = tUint2_37 & Vector128.Create(0x7F800000u); Vector128<float> tRes_37;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_37, Vector128.Create(0x7F800000u))) != 0) { tRes_37 = Ps2Float.VecMul(tLeft_37, tRight_37, 12u); }
                else { tRes_37 = Vector128.AndNot(tUint2_37, Vector128.Equals(tInfMask_37, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf3 = Sse41.IsSupported ? Sse41.Blend(vf3, tRes_37, (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), tRes_37, vf3);
            }
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (((short)vi2 + 4) & 0x3FF) << 4)) = vf27;
            {
                // vf2.xy = vf9.xy × vf28.xy.
                Vector128<float> tLeft_38 = vf9, tRight_38 = vf28; Vector128<uint> tUint2_38 = (tLeft_38 * tRight_38).AsUInt32(); Vector128<uint> tInfMask_38 = tUint2_38 & Vector128.Create(0x7F800000u); Vector128<float> tRes_38;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_38, Vector128.Create(0x7F800000u))) != 0) { tRes_38 = Ps2Float.VecMul(tLeft_38, tRight_38, 12u); }
                else { tRes_38 = Vector128.AndNot(tUint2_38, Vector128.Equals(tInfMask_38, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf2 = Sse41.IsSupported ? Sse41.Blend(vf2, tRes_38, (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), tRes_38, vf2);
            }
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (((short)vi2 + 7) & 0x3FF) << 4)) = vf27;
            {
                // vf1.xy = vf10.xy × vf28.xy.
                Vector128<float> tLeft_39 = vf10, tRight_39 = vf28; Vector128<uint> tUint2_39 = (tLeft_39 * tRight_39).AsUInt32(); Vector128<uint> tInfMask_39 = tUint2_39 & Vector128.Create(0x7F800000u); Vector128<float> tRes_39;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_39, Vector128.Create(0x7F800000u))) != 0) { tRes_39 = Ps2Float.VecMul(tLeft_39, tRight_39, 12u); }
                else { tRes_39 = Vector128.AndNot(tUint2_39, Vector128.Equals(tInfMask_39, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf1 = Sse41.IsSupported ? Sse41.Blend(vf1, tRes_39, (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), tRes_39, vf1);
            }
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (((short)vi2 + 10) & 0x3FF) << 4)) = vf27;
            {
                // Adds the vf29.xy offset after the vf28 scale; vf3, vf2 and vf1 follow with the
                // same step.
                Vector128<float> tLeft_40 = vf29, tRight_40 = vf4; Vector128<uint> tUint2_40 = (tLeft_40 + tRight_40).AsUInt32(); Vector128<uint> tInfMask_40 = tUint2_40 & Vector128.Create(0x7F800000u); Vector128<float> tRes_40;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_40, Vector128.Create(0x7F800000u))) != 0) { tRes_40 = Ps2Float.VecAdd(tLeft_40, tRight_40, 12u); }
                else { tRes_40 = Vector128.AndNot(tUint2_40, Vector128.Equals(tInfMask_40, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf4 = Sse41.IsSupported ? Sse41.Blend(vf4, tRes_40, (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), tRes_40, vf4);
            }
            // vf15 and vf16 take vf23.z and vf23.w on every pass, unlike vf17 and vf18, which take
            // them only before the first pass.
            vf15 = (Sse41.IsSupported ? Sse41.Blend((vf15), vf23, (byte)12) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, -1).AsSingle(), vf23, (vf15)));
            {
                Vector128<float> tLeft_41 = vf29, tRight_41 = vf3; Vector128<uint> tUint2_41 = (tLeft_41 + tRight_41).AsUInt32(); Vector128<uint> tInfMask_41 = tUint2_41 & Vector128.Create(0x7F800000u); Vector128<float> tRes_41;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_41, Vector128.Create(0x7F800000u))) != 0) { tRes_41 = Ps2Float.VecAdd(tLeft_41, tRight_41, 12u); }
                else { tRes_41 = Vector128.AndNot(tUint2_41, Vector128.Equals(tInfMask_41, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf3 = Sse41.IsSupported ? Sse41.Blend(vf3, tRes_41, (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), tRes_41, vf3);
            }
            vf16 = (Sse41.IsSupported ? Sse41.Blend((vf16), vf23, (byte)12) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, -1).AsSingle(), vf23, (vf16)));
            {
                Vector128<float> tLeft_42 = vf29, tRight_42 = vf2; Vector128<uint> tUint2_42 = (tLeft_42 + tRight_42).AsUInt32(); Vector128<uint> tInfMask_42 = tUint2_42 & Vector128.Create(0x7F800000u); Vector128<float> tRes_42;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_42, Vector128.Create(0x7F800000u))) != 0) { tRes_42 = Ps2Float.VecAdd(tLeft_42, tRight_42, 12u); }
                else { tRes_42 = Vector128.AndNot(tUint2_42, Vector128.Equals(tInfMask_42, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf2 = Sse41.IsSupported ? Sse41.Blend(vf2, tRes_42, (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), tRes_42, vf2);
            }
            // Blend immediate 4 selects lane 2 only, so vf22.z = vf23.z while the other lanes keep
            // the rotated values.
            vf22 = (Sse41.IsSupported ? Sse41.Blend((vf22), vf23, (byte)4) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, 0).AsSingle(), vf23, (vf22)));
            {
                Vector128<float> tLeft_43 = vf29, tRight_43 = vf1; Vector128<uint> tUint2_43 = (tLeft_43 + tRight_43).AsUInt32(); Vector128<uint> tInfMask_43 = tUint2_43 & Vector128.Create(0x7F800000u); Vector128<float> tRes_43;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_43, Vector128.Create(0x7F800000u))) != 0) { tRes_43 = Ps2Float.VecAdd(tLeft_43, tRight_43, 12u); }
                else { tRes_43 = Vector128.AndNot(tUint2_43, Vector128.Equals(tInfMask_43, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf1 = Sse41.IsSupported ? Sse41.Blend(vf1, tRes_43, (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), tRes_43, vf1);
            }
            {
                // Lower clamp against vf0, lanes 0–1 only. When vf0 is all zero bits, lanes that
                // are negative with a nonzero exponent are cleared to +0 and all others pass
                // unchanged. Example: −3.0 (0xC0400000) becomes 0, while 2.0 is kept.
                Vector128<float> tLeft_44 = vf4, tRight_44 = vf0; Vector128<float> tRes_44;
                if (Vector128.EqualsAll(tRight_44.AsUInt32(), Vector128<uint>.Zero)) { Vector128<int> tMask_44 = Vector128.LessThan(tLeft_44.AsInt32(), Vector128<int>.Zero) & Vector128.GreaterThanOrEqual(tLeft_44.AsInt32() & Vector128.Create(int.MaxValue), Vector128.Create(0x800000)); tRes_44 = Vector128.AndNot(tLeft_44.AsUInt32(), tMask_44.AsUInt32()).AsSingle(); }
                else if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(tRight_44.AsInt32(), Vector128.Create(0x800000))) == 15u) { tRes_44 = Vector128.ConditionalSelect(Vector128.LessThan(tLeft_44.AsInt32(), tRight_44.AsInt32()).AsSingle(), tRight_44, tLeft_44); }
                else { tRes_44 = Ps2Vu0.VecMax(tLeft_44, tRight_44); }
                vf4 = Sse41.IsSupported ? Sse41.Blend(vf4, tRes_44, (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), tRes_44, vf4);
            }
            {
                // When every lane of the bound is positive with a nonzero exponent, the max is
                // taken on the raw bits as signed integers. For positive floats integer order
                // matches float order, and any negative left value is a smaller integer, so the
                // bound wins. In any other case Ps2Vu0.VecMax computes the result.
                Vector128<float> tLeft_45 = vf3, tRight_45 = vf0; Vector128<float> tRes_45;
                if (Vector128.EqualsAll(tRight_45.AsUInt32(), Vector128<uint>.Zero)) { Vector128<int> tMask_45 = Vector128.LessThan(tLeft_45.AsInt32(), Vector128<int>.Zero) & Vector128.GreaterThanOrEqual(tLeft_45.AsInt32() & Vector128.Create(int.MaxValue), Vector128.Create(0x800000)); tRes_45 = Vector128.AndNot(tLeft_45.AsUInt32(), tMask_45.AsUInt32()).AsSingle(); }
                else if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(tRight_45.AsInt32(), Vector128.Create(0x800000))) == 15u) { tRes_45 = Vector128.ConditionalSelect(Vector128.LessThan(tLeft_45.AsInt32(), tRight_45.AsInt32()).AsSingle(), tRight_45, tLeft_45); }
                else { tRes_45 = Ps2Vu0.VecMax(tLeft_45, tRight_45); }
                vf3 = Sse41.IsSupported ? Sse41.Blend(vf3, tRes_45, (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), tRes_45, vf3);
            }
            {
                // Same lower clamp for vf2.xy.
                Vector128<float> tLeft_46 = vf2, tRight_46 = vf0; Vector128<float> tRes_46;
                if (Vector128.EqualsAll(tRight_46.AsUInt32(), Vector128<uint>.Zero)) { Vector128<int> tMask_46 = Vector128.LessThan(tLeft_46.AsInt32(), Vector128<int>.Zero) & Vector128.GreaterThanOrEqual(tLeft_46.AsInt32() & Vector128.Create(int.MaxValue), Vector128.Create(0x800000)); tRes_46 = Vector128.AndNot(tLeft_46.AsUInt32(), tMask_46.AsUInt32()).AsSingle(); }
                else if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(tRight_46.AsInt32(), Vector128.Create(0x800000))) == 15u) { tRes_46 = Vector128.ConditionalSelect(Vector128.LessThan(tLeft_46.AsInt32(), tRight_46.AsInt32()).AsSingle(), tRight_46, tLeft_46); }
                else { tRes_46 = Ps2Vu0.VecMax(tLeft_46, tRight_46); }
                vf2 = Sse41.IsSupported ? Sse41.Blend(vf2, tRes_46, (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), tRes_46, vf2);
            }
            {
                // Same lower clamp for vf1.xy.
                Vector128<float> tLeft_47 = vf1, tRight_47 = vf0; Vector128<float> tRes_47;
                if (Vector128.EqualsAll(tRight_47.AsUInt32(), Vector128<uint>.Zero)) { Vector128<int> tMask_47 = Vector128.LessThan(tLeft_47.AsInt32(), Vector128<int>.Zero) & Vector128.GreaterThanOrEqual(tLeft_47.AsInt32() & Vector128.Create(int.MaxValue), Vector128.Create(0x800000)); tRes_47 = Vector128.AndNot(tLeft_47.AsUInt32(), tMask_47.AsUInt32()).AsSingle(); }
                else if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(tRight_47.AsInt32(), Vector128.Create(0x800000))) == 15u) { tRes_47 = Vector128.ConditionalSelect(Vector128.LessThan(tLeft_47.AsInt32(), tRight_47.AsInt32()).AsSingle(), tRight_47, tLeft_47); }
                else { tRes_47 = Ps2Vu0.VecMax(tLeft_47, tRight_47); }
                vf1 = Sse41.IsSupported ? Sse41.Blend(vf1, tRes_47, (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), tRes_47, vf1);
            }
            // 0x457FFF00 is 4095.9375 as a single; it becomes the upper clamp for x and y of all
            // four pairs.
            vu.I = BitConverter.UInt32BitsToSingle(0x457FFF00u);
            {
                // Upper clamp on lanes 0–1. The constant is positive and normal, so the first
                // branch applies: the constant replaces left wherever left's bits, as a signed
                // integer, are larger. Example: 5000.0 becomes 4095.9375, while −1.0 (negative
                // integer view) and 100.0 are kept.
                Vector128<float> tLeft_48 = vf4, tRight_48 = Vector128.Create(vu.I); Vector128<float> tRes_48;
                if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(tRight_48.AsInt32(), Vector128.Create(0x800000))) == 15u) { tRes_48 = Vector128.ConditionalSelect(Vector128.GreaterThan(tLeft_48.AsInt32(), tRight_48.AsInt32()).AsSingle(), tRight_48, tLeft_48); }
                else if (Vector128.EqualsAll(tRight_48.AsUInt32(), Vector128<uint>.Zero)) { Vector128<int> tMask_48 = Vector128.GreaterThanOrEqual(tLeft_48.AsInt32(), Vector128.Create(0x800000)); tRes_48 = Vector128.AndNot(tLeft_48.AsUInt32(), tMask_48.AsUInt32()).AsSingle(); }
                else { tRes_48 = Ps2Vu0.VecMin(tLeft_48, tRight_48); }
                vf4 = Sse41.IsSupported ? Sse41.Blend(vf4, tRes_48, (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), tRes_48, vf4);
            }
            {
                // Same upper clamp for vf3.xy.
                Vector128<float> tLeft_49 = vf3, tRight_49 = Vector128.Create(vu.I); Vector128<float> tRes_49;
                if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(tRight_49.AsInt32(), Vector128.Create(0x800000))) == 15u) { tRes_49 = Vector128.ConditionalSelect(Vector128.GreaterThan(tLeft_49.AsInt32(), tRight_49.AsInt32()).AsSingle(), tRight_49, tLeft_49); }
                else if (Vector128.EqualsAll(tRight_49.AsUInt32(), Vector128<uint>.Zero)) { Vector128<int> tMask_49 = Vector128.GreaterThanOrEqual(tLeft_49.AsInt32(), Vector128.Create(0x800000)); tRes_49 = Vector128.AndNot(tLeft_49.AsUInt32(), tMask_49.AsUInt32()).AsSingle(); }
                else { tRes_49 = Ps2Vu0.VecMin(tLeft_49, tRight_49); }
                vf3 = Sse41.IsSupported ? Sse41.Blend(vf3, tRes_49, (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), tRes_49, vf3);
            }
            {
                // Same upper clamp for vf2.xy.
                Vector128<float> tLeft_50 = vf2, tRight_50 = Vector128.Create(vu.I); Vector128<float> tRes_50;
                if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(tRight_50.AsInt32(), Vector128.Create(0x800000))) == 15u) { tRes_50 = Vector128.ConditionalSelect(Vector128.GreaterThan(tLeft_50.AsInt32(), tRight_50.AsInt32()).AsSingle(), tRight_50, tLeft_50); }
                else if (Vector128.EqualsAll(tRight_50.AsUInt32(), Vector128<uint>.Zero)) { Vector128<int> tMask_50 = Vector128.GreaterThanOrEqual(tLeft_50.AsInt32(), Vector128.Create(0x800000)); tRes_50 = Vector128.AndNot(tLeft_50.AsUInt32(), tMask_50.AsUInt32()).AsSingle(); }
                else { tRes_50 = Ps2Vu0.VecMin(tLeft_50, tRight_50); }
                vf2 = Sse41.IsSupported ? Sse41.Blend(vf2, tRes_50, (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), tRes_50, vf2);
            }
            {
                // Same upper clamp for vf1.xy.
                Vector128<float> tLeft_51 = vf1, tRight_51 = Vector128.Create(vu.I); Vector128<float> tRes_51;
                if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(tRight_51.AsInt32(), Vector128.Create(0x800000))) == 15u) { tRes_51 = Vector128.ConditionalSelect(Vector128.GreaterThan(tLeft_51.AsInt32(), tRight_51.AsInt32()).AsSingle(), tRight_51, tLeft_51); }
                else if (Vector128.EqualsAll(tRight_51.AsUInt32(), Vector128<uint>.Zero)) { Vector128<int> tMask_51 = Vector128.GreaterThanOrEqual(tLeft_51.AsInt32(), Vector128.Create(0x800000)); tRes_51 = Vector128.AndNot(tLeft_51.AsUInt32(), tMask_51.AsUInt32()).AsSingle(); }
                else { tRes_51 = Ps2Vu0.VecMin(tLeft_51, tRight_51); }
                vf1 = Sse41.IsSupported ? Sse41.Blend(vf1, tRes_51, (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), tRes_51, vf1);
            }
            t1 = vi4;
            // vf14 starts the next input group. Its lanes are combined into vf6 and the four pairs
            // for the following pass, in the same way vf1 was before the loop.
            vf14 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (t1 & 0x3FF) << 4));
            vi4 = (ushort)(((t1 + 1) & 0x3FF));
            {
                // ExecFtoi(vf4, 4, 12u) converts the clamped pair. Only lanes 0–1 of its result go
                // into vf15, whose z and w still hold vf23's values.
                Vector128<float> tFtoi_0 = Vu1State.ExecFtoi(vf4, 4, 12u);
                vf15 = Sse41.IsSupported ? Sse41.Blend(vf15, tFtoi_0, (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), tFtoi_0, vf15);
            }
            t1 = vi4;
            // vf5 is reloaded as the next group's second quadword. This pass has already stored
            // its modified copy in slot 0.
            vf5 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (t1 & 0x3FF) << 4));
            vi4 = (ushort)(((t1 + 1) & 0x3FF));
            {
                Vector128<float> tFtoi_1 = Vu1State.ExecFtoi(vf3, 4, 12u);
                // vf3 converts into vf16.xy, which is stored at slot 8.
                vf16 = Sse41.IsSupported ? Sse41.Blend(vf16, tFtoi_1, (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), tFtoi_1, vf16);
            }
            {
                // vf2 converts into vf17.xy, stored at slot 5 with the z and w set before this
                // pass.
                Vector128<float> tFtoi_2 = Vu1State.ExecFtoi(vf2, 4, 12u);
                vf17 = Sse41.IsSupported ? Sse41.Blend(vf17, tFtoi_2, (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), tFtoi_2, vf17);
            }
            {
                // vf1 converts into vf18.xy, stored at slot 2.
                Vector128<float> tFtoi_3 = Vu1State.ExecFtoi(vf1, 4, 12u);
                vf18 = Sse41.IsSupported ? Sse41.Blend(vf18, tFtoi_3, (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), tFtoi_3, vf18);
            }
            {
                // From here to the end of the pass, the setup done before the loop is repeated
                // with vf14 in place of vf1. It prepares vf6, vf4, vf3, vf2, vf1, vf11, vf12,
                // vf13, vf24, vf25 and vf26 for the next pass.
                Vector128<float> tLeft_52 = vf14, tRight_52 = Vector128.Shuffle(vf14, Vector128.Create(2)); Vector128<uint> tUint2_52 = (tLeft_52 - tRight_52).AsUInt32(); Vector128<uint> tInfMask_52 = tUint2_52 & Vector128.Create(0x7F800000u); Vector128<float> tRes_52;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_52, Vector128.Create(0x7F800000u))) != 0) { tRes_52 = Ps2Float.VecSub(tLeft_52, tRight_52, 8u); }
                else { tRes_52 = Vector128.AndNot(tUint2_52, Vector128.Equals(tInfMask_52, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf6 = Sse41.IsSupported ? Sse41.Blend(vf6, tRes_52, (byte)1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), tRes_52, vf6);
            }
            // vf13 is rebuilt from the new vf5 with the same double rotation.
            vf13 = Vector128.Shuffle(vf5, Vector128.Create(1, 2, 3, 0));
            {
                Vector128<float> tLeft_53 = vf14, tRight_53 = Vector128.Shuffle(vf14, Vector128.Create(3)); Vector128<uint> tUint2_53 = (tLeft_53 - tRight_53).AsUInt32(); Vector128<uint> tInfMask_53 = tUint2_53 & Vector128.Create(0x7F800000u); Vector128<float> tRes_53;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_53, Vector128.Create(0x7F800000u))) != 0) { tRes_53 = Ps2Float.VecSub(tLeft_53, tRight_53, 4u); }
                else { tRes_53 = Vector128.AndNot(tUint2_53, Vector128.Equals(tInfMask_53, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf6 = Sse41.IsSupported ? Sse41.Blend(vf6, tRes_53, (byte)2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), tRes_53, vf6);
            }
            // Slot 11 receives vf15: converted x and y, and vf23's z and w.
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (((short)vi2 + 11) & 0x3FF) << 4)) = (vf15);
            {
                Vector128<float> tLeft_54 = vf0, tRight_54 = Vector128.Shuffle(vf14, Vector128.Create(2)); Vector128<uint> tUint2_54 = (tLeft_54 + tRight_54).AsUInt32(); Vector128<uint> tInfMask_54 = tUint2_54 & Vector128.Create(0x7F800000u); Vector128<float> tRes_54;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_54, Vector128.Create(0x7F800000u))) != 0) { tRes_54 = Ps2Float.VecAdd(tLeft_54, tRight_54, 8u); }
                else { tRes_54 = Vector128.AndNot(tUint2_54, Vector128.Equals(tInfMask_54, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf4 = Sse41.IsSupported ? Sse41.Blend(vf4, tRes_54, (byte)1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), tRes_54, vf4);
            }
            // Slot 8 receives vf16; vf3 is overwritten only after this store.
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (((short)vi2 + 8) & 0x3FF) << 4)) = (vf16);
            {
                Vector128<float> tLeft_55 = vf0, tRight_55 = Vector128.Shuffle(vf14, Vector128.Create(3)); Vector128<uint> tUint2_55 = (tLeft_55 + tRight_55).AsUInt32(); Vector128<uint> tInfMask_55 = tUint2_55 & Vector128.Create(0x7F800000u); Vector128<float> tRes_55;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_55, Vector128.Create(0x7F800000u))) != 0) { tRes_55 = Ps2Float.VecAdd(tLeft_55, tRight_55, 4u); }
                else { tRes_55 = Vector128.AndNot(tUint2_55, Vector128.Equals(tInfMask_55, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf4 = Sse41.IsSupported ? Sse41.Blend(vf4, tRes_55, (byte)2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), tRes_55, vf4);
            }
            // Slot 5 receives vf17. Its z and w come from vf23 on the first pass and from vf22
            // after that.
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (((short)vi2 + 5) & 0x3FF) << 4)) = vf17;
            {
                // vf2.x = vf0.x + vf14.x and then vf2.y from vf14.w, the same pattern used for vf1
                // before the loop.
                Vector128<float> tLeft_56 = vf0, tRight_56 = Vector128.Shuffle(vf14, Vector128.Create(0)); Vector128<uint> tUint2_56 = (tLeft_56 + tRight_56).AsUInt32(); Vector128<uint> tInfMask_56 = tUint2_56 & Vector128.Create(0x7F800000u); Vector128<float> tRes_56;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_56, Vector128.Create(0x7F800000u))) != 0) { tRes_56 = Ps2Float.VecAdd(tLeft_56, tRight_56, 8u); }
                else { tRes_56 = Vector128.AndNot(tUint2_56, Vector128.Equals(tInfMask_56, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf2 = Sse41.IsSupported ? Sse41.Blend(vf2, tRes_56, (byte)1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), tRes_56, vf2);
            }
            vf13 = Vector128.Shuffle(vf13, Vector128.Create(1, 2, 3, 0));
            {
                Vector128<float> tLeft_57 = vf0, tRight_57 = Vector128.Shuffle(vf14, Vector128.Create(3)); Vector128<uint> tUint2_57 = (tLeft_57 + tRight_57).AsUInt32(); Vector128<uint> tInfMask_57 = tUint2_57 & Vector128.Create(0x7F800000u); Vector128<float> tRes_57;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_57, Vector128.Create(0x7F800000u))) != 0) { tRes_57 = Ps2Float.VecAdd(tLeft_57, tRight_57, 4u); }
                else { tRes_57 = Vector128.AndNot(tUint2_57, Vector128.Equals(tInfMask_57, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf2 = Sse41.IsSupported ? Sse41.Blend(vf2, tRes_57, (byte)2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), tRes_57, vf2);
            }
            // vf25 and vf26 are overwritten here, after this pass's transforms have finished using
            // them.
            t1 = vi4;
            vf25 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (t1 & 0x3FF) << 4));
            vi4 = (ushort)(((t1 + 1) & 0x3FF));
            {
                // vf3.x from vf14.z and then vf3.y from vf14.y.
                Vector128<float> tLeft_58 = vf0, tRight_58 = Vector128.Shuffle(vf14, Vector128.Create(2)); Vector128<uint> tUint2_58 = (tLeft_58 + tRight_58).AsUInt32(); Vector128<uint> tInfMask_58 = tUint2_58 & Vector128.Create(0x7F800000u); Vector128<float> tRes_58;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_58, Vector128.Create(0x7F800000u))) != 0) { tRes_58 = Ps2Float.VecAdd(tLeft_58, tRight_58, 8u); }
                else { tRes_58 = Vector128.AndNot(tUint2_58, Vector128.Equals(tInfMask_58, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf3 = Sse41.IsSupported ? Sse41.Blend(vf3, tRes_58, (byte)1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), tRes_58, vf3);
            }
            t1 = vi4;
            vf26 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (t1 & 0x3FF) << 4));
            vi4 = (ushort)(((t1 + 1) & 0x3FF));
            {
                Vector128<float> tLeft_59 = vf0, tRight_59 = Vector128.Shuffle(vf14, Vector128.Create(1)); Vector128<uint> tUint2_59 = (tLeft_59 + tRight_59).AsUInt32(); Vector128<uint> tInfMask_59 = tUint2_59 & Vector128.Create(0x7F800000u); Vector128<float> tRes_59;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_59, Vector128.Create(0x7F800000u))) != 0) { tRes_59 = Ps2Float.VecAdd(tLeft_59, tRight_59, 4u); }
                else { tRes_59 = Vector128.AndNot(tUint2_59, Vector128.Equals(tInfMask_59, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf3 = Sse41.IsSupported ? Sse41.Blend(vf3, tRes_59, (byte)2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), tRes_59, vf3);
            }
            vu.I = BitConverter.UInt32BitsToSingle(0x3F000000u);
            {
                Vector128<float> tLeft_60 = vf6, tRight_60 = Vector128.Create(vu.I); Vector128<uint> tUint2_60 = (tLeft_60 * tRight_60).AsUInt32(); Vector128<uint> tInfMask_60 = tUint2_60 & Vector128.Create(0x7F800000u);
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_60, Vector128.Create(0x7F800000u))) != 0) { acc = Ps2Float.VecMul(tLeft_60, tRight_60); }
                else { acc = Vector128.AndNot(tUint2_60, Vector128.Equals(tInfMask_60, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            }
            vu.I = BitConverter.UInt32BitsToSingle(0xBF800000u);
            {
                // acc = 0.5·vf6 − vf14, with the same two-stage overflow check as before the loop.
                Vector128<float> tLeft_61 = vf14, tRight_61 = Vector128.Create(vu.I); Vector128<uint> tUint1_61 = (tLeft_61 * tRight_61).AsUInt32(); Vector128<uint> tInfMask1_61 = tUint1_61 & Vector128.Create(0x7F800000u); Vector128<float> tProd_61 = Vector128.AndNot(tUint1_61, Vector128.Equals(tInfMask1_61, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
                Vector128<uint> tUint2_61 = (acc + tProd_61).AsUInt32(); Vector128<uint> tInfMask_61 = tUint2_61 & Vector128.Create(0x7F800000u);
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_61, Vector128.Create(0x7F800000u)) | Vector128.Equals(tInfMask1_61, Vector128.Create(0x7F800000u))) != 0) { acc = Ps2Float.VecMadd(acc, tLeft_61, tRight_61); }
                else { acc = Vector128.AndNot(tUint2_61, Vector128.Equals(tInfMask_61, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            }
            // Slot 2 receives vf18 before vi2 advances. Its z and w are replaced only later, so
            // this pass stores the values set at the end of the previous pass, or before the loop
            // on the first pass.
            Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vu1Data, (((short)vi2 + 2) & 0x3FF) << 4)) = vf18;
            {
                // vf6 = acc + vf0 × vf0.w. The next three multiply-adds reuse the same acc to
                // rebuild vf4, vf3 and vf2.
                Vector128<float> tLeft_62 = vf0, tRight_62 = Vector128.Shuffle(vf0, Vector128.Create(3)); Vector128<uint> tUint1_62 = (tLeft_62 * tRight_62).AsUInt32(); Vector128<uint> tInfMask1_62 = tUint1_62 & Vector128.Create(0x7F800000u); Vector128<float> tProd_62 = Vector128.AndNot(tUint1_62, Vector128.Equals(tInfMask1_62, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
                Vector128<uint> tUint2_62 = (acc + tProd_62).AsUInt32(); Vector128<uint> tInfMask_62 = tUint2_62 & Vector128.Create(0x7F800000u);
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_62, Vector128.Create(0x7F800000u)) | Vector128.Equals(tInfMask1_62, Vector128.Create(0x7F800000u))) != 0) { vf6 = Ps2Float.VecMadd(acc, tLeft_62, tRight_62); }
                else { vf6 = Vector128.AndNot(tUint2_62, Vector128.Equals(tInfMask_62, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            }
            {
                Vector128<float> tLeft_63 = vf4, tRight_63 = Vector128.Shuffle(vf0, Vector128.Create(3)); Vector128<uint> tUint1_63 = (tLeft_63 * tRight_63).AsUInt32(); Vector128<uint> tInfMask1_63 = tUint1_63 & Vector128.Create(0x7F800000u); Vector128<float> tProd_63 = Vector128.AndNot(tUint1_63, Vector128.Equals(tInfMask1_63, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
                Vector128<uint> tUint2_63 = (acc + tProd_63).AsUInt32(); Vector128<uint> tInfMask_63 = tUint2_63 & Vector128.Create(0x7F800000u);
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_63, Vector128.Create(0x7F800000u)) | Vector128.Equals(tInfMask1_63, Vector128.Create(0x7F800000u))) != 0) { vf4 = Ps2Float.VecMadd(acc, tLeft_63, tRight_63); }
                else { vf4 = Vector128.AndNot(tUint2_63, Vector128.Equals(tInfMask_63, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            }
            {
                Vector128<float> tLeft_64 = vf3, tRight_64 = Vector128.Shuffle(vf0, Vector128.Create(3)); Vector128<uint> tUint1_64 = (tLeft_64 * tRight_64).AsUInt32(); Vector128<uint> tInfMask1_64 = tUint1_64 & Vector128.Create(0x7F800000u); Vector128<float> tProd_64 = Vector128.AndNot(tUint1_64, Vector128.Equals(tInfMask1_64, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
                Vector128<uint> tUint2_64 = (acc + tProd_64).AsUInt32(); Vector128<uint> tInfMask_64 = tUint2_64 & Vector128.Create(0x7F800000u);
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_64, Vector128.Create(0x7F800000u)) | Vector128.Equals(tInfMask1_64, Vector128.Create(0x7F800000u))) != 0) { vf3 = Ps2Float.VecMadd(acc, tLeft_64, tRight_64); }
                else { vf3 = Vector128.AndNot(tUint2_64, Vector128.Equals(tInfMask_64, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            }
            {
                Vector128<float> tLeft_65 = vf2, tRight_65 = Vector128.Shuffle(vf0, Vector128.Create(3)); Vector128<uint> tUint1_65 = (tLeft_65 * tRight_65).AsUInt32(); Vector128<uint> tInfMask1_65 = tUint1_65 & Vector128.Create(0x7F800000u); Vector128<float> tProd_65 = Vector128.AndNot(tUint1_65, Vector128.Equals(tInfMask1_65, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
                Vector128<uint> tUint2_65 = (acc + tProd_65).AsUInt32(); Vector128<uint> tInfMask_65 = tUint2_65 & Vector128.Create(0x7F800000u);
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_65, Vector128.Create(0x7F800000u)) | Vector128.Equals(tInfMask1_65, Vector128.Create(0x7F800000u))) != 0) { vf2 = Ps2Float.VecMadd(acc, tLeft_65, tRight_65); }
                else { vf2 = Vector128.AndNot(tUint2_65, Vector128.Equals(tInfMask_65, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            }
            // vi2 moves forward by one group of 12 quadwords. It is not masked here, but every
            // store masks its index with 0x3FF.
            vi2 += 12;
            {
                Vector128<float> tLeft_66 = vf6, tRight_66 = Vector128.Create(vu.I); Vector128<uint> tUint2_66 = (tLeft_66 * tRight_66).AsUInt32(); Vector128<uint> tInfMask_66 = tUint2_66 & Vector128.Create(0x7F800000u);
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_66, Vector128.Create(0x7F800000u))) != 0) { acc = Ps2Float.VecMul(tLeft_66, tRight_66); }
                else { acc = Vector128.AndNot(tUint2_66, Vector128.Equals(tInfMask_66, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            }
            // vi3 wraps as a ushort: 0 − 1 gives 0xFFFF, which the signed test below reads as −1,
            // ending the loop.
            vi3 = (ushort)(vi3 - 1);
            {
                Vector128<float> tLeft_67 = vf14, tRight_67 = Vector128.Shuffle(vf0, Vector128.Create(3)); Vector128<uint> tUint1_67 = (tLeft_67 * tRight_67).AsUInt32(); Vector128<uint> tInfMask1_67 = tUint1_67 & Vector128.Create(0x7F800000u); Vector128<float> tProd_67 = Vector128.AndNot(tUint1_67, Vector128.Equals(tInfMask1_67, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
                Vector128<uint> tUint2_67 = (acc + tProd_67).AsUInt32(); Vector128<uint> tInfMask_67 = tUint2_67 & Vector128.Create(0x7F800000u);
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_67, Vector128.Create(0x7F800000u)) | Vector128.Equals(tInfMask1_67, Vector128.Create(0x7F800000u))) != 0) { vf1 = Ps2Float.VecMadd(acc, tLeft_67, tRight_67); }
                else { vf1 = Vector128.AndNot(tUint2_67, Vector128.Equals(tInfMask_67, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            }
            // From the second pass on, vf17 and vf18 carry vf22's z and w, that is vf23.z and
            // vf23.y.
            vf17 = (Sse41.IsSupported ? Sse41.Blend((vf17), (vf22), (byte)12) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, -1).AsSingle(), (vf22), (vf17)));
            {
                // vf11.xy is rebuilt from the new vf5 as (x, w).
                Vector128<float> tLeft_68 = vf0, tRight_68 = Vector128.Shuffle(vf5, Vector128.Create(0)); Vector128<uint> tUint2_68 = (tLeft_68 + tRight_68).AsUInt32(); Vector128<uint> tInfMask_68 = tUint2_68 & Vector128.Create(0x7F800000u); Vector128<float> tRes_68;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_68, Vector128.Create(0x7F800000u))) != 0) { tRes_68 = Ps2Float.VecAdd(tLeft_68, tRight_68, 8u); }
                else { tRes_68 = Vector128.AndNot(tUint2_68, Vector128.Equals(tInfMask_68, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf11 = Sse41.IsSupported ? Sse41.Blend(vf11, tRes_68, (byte)1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), tRes_68, vf11);
            }
            vf18 = (Sse41.IsSupported ? Sse41.Blend((vf18), (vf22), (byte)12) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, -1).AsSingle(), (vf22), (vf18)));
            {
                Vector128<float> tLeft_69 = vf0, tRight_69 = Vector128.Shuffle(vf5, Vector128.Create(3)); Vector128<uint> tUint2_69 = (tLeft_69 + tRight_69).AsUInt32(); Vector128<uint> tInfMask_69 = tUint2_69 & Vector128.Create(0x7F800000u); Vector128<float> tRes_69;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_69, Vector128.Create(0x7F800000u))) != 0) { tRes_69 = Ps2Float.VecAdd(tLeft_69, tRight_69, 4u); }
                else { tRes_69 = Vector128.AndNot(tUint2_69, Vector128.Equals(tInfMask_69, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf11 = Sse41.IsSupported ? Sse41.Blend(vf11, tRes_69, (byte)2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), tRes_69, vf11);
            }
            {
                // vf25.z += vf6.x must happen before vf24.x copies it a few blocks down.
                Vector128<float> tLeft_70 = vf25, tRight_70 = Vector128.Shuffle(vf6, Vector128.Create(0)); Vector128<uint> tUint2_70 = (tLeft_70 + tRight_70).AsUInt32(); Vector128<uint> tInfMask_70 = tUint2_70 & Vector128.Create(0x7F800000u); Vector128<float> tRes_70;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_70, Vector128.Create(0x7F800000u))) != 0) { tRes_70 = Ps2Float.VecAdd(tLeft_70, tRight_70, 2u); }
                else { tRes_70 = Vector128.AndNot(tUint2_70, Vector128.Equals(tInfMask_70, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf25 = Sse41.IsSupported ? Sse41.Blend(vf25, tRes_70, (byte)4) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, 0).AsSingle(), tRes_70, vf25);
            }
            {
                // vf26.z += vf6.y, which vf24.y then reads.
                Vector128<float> tLeft_71 = vf26, tRight_71 = Vector128.Shuffle(vf6, Vector128.Create(1)); Vector128<uint> tUint2_71 = (tLeft_71 + tRight_71).AsUInt32(); Vector128<uint> tInfMask_71 = tUint2_71 & Vector128.Create(0x7F800000u); Vector128<float> tRes_71;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_71, Vector128.Create(0x7F800000u))) != 0) { tRes_71 = Ps2Float.VecAdd(tLeft_71, tRight_71, 2u); }
                else { tRes_71 = Vector128.AndNot(tUint2_71, Vector128.Equals(tInfMask_71, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf26 = Sse41.IsSupported ? Sse41.Blend(vf26, tRes_71, (byte)4) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, 0).AsSingle(), tRes_71, vf26);
            }
            {
                // vf12.xy is rebuilt from the new vf5 as (z, y).
                Vector128<float> tLeft_72 = vf0, tRight_72 = Vector128.Shuffle(vf5, Vector128.Create(2)); Vector128<uint> tUint2_72 = (tLeft_72 + tRight_72).AsUInt32(); Vector128<uint> tInfMask_72 = tUint2_72 & Vector128.Create(0x7F800000u); Vector128<float> tRes_72;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_72, Vector128.Create(0x7F800000u))) != 0) { tRes_72 = Ps2Float.VecAdd(tLeft_72, tRight_72, 8u); }
                else { tRes_72 = Vector128.AndNot(tUint2_72, Vector128.Equals(tInfMask_72, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf12 = Sse41.IsSupported ? Sse41.Blend(vf12, tRes_72, (byte)1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), tRes_72, vf12);
            }
            {
                Vector128<float> tLeft_73 = vf0, tRight_73 = Vector128.Shuffle(vf5, Vector128.Create(1)); Vector128<uint> tUint2_73 = (tLeft_73 + tRight_73).AsUInt32(); Vector128<uint> tInfMask_73 = tUint2_73 & Vector128.Create(0x7F800000u); Vector128<float> tRes_73;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_73, Vector128.Create(0x7F800000u))) != 0) { tRes_73 = Ps2Float.VecAdd(tLeft_73, tRight_73, 4u); }
                else { tRes_73 = Vector128.AndNot(tUint2_73, Vector128.Equals(tInfMask_73, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf12 = Sse41.IsSupported ? Sse41.Blend(vf12, tRes_73, (byte)2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), tRes_73, vf12);
            }
            {
                // vf24.xy = (vf25.z, vf26.z) for the next pass's third transform term.
                Vector128<float> tLeft_74 = vf0, tRight_74 = Vector128.Shuffle(vf25, Vector128.Create(2)); Vector128<uint> tUint2_74 = (tLeft_74 + tRight_74).AsUInt32(); Vector128<uint> tInfMask_74 = tUint2_74 & Vector128.Create(0x7F800000u); Vector128<float> tRes_74;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_74, Vector128.Create(0x7F800000u))) != 0) { tRes_74 = Ps2Float.VecAdd(tLeft_74, tRight_74, 8u); }
                else { tRes_74 = Vector128.AndNot(tUint2_74, Vector128.Equals(tInfMask_74, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf24 = Sse41.IsSupported ? Sse41.Blend(vf24, tRes_74, (byte)1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), tRes_74, vf24);
            }
            // The repeat decision is taken from vi3 after the decrement. Example: vi3 starting at
            // 2 gives 1 after the first pass (repeat) and 0 after the second (stop).
            bool branchTaken = (short)vi3 > 0;
            {
                Vector128<float> tLeft_75 = vf0, tRight_75 = Vector128.Shuffle(vf26, Vector128.Create(2)); Vector128<uint> tUint2_75 = (tLeft_75 + tRight_75).AsUInt32(); Vector128<uint> tInfMask_75 = tUint2_75 & Vector128.Create(0x7F800000u); Vector128<float> tRes_75;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(tInfMask_75, Vector128.Create(0x7F800000u))) != 0) { tRes_75 = Ps2Float.VecAdd(tLeft_75, tRight_75, 4u); }
                else { tRes_75 = Vector128.AndNot(tUint2_75, Vector128.Equals(tInfMask_75, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
                vf24 = Sse41.IsSupported ? Sse41.Blend(vf24, tRes_75, (byte)2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), tRes_75, vf24);
            }
            // 57 instructions are counted per pass. Starting from 35, the 1149th pass ends at
            // 65528 and continues; the 1150th ends at 65585 and triggers the early exit.
            c += 57;
            if (branchTaken)
            {
                // The budget is checked only when the loop would repeat; a pass that ends the loop
                // always goes on to the XGKICK step whatever c holds.
                if (c < 65536)
                {
                    continue;
                }
                // Early exit: ACC, the instruction count and every cached register are written
                // back, then the method returns, so the XGKICK step and the subroutine do not run.
                vu.ACC = acc; vu.TotalInstructionsExecuted += c; vu.VF[1] = vf1; vu.VF[2] = vf2; vu.VF[3] = vf3; vu.VF[4] = vf4; vu.VF[5] = vf5; vu.VF[6] = vf6; vu.VF[7] = vf7; vu.VF[8] = vf8; vu.VF[9] = vf9; vu.VF[10] = vf10; vu.VF[11] = vf11; vu.VF[12] = vf12; vu.VF[13] = vf13; vu.VF[14] = vf14; vu.VF[15] = vf15; vu.VF[16] = vf16; vu.VF[17] = vf17; vu.VF[18] = vf18; vu.VF[22] = vf22; vu.VF[23] = vf23; vu.VF[24] = vf24; vu.VF[25] = vf25; vu.VF[26] = vf26; vu.VF[27] = vf27; vu.VF[28] = vf28; vu.VF[29] = vf29; vu.VF[30] = vf30; vu.VI[1] = vi1; vu.VI[2] = vi2; vu.VI[3] = vi3; vu.VI[4] = vi4; vu.VI[5] = vi5; vu.VI[10] = vi10; vu.VI[11] = vi11; vu.VI[12] = vi12; vu.VI[13] = vi13; vu.VI[15] = vi15;
                return;
            }
            // The loop is done and control falls through to the XGKICK step with vi5 still
            // pointing at the header.
            break;
        }
        // When this flag is set, the kick uses vi5 directly and no registers need syncing.
        // Otherwise the helper receives 5 and works on vu's own state, so every cached register is
        // written back first and reloaded afterwards, vf0 included.
        if (vu.XgKickUsesOnlyPacketData)
        {
            vu.ExecXgKickAddress(vi5);
        }
        else
        {
            // Write-back before ExecXgKick, because that call sees only vu.VF and vu.VI and not
            // these locals.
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
            vu.VF[18] = vf18;
            vu.VF[22] = vf22;
            vu.VF[23] = vf23;
            vu.VF[24] = vf24;
            vu.VF[25] = vf25;
            vu.VF[26] = vf26;
            vu.VF[27] = vf27;
            vu.VF[28] = vf28;
            vu.VF[29] = vf29;
            vu.VF[30] = vf30;
            vu.VI[1] = vi1;
            vu.VI[2] = vi2;
            vu.VI[3] = vi3;
            vu.VI[4] = vi4;
            vu.VI[5] = vi5;
            vu.VI[10] = vi10;
            vu.VI[11] = vi11;
            vu.VI[12] = vi12;
            vu.VI[13] = vi13;
            vu.VI[15] = vi15;
            // ExecXgKick receives the constant 5 rather than vi5's value.
            vu.ExecXgKick(5);
            // Reload after the call, so any change it made to vu's registers is what the following
            // code uses.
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
            vf18 = vu.VF[18];
            vf22 = vu.VF[22];
            vf23 = vu.VF[23];
            vf24 = vu.VF[24];
            vf25 = vu.VF[25];
            vf26 = vu.VF[26];
            vf27 = vu.VF[27];
            vf28 = vu.VF[28];
            vf29 = vu.VF[29];
            vf30 = vu.VF[30];
            vi1 = vu.VI[1];
            vi2 = vu.VI[2];
            vi3 = vu.VI[3];
            vi4 = vu.VI[4];
            vi5 = vu.VI[5];
            vi10 = vu.VI[10];
            vi11 = vu.VI[11];
            vi12 = vu.VI[12];
            vi13 = vu.VI[13];
            vi15 = vu.VI[15];
        }
        // VI[15] is set to 867 and c gains 3 before Sub_Base0_0380 runs. The subroutine sees both,
        // since vi15 is flushed to vu and c is passed by ref.
        vi15 = 867;
        c += 3;
        // Full flush before the subroutine. ACC is not written here because acc itself is passed
        // by ref.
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
        vu.VF[18] = vf18;
        vu.VF[22] = vf22;
        vu.VF[23] = vf23;
        vu.VF[24] = vf24;
        vu.VF[25] = vf25;
        vu.VF[26] = vf26;
        vu.VF[27] = vf27;
        vu.VF[28] = vf28;
        vu.VF[29] = vf29;
        vu.VF[30] = vf30;
        vu.VI[1] = vi1;
        vu.VI[2] = vi2;
        vu.VI[3] = vi3;
        vu.VI[4] = vi4;
        vu.VI[5] = vi5;
        vu.VI[10] = vi10;
        vu.VI[11] = vi11;
        vu.VI[12] = vi12;
        vu.VI[13] = vi13;
        vu.VI[15] = vi15;
        // Sub_Base0_0380 receives c and acc by reference, so its instruction count and accumulator
        // changes carry back into this method; the last argument is false.
        Sub_Base0_0380(vu, ref c, ref acc, false);
        // Every cached register is reloaded, vf0 included, because the subroutine works through
        // vu.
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
        vf18 = vu.VF[18];
        vf22 = vu.VF[22];
        vf23 = vu.VF[23];
        vf24 = vu.VF[24];
        vf25 = vu.VF[25];
        vf26 = vu.VF[26];
        vf27 = vu.VF[27];
        vf28 = vu.VF[28];
        vf29 = vu.VF[29];
        vf30 = vu.VF[30];
        vi1 = vu.VI[1];
        vi2 = vu.VI[2];
        vi3 = vu.VI[3];
        vi4 = vu.VI[4];
        vi5 = vu.VI[5];
        vi10 = vu.VI[10];
        vi11 = vu.VI[11];
        vi12 = vu.VI[12];
        vi13 = vu.VI[13];
        vi15 = vu.VI[15];
        // Second budget check: the subroutine can push c past 65536 through its ref parameter. If
        // it has, the state is stored and the method returns before the final count and Tpc
        // update.
        if (c >= 65536) { vu.ACC = acc; vu.TotalInstructionsExecuted += c; vu.VF[1] = vf1; vu.VF[2] = vf2; vu.VF[3] = vf3; vu.VF[4] = vf4; vu.VF[5] = vf5; vu.VF[6] = vf6; vu.VF[7] = vf7; vu.VF[8] = vf8; vu.VF[9] = vf9; vu.VF[10] = vf10; vu.VF[11] = vf11; vu.VF[12] = vf12; vu.VF[13] = vf13; vu.VF[14] = vf14; vu.VF[15] = vf15; vu.VF[16] = vf16; vu.VF[17] = vf17; vu.VF[18] = vf18; vu.VF[22] = vf22; vu.VF[23] = vf23; vu.VF[24] = vf24; vu.VF[25] = vf25; vu.VF[26] = vf26; vu.VF[27] = vf27; vu.VF[28] = vf28; vu.VF[29] = vf29; vu.VF[30] = vf30; vu.VI[1] = vi1; vu.VI[2] = vi2; vu.VI[3] = vi3; vu.VI[4] = vi4; vu.VI[5] = vi5; vu.VI[10] = vi10; vu.VI[11] = vi11; vu.VI[12] = vi12; vu.VI[13] = vi13; vu.VI[15] = vi15; return; }
        // Two more instructions are counted on the normal exit.
        c += 2;
        vu.ACC = acc;
        // Tpc = 0x1B28 is written only on this normal exit path, after ACC is stored and before
        // the count is added.
        vu.Tpc = (0x1B28);
        // The total receives all of c, including whatever Sub_Base0_0380 added to it.
        vu.TotalInstructionsExecuted += c;
        // The final flush leaves vu holding every register changed by this method and by the
        // subroutine.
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
        vu.VF[18] = vf18;
        vu.VF[22] = vf22;
        vu.VF[23] = vf23;
        vu.VF[24] = vf24;
        vu.VF[25] = vf25;
        vu.VF[26] = vf26;
        vu.VF[27] = vf27;
        vu.VF[28] = vf28;
        vu.VF[29] = vf29;
        vu.VF[30] = vf30;
        vu.VI[1] = vi1;
        vu.VI[2] = vi2;
        vu.VI[3] = vi3;
        vu.VI[4] = vi4;
        vu.VI[5] = vi5;
        vu.VI[10] = vi10;
        vu.VI[11] = vi11;
        vu.VI[12] = vi12;
        vu.VI[13] = vi13;
        vu.VI[15] = vi15;
    }
}
