/*
 * Runs one fixed stretch of vector-unit work on a Vu1State. It caches the VF and VI registers it
 * uses in locals and reads an entry count from the quadword at Top. It then loops over pairs of
 * input quadwords: each pair builds vf5, which the matrix in vf20–vf23 transforms into vf7 before
 * a clip test. Passes with any of the latest six clip bits set only store vi3 into four output
 * slots; the others run Sub_Ovl3_1C90 and Sub_Ovl3_1F48. After the loop it issues an XGKICK, calls
 * Sub_Base0_0380 and sets Tpc. Locals go back to vu before each subroutine call and are reloaded
 * after it, with acc and loopCount passed by ref; a loopCount past 0xFFFF makes the method save
 * its state and return early.
 */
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
    /// Expects vu.Top to index a header quadword whose x field holds the entry count, followed by
    /// two input quadwords per entry; the attribute keeps the JIT from inlining this large body
    /// into its caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Ovl3_26F8(Vu1State vu)
    {
        // Raw reference to DataMem's first byte; every LQ below reads 16 bytes at a byte offset
        // from it with no bounds check. Dynamic offsets are built as (index & 1023) << 4, so they
        // fall in 0..16368, while the fixed offsets reach 15040. Example: vi4 = 1030 gives 1030 &
        // 1023 = 6, byte offset 96.
        ref var dataMemRef = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        // ACC lives in this local for the whole method; subroutines receive it by ref, and vu.ACC
        // is written only at the exits.
        var acc = vu.ACC;
        // Running count of executed instructions: each straight-line block adds its own length,
        // subroutines add to it through the ref, and every exit adds the total to
        // vu.TotalInstructionsExecuted.
        int loopCount = 0;
        // Register cache. vf0 and vi5 are read from vu but never stored back, so this method
        // treats them as inputs only; the other cached registers are written back before each
        // subroutine call and at each exit.
        var vf0 = vu.VF[0];
        var vf1 = vu.VF[1];
        var vf2 = vu.VF[2];
        var vf3 = vu.VF[3];
        var vf4 = vu.VF[4];
        var vf5 = vu.VF[5];
        var vf7 = vu.VF[7];
        var vf8 = vu.VF[8];
        var vf9 = vu.VF[9];
        var vf10 = vu.VF[10];
        var vf11 = vu.VF[11];
        var vf12 = vu.VF[12];
        var vf13 = vu.VF[13];
        var vf14 = vu.VF[14];
        var vf16 = vu.VF[16];
        var vf18 = vu.VF[18];
        var vf19 = vu.VF[19];
        var vf20 = vu.VF[20];
        var vf21 = vu.VF[21];
        var vf22 = vu.VF[22];
        var vf23 = vu.VF[23];
        var vf26 = vu.VF[26];
        var vf30 = vu.VF[30];
        ushort vi1 = vu.VI[1];
        ushort vi2 = vu.VI[2];
        ushort vi3 = vu.VI[3];
        ushort vi4 = vu.VI[4];
        ushort vi5 = vu.VI[5];
        ushort vi10 = vu.VI[10];
        ushort vi11 = vu.VI[11];
        ushort vi12 = vu.VI[12];
        ushort vi13 = vu.VI[13];
        ushort vi14 = vu.VI[14];
        ushort vi15 = vu.VI[15];
        // vi1 takes Top, replacing the cached VI[1], and is the header index for both count reads.
        vi1 = vu.Top;
        // Field masks follow x=8, y=4, z=2, w=1: every Ps2Float call below pairs 8u with blend bit
        // 1 (lane 0), 4u with bit 2, 2u with bit 4 and 1u with bit 8. So 8u here reads the
        // header's x field.
        vi13 = vu.LoadInt16(vi1 & 1023, 8u);
        // vi4 points at the quadword right after the header, the loop's first input. Below, vi3
        // becomes 0x8000 (32767 + 1 wrapped to ushort), vi12 becomes 4, and vi13 is doubled twice,
        // so a count of 5 reaches Sub_Ovl3_17A8 as 20.
        vi4 = (ushort)(vi1 + 1);
        // IADDIU
        vi3 = unchecked((ushort)(32767 + 1));
        // IADDIU
        vi12 = 4;
        // IADD
        vi13 = unchecked((ushort)(vi13 + vi13));
        // IADD
        vi13 = unchecked((ushort)(vi13 + vi13));
        // IADDIU
        vi15 = 1257;
        // Ten instructions for the block before the first call.
        loopCount += 10;
        // Sub_Ovl3_17A8 works on vu.VF and vu.VI, not on these locals, so they are written back
        // first. vi15 carries 1257 into this call, and each later call gets its own value in vi15:
        // 1325, 1329 and 1335.
        vu.VF[1] = vf1;
        vu.VF[2] = vf2;
        vu.VF[3] = vf3;
        vu.VF[4] = vf4;
        vu.VF[5] = vf5;
        vu.VF[7] = vf7;
        vu.VF[8] = vf8;
        vu.VF[9] = vf9;
        vu.VF[10] = vf10;
        vu.VF[11] = vf11;
        vu.VF[12] = vf12;
        vu.VF[13] = vf13;
        vu.VF[14] = vf14;
        vu.VF[16] = vf16;
        vu.VF[18] = vf18;
        vu.VF[19] = vf19;
        vu.VF[20] = vf20;
        vu.VF[21] = vf21;
        vu.VF[22] = vf22;
        vu.VF[23] = vf23;
        vu.VF[26] = vf26;
        vu.VF[30] = vf30;
        vu.VI[1] = vi1;
        vu.VI[2] = vi2;
        vu.VI[3] = vi3;
        vu.VI[4] = vi4;
        vu.VI[10] = vi10;
        vu.VI[11] = vi11;
        vu.VI[12] = vi12;
        vu.VI[13] = vi13;
        vu.VI[14] = vi14;
        vu.VI[15] = vi15;
        // --- Subroutine from 0x17A8 ---
        Sub_Ovl3_17A8(vu, ref loopCount, ref acc, unchecked(true));
        // Reload everything the subroutine may have changed; vf0 and vi5 are refreshed here too,
        // even though they are never stored back.
        vf0 = vu.VF[0];
        vf1 = vu.VF[1];
        vf2 = vu.VF[2];
        vf3 = vu.VF[3];
        vf4 = vu.VF[4];
        vf5 = vu.VF[5];
        vf7 = vu.VF[7];
        vf8 = vu.VF[8];
        vf9 = vu.VF[9];
        vf10 = vu.VF[10];
        vf11 = vu.VF[11];
        vf12 = vu.VF[12];
        vf13 = vu.VF[13];
        vf14 = vu.VF[14];
        vf16 = vu.VF[16];
        vf18 = vu.VF[18];
        vf19 = vu.VF[19];
        vf20 = vu.VF[20];
        vf21 = vu.VF[21];
        vf22 = vu.VF[22];
        vf23 = vu.VF[23];
        vf26 = vu.VF[26];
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
        vi14 = vu.VI[14];
        vi15 = vu.VI[15];
        // Budget exit: with more than 0xFFFF counted instructions, it stores ACC, the count and
        // the registers, then returns without touching Tpc. The same exit follows every later
        // call.
        if (loopCount > 0xFFFF)
        {
            vu.ACC = acc;
            vu.TotalInstructionsExecuted += loopCount;
            vu.VF[1] = vf1;
            vu.VF[2] = vf2;
            vu.VF[3] = vf3;
            vu.VF[4] = vf4;
            vu.VF[5] = vf5;
            vu.VF[7] = vf7;
            vu.VF[8] = vf8;
            vu.VF[9] = vf9;
            vu.VF[10] = vf10;
            vu.VF[11] = vf11;
            vu.VF[12] = vf12;
            vu.VF[13] = vf13;
            vu.VF[14] = vf14;
            vu.VF[16] = vf16;
            vu.VF[18] = vf18;
            vu.VF[19] = vf19;
            vu.VF[20] = vf20;
            vu.VF[21] = vf21;
            vu.VF[22] = vf22;
            vu.VF[23] = vf23;
            vu.VF[26] = vf26;
            vu.VF[30] = vf30;
            vu.VI[1] = vi1;
            vu.VI[2] = vi2;
            vu.VI[3] = vi3;
            vu.VI[4] = vi4;
            vu.VI[10] = vi10;
            vu.VI[11] = vi11;
            vu.VI[12] = vi12;
            vu.VI[13] = vi13;
            vu.VI[14] = vi14;
            vu.VI[15] = vi15;
            return;
        }
        // LQ
        vf10 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMemRef, 96));
        // LQ
        vf11 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMemRef, 112));
        // LQ
        vf12 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMemRef, 128));
        // LQ
        vf1 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMemRef, 1072));
        // vf10–vf12 come from quadwords 6–8 and vf1–vf4 from 67–70. vf1–vf4 are not read again
        // here and reach the subroutines only through the register file. This masked move copies
        // vf10.x into vf13.x, and the next one copies vf11.y into vf14.y.
        vf13 = Sse41.IsSupported ? Sse41.Blend(vf13, vf10, (byte)1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), vf10, vf13);
        vf14 = Sse41.IsSupported ? Sse41.Blend(vf14, vf11, (byte)2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), vf11, vf14);
        // LQ
        vf2 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMemRef, 1088));
        // LQ
        vf3 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMemRef, 1104));
        // LQ
        vf4 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMemRef, 1120));
        // Native add first. HasOverflow checks all four lanes, including those the blend then
        // discards, and any infinite or NaN lane redoes the add with Ps2Float under the same field
        // mask; otherwise the native result is denormal-flushed. Every float operation below
        // follows this fast/slow pattern.
        var sum_5 = vf0 + Vector128.Shuffle(vf11, Vector128.Create(0));
        var temp_q_loop_5 = HasOverflow(sum_5) ? Ps2Float.VecAdd(vf0, Vector128.Shuffle(vf11, Vector128.Create(0)), 4u) : FlushDenormals(sum_5);
        vf13 = Sse41.IsSupported ? Sse41.Blend(vf13, temp_q_loop_5, (byte)2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), temp_q_loop_5, vf13);
        // LQ
        vf20 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMemRef, 1008));
        // Together with the line above, vf13 gathers vf10.x, vf11.x and vf12.x into lanes x, y and
        // z; the last two are each added to vf0's matching lane.
        var sum_7 = vf0 + Vector128.Shuffle(vf12, Vector128.Create(0));
        var temp_q_loop_7 = HasOverflow(sum_7) ? Ps2Float.VecAdd(vf0, Vector128.Shuffle(vf12, Vector128.Create(0)), 2u) : FlushDenormals(sum_7);
        vf13 = Sse41.IsSupported ? Sse41.Blend(vf13, temp_q_loop_7, (byte)4) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, 0).AsSingle(), temp_q_loop_7, vf13);
        // LQ
        vf21 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMemRef, 1024));
        // Likewise vf14 gathers vf10.y, vf11.y and vf12.y into x, y and z; vf14.y was set by the
        // plain move above.
        var sum_9 = vf0 + Vector128.Shuffle(vf10, Vector128.Create(1));
        var temp_q_loop_9 = HasOverflow(sum_9) ? Ps2Float.VecAdd(vf0, Vector128.Shuffle(vf10, Vector128.Create(1)), 8u) : FlushDenormals(sum_9);
        vf14 = Sse41.IsSupported ? Sse41.Blend(vf14, temp_q_loop_9, (byte)1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), temp_q_loop_9, vf14);
        // LQ
        vf22 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMemRef, 1040));
        var sum_11 = vf0 + Vector128.Shuffle(vf12, Vector128.Create(1));
        var temp_q_loop_11 = HasOverflow(sum_11) ? Ps2Float.VecAdd(vf0, Vector128.Shuffle(vf12, Vector128.Create(1)), 2u) : FlushDenormals(sum_11);
        vf14 = Sse41.IsSupported ? Sse41.Blend(vf14, temp_q_loop_11, (byte)4) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, 0).AsSingle(), temp_q_loop_11, vf14);
        // LQ
        vf23 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMemRef, 1056));
        // Reloads the raw count, discarding the ×4 value given to the subroutine, so the loop runs
        // on the header value itself. Meanwhile vf20–vf23 were filled from quadwords 63–66.
        vi13 = vu.LoadInt16(vi1 & 1023, 8u);
        // Fourteen instructions of setup; from here each pass adds its own counts.
        loopCount += 14;
        // One pass per entry. A pass breaks out when the decremented vi13 is no longer positive;
        // it returns when loopCount reaches 65536 and another pass would follow.
        while (true)
        {
            // The decrement comes before the test, so a count of 3 gives 2, 1, 0 and three passes.
            // A count of 0 wraps to 0xFFFF, reads as -1 as a short, and stops after a single full
            // pass.
            vi13 = unchecked((ushort)(vi13 + -1));
            // LQ
            vf5 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMemRef, (vi4 & 1023) << 4));
            // LQ
            vf18 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMemRef, ((short)vi4 + 1 & 1023) << 4));
            // LQ
            vf30 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMemRef, 15024));
            // LQ
            vf8 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMemRef, 15040));
            // DIV
            vu.Q = Ps2Float.Div(vf18[3], vf5[3]);
            // Q was just computed from vf18.w / vf5.w, the w lanes of the quadwords at vi4 and
            // vi4+1. vf5.w is replaced only after that divide, so moving this step earlier would
            // change Q; vf5.w becomes vf0.w + vf0.x.
            var sum_18 = vf0 + Vector128.Shuffle(vf0, Vector128.Create(0));
            var temp_q_loop_18 = HasOverflow(sum_18) ? Ps2Float.VecAdd(vf0, Vector128.Shuffle(vf0, Vector128.Create(0)), 1u) : FlushDenormals(sum_18);
            vf5 = Sse41.IsSupported ? Sse41.Blend(vf5, temp_q_loop_18, (byte)8) : Vector128.ConditionalSelect(Vector128.Create(0, 0, 0, -1).AsSingle(), temp_q_loop_18, vf5);
            // vi14 is cleared on each pass and written back at every exit.
            vi14 = 0;
            // vf9 - vf9 is zero on finite lanes. An infinite or NaN lane yields NaN, which
            // HasOverflow catches, so Ps2Float.VecSub decides the result. The next step then adds
            // vf0.w to lanes z and w (mask 3u, blend 12).
            var diff_19 = vf9 - vf9;
            var temp_q_loop_19 = HasOverflow(diff_19) ? Ps2Float.VecSub(vf9, vf9) : FlushDenormals(diff_19);
            vf9 = temp_q_loop_19;
            var sum_21 = vf9 + Vector128.Shuffle(vf0, Vector128.Create(3));
            var temp_q_loop_21 = HasOverflow(sum_21) ? Ps2Float.VecAdd(vf9, Vector128.Shuffle(vf0, Vector128.Create(3)), 3u) : FlushDenormals(sum_21);
            vf9 = Sse41.IsSupported ? Sse41.Blend(vf9, temp_q_loop_21, (byte)12) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, -1).AsSingle(), temp_q_loop_21, vf9);
            // vf30 and vf8 come from quadwords 939 and 940 at the top of each pass. vf30.w is
            // scaled by vf18.w here, then vf26.xyz and vf8.xyz are scaled by vf18.w as well.
            var product_24 = vf30 * Vector128.Shuffle(vf18, Vector128.Create(3));
            var temp_q_loop_24 = HasOverflow(product_24) ? Ps2Float.VecMul(vf30, Vector128.Shuffle(vf18, Vector128.Create(3)), 1u) : FlushDenormals(product_24);
            vf30 = Sse41.IsSupported ? Sse41.Blend(vf30, temp_q_loop_24, (byte)8) : Vector128.ConditionalSelect(Vector128.Create(0, 0, 0, -1).AsSingle(), temp_q_loop_24, vf30);
            var product_26 = vf18 * Vector128.Shuffle(vf18, Vector128.Create(3));
            var temp_q_loop_26 = HasOverflow(product_26) ? Ps2Float.VecMul(vf18, Vector128.Shuffle(vf18, Vector128.Create(3)), 14u) : FlushDenormals(product_26);
            vf26 = Sse41.IsSupported ? Sse41.Blend(vf26, temp_q_loop_26, (byte)7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), temp_q_loop_26, vf26);
            var product_28 = vf8 * Vector128.Shuffle(vf18, Vector128.Create(3));
            var temp_q_loop_28 = HasOverflow(product_28) ? Ps2Float.VecMul(vf8, Vector128.Shuffle(vf18, Vector128.Create(3)), 14u) : FlushDenormals(product_28);
            vf8 = Sse41.IsSupported ? Sse41.Blend(vf8, temp_q_loop_28, (byte)7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), temp_q_loop_28, vf8);
            // ACC.xyz = vf5.xyz + vf26.xyz; ACC.w keeps whatever it held before.
            var sum_29 = vf5 + vf26;
            var temp_q_loop_29 = HasOverflow(sum_29) ? Ps2Float.VecAdd(vf5, vf26, 14u) : FlushDenormals(sum_29);
            acc = Sse41.IsSupported ? Sse41.Blend(acc, temp_q_loop_29, (byte)7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), temp_q_loop_29, acc);
            // vf8.xyz is scaled again, by the updated vf30.w. With vf18.w = 2 and vf30.w = 3,
            // vf8.xyz is doubled above and multiplied by 6 here, 12 times the loaded value.
            var product_30 = vf8 * Vector128.Shuffle(vf30, Vector128.Create(3));
            var temp_q_loop_30 = HasOverflow(product_30) ? Ps2Float.VecMul(vf8, Vector128.Shuffle(vf30, Vector128.Create(3)), 14u) : FlushDenormals(product_30);
            vf8 = Sse41.IsSupported ? Sse41.Blend(vf8, temp_q_loop_30, (byte)7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), temp_q_loop_30, vf8);
            // Multiply-add: the product is flushed before the add, and the slow path runs when
            // either the product or the sum overflows, so Ps2Float.VecMadd gets the original
            // operands acc, vf8 and vf8.w. The result is vf5.xyz = ACC.xyz + vf8.xyz * vf8.w.
            var product_31 = FlushDenormals(vf8 * Vector128.Shuffle(vf8, Vector128.Create(3)));
            var sum_31 = acc + product_31;
            var temp_q_loop_31 = HasOverflow(sum_31) || HasOverflow(product_31) ? Ps2Float.VecMadd(acc, vf8, Vector128.Shuffle(vf8, Vector128.Create(3)), 14u) : FlushDenormals(sum_31);
            vf5 = Sse41.IsSupported ? Sse41.Blend(vf5, temp_q_loop_31, (byte)7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), temp_q_loop_31, vf5);
            // vf5.xyz += vf30.xyz, completing the vector that the matrix below transforms.
            var sum_32 = vf30 + vf5;
            var temp_q_loop_32 = HasOverflow(sum_32) ? Ps2Float.VecAdd(vf30, vf5, 14u) : FlushDenormals(sum_32);
            vf5 = Sse41.IsSupported ? Sse41.Blend(vf5, temp_q_loop_32, (byte)7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), temp_q_loop_32, vf5);
            // vf16.x = vf0.x + Q; on the unclipped path that lane later scales vf13 into vf18.
            var sum_34 = vf0 + Vector128.Create(vu.Q);
            var temp_q_loop_34 = HasOverflow(sum_34) ? Ps2Float.VecAdd(vf0, Vector128.Create(vu.Q), 8u) : FlushDenormals(sum_34);
            vf16 = Sse41.IsSupported ? Sse41.Blend(vf16, temp_q_loop_34, (byte)1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), temp_q_loop_34, vf16);
            // vf8 is cleared on all four lanes, the same way as vf9. vi4 then advances by 2, past
            // the pair just consumed.
            var diff_35 = vf8 - vf8;
            var temp_q_loop_35 = HasOverflow(diff_35) ? Ps2Float.VecSub(vf8, vf8) : FlushDenormals(diff_35);
            vf8 = temp_q_loop_35;
            // IADDI
            vi4 = unchecked((ushort)(vi4 + 2));
            // Transform: vf7 = vf20*vf5.x + vf21*vf5.y + vf22*vf5.z + vf23*vf0.w on all lanes,
            // with no mask argument. ACC holds the partial sums, and the last step writes vf7, so
            // ACC keeps only the first three terms.
            var product_36 = vf20 * Vector128.Shuffle(vf5, Vector128.Create(0));
            var temp_q_loop_36 = HasOverflow(product_36) ? Ps2Float.VecMul(vf20, Vector128.Shuffle(vf5, Vector128.Create(0))) : FlushDenormals(product_36);
            acc = temp_q_loop_36;
            var product_37 = FlushDenormals(vf21 * Vector128.Shuffle(vf5, Vector128.Create(1)));
            var sum_37 = acc + product_37;
            var temp_q_loop_37 = HasOverflow(sum_37) || HasOverflow(product_37) ? Ps2Float.VecMadd(acc, vf21, Vector128.Shuffle(vf5, Vector128.Create(1))) : FlushDenormals(sum_37);
            acc = temp_q_loop_37;
            var product_38 = FlushDenormals(vf22 * Vector128.Shuffle(vf5, Vector128.Create(2)));
            var sum_38 = acc + product_38;
            var temp_q_loop_38 = HasOverflow(sum_38) || HasOverflow(product_38) ? Ps2Float.VecMadd(acc, vf22, Vector128.Shuffle(vf5, Vector128.Create(2))) : FlushDenormals(sum_38);
            acc = temp_q_loop_38;
            var product_39 = FlushDenormals(vf23 * Vector128.Shuffle(vf0, Vector128.Create(3)));
            var sum_39 = acc + product_39;
            var temp_q_loop_39 = HasOverflow(sum_39) || HasOverflow(product_39) ? Ps2Float.VecMadd(acc, vf23, Vector128.Shuffle(vf0, Vector128.Create(3))) : FlushDenormals(sum_39);
            vf7 = temp_q_loop_39;
            vu.I = BitConverter.UInt32BitsToSingle(1051371084u);
            var product_62 = vf7 * Vector128.Create(vu.I);
            var temp_q_loop_62 = HasOverflow(product_62) ? Ps2Float.VecMul(vf7, Vector128.Create(vu.I), 12u) : FlushDenormals(product_62);
            vf7 = Sse41.IsSupported ? Sse41.Blend(vf7, temp_q_loop_62, (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), temp_q_loop_62, vf7);
            // The clip test takes vf7 as both operands, and its outcome is read back only through
            // vu.ClipFlags.
            vu.ExecClip(vf7, vf7);
            vi11 = 63;
            // vi10 keeps the low 12 bits of ClipFlags, and masking with 63 leaves the low six.
            // Example: flags 0x041 give vi11 = 0x01 and the store-only branch; flags 0x040 give
            // vi11 = 0 and the subroutine path.
            vi10 = (ushort)(vu.ClipFlags & 4095u);
            vi11 &= vi10;
            bool cond_loop_66 = vi11 == 0;
            // 43 instructions per pass up to the clip branch.
            loopCount += 43;
            // Store-only branch, taken when any of the six clip bits is set.
            if (!cond_loop_66)
            {
                // Writes vi3 (0x8000) into the w field (mask 1u) of four quadwords spaced 3 apart.
                // With vi2 = 100 these are 102, 105, 108 and 111, each wrapped by & 1023.
                vu.StoreInt16(((short)vi2 + 2) & 1023, vi3, 1u);
                vu.StoreInt16(((short)vi2 + 5) & 1023, vi3, 1u);
                vu.StoreInt16(((short)vi2 + 8) & 1023, vi3, 1u);
                vu.StoreInt16(((short)vi2 + 11) & 1023, vi3, 1u);
                // Both branches advance vi2 by 12 per pass, four groups of three quadwords.
                vi2 = unchecked((ushort)(vi2 + 12));
                bool cond_loop_67 = (short)vi13 > 0;
                loopCount += 7;
                // Leaving through this branch counts 2 more instructions than leaving through the
                // unclipped branch's test below.
                if (!cond_loop_67)
                {
                    loopCount += 2;
                    break;
                }
                // Budget exit inside the loop, checked only when another pass would follow. The
                // registers, ACC and count are saved, and Tpc is left as it was.
                if (loopCount >= 65536)
                {
                    vu.ACC = acc;
                    vu.TotalInstructionsExecuted += loopCount;
                    vu.VF[1] = vf1;
                    vu.VF[2] = vf2;
                    vu.VF[3] = vf3;
                    vu.VF[4] = vf4;
                    vu.VF[5] = vf5;
                    vu.VF[7] = vf7;
                    vu.VF[8] = vf8;
                    vu.VF[9] = vf9;
                    vu.VF[10] = vf10;
                    vu.VF[11] = vf11;
                    vu.VF[12] = vf12;
                    vu.VF[13] = vf13;
                    vu.VF[14] = vf14;
                    vu.VF[16] = vf16;
                    vu.VF[18] = vf18;
                    vu.VF[19] = vf19;
                    vu.VF[20] = vf20;
                    vu.VF[21] = vf21;
                    vu.VF[22] = vf22;
                    vu.VF[23] = vf23;
                    vu.VF[26] = vf26;
                    vu.VF[30] = vf30;
                    vu.VI[1] = vi1;
                    vu.VI[2] = vi2;
                    vu.VI[3] = vi3;
                    vu.VI[4] = vi4;
                    vu.VI[10] = vi10;
                    vu.VI[11] = vi11;
                    vu.VI[12] = vi12;
                    vu.VI[13] = vi13;
                    vu.VI[14] = vi14;
                    vu.VI[15] = vi15;
                    return;
                }
                continue;
            }
            // IADDIU
            vi15 = 1325;
            // Unclipped path: two instructions, with vi15 = 1325. The registers go back to vu
            // before Sub_Ovl3_1C90 because the subroutine reads them there.
            loopCount += 2;
            vu.VF[1] = vf1;
            vu.VF[2] = vf2;
            vu.VF[3] = vf3;
            vu.VF[4] = vf4;
            vu.VF[5] = vf5;
            vu.VF[7] = vf7;
            vu.VF[8] = vf8;
            vu.VF[9] = vf9;
            vu.VF[10] = vf10;
            vu.VF[11] = vf11;
            vu.VF[12] = vf12;
            vu.VF[13] = vf13;
            vu.VF[14] = vf14;
            vu.VF[16] = vf16;
            vu.VF[18] = vf18;
            vu.VF[19] = vf19;
            vu.VF[20] = vf20;
            vu.VF[21] = vf21;
            vu.VF[22] = vf22;
            vu.VF[23] = vf23;
            vu.VF[26] = vf26;
            vu.VF[30] = vf30;
            vu.VI[1] = vi1;
            vu.VI[2] = vi2;
            vu.VI[3] = vi3;
            vu.VI[4] = vi4;
            vu.VI[10] = vi10;
            vu.VI[11] = vi11;
            vu.VI[12] = vi12;
            vu.VI[13] = vi13;
            vu.VI[14] = vi14;
            vu.VI[15] = vi15;
            // --- Subroutine from 0x1C90 ---
            Sub_Ovl3_1C90(vu, ref loopCount, ref acc, unchecked(true));
            vf0 = vu.VF[0];
            vf1 = vu.VF[1];
            vf2 = vu.VF[2];
            vf3 = vu.VF[3];
            vf4 = vu.VF[4];
            vf5 = vu.VF[5];
            vf7 = vu.VF[7];
            vf8 = vu.VF[8];
            vf9 = vu.VF[9];
            vf10 = vu.VF[10];
            vf11 = vu.VF[11];
            vf12 = vu.VF[12];
            vf13 = vu.VF[13];
            vf14 = vu.VF[14];
            vf16 = vu.VF[16];
            vf18 = vu.VF[18];
            vf19 = vu.VF[19];
            vf20 = vu.VF[20];
            vf21 = vu.VF[21];
            vf22 = vu.VF[22];
            vf23 = vu.VF[23];
            vf26 = vu.VF[26];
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
            vi14 = vu.VI[14];
            vi15 = vu.VI[15];
            if (loopCount > 0xFFFF)
            {
                vu.ACC = acc;
                vu.TotalInstructionsExecuted += loopCount;
                vu.VF[1] = vf1;
                vu.VF[2] = vf2;
                vu.VF[3] = vf3;
                vu.VF[4] = vf4;
                vu.VF[5] = vf5;
                vu.VF[7] = vf7;
                vu.VF[8] = vf8;
                vu.VF[9] = vf9;
                vu.VF[10] = vf10;
                vu.VF[11] = vf11;
                vu.VF[12] = vf12;
                vu.VF[13] = vf13;
                vu.VF[14] = vf14;
                vu.VF[16] = vf16;
                vu.VF[18] = vf18;
                vu.VF[19] = vf19;
                vu.VF[20] = vf20;
                vu.VF[21] = vf21;
                vu.VF[22] = vf22;
                vu.VF[23] = vf23;
                vu.VF[26] = vf26;
                vu.VF[30] = vf30;
                vu.VI[1] = vi1;
                vu.VI[2] = vi2;
                vu.VI[3] = vi3;
                vu.VI[4] = vi4;
                vu.VI[10] = vi10;
                vu.VI[11] = vi11;
                vu.VI[12] = vi12;
                vu.VI[13] = vi13;
                vu.VI[14] = vi14;
                vu.VI[15] = vi15;
                return;
            }
            // vf18.xyz = vf13.xyz * vf16.x and, below, vf19.xyz = vf14.xyz * vf16.y; vf16 is as
            // Sub_Ovl3_1C90 left it.
            var product_71 = vf13 * Vector128.Shuffle(vf16, Vector128.Create(0));
            var temp_q_loop_71 = HasOverflow(product_71) ? Ps2Float.VecMul(vf13, Vector128.Shuffle(vf16, Vector128.Create(0)), 14u) : FlushDenormals(product_71);
            vf18 = Sse41.IsSupported ? Sse41.Blend(vf18, temp_q_loop_71, (byte)7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), temp_q_loop_71, vf18);
            // The (1,2,3,0) shuffle moves vf0's lane 0 into lane 3, so blend bit 8 sets vf30.w to
            // vf0.x.
            vf30 = Sse41.IsSupported ? Sse41.Blend(vf30, Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), (byte)8) : Vector128.ConditionalSelect(Vector128.Create(0, 0, 0, -1).AsSingle(), Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), vf30);
            var product_73 = vf14 * Vector128.Shuffle(vf16, Vector128.Create(1));
            var temp_q_loop_73 = HasOverflow(product_73) ? Ps2Float.VecMul(vf14, Vector128.Shuffle(vf16, Vector128.Create(1)), 14u) : FlushDenormals(product_73);
            vf19 = Sse41.IsSupported ? Sse41.Blend(vf19, temp_q_loop_73, (byte)7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), temp_q_loop_73, vf19);
            // IADDIU
            vi15 = 1329;
            // Four instructions, then the registers are written back for Sub_Ovl3_1F48, with vi15
            // = 1329.
            loopCount += 4;
            vu.VF[1] = vf1;
            vu.VF[2] = vf2;
            vu.VF[3] = vf3;
            vu.VF[4] = vf4;
            vu.VF[5] = vf5;
            vu.VF[7] = vf7;
            vu.VF[8] = vf8;
            vu.VF[9] = vf9;
            vu.VF[10] = vf10;
            vu.VF[11] = vf11;
            vu.VF[12] = vf12;
            vu.VF[13] = vf13;
            vu.VF[14] = vf14;
            vu.VF[16] = vf16;
            vu.VF[18] = vf18;
            vu.VF[19] = vf19;
            vu.VF[20] = vf20;
            vu.VF[21] = vf21;
            vu.VF[22] = vf22;
            vu.VF[23] = vf23;
            vu.VF[26] = vf26;
            vu.VF[30] = vf30;
            vu.VI[1] = vi1;
            vu.VI[2] = vi2;
            vu.VI[3] = vi3;
            vu.VI[4] = vi4;
            vu.VI[10] = vi10;
            vu.VI[11] = vi11;
            vu.VI[12] = vi12;
            vu.VI[13] = vi13;
            vu.VI[14] = vi14;
            vu.VI[15] = vi15;
            // --- Subroutine from 0x1F48 ---
            Sub_Ovl3_1F48(vu, ref loopCount, ref acc, unchecked(true));
            vf0 = vu.VF[0];
            vf1 = vu.VF[1];
            vf2 = vu.VF[2];
            vf3 = vu.VF[3];
            vf4 = vu.VF[4];
            vf5 = vu.VF[5];
            vf7 = vu.VF[7];
            vf8 = vu.VF[8];
            vf9 = vu.VF[9];
            vf10 = vu.VF[10];
            vf11 = vu.VF[11];
            vf12 = vu.VF[12];
            vf13 = vu.VF[13];
            vf14 = vu.VF[14];
            vf16 = vu.VF[16];
            vf18 = vu.VF[18];
            vf19 = vu.VF[19];
            vf20 = vu.VF[20];
            vf21 = vu.VF[21];
            vf22 = vu.VF[22];
            vf23 = vu.VF[23];
            vf26 = vu.VF[26];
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
            vi14 = vu.VI[14];
            vi15 = vu.VI[15];
            if (loopCount > 0xFFFF)
            {
                vu.ACC = acc;
                vu.TotalInstructionsExecuted += loopCount;
                vu.VF[1] = vf1;
                vu.VF[2] = vf2;
                vu.VF[3] = vf3;
                vu.VF[4] = vf4;
                vu.VF[5] = vf5;
                vu.VF[7] = vf7;
                vu.VF[8] = vf8;
                vu.VF[9] = vf9;
                vu.VF[10] = vf10;
                vu.VF[11] = vf11;
                vu.VF[12] = vf12;
                vu.VF[13] = vf13;
                vu.VF[14] = vf14;
                vu.VF[16] = vf16;
                vu.VF[18] = vf18;
                vu.VF[19] = vf19;
                vu.VF[20] = vf20;
                vu.VF[21] = vf21;
                vu.VF[22] = vf22;
                vu.VF[23] = vf23;
                vu.VF[26] = vf26;
                vu.VF[30] = vf30;
                vu.VI[1] = vi1;
                vu.VI[2] = vi2;
                vu.VI[3] = vi3;
                vu.VI[4] = vi4;
                vu.VI[10] = vi10;
                vu.VI[11] = vi11;
                vu.VI[12] = vi12;
                vu.VI[13] = vi13;
                vu.VI[14] = vi14;
                vu.VI[15] = vi15;
                return;
            }
            // BGTZ
            bool cond_loop_74 = (short)vi13 > 0;
            // vi2 advances by 12 whether or not the loop continues, matching the clipped branch.
            vi2 = unchecked((ushort)(vi2 + 12));
            loopCount += 2;
            if (!cond_loop_74)
            {
                break;
            }
            // This check uses >= 65536, while the checks after calls use > 0xFFFF; both mark the
            // same threshold.
            if (loopCount >= 65536)
            {
                vu.ACC = acc;
                vu.TotalInstructionsExecuted += loopCount;
                vu.VF[1] = vf1;
                vu.VF[2] = vf2;
                vu.VF[3] = vf3;
                vu.VF[4] = vf4;
                vu.VF[5] = vf5;
                vu.VF[7] = vf7;
                vu.VF[8] = vf8;
                vu.VF[9] = vf9;
                vu.VF[10] = vf10;
                vu.VF[11] = vf11;
                vu.VF[12] = vf12;
                vu.VF[13] = vf13;
                vu.VF[14] = vf14;
                vu.VF[16] = vf16;
                vu.VF[18] = vf18;
                vu.VF[19] = vf19;
                vu.VF[20] = vf20;
                vu.VF[21] = vf21;
                vu.VF[22] = vf22;
                vu.VF[23] = vf23;
                vu.VF[26] = vf26;
                vu.VF[30] = vf30;
                vu.VI[1] = vi1;
                vu.VI[2] = vi2;
                vu.VI[3] = vi3;
                vu.VI[4] = vi4;
                vu.VI[10] = vi10;
                vu.VI[11] = vi11;
                vu.VI[12] = vi12;
                vu.VI[13] = vi13;
                vu.VI[14] = vi14;
                vu.VI[15] = vi15;
                return;
            }
        }
        // XGKICK
        if (vu.XgKickUsesOnlyPacketData) { vu.ExecXgKickAddress(vi5); } else
        {
        // ExecXgKick receives register number 5 rather than vi5's value, so the whole cache is
        // written back before it and reloaded after. When XgKickUsesOnlyPacketData is set,
        // ExecXgKickAddress takes vi5 directly and the cache stays in the locals.
        vu.VF[1] = vf1;
        vu.VF[2] = vf2;
        vu.VF[3] = vf3;
        vu.VF[4] = vf4;
        vu.VF[5] = vf5;
        vu.VF[7] = vf7;
        vu.VF[8] = vf8;
        vu.VF[9] = vf9;
        vu.VF[10] = vf10;
        vu.VF[11] = vf11;
        vu.VF[12] = vf12;
        vu.VF[13] = vf13;
        vu.VF[14] = vf14;
        vu.VF[16] = vf16;
        vu.VF[18] = vf18;
        vu.VF[19] = vf19;
        vu.VF[20] = vf20;
        vu.VF[21] = vf21;
        vu.VF[22] = vf22;
        vu.VF[23] = vf23;
        vu.VF[26] = vf26;
        vu.VF[30] = vf30;
        vu.VI[1] = vi1;
        vu.VI[2] = vi2;
        vu.VI[3] = vi3;
        vu.VI[4] = vi4;
        vu.VI[10] = vi10;
        vu.VI[11] = vi11;
        vu.VI[12] = vi12;
        vu.VI[13] = vi13;
        vu.VI[14] = vi14;
        vu.VI[15] = vi15;
        vu.ExecXgKick(5);
        vf0 = vu.VF[0];
        vf1 = vu.VF[1];
        vf2 = vu.VF[2];
        vf3 = vu.VF[3];
        vf4 = vu.VF[4];
        vf5 = vu.VF[5];
        vf7 = vu.VF[7];
        vf8 = vu.VF[8];
        vf9 = vu.VF[9];
        vf10 = vu.VF[10];
        vf11 = vu.VF[11];
        vf12 = vu.VF[12];
        vf13 = vu.VF[13];
        vf14 = vu.VF[14];
        vf16 = vu.VF[16];
        vf18 = vu.VF[18];
        vf19 = vu.VF[19];
        vf20 = vu.VF[20];
        vf21 = vu.VF[21];
        vf22 = vu.VF[22];
        vf23 = vu.VF[23];
        vf26 = vu.VF[26];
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
        vi14 = vu.VI[14];
        vi15 = vu.VI[15];
        }
        // IADDIU
        vi15 = 1335;
        // Four instructions, with vi15 = 1335, then the registers are written back for the final
        // call, Sub_Base0_0380.
        loopCount += 4;
        vu.VF[1] = vf1;
        vu.VF[2] = vf2;
        vu.VF[3] = vf3;
        vu.VF[4] = vf4;
        vu.VF[5] = vf5;
        vu.VF[7] = vf7;
        vu.VF[8] = vf8;
        vu.VF[9] = vf9;
        vu.VF[10] = vf10;
        vu.VF[11] = vf11;
        vu.VF[12] = vf12;
        vu.VF[13] = vf13;
        vu.VF[14] = vf14;
        vu.VF[16] = vf16;
        vu.VF[18] = vf18;
        vu.VF[19] = vf19;
        vu.VF[20] = vf20;
        vu.VF[21] = vf21;
        vu.VF[22] = vf22;
        vu.VF[23] = vf23;
        vu.VF[26] = vf26;
        vu.VF[30] = vf30;
        vu.VI[1] = vi1;
        vu.VI[2] = vi2;
        vu.VI[3] = vi3;
        vu.VI[4] = vi4;
        vu.VI[10] = vi10;
        vu.VI[11] = vi11;
        vu.VI[12] = vi12;
        vu.VI[13] = vi13;
        vu.VI[14] = vi14;
        vu.VI[15] = vi15;
        // --- Subroutine from 0x380 ---
        Sub_Base0_0380(vu, ref loopCount, ref acc, unchecked(true));
        vf0 = vu.VF[0];
        vf1 = vu.VF[1];
        vf2 = vu.VF[2];
        vf3 = vu.VF[3];
        vf4 = vu.VF[4];
        vf5 = vu.VF[5];
        vf7 = vu.VF[7];
        vf8 = vu.VF[8];
        vf9 = vu.VF[9];
        vf10 = vu.VF[10];
        vf11 = vu.VF[11];
        vf12 = vu.VF[12];
        vf13 = vu.VF[13];
        vf14 = vu.VF[14];
        vf16 = vu.VF[16];
        vf18 = vu.VF[18];
        vf19 = vu.VF[19];
        vf20 = vu.VF[20];
        vf21 = vu.VF[21];
        vf22 = vu.VF[22];
        vf23 = vu.VF[23];
        vf26 = vu.VF[26];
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
        vi14 = vu.VI[14];
        vi15 = vu.VI[15];
        if (loopCount > 0xFFFF)
        {
            vu.ACC = acc;
            vu.TotalInstructionsExecuted += loopCount;
            vu.VF[1] = vf1;
            vu.VF[2] = vf2;
            vu.VF[3] = vf3;
            vu.VF[4] = vf4;
            vu.VF[5] = vf5;
            vu.VF[7] = vf7;
            vu.VF[8] = vf8;
            vu.VF[9] = vf9;
            vu.VF[10] = vf10;
            vu.VF[11] = vf11;
            vu.VF[12] = vf12;
            vu.VF[13] = vf13;
            vu.VF[14] = vf14;
            vu.VF[16] = vf16;
            vu.VF[18] = vf18;
            vu.VF[19] = vf19;
            vu.VF[20] = vf20;
            vu.VF[21] = vf21;
            vu.VF[22] = vf22;
            vu.VF[23] = vf23;
            vu.VF[26] = vf26;
            vu.VF[30] = vf30;
            vu.VI[1] = vi1;
            vu.VI[2] = vi2;
            vu.VI[3] = vi3;
            vu.VI[4] = vi4;
            vu.VI[10] = vi10;
            vu.VI[11] = vi11;
            vu.VI[12] = vi12;
            vu.VI[13] = vi13;
            vu.VI[14] = vi14;
            vu.VI[15] = vi15;
            return;
        }
        // B
        loopCount += 2;
        // Normal exit, and the only path that sets Tpc, to 10696 (0x29C8). ACC, the count and the
        // registers are stored as on the budget exits.
        vu.ACC = acc;
        vu.Tpc = 10696;
        vu.TotalInstructionsExecuted += loopCount;
        vu.VF[1] = vf1;
        vu.VF[2] = vf2;
        vu.VF[3] = vf3;
        vu.VF[4] = vf4;
        vu.VF[5] = vf5;
        vu.VF[7] = vf7;
        vu.VF[8] = vf8;
        vu.VF[9] = vf9;
        vu.VF[10] = vf10;
        vu.VF[11] = vf11;
        vu.VF[12] = vf12;
        vu.VF[13] = vf13;
        vu.VF[14] = vf14;
        vu.VF[16] = vf16;
        vu.VF[18] = vf18;
        vu.VF[19] = vf19;
        vu.VF[20] = vf20;
        vu.VF[21] = vf21;
        vu.VF[22] = vf22;
        vu.VF[23] = vf23;
        vu.VF[26] = vf26;
        vu.VF[30] = vf30;
        vu.VI[1] = vi1;
        vu.VI[2] = vi2;
        vu.VI[3] = vi3;
        vu.VI[4] = vi4;
        vu.VI[10] = vi10;
        vu.VI[11] = vi11;
        vu.VI[12] = vi12;
        vu.VI[13] = vi13;
        vu.VI[14] = vi14;
        vu.VI[15] = vi15;

        // True when any lane has an all-ones exponent (infinity or NaN).
        static bool HasOverflow(Vector128<float> value)
        {
            // Keeps only each lane's exponent bits; 0x7F800000 is the all-ones exponent.
            var exponent = value.AsUInt32() & Vector128.Create(0x7F800000u);
            // Equals yields all-ones lanes where the exponent is full, and
            // ExtractMostSignificantBits packs one bit per lane, so any match gives a nonzero
            // result. Example: 0x7F800000 (infinity) matches; 0x7F7FFFFF, the largest finite
            // value, has exponent 0x7F000000 and does not.
            return Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, Vector128.Create(0x7F800000u))) != 0u;
        }

        // Lanes with a zero exponent become a zero carrying the lane's sign.
        static Vector128<float> FlushDenormals(Vector128<float> value)
        {
            var bits = value.AsUInt32();
            var exponent = bits & Vector128.Create(0x7F800000u);
            // Lanes with a zero exponent get the mask 0x7FFFFFFF (the compare result ANDed with
            // it), and AndNot clears those bits, leaving only the sign. Example: 0x80000001
            // becomes 0x80000000; 0x3F800000 has a nonzero exponent, so its mask is 0 and the lane
            // passes through unchanged.
            return Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
        }
    }
}
