/*
 * Runs one VU1 micro-program natively against a Vu1State. It copies the registers into locals and
 * loops over the input vertices, writing one three-quadword output group per vertex. It then
 * builds a three-quadword header at the output buffer base held in quadword 72 and kicks it to the
 * GS through XGKICK. Depending on bits of the word at quadword 57, it prepares a second packet,
 * either by a subroutine or by copying the first into the next buffer, and kicks that too.
 * Instruction counts accumulate in c, and reaching 65536 in a loop or after the subroutine returns
 * early without setting Tpc. Locals must be stored before, and reloaded after, any call that works
 * on vu registers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.GsRenderer.Vu1
{
    /// <summary>
    /// AOT-compiled VU1 micro-programs.
    /// Each method corresponds to a specific VU1 start address entry point.
    /// </summary>
    internal static unsafe partial class Vu1AotPrograms
    {
        // ========================================================================
        // PROGRAM: 2c88 — Ovl4 model renderer
        // ========================================================================
        // Transforms vertices by matrices, applies perspective division and
        // packs the results into GIF packets that are kicked to the GS.
        // ========================================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Exec_Ovl4_2C88(Vu1State vu)
        {
            // Base of data memory for Qword, which wraps every index into 1024 quadwords.
            ref byte dataMem = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
            // The accumulator lives in this local and goes back to vu only in Exit, or by
            // reference through the subroutine call.
            var acc = vu.ACC;
            // Running instruction count, added to vu.TotalInstructionsExecuted on exit and checked
            // against the 65536 budget.
            int c = 0;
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
            var vf22 = vu.VF[22];
            var vf23 = vu.VF[23];
            var vf24 = vu.VF[24];
            var vf25 = vu.VF[25];
            var vf26 = vu.VF[26];
            var vf27 = vu.VF[27];
            var vf28 = vu.VF[28];
            // In the vertex loop vi1 is the remaining vertex count, vi4 the input address (five
            // quadwords per vertex) and vi3 the output address (three quadwords per vertex).
            ushort vi1 = vu.VI[1];
            ushort vi2 = vu.VI[2];
            ushort vi3 = vu.VI[3];
            ushort vi4 = vu.VI[4];
            ushort vi5 = vu.VI[5];
            ushort vi6 = vu.VI[6];
            ushort vi7 = vu.VI[7];
            ushort vi8 = vu.VI[8];
            ushort vi12 = vu.VI[12];
            ushort vi13 = vu.VI[13];
            ushort vi15 = vu.VI[15];

            // Main vertex loop
            while (true)
            {
                // Only x, y and z of the position are loaded, so the w lane keeps its earlier
                // value and is used below as the weight scale.
                vf17 = Merge(vf17, Qword(ref dataMem, vi4), 0b0111);
                vf25 = Qword(ref dataMem, vi4 + 4);
                vf17 = Merge(vf17, Vu1State.ExecItof(vf17, 0), 0b0111);
                // vi3 advances by 3 later in the loop, so vi3+4 is the middle quadword of the next
                // output group; the first group's middle quadword is not written by this loop.
                Qword(ref dataMem, vi3 + 4) = vf24;
                vf25 = Vu1State.ExecItof(vf25, 0);

                // vf26.xyz becomes vf1*x + vf2*y + vf3*z + vf4*vf0.w, and the accumulator's w lane
                // is left alone by every masked step.
                acc = Merge(acc, Mul(vf1, Lane(vf17, 0), 14u), 0b0111);
                acc = Merge(acc, Madd(acc, vf2, Lane(vf17, 1), 14u), 0b0111);
                acc = Merge(acc, Madd(acc, vf3, Lane(vf17, 2), 14u), 0b0111);
                // Each of the four converted weights is multiplied by vf17.w.
                vf25 = Mul(vf25, Lane(vf17, 3));
                vf26 = Merge(vf26, Madd(acc, vf4, Lane(vf0, 3), 14u), 0b0111);

                acc = Merge(acc, Mul(vf5, Lane(vf17, 0), 14u), 0b0111);
                acc = Merge(acc, Madd(acc, vf6, Lane(vf17, 1), 14u), 0b0111);
                acc = Merge(acc, Madd(acc, vf7, Lane(vf17, 2), 14u), 0b0111);
                vf27 = Merge(vf27, Madd(acc, vf8, Lane(vf0, 3), 14u), 0b0111);

                acc = Merge(acc, Mul(vf9, Lane(vf17, 0), 14u), 0b0111);
                acc = Merge(acc, Madd(acc, vf10, Lane(vf17, 1), 14u), 0b0111);
                acc = Merge(acc, Madd(acc, vf11, Lane(vf17, 2), 14u), 0b0111);
                vf28 = Merge(vf28, Madd(acc, vf12, Lane(vf0, 3), 14u), 0b0111);

                acc = Merge(acc, Mul(vf13, Lane(vf17, 0), 14u), 0b0111);
                acc = Merge(acc, Madd(acc, vf14, Lane(vf17, 1), 14u), 0b0111);
                acc = Merge(acc, Madd(acc, vf15, Lane(vf17, 2), 14u), 0b0111);
                // The fourth transform may overwrite vf17 here because all four transforms have
                // already read the position.
                vf17 = Merge(vf17, Madd(acc, vf16, Lane(vf0, 3), 14u), 0b0111);

                // Blends the four results as w0*vf26 + w1*vf27 + w2*vf28 + w3*vf17; for example,
                // weights (1,0,0,0) reproduce vf26.
                acc = Merge(acc, Mul(vf26, Lane(vf25, 0), 14u), 0b0111);
                acc = Merge(acc, Madd(acc, vf27, Lane(vf25, 1), 14u), 0b0111);
                acc = Merge(acc, Madd(acc, vf28, Lane(vf25, 2), 14u), 0b0111);
                // vf17 is both operand and destination, which works because the other three terms
                // are already in the accumulator.
                vf17 = Merge(vf17, Madd(acc, vf17, Lane(vf25, 3), 14u), 0b0111);

                // Full four-lane transform by vf18..vf21 with no flag argument, so any fallback
                // uses the default Ps2Float path.
                acc = Mul(vf18, Lane(vf17, 0));
                acc = Madd(acc, vf19, Lane(vf17, 1));
                // Loading x and y from vi4+2 between the accumulate steps does not change the
                // result, because the next step reads only lane 2, which this mask keeps.
                vf17 = Merge(vf17, Qword(ref dataMem, vi4 + 2), 0b0011);
                acc = Madd(acc, vf20, Lane(vf17, 2));
                vf25 = Madd(acc, vf21, Lane(vf0, 3));

                // Perspective division
                vu.Q = Ps2Float.Div(vf0.GetElement(3), vf25.GetElement(3));
                // Lane 3 is replaced after the divide, so vf26.w becomes vf0.w times Q.
                vf25 = Merge(vf25, vf0, 0b1000);
                vf26 = Mul(vf25, Vector128.Create(vu.Q));
                // These MAC flags are read later for this vertex's flag word.
                vu.UpdateMacAndStatusFlags(vf26, 15u);
                // Reads an int from the current input quadword before vi4 moves to the next
                // vertex.
                vi5 = vu.LoadInt16(vi4 & 1023, 1u);
                // Lanes 2 and 3 of vf25 take vf0 lanes 3 and 0.
                vf25 = Merge(vf25, Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), 0b1100);
                // Lanes 0 and 1 come from the ints loaded at vi4+2, converted by ExecItof with
                // argument 12.
                vf25 = Merge(vf25, Vu1State.ExecItof(vf17, 12), 0b0011);
                vi4 += 5;
                // With the Min below, this clamps the projected xyz to vf22 from below and vf23
                // from above.
                vf17 = Merge(vf17, Max(vf26, vf22), 0b0111);
                vi3 += 3;
                // vi6 carries the flag words of the two previous vertices, so vi8 ORs together the
                // current vertex, the two before it and the loaded int.
                vi6 |= vi5;
                vi5 = vi7;
                vf26 = Mul(vf25, Vector128.Create(vu.Q));
                vi7 = 17;
                vf25 = Merge(vf25, Min(vf17, vf23), 0b0111);
                // The end test is signed and comes after the body, so a starting count of 0 still
                // runs once (0 becomes -1 and the loop breaks).
                vi1--;
                // (MacFlags & 17) + 32767 gives 0x7FFF when neither masked bit is set and 0x8000,
                // 0x800F or 0x8010 for masked values 1, 16 or 17, so bit 15 is set exactly when a
                // masked flag is.
                vi7 = (ushort)(vu.MacFlags & vi7);
                vi7 += 32767;
                vi8 = (ushort)(vi6 | vi7);
                // The clamped xyz are converted by ExecFtoi with argument 4, and lane 3 is kept.
                vf25 = Merge(vf25, Vu1State.ExecFtoi(vf25, 4, 14u), 0b0111);
                vi6 = (ushort)(vi5 | vi7);
                // The int store and the xyz merge below target the same quadword; the merge leaves
                // lane 3 unchanged.
                vu.StoreInt16((vi3 + 2) & 1023, vi8, 1u);
                Qword(ref dataMem, vi3) = vf26;
                bool more = (short)vi1 > 0;
                ref Vector128<float> packed = ref Qword(ref dataMem, vi3 + 2);
                packed = Merge(packed, vf25, 0b0111);
                // 49 per vertex; the budget is checked only after the end test, so the last vertex
                // never exits early.
                c += 49;
                if (!more)
                {
                    break;
                }
                if (c >= 65536)
                {
                    // Returns with registers stored but Tpc unchanged.
                    Exit();
                    return;
                }
            }

            // Close the packet and kick it
            c += 2;
            // Quadword 72 holds the current output buffer base.
            vi1 = vu.LoadInt16(72, 1u);
            // The sum of this count and the int at quadword 0 is written into the third header
            // quadword.
            vi3 = vu.LoadInt16(vi2 & 1023, 8u);
            vf2 = Qword(ref dataMem, 1);
            vi5 = vu.LoadInt16(57, 4u);
            // Lanes 1 to 3 of vf1 come from quadword 0 and go to base+2, whose lane 0 keeps the
            // int stored just before.
            vf1 = Merge(vf1, Qword(ref dataMem, 0), 0b1110);
            vi4 = vu.LoadInt16(0, 8u);
            ref Vector128<float> tag = ref Qword(ref dataMem, vi1 + 1);
            tag = Merge(tag, vf0, 0b1110);
            vi5 += 4;
            Qword(ref dataMem, vi1) = vf2;
            vi3 = (ushort)(vi4 + vi3);
            vu.StoreInt16((vi1 + 1) & 1023, vi5, 8u);
            vu.StoreInt16((vi1 + 2) & 1023, vi3, 8u);
            ref Vector128<float> next = ref Qword(ref dataMem, vi1 + 2);
            next = Merge(next, vf1, 0b1110);
            vf1 = Qword(ref dataMem, 57);
            Qword(ref dataMem, 57) = vf1;
            // Bit 0x20 of this word decides whether a second packet is sent, and bit 0x100 decides
            // how it is built.
            vi1 = vu.LoadInt16(57, 8u);
            // Location 72 has not been written since the header was built, so this kicks the
            // header at the same base.
            vi3 = vu.LoadInt16(72, 1u);
            vi4 = 32;
            vi4 = (ushort)(vi1 & vi4);
            bool skip = vi4 == 0;
            XgKick(vi3, 3);
            c += 22;

            if (!skip)
            {
                vi3 = 256;
                vi1 &= vi3;
                // Bit 0x100 clear selects the copy path, and bit 0x100 set selects the subroutine
                // path.
                bool copyVertices = vi1 == 0;
                c += 5;
                if (!copyVertices)
                {
                    // vf2..vf5, vi12, vi13 (the old base) and vi15 are set up as inputs for
                    // Sub_Base1_0898.
                    vf2 = Qword(ref dataMem, 38);
                    vf3 = Qword(ref dataMem, 39);
                    vi4 = vu.LoadInt16(72, 1u);
                    vi3 = 931;
                    vf4 = Qword(ref dataMem, 40);
                    vf5 = Qword(ref dataMem, 41);
                    // Advances the buffer base by 159 with a wrap: 613 becomes 772, 772 becomes
                    // 931, and 931 is then replaced by 613.
                    vi4 += 159;
                    vi12 = vu.LoadInt16(58, 8u);
                    vi13 = vu.LoadInt16(72, 1u);
                    vi1 = 613;
                    bool wrapped = vi4 == vi3;
                    vu.StoreInt16(72, vi4, 1u);
                    c += 12;
                    if (wrapped)
                    {
                        vu.StoreInt16(72, vi1, 1u);
                        c++;
                    }
                    vi15 = 1615;
                    c += 2;
                    // The subroutine works on vu registers, so locals are flushed before the call
                    // and reloaded after it.
                    StoreRegisters();
                    Sub_Base1_0898(vu, ref c, ref acc, true);
                    LoadRegisters();
                    // The subroutine's own count can push c past the budget.
                    if (c >= 65536)
                    {
                        Exit();
                        return;
                    }
                    c += 2;
                }
                else
                {
                    // vi5 becomes the next base (destination), while vi1 keeps the old base as the
                    // copy source.
                    vi5 = vu.LoadInt16(72, 1u);
                    vi4 = 931;
                    vi1 = vu.LoadInt16(72, 1u);
                    vi5 += 159;
                    vi3 = 613;
                    bool wrapped = vi5 == vi4;
                    vu.StoreInt16(72, vi5, 1u);
                    c += 7;
                    if (wrapped)
                    {
                        vu.StoreInt16(72, vi3, 1u);
                        c++;
                    }
                    vi4 = vu.LoadInt16(vi2 & 1023, 8u);
                    vi3 = vu.LoadInt16(72, 1u);
                    // One group more than the loaded count, because copying starts at the old
                    // base, where the three header quadwords sit; for example, a count of 4 copies
                    // 15 quadwords.
                    vi4++;
                    c += 3;

                    // Copy three quadwords per vertex
                    while (true)
                    {
                        vf3 = Qword(ref dataMem, vi1);
                        // Source and destination addresses wrap at 1024 quadwords, like Qword.
                        vi1 = (ushort)((vi1 + 1) & 1023);
                        vf2 = Qword(ref dataMem, vi1);
                        vi1 = (ushort)((vi1 + 1) & 1023);
                        vf1 = Qword(ref dataMem, vi1);
                        vi1 = (ushort)((vi1 + 1) & 1023);
                        vi4--;
                        Qword(ref dataMem, vi3) = vf3;
                        vi3 = (ushort)((vi3 + 1) & 1023);
                        Qword(ref dataMem, vi3) = vf2;
                        vi3 = (ushort)((vi3 + 1) & 1023);
                        bool more = (short)vi4 > 0;
                        Qword(ref dataMem, vi3) = vf1;
                        vi3 = (ushort)((vi3 + 1) & 1023);
                        // 8 counted per group of three quadwords.
                        c += 8;
                        if (!more)
                        {
                            break;
                        }
                        if (c >= 65536)
                        {
                            Exit();
                            return;
                        }
                    }
                }

                // The int from quadword 57 plus 4 is stored into base+1 of the new buffer.
                vi2 = vu.LoadInt16(57, 2u);
                // This is the base after the advance, so the packet at the new buffer is kicked.
                vi1 = vu.LoadInt16(72, 1u);
                vi2 += 4;
                vu.StoreInt16((vi1 + 1) & 1023, vi2, 8u);
                vf1 = Merge(vf1, Qword(ref dataMem, 57), 0b0010);
                vf1 = Merge(vf1, Qword(ref dataMem, 57), 0b0001);
                ref Vector128<float> header = ref Qword(ref dataMem, 57);
                header = Merge(header, vf1, 0b0010);
                header = Merge(header, vf1, 0b0001);
                XgKick(vi1, 1);
                c += 9;
            }

            // The base advances with the same wrap on every normal exit, so when a second packet
            // was built it has moved twice.
            vi2 = vu.LoadInt16(72, 1u);
            vi3 = 931;
            vi2 += 159;
            vi1 = 613;
            bool bufferWrapped = vi2 == vi3;
            vu.StoreInt16(72, vi2, 1u);
            c += 6;
            if (bufferWrapped)
            {
                vu.StoreInt16(72, vi1, 1u);
                c++;
            }
            c += 2;
            // Tpc is set only when the program completes normally.
            vu.Tpc = 0x33B0;
            Exit();

            // Writes back the accumulator, the count and the changed registers; every return goes
            // through here.
            void Exit()
            {
                vu.ACC = acc;
                vu.TotalInstructionsExecuted += c;
                StoreRegisters();
            }

            // When the kick uses only packet data, the address is enough; otherwise locals are
            // synced around ExecXgKick, which works on vu.
            void XgKick(ushort address, int delay)
            {
                if (vu.XgKickUsesOnlyPacketData)
                {
                    vu.ExecXgKickAddress(address);
                }
                else
                {
                    StoreRegisters();
                    vu.ExecXgKick(delay);
                    LoadRegisters();
                }
            }

            // Writes only registers this method assigns; vf0, vf6..vf16 and vf18..vf24 are only
            // read here.
            void StoreRegisters()
            {
                vu.VF[1] = vf1;
                vu.VF[2] = vf2;
                vu.VF[3] = vf3;
                vu.VF[4] = vf4;
                vu.VF[5] = vf5;
                vu.VF[17] = vf17;
                vu.VF[25] = vf25;
                vu.VF[26] = vf26;
                vu.VF[27] = vf27;
                vu.VF[28] = vf28;
                vu.VI[1] = vi1;
                vu.VI[2] = vi2;
                vu.VI[3] = vi3;
                vu.VI[4] = vi4;
                vu.VI[5] = vi5;
                vu.VI[6] = vi6;
                vu.VI[7] = vi7;
                vu.VI[8] = vi8;
                vu.VI[12] = vi12;
                vu.VI[13] = vi13;
                vu.VI[15] = vi15;
            }

            // Reloads every cached register, read-only ones included, since the called code may
            // have changed any of them.
            void LoadRegisters()
            {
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
                vf19 = vu.VF[19];
                vf20 = vu.VF[20];
                vf21 = vu.VF[21];
                vf22 = vu.VF[22];
                vf23 = vu.VF[23];
                vf24 = vu.VF[24];
                vf25 = vu.VF[25];
                vf26 = vu.VF[26];
                vf27 = vu.VF[27];
                vf28 = vu.VF[28];
                vi1 = vu.VI[1];
                vi2 = vu.VI[2];
                vi3 = vu.VI[3];
                vi4 = vu.VI[4];
                vi5 = vu.VI[5];
                vi6 = vu.VI[6];
                vi7 = vu.VI[7];
                vi8 = vu.VI[8];
                vi12 = vu.VI[12];
                vi13 = vu.VI[13];
                vi15 = vu.VI[15];
            }

            // Masks the index to 0..1023 and scales it by 16 bytes, so index 1025 maps to byte 16;
            // DataMem must hold at least 16384 bytes.
            static ref Vector128<float> Qword(ref byte mem, int index)
                => ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref mem, (index & 1023) << 4));

            // Broadcasts one lane to all four lanes.
            static Vector128<float> Lane(Vector128<float> value, int index)
                => Vector128.Shuffle(value, Vector128.Create(index));

            // Mask bit i selects src for lane i: 0b0111 writes lanes 0 to 2, and 0b1000 writes
            // only lane 3.
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            static Vector128<float> Merge(Vector128<float> dest, Vector128<float> src, int mask)
                => Vector128.ConditionalSelect(
                    Vector128.Create(
                        (mask & 1) != 0 ? -1 : 0,
                        (mask & 2) != 0 ? -1 : 0,
                        (mask & 4) != 0 ? -1 : 0,
                        (mask & 8) != 0 ? -1 : 0).AsSingle(),
                    src,
                    dest);

            // Zeroes the magnitude of lanes whose exponent is zero, keeping the sign.
            static Vector128<float> FlushDenormals(Vector128<uint> bits, Vector128<uint> exponent)
                => Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();

            // Uses the native product unless some lane's exponent is all ones, in which case it
            // falls back to Ps2Float.VecMul, passing flags when given; otherwise zero-exponent
            // lanes are flushed.
            static Vector128<float> Mul(Vector128<float> a, Vector128<float> b, uint? flags = null)
            {
                Vector128<uint> exponentMask = Vector128.Create(0x7F800000u);
                Vector128<uint> product = (a * b).AsUInt32();
                Vector128<uint> exponent = product & exponentMask;
                if (Vector128.EqualsAny(exponent, exponentMask))
                {
                    return flags is uint f ? Ps2Float.VecMul(a, b, f) : Ps2Float.VecMul(a, b);
                }
                return FlushDenormals(product, exponent);
            }

            // The fast path flushes the product before adding, and falls back to Ps2Float.VecMadd
            // if either the product or the sum has an all-ones exponent in any lane.
            static Vector128<float> Madd(Vector128<float> accumulator, Vector128<float> a, Vector128<float> b, uint? flags = null)
            {
                Vector128<uint> exponentMask = Vector128.Create(0x7F800000u);
                Vector128<uint> product = (a * b).AsUInt32();
                Vector128<uint> productExponent = product & exponentMask;
                Vector128<uint> sum = (accumulator + FlushDenormals(product, productExponent)).AsUInt32();
                Vector128<uint> sumExponent = sum & exponentMask;
                if (Vector128.EqualsAny(sumExponent, exponentMask) || Vector128.EqualsAny(productExponent, exponentMask))
                {
                    return flags is uint f ? Ps2Float.VecMadd(accumulator, a, b, f) : Ps2Float.VecMadd(accumulator, a, b);
                }
                return FlushDenormals(sum, sumExponent);
            }

            // When b is all zero bits, lanes of a that are negative with a nonzero exponent become
            // +0, and all other lanes keep a.
            static Vector128<float> Max(Vector128<float> a, Vector128<float> b)
            {
                Vector128<int> ai = a.AsInt32();
                Vector128<int> bi = b.AsInt32();
                if (Vector128.EqualsAll(b.AsUInt32(), Vector128<uint>.Zero))
                {
                    Vector128<int> negativeNormal = Vector128.LessThan(ai, Vector128<int>.Zero)
                        & Vector128.GreaterThanOrEqual(ai & Vector128.Create(int.MaxValue), Vector128.Create(0x800000));
                    return Vector128.AndNot(a.AsUInt32(), negativeNormal.AsUInt32()).AsSingle();
                }
                // When every lane of b is positive with a nonzero exponent, comparing the bit
                // patterns as signed ints orders them like the float values.
                if (Vector128.GreaterThanOrEqualAll(bi, Vector128.Create(0x800000)))
                {
                    return Vector128.ConditionalSelect(Vector128.LessThan(ai, bi).AsSingle(), b, a);
                }
                return Ps2Vu0.VecMax(a, b);
            }

            // Mirror of Max: compares bit patterns when every lane of b is positive with a nonzero
            // exponent, zeroes positive-exponent lanes of a when b is zero, and otherwise calls
            // Ps2Vu0.VecMin.
            static Vector128<float> Min(Vector128<float> a, Vector128<float> b)
            {
                Vector128<int> ai = a.AsInt32();
                Vector128<int> bi = b.AsInt32();
                if (Vector128.GreaterThanOrEqualAll(bi, Vector128.Create(0x800000)))
                {
                    return Vector128.ConditionalSelect(Vector128.GreaterThan(ai, bi).AsSingle(), b, a);
                }
                if (Vector128.EqualsAll(b.AsUInt32(), Vector128<uint>.Zero))
                {
                    Vector128<int> positiveNormal = Vector128.GreaterThanOrEqual(ai, Vector128.Create(0x800000));
                    return Vector128.AndNot(a.AsUInt32(), positiveNormal.AsUInt32()).AsSingle();
                }
                return Ps2Vu0.VecMin(a, b);
            }
        }
    }
}
