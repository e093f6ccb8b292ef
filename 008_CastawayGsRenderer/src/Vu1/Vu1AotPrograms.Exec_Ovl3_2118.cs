/*
 * Runs one VU1 routine over a Vu1State. It reads an entry count from the block at Top and gathers
 * the x and y lanes of three rows into vf13 and vf14. It then loops once per three-quadword entry,
 * transforming each position by a four-column matrix and clip-testing the result. Entries that
 * fail the test get 32768 written into four output slots. The rest pass through Sub_Ovl3_1C90 and
 * Sub_Ovl3_1F48 with sine and square-root values prepared here. Registers live in locals and are
 * written back to vu before every call and reloaded after it; a 65536-cycle budget can end the run
 * early.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
using static Castaway.Core.Ps2Float;

namespace Castaway.GsRenderer.Vu1;

internal static partial class Vu1AotPrograms
{
    /// <summary>
    /// Takes all input from vu (Top, DataMem, VF, VI, ACC) and leaves every result there; it
    /// returns nothing. cycles_executed counts the cycles charged during this call and is added to
    /// TotalInstructionsExecuted on every return path. acc travels into each Sub_ call by reference
    /// rather than through vu.ACC, and is written to vu.ACC only just before a return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Ovl3_2118(Vu1State vu)
    {
        // A ref to element 0 of DataMem lets the loads below read 16 bytes at a byte offset
        // through Unsafe.Add, which does no range check. Every offset is therefore either a fixed
        // constant or an index masked with & 1023 and shifted left by 4, which keeps it below
        // 16384.
        ref byte dataMem = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        Vector128<float> acc = vu.ACC;
        int cycles_executed = 0;
        // Only VF 0–5, 7–16, 18–23, 30 and 31 and VI 1–5 and 10–15 are cached; other registers
        // stay in vu and this method never touches them. vf0 and vi05 are only ever assigned from
        // vu, so they are reloaded after calls but never stored back.
        Vector128<float> vf0 = vu.VF[0];
        Vector128<float> vf1 = vu.VF[1];
        Vector128<float> vf2 = vu.VF[2];
        Vector128<float> vf3 = vu.VF[3];
        Vector128<float> vf4 = vu.VF[4];
        Vector128<float> vf5 = vu.VF[5];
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
        Vector128<float> vf18 = vu.VF[18];
        Vector128<float> vf19 = vu.VF[19];
        Vector128<float> vf20 = vu.VF[20];
        Vector128<float> vf21 = vu.VF[21];
        Vector128<float> vf22 = vu.VF[22];
        Vector128<float> vf23 = vu.VF[23];
        Vector128<float> vf30 = vu.VF[30];
        Vector128<float> vf31 = vu.VF[31];
        // VI values are ushort, so every integer step below wraps at 16 bits through its cast;
        // vi13 and vi14 are tested as short to give them a sign.
        ushort vi01 = vu.VI[ 1];
        ushort vi02 = vu.VI[ 2];
        ushort vi03 = vu.VI[ 3];
        ushort vi04 = vu.VI[ 4];
        ushort vi05 = vu.VI[ 5];
        ushort vi10 = vu.VI[10];
        ushort vi11 = vu.VI[11];
        ushort vi12 = vu.VI[12];
        ushort vi13 = vu.VI[13];
        ushort vi14 = vu.VI[14];
        ushort vi15 = vu.VI[15];
        // vi01 is the base quadword of the input block. vi13 gets a 16-bit value from that
        // quadword, wrapped to 1023. vi04 points one quadword past it, where the first entry
        // starts.
        vi01 = vu.Top;
        vi13 = vu.LoadInt16((vi01 & 1023), 8);
        vi04 = (ushort)(vi01 + 1);
        // vi03 ends as 32768 (32767 + 1, only bit 15 set). This is the value the culled path
        // stores, unless Sub_Ovl3_17A8 leaves a different VI[3].
        vi03 = 32767;
        vi03 = (ushort)(vi03 + 1);
        vi12 = 4;
        // Two self-additions multiply the count by 4, for example 5 becomes 20. This scaled value
        // is what Sub_Ovl3_17A8 sees in VI[13]; the loop setup later reloads the unscaled count.
        vi13 = (ushort)(vi13 + vi13);
        vi13 = (ushort)(vi13 + vi13);
        // Each call is preceded by a fixed value in vi15 (1069, 1124, 1144, 1150), which reaches
        // the callee through VI[15] with the rest of the write-back.
        vi15 = 1069;
        // Cycles are charged in fixed blocks per straight-line section, not per operation. For
        // example, a culled loop pass costs 30 + 7 = 37, and the last culled pass adds 2 more.
        cycles_executed += 10;
        // Write-back before the call: the callee receives only vu, the cycle count and acc, so
        // every changed local must be in vu.VF or vu.VI first, or the callee would read stale
        // registers.
        vu.VF[ 1] = vf1;
        vu.VF[ 2] = vf2;
        vu.VF[ 3] = vf3;
        vu.VF[ 4] = vf4;
        vu.VF[ 5] = vf5;
        vu.VF[ 7] = vf7;
        vu.VF[ 8] = vf8;
        vu.VF[ 9] = vf9;
        vu.VF[10] = vf10;
        vu.VF[11] = vf11;
        vu.VF[12] = vf12;
        vu.VF[13] = vf13;
        vu.VF[14] = vf14;
        vu.VF[15] = vf15;
        vu.VF[16] = vf16;
        vu.VF[18] = vf18;
        vu.VF[19] = vf19;
        vu.VF[20] = vf20;
        vu.VF[21] = vf21;
        vu.VF[22] = vf22;
        vu.VF[23] = vf23;
        vu.VF[30] = vf30;
        vu.VF[31] = vf31;
        vu.VI[ 1] = vi01;
        vu.VI[ 2] = vi02;
        vu.VI[ 3] = vi03;
        vu.VI[ 4] = vi04;
        vu.VI[10] = vi10;
        vu.VI[11] = vi11;
        vu.VI[12] = vi12;
        vu.VI[13] = vi13;
        vu.VI[14] = vi14;
        vu.VI[15] = vi15;
        // Every Sub_ call here passes true as the last argument. cycles_executed and acc come back
        // updated through their refs.
        Sub_Ovl3_17A8(vu, ref cycles_executed, ref acc, true);
        // Reload after the call: the callee may have changed any of these in vu, so all locals,
        // including vf0 and vi05, are refreshed before further use.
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
        vf15 = vu.VF[15];
        vf16 = vu.VF[16];
        vf18 = vu.VF[18];
        vf19 = vu.VF[19];
        vf20 = vu.VF[20];
        vf21 = vu.VF[21];
        vf22 = vu.VF[22];
        vf23 = vu.VF[23];
        vf30 = vu.VF[30];
        vf31 = vu.VF[31];
        vi01 = vu.VI[ 1];
        vi02 = vu.VI[ 2];
        vi03 = vu.VI[ 3];
        vi04 = vu.VI[ 4];
        vi05 = vu.VI[ 5];
        vi10 = vu.VI[10];
        vi11 = vu.VI[11];
        vi12 = vu.VI[12];
        vi13 = vu.VI[13];
        vi14 = vu.VI[14];
        vi15 = vu.VI[15];
        // Budget check after a call. Once 65536 or more cycles have been charged, ACC, the count
        // and all cached registers are written back and the method returns without setting Tpc.
        // The same exit block follows every call and each point where the loop would continue.
        if (cycles_executed >= 65536) {
            vu.ACC = acc;
            vu.TotalInstructionsExecuted += cycles_executed;
            vu.VF[ 1] = vf1;
            vu.VF[ 2] = vf2;
            vu.VF[ 3] = vf3;
            vu.VF[ 4] = vf4;
            vu.VF[ 5] = vf5;
            vu.VF[ 7] = vf7;
            vu.VF[ 8] = vf8;
            vu.VF[ 9] = vf9;
            vu.VF[10] = vf10;
            vu.VF[11] = vf11;
            vu.VF[12] = vf12;
            vu.VF[13] = vf13;
            vu.VF[14] = vf14;
            vu.VF[15] = vf15;
            vu.VF[16] = vf16;
            vu.VF[18] = vf18;
            vu.VF[19] = vf19;
            vu.VF[20] = vf20;
            vu.VF[21] = vf21;
            vu.VF[22] = vf22;
            vu.VF[23] = vf23;
            vu.VF[30] = vf30;
            vu.VF[31] = vf31;
            vu.VI[ 1] = vi01;
            vu.VI[ 2] = vi02;
            vu.VI[ 3] = vi03;
            vu.VI[ 4] = vi04;
            vu.VI[10] = vi10;
            vu.VI[11] = vi11;
            vu.VI[12] = vi12;
            vu.VI[13] = vi13;
            vu.VI[14] = vi14;
            vu.VI[15] = vi15;
            return;
        }
        // Three rows are read from quadwords 6, 7 and 8 (bytes 96, 112, 128). Their x and y lanes
        // are spread into vf13 and vf14 below.
        vf10 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 96));
        vf11 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 112));
        vf12 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 128));
        // vf1–vf4 come from quadwords 67–70 (bytes 1072–1120). This method only carries them
        // through to vu for the callees.
        vf1 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 1072));
        // vf13.x takes vf10.x and vf14.y takes vf11.y by a plain lane move. The other lanes arrive
        // through the add steps below. After setup, vf13 = (vf10.x, vf11.x, vf12.x) and vf14 =
        // (vf10.y, vf11.y, vf12.y), and every lane that went through an add also has vf0's lane of
        // the same position added.
        vf13 = Sse41.IsSupported ? Sse41.Blend(vf13, vf10, 0x1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), vf10, vf13);
        vf14 = Sse41.IsSupported ? Sse41.Blend(vf14, vf11, 0x2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), vf11, vf14);
        vf2 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 1088));
        vf3 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 1104));
        vf4 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 1120));
        // Each arithmetic step uses the same pattern. The step is computed with plain SIMD and its
        // exponent bits (0x7f800000) are masked. If any lane's exponent is all ones, which in IEEE
        // single precision means infinity or NaN, the operation is redone by the VecAdd-style
        // helper. Otherwise, lanes with a zero exponent (zero or denormal) are cut to their sign
        // bit. The check covers all four lanes, including lanes the following blend discards.
        var var0 = vf0;
        var var1 = Vector128.Shuffle(vf11, Vector128.Create(0));
        var var2 = (var0 + var1).AsUInt32();
        var var3 = var2 & Vector128.Create(0x7f800000u);
        Vector128<float> clampResult;
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var3, Vector128.Create(0x7f800000u))) != 0)
        {
            // The helper's last argument pairs with the blend that follows in reversed bit order:
            // 4 here goes with blend mask 0x2 (lane 1). Across this method the pairs are 8 with
            // 0x1, 4 with 0x2, 2 with 0x4, 1 with 0x8, 14 with 0x7 and 12 with 0x3.
            clampResult = VecAdd(vf0, Vector128.Shuffle(vf11, Vector128.Create(0)), 4);
        }
        else
        {
            // Flushing example: a lane holding bits 0x00000001 has exponent 0 and becomes
            // 0x00000000, and 0x80000001 keeps only its sign, 0x80000000. A lane with any nonzero
            // exponent that is not all ones passes unchanged.
            clampResult = Vector128.AsSingle(Vector128.AndNot(var2, Vector128.Equals(var3, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
        }
        // vf13.y receives lane 1 of the sum, vf0.y + vf11.x.
        vf13 = Sse41.IsSupported ? Sse41.Blend(vf13, clampResult, 0x2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), clampResult, vf13);
        // vf20–vf23 are the four matrix columns for the per-entry transform, at quadwords 63–66
        // (bytes 1008–1056). Their loads are interleaved with the lane moves, but nothing in the
        // setup depends on them.
        vf20 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 1008));
        var var4 = vf0;
        var var5 = Vector128.Shuffle(vf12, Vector128.Create(0));
        var var6 = (var4 + var5).AsUInt32();
        var var7 = var6 & Vector128.Create(0x7f800000u);
        Vector128<float> clampResult1;
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var7, Vector128.Create(0x7f800000u))) != 0)
        {
            clampResult1 = VecAdd(vf0, Vector128.Shuffle(vf12, Vector128.Create(0)), 2);
        }
        else
        {
            clampResult1 = Vector128.AsSingle(Vector128.AndNot(var6, Vector128.Equals(var7, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
        }
        // vf13.z receives vf0.z + vf12.x.
        vf13 = Sse41.IsSupported ? Sse41.Blend(vf13, clampResult1, 0x4) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, 0).AsSingle(), clampResult1, vf13);
        vf21 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 1024));
        var var8 = vf0;
        var var9 = Vector128.Shuffle(vf10, Vector128.Create(1));
        var var10 = (var8 + var9).AsUInt32();
        var var11 = var10 & Vector128.Create(0x7f800000u);
        Vector128<float> clampResult2;
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var11, Vector128.Create(0x7f800000u))) != 0)
        {
            clampResult2 = VecAdd(vf0, Vector128.Shuffle(vf10, Vector128.Create(1)), 8);
        }
        else
        {
            clampResult2 = Vector128.AsSingle(Vector128.AndNot(var10, Vector128.Equals(var11, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
        }
        // vf14.x receives vf0.x + vf10.y.
        vf14 = Sse41.IsSupported ? Sse41.Blend(vf14, clampResult2, 0x1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), clampResult2, vf14);
        vf22 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 1040));
        var var12 = vf0;
        var var13 = Vector128.Shuffle(vf12, Vector128.Create(1));
        var var14 = (var12 + var13).AsUInt32();
        var var15 = var14 & Vector128.Create(0x7f800000u);
        Vector128<float> clampResult3;
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var15, Vector128.Create(0x7f800000u))) != 0)
        {
            clampResult3 = VecAdd(vf0, Vector128.Shuffle(vf12, Vector128.Create(1)), 2);
        }
        else
        {
            clampResult3 = Vector128.AsSingle(Vector128.AndNot(var14, Vector128.Equals(var15, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
        }
        // vf14.z receives vf0.z + vf12.y, which completes both gathered vectors.
        vf14 = Sse41.IsSupported ? Sse41.Blend(vf14, clampResult3, 0x4) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, 0).AsSingle(), clampResult3, vf14);
        vf23 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 1056));
        // vi13 is reloaded raw from the block at Top. This replaces both the ×4 value and whatever
        // Sub_Ovl3_17A8 left in VI[13], and it becomes the loop counter.
        vi13 = vu.LoadInt16((vi01 & 1023), 8);
        cycles_executed += 14;

        // One pass per entry. vi13 is decremented near the top, and the loop repeats while
        // (short)vi13 > 0. A count of 3 runs three passes (2, 1, 0). A count of 0 still runs one
        // pass, leaving 0xFFFF, which reads as -1.
        while (true)
        {
            // vf8 minus itself gives zero for finite lanes. If vf8 holds an infinity or NaN, the
            // difference has an all-ones exponent and VecSub decides the result.
            var var16 = vf8;
            var var17 = vf8;
            var var18 = (var16 - var17).AsUInt32();
            var var19 = var18 & Vector128.Create(0x7f800000u);
            Vector128<float> clampResult4;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var19, Vector128.Create(0x7f800000u))) != 0)
            {
                clampResult4 = VecSub(vf8, vf8);
            }
            else
            {
                clampResult4 = Vector128.AsSingle(Vector128.AndNot(var18, Vector128.Equals(var19, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
            }
            vf8 = clampResult4;
            // Entry quadwords are vf5 at vi04, vf18 at vi04+1 and vf9 at vi04+2, each index
            // wrapped to 1023 before scaling to bytes. For example, vi04 = 1023 reads byte 16368,
            // then bytes 0 and 16.
            vf5 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, ((vi04 & 1023) << 4)));
            vf18 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, (unchecked(vi04 + 1) & 1023) << 4));
            vf9 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, (unchecked(vi04 + 2) & 1023) << 4));
            // The decrement comes before the body, so both exit tests at the bottom see the count
            // of entries still left.
            vi13 = unchecked((ushort)(vi13 + -1));
            // vf16.x takes vf0.x + vf5.w before vf5.w is overwritten just below. Swapping these
            // two steps would lose the entry's original w.
            var var20 = vf0;
            var var21 = Vector128.Shuffle(vf5, Vector128.Create(3));
            var var22 = (var20 + var21).AsUInt32();
            var var23 = var22 & Vector128.Create(0x7f800000u);
            Vector128<float> clampResult5;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var23, Vector128.Create(0x7f800000u))) != 0)
            {
                clampResult5 = VecAdd(vf0, Vector128.Shuffle(vf5, Vector128.Create(3)), 8);
            }
            else
            {
                clampResult5 = Vector128.AsSingle(Vector128.AndNot(var22, Vector128.Equals(var23, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
            }
            vf16 = Sse41.IsSupported ? Sse41.Blend(vf16, clampResult5, 0x1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), clampResult5, vf16);
            // vi04 moves to the next three-quadword entry. Every read of the following quadword is
            // now relative to this advanced value.
            vi04 = unchecked((ushort)(vi04 + 3));
            // vf5.w becomes vf8.w + vf18.x. Since vf8 was just cleared, this is vf18.x apart from
            // denormal flushing.
            var var24 = vf8;
            var var25 = Vector128.Shuffle(vf18, Vector128.Create(0));
            var var26 = (var24 + var25).AsUInt32();
            var var27 = var26 & Vector128.Create(0x7f800000u);
            Vector128<float> clampResult6;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var27, Vector128.Create(0x7f800000u))) != 0)
            {
                clampResult6 = VecAdd(vf8, Vector128.Shuffle(vf18, Vector128.Create(0)), 1);
            }
            else
            {
                clampResult6 = Vector128.AsSingle(Vector128.AndNot(var26, Vector128.Equals(var27, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
            }
            vf5 = Sse41.IsSupported ? Sse41.Blend(vf5, clampResult6, 0x8) : Vector128.ConditionalSelect(Vector128.Create(0, 0, 0, -1).AsSingle(), clampResult6, vf5);
            // vf30 is reloaded each pass from quadword 939 (byte 15024). This matters because the
            // non-culled path overwrites its x, y and w lanes, and without the reload the next
            // entry would use those values.
            vf30 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem, 15024));
            // vi14 comes from the quadword after the new vi04, which is the old vi04 + 4. It is
            // written back with the other registers and reread after Sub_Ovl3_1C90 before being
            // tested.
            vi14 = vu.LoadInt16(unchecked(vi04 + 1) & 1023, 4);
            // vf5.xyz gets vf30.xyz added (argument 14, blend 0x7), leaving vf5.w as just set.
            var var28 = vf30;
            var var29 = vf5;
            var var30 = (var28 + var29).AsUInt32();
            var var31 = var30 & Vector128.Create(0x7f800000u);
            Vector128<float> clampResult7;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var31, Vector128.Create(0x7f800000u))) != 0)
            {
                clampResult7 = VecAdd(vf30, vf5, 14);
            }
            else
            {
                clampResult7 = Vector128.AsSingle(Vector128.AndNot(var30, Vector128.Equals(var31, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
            }
            vf5 = Sse41.IsSupported ? Sse41.Blend(vf5, clampResult7, 0x7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), clampResult7, vf5);
            // vf7 is built in acc: vf20·vf5.x, then plus vf21·vf5.y, plus vf22·vf5.z, plus
            // vf23·vf0.w. That is a multiply followed by three multiply-adds over all four lanes.
            var var32 = vf20;
            var var33 = Vector128.Shuffle(vf5, Vector128.Create(0));
            var var34 = (var32 * var33).AsUInt32();
            var var35 = var34 & Vector128.Create(0x7f800000u);
            Vector128<float> clampResult8;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var35, Vector128.Create(0x7f800000u))) != 0)
            {
                // VecMul and VecMadd take no lane argument here, because their results replace acc
                // in all four lanes.
                clampResult8 = VecMul(vf20, Vector128.Shuffle(vf5, Vector128.Create(0)));
            }
            else
            {
                clampResult8 = Vector128.AsSingle(Vector128.AndNot(var34, Vector128.Equals(var35, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
            }
            acc = clampResult8;
            var var37 = vf21;
            var var38 = Vector128.Shuffle(vf5, Vector128.Create(1));
            var var39 = (var37 * var38).AsUInt32();
            var var40 = var39 & Vector128.Create(0x7f800000u);
            // In multiply-add steps the product is flushed first, then the sum is formed. The
            // helper path runs if any lane of either the product or the sum has an all-ones
            // exponent.
            var clampResult36 = Vector128.AsSingle(Vector128.AndNot(var39, Vector128.Equals(var40, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
            var var42 = (acc + clampResult36).AsUInt32();
            var var43 = var42 & Vector128.Create(0x7f800000u);
            Vector128<float> clampResult9;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var43, Vector128.Create(0x7f800000u)) | Vector128.Equals(var40, Vector128.Create(0x7f800000u))) != 0)
            {
                clampResult9 = VecMadd(acc, vf21, Vector128.Shuffle(vf5, Vector128.Create(1)));
            }
            else
            {
                clampResult9 = Vector128.AsSingle(Vector128.AndNot(var42, Vector128.Equals(var43, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
            }
            acc = clampResult9;
            var var45 = vf22;
            var var46 = Vector128.Shuffle(vf5, Vector128.Create(2));
            var var47 = (var45 * var46).AsUInt32();
            var var48 = var47 & Vector128.Create(0x7f800000u);
            var clampResult43 = Vector128.AsSingle(Vector128.AndNot(var47, Vector128.Equals(var48, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
            var var50 = (acc + clampResult43).AsUInt32();
            var var51 = var50 & Vector128.Create(0x7f800000u);
            Vector128<float> clampResult10;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var51, Vector128.Create(0x7f800000u)) | Vector128.Equals(var48, Vector128.Create(0x7f800000u))) != 0)
            {
                clampResult10 = VecMadd(acc, vf22, Vector128.Shuffle(vf5, Vector128.Create(2)));
            }
            else
            {
                clampResult10 = Vector128.AsSingle(Vector128.AndNot(var50, Vector128.Equals(var51, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
            }
            acc = clampResult10;
            var var53 = vf23;
            var var54 = Vector128.Shuffle(vf0, Vector128.Create(3));
            var var55 = (var53 * var54).AsUInt32();
            var var56 = var55 & Vector128.Create(0x7f800000u);
            var clampResult50 = Vector128.AsSingle(Vector128.AndNot(var55, Vector128.Equals(var56, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
            var var58 = (acc + clampResult50).AsUInt32();
            var var59 = var58 & Vector128.Create(0x7f800000u);
            Vector128<float> clampResult11;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var59, Vector128.Create(0x7f800000u)) | Vector128.Equals(var56, Vector128.Create(0x7f800000u))) != 0)
            {
                // The fourth column is weighted by vf0.w broadcast to every lane, not by a vf5
                // lane.
                clampResult11 = VecMadd(acc, vf23, Vector128.Shuffle(vf0, Vector128.Create(3)));
            }
            else
            {
                clampResult11 = Vector128.AsSingle(Vector128.AndNot(var58, Vector128.Equals(var59, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
            }
            // vf7 takes the whole four-lane sum, so its z and w are the transformed z and w.
            vf7 = clampResult11;
            // vu.I is set to a fixed bit pattern and broadcast to every lane. The blend that
            // follows scales only vf7.x and vf7.y by it.
            vu.I = BitConverter.UInt32BitsToSingle(0x3eaaa64c);
            var var62 = vf7;
            var var63 = Vector128.Create(vu.I);
            var var64 = (var62 * var63).AsUInt32();
            var var65 = var64 & Vector128.Create(0x7f800000u);
            Vector128<float> clampResult12;
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var65, Vector128.Create(0x7f800000u))) != 0)
            {
                clampResult12 = VecMul(vf7, Vector128.Create(vu.I), 12);
            }
            else
            {
                clampResult12 = Vector128.AsSingle(Vector128.AndNot(var64, Vector128.Equals(var65, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
            }
            vf7 = Sse41.IsSupported ? Sse41.Blend(vf7, clampResult12, 0x3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), clampResult12, vf7);

            // ExecClip is given vf7 as both operands. ClipFlags is masked to 12 bits and then to
            // the low six, and any set bit among those six sends the entry down the culled path.
            vu.ExecClip(vf7, vf7);
            vi11 = 0x3f;
            vi10 = (ushort)(vu.ClipFlags & 0xFFF);
            vi11 = (ushort)(vi11 & vi10);
            cycles_executed += 30;
            // Culled path: vi03 is written at vi02+2, +5, +8 and +11, each wrapped to 1023, three
            // quadwords apart, and vi02 then moves on by 12. For example, vi02 = 100 marks 102,
            // 105, 108 and 111 and leaves vi02 at 112.
            if (vi11 != 0) {
                vu.StoreInt16(unchecked((ushort)(vi02 + 2) & 1023), vi03, 1);
                vu.StoreInt16(unchecked((ushort)(vi02 + 5) & 1023), vi03, 1);
                vu.StoreInt16(unchecked((ushort)(vi02 + 8) & 1023), vi03, 1);
                vu.StoreInt16(unchecked((ushort)(vi02 + 11) & 1023), vi03, 1);
                vi02 = unchecked((ushort)(vi02 + 12));
                cycles_executed += 7;
                // If more entries remain, the loop continues unless the budget is spent. In that
                // case state is saved mid-loop with vi04, vi02 and vi13 already advanced past this
                // entry.
                if ((short)vi13 > 0) {
                    if (cycles_executed < 65536) {
                        continue;
                    }
                    vu.ACC = acc;
                    vu.TotalInstructionsExecuted += cycles_executed;
                    vu.VF[ 1] = vf1;
                    vu.VF[ 2] = vf2;
                    vu.VF[ 3] = vf3;
                    vu.VF[ 4] = vf4;
                    vu.VF[ 5] = vf5;
                    vu.VF[ 7] = vf7;
                    vu.VF[ 8] = vf8;
                    vu.VF[ 9] = vf9;
                    vu.VF[10] = vf10;
                    vu.VF[11] = vf11;
                    vu.VF[12] = vf12;
                    vu.VF[13] = vf13;
                    vu.VF[14] = vf14;
                    vu.VF[15] = vf15;
                    vu.VF[16] = vf16;
                    vu.VF[18] = vf18;
                    vu.VF[19] = vf19;
                    vu.VF[20] = vf20;
                    vu.VF[21] = vf21;
                    vu.VF[22] = vf22;
                    vu.VF[23] = vf23;
                    vu.VF[30] = vf30;
                    vu.VF[31] = vf31;
                    vu.VI[ 1] = vi01;
                    vu.VI[ 2] = vi02;
                    vu.VI[ 3] = vi03;
                    vu.VI[ 4] = vi04;
                    vu.VI[10] = vi10;
                    vu.VI[11] = vi11;
                    vu.VI[12] = vi12;
                    vu.VI[13] = vi13;
                    vu.VI[14] = vi14;
                    vu.VI[15] = vi15;
                    return;
                }
                // Last entry on the culled path: charge 2 and fall through to the break.
                cycles_executed += 2;
            } else {
                // Non-culled path: P and PendingP both get the sine, in radians, of vf5.w, which
                // now holds vf18.x. Sub_Ovl3_1C90 can read this value through vu.
                vu.P = vu.PendingP = MathF.Sin(Vector128.GetElement(vf5, 3));
                vi15 = 1124;
                // P is set from PendingP at once, so both hold the sine when the registers are
                // written back.
                vu.P = vu.PendingP;
                cycles_executed += 2;
                vu.VF[ 1] = vf1;
                vu.VF[ 2] = vf2;
                vu.VF[ 3] = vf3;
                vu.VF[ 4] = vf4;
                vu.VF[ 5] = vf5;
                vu.VF[ 7] = vf7;
                vu.VF[ 8] = vf8;
                vu.VF[ 9] = vf9;
                vu.VF[10] = vf10;
                vu.VF[11] = vf11;
                vu.VF[12] = vf12;
                vu.VF[13] = vf13;
                vu.VF[14] = vf14;
                vu.VF[15] = vf15;
                vu.VF[16] = vf16;
                vu.VF[18] = vf18;
                vu.VF[19] = vf19;
                vu.VF[20] = vf20;
                vu.VF[21] = vf21;
                vu.VF[22] = vf22;
                vu.VF[23] = vf23;
                vu.VF[30] = vf30;
                vu.VF[31] = vf31;
                vu.VI[ 1] = vi01;
                vu.VI[ 2] = vi02;
                vu.VI[ 3] = vi03;
                vu.VI[ 4] = vi04;
                vu.VI[10] = vi10;
                vu.VI[11] = vi11;
                vu.VI[12] = vi12;
                vu.VI[13] = vi13;
                vu.VI[14] = vi14;
                vu.VI[15] = vi15;
                // Sub_Ovl3_1C90 runs with vi15 = 1124. The budget check after it may end the
                // method before vf15, vf18 and vf19 are updated for this entry.
                Sub_Ovl3_1C90(vu, ref cycles_executed, ref acc, true);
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
                vf15 = vu.VF[15];
                vf16 = vu.VF[16];
                vf18 = vu.VF[18];
                vf19 = vu.VF[19];
                vf20 = vu.VF[20];
                vf21 = vu.VF[21];
                vf22 = vu.VF[22];
                vf23 = vu.VF[23];
                vf30 = vu.VF[30];
                vf31 = vu.VF[31];
                vi01 = vu.VI[ 1];
                vi02 = vu.VI[ 2];
                vi03 = vu.VI[ 3];
                vi04 = vu.VI[ 4];
                vi05 = vu.VI[ 5];
                vi10 = vu.VI[10];
                vi11 = vu.VI[11];
                vi12 = vu.VI[12];
                vi13 = vu.VI[13];
                vi14 = vu.VI[14];
                vi15 = vu.VI[15];
                if (cycles_executed >= 65536) {
                    vu.ACC = acc;
                    vu.TotalInstructionsExecuted += cycles_executed;
                    vu.VF[ 1] = vf1;
                    vu.VF[ 2] = vf2;
                    vu.VF[ 3] = vf3;
                    vu.VF[ 4] = vf4;
                    vu.VF[ 5] = vf5;
                    vu.VF[ 7] = vf7;
                    vu.VF[ 8] = vf8;
                    vu.VF[ 9] = vf9;
                    vu.VF[10] = vf10;
                    vu.VF[11] = vf11;
                    vu.VF[12] = vf12;
                    vu.VF[13] = vf13;
                    vu.VF[14] = vf14;
                    vu.VF[15] = vf15;
                    vu.VF[16] = vf16;
                    vu.VF[18] = vf18;
                    vu.VF[19] = vf19;
                    vu.VF[20] = vf20;
                    vu.VF[21] = vf21;
                    vu.VF[22] = vf22;
                    vu.VF[23] = vf23;
                    vu.VF[30] = vf30;
                    vu.VF[31] = vf31;
                    vu.VI[ 1] = vi01;
                    vu.VI[ 2] = vi02;
                    vu.VI[ 3] = vi03;
                    vu.VI[ 4] = vi04;
                    vu.VI[10] = vi10;
                    vu.VI[11] = vi11;
                    vu.VI[12] = vi12;
                    vu.VI[13] = vi13;
                    vu.VI[14] = vi14;
                    vu.VI[15] = vi15;
                    return;
                }
                // The (1,2,3,0) shuffle moves lane 0 into lane 3, so vf30.w takes vf0.x. vf15.x
                // takes vu.P as it stands after the call.
                vf30 = Sse41.IsSupported ? Sse41.Blend(vf30, Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), 0x8) : Vector128.ConditionalSelect(Vector128.Create(0, 0, 0, -1).AsSingle(), Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), vf30);
                vf15 = Sse41.IsSupported ? Sse41.Blend(vf15, Vector128.Create(vu.P), 0x1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), Vector128.Create(vu.P), vf15);
                // vf31.x receives vf0.x + vf0.w, which is used below as the value the square is
                // taken from.
                var var66 = vf0;
                var var67 = Vector128.Shuffle(vf0, Vector128.Create(3));
                var var68 = (var66 + var67).AsUInt32();
                var var69 = var68 & Vector128.Create(0x7f800000u);
                Vector128<float> clampResult104;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var69, Vector128.Create(0x7f800000u))) != 0)
                {
                    clampResult104 = VecAdd(vf0, Vector128.Shuffle(vf0, Vector128.Create(3)), 8);
                }
                else
                {
                    clampResult104 = Vector128.AsSingle(Vector128.AndNot(var68, Vector128.Equals(var69, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
                }
                vf31 = Sse41.IsSupported ? Sse41.Blend(vf31, clampResult104, 0x1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), clampResult104, vf31);
                // vf30.x becomes vf15.x squared, then vf31.x minus that square. Its Ps2Float.Sqrt
                // goes to P and then into vf15.y. For example, vf15.x = 0.6 and vf31.x = 1 give 1
                // − 0.36 = 0.64, and vf15.y takes the root of 0.64.
                var var71 = vf15;
                var var72 = vf15;
                var var73 = (var71 * var72).AsUInt32();
                var var74 = var73 & Vector128.Create(0x7f800000u);
                Vector128<float> clampResult128;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var74, Vector128.Create(0x7f800000u))) != 0)
                {
                    clampResult128 = VecMul(vf15, vf15, 8);
                }
                else
                {
                    clampResult128 = Vector128.AsSingle(Vector128.AndNot(var73, Vector128.Equals(var74, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
                }
                vf30 = Sse41.IsSupported ? Sse41.Blend(vf30, clampResult128, 0x1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), clampResult128, vf30);
                var var76 = vf31;
                var var77 = vf30;
                var var78 = (var76 - var77).AsUInt32();
                var var79 = var78 & Vector128.Create(0x7f800000u);
                Vector128<float> clampResult151;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var79, Vector128.Create(0x7f800000u))) != 0)
                {
                    clampResult151 = VecSub(vf31, vf30, 8);
                }
                else
                {
                    clampResult151 = Vector128.AsSingle(Vector128.AndNot(var78, Vector128.Equals(var79, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
                }
                vf30 = Sse41.IsSupported ? Sse41.Blend(vf30, clampResult151, 0x1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), clampResult151, vf30);
                // P and PendingP are both set, so vu.P already holds the root when it is broadcast
                // into vf15.y.
                vu.P = vu.PendingP = Ps2Float.Sqrt(Vector128.GetElement(vf30, 0));
                vu.P = vu.PendingP;
                vf15 = Sse41.IsSupported ? Sse41.Blend(vf15, Vector128.Create(vu.P), 0x2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), Vector128.Create(vu.P), vf15);
                cycles_executed += 10;
                // A nonzero vi14 replaces vf15.xy with vf0.xy − vf15.xy and charges one more
                // cycle. A zero vi14 leaves vf15 as it is.
                if ((short)vi14 != 0) {
                    Vector128<float> nextStageVector;
                    var var80 = vf0;
                    nextStageVector = vf15;
                    var var81 = (var80 - nextStageVector).AsUInt32();
                    var var82 = var81 & Vector128.Create(0x7f800000u);
                    Vector128<float> clampResult165;
                    if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var82, Vector128.Create(0x7f800000u))) != 0)
                    {
                        clampResult165 = VecSub(vf0, nextStageVector, 12);
                    }
                    else
                    {
                        clampResult165 = Vector128.AsSingle(Vector128.AndNot(var81, Vector128.Equals(var82, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
                    }
                    vf15 = Sse41.IsSupported ? Sse41.Blend(vf15, clampResult165, 0x3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), clampResult165, vf15);
                    cycles_executed += 1;
                }
                // vf30.x becomes vf16.x·vf15.y and vf30.y becomes vf16.y·vf15.x. These are the two
                // mixed products of vf16 with the pair in vf15.
                var var84 = vf16;
                var var85 = Vector128.Shuffle(vf15, Vector128.Create(1));
                var var86 = (var84 * var85).AsUInt32();
                var var87 = var86 & Vector128.Create(0x7f800000u);
                Vector128<float> clampResult179;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var87, Vector128.Create(0x7f800000u))) != 0)
                {
                    clampResult179 = VecMul(vf16, Vector128.Shuffle(vf15, Vector128.Create(1)), 8);
                }
                else
                {
                    clampResult179 = Vector128.AsSingle(Vector128.AndNot(var86, Vector128.Equals(var87, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
                }
                vf30 = Sse41.IsSupported ? Sse41.Blend(vf30, clampResult179, 0x1) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), clampResult179, vf30);
                var var89 = vf16;
                var var90 = Vector128.Shuffle(vf15, Vector128.Create(0));
                var var91 = (var89 * var90).AsUInt32();
                var var92 = var91 & Vector128.Create(0x7f800000u);
                Vector128<float> clampResult192;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var92, Vector128.Create(0x7f800000u))) != 0)
                {
                    clampResult192 = VecMul(vf16, Vector128.Shuffle(vf15, Vector128.Create(0)), 4);
                }
                else
                {
                    clampResult192 = Vector128.AsSingle(Vector128.AndNot(var91, Vector128.Equals(var92, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
                }
                vf30 = Sse41.IsSupported ? Sse41.Blend(vf30, clampResult192, 0x2) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), clampResult192, vf30);
                // vf18.xyz becomes vf13·vf30.x + vf14·vf30.y, formed in acc.xyz. Only lanes 0–2
                // are blended, so acc.w and vf18.w keep their earlier values.
                var var94 = vf13;
                var var95 = Vector128.Shuffle(vf30, Vector128.Create(0));
                var var96 = (var94 * var95).AsUInt32();
                var var97 = var96 & Vector128.Create(0x7f800000u);
                Vector128<float> clampResult205;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var97, Vector128.Create(0x7f800000u))) != 0)
                {
                    clampResult205 = VecMul(vf13, Vector128.Shuffle(vf30, Vector128.Create(0)), 14);
                }
                else
                {
                    clampResult205 = Vector128.AsSingle(Vector128.AndNot(var96, Vector128.Equals(var97, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
                }
                acc = Sse41.IsSupported ? Sse41.Blend(acc, clampResult205, 0x7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), clampResult205, acc);
                var var99 = vf14;
                var var100 = Vector128.Shuffle(vf30, Vector128.Create(1));
                var var101 = (var99 * var100).AsUInt32();
                var var102 = var101 & Vector128.Create(0x7f800000u);
                var clampResult213 = Vector128.AsSingle(Vector128.AndNot(var101, Vector128.Equals(var102, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
                var var104 = (acc + clampResult213).AsUInt32();
                var var105 = var104 & Vector128.Create(0x7f800000u);
                Vector128<float> clampResult214;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var105, Vector128.Create(0x7f800000u)) | Vector128.Equals(var102, Vector128.Create(0x7f800000u))) != 0)
                {
                    clampResult214 = VecMadd(acc, vf14, Vector128.Shuffle(vf30, Vector128.Create(1)), 14);
                }
                else
                {
                    clampResult214 = Vector128.AsSingle(Vector128.AndNot(var104, Vector128.Equals(var105, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
                }
                vf18 = Sse41.IsSupported ? Sse41.Blend(vf18, clampResult214, 0x7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), clampResult214, vf18);
                // vf31.xy becomes vf16.xy·vf15.xy, lane by lane. vf31.z and vf31.w keep their
                // previous contents.
                var var107 = vf16;
                var var108 = vf15;
                var var109 = (var107 * var108).AsUInt32();
                var var110 = var109 & Vector128.Create(0x7f800000u);
                Vector128<float> clampResult226;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var110, Vector128.Create(0x7f800000u))) != 0)
                {
                    clampResult226 = VecMul(vf16, vf15, 12);
                }
                else
                {
                    clampResult226 = Vector128.AsSingle(Vector128.AndNot(var109, Vector128.Equals(var110, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
                }
                vf31 = Sse41.IsSupported ? Sse41.Blend(vf31, clampResult226, 0x3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), clampResult226, vf31);
                // vf19.xyz becomes vf13·vf31.x − vf14·vf31.y. This follows the same acc pattern as
                // vf18 but ends with a multiply-subtract.
                var var112 = vf13;
                var var113 = Vector128.Shuffle(vf31, Vector128.Create(0));
                var var114 = (var112 * var113).AsUInt32();
                var var115 = var114 & Vector128.Create(0x7f800000u);
                Vector128<float> clampResult233;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var115, Vector128.Create(0x7f800000u))) != 0)
                {
                    clampResult233 = VecMul(vf13, Vector128.Shuffle(vf31, Vector128.Create(0)), 14);
                }
                else
                {
                    clampResult233 = Vector128.AsSingle(Vector128.AndNot(var114, Vector128.Equals(var115, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
                }
                acc = Sse41.IsSupported ? Sse41.Blend(acc, clampResult233, 0x7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), clampResult233, acc);
                var var117 = vf14;
                var var118 = Vector128.Shuffle(vf31, Vector128.Create(1));
                var var119 = (var117 * var118).AsUInt32();
                var var120 = var119 & Vector128.Create(0x7f800000u);
                var clampResult240 = Vector128.AsSingle(Vector128.AndNot(var119, Vector128.Equals(var120, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
                var var122 = (acc - clampResult240).AsUInt32();
                var var123 = var122 & Vector128.Create(0x7f800000u);
                Vector128<float> clampResult234;
                if (Vector128.ExtractMostSignificantBits(Vector128.Equals(var123, Vector128.Create(0x7f800000u)) | Vector128.Equals(var120, Vector128.Create(0x7f800000u))) != 0)
                {
                    clampResult234 = VecMsub(acc, vf14, Vector128.Shuffle(vf31, Vector128.Create(1)), 14);
                }
                else
                {
                    clampResult234 = Vector128.AsSingle(Vector128.AndNot(var122, Vector128.Equals(var123, Vector128<uint>.Zero) & Vector128.Create(0x7fffffffu)));
                }
                vf19 = Sse41.IsSupported ? Sse41.Blend(vf19, clampResult234, 0x7) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), clampResult234, vf19);
                // Sub_Ovl3_1F48 runs with vi15 = 1144 and reads vf18, vf19 and the other registers
                // from vu after the write-back.
                vi15 = 1144;
                cycles_executed += 9;
                vu.VF[ 1] = vf1;
                vu.VF[ 2] = vf2;
                vu.VF[ 3] = vf3;
                vu.VF[ 4] = vf4;
                vu.VF[ 5] = vf5;
                vu.VF[ 7] = vf7;
                vu.VF[ 8] = vf8;
                vu.VF[ 9] = vf9;
                vu.VF[10] = vf10;
                vu.VF[11] = vf11;
                vu.VF[12] = vf12;
                vu.VF[13] = vf13;
                vu.VF[14] = vf14;
                vu.VF[15] = vf15;
                vu.VF[16] = vf16;
                vu.VF[18] = vf18;
                vu.VF[19] = vf19;
                vu.VF[20] = vf20;
                vu.VF[21] = vf21;
                vu.VF[22] = vf22;
                vu.VF[23] = vf23;
                vu.VF[30] = vf30;
                vu.VF[31] = vf31;
                vu.VI[ 1] = vi01;
                vu.VI[ 2] = vi02;
                vu.VI[ 3] = vi03;
                vu.VI[ 4] = vi04;
                vu.VI[10] = vi10;
                vu.VI[11] = vi11;
                vu.VI[12] = vi12;
                vu.VI[13] = vi13;
                vu.VI[14] = vi14;
                vu.VI[15] = vi15;
                Sub_Ovl3_1F48(vu, ref cycles_executed, ref acc, true);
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
                vf15 = vu.VF[15];
                vf16 = vu.VF[16];
                vf18 = vu.VF[18];
                vf19 = vu.VF[19];
                vf20 = vu.VF[20];
                vf21 = vu.VF[21];
                vf22 = vu.VF[22];
                vf23 = vu.VF[23];
                vf30 = vu.VF[30];
                vf31 = vu.VF[31];
                vi01 = vu.VI[ 1];
                vi02 = vu.VI[ 2];
                vi03 = vu.VI[ 3];
                vi04 = vu.VI[ 4];
                vi05 = vu.VI[ 5];
                vi10 = vu.VI[10];
                vi11 = vu.VI[11];
                vi12 = vu.VI[12];
                vi13 = vu.VI[13];
                vi14 = vu.VI[14];
                vi15 = vu.VI[15];
                // This budget check comes before vi02 advances, so an early exit here leaves VI[2]
                // as Sub_Ovl3_1F48 returned it.
                if (cycles_executed >= 65536) {
                    vu.ACC = acc;
                    vu.TotalInstructionsExecuted += cycles_executed;
                    vu.VF[ 1] = vf1;
                    vu.VF[ 2] = vf2;
                    vu.VF[ 3] = vf3;
                    vu.VF[ 4] = vf4;
                    vu.VF[ 5] = vf5;
                    vu.VF[ 7] = vf7;
                    vu.VF[ 8] = vf8;
                    vu.VF[ 9] = vf9;
                    vu.VF[10] = vf10;
                    vu.VF[11] = vf11;
                    vu.VF[12] = vf12;
                    vu.VF[13] = vf13;
                    vu.VF[14] = vf14;
                    vu.VF[15] = vf15;
                    vu.VF[16] = vf16;
                    vu.VF[18] = vf18;
                    vu.VF[19] = vf19;
                    vu.VF[20] = vf20;
                    vu.VF[21] = vf21;
                    vu.VF[22] = vf22;
                    vu.VF[23] = vf23;
                    vu.VF[30] = vf30;
                    vu.VF[31] = vf31;
                    vu.VI[ 1] = vi01;
                    vu.VI[ 2] = vi02;
                    vu.VI[ 3] = vi03;
                    vu.VI[ 4] = vi04;
                    vu.VI[10] = vi10;
                    vu.VI[11] = vi11;
                    vu.VI[12] = vi12;
                    vu.VI[13] = vi13;
                    vu.VI[14] = vi14;
                    vu.VI[15] = vi15;
                    return;
                }
                // Both paths advance vi02 by 12. Here the step follows the call, so Sub_Ovl3_1F48
                // sees the unadvanced vi02.
                vi02 = unchecked((ushort)(vi02 + 12));
                cycles_executed += 2;
                // Same continue-or-save test as on the culled path.
                if ((short)vi13 > 0) {
                    if (cycles_executed < 65536) {
                        continue;
                    }
                    vu.ACC = acc;
                    vu.TotalInstructionsExecuted += cycles_executed;
                    vu.VF[ 1] = vf1;
                    vu.VF[ 2] = vf2;
                    vu.VF[ 3] = vf3;
                    vu.VF[ 4] = vf4;
                    vu.VF[ 5] = vf5;
                    vu.VF[ 7] = vf7;
                    vu.VF[ 8] = vf8;
                    vu.VF[ 9] = vf9;
                    vu.VF[10] = vf10;
                    vu.VF[11] = vf11;
                    vu.VF[12] = vf12;
                    vu.VF[13] = vf13;
                    vu.VF[14] = vf14;
                    vu.VF[15] = vf15;
                    vu.VF[16] = vf16;
                    vu.VF[18] = vf18;
                    vu.VF[19] = vf19;
                    vu.VF[20] = vf20;
                    vu.VF[21] = vf21;
                    vu.VF[22] = vf22;
                    vu.VF[23] = vf23;
                    vu.VF[30] = vf30;
                    vu.VF[31] = vf31;
                    vu.VI[ 1] = vi01;
                    vu.VI[ 2] = vi02;
                    vu.VI[ 3] = vi03;
                    vu.VI[ 4] = vi04;
                    vu.VI[10] = vi10;
                    vu.VI[11] = vi11;
                    vu.VI[12] = vi12;
                    vu.VI[13] = vi13;
                    vu.VI[14] = vi14;
                    vu.VI[15] = vi15;
                    return;
                }
            }
            // Reached only after the last entry, once vi13 is no longer positive; the budget is
            // not checked on this way out of the loop.
            break;
        }
        // When XgKickUsesOnlyPacketData is set, the address in vi05, last reloaded after a call,
        // is passed directly with no write-back. Otherwise all registers are written back,
        // ExecXgKick(5) runs against vu, and everything is reloaded. Neither form is followed by a
        // budget check.
        if (vu.XgKickUsesOnlyPacketData) {
            vu.ExecXgKickAddress(vi05);
        } else {
            vu.VF[ 1] = vf1;
            vu.VF[ 2] = vf2;
            vu.VF[ 3] = vf3;
            vu.VF[ 4] = vf4;
            vu.VF[ 5] = vf5;
            vu.VF[ 7] = vf7;
            vu.VF[ 8] = vf8;
            vu.VF[ 9] = vf9;
            vu.VF[10] = vf10;
            vu.VF[11] = vf11;
            vu.VF[12] = vf12;
            vu.VF[13] = vf13;
            vu.VF[14] = vf14;
            vu.VF[15] = vf15;
            vu.VF[16] = vf16;
            vu.VF[18] = vf18;
            vu.VF[19] = vf19;
            vu.VF[20] = vf20;
            vu.VF[21] = vf21;
            vu.VF[22] = vf22;
            vu.VF[23] = vf23;
            vu.VF[30] = vf30;
            vu.VF[31] = vf31;
            vu.VI[ 1] = vi01;
            vu.VI[ 2] = vi02;
            vu.VI[ 3] = vi03;
            vu.VI[ 4] = vi04;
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
            vf15 = vu.VF[15];
            vf16 = vu.VF[16];
            vf18 = vu.VF[18];
            vf19 = vu.VF[19];
            vf20 = vu.VF[20];
            vf21 = vu.VF[21];
            vf22 = vu.VF[22];
            vf23 = vu.VF[23];
            vf30 = vu.VF[30];
            vf31 = vu.VF[31];
            vi01 = vu.VI[ 1];
            vi02 = vu.VI[ 2];
            vi03 = vu.VI[ 3];
            vi04 = vu.VI[ 4];
            vi05 = vu.VI[ 5];
            vi10 = vu.VI[10];
            vi11 = vu.VI[11];
            vi12 = vu.VI[12];
            vi13 = vu.VI[13];
            vi14 = vu.VI[14];
            vi15 = vu.VI[15];
        }
        // Sub_Base0_0380 runs with vi15 = 1150 after the usual write-back, and the standard budget
        // check follows.
        vi15 = 1150;
        cycles_executed += 4;
        vu.VF[ 1] = vf1;
        vu.VF[ 2] = vf2;
        vu.VF[ 3] = vf3;
        vu.VF[ 4] = vf4;
        vu.VF[ 5] = vf5;
        vu.VF[ 7] = vf7;
        vu.VF[ 8] = vf8;
        vu.VF[ 9] = vf9;
        vu.VF[10] = vf10;
        vu.VF[11] = vf11;
        vu.VF[12] = vf12;
        vu.VF[13] = vf13;
        vu.VF[14] = vf14;
        vu.VF[15] = vf15;
        vu.VF[16] = vf16;
        vu.VF[18] = vf18;
        vu.VF[19] = vf19;
        vu.VF[20] = vf20;
        vu.VF[21] = vf21;
        vu.VF[22] = vf22;
        vu.VF[23] = vf23;
        vu.VF[30] = vf30;
        vu.VF[31] = vf31;
        vu.VI[ 1] = vi01;
        vu.VI[ 2] = vi02;
        vu.VI[ 3] = vi03;
        vu.VI[ 4] = vi04;
        vu.VI[10] = vi10;
        vu.VI[11] = vi11;
        vu.VI[12] = vi12;
        vu.VI[13] = vi13;
        vu.VI[14] = vi14;
        vu.VI[15] = vi15;
        Sub_Base0_0380(vu, ref cycles_executed, ref acc, true);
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
        vf15 = vu.VF[15];
        vf16 = vu.VF[16];
        vf18 = vu.VF[18];
        vf19 = vu.VF[19];
        vf20 = vu.VF[20];
        vf21 = vu.VF[21];
        vf22 = vu.VF[22];
        vf23 = vu.VF[23];
        vf30 = vu.VF[30];
        vf31 = vu.VF[31];
        vi01 = vu.VI[ 1];
        vi02 = vu.VI[ 2];
        vi03 = vu.VI[ 3];
        vi04 = vu.VI[ 4];
        vi05 = vu.VI[ 5];
        vi10 = vu.VI[10];
        vi11 = vu.VI[11];
        vi12 = vu.VI[12];
        vi13 = vu.VI[13];
        vi14 = vu.VI[14];
        vi15 = vu.VI[15];
        if (cycles_executed >= 65536) {
            vu.ACC = acc;
            vu.TotalInstructionsExecuted += cycles_executed;
            vu.VF[ 1] = vf1;
            vu.VF[ 2] = vf2;
            vu.VF[ 3] = vf3;
            vu.VF[ 4] = vf4;
            vu.VF[ 5] = vf5;
            vu.VF[ 7] = vf7;
            vu.VF[ 8] = vf8;
            vu.VF[ 9] = vf9;
            vu.VF[10] = vf10;
            vu.VF[11] = vf11;
            vu.VF[12] = vf12;
            vu.VF[13] = vf13;
            vu.VF[14] = vf14;
            vu.VF[15] = vf15;
            vu.VF[16] = vf16;
            vu.VF[18] = vf18;
            vu.VF[19] = vf19;
            vu.VF[20] = vf20;
            vu.VF[21] = vf21;
            vu.VF[22] = vf22;
            vu.VF[23] = vf23;
            vu.VF[30] = vf30;
            vu.VF[31] = vf31;
            vu.VI[ 1] = vi01;
            vu.VI[ 2] = vi02;
            vu.VI[ 3] = vi03;
            vu.VI[ 4] = vi04;
            vu.VI[10] = vi10;
            vu.VI[11] = vi11;
            vu.VI[12] = vi12;
            vu.VI[13] = vi13;
            vu.VI[14] = vi14;
            vu.VI[15] = vi15;
            return;
        }
        // Normal end: two more cycles are charged, ACC is saved, Tpc is set to 9216 and the count
        // is added. This is the only exit that sets Tpc.
        cycles_executed += 2;
        vu.ACC = acc;
        vu.Tpc = 9216;
        vu.TotalInstructionsExecuted += cycles_executed;
        vu.VF[ 1] = vf1;
        vu.VF[ 2] = vf2;
        vu.VF[ 3] = vf3;
        vu.VF[ 4] = vf4;
        vu.VF[ 5] = vf5;
        vu.VF[ 7] = vf7;
        vu.VF[ 8] = vf8;
        vu.VF[ 9] = vf9;
        vu.VF[10] = vf10;
        vu.VF[11] = vf11;
        vu.VF[12] = vf12;
        vu.VF[13] = vf13;
        vu.VF[14] = vf14;
        vu.VF[15] = vf15;
        vu.VF[16] = vf16;
        vu.VF[18] = vf18;
        vu.VF[19] = vf19;
        vu.VF[20] = vf20;
        vu.VF[21] = vf21;
        vu.VF[22] = vf22;
        vu.VF[23] = vf23;
        vu.VF[30] = vf30;
        vu.VF[31] = vf31;
        vu.VI[ 1] = vi01;
        vu.VI[ 2] = vi02;
        vu.VI[ 3] = vi03;
        vu.VI[ 4] = vi04;
        vu.VI[10] = vi10;
        vu.VI[11] = vi11;
        vu.VI[12] = vi12;
        vu.VI[13] = vi13;
        vu.VI[14] = vi14;
        vu.VI[15] = vi15;
    }
}
