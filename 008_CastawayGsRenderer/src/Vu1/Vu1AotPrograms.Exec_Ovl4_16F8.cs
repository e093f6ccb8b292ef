/*
 * Runs one VU1 program path as straight-line C#. VF and VI registers are cached in locals, and a
 * per-vertex loop writes projected, clamped, fixed-point positions and clip-flag words into 3-quad
 * output records. Flag bits in quadword 57 then select a lighting pass, a copy pass or a call to
 * Sub_Base1_0898. After that it builds packet headers, kicks them, and moves the buffer base kept
 * in quadword 72 forward. An instruction counter, executed, is checked at loop back-edges and
 * after subroutine calls; once it reaches 65536, the changed registers are written back to vu and
 * the method returns. The local float helpers at the bottom use native SIMD results unless a
 * lane's exponent field is all ones, in which case Ps2Float or Ps2Vu0 routines compute the result;
 * otherwise denormal results are flushed to signed zero.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using C = Castaway.Core.Ps2Float;
using V0 = Castaway.Core.Ps2Vu0;
namespace Castaway.GsRenderer.Vu1;

internal static partial class Vu1AotPrograms
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Ovl4_16F8(Vu1State vu)
    {
        // data is a raw byte reference into DataMem. Quadword addresses become byte offsets by
        // masking with 1023 and shifting left by 4, so quad 1025 wraps to byte 16. Constant
        // offsets such as 912 are already byte offsets: 912 / 16 = quad 57, the same quad that
        // LoadInt16(57, ...) reads.
        ref var data = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        // ACC is taken as it stands on entry. The loop's first statement finishes a multiply-add
        // whose earlier terms must already be in ACC, VF16 and VF17.
        Vector128<float> acc = vu.ACC;
        // Counts emulated instructions. Each straight run adds a fixed count, and the total
        // reaches vu.TotalInstructionsExecuted only when the method returns.
        int executed = 0;
        // VF0 is only read here and is never written back to vu.
        Vector128<float> vf00 = vu.VF[0];
        Vector128<float> vf01 = vu.VF[1];
        Vector128<float> vf02 = vu.VF[2];
        Vector128<float> vf03 = vu.VF[3];
        Vector128<float> vf04 = vu.VF[4];
        Vector128<float> vf05 = vu.VF[5];
        Vector128<float> vf06 = vu.VF[6];
        Vector128<float> vf07 = vu.VF[7];
        Vector128<float> vf08 = vu.VF[8];
        Vector128<float> vf09 = vu.VF[9];
        Vector128<float> vf10 = vu.VF[10];
        Vector128<float> vf11 = vu.VF[11];
        // VF12 to VF14 and VI14 are never changed in this method except by reloading them from vu
        // after calls. That is why every write-back block leaves them out.
        Vector128<float> vf12 = vu.VF[12];
        Vector128<float> vf13 = vu.VF[13];
        Vector128<float> vf14 = vu.VF[14];
        Vector128<float> vf15 = vu.VF[15];
        Vector128<float> vf16 = vu.VF[16];
        Vector128<float> vf17 = vu.VF[17];
        ushort vi01 = vu.VI[1];
        ushort vi02 = vu.VI[2];
        ushort vi03 = vu.VI[3];
        ushort vi04 = vu.VI[4];
        ushort vi05 = vu.VI[5];
        ushort vi06 = vu.VI[6];
        ushort vi07 = vu.VI[7];
        ushort vi08 = vu.VI[8];
        ushort vi10 = vu.VI[10];
        ushort vi11 = vu.VI[11];
        ushort vi12 = vu.VI[12];
        ushort vi13 = vu.VI[13];
        ushort vi14 = vu.VI[14];
        ushort vi15 = vu.VI[15];

        // The per-vertex loop is software-pipelined. The body finishes vertex k, and the tail
        // after the budget check loads vertex k+1 and starts its model transform in ACC. Input
        // records are 5 quads apart (vi03), output records 3 quads apart (vi04), and vi01 counts
        // the vertices left.
        while (true)
        {
            // Completes the model transform. The tail left vf05*x + vf06*y + vf07*z in ACC, and
            // vf08 is added scaled by vf00.w. Mask 14u names the x, y and z fields, matching the
            // lanes SetXyz writes.
            vf17 = SetXyz(vf17, MaddMasked(acc, vf08, Vector128.Shuffle(vf00, Vector128.Create(3)), 14u));
            // Same three-term pattern for the vector in vf16 using vf09 to vf11, with no
            // translation term. Its result replaces vf16.xyz before vf16 is reused for the
            // projection.
            acc = SetXyz(acc, MulMasked(vf09, Vector128.Shuffle(vf16, Vector128.Create(0)), 14u));
            acc = SetXyz(acc, MaddMasked(acc, vf10, Vector128.Shuffle(vf16, Vector128.Create(1)), 14u));
            vf16 = SetXyz(vf16, MaddMasked(acc, vf11, Vector128.Shuffle(vf16, Vector128.Create(2)), 14u));
            // Projection on all four lanes: vf01*x + vf02*y + vf03*z, plus vf04 times vf00.w.
            acc = Mul(vf01, Vector128.Shuffle(vf17, Vector128.Create(0)));
            // The transformed xyz overwrite the integer position in the input record; the w lane
            // of that quad is left as it was.
            ref Vector128<float> position = ref Quad(ref data, (vi03 & 1023) << 4);
            position = SetXyz(position, vf17);
            acc = Madd(acc, vf02, Vector128.Shuffle(vf17, Vector128.Create(1)));
            acc = Madd(acc, vf03, Vector128.Shuffle(vf17, Vector128.Create(2)));
            Vector128<float> projected = Madd(acc, vf04, Vector128.Shuffle(vf00, Vector128.Create(3)));
            // The transformed vf16.xyz go to the second quad of the same input record.
            ref Vector128<float> normal = ref Quad(ref data, ((short)vi03 + 1 & 1023) << 4);
            normal = SetXyz(normal, vf16);
            vf16 = projected;
            // Q = vf00.w / projected.w through the Ps2Float divide. It scales both the position
            // and vf15 below.
            vu.Q = C.Div(Vector128.GetElement(vf00, 3), Vector128.GetElement(vf16, 3));
            // w is replaced from vf00 before scaling, so after the multiply w holds vf00.w*Q.
            vf16 = SetW(vf16, vf00);
            vf15 = Quad(ref data, ((short)vi03 + 2 & 1023) << 4);
            Vector128<float> scaled = Mul(vf16, Vector128.Create(vu.Q));
            // MAC and status flags are updated from the scaled vector on all four fields (15u).
            // The MacFlags read a few statements later depends on this call coming first.
            vu.UpdateMacAndStatusFlags(scaled, 15u);
            vf16 = scaled;
            // Moves to the next 5-quad record now. The store below uses vi03 - 3, which is the old
            // vi03 + 2: for example 40 becomes 45, and 45 - 3 = 42.
            vi03 += 5;
            // vf15 holds the record's third quad as integers. ITOF with 12 fraction bits turns it
            // into floats, and the converted value is written back over that quad below.
            vf15 = Vu1State.ExecItof(vf15, 12);
            // Flag window: vi06 becomes (MacFlags & 17) + 32767, so bit 15 is set exactly when
            // either tested flag is set (0 gives 32767, 1 gives 32768, 16 gives 32783, 17 gives
            // 32784). vi08 ORs this vertex's word with the two previous vertices' words and with
            // the integer read from the record's w field. vi05 keeps the last two words for the
            // next pass.
            vi05 |= vi07;
            vi07 = vi06;
            vi06 = 17;
            // Clamps xyz lane-wise into the range vf13 to vf14 with the Max and Min helpers,
            // before the fixed-point conversion.
            vf16 = SetXyz(vf16, Max(vf16, vf13));
            vi06 = (ushort)(vu.MacFlags & vi06);
            Quad(ref data, ((short)vi03 - 3 & 1023) << 4) = vf15;
            // Blend mask 12 takes lanes z and w from vf00 rotated to (y, z, w, x). vf15 becomes
            // (x, y, vf00.w, vf00.x) before it is scaled by Q; the fallback select picks the same
            // two lanes.
            vf15 = Sse41.IsSupported ? Sse41.Blend(vf15, Vector128.Shuffle(vf00, Vector128.Create(1, 2, 3, 0)), 12) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, -1, -1)), Vector128.Shuffle(vf00, Vector128.Create(1, 2, 3, 0)), vf15);
            vf16 = SetXyz(vf16, Min(vf16, vf14));
            vi01--;
            vf15 = Mul(vf15, Vector128.Create(vu.Q));
            vi06 += 32767;
            vi08 = (ushort)(vi05 | vi06);
            // FTOI with 4 fraction bits applies to xyz only; the w of that output quad is filled
            // by the StoreInt16 that follows.
            vf16 = SetXyz(vf16, Vu1State.ExecFtoi(vf16, 4, 14u));
            vi05 = (ushort)(vi07 | vi06);
            // Field mask 1u writes only the w field of output quad vi04 + 2. The xyz of the same
            // quad are written at the end of the iteration, so the two stores touch different
            // lanes.
            vu.StoreInt16((short)vi04 + 2 & 1023, vi08, 1u);
            // Each vertex fills one output record. vi04 gets the scaled vf15 and vi04 + 2 gets the
            // fixed-point position with the flag word in w. vi04 + 1 gets vf12 in the tail,
            // written as vi04 + 4 just before vi04 += 3: with vi04 = 100, the stores go to 100,
            // 102 and 104 = 103 + 1.
            Quad(ref data, (vi04 & 1023) << 4) = vf15;
            // Tested after vi01-- and read as signed. A count of 3 processes three vertices, and
            // any count below 2 processes one.
            bool moreVertices = (short)vi01 > 0;
            ref Vector128<float> output = ref Quad(ref data, ((short)vi04 + 2 & 1023) << 4);
            output = SetXyz(output, vf16);
            // 27 for the body; the tail adds 7, so each vertex that is not the last costs 34.
            executed += 27;
            if (!moreVertices)
            {
                break;
            }
            // Budget exit at the back-edge: once 65536 instructions are counted, the registers
            // changed so far are spilled to vu and control returns to the caller.
            if (executed >= 65536)
            {
                vu.ACC = acc;
                vu.TotalInstructionsExecuted += executed;
                vu.VF[1] = vf01;
                vu.VF[2] = vf02;
                vu.VF[3] = vf03;
                vu.VF[4] = vf04;
                vu.VF[5] = vf05;
                vu.VF[6] = vf06;
                vu.VF[7] = vf07;
                vu.VF[8] = vf08;
                vu.VF[9] = vf09;
                vu.VF[10] = vf10;
                vu.VF[11] = vf11;
                vu.VF[15] = vf15;
                vu.VF[16] = vf16;
                vu.VF[17] = vf17;
                vu.VI[1] = vi01;
                vu.VI[2] = vi02;
                vu.VI[3] = vi03;
                vu.VI[4] = vi04;
                vu.VI[5] = vi05;
                vu.VI[6] = vi06;
                vu.VI[7] = vi07;
                vu.VI[8] = vi08;
                vu.VI[10] = vi10;
                vu.VI[11] = vi11;
                vu.VI[12] = vi12;
                vu.VI[13] = vi13;
                vu.VI[15] = vi15;
                return;
            }

            // Loop tail: reads the next record's first two quads, converting xyz with ITOF0, and
            // its w field into vi07 for the flag window. It then starts the model transform in
            // ACC.
            vf17 = SetXyz(vf17, Quad(ref data, (vi03 & 1023) << 4));
            vf16 = SetXyz(vf16, Quad(ref data, ((short)vi03 + 1 & 1023) << 4));
            vf17 = SetXyz(vf17, Vu1State.ExecItof(vf17, 0));
            vi07 = vu.LoadInt16(vi03 & 1023, 1u);
            vf16 = SetXyz(vf16, Vu1State.ExecItof(vf16, 0));
            // vf12 goes to slot 1 of the next output record, because vi04 + 4 is one past the new
            // vi04 after the += 3 below.
            Quad(ref data, ((short)vi04 + 4 & 1023) << 4) = vf12;
            acc = SetXyz(acc, MulMasked(vf05, Vector128.Shuffle(vf17, Vector128.Create(0)), 14u));
            vi04 += 3;
            acc = SetXyz(acc, MaddMasked(acc, vf06, Vector128.Shuffle(vf17, Vector128.Create(1)), 14u));
            acc = SetXyz(acc, MaddMasked(acc, vf07, Vector128.Shuffle(vf17, Vector128.Create(2)), 14u));
            executed += 7;
        }

        executed += 2;
        // The flag word is the x field of quadword 57 (byte offset 912). Bit 16384 skips both
        // optional passes and goes straight to the packet. Bit 8 picks lighting over copying, bit
        // 128 asks for a Sub_Base1_0898 pass, and bit 32 asks for a second packet, whose fill is
        // chosen by bit 256.
        vi01 = vu.LoadInt16(57, 8u);
        vi03 = 16384;
        vi04 = (ushort)(vi01 & vi03);
        bool skipToKick = vi04 == vi03;
        executed += 6;
        if (!skipToKick)
        {
            vi15 = 8;
            // vi11 starts four quads past the buffer base held in the w field of quadword 72 and
            // steps by vi13 = 3, the output record size. With a base of 613 the first result lands
            // at 617 and the next at 620.
            vi11 = vu.LoadInt16(72, 1u);
            vi01 &= vi15;
            vi10 = (ushort)(vi02 + 2);
            // The lighting count is the x field of the quad at vi02. Input quads start two quads
            // past it (vi10) and step by vi14.
            vi12 = vu.LoadInt16(vi02 & 1023, 8u);
            vi11 += 4;
            vi13 = 3;
            bool transform = vi01 == vi15;
            vi15 = 1560;
            executed += 9;
            if (transform)
            {
                // Same budget exit as in the vertex loop, taken before the lighting constants are
                // loaded.
                if (executed >= 65536)
                {
                    vu.ACC = acc;
                    vu.TotalInstructionsExecuted += executed;
                    vu.VF[1] = vf01;
                    vu.VF[2] = vf02;
                    vu.VF[3] = vf03;
                    vu.VF[4] = vf04;
                    vu.VF[5] = vf05;
                    vu.VF[6] = vf06;
                    vu.VF[7] = vf07;
                    vu.VF[8] = vf08;
                    vu.VF[9] = vf09;
                    vu.VF[10] = vf10;
                    vu.VF[11] = vf11;
                    vu.VF[15] = vf15;
                    vu.VF[16] = vf16;
                    vu.VF[17] = vf17;
                    vu.VI[1] = vi01;
                    vu.VI[2] = vi02;
                    vu.VI[3] = vi03;
                    vu.VI[4] = vi04;
                    vu.VI[5] = vi05;
                    vu.VI[6] = vi06;
                    vu.VI[7] = vi07;
                    vu.VI[8] = vi08;
                    vu.VI[10] = vi10;
                    vu.VI[11] = vi11;
                    vu.VI[12] = vi12;
                    vu.VI[13] = vi13;
                    vu.VI[15] = vi15;
                    return;
                }

                // Builds the lighting constants. vf05 = (quad 56.xyz * I, min(vf00.w, vf00.x)) is
                // a per-lane scale. The rows at byte offsets 752, 768, 784 and 800 are each
                // multiplied by it into vf05, vf06, vf07 and vf08.
                vf05 = SetXyz(vf05, Quad(ref data, 896));
                // vf01 ends up as quad 55 times (quad 46.xyz, quad 58.w), with its xyz then scaled
                // by I.
                vf01 = Quad(ref data, 880);
                // The w lanes of vf03, vf04, vf09 and vf06 are set through Sub to vf00.w - vf00.w,
                // which is 0 for any finite vf00.w. The four scaled rows therefore carry w = 0 on
                // the native path.
                vf03 = SetW(vf03, Sub(vf00, vf00, 1u));
                vf06 = SetW(vf06, Quad(ref data, 928));
                // The shuffle broadcasts vf00.x, so the w lane receives min(vf00.w, vf00.x)
                // through the Min helper.
                vf05 = SetW(vf05, Min(vf00, Vector128.Shuffle(vf00, Vector128.Create(0))));
                vf06 = SetXyz(vf06, Quad(ref data, 736));
                vf04 = SetW(vf04, Sub(vf00, vf00, 1u));
                vu.I = BitConverter.UInt32BitsToSingle(1006699012u);
                vf05 = SetXyz(vf05, MulMasked(vf05, Vector128.Create(vu.I), 14u));
                vf04 = SetXyz(vf04, Quad(ref data, 800));
                vf09 = SetW(vf09, Sub(vf00, vf00, 1u));
                vf03 = SetXyz(vf03, Quad(ref data, 784));
                vf01 = Mul(vf06, vf01);
                vf06 = SetXyz(vf06, Quad(ref data, 768));
                vf06 = SetW(vf06, Sub(vf00, vf00, 1u));
                vf09 = SetXyz(vf09, Quad(ref data, 752));
                vf08 = Mul(vf04, vf05);
                vf04 = Quad(ref data, 848);
                vf07 = Mul(vf03, vf05);
                vf03 = Quad(ref data, 832);
                vf01 = SetXyz(vf01, MulMasked(vf01, Vector128.Create(vu.I), 14u));
                // vf02 to vf04 (bytes 816, 832, 848) transform each input quad's xyz in the loop
                // below.
                vf02 = Quad(ref data, 816);
                // A zero count skips the lighting loop entirely, unlike the vertex loop. Inside,
                // vi12 is rechecked as signed after each decrement.
                bool noVertices = vi12 == 0;
                vf06 = Mul(vf06, vf05);
                // Must be the last of the four products because it overwrites vf05, the scale the
                // other three still read.
                vf05 = Mul(vf09, vf05);
                // Upper limit for the loop's results, read from byte 64 (quad 4).
                vf09 = Quad(ref data, 64);
                executed += 14;
                if (!noVertices)
                {
                    while (true)
                    {
                        // One lighting step. The input quad's x, y and z, used as loaded, are
                        // transformed by vf02 to vf04 and clamped between vf00.x and vf00.w. The
                        // four clamped lanes then weight vf05 to vf08, which are added onto vf01
                        // times vf00.w.
                        vf10 = Quad(ref data, (vi10 & 1023) << 4);
                        acc = Mul(vf02, Vector128.Shuffle(vf10, Vector128.Create(0)));
                        vi10 += vi14;
                        acc = Madd(acc, vf03, Vector128.Shuffle(vf10, Vector128.Create(1)));
                        vi12--;
                        vf11 = Madd(acc, vf04, Vector128.Shuffle(vf10, Vector128.Create(2)));
                        vf11 = Max(vf11, Vector128.Shuffle(vf00, Vector128.Create(0)));
                        vf11 = Min(vf11, Vector128.Shuffle(vf00, Vector128.Create(3)));
                        // Only w is converted from integer (ITOF0). It later scales the result's
                        // xyz.
                        vf10 = SetW(vf10, Vu1State.ExecItof(vf10, 0));
                        acc = Mul(vf01, Vector128.Shuffle(vf00, Vector128.Create(3)));
                        acc = Madd(acc, vf05, Vector128.Shuffle(vf11, Vector128.Create(0)));
                        acc = Madd(acc, vf06, Vector128.Shuffle(vf11, Vector128.Create(1)));
                        acc = Madd(acc, vf07, Vector128.Shuffle(vf11, Vector128.Create(2)));
                        vf11 = Madd(acc, vf08, Vector128.Shuffle(vf11, Vector128.Create(3)));
                        // xyz are multiplied by the converted w. Min against vf09 and FTOI0 then
                        // apply to all four lanes before the store.
                        vf11 = SetXyz(vf11, MulMasked(vf11, Vector128.Shuffle(vf10, Vector128.Create(3)), 14u));
                        vf11 = Min(vf11, vf09);
                        vf11 = Vu1State.ExecFtoi(vf11, 0);
                        Quad(ref data, (vi11 & 1023) << 4) = vf11;
                        bool moreColors = (short)vi12 > 0;
                        vi11 += vi13;
                        executed += 18;
                        if (!moreColors)
                        {
                            break;
                        }
                        // Budget exit at the lighting loop's back-edge.
                        if (executed >= 65536)
                        {
                            vu.ACC = acc;
                            vu.TotalInstructionsExecuted += executed;
                            vu.VF[1] = vf01;
                            vu.VF[2] = vf02;
                            vu.VF[3] = vf03;
                            vu.VF[4] = vf04;
                            vu.VF[5] = vf05;
                            vu.VF[6] = vf06;
                            vu.VF[7] = vf07;
                            vu.VF[8] = vf08;
                            vu.VF[9] = vf09;
                            vu.VF[10] = vf10;
                            vu.VF[11] = vf11;
                            vu.VF[15] = vf15;
                            vu.VF[16] = vf16;
                            vu.VF[17] = vf17;
                            vu.VI[1] = vi01;
                            vu.VI[2] = vi02;
                            vu.VI[3] = vi03;
                            vu.VI[4] = vi04;
                            vu.VI[5] = vi05;
                            vu.VI[6] = vi06;
                            vu.VI[7] = vi07;
                            vu.VI[8] = vi08;
                            vu.VI[10] = vi10;
                            vu.VI[11] = vi11;
                            vu.VI[12] = vi12;
                            vu.VI[13] = vi13;
                            vu.VI[15] = vi15;
                            return;
                        }
                    }
                }
                executed += 2;
            }
            else
            {
                // Copy pass: the source starts four quads past vi02 and steps by vi14; the
                // destination starts four quads past the buffer base in quadword 72. Four quads
                // move per iteration and vi01 drops by 4, so a count of 10 runs three times (10,
                // 6, 2, -2) and copies 12 quads. The body always runs at least once.
                vi04 = vu.LoadInt16(72, 1u);
                vi01 = vu.LoadInt16(vi02 & 1023, 8u);
                vi03 = (ushort)(vi02 + 4);
                vi04 += 4;
                executed += 4;
                while (true)
                {
                    vf01 = Quad(ref data, (vi03 & 1023) << 4);
                    vi03 += vi14;
                    vi01 -= 4;
                    vf02 = Quad(ref data, (vi03 & 1023) << 4);
                    vi03 += vi14;
                    vf03 = Quad(ref data, (vi03 & 1023) << 4);
                    vi03 += vi14;
                    vf04 = Quad(ref data, (vi03 & 1023) << 4);
                    vi03 += vi14;
                    // Destinations vi04, +3, +6 and +9 are the same slot of four consecutive
                    // 3-quad records.
                    Quad(ref data, (vi04 & 1023) << 4) = vf01;
                    Quad(ref data, ((short)vi04 + 3 & 1023) << 4) = vf02;
                    Quad(ref data, ((short)vi04 + 6 & 1023) << 4) = vf03;
                    Quad(ref data, ((short)vi04 + 9 & 1023) << 4) = vf04;
                    bool moreCopies = (short)vi01 > 0;
                    vi04 += 12;
                    executed += 15;
                    if (!moreCopies)
                    {
                        break;
                    }
                    // Budget exit at the copy loop's back-edge.
                    if (executed >= 65536)
                    {
                        vu.ACC = acc;
                        vu.TotalInstructionsExecuted += executed;
                        vu.VF[1] = vf01;
                        vu.VF[2] = vf02;
                        vu.VF[3] = vf03;
                        vu.VF[4] = vf04;
                        vu.VF[5] = vf05;
                        vu.VF[6] = vf06;
                        vu.VF[7] = vf07;
                        vu.VF[8] = vf08;
                        vu.VF[9] = vf09;
                        vu.VF[10] = vf10;
                        vu.VF[11] = vf11;
                        vu.VF[15] = vf15;
                        vu.VF[16] = vf16;
                        vu.VF[17] = vf17;
                        vu.VI[1] = vi01;
                        vu.VI[2] = vi02;
                        vu.VI[3] = vi03;
                        vu.VI[4] = vi04;
                        vu.VI[5] = vi05;
                        vu.VI[6] = vi06;
                        vu.VI[7] = vi07;
                        vu.VI[8] = vi08;
                        vu.VI[10] = vi10;
                        vu.VI[11] = vi11;
                        vu.VI[12] = vi12;
                        vu.VI[13] = vi13;
                        vu.VI[15] = vi15;
                        return;
                    }
                }
            }

            // Rereads the flag word. Bit 128 selects a pass through Sub_Base1_0898.
            vi01 = vu.LoadInt16(57, 8u);
            vi03 = 128;
            vi01 &= vi03;
            bool noExtraPass = vi01 == 0;
            executed += 6;
            if (!noExtraPass)
            {
                // Sets up vf02 to vf05 from bytes 672 to 720, VI12 from the w field of quad 57,
                // and VI13 from the buffer base. The subroutine can see registers only through vu,
                // hence the full spill before the call and the reload after it.
                vf02 = Quad(ref data, 672);
                vf03 = Quad(ref data, 688);
                vf04 = Quad(ref data, 704);
                vf05 = Quad(ref data, 720);
                vi12 = vu.LoadInt16(57, 1u);
                vi13 = vu.LoadInt16(72, 1u);
                vi15 = 1573;
                executed += 7;
                vu.VF[1] = vf01;
                vu.VF[2] = vf02;
                vu.VF[3] = vf03;
                vu.VF[4] = vf04;
                vu.VF[5] = vf05;
                vu.VF[6] = vf06;
                vu.VF[7] = vf07;
                vu.VF[8] = vf08;
                vu.VF[9] = vf09;
                vu.VF[10] = vf10;
                vu.VF[11] = vf11;
                vu.VF[15] = vf15;
                vu.VF[16] = vf16;
                vu.VF[17] = vf17;
                vu.VI[1] = vi01;
                vu.VI[2] = vi02;
                vu.VI[3] = vi03;
                vu.VI[4] = vi04;
                vu.VI[5] = vi05;
                vu.VI[6] = vi06;
                vu.VI[7] = vi07;
                vu.VI[8] = vi08;
                vu.VI[10] = vi10;
                vu.VI[11] = vi11;
                vu.VI[12] = vi12;
                vu.VI[13] = vi13;
                vu.VI[15] = vi15;
                Sub_Base1_0898(vu, ref executed, ref acc, true);
                vf00 = vu.VF[0];
                vf01 = vu.VF[1];
                vf02 = vu.VF[2];
                vf03 = vu.VF[3];
                vf04 = vu.VF[4];
                vf05 = vu.VF[5];
                vf06 = vu.VF[6];
                vf07 = vu.VF[7];
                vf08 = vu.VF[8];
                vf09 = vu.VF[9];
                vf10 = vu.VF[10];
                vf11 = vu.VF[11];
                vf12 = vu.VF[12];
                vf13 = vu.VF[13];
                vf14 = vu.VF[14];
                vf15 = vu.VF[15];
                vf16 = vu.VF[16];
                vf17 = vu.VF[17];
                vi01 = vu.VI[1];
                vi02 = vu.VI[2];
                vi03 = vu.VI[3];
                vi04 = vu.VI[4];
                vi05 = vu.VI[5];
                vi06 = vu.VI[6];
                vi07 = vu.VI[7];
                vi08 = vu.VI[8];
                vi10 = vu.VI[10];
                vi11 = vu.VI[11];
                vi12 = vu.VI[12];
                vi13 = vu.VI[13];
                vi14 = vu.VI[14];
                vi15 = vu.VI[15];
                // The subroutine adds to executed through the ref argument, so the budget is
                // checked again once it returns.
                if (executed >= 65536)
                {
                    vu.ACC = acc;
                    vu.TotalInstructionsExecuted += executed;
                    vu.VF[1] = vf01;
                    vu.VF[2] = vf02;
                    vu.VF[3] = vf03;
                    vu.VF[4] = vf04;
                    vu.VF[5] = vf05;
                    vu.VF[6] = vf06;
                    vu.VF[7] = vf07;
                    vu.VF[8] = vf08;
                    vu.VF[9] = vf09;
                    vu.VF[10] = vf10;
                    vu.VF[11] = vf11;
                    vu.VF[15] = vf15;
                    vu.VF[16] = vf16;
                    vu.VF[17] = vf17;
                    vu.VI[1] = vi01;
                    vu.VI[2] = vi02;
                    vu.VI[3] = vi03;
                    vu.VI[4] = vi04;
                    vu.VI[5] = vi05;
                    vu.VI[6] = vi06;
                    vu.VI[7] = vi07;
                    vu.VI[8] = vi08;
                    vu.VI[10] = vi10;
                    vu.VI[11] = vi11;
                    vu.VI[12] = vi12;
                    vu.VI[13] = vi13;
                    vu.VI[15] = vi15;
                    return;
                }
            }
        }

        // Builds a header at the buffer base (w field of quad 72). Quad 1 is copied to the base
        // quad. base+1 gets vf00's y, z and w, with x = (y field of quad 57) + 4. base+2 gets quad
        // 0's y, z and w, with x = (x field of quad 0) + (x field of the quad at vi02).
        vi01 = vu.LoadInt16(72, 1u);
        vi03 = vu.LoadInt16(vi02 & 1023, 8u);
        vf02 = Quad(ref data, 16);
        vi05 = vu.LoadInt16(57, 4u);
        vf01 = SetYzw(vf01, Quad(ref data, 0));
        vi04 = vu.LoadInt16(0, 8u);
        ref Vector128<float> firstTag = ref Quad(ref data, ((short)vi01 + 1 & 1023) << 4);
        // The SetYzw stores and the StoreInt16 calls with mask 8u write disjoint lanes of base+1
        // and base+2, so their order among themselves does not change the result.
        firstTag = SetYzw(firstTag, vf00);
        vi05 += 4;
        Quad(ref data, (vi01 & 1023) << 4) = vf02;
        vi03 = (ushort)(vi04 + vi03);
        vu.StoreInt16((short)vi01 + 1 & 1023, vi05, 8u);
        vu.StoreInt16((short)vi01 + 2 & 1023, vi03, 8u);
        ref Vector128<float> secondTag = ref Quad(ref data, ((short)vi01 + 2 & 1023) << 4);
        secondTag = SetYzw(secondTag, vf01);
        vf01 = Quad(ref data, 912);
        Quad(ref data, 912) = vf01;
        // vi04 keeps only bit 32 of the flag word, which decides whether a second packet follows
        // this kick.
        vi01 = vu.LoadInt16(57, 8u);
        vi03 = vu.LoadInt16(72, 1u);
        vi04 = 32;
        vi04 = (ushort)(vi01 & vi04);
        bool noSecondPacket = vi04 == 0;
        // When XgKickUsesOnlyPacketData is set, the kick reads only data memory at vi03 and no
        // spill is needed. Otherwise ExecXgKick(3) is given the register number 3, matching vi03
        // in the other branch, and the locals are spilled first and reloaded afterwards.
        if (vu.XgKickUsesOnlyPacketData)
        {
            vu.ExecXgKickAddress(vi03);
        }
        else
        {
            vu.VF[1] = vf01;
            vu.VF[2] = vf02;
            vu.VF[3] = vf03;
            vu.VF[4] = vf04;
            vu.VF[5] = vf05;
            vu.VF[6] = vf06;
            vu.VF[7] = vf07;
            vu.VF[8] = vf08;
            vu.VF[9] = vf09;
            vu.VF[10] = vf10;
            vu.VF[11] = vf11;
            vu.VF[15] = vf15;
            vu.VF[16] = vf16;
            vu.VF[17] = vf17;
            vu.VI[1] = vi01;
            vu.VI[2] = vi02;
            vu.VI[3] = vi03;
            vu.VI[4] = vi04;
            vu.VI[5] = vi05;
            vu.VI[6] = vi06;
            vu.VI[7] = vi07;
            vu.VI[8] = vi08;
            vu.VI[10] = vi10;
            vu.VI[11] = vi11;
            vu.VI[12] = vi12;
            vu.VI[13] = vi13;
            vu.VI[15] = vi15;
            vu.ExecXgKick(3);
            vf00 = vu.VF[0];
            vf01 = vu.VF[1];
            vf02 = vu.VF[2];
            vf03 = vu.VF[3];
            vf04 = vu.VF[4];
            vf05 = vu.VF[5];
            vf06 = vu.VF[6];
            vf07 = vu.VF[7];
            vf08 = vu.VF[8];
            vf09 = vu.VF[9];
            vf10 = vu.VF[10];
            vf11 = vu.VF[11];
            vf12 = vu.VF[12];
            vf13 = vu.VF[13];
            vf14 = vu.VF[14];
            vf15 = vu.VF[15];
            vf16 = vu.VF[16];
            vf17 = vu.VF[17];
            vi01 = vu.VI[1];
            vi02 = vu.VI[2];
            vi03 = vu.VI[3];
            vi04 = vu.VI[4];
            vi05 = vu.VI[5];
            vi06 = vu.VI[6];
            vi07 = vu.VI[7];
            vi08 = vu.VI[8];
            vi10 = vu.VI[10];
            vi11 = vu.VI[11];
            vi12 = vu.VI[12];
            vi13 = vu.VI[13];
            vi14 = vu.VI[14];
            vi15 = vu.VI[15];
        }
        executed += 22;
        if (!noSecondPacket)
        {
            // Bit 256 set runs a Sub_Base1_0898 pass with vf02 to vf05 from bytes 608 to 656. Bit
            // 256 clear copies the old buffer into the new one.
            vi03 = 256;
            vi01 &= vi03;
            bool copyPacket = vi01 == 0;
            executed += 5;
            if (!copyPacket)
            {
                vf02 = Quad(ref data, 608);
                vf03 = Quad(ref data, 624);
                vi04 = vu.LoadInt16(72, 1u);
                vi03 = 931;
                vf04 = Quad(ref data, 640);
                vf05 = Quad(ref data, 656);
                // Moves the buffer base forward by 159 quads and wraps: 613 becomes 772, and 772
                // becomes 931, which is replaced by 613. The base therefore alternates between 613
                // and 772 when it starts at either.
                vi04 += 159;
                // VI12 takes the x field of quad 58, and VI13 takes the base as it was before this
                // advance.
                vi12 = vu.LoadInt16(58, 8u);
                vi13 = vu.LoadInt16(72, 1u);
                vi01 = 613;
                bool wrapBuffer = vi04 == vi03;
                // The advanced value is stored first; on a wrap, the second store below replaces
                // it with 613.
                vu.StoreInt16(72, vi04, 1u);
                executed += 12;
                if (wrapBuffer)
                {
                    vu.StoreInt16(72, vi01, 1u);
                    executed++;
                }
                vi15 = 1615;
                executed += 2;
                vu.VF[1] = vf01;
                vu.VF[2] = vf02;
                vu.VF[3] = vf03;
                vu.VF[4] = vf04;
                vu.VF[5] = vf05;
                vu.VF[6] = vf06;
                vu.VF[7] = vf07;
                vu.VF[8] = vf08;
                vu.VF[9] = vf09;
                vu.VF[10] = vf10;
                vu.VF[11] = vf11;
                vu.VF[15] = vf15;
                vu.VF[16] = vf16;
                vu.VF[17] = vf17;
                vu.VI[1] = vi01;
                vu.VI[2] = vi02;
                vu.VI[3] = vi03;
                vu.VI[4] = vi04;
                vu.VI[5] = vi05;
                vu.VI[6] = vi06;
                vu.VI[7] = vi07;
                vu.VI[8] = vi08;
                vu.VI[10] = vi10;
                vu.VI[11] = vi11;
                vu.VI[12] = vi12;
                vu.VI[13] = vi13;
                vu.VI[15] = vi15;
                Sub_Base1_0898(vu, ref executed, ref acc, true);
                vf00 = vu.VF[0];
                vf01 = vu.VF[1];
                vf02 = vu.VF[2];
                vf03 = vu.VF[3];
                vf04 = vu.VF[4];
                vf05 = vu.VF[5];
                vf06 = vu.VF[6];
                vf07 = vu.VF[7];
                vf08 = vu.VF[8];
                vf09 = vu.VF[9];
                vf10 = vu.VF[10];
                vf11 = vu.VF[11];
                vf12 = vu.VF[12];
                vf13 = vu.VF[13];
                vf14 = vu.VF[14];
                vf15 = vu.VF[15];
                vf16 = vu.VF[16];
                vf17 = vu.VF[17];
                vi01 = vu.VI[1];
                vi02 = vu.VI[2];
                vi03 = vu.VI[3];
                vi04 = vu.VI[4];
                vi05 = vu.VI[5];
                vi06 = vu.VI[6];
                vi07 = vu.VI[7];
                vi08 = vu.VI[8];
                vi10 = vu.VI[10];
                vi11 = vu.VI[11];
                vi12 = vu.VI[12];
                vi13 = vu.VI[13];
                vi14 = vu.VI[14];
                vi15 = vu.VI[15];
                // Budget check after the subroutine, which added its own count through executed.
                if (executed >= 65536)
                {
                    vu.ACC = acc;
                    vu.TotalInstructionsExecuted += executed;
                    vu.VF[1] = vf01;
                    vu.VF[2] = vf02;
                    vu.VF[3] = vf03;
                    vu.VF[4] = vf04;
                    vu.VF[5] = vf05;
                    vu.VF[6] = vf06;
                    vu.VF[7] = vf07;
                    vu.VF[8] = vf08;
                    vu.VF[9] = vf09;
                    vu.VF[10] = vf10;
                    vu.VF[11] = vf11;
                    vu.VF[15] = vf15;
                    vu.VF[16] = vf16;
                    vu.VF[17] = vf17;
                    vu.VI[1] = vi01;
                    vu.VI[2] = vi02;
                    vu.VI[3] = vi03;
                    vu.VI[4] = vi04;
                    vu.VI[5] = vi05;
                    vu.VI[6] = vi06;
                    vu.VI[7] = vi07;
                    vu.VI[8] = vi08;
                    vu.VI[10] = vi10;
                    vu.VI[11] = vi11;
                    vu.VI[12] = vi12;
                    vu.VI[13] = vi13;
                    vu.VI[15] = vi15;
                    return;
                }
                executed += 2;
            }
            else
            {
                // Copy fill: vi01 keeps the old base, the base in quad 72 advances with the same
                // 159-quad step and wrap, and vi03 rereads it as the destination.
                vi05 = vu.LoadInt16(72, 1u);
                vi04 = 931;
                vi01 = vu.LoadInt16(72, 1u);
                vi05 += 159;
                vi03 = 613;
                bool wrapCopy = vi05 == vi04;
                vu.StoreInt16(72, vi05, 1u);
                executed += 7;
                if (wrapCopy)
                {
                    vu.StoreInt16(72, vi03, 1u);
                    executed++;
                }
                // The loop count is the x field at vi02 plus one, and each iteration copies three
                // consecutive quads. A stored count of 4 copies 5 triples, 15 quads.
                vi04 = vu.LoadInt16(vi02 & 1023, 8u);
                vi03 = vu.LoadInt16(72, 1u);
                vi04++;
                executed += 3;
                while (true)
                {
                    ushort source = vi01;
                    vf03 = Quad(ref data, (source & 1023) << 4);
                    // Pointers are stored already masked, so both walk inside the 1024-quad space;
                    // 1023 advances to 0.
                    vi01 = (ushort)(source + 1 & 1023);
                    source = vi01;
                    vf02 = Quad(ref data, (source & 1023) << 4);
                    vi01 = (ushort)(source + 1 & 1023);
                    source = vi01;
                    vf01 = Quad(ref data, (source & 1023) << 4);
                    vi01 = (ushort)(source + 1 & 1023);
                    vi04--;
                    ushort target = vi03;
                    Quad(ref data, (target & 1023) << 4) = vf03;
                    vi03 = (ushort)(target + 1 & 1023);
                    target = vi03;
                    Quad(ref data, (target & 1023) << 4) = vf02;
                    vi03 = (ushort)(target + 1 & 1023);
                    bool moreTriples = (short)vi04 > 0;
                    target = vi03;
                    Quad(ref data, (target & 1023) << 4) = vf01;
                    vi03 = (ushort)(target + 1 & 1023);
                    executed += 8;
                    if (!moreTriples)
                    {
                        break;
                    }
                    // Budget exit at the triple-copy back-edge.
                    if (executed >= 65536)
                    {
                        vu.ACC = acc;
                        vu.TotalInstructionsExecuted += executed;
                        vu.VF[1] = vf01;
                        vu.VF[2] = vf02;
                        vu.VF[3] = vf03;
                        vu.VF[4] = vf04;
                        vu.VF[5] = vf05;
                        vu.VF[6] = vf06;
                        vu.VF[7] = vf07;
                        vu.VF[8] = vf08;
                        vu.VF[9] = vf09;
                        vu.VF[10] = vf10;
                        vu.VF[11] = vf11;
                        vu.VF[15] = vf15;
                        vu.VF[16] = vf16;
                        vu.VF[17] = vf17;
                        vu.VI[1] = vi01;
                        vu.VI[2] = vi02;
                        vu.VI[3] = vi03;
                        vu.VI[4] = vi04;
                        vu.VI[5] = vi05;
                        vu.VI[6] = vi06;
                        vu.VI[7] = vi07;
                        vu.VI[8] = vi08;
                        vu.VI[10] = vi10;
                        vu.VI[11] = vi11;
                        vu.VI[12] = vi12;
                        vu.VI[13] = vi13;
                        vu.VI[15] = vi15;
                        return;
                    }
                }
            }

            // Second packet header: x of base+1 gets (z field of quad 57) + 4. vf01 picks up quad
            // 57's x and y, and that vf01 is what VF[1] holds on return.
            vi02 = vu.LoadInt16(57, 2u);
            vi01 = vu.LoadInt16(72, 1u);
            vi02 += 4;
            vu.StoreInt16((short)vi01 + 1 & 1023, vi02, 8u);
            vf01 = SetY(vf01, Quad(ref data, 912));
            vf01 = SetX(vf01, Quad(ref data, 912));
            ref Vector128<float> packetHeader = ref Quad(ref data, 912);
            packetHeader = SetY(packetHeader, vf01);
            packetHeader = SetX(packetHeader, vf01);
            // Same kick choice as for the first packet; here the address is in vi01, and
            // ExecXgKick(1) names that register.
            if (vu.XgKickUsesOnlyPacketData)
            {
                vu.ExecXgKickAddress(vi01);
            }
            else
            {
                vu.VF[1] = vf01;
                vu.VF[2] = vf02;
                vu.VF[3] = vf03;
                vu.VF[4] = vf04;
                vu.VF[5] = vf05;
                vu.VF[6] = vf06;
                vu.VF[7] = vf07;
                vu.VF[8] = vf08;
                vu.VF[9] = vf09;
                vu.VF[10] = vf10;
                vu.VF[11] = vf11;
                vu.VF[15] = vf15;
                vu.VF[16] = vf16;
                vu.VF[17] = vf17;
                vu.VI[1] = vi01;
                vu.VI[2] = vi02;
                vu.VI[3] = vi03;
                vu.VI[4] = vi04;
                vu.VI[5] = vi05;
                vu.VI[6] = vi06;
                vu.VI[7] = vi07;
                vu.VI[8] = vi08;
                vu.VI[10] = vi10;
                vu.VI[11] = vi11;
                vu.VI[12] = vi12;
                vu.VI[13] = vi13;
                vu.VI[15] = vi15;
                vu.ExecXgKick(1);
                vf00 = vu.VF[0];
                vf01 = vu.VF[1];
                vf02 = vu.VF[2];
                vf03 = vu.VF[3];
                vf04 = vu.VF[4];
                vf05 = vu.VF[5];
                vf06 = vu.VF[6];
                vf07 = vu.VF[7];
                vf08 = vu.VF[8];
                vf09 = vu.VF[9];
                vf10 = vu.VF[10];
                vf11 = vu.VF[11];
                vf12 = vu.VF[12];
                vf13 = vu.VF[13];
                vf14 = vu.VF[14];
                vf15 = vu.VF[15];
                vf16 = vu.VF[16];
                vf17 = vu.VF[17];
                vi01 = vu.VI[1];
                vi02 = vu.VI[2];
                vi03 = vu.VI[3];
                vi04 = vu.VI[4];
                vi05 = vu.VI[5];
                vi06 = vu.VI[6];
                vi07 = vu.VI[7];
                vi08 = vu.VI[8];
                vi10 = vu.VI[10];
                vi11 = vu.VI[11];
                vi12 = vu.VI[12];
                vi13 = vu.VI[13];
                vi14 = vu.VI[14];
                vi15 = vu.VI[15];
            }
            executed += 9;
        }

        // Final advance of the buffer base, with the same 159-quad step and wrap to 613 at 931.
        // When a second packet was built, the base advances twice in one call.
        vi02 = vu.LoadInt16(72, 1u);
        vi03 = 931;
        vi02 += 159;
        vi01 = 613;
        bool wrapFinal = vi02 == vi03;
        vu.StoreInt16(72, vi02, 1u);
        executed += 6;
        if (wrapFinal)
        {
            vu.StoreInt16(72, vi01, 1u);
            executed++;
        }
        executed += 2;
        vu.ACC = acc;
        // Tpc gets a fixed value only on this normal exit; the budget exits above leave Tpc as it
        // was.
        vu.Tpc = 13232;
        vu.TotalInstructionsExecuted += executed;
        // Final write-back. VF0, VF12 to VF14 and VI14 are skipped because this method never
        // changes them.
        vu.VF[1] = vf01;
        vu.VF[2] = vf02;
        vu.VF[3] = vf03;
        vu.VF[4] = vf04;
        vu.VF[5] = vf05;
        vu.VF[6] = vf06;
        vu.VF[7] = vf07;
        vu.VF[8] = vf08;
        vu.VF[9] = vf09;
        vu.VF[10] = vf10;
        vu.VF[11] = vf11;
        vu.VF[15] = vf15;
        vu.VF[16] = vf16;
        vu.VF[17] = vf17;
        vu.VI[1] = vi01;
        vu.VI[2] = vi02;
        vu.VI[3] = vi03;
        vu.VI[4] = vi04;
        vu.VI[5] = vi05;
        vu.VI[6] = vi06;
        vu.VI[7] = vi07;
        vu.VI[8] = vi08;
        vu.VI[10] = vi10;
        vu.VI[11] = vi11;
        vu.VI[12] = vi12;
        vu.VI[13] = vi13;
        vu.VI[15] = vi15;

        // Reinterprets 16 bytes at a byte offset as one quad. Unsafe.As does no bounds check, so
        // callers pass masked quad addresses or constant offsets.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static ref Vector128<float> Quad(ref byte data, int offset) =>
            ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref data, offset));

        // Blend mask 7, or the select vector (-1, -1, -1, 0), takes x, y and z from source and
        // keeps target's w. Each bit i picks lane i from source.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> SetXyz(Vector128<float> target, Vector128<float> source) =>
            Sse41.IsSupported ? Sse41.Blend(target, source, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), source, target);

        // Mask 8 copies only the w lane from source.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> SetW(Vector128<float> target, Vector128<float> source) =>
            Sse41.IsSupported ? Sse41.Blend(target, source, 8) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, 0, 0, -1)), source, target);

        // Mask 14 copies y, z and w, keeping target's x.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> SetYzw(Vector128<float> target, Vector128<float> source) =>
            Sse41.IsSupported ? Sse41.Blend(target, source, 14) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, -1, -1, -1)), source, target);

        // Mask 1 copies only the x lane.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> SetX(Vector128<float> target, Vector128<float> source) =>
            Sse41.IsSupported ? Sse41.Blend(target, source, 1) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, 0, 0, 0)), source, target);

        // Mask 2 copies only the y lane.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> SetY(Vector128<float> target, Vector128<float> source) =>
            Sse41.IsSupported ? Sse41.Blend(target, source, 2) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, -1, 0, 0)), source, target);

        // True if any lane's exponent field equals the exponent mask 2139095040, that is, all
        // ones: infinity or NaN in IEEE single precision. One such lane sends the whole vector to
        // the fallback.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static bool Overflows(Vector128<uint> exponent) =>
            Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, Vector128.Create(2139095040u))) != 0u;

        // Lanes with a zero exponent field (zero or denormal) keep only their sign bit, because
        // ANDNOT with 2147483647 clears the other 31 bits. A negative denormal becomes -0; other
        // lanes pass through unchanged.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> FlushDenormals(Vector128<uint> bits, Vector128<uint> exponent) =>
            Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(2147483647u)));

        // Native subtraction first. If any lane has an all-ones exponent, Ps2Float.VecSub
        // recomputes the vector with the field mask; otherwise denormals are flushed. The mask
        // matters only on the fallback path.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> Sub(Vector128<float> left, Vector128<float> right, uint mask)
        {
            Vector128<uint> bits = (left - right).AsUInt32();
            Vector128<uint> exponent = bits & Vector128.Create(2139095040u);
            return Overflows(exponent) ? C.VecSub(left, right, mask) : FlushDenormals(bits, exponent);
        }

        // Same pattern for multiplication on all four lanes, with Ps2Float.VecMul as the fallback.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> Mul(Vector128<float> left, Vector128<float> right)
        {
            Vector128<uint> bits = (left * right).AsUInt32();
            Vector128<uint> exponent = bits & Vector128.Create(2139095040u);
            return Overflows(exponent) ? C.VecMul(left, right) : FlushDenormals(bits, exponent);
        }

        // Like Mul, but the field mask is passed to the fallback. Callers still blend the lanes
        // they want with SetXyz.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> MulMasked(Vector128<float> left, Vector128<float> right, uint mask)
        {
            Vector128<uint> bits = (left * right).AsUInt32();
            Vector128<uint> exponent = bits & Vector128.Create(2139095040u);
            return Overflows(exponent) ? C.VecMul(left, right, mask) : FlushDenormals(bits, exponent);
        }

        // The product is flushed before the add, so a denormal product contributes a signed zero.
        // If either the product or the sum has an all-ones exponent, Ps2Float.VecMadd recomputes
        // from the original operands.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> Madd(Vector128<float> accumulator, Vector128<float> left, Vector128<float> right)
        {
            Vector128<uint> product = (left * right).AsUInt32();
            Vector128<uint> productExponent = product & Vector128.Create(2139095040u);
            Vector128<uint> sum = (accumulator + FlushDenormals(product, productExponent)).AsUInt32();
            Vector128<uint> sumExponent = sum & Vector128.Create(2139095040u);
            return Overflows(sumExponent) || Overflows(productExponent) ? C.VecMadd(accumulator, left, right) : FlushDenormals(sum, sumExponent);
        }

        // Masked variant of Madd; the mask reaches only the Ps2Float fallback.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> MaddMasked(Vector128<float> accumulator, Vector128<float> left, Vector128<float> right, uint mask)
        {
            Vector128<uint> product = (left * right).AsUInt32();
            Vector128<uint> productExponent = product & Vector128.Create(2139095040u);
            Vector128<uint> sum = (accumulator + FlushDenormals(product, productExponent)).AsUInt32();
            Vector128<uint> sumExponent = sum & Vector128.Create(2139095040u);
            return Overflows(sumExponent) || Overflows(productExponent) ? C.VecMadd(accumulator, left, right, mask) : FlushDenormals(sum, sumExponent);
        }

        // When every limit lane's bits, read as a signed int, are at least 8388608 (positive with
        // a non-zero exponent field), integer order matches float order, and negative values stay
        // below. A compare-and-select then gives the minimum.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> Min(Vector128<float> value, Vector128<float> limit)
        {
            if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(Vector128.AsInt32(limit), Vector128.Create(8388608))) == 15u)
            {
                return Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.GreaterThan(Vector128.AsInt32(value), Vector128.AsInt32(limit))), limit, value);
            }
            // All-zero limit: lanes that are positive with a non-zero exponent field become zero
            // and the others are kept, so (3, -2) gives (0, -2). Any other limit goes to
            // Ps2Vu0.VecMin.
            if (Vector128.EqualsAll(Vector128.AsUInt32(limit), Vector128<uint>.Zero))
            {
                Vector128<int> normal = Vector128.GreaterThanOrEqual(Vector128.AsInt32(value), Vector128.Create(8388608));
                return Vector128.AsSingle(Vector128.AndNot(Vector128.AsUInt32(value), Vector128.AsUInt32(normal)));
            }
            return V0.VecMin(value, limit);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> Max(Vector128<float> value, Vector128<float> limit)
        {
            // All-zero limit: lanes that are negative with a non-zero exponent field become +0; -0
            // and negative denormals are kept. For example (-2, 3) gives (0, 3).
            if (Vector128.EqualsAll(Vector128.AsUInt32(limit), Vector128<uint>.Zero))
            {
                Vector128<int> negative = Vector128.LessThan(Vector128.AsInt32(value), Vector128<int>.Zero) & Vector128.GreaterThanOrEqual(Vector128.AsInt32(value) & Vector128.Create(int.MaxValue), Vector128.Create(8388608));
                return Vector128.AsSingle(Vector128.AndNot(Vector128.AsUInt32(value), Vector128.AsUInt32(negative)));
            }
            // With every limit lane a positive non-zero-exponent pattern, signed integer order
            // picks the limit wherever the value is lower. Any other limit goes to Ps2Vu0.VecMax.
            if (Vector128.ExtractMostSignificantBits(Vector128.GreaterThanOrEqual(Vector128.AsInt32(limit), Vector128.Create(8388608))) == 15u)
            {
                return Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.LessThan(Vector128.AsInt32(value), Vector128.AsInt32(limit))), limit, value);
            }
            return V0.VecMax(value, limit);
        }
    }
}
