/*
 * Runs one fixed routine against a Vu1State. It first caches the vector (VF) and integer (VI)
 * registers in locals and sets up per-batch values. It then loops over two-quadword records in
 * data memory: each record's position is transformed and tested with ExecClip, then either VI3 is
 * written into four halfwords or sine and square-root terms are built and Sub_Ovl3_1C90 and
 * Sub_Ovl3_1F48 are called. After the loop it issues an XgKick using VI5, calls Sub_Base0_0380 and
 * ends by setting Tpc. Other routines share state only through vu, so every call is bracketed by
 * writing the locals back and reloading them. A running instruction count in __pc is passed by ref
 * to each callee, and reaching 65536 makes the method save its state and return early.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
using Castaway.Runtime;

namespace Castaway.GsRenderer.Vu1;

internal static partial class Vu1AotPrograms
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Ovl3_2410(Vu1State vu)
    {
        // Every data-memory read below goes through this raw reference with no bounds check.
        // Indexed addresses are masked to 0x3FF quadwords and shifted left by 4, so they reach at
        // most byte 0x3FF0 + 16 = 16384. DataMem must therefore hold at least 16384 bytes. The
        // fixed offsets used here, up to 15024 + 16, also fall inside that range.
        ref byte dataBase = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        // ACC lives in a local for the whole method. Callees receive it by ref, and it is copied
        // into vu.ACC only at the exits.
        var ACC = vu.ACC;
        var __pc = 0;
        // VF0 is reloaded after each call but never stored back, and the same holds for VI1 and
        // VI5 further down. Any change made to these three locals here is therefore lost when the
        // method returns or calls out.
        var VF0 = vu.VF[0];
        var VF1 = vu.VF[1];
        var VF2 = vu.VF[2];
        var VF3 = vu.VF[3];
        var VF4 = vu.VF[4];
        var VF5 = vu.VF[5];
        var VF7 = vu.VF[7];
        var VF8 = vu.VF[8];
        var VF9 = vu.VF[9];
        var VF10 = vu.VF[10];
        var VF11 = vu.VF[11];
        var VF12 = vu.VF[12];
        var VF13 = vu.VF[13];
        var VF14 = vu.VF[14];
        var VF15 = vu.VF[15];
        var VF16 = vu.VF[16];
        var VF18 = vu.VF[18];
        var VF19 = vu.VF[19];
        var VF20 = vu.VF[20];
        var VF21 = vu.VF[21];
        var VF22 = vu.VF[22];
        var VF23 = vu.VF[23];
        var VF30 = vu.VF[30];
        var VF31 = vu.VF[31];
        var VI1 = vu.VI[1];
        var VI2 = vu.VI[2];
        var VI3 = vu.VI[3];
        var VI4 = vu.VI[4];
        var VI5 = vu.VI[5];
        var VI10 = vu.VI[10];
        var VI11 = vu.VI[11];
        var VI12 = vu.VI[12];
        var VI13 = vu.VI[13];
        var VI14 = vu.VI[14];
        var VI15 = vu.VI[15];
        // VI4 becomes the quadword address of the first record, one past the header at VI1. For
        // example, VI1 = 40 gives VI4 = 41.
        VI4 = (ushort)(VI1 + 1);
        // VI3 ends up as 32767 + 1 = 32768, which has only bit 15 set. It is the value written
        // into halfwords when a position fails the clip test.
        VI3 = 32767;
        VI3++;
        VI12 = 4;
        // These two doublings multiply VI13 by four before it is handed to Sub_Ovl3_17A8; for
        // example, 5 becomes 20. VI13 is overwritten with the loop count once that call returns.
        VI13 += VI13;
        VI13 += VI13;
        VI15 = 1162;
        // __pc counts the instructions in each straight-line block as a fixed amount, here 8.
        // Callees add their own counts through the ref parameter.
        __pc += 8;
        // The callee reads and writes vu.VF and vu.VI, not these locals. The locals must be stored
        // first so that it sees the values set above.
        vu.VF[1] = VF1;
        vu.VF[2] = VF2;
        vu.VF[3] = VF3;
        vu.VF[4] = VF4;
        vu.VF[5] = VF5;
        vu.VF[7] = VF7;
        vu.VF[8] = VF8;
        vu.VF[9] = VF9;
        vu.VF[10] = VF10;
        vu.VF[11] = VF11;
        vu.VF[12] = VF12;
        vu.VF[13] = VF13;
        vu.VF[14] = VF14;
        vu.VF[15] = VF15;
        vu.VF[16] = VF16;
        vu.VF[18] = VF18;
        vu.VF[19] = VF19;
        vu.VF[20] = VF20;
        vu.VF[21] = VF21;
        vu.VF[22] = VF22;
        vu.VF[23] = VF23;
        vu.VF[30] = VF30;
        vu.VF[31] = VF31;
        vu.VI[2] = VI2;
        vu.VI[3] = VI3;
        vu.VI[4] = VI4;
        vu.VI[10] = VI10;
        vu.VI[11] = VI11;
        vu.VI[12] = VI12;
        vu.VI[13] = VI13;
        vu.VI[14] = VI14;
        vu.VI[15] = VI15;
        Sub_Ovl3_17A8(vu, ref __pc, ref ACC, true);
        // The reload picks up whatever the callee left in vu's registers. Every local used after
        // the call comes from this reload, not from the values held before it.
        VF0 = vu.VF[0];
        VF1 = vu.VF[1];
        VF2 = vu.VF[2];
        VF3 = vu.VF[3];
        VF4 = vu.VF[4];
        VF5 = vu.VF[5];
        VF7 = vu.VF[7];
        VF8 = vu.VF[8];
        VF9 = vu.VF[9];
        VF10 = vu.VF[10];
        VF11 = vu.VF[11];
        VF12 = vu.VF[12];
        VF13 = vu.VF[13];
        VF14 = vu.VF[14];
        VF15 = vu.VF[15];
        VF16 = vu.VF[16];
        VF18 = vu.VF[18];
        VF19 = vu.VF[19];
        VF20 = vu.VF[20];
        VF21 = vu.VF[21];
        VF22 = vu.VF[22];
        VF23 = vu.VF[23];
        VF30 = vu.VF[30];
        VF31 = vu.VF[31];
        VI1 = vu.VI[1];
        VI2 = vu.VI[2];
        VI3 = vu.VI[3];
        VI4 = vu.VI[4];
        VI5 = vu.VI[5];
        VI10 = vu.VI[10];
        VI11 = vu.VI[11];
        VI12 = vu.VI[12];
        VI13 = vu.VI[13];
        VI14 = vu.VI[14];
        VI15 = vu.VI[15];
        // The callee may have used up the instruction budget. If __pc has reached 65536, the
        // method stops here instead of running on.
        if (__pc >= 65536)
        {
            // On an early exit, ACC and the counter are published and the locals are saved back.
            // Tpc is left untouched, unlike the normal exit at the end.
            vu.ACC = ACC;
            vu.TotalInstructionsExecuted += __pc;
            vu.VF[1] = VF1;
            vu.VF[2] = VF2;
            vu.VF[3] = VF3;
            vu.VF[4] = VF4;
            vu.VF[5] = VF5;
            vu.VF[7] = VF7;
            vu.VF[8] = VF8;
            vu.VF[9] = VF9;
            vu.VF[10] = VF10;
            vu.VF[11] = VF11;
            vu.VF[12] = VF12;
            vu.VF[13] = VF13;
            vu.VF[14] = VF14;
            vu.VF[15] = VF15;
            vu.VF[16] = VF16;
            vu.VF[18] = VF18;
            vu.VF[19] = VF19;
            vu.VF[20] = VF20;
            vu.VF[21] = VF21;
            vu.VF[22] = VF22;
            vu.VF[23] = VF23;
            vu.VF[30] = VF30;
            vu.VF[31] = VF31;
            vu.VI[2] = VI2;
            vu.VI[3] = VI3;
            vu.VI[4] = VI4;
            vu.VI[10] = VI10;
            vu.VI[11] = VI11;
            vu.VI[12] = VI12;
            vu.VI[13] = VI13;
            vu.VI[14] = VI14;
            vu.VI[15] = VI15;
            return;
        }
        // Fixed loads from quadwords 6, 7 and 8 (byte offsets 96, 112 and 128 divided by 16), and
        // from 67 on the next line. They are read once per call, not once per record.
        VF10 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, 96));
        VF11 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, 112));
        VF12 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, 128));
        VF1 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, 1072));
        // An Sse41.Blend immediate selects lane i of its second operand wherever bit i is set. The
        // ConditionalSelect fallback does the same, taking the lanes marked -1. This line sets
        // VF13.x = VF10.x, and the next line sets VF14.y = VF11.y.
        VF13 = Sse41.IsSupported ? Sse41.Blend(VF13, VF10, 1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), VF10, VF13);
        VF14 = Sse41.IsSupported ? Sse41.Blend(VF14, VF11, 2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), VF11, VF14);
        VF2 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, 1088));
        VF3 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, 1104));
        VF4 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, 1120));
        // Shared arithmetic pattern: the native result is computed first, and each lane's exponent
        // field is tested. If any lane has an all-ones exponent, Ps2Float computes the whole
        // result instead. Otherwise, lanes with a zero exponent are cleared except for the sign
        // bit. For example, the denormal 0x000116C2 becomes 0x00000000, while 0x3F800000 passes
        // unchanged.
        var tmp1 = (VF0 + Vector128.Shuffle(VF11, Vector128.Create(0))).AsUInt32();
        var tmp1Exp = tmp1 & Vector128.Create(0x7F80_0000u);
        // The mask given to each Ps2Float fallback names the same lanes as the blend that follows,
        // with the bits reversed: 8 is lane 0 and 1 is lane 3. So 4u here pairs with blend 2, and
        // 14u elsewhere pairs with blend 7.
        var res1 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp1Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecAdd(VF0, Vector128.Shuffle(VF11, Vector128.Create(0)), 4u) : Vector128.AndNot(tmp1, Vector128.Equals(tmp1Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
        // VF13.y = VF0.y + VF11.x. The shuffle broadcasts VF11.x, and only lane 1 is kept.
        VF13 = Sse41.IsSupported ? Sse41.Blend(VF13, res1, 2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), res1, VF13);
        // VF20 to VF23 come from quadwords 63 to 66. In the loop they are weighted by VF5.x,
        // VF5.y, VF5.z and VF0.w and summed into VF7.
        VF20 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, 1008));
        var tmp2 = (VF0 + Vector128.Shuffle(VF12, Vector128.Create(0))).AsUInt32();
        var tmp2Exp = tmp2 & Vector128.Create(0x7F80_0000u);
        var res2 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp2Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecAdd(VF0, Vector128.Shuffle(VF12, Vector128.Create(0)), 2u) : Vector128.AndNot(tmp2, Vector128.Equals(tmp2Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
        // VF13.z = VF0.z + VF12.x.
        VF13 = Sse41.IsSupported ? Sse41.Blend(VF13, res2, 4) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, 0).AsSingle(), res2, VF13);
        VF21 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, 1024));
        var tmp3 = (VF0 + Vector128.Shuffle(VF10, Vector128.Create(1))).AsUInt32();
        var tmp3Exp = tmp3 & Vector128.Create(0x7F80_0000u);
        var res3 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp3Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecAdd(VF0, Vector128.Shuffle(VF10, Vector128.Create(1)), 8u) : Vector128.AndNot(tmp3, Vector128.Equals(tmp3Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
        // VF14.x = VF0.x + VF10.y.
        VF14 = Sse41.IsSupported ? Sse41.Blend(VF14, res3, 1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), res3, VF14);
        VF22 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, 1040));
        var tmp4 = (VF0 + Vector128.Shuffle(VF12, Vector128.Create(1))).AsUInt32();
        var tmp4Exp = tmp4 & Vector128.Create(0x7F80_0000u);
        var res4 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp4Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecAdd(VF0, Vector128.Shuffle(VF12, Vector128.Create(1)), 2u) : Vector128.AndNot(tmp4, Vector128.Equals(tmp4Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
        // VF14.z = VF0.z + VF12.y. After this, VF13 and VF14 keep their values for the rest of the
        // loop unless a callee changes them.
        VF14 = Sse41.IsSupported ? Sse41.Blend(VF14, res4, 4) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, 0).AsSingle(), res4, VF14);
        VF23 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, 1056));
        // The record count comes from the header quadword at VI1, wrapped to 0x3FF. The loop below
        // consumes it.
        VI13 = vu.LoadInt16((ushort)(VI1 & 0x3FF), 8);
        __pc += 14;
        while (true)
        {
            // The count is decremented before the body runs, and the loop repeats while its signed
            // value stays above zero. A count of 3 gives three passes (2, 1, 0). A count of 0
            // wraps to 0xFFFF, which is -1 as a short, so the body still runs once.
            VI13 = (ushort)(VI13 + -1);
            // VF5 is the first quadword of the record. The address is masked before the shift, so
            // for example VI4 = 0x401 reads byte 16.
            VF5 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, (VI4 & 0x3FF) << 4));
            // Addition binds tighter than &, so this is ((short)VI4 + 1) & 0x3FF. The second
            // quadword of a record at 0x3FF therefore wraps to quadword 0. VI14 is taken from that
            // second quadword.
            VI14 = vu.LoadInt16((short)VI4 + 1 & 0x3FF, 4);
            VF18 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, ((short)VI4 + 1 & 0x3FF) << 4));
            // VF30 is reloaded from byte 15024 on every pass. Later steps overwrite VF30.x, VF30.y
            // and VF30.w, but this pass needs the stored xyz.
            VF30 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, 15024));
            var tmp5 = (VF0 + Vector128.Shuffle(VF5, Vector128.Create(3))).AsUInt32();
            var tmp5Exp = tmp5 & Vector128.Create(0x7F80_0000u);
            var res5 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp5Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecAdd(VF0, Vector128.Shuffle(VF5, Vector128.Create(3)), 8u) : Vector128.AndNot(tmp5, Vector128.Equals(tmp5Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
            // VF16.x = VF0.x + VF5.w, using VF5.w as it was loaded, before it is replaced two
            // steps further on.
            VF16 = Sse41.IsSupported ? Sse41.Blend(VF16, res5, 1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), res5, VF16);
            var tmp6 = (VF9 - VF9).AsUInt32();
            var tmp6Exp = tmp6 & Vector128.Create(0x7F80_0000u);
            // VF9 is cleared by subtracting it from itself. A lane that was infinite or NaN sends
            // the whole operation to Ps2Float.VecSub instead of the native path.
            VF9 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp6Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecSub(VF9, VF9) : Vector128.AndNot(tmp6, Vector128.Equals(tmp6Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
            var tmp7 = (VF9 + Vector128.Shuffle(VF0, Vector128.Create(3))).AsUInt32();
            var tmp7Exp = tmp7 & Vector128.Create(0x7F80_0000u);
            var res7 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp7Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecAdd(VF9, Vector128.Shuffle(VF0, Vector128.Create(3)), 3u) : Vector128.AndNot(tmp7, Vector128.Equals(tmp7Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
            // Lanes z and w become 0 + VF0.w. Lanes x and y stay at the value left by the
            // subtraction.
            VF9 = Sse41.IsSupported ? Sse41.Blend(VF9, res7, 12) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, -1).AsSingle(), res7, VF9);
            var tmp8 = (VF0 + Vector128.Shuffle(VF18, Vector128.Create(0))).AsUInt32();
            var tmp8Exp = tmp8 & Vector128.Create(0x7F80_0000u);
            var res8 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp8Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecAdd(VF0, Vector128.Shuffle(VF18, Vector128.Create(0)), 1u) : Vector128.AndNot(tmp8, Vector128.Equals(tmp8Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
            // VF5.w = VF0.w + VF18.x. The next step subtracts VF0.w again, leaving VF18.x after
            // rounding, and that is the value the sine is taken of.
            VF5 = Sse41.IsSupported ? Sse41.Blend(VF5, res8, 8) : Vector128.ConditionalSelect(Vector128.Create(0, 0, 0, -1).AsSingle(), res8, VF5);
            var tmp9 = (VF5 - Vector128.Shuffle(VF0, Vector128.Create(3))).AsUInt32();
            var tmp9Exp = tmp9 & Vector128.Create(0x7F80_0000u);
            var res9 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp9Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecSub(VF5, Vector128.Shuffle(VF0, Vector128.Create(3)), 1u) : Vector128.AndNot(tmp9, Vector128.Equals(tmp9Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
            VF5 = Sse41.IsSupported ? Sse41.Blend(VF5, res9, 8) : Vector128.ConditionalSelect(Vector128.Create(0, 0, 0, -1).AsSingle(), res9, VF5);
            var tmp10 = (VF8 - VF8).AsUInt32();
            var tmp10Exp = tmp10 & Vector128.Create(0x7F80_0000u);
            // VF8 is cleared the same way as VF9 and is not read again in this method before it is
            // saved.
            VF8 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp10Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecSub(VF8, VF8) : Vector128.AndNot(tmp10, Vector128.Equals(tmp10Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
            // The record pointer advances by two quadwords only after both have been read and VI14
            // has been captured.
            VI4 += 2;
            var tmp11 = (VF30 + VF5).AsUInt32();
            var tmp11Exp = tmp11 & Vector128.Create(0x7F80_0000u);
            var res11 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp11Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecAdd(VF30, VF5, 14u) : Vector128.AndNot(tmp11, Vector128.Equals(tmp11Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
            // VF5.xyz += VF30.xyz, offsetting the position by the fixed vector at byte 15024.
            // VF5.w is left as the sine input.
            VF5 = Sse41.IsSupported ? Sse41.Blend(VF5, res11, 7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), res11, VF5);
            var tmp12 = (VF20 * Vector128.Shuffle(VF5, Vector128.Create(0))).AsUInt32();
            var tmp12Exp = tmp12 & Vector128.Create(0x7F80_0000u);
            // ACC = VF20 * VF5.x in all four lanes. The fallback here passes no lane mask, because
            // every lane is written.
            ACC = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp12Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecMul(VF20, Vector128.Shuffle(VF5, Vector128.Create(0))) : Vector128.AndNot(tmp12, Vector128.Equals(tmp12Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
            var prod13 = (VF21 * Vector128.Shuffle(VF5, Vector128.Create(1))).AsUInt32();
            var prod13Exp = prod13 & Vector128.Create(0x7F80_0000u);
            // Multiply-add pattern: the product is flushed of zero-exponent lanes before it is
            // added to ACC. Ps2Float.VecMadd is used if either the sum or the raw product has an
            // all-ones exponent in any lane.
            var tmp13 = (ACC + Vector128.AndNot(prod13, Vector128.Equals(prod13Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle()).AsUInt32();
            var tmp13Exp = tmp13 & Vector128.Create(0x7F80_0000u);
            // ACC += VF21 * VF5.y.
            ACC = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp13Exp, Vector128.Create(0x7F80_0000u)) | Vector128.Equals(prod13Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecMadd(ACC, VF21, Vector128.Shuffle(VF5, Vector128.Create(1))) : Vector128.AndNot(tmp13, Vector128.Equals(tmp13Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
            var prod14 = (VF22 * Vector128.Shuffle(VF5, Vector128.Create(2))).AsUInt32();
            var prod14Exp = prod14 & Vector128.Create(0x7F80_0000u);
            var tmp14 = (ACC + Vector128.AndNot(prod14, Vector128.Equals(prod14Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle()).AsUInt32();
            var tmp14Exp = tmp14 & Vector128.Create(0x7F80_0000u);
            // ACC += VF22 * VF5.z.
            ACC = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp14Exp, Vector128.Create(0x7F80_0000u)) | Vector128.Equals(prod14Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecMadd(ACC, VF22, Vector128.Shuffle(VF5, Vector128.Create(2))) : Vector128.AndNot(tmp14, Vector128.Equals(tmp14Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
            var prod15 = (VF23 * Vector128.Shuffle(VF0, Vector128.Create(3))).AsUInt32();
            var prod15Exp = prod15 & Vector128.Create(0x7F80_0000u);
            var tmp15 = (ACC + Vector128.AndNot(prod15, Vector128.Equals(prod15Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle()).AsUInt32();
            var tmp15Exp = tmp15 & Vector128.Create(0x7F80_0000u);
            // VF7 = ACC + VF23 * VF0.w. This completes the weighted sum of the four vectors loaded
            // before the loop.
            VF7 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp15Exp, Vector128.Create(0x7F80_0000u)) | Vector128.Equals(prod15Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecMadd(ACC, VF23, Vector128.Shuffle(VF0, Vector128.Create(3))) : Vector128.AndNot(tmp15, Vector128.Equals(tmp15Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
            vu.I = BitConverter.UInt32BitsToSingle(1051371084);
            var tmp16 = (VF7 * Vector128.Create(vu.I)).AsUInt32();
            var tmp16Exp = tmp16 & Vector128.Create(0x7F80_0000u);
            var res16 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp16Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecMul(VF7, Vector128.Create(vu.I), 12u) : Vector128.AndNot(tmp16, Vector128.Equals(tmp16Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
            // Only VF7.x and VF7.y are scaled by I. VF7.z and VF7.w keep the values from the sum.
            VF7 = Sse41.IsSupported ? Sse41.Blend(VF7, res16, 3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), res16, VF7);
            // VF7 is tested against itself, updating vu.ClipFlags.
            vu.ExecClip(VF7, VF7);
            VI11 = 63;
            // Of the twelve bits kept, only the low six decide the branch after the & 63. For
            // example, flags 0x0C1 give 1 and take the failing path, while 0x0C0 give 0 and pass.
            VI10 = (ushort)(vu.ClipFlags & 0xFFF);
            VI11 &= VI10;
            var clipOk = VI11 == 0;
            __pc += 32;
            // Failing path: no callee runs for this record. Four halfwords are set instead, and
            // the next record follows.
            if (!clipOk)
            {
                // The halfwords are at quadwords VI2 + 2, 5, 8 and 11, each wrapped to 0x3FF. They
                // all receive VI3 (32768) in the halfword selected by the last argument.
                vu.StoreInt16((short)VI2 + 2 & 0x3FF, VI3, 1);
                vu.StoreInt16((short)VI2 + 5 & 0x3FF, VI3, 1);
                vu.StoreInt16((short)VI2 + 8 & 0x3FF, VI3, 1);
                vu.StoreInt16((short)VI2 + 11 & 0x3FF, VI3, 1);
                // The output pointer steps by 12 quadwords, the same stride as the passing path,
                // so both paths keep the outputs aligned.
                VI2 += 12;
                // VI13 was decremented at the top of this pass, so a value of 0 here ends the
                // loop.
                var moreClipped = (short)VI13 > 0;
                __pc += 7;
                if (moreClipped)
                {
                    // The budget is checked at the back edge too, so a long batch can still stop
                    // with __pc at or past 65536.
                    if (__pc < 65536)
                    {
                        continue;
                    }
                    vu.ACC = ACC;
                    vu.TotalInstructionsExecuted += __pc;
                    vu.VF[1] = VF1;
                    vu.VF[2] = VF2;
                    vu.VF[3] = VF3;
                    vu.VF[4] = VF4;
                    vu.VF[5] = VF5;
                    vu.VF[7] = VF7;
                    vu.VF[8] = VF8;
                    vu.VF[9] = VF9;
                    vu.VF[10] = VF10;
                    vu.VF[11] = VF11;
                    vu.VF[12] = VF12;
                    vu.VF[13] = VF13;
                    vu.VF[14] = VF14;
                    vu.VF[15] = VF15;
                    vu.VF[16] = VF16;
                    vu.VF[18] = VF18;
                    vu.VF[19] = VF19;
                    vu.VF[20] = VF20;
                    vu.VF[21] = VF21;
                    vu.VF[22] = VF22;
                    vu.VF[23] = VF23;
                    vu.VF[30] = VF30;
                    vu.VF[31] = VF31;
                    vu.VI[2] = VI2;
                    vu.VI[3] = VI3;
                    vu.VI[4] = VI4;
                    vu.VI[10] = VI10;
                    vu.VI[11] = VI11;
                    vu.VI[12] = VI12;
                    vu.VI[13] = VI13;
                    vu.VI[14] = VI14;
                    vu.VI[15] = VI15;
                    return;
                }
                // The two counted instructions cover the exit branch before control leaves the
                // loop.
                __pc += 2;
                break;
            }
            // The sine is computed with MathF.Sin, not through Ps2Float. Both P and PendingP hold
            // it when Sub_Ovl3_1C90 runs.
            vu.P = vu.PendingP = MathF.Sin(VF5.GetElement(3));
            // VI15 is set to a fixed value before the call and is stored into vu.VI[15] with the
            // other registers.
            VI15 = 0x4C3;
            vu.P = vu.PendingP;
            __pc += 2;
            vu.VF[1] = VF1;
            vu.VF[2] = VF2;
            vu.VF[3] = VF3;
            vu.VF[4] = VF4;
            vu.VF[5] = VF5;
            vu.VF[7] = VF7;
            vu.VF[8] = VF8;
            vu.VF[9] = VF9;
            vu.VF[10] = VF10;
            vu.VF[11] = VF11;
            vu.VF[12] = VF12;
            vu.VF[13] = VF13;
            vu.VF[14] = VF14;
            vu.VF[15] = VF15;
            vu.VF[16] = VF16;
            vu.VF[18] = VF18;
            vu.VF[19] = VF19;
            vu.VF[20] = VF20;
            vu.VF[21] = VF21;
            vu.VF[22] = VF22;
            vu.VF[23] = VF23;
            vu.VF[30] = VF30;
            vu.VF[31] = VF31;
            vu.VI[2] = VI2;
            vu.VI[3] = VI3;
            vu.VI[4] = VI4;
            vu.VI[10] = VI10;
            vu.VI[11] = VI11;
            vu.VI[12] = VI12;
            vu.VI[13] = VI13;
            vu.VI[14] = VI14;
            vu.VI[15] = VI15;
            // Sub_Ovl3_1C90 runs on the stored registers and may advance __pc and ACC through the
            // refs.
            Sub_Ovl3_1C90(vu, ref __pc, ref ACC, true);
            VF0 = vu.VF[0];
            VF1 = vu.VF[1];
            VF2 = vu.VF[2];
            VF3 = vu.VF[3];
            VF4 = vu.VF[4];
            VF5 = vu.VF[5];
            VF7 = vu.VF[7];
            VF8 = vu.VF[8];
            VF9 = vu.VF[9];
            VF10 = vu.VF[10];
            VF11 = vu.VF[11];
            VF12 = vu.VF[12];
            VF13 = vu.VF[13];
            VF14 = vu.VF[14];
            VF15 = vu.VF[15];
            VF16 = vu.VF[16];
            VF18 = vu.VF[18];
            VF19 = vu.VF[19];
            VF20 = vu.VF[20];
            VF21 = vu.VF[21];
            VF22 = vu.VF[22];
            VF23 = vu.VF[23];
            VF30 = vu.VF[30];
            VF31 = vu.VF[31];
            VI1 = vu.VI[1];
            VI2 = vu.VI[2];
            VI3 = vu.VI[3];
            VI4 = vu.VI[4];
            VI5 = vu.VI[5];
            VI10 = vu.VI[10];
            VI11 = vu.VI[11];
            VI12 = vu.VI[12];
            VI13 = vu.VI[13];
            VI14 = vu.VI[14];
            VI15 = vu.VI[15];
            // This budget check follows the same rule as after the first call.
            if (__pc >= 65536)
            {
                vu.ACC = ACC;
                vu.TotalInstructionsExecuted += __pc;
                vu.VF[1] = VF1;
                vu.VF[2] = VF2;
                vu.VF[3] = VF3;
                vu.VF[4] = VF4;
                vu.VF[5] = VF5;
                vu.VF[7] = VF7;
                vu.VF[8] = VF8;
                vu.VF[9] = VF9;
                vu.VF[10] = VF10;
                vu.VF[11] = VF11;
                vu.VF[12] = VF12;
                vu.VF[13] = VF13;
                vu.VF[14] = VF14;
                vu.VF[15] = VF15;
                vu.VF[16] = VF16;
                vu.VF[18] = VF18;
                vu.VF[19] = VF19;
                vu.VF[20] = VF20;
                vu.VF[21] = VF21;
                vu.VF[22] = VF22;
                vu.VF[23] = VF23;
                vu.VF[30] = VF30;
                vu.VF[31] = VF31;
                vu.VI[2] = VI2;
                vu.VI[3] = VI3;
                vu.VI[4] = VI4;
                vu.VI[10] = VI10;
                vu.VI[11] = VI11;
                vu.VI[12] = VI12;
                vu.VI[13] = VI13;
                vu.VI[14] = VI14;
                vu.VI[15] = VI15;
                return;
            }
            // The shuffle (1, 2, 3, 0) rotates VF0 so that lane 3 receives element 0. Only that
            // lane is kept, so VF30.w = VF0.x.
            VF30 = Sse41.IsSupported ? Sse41.Blend(VF30, Vector128.Shuffle(VF0, Vector128.Create(1, 2, 3, 0)), (byte)8) : Vector128.ConditionalSelect(Vector128.Create(0, 0, 0, -1).AsSingle(), Vector128.Shuffle(VF0, Vector128.Create(1, 2, 3, 0)), VF30);
            // VF15.x takes vu.P as it stands after the callee, which was the sine when the call
            // began.
            VF15 = Sse41.IsSupported ? Sse41.Blend(VF15, Vector128.Create(vu.P), 1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), Vector128.Create(vu.P), VF15);
            var tmp17 = (VF0 + Vector128.Shuffle(VF0, Vector128.Create(3))).AsUInt32();
            var tmp17Exp = tmp17 & Vector128.Create(0x7F80_0000u);
            var res17 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp17Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecAdd(VF0, Vector128.Shuffle(VF0, Vector128.Create(3)), 8u) : Vector128.AndNot(tmp17, Vector128.Equals(tmp17Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
            // VF31.x = VF0.x + VF0.w.
            VF31 = Sse41.IsSupported ? Sse41.Blend(VF31, res17, 1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), res17, VF31);
            var tmp18 = (VF15 * VF15).AsUInt32();
            var tmp18Exp = tmp18 & Vector128.Create(0x7F80_0000u);
            var res18 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp18Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecMul(VF15, VF15, 8u) : Vector128.AndNot(tmp18, Vector128.Equals(tmp18Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
            // VF30.x = VF15.x squared.
            VF30 = Sse41.IsSupported ? Sse41.Blend(VF30, res18, 1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), res18, VF30);
            var tmp19 = (VF31 - VF30).AsUInt32();
            var tmp19Exp = tmp19 & Vector128.Create(0x7F80_0000u);
            var res19 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp19Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecSub(VF31, VF30, 8u) : Vector128.AndNot(tmp19, Vector128.Equals(tmp19Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
            // VF30.x = VF31.x - VF15.x². If VF31.x were 1 and the sine 0.6, this would give 0.64.
            VF30 = Sse41.IsSupported ? Sse41.Blend(VF30, res19, 1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), res19, VF30);
            vu.P = vu.PendingP = Ps2Float.Sqrt(VF30.GetElement(0));
            vu.P = vu.PendingP;
            // VF15.y = Ps2Float.Sqrt(VF30.x); for the 0.64 above, that is 0.8. VF15 now holds the
            // sine in x and this root in y.
            VF15 = Sse41.IsSupported ? Sse41.Blend(VF15, Vector128.Create(vu.P), 2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), Vector128.Create(vu.P), VF15);
            // VI14 comes from the record's second quadword. Any non-zero value replaces VF15.x and
            // VF15.y with VF0 minus themselves, and that step counts one extra instruction.
            var skipNegate = VI14 == 0;
            __pc += 10;
            if (!skipNegate)
            {
                var tmp20 = (VF0 - VF15).AsUInt32();
                var tmp20Exp = tmp20 & Vector128.Create(0x7F80_0000u);
                var res20 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp20Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecSub(VF0, VF15, 12u) : Vector128.AndNot(tmp20, Vector128.Equals(tmp20Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
                VF15 = Sse41.IsSupported ? Sse41.Blend(VF15, res20, 3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), res20, VF15);
                __pc += 1;
            }
            var tmp21 = (VF16 * Vector128.Shuffle(VF15, Vector128.Create(1))).AsUInt32();
            var tmp21Exp = tmp21 & Vector128.Create(0x7F80_0000u);
            var res21 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp21Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecMul(VF16, Vector128.Shuffle(VF15, Vector128.Create(1)), 8u) : Vector128.AndNot(tmp21, Vector128.Equals(tmp21Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
            // VF30.x = VF16.x * VF15.y.
            VF30 = Sse41.IsSupported ? Sse41.Blend(VF30, res21, 1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), res21, VF30);
            var tmp22 = (VF16 * Vector128.Shuffle(VF15, Vector128.Create(0))).AsUInt32();
            var tmp22Exp = tmp22 & Vector128.Create(0x7F80_0000u);
            var res22 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp22Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecMul(VF16, Vector128.Shuffle(VF15, Vector128.Create(0)), 4u) : Vector128.AndNot(tmp22, Vector128.Equals(tmp22Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
            // VF30.y = VF16.x * VF15.x.
            VF30 = Sse41.IsSupported ? Sse41.Blend(VF30, res22, 2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), res22, VF30);
            var tmp23 = (VF13 * Vector128.Shuffle(VF30, Vector128.Create(0))).AsUInt32();
            var tmp23Exp = tmp23 & Vector128.Create(0x7F80_0000u);
            var res23 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp23Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecMul(VF13, Vector128.Shuffle(VF30, Vector128.Create(0)), 14u) : Vector128.AndNot(tmp23, Vector128.Equals(tmp23Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
            // ACC.xyz = VF13 * VF30.x, while ACC.w keeps the value from the VF7 sum.
            ACC = Sse41.IsSupported ? Sse41.Blend(ACC, res23, 7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), res23, ACC);
            var prod24 = (VF14 * Vector128.Shuffle(VF30, Vector128.Create(1))).AsUInt32();
            var prod24Exp = prod24 & Vector128.Create(0x7F80_0000u);
            var tmp24 = (ACC + Vector128.AndNot(prod24, Vector128.Equals(prod24Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle()).AsUInt32();
            var tmp24Exp = tmp24 & Vector128.Create(0x7F80_0000u);
            var res24 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp24Exp, Vector128.Create(0x7F80_0000u)) | Vector128.Equals(prod24Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecMadd(ACC, VF14, Vector128.Shuffle(VF30, Vector128.Create(1)), 14u) : Vector128.AndNot(tmp24, Vector128.Equals(tmp24Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
            // VF18.xyz = ACC + VF14 * VF30.y. VF18.w keeps the loaded value.
            VF18 = Sse41.IsSupported ? Sse41.Blend(VF18, res24, 7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), res24, VF18);
            var tmp25 = (VF16 * VF15).AsUInt32();
            var tmp25Exp = tmp25 & Vector128.Create(0x7F80_0000u);
            var res25 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp25Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecMul(VF16, VF15, 12u) : Vector128.AndNot(tmp25, Vector128.Equals(tmp25Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
            // VF31.x = VF16.x * VF15.x and VF31.y = VF16.y * VF15.y. This overwrites the VF31.x
            // that fed the square root.
            VF31 = Sse41.IsSupported ? Sse41.Blend(VF31, res25, 3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), res25, VF31);
            var tmp26 = (VF13 * Vector128.Shuffle(VF31, Vector128.Create(0))).AsUInt32();
            var tmp26Exp = tmp26 & Vector128.Create(0x7F80_0000u);
            var res26 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp26Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecMul(VF13, Vector128.Shuffle(VF31, Vector128.Create(0)), 14u) : Vector128.AndNot(tmp26, Vector128.Equals(tmp26Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
            // ACC.xyz = VF13 * VF31.x.
            ACC = Sse41.IsSupported ? Sse41.Blend(ACC, res26, 7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), res26, ACC);
            var prod27 = (VF14 * Vector128.Shuffle(VF31, Vector128.Create(1))).AsUInt32();
            var prod27Exp = prod27 & Vector128.Create(0x7F80_0000u);
            var tmp27 = (ACC - Vector128.AndNot(prod27, Vector128.Equals(prod27Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle()).AsUInt32();
            var tmp27Exp = tmp27 & Vector128.Create(0x7F80_0000u);
            var res27 = Vector128.ExtractMostSignificantBits(Vector128.Equals(tmp27Exp, Vector128.Create(0x7F80_0000u)) | Vector128.Equals(prod27Exp, Vector128.Create(0x7F80_0000u))) != 0 ? Ps2Float.VecMsub(ACC, VF14, Vector128.Shuffle(VF31, Vector128.Create(1)), 14u) : Vector128.AndNot(tmp27, Vector128.Equals(tmp27Exp, Vector128<uint>.Zero) & Vector128.Create(~0x8000_0000u)).AsSingle();
            // VF19.xyz = ACC - VF14 * VF31.y. The subtract path uses the same flush and fallback
            // rules as the multiply-add, through VecMsub.
            VF19 = Sse41.IsSupported ? Sse41.Blend(VF19, res27, 7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), res27, VF19);
            // VI15 is set before the call to Sub_Ovl3_1F48, which gets VF18 and VF19 along with
            // the other stored registers.
            VI15 = 0x4D7;
            __pc += 9;
            vu.VF[1] = VF1;
            vu.VF[2] = VF2;
            vu.VF[3] = VF3;
            vu.VF[4] = VF4;
            vu.VF[5] = VF5;
            vu.VF[7] = VF7;
            vu.VF[8] = VF8;
            vu.VF[9] = VF9;
            vu.VF[10] = VF10;
            vu.VF[11] = VF11;
            vu.VF[12] = VF12;
            vu.VF[13] = VF13;
            vu.VF[14] = VF14;
            vu.VF[15] = VF15;
            vu.VF[16] = VF16;
            vu.VF[18] = VF18;
            vu.VF[19] = VF19;
            vu.VF[20] = VF20;
            vu.VF[21] = VF21;
            vu.VF[22] = VF22;
            vu.VF[23] = VF23;
            vu.VF[30] = VF30;
            vu.VF[31] = VF31;
            vu.VI[2] = VI2;
            vu.VI[3] = VI3;
            vu.VI[4] = VI4;
            vu.VI[10] = VI10;
            vu.VI[11] = VI11;
            vu.VI[12] = VI12;
            vu.VI[13] = VI13;
            vu.VI[14] = VI14;
            vu.VI[15] = VI15;
            Sub_Ovl3_1F48(vu, ref __pc, ref ACC, true);
            VF0 = vu.VF[0];
            VF1 = vu.VF[1];
            VF2 = vu.VF[2];
            VF3 = vu.VF[3];
            VF4 = vu.VF[4];
            VF5 = vu.VF[5];
            VF7 = vu.VF[7];
            VF8 = vu.VF[8];
            VF9 = vu.VF[9];
            VF10 = vu.VF[10];
            VF11 = vu.VF[11];
            VF12 = vu.VF[12];
            VF13 = vu.VF[13];
            VF14 = vu.VF[14];
            VF15 = vu.VF[15];
            VF16 = vu.VF[16];
            VF18 = vu.VF[18];
            VF19 = vu.VF[19];
            VF20 = vu.VF[20];
            VF21 = vu.VF[21];
            VF22 = vu.VF[22];
            VF23 = vu.VF[23];
            VF30 = vu.VF[30];
            VF31 = vu.VF[31];
            VI1 = vu.VI[1];
            VI2 = vu.VI[2];
            VI3 = vu.VI[3];
            VI4 = vu.VI[4];
            VI5 = vu.VI[5];
            VI10 = vu.VI[10];
            VI11 = vu.VI[11];
            VI12 = vu.VI[12];
            VI13 = vu.VI[13];
            VI14 = vu.VI[14];
            VI15 = vu.VI[15];
            if (__pc >= 65536)
            {
                vu.ACC = ACC;
                vu.TotalInstructionsExecuted += __pc;
                vu.VF[1] = VF1;
                vu.VF[2] = VF2;
                vu.VF[3] = VF3;
                vu.VF[4] = VF4;
                vu.VF[5] = VF5;
                vu.VF[7] = VF7;
                vu.VF[8] = VF8;
                vu.VF[9] = VF9;
                vu.VF[10] = VF10;
                vu.VF[11] = VF11;
                vu.VF[12] = VF12;
                vu.VF[13] = VF13;
                vu.VF[14] = VF14;
                vu.VF[15] = VF15;
                vu.VF[16] = VF16;
                vu.VF[18] = VF18;
                vu.VF[19] = VF19;
                vu.VF[20] = VF20;
                vu.VF[21] = VF21;
                vu.VF[22] = VF22;
                vu.VF[23] = VF23;
                vu.VF[30] = VF30;
                vu.VF[31] = VF31;
                vu.VI[2] = VI2;
                vu.VI[3] = VI3;
                vu.VI[4] = VI4;
                vu.VI[10] = VI10;
                vu.VI[11] = VI11;
                vu.VI[12] = VI12;
                vu.VI[13] = VI13;
                vu.VI[14] = VI14;
                vu.VI[15] = VI15;
                return;
            }
            // VI13, VI2 and VI4 were reloaded from vu after the callee, so any change the callee
            // makes to them steers the count and the pointers.
            var moreVertices = (short)VI13 > 0;
            // The output pointer advances by 12 quadwords, matching the failing path.
            VI2 += 12;
            __pc += 2;
            if (moreVertices)
            {
                if (__pc < 65536)
                {
                    continue;
                }
                vu.ACC = ACC;
                vu.TotalInstructionsExecuted += __pc;
                vu.VF[1] = VF1;
                vu.VF[2] = VF2;
                vu.VF[3] = VF3;
                vu.VF[4] = VF4;
                vu.VF[5] = VF5;
                vu.VF[7] = VF7;
                vu.VF[8] = VF8;
                vu.VF[9] = VF9;
                vu.VF[10] = VF10;
                vu.VF[11] = VF11;
                vu.VF[12] = VF12;
                vu.VF[13] = VF13;
                vu.VF[14] = VF14;
                vu.VF[15] = VF15;
                vu.VF[16] = VF16;
                vu.VF[18] = VF18;
                vu.VF[19] = VF19;
                vu.VF[20] = VF20;
                vu.VF[21] = VF21;
                vu.VF[22] = VF22;
                vu.VF[23] = VF23;
                vu.VF[30] = VF30;
                vu.VF[31] = VF31;
                vu.VI[2] = VI2;
                vu.VI[3] = VI3;
                vu.VI[4] = VI4;
                vu.VI[10] = VI10;
                vu.VI[11] = VI11;
                vu.VI[12] = VI12;
                vu.VI[13] = VI13;
                vu.VI[14] = VI14;
                vu.VI[15] = VI15;
                return;
            }
            break;
        }
        // When the flag is set, VI5's value is passed directly and the locals are not stored
        // first.
        if (vu.XgKickUsesOnlyPacketData)
        {
            vu.ExecXgKickAddress(VI5);
        }
        else
        {
            // The other XgKick path is given the register number 5, not its value. The locals are
            // stored first so that vu's registers are current, then reloaded afterwards.
            vu.VF[1] = VF1;
            vu.VF[2] = VF2;
            vu.VF[3] = VF3;
            vu.VF[4] = VF4;
            vu.VF[5] = VF5;
            vu.VF[7] = VF7;
            vu.VF[8] = VF8;
            vu.VF[9] = VF9;
            vu.VF[10] = VF10;
            vu.VF[11] = VF11;
            vu.VF[12] = VF12;
            vu.VF[13] = VF13;
            vu.VF[14] = VF14;
            vu.VF[15] = VF15;
            vu.VF[16] = VF16;
            vu.VF[18] = VF18;
            vu.VF[19] = VF19;
            vu.VF[20] = VF20;
            vu.VF[21] = VF21;
            vu.VF[22] = VF22;
            vu.VF[23] = VF23;
            vu.VF[30] = VF30;
            vu.VF[31] = VF31;
            vu.VI[2] = VI2;
            vu.VI[3] = VI3;
            vu.VI[4] = VI4;
            vu.VI[10] = VI10;
            vu.VI[11] = VI11;
            vu.VI[12] = VI12;
            vu.VI[13] = VI13;
            vu.VI[14] = VI14;
            vu.VI[15] = VI15;
            vu.ExecXgKick(5);
            VF0 = vu.VF[0];
            VF1 = vu.VF[1];
            VF2 = vu.VF[2];
            VF3 = vu.VF[3];
            VF4 = vu.VF[4];
            VF5 = vu.VF[5];
            VF7 = vu.VF[7];
            VF8 = vu.VF[8];
            VF9 = vu.VF[9];
            VF10 = vu.VF[10];
            VF11 = vu.VF[11];
            VF12 = vu.VF[12];
            VF13 = vu.VF[13];
            VF14 = vu.VF[14];
            VF15 = vu.VF[15];
            VF16 = vu.VF[16];
            VF18 = vu.VF[18];
            VF19 = vu.VF[19];
            VF20 = vu.VF[20];
            VF21 = vu.VF[21];
            VF22 = vu.VF[22];
            VF23 = vu.VF[23];
            VF30 = vu.VF[30];
            VF31 = vu.VF[31];
            VI1 = vu.VI[1];
            VI2 = vu.VI[2];
            VI3 = vu.VI[3];
            VI4 = vu.VI[4];
            VI5 = vu.VI[5];
            VI10 = vu.VI[10];
            VI11 = vu.VI[11];
            VI12 = vu.VI[12];
            VI13 = vu.VI[13];
            VI14 = vu.VI[14];
            VI15 = vu.VI[15];
        }
        // VI15 is set to a fixed value before the final call.
        VI15 = 0x4DD;
        __pc += 4;
        vu.VF[1] = VF1;
        vu.VF[2] = VF2;
        vu.VF[3] = VF3;
        vu.VF[4] = VF4;
        vu.VF[5] = VF5;
        vu.VF[7] = VF7;
        vu.VF[8] = VF8;
        vu.VF[9] = VF9;
        vu.VF[10] = VF10;
        vu.VF[11] = VF11;
        vu.VF[12] = VF12;
        vu.VF[13] = VF13;
        vu.VF[14] = VF14;
        vu.VF[15] = VF15;
        vu.VF[16] = VF16;
        vu.VF[18] = VF18;
        vu.VF[19] = VF19;
        vu.VF[20] = VF20;
        vu.VF[21] = VF21;
        vu.VF[22] = VF22;
        vu.VF[23] = VF23;
        vu.VF[30] = VF30;
        vu.VF[31] = VF31;
        vu.VI[2] = VI2;
        vu.VI[3] = VI3;
        vu.VI[4] = VI4;
        vu.VI[10] = VI10;
        vu.VI[11] = VI11;
        vu.VI[12] = VI12;
        vu.VI[13] = VI13;
        vu.VI[14] = VI14;
        vu.VI[15] = VI15;
        // Sub_Base0_0380 follows the same store, call and reload bracket as the earlier callees.
        Sub_Base0_0380(vu, ref __pc, ref ACC, true);
        VF0 = vu.VF[0];
        VF1 = vu.VF[1];
        VF2 = vu.VF[2];
        VF3 = vu.VF[3];
        VF4 = vu.VF[4];
        VF5 = vu.VF[5];
        VF7 = vu.VF[7];
        VF8 = vu.VF[8];
        VF9 = vu.VF[9];
        VF10 = vu.VF[10];
        VF11 = vu.VF[11];
        VF12 = vu.VF[12];
        VF13 = vu.VF[13];
        VF14 = vu.VF[14];
        VF15 = vu.VF[15];
        VF16 = vu.VF[16];
        VF18 = vu.VF[18];
        VF19 = vu.VF[19];
        VF20 = vu.VF[20];
        VF21 = vu.VF[21];
        VF22 = vu.VF[22];
        VF23 = vu.VF[23];
        VF30 = vu.VF[30];
        VF31 = vu.VF[31];
        VI1 = vu.VI[1];
        VI2 = vu.VI[2];
        VI3 = vu.VI[3];
        VI4 = vu.VI[4];
        VI5 = vu.VI[5];
        VI10 = vu.VI[10];
        VI11 = vu.VI[11];
        VI12 = vu.VI[12];
        VI13 = vu.VI[13];
        VI14 = vu.VI[14];
        VI15 = vu.VI[15];
        // If this last callee reached the budget, the method returns without setting Tpc.
        if (__pc >= 65536)
        {
            vu.ACC = ACC;
            vu.TotalInstructionsExecuted += __pc;
            vu.VF[1] = VF1;
            vu.VF[2] = VF2;
            vu.VF[3] = VF3;
            vu.VF[4] = VF4;
            vu.VF[5] = VF5;
            vu.VF[7] = VF7;
            vu.VF[8] = VF8;
            vu.VF[9] = VF9;
            vu.VF[10] = VF10;
            vu.VF[11] = VF11;
            vu.VF[12] = VF12;
            vu.VF[13] = VF13;
            vu.VF[14] = VF14;
            vu.VF[15] = VF15;
            vu.VF[16] = VF16;
            vu.VF[18] = VF18;
            vu.VF[19] = VF19;
            vu.VF[20] = VF20;
            vu.VF[21] = VF21;
            vu.VF[22] = VF22;
            vu.VF[23] = VF23;
            vu.VF[30] = VF30;
            vu.VF[31] = VF31;
            vu.VI[2] = VI2;
            vu.VI[3] = VI3;
            vu.VI[4] = VI4;
            vu.VI[10] = VI10;
            vu.VI[11] = VI11;
            vu.VI[12] = VI12;
            vu.VI[13] = VI13;
            vu.VI[14] = VI14;
            vu.VI[15] = VI15;
            return;
        }
        // Normal exit: only this path sets vu.Tpc, and it adds the two counted instructions before
        // publishing __pc and storing the registers.
        __pc += 2;
        vu.ACC = ACC;
        vu.Tpc = 0x26F8;
        vu.TotalInstructionsExecuted += __pc;
        vu.VF[1] = VF1;
        vu.VF[2] = VF2;
        vu.VF[3] = VF3;
        vu.VF[4] = VF4;
        vu.VF[5] = VF5;
        vu.VF[7] = VF7;
        vu.VF[8] = VF8;
        vu.VF[9] = VF9;
        vu.VF[10] = VF10;
        vu.VF[11] = VF11;
        vu.VF[12] = VF12;
        vu.VF[13] = VF13;
        vu.VF[14] = VF14;
        vu.VF[15] = VF15;
        vu.VF[16] = VF16;
        vu.VF[18] = VF18;
        vu.VF[19] = VF19;
        vu.VF[20] = VF20;
        vu.VF[21] = VF21;
        vu.VF[22] = VF22;
        vu.VF[23] = VF23;
        vu.VF[30] = VF30;
        vu.VF[31] = VF31;
        vu.VI[2] = VI2;
        vu.VI[3] = VI3;
        vu.VI[4] = VI4;
        vu.VI[10] = VI10;
        vu.VI[11] = VI11;
        vu.VI[12] = VI12;
        vu.VI[13] = VI13;
        vu.VI[14] = VI14;
        vu.VI[15] = VI15;
    }
}
