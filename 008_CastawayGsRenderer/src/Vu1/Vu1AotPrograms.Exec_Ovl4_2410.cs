/*
 * Runs one vertex-processing routine on VU1 state. It holds VF1–VF21 and most VI registers in
 * locals, works on 16-byte quadwords of vu.DataMem, and writes everything back through Spill when
 * it finishes or yields. Each nine-quadword vertex record after the header at vu.Top becomes a
 * three-quadword output record after a header in the buffer whose address is the 16-bit value at
 * quadword 72. Flag bits in the word at quadword 57 choose the extra passes, the calls to
 * Sub_Base1_0898 and a second kick. Ovl4Ops does the vector arithmetic, passing overflowing lanes
 * and awkward bounds to Ps2Float or Ps2Vu0.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.GsRenderer.Vu1;

internal static partial class Vu1AotPrograms {

    // ---------- OVL4 / addr 0x2410 ----------
    //
    // Vertex path: per-vertex transform with lighting and clamping, optional
    // matrix-transform and copy passes, then GIF packet setup and XGKICK. The
    // method yields back to the interpreter after 65536 instructions.

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Ovl4_2410(Vu1State vu) {
        // bp is an unchecked reference to the start of DataMem, and every Ovl4Ops.Quad access is
        // an offset from it.
        ref byte bp = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        // ACC is kept in a local and reaches vu only through Exit or the normal end.
        var acc = vu.ACC;
        int i = 0;

        // vf0 is read here and by Reload, but Spill never writes it back.
        var vf0 = vu.VF[0];
        var vf1 = vu.VF[1];
        var vf2 = vu.VF[2];
        var vf3 = vu.VF[3];
        var vf4 = vu.VF[4];
        var vf5 = vu.VF[5];
        var vf6 = vu.VF[6];
        var vf7 = vu.VF[7];
        var vf8 = vu.VF[8];
        var vf9 = vu.VF[9];
        var vf10 = vu.VF[10];
        var vf11 = vu.VF[11];
        var vf12 = vu.VF[12];
        var vf13 = vu.VF[13];
        var vf14 = vu.VF[14];
        var vf15 = vu.VF[15];
        var vf16 = vu.VF[16];
        var vf17 = vu.VF[17];
        var vf18 = vu.VF[18];
        var vf19 = vu.VF[19];
        var vf20 = vu.VF[20];
        var vf21 = vu.VF[21];

        // VI0 and VI9 are not cached, so the locals never read or change them.
        ushort vi1 = vu.VI[1];
        ushort vi2 = vu.VI[2];
        ushort vi3 = vu.VI[3];
        ushort vi4 = vu.VI[4];
        ushort vi5 = vu.VI[5];
        ushort vi6 = vu.VI[6];
        ushort vi7 = vu.VI[7];
        ushort vi8 = vu.VI[8];
        ushort vi10 = vu.VI[10];
        ushort vi11 = vu.VI[11];
        ushort vi12 = vu.VI[12];
        ushort vi13 = vu.VI[13];
        ushort vi14 = vu.VI[14];
        ushort vi15 = vu.VI[15];

        // Called before anything that reads registers from vu (Sub_Base1_0898, ExecXgKick with a
        // register number) and on every exit, so vu sees the current locals.
        void Spill() {
            vu.VF[1] = vf1; vu.VF[2] = vf2; vu.VF[3] = vf3; vu.VF[4] = vf4; vu.VF[5] = vf5; vu.VF[6] = vf6; vu.VF[7] = vf7;
            vu.VF[8] = vf8; vu.VF[9] = vf9; vu.VF[10] = vf10; vu.VF[11] = vf11; vu.VF[12] = vf12; vu.VF[13] = vf13; vu.VF[14] = vf14;
            vu.VF[15] = vf15; vu.VF[16] = vf16; vu.VF[17] = vf17; vu.VF[18] = vf18; vu.VF[19] = vf19; vu.VF[20] = vf20; vu.VF[21] = vf21;
            vu.VI[1] = vi1; vu.VI[2] = vi2; vu.VI[3] = vi3; vu.VI[4] = vi4; vu.VI[5] = vi5; vu.VI[6] = vi6; vu.VI[7] = vi7; vu.VI[8] = vi8;
            vu.VI[10] = vi10; vu.VI[11] = vi11; vu.VI[12] = vi12; vu.VI[13] = vi13; vu.VI[14] = vi14; vu.VI[15] = vi15;
        }

        // Re-reads every cached register after such a call, because the callee may have changed
        // them.
        void Reload() {
            vf0 = vu.VF[0]; vf1 = vu.VF[1]; vf2 = vu.VF[2]; vf3 = vu.VF[3]; vf4 = vu.VF[4]; vf5 = vu.VF[5]; vf6 = vu.VF[6]; vf7 = vu.VF[7];
            vf8 = vu.VF[8]; vf9 = vu.VF[9]; vf10 = vu.VF[10]; vf11 = vu.VF[11]; vf12 = vu.VF[12]; vf13 = vu.VF[13]; vf14 = vu.VF[14];
            vf15 = vu.VF[15]; vf16 = vu.VF[16]; vf17 = vu.VF[17]; vf18 = vu.VF[18]; vf19 = vu.VF[19]; vf20 = vu.VF[20]; vf21 = vu.VF[21];
            vi1 = vu.VI[1]; vi2 = vu.VI[2]; vi3 = vu.VI[3]; vi4 = vu.VI[4]; vi5 = vu.VI[5]; vi6 = vu.VI[6]; vi7 = vu.VI[7]; vi8 = vu.VI[8];
            vi10 = vu.VI[10]; vi11 = vu.VI[11]; vi12 = vu.VI[12]; vi13 = vu.VI[13]; vi14 = vu.VI[14]; vi15 = vu.VI[15];
        }

        // Used when the instruction budget runs out. It saves ACC, the count and the registers,
        // but unlike the normal end it does not set vu.Tpc.
        void Exit() {
            vu.ACC = acc;
            vu.TotalInstructionsExecuted += i;
            Spill();
        }

        // Setup: vertex count, buffer pointers and the lighting/transform constants.
        vi2 = vu.Top;
        // vi1 is the vertex count from the header at vu.Top, and vi3 is the output buffer address.
        // vi4 points at the first vertex record, one past the header: with Top 100 the records
        // start at 101, 110, 119.
        vi1 = vu.LoadInt16(vi2 & 1023, 8u);
        vi3 = vu.LoadInt16(72, 1u);
        vi4 = (ushort)(vi2 + 1);
        vi14 = 9;
        // vf1–vf4 are full four-lane matrix rows. vf5–vf8 take only lanes 0–2 here, because lane 3
        // of vf5 and vf6 is reloaded for each vertex.
        vf1 = Ovl4Ops.Quad(ref bp, 67);
        vf2 = Ovl4Ops.Quad(ref bp, 68);
        vf3 = Ovl4Ops.Quad(ref bp, 69);
        vf4 = Ovl4Ops.Quad(ref bp, 70);
        // Blend mask bit k takes lane k from the second argument: 7 means lanes 0–2, 8 lane 3
        // only, 12 lanes 2–3, 14 lanes 1–3.
        vf5 = Ovl4Ops.Blend(vf5, Ovl4Ops.Quad(ref bp, 6), 7);
        vf6 = Ovl4Ops.Blend(vf6, Ovl4Ops.Quad(ref bp, 7), 7);
        vf7 = Ovl4Ops.Blend(vf7, Ovl4Ops.Quad(ref bp, 8), 7);
        vf8 = Ovl4Ops.Blend(vf8, Ovl4Ops.Quad(ref bp, 9), 7);
        // vf9–vf11 rotate each vertex's second quad. vf12 and vf13 are the lower and upper clamp
        // bounds for the projected position.
        vf9 = Ovl4Ops.Blend(vf9, Ovl4Ops.Quad(ref bp, 59), 7);
        vf10 = Ovl4Ops.Blend(vf10, Ovl4Ops.Quad(ref bp, 60), 7);
        vf11 = Ovl4Ops.Blend(vf11, Ovl4Ops.Quad(ref bp, 61), 7);
        vf14 = Ovl4Ops.Quad(ref bp, 5);
        vf12 = Ovl4Ops.Blend(vf12, Ovl4Ops.Quad(ref bp, 2), 7);
        vf13 = Ovl4Ops.Blend(vf13, Ovl4Ops.Quad(ref bp, 3), 7);
        vi5 = 0;
        // The integer form of quadword 5 is written, unchanged, into every output record's middle
        // quad.
        vf14 = Vu1State.ExecFtoi(vf14, 0);
        vi6 = 0;
        i += 21;

        // Per-vertex loop.
        while (true) {
            // Quads +5 to +8 of a record each carry a 16-bit index into a table at quadword 931,
            // and lane 3 of that entry scales the quad. Index 4 reads quadword 935, while index
            // 100 wraps to quadword 7 through Quad's 1023 mask. The loads are interleaved, so each
            // weight in vf5 or vf6 lane 3 is used before the next load replaces it.
            vi8 = vu.LoadInt16(vi4 + 5 & 1023, 1u);
            vf17 = Ovl4Ops.Blend(vf17, Ovl4Ops.Quad(ref bp, vi4 + 5), 7);
            vf15 = Ovl4Ops.Blend(vf15, Ovl4Ops.Quad(ref bp, vi4), 7);
            vi7 = vu.LoadInt16(vi4 + 6 & 1023, 1u);
            vf16 = Ovl4Ops.Blend(vf16, Ovl4Ops.Quad(ref bp, vi4 + 6), 7);
            vf17 = Ovl4Ops.Blend(vf17, Vu1State.ExecItof(vf17, 0), 7);
            // Mask 8 replaces only lane 3, so the xyz matrix rows loaded at setup survive.
            vf5 = Ovl4Ops.Blend(vf5, Ovl4Ops.Quad(ref bp, vi8 + 931), 8);
            vi8 = vu.LoadInt16(vi4 + 7 & 1023, 1u);
            vf15 = Ovl4Ops.Blend(vf15, Vu1State.ExecItof(vf15, 0), 7);
            vf18 = Ovl4Ops.Blend(vf18, Ovl4Ops.Quad(ref bp, vi4 + 7), 7);
            vf16 = Ovl4Ops.Blend(vf16, Vu1State.ExecItof(vf16, 0), 7);
            vf6 = Ovl4Ops.Blend(vf6, Ovl4Ops.Quad(ref bp, vi7 + 931), 8);
            vf20 = Ovl4Ops.Blend(vf20, Ovl4Ops.Mul(vf17, Ovl4Ops.Lane(vf5, 3), 14u), 7);
            vf17 = Ovl4Ops.Blend(vf17, Ovl4Ops.Quad(ref bp, vi4 + 8), 7);
            vf18 = Ovl4Ops.Blend(vf18, Vu1State.ExecItof(vf18, 0), 7);
            vf5 = Ovl4Ops.Blend(vf5, Ovl4Ops.Quad(ref bp, vi8 + 931), 8);
            vf19 = Ovl4Ops.Blend(vf19, Ovl4Ops.Mul(vf16, Ovl4Ops.Lane(vf6, 3), 14u), 7);
            vi8 = vu.LoadInt16(vi4 + 8 & 1023, 1u);
            vf20 = Ovl4Ops.Blend(vf20, Ovl4Ops.Add(vf15, vf20, 14u), 7);
            vf21 = Ovl4Ops.Blend(vf21, Ovl4Ops.Quad(ref bp, vi4 + 1), 7);
            vf18 = Ovl4Ops.Blend(vf18, Ovl4Ops.Mul(vf18, Ovl4Ops.Lane(vf5, 3), 14u), 7);
            vf15 = Ovl4Ops.Quad(ref bp, vi4 + 2);
            vf17 = Ovl4Ops.Blend(vf17, Vu1State.ExecItof(vf17, 0), 7);
            vf5 = Ovl4Ops.Blend(vf5, Ovl4Ops.Quad(ref bp, vi8 + 931), 8);
            vf19 = Ovl4Ops.Blend(vf19, Ovl4Ops.Add(vf20, vf19, 14u), 7);
            vi7 = vu.LoadInt16(vi4 & 1023, 1u);
            // Quad +1 is converted to float and rotated by vf9–vf11 into vf18. It is written back
            // over quad +1 once vi4 has advanced, since vi4 − 8 is then the old vi4 + 1.
            vf16 = Ovl4Ops.Blend(vf16, Vu1State.ExecItof(vf21, 0), 7);
            // vi3 still points at the previous record here, so vi3 + 4 is this vertex's middle
            // output quad. With buffer 613 the first vertex writes quadword 617.
            Ovl4Ops.Quad(ref bp, vi3 + 4) = vf14;
            vf15 = Vu1State.ExecItof(vf15, 12);
            vf17 = Ovl4Ops.Blend(vf17, Ovl4Ops.Mul(vf17, Ovl4Ops.Lane(vf5, 3), 14u), 7);
            vf19 = Ovl4Ops.Blend(vf19, Ovl4Ops.Add(vf19, vf18, 14u), 7);
            // Adds the word from quad +0 into vi5 for the flag value stored further down.
            vi5 |= vi7;
            acc = Ovl4Ops.Blend(acc, Ovl4Ops.Mul(vf9, Ovl4Ops.Lane(vf16, 0), 14u), 7);
            // Keeps the previous vertex's vi6 before vi6 is reused as the mask 17.
            vi7 = vi6;
            acc = Ovl4Ops.Blend(acc, Ovl4Ops.Madd(acc, vf10, Ovl4Ops.Lane(vf16, 1), 14u), 7);
            Ovl4Ops.Quad(ref bp, vi4 + 2) = vf15;
            vf18 = Ovl4Ops.Blend(vf18, Ovl4Ops.Madd(acc, vf11, Ovl4Ops.Lane(vf16, 2), 14u), 7);
            // The shuffle (1,2,3,0) with mask 12 puts vf0 lane 3 into lane 2 and vf0 lane 0 into
            // lane 3.
            vf15 = Ovl4Ops.Blend(vf15, Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), 12);
            // vf16 xyz is now quad +0 plus quads +5, +6, +7 and +8, each scaled by its table
            // weight.
            vf16 = Ovl4Ops.Blend(vf16, Ovl4Ops.Add(vf19, vf17, 14u), 7);
            vi6 = 17;
            acc = Ovl4Ops.Blend(acc, Ovl4Ops.Mul(vf5, Ovl4Ops.Lane(vf16, 0), 14u), 7);
            acc = Ovl4Ops.Blend(acc, Ovl4Ops.Madd(acc, vf6, Ovl4Ops.Lane(vf16, 1), 14u), 7);
            acc = Ovl4Ops.Blend(acc, Ovl4Ops.Madd(acc, vf7, Ovl4Ops.Lane(vf16, 2), 14u), 7);
            // vf5–vf8 transform the summed point, with vf8 scaled by vf0 lane 3 acting as the
            // translation row. The xyz result is written into quad +0.
            vf16 = Ovl4Ops.Blend(vf16, Ovl4Ops.Madd(acc, vf8, Ovl4Ops.Lane(vf0, 3), 14u), 7);
            // vf1–vf4 then transform that point in all four lanes.
            acc = Ovl4Ops.Mul(vf1, Ovl4Ops.Lane(vf16, 0));
            acc = Ovl4Ops.Madd(acc, vf2, Ovl4Ops.Lane(vf16, 1));
            acc = Ovl4Ops.Madd(acc, vf3, Ovl4Ops.Lane(vf16, 2));
            var position = Ovl4Ops.Madd(acc, vf4, Ovl4Ops.Lane(vf0, 3));
            ref var colorSlot = ref Ovl4Ops.Quad(ref bp, vi4);
            colorSlot = Ovl4Ops.Blend(colorSlot, vf16, 7);
            vf16 = position;
            // Q is vf0 lane 3 divided by the transformed lane 3. Lane 3 is then replaced by vf0
            // lane 3 before scaling, and the MAC flags are taken from the scaled value that the
            // flag step reads.
            vu.Q = Ps2Float.Div(vf0.GetElement(3), vf16.GetElement(3));
            vf16 = Ovl4Ops.Blend(vf16, vf0, 8);
            var projected = Ovl4Ops.Mul(vf16, Vector128.Create(vu.Q));
            vu.UpdateMacAndStatusFlags(projected, 15u);
            vf16 = projected;
            vi4 += 9;
            // The position is clamped to vf12 from below and vf13 from above in xyz, then
            // converted with ExecFtoi mode 4.
            vf17 = Ovl4Ops.Blend(vf17, Ovl4Ops.Max(vf16, vf12), 7);
            vi3 += 3;
            // The ExecItof mode-12 quad, with lanes 2–3 replaced, is scaled by the same Q and
            // becomes output quad +0.
            vf16 = Ovl4Ops.Mul(vf15, Vector128.Create(vu.Q));
            vi1--;
            vf15 = Ovl4Ops.Blend(vf15, Ovl4Ops.Min(vf17, vf13), 7);
            ref var lightSlot = ref Ovl4Ops.Quad(ref bp, vi4 - 8);
            lightSlot = Ovl4Ops.Blend(lightSlot, vf18, 7);
            // Keeps MAC bits 0 and 4 (mask 17). Adding 32767 gives 0x7FFF when both are clear and
            // sets bit 15 when either is set: 1 + 32767 = 0x8000, 16 + 32767 = 0x800F.
            vi6 = (ushort)(vu.MacFlags & vi6);
            vi6 += 32767;
            // The stored value ORs this vertex's quad +0 word with vi6 of this vertex and of the
            // two before it, since vi5 carries the previous two. For the first vertices the
            // missing values count as 0.
            vi8 = (ushort)(vi5 | vi6);
            vf15 = Ovl4Ops.Blend(vf15, Vu1State.ExecFtoi(vf15, 4, 14u), 7);
            vi5 = (ushort)(vi7 | vi6);
            vu.StoreInt16(vi3 + 2 & 1023, vi8, 1u);
            Ovl4Ops.Quad(ref bp, vi3) = vf16;
            // The test is signed and sits after the body, so a count of 0 or below still processes
            // one vertex.
            bool moreVertices = (short)vi1 > 0;
            ref var outSlot = ref Ovl4Ops.Quad(ref bp, vi3 + 2);
            outSlot = Ovl4Ops.Blend(outSlot, vf15, 7);
            // The budget is checked only between vertices, at 49 instructions each.
            i += 49;
            if (moreVertices) {
                if (i < 65536) continue;
                Exit();
                return;
            }
            break;
        }
        i += 2;

        // Bit 0x4000 of the word at quadword 57 skips both passes and the first subroutine call.
        vi1 = vu.LoadInt16(57, 8u);
        vi3 = 16384;
        vi4 = (ushort)(vi1 & vi3);
        bool skipExtraPasses = vi4 == vi3;
        i += 6;
        if (!skipExtraPasses) {
            vi15 = 8;
            vi11 = vu.LoadInt16(72, 1u);
            // Bit 3 selects the transform pass; otherwise the copy pass runs.
            vi1 &= vi15;
            // vi10 starts at the first record's quad +1, and vi11 at buffer + 4, the first middle
            // output quad. vi12 is the vertex count.
            vi10 = (ushort)(vi2 + 2);
            vi12 = vu.LoadInt16(vi2 & 1023, 8u);
            vi11 += 4;
            vi13 = 3;
            bool transformPass = vi1 == vi15;
            vi15 = 1560;
            i += 9;
            if (transformPass) {
                if (i >= 65536) {
                    Exit();
                    return;
                }

                // Matrix setup for the transform pass.
                vf5 = Ovl4Ops.Blend(vf5, Ovl4Ops.Quad(ref bp, 56), 7);
                // The rows from quadwords 47–50, with lane 3 zeroed, are multiplied lane-wise by
                // quad 56 scaled by vu.I, whose lane 3 is the minimum of vf0 lanes 3 and 0. vf1 is
                // quad 55 times quad 46's xyz and quad 58's lane 3, with xyz scaled by vu.I.
                vf1 = Ovl4Ops.Quad(ref bp, 55);
                // vf0 minus vf0 in lane 3 is zero whenever that lane is finite.
                vf3 = Ovl4Ops.Blend(vf3, Ovl4Ops.Sub(vf0, vf0, 1u), 8);
                vf6 = Ovl4Ops.Blend(vf6, Ovl4Ops.Quad(ref bp, 58), 8);
                vf5 = Ovl4Ops.Blend(vf5, Ovl4Ops.Min(vf0, Ovl4Ops.Lane(vf0, 0)), 8);
                vf6 = Ovl4Ops.Blend(vf6, Ovl4Ops.Quad(ref bp, 46), 7);
                vf4 = Ovl4Ops.Blend(vf4, Ovl4Ops.Sub(vf0, vf0, 1u), 8);
                vu.I = BitConverter.UInt32BitsToSingle(1006699012u);
                vf5 = Ovl4Ops.Blend(vf5, Ovl4Ops.Mul(vf5, Vector128.Create(vu.I), 14u), 7);
                vf4 = Ovl4Ops.Blend(vf4, Ovl4Ops.Quad(ref bp, 50), 7);
                vf9 = Ovl4Ops.Blend(vf9, Ovl4Ops.Sub(vf0, vf0, 1u), 8);
                vf3 = Ovl4Ops.Blend(vf3, Ovl4Ops.Quad(ref bp, 49), 7);
                vf1 = Ovl4Ops.Mul(vf6, vf1);
                vf6 = Ovl4Ops.Blend(vf6, Ovl4Ops.Quad(ref bp, 48), 7);
                vf6 = Ovl4Ops.Blend(vf6, Ovl4Ops.Sub(vf0, vf0, 1u), 8);
                vf9 = Ovl4Ops.Blend(vf9, Ovl4Ops.Quad(ref bp, 47), 7);
                vf8 = Ovl4Ops.Mul(vf4, vf5);
                vf4 = Ovl4Ops.Quad(ref bp, 53);
                vf7 = Ovl4Ops.Mul(vf3, vf5);
                vf3 = Ovl4Ops.Quad(ref bp, 52);
                vf1 = Ovl4Ops.Blend(vf1, Ovl4Ops.Mul(vf1, Vector128.Create(vu.I), 14u), 7);
                vf2 = Ovl4Ops.Quad(ref bp, 51);
                // A zero count skips this loop entirely, whereas the vertex and copy loops always
                // run once.
                bool noTransformItems = vi12 == 0;
                vf6 = Ovl4Ops.Mul(vf6, vf5);
                // vf5 must scale vf6–vf8 before it is overwritten with its own scaled row.
                vf5 = Ovl4Ops.Mul(vf9, vf5);
                vf9 = Ovl4Ops.Quad(ref bp, 4);
                i += 14;
                if (!noTransformItems) {
                    while (true) {
                        // Quad +1 now holds the rotated xyz from the vertex loop, and its lane 3
                        // is still an integer, converted here.
                        vf10 = Ovl4Ops.Quad(ref bp, vi10);
                        acc = Ovl4Ops.Mul(vf2, Ovl4Ops.Lane(vf10, 0));
                        vi10 += vi14;
                        acc = Ovl4Ops.Madd(acc, vf3, Ovl4Ops.Lane(vf10, 1));
                        vi12--;
                        // Rows from quadwords 51–53 transform xyz, and every lane is clamped
                        // between vf0 lane 0 and vf0 lane 3 before serving as weights for vf5–vf8.
                        vf11 = Ovl4Ops.Madd(acc, vf4, Ovl4Ops.Lane(vf10, 2));
                        vf11 = Ovl4Ops.Max(vf11, Ovl4Ops.Lane(vf0, 0));
                        vf11 = Ovl4Ops.Min(vf11, Ovl4Ops.Lane(vf0, 3));
                        vf10 = Ovl4Ops.Blend(vf10, Vu1State.ExecItof(vf10, 0), 8);
                        acc = Ovl4Ops.Mul(vf1, Ovl4Ops.Lane(vf0, 3));
                        acc = Ovl4Ops.Madd(acc, vf5, Ovl4Ops.Lane(vf11, 0));
                        acc = Ovl4Ops.Madd(acc, vf6, Ovl4Ops.Lane(vf11, 1));
                        acc = Ovl4Ops.Madd(acc, vf7, Ovl4Ops.Lane(vf11, 2));
                        vf11 = Ovl4Ops.Madd(acc, vf8, Ovl4Ops.Lane(vf11, 3));
                        // xyz is scaled by the item's lane 3 and capped by quad 4. The integer
                        // result is written over the middle output quad, replacing vf14.
                        vf11 = Ovl4Ops.Blend(vf11, Ovl4Ops.Mul(vf11, Ovl4Ops.Lane(vf10, 3), 14u), 7);
                        vf11 = Ovl4Ops.Min(vf11, vf9);
                        vf11 = Vu1State.ExecFtoi(vf11, 0);
                        Ovl4Ops.Quad(ref bp, vi11) = vf11;
                        bool moreItems = (short)vi12 > 0;
                        vi11 += vi13;
                        i += 18;
                        if (moreItems) {
                            if (i < 65536) continue;
                            Exit();
                            return;
                        }
                        break;
                    }
                }
                int returnTarget = vi15 & 2047;
                i += 2;
                if (returnTarget != 1560) {
                    Exit();
                    return;
                }
            } else {
                // Copy pass: spread four quads per step into the output buffer.
                vi4 = vu.LoadInt16(72, 1u);
                vi1 = vu.LoadInt16(vi2 & 1023, 8u);
                // Copies each record's quad +3 into its middle output quad, with source stride 9
                // and destination stride 3. Four records move per step, so a count of 5 runs two
                // steps and writes eight records.
                vi3 = (ushort)(vi2 + 4);
                vi4 += 4;
                i += 4;
                while (true) {
                    vf1 = Ovl4Ops.Quad(ref bp, vi3);
                    vi3 += vi14;
                    vi1 -= 4;
                    vf2 = Ovl4Ops.Quad(ref bp, vi3);
                    vi3 += vi14;
                    vf3 = Ovl4Ops.Quad(ref bp, vi3);
                    vi3 += vi14;
                    vf4 = Ovl4Ops.Quad(ref bp, vi3);
                    vi3 += vi14;
                    Ovl4Ops.Quad(ref bp, vi4) = vf1;
                    Ovl4Ops.Quad(ref bp, vi4 + 3) = vf2;
                    Ovl4Ops.Quad(ref bp, vi4 + 6) = vf3;
                    Ovl4Ops.Quad(ref bp, vi4 + 9) = vf4;
                    bool moreCopies = (short)vi1 > 0;
                    vi4 += 12;
                    i += 15;
                    if (moreCopies) {
                        if (i < 65536) continue;
                        Exit();
                        return;
                    }
                    break;
                }
            }

            // Bit 7 (128) requests a call to Sub_Base1_0898.
            vi1 = vu.LoadInt16(57, 8u);
            vi3 = 128;
            vi1 &= vi3;
            bool noSubroutine = vi1 == 0;
            i += 6;
            if (!noSubroutine) {
                // Constants go into vf2–vf5, with vi12, vi13 (the current buffer) and vi15 set
                // before the spill, so the callee receives them through vu.VF and vu.VI.
                vf2 = Ovl4Ops.Quad(ref bp, 42);
                vf3 = Ovl4Ops.Quad(ref bp, 43);
                vf4 = Ovl4Ops.Quad(ref bp, 44);
                vf5 = Ovl4Ops.Quad(ref bp, 45);
                vi12 = vu.LoadInt16(57, 1u);
                vi13 = vu.LoadInt16(72, 1u);
                vi15 = 1573;
                i += 7;
                Spill();
                Sub_Base1_0898(vu, ref i, ref acc, true);
                Reload();
                if (i >= 65536) {
                    Exit();
                    return;
                }
            }
        }

        // GIF tag setup and kick.
        vi1 = vu.LoadInt16(72, 1u);
        vi3 = vu.LoadInt16(vi2 & 1023, 8u);
        // Buffer +0 gets quad 1. Buffer +1 gets vf0 in lanes 1–3 plus the word at quadword 57 + 4.
        // Buffer +2 gets quad 0's lanes 1–3 plus the word at quadword 0 plus the vertex count.
        vf2 = Ovl4Ops.Quad(ref bp, 1);
        vi5 = vu.LoadInt16(57, 4u);
        vf1 = Ovl4Ops.Blend(vf1, Ovl4Ops.Quad(ref bp, 0), 14);
        vi4 = vu.LoadInt16(0, 8u);
        ref var tagSlot1 = ref Ovl4Ops.Quad(ref bp, vi1 + 1);
        tagSlot1 = Ovl4Ops.Blend(tagSlot1, vf0, 14);
        vi5 += 4;
        Ovl4Ops.Quad(ref bp, vi1) = vf2;
        vi3 = (ushort)(vi4 + vi3);
        vu.StoreInt16(vi1 + 1 & 1023, vi5, 8u);
        vu.StoreInt16(vi1 + 2 & 1023, vi3, 8u);
        ref var tagSlot2 = ref Ovl4Ops.Quad(ref bp, vi1 + 2);
        tagSlot2 = Ovl4Ops.Blend(tagSlot2, vf1, 14);
        vf1 = Ovl4Ops.Quad(ref bp, 57);
        Ovl4Ops.Quad(ref bp, 57) = vf1;
        // Bit 5 (32) requests the second kick. It is read now but used after the kick.
        vi1 = vu.LoadInt16(57, 8u);
        vi3 = vu.LoadInt16(72, 1u);
        vi4 = 32;
        vi4 = (ushort)(vi1 & vi4);
        bool noSecondKick = vi4 == 0;
        // The direct form takes the address itself. ExecXgKick(3) instead reads register vi3 from
        // vu, so the locals are spilled first and reloaded after.
        if (vu.XgKickUsesOnlyPacketData) {
            vu.ExecXgKickAddress(vi3);
        } else {
            Spill();
            vu.ExecXgKick(3);
            Reload();
        }
        i += 22;
        if (!noSecondKick) {
            // Bit 8 (256) chooses between calling Sub_Base1_0898 and copying the packet into the
            // next buffer.
            vi3 = 256;
            vi1 &= vi3;
            bool copyPath = vi1 == 0;
            i += 5;
            if (!copyPath) {
                vf2 = Ovl4Ops.Quad(ref bp, 38);
                vf3 = Ovl4Ops.Quad(ref bp, 39);
                vi4 = vu.LoadInt16(72, 1u);
                vi3 = 931;
                vf4 = Ovl4Ops.Quad(ref bp, 40);
                vf5 = Ovl4Ops.Quad(ref bp, 41);
                // vi13 is read before the advanced pointer is stored, so the callee receives the
                // old buffer while quadword 72 already holds the new one.
                vi4 += 159;
                vi12 = vu.LoadInt16(58, 8u);
                vi13 = vu.LoadInt16(72, 1u);
                vi1 = 613;
                bool wrapped = vi4 == vi3;
                vu.StoreInt16(72, vi4, 1u);
                i += 12;
                if (wrapped) {
                    vu.StoreInt16(72, vi1, 1u);
                    i++;
                }
                vi15 = 1615;
                i += 2;
                Spill();
                Sub_Base1_0898(vu, ref i, ref acc, true);
                Reload();
                if (i >= 65536) {
                    Exit();
                    return;
                }
                i += 2;
            } else {
                // vi1 captures the old buffer before the store. The loop copies count + 1 triples,
                // exactly the header plus one triple per vertex: a count of 2 copies 9 quads, with
                // addresses wrapped explicitly at 1024.
                vi5 = vu.LoadInt16(72, 1u);
                vi4 = 931;
                vi1 = vu.LoadInt16(72, 1u);
                vi5 += 159;
                vi3 = 613;
                bool wrapped = vi5 == vi4;
                vu.StoreInt16(72, vi5, 1u);
                i += 7;
                if (wrapped) {
                    vu.StoreInt16(72, vi3, 1u);
                    i++;
                }
                vi4 = vu.LoadInt16(vi2 & 1023, 8u);
                vi3 = vu.LoadInt16(72, 1u);
                vi4++;
                i += 3;
                while (true) {
                    vf3 = Ovl4Ops.Quad(ref bp, vi1);
                    vi1 = (ushort)(vi1 + 1 & 1023);
                    vf2 = Ovl4Ops.Quad(ref bp, vi1);
                    vi1 = (ushort)(vi1 + 1 & 1023);
                    vf1 = Ovl4Ops.Quad(ref bp, vi1);
                    vi1 = (ushort)(vi1 + 1 & 1023);
                    vi4--;
                    Ovl4Ops.Quad(ref bp, vi3) = vf3;
                    vi3 = (ushort)(vi3 + 1 & 1023);
                    Ovl4Ops.Quad(ref bp, vi3) = vf2;
                    vi3 = (ushort)(vi3 + 1 & 1023);
                    bool moreTriples = (short)vi4 > 0;
                    Ovl4Ops.Quad(ref bp, vi3) = vf1;
                    vi3 = (ushort)(vi3 + 1 & 1023);
                    i += 8;
                    if (moreTriples) {
                        if (i < 65536) continue;
                        Exit();
                        return;
                    }
                    break;
                }
            }
            // The new buffer's second quad gets a word from quadword 57 plus 4, and that buffer is
            // kicked.
            vi2 = vu.LoadInt16(57, 2u);
            vi1 = vu.LoadInt16(72, 1u);
            vi2 += 4;
            vu.StoreInt16(vi1 + 1 & 1023, vi2, 8u);
            vf1 = Ovl4Ops.Blend(vf1, Ovl4Ops.Quad(ref bp, 57), 2);
            vf1 = Ovl4Ops.Blend(vf1, Ovl4Ops.Quad(ref bp, 57), 1);
            ref var flagSlot = ref Ovl4Ops.Quad(ref bp, 57);
            flagSlot = Ovl4Ops.Blend(flagSlot, vf1, 2);
            flagSlot = Ovl4Ops.Blend(flagSlot, vf1, 1);
            if (vu.XgKickUsesOnlyPacketData) {
                vu.ExecXgKickAddress(vi1);
            } else {
                Spill();
                vu.ExecXgKick(1);
                Reload();
            }
            i += 9;
        }

        // Advance the double-buffer pointer.
        vi2 = vu.LoadInt16(72, 1u);
        vi3 = 931;
        vi2 += 159;
        vi1 = 613;
        bool bufferWrapped = vi2 == vi3;
        vu.StoreInt16(72, vi2, 1u);
        i += 6;
        if (bufferWrapped) {
            vu.StoreInt16(72, vi1, 1u);
            i++;
        }
        i += 2;
        vu.ACC = acc;
        // Only this normal end sets vu.Tpc; the early exits leave it unchanged.
        vu.Tpc = 13232;
        vu.TotalInstructionsExecuted += i;
        Spill();
    }

    /// <summary>
    /// VU float helpers for Exec_Ovl4_2410: a fast SIMD path that flushes denormals,
    /// falling back to the exact PS2 float routines when a result overflows.
    /// </summary>
    private static class Ovl4Ops {

        /// <summary>
        /// Masks the index to 0–1023 and shifts it left by 4, so 1030 becomes 6, which is byte 96.
        /// No bounds check is made, so DataMem must hold at least 16 KiB. The returned ref allows
        /// writes in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ref Vector128<float> Quad(ref byte bp, int qword) =>
            ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref bp, (qword & 1023) << 4));

        /// <summary>
        /// The SSE4.1 immediate form and the fallback's per-lane all-ones or zero mask give the
        /// same lane choice.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vector128<float> Blend(Vector128<float> dst, Vector128<float> src, byte mask) {
            if (Sse41.IsSupported)
                return Sse41.Blend(dst, src, mask);
            var select = Vector128.Create(
                (mask & 1) != 0 ? -1 : 0,
                (mask & 2) != 0 ? -1 : 0,
                (mask & 4) != 0 ? -1 : 0,
                (mask & 8) != 0 ? -1 : 0).AsSingle();
            return Vector128.ConditionalSelect(select, src, dst);
        }

        /// <summary>
        /// Broadcasts one lane, so Mul(v, Lane(x, 1)) scales every lane by x lane 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vector128<float> Lane(Vector128<float> v, int lane) =>
            Vector128.Shuffle(v, Vector128.Create(lane));

        /// <summary>
        /// True when any lane's exponent bits are all ones, which covers infinity and NaN results.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static bool Overflows(Vector128<uint> exponent) =>
            Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, Vector128.Create(0x7F800000u))) != 0u;

        /// <summary>
        /// Lanes with a zero exponent (zeros and denormals) keep only their sign bit, so −1e-40
        /// becomes −0. Normal lanes pass unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static Vector128<float> Flush(Vector128<uint> bits, Vector128<uint> exponent) =>
            Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();

        /// <summary>
        /// The host result is used unless some lane's exponent is all ones. In that case Ps2Float
        /// recomputes all four lanes from the original operands, with mode passed through.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vector128<float> Sub(Vector128<float> a, Vector128<float> b, uint mode) {
            var bits = (a - b).AsUInt32();
            var exponent = bits & Vector128.Create(0x7F800000u);
            return Overflows(exponent) ? Ps2Float.VecSub(a, b, mode) : Flush(bits, exponent);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vector128<float> Add(Vector128<float> a, Vector128<float> b, uint mode) {
            var bits = (a + b).AsUInt32();
            var exponent = bits & Vector128.Create(0x7F800000u);
            return Overflows(exponent) ? Ps2Float.VecAdd(a, b, mode) : Flush(bits, exponent);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vector128<float> Mul(Vector128<float> a, Vector128<float> b) {
            var bits = (a * b).AsUInt32();
            var exponent = bits & Vector128.Create(0x7F800000u);
            return Overflows(exponent) ? Ps2Float.VecMul(a, b) : Flush(bits, exponent);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vector128<float> Mul(Vector128<float> a, Vector128<float> b, uint mode) {
            var bits = (a * b).AsUInt32();
            var exponent = bits & Vector128.Create(0x7F800000u);
            return Overflows(exponent) ? Ps2Float.VecMul(a, b, mode) : Flush(bits, exponent);
        }

        /// <summary>
        /// The product is flushed before it is added, so the host path rounds twice. It falls back
        /// if the product or the sum has an all-ones exponent in any lane.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vector128<float> Madd(Vector128<float> acc, Vector128<float> a, Vector128<float> b) {
            var productBits = (a * b).AsUInt32();
            var productExponent = productBits & Vector128.Create(0x7F800000u);
            var sumBits = (acc + Flush(productBits, productExponent)).AsUInt32();
            var sumExponent = sumBits & Vector128.Create(0x7F800000u);
            var infinity = Vector128.Create(0x7F800000u);
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(sumExponent, infinity) | Vector128.Equals(productExponent, infinity)) != 0u)
                return Ps2Float.VecMadd(acc, a, b);
            return Flush(sumBits, sumExponent);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vector128<float> Madd(Vector128<float> acc, Vector128<float> a, Vector128<float> b, uint mode) {
            var productBits = (a * b).AsUInt32();
            var productExponent = productBits & Vector128.Create(0x7F800000u);
            var sumBits = (acc + Flush(productBits, productExponent)).AsUInt32();
            var sumExponent = sumBits & Vector128.Create(0x7F800000u);
            var infinity = Vector128.Create(0x7F800000u);
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(sumExponent, infinity) | Vector128.Equals(productExponent, infinity)) != 0u)
                return Ps2Float.VecMadd(acc, a, b, mode);
            return Flush(sumBits, sumExponent);
        }

        /// <summary>
        /// When every bound lane, read as a signed int, is at least 0x00800000, integer order
        /// matches float order and negative values sort lower. A bound of all zero bits turns
        /// positive normal lanes into +0 and passes the rest. Other bounds go to Ps2Vu0.VecMin.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vector128<float> Min(Vector128<float> value, Vector128<float> bound) {
            if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(bound.AsInt32(), Vector128.Create(0x00800000))) == 0b1111u)
                return Vector128.ConditionalSelect(Vector128.GreaterThan(value.AsInt32(), bound.AsInt32()).AsSingle(), bound, value);
            if (Vector128.EqualsAll(bound.AsUInt32(), Vector128<uint>.Zero)) {
                var normal = Vector128.GreaterThanOrEqual(value.AsInt32(), Vector128.Create(0x00800000));
                return Vector128.AndNot(value.AsUInt32(), normal.AsUInt32()).AsSingle();
            }
            return Ps2Vu0.VecMin(value, bound);
        }

        /// <summary>
        /// A zero bound turns negative lanes with a nonzero exponent into +0, while negative
        /// denormals and −0 pass. A bound that is positive and normal in every lane selects it
        /// wherever the value's integer bits are lower. Other bounds go to Ps2Vu0.VecMax.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vector128<float> Max(Vector128<float> value, Vector128<float> bound) {
            if (Vector128.EqualsAll(bound.AsUInt32(), Vector128<uint>.Zero)) {
                var negativeNormal = Vector128.LessThan(value.AsInt32(), Vector128<int>.Zero)
                    & Vector128.GreaterThanOrEqual(value.AsInt32() & Vector128.Create(int.MaxValue), Vector128.Create(0x00800000));
                return Vector128.AndNot(value.AsUInt32(), negativeNormal.AsUInt32()).AsSingle();
            }
            if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(bound.AsInt32(), Vector128.Create(0x00800000))) == 0b1111u)
                return Vector128.ConditionalSelect(Vector128.LessThan(value.AsInt32(), bound.AsInt32()).AsSingle(), bound, value);
            return Ps2Vu0.VecMax(value, bound);
        }
    }
}
