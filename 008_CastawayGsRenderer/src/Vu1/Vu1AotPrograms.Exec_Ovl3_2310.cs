/*
 * Transforms a batch of vertices held in VU1 data memory and kicks the finished packet. The
 * register values the program uses are first copied into locals from vu.VF and vu.VI. Each pass of
 * the loop reads three quadwords per vertex and transforms the position by the VF20–VF23 matrix.
 * Vertices failing the clip test get their four output records flagged. The rest get a sine/root
 * pair and two subroutine calls. Spill and Reload copy registers to and from vu around every call,
 * and Commit writes everything back whenever 65536 cycles are reached or the program finishes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.GsRenderer.Vu1;

internal static partial class Vu1AotPrograms
{
    // Each block is chunked at 64K cycles, mirroring the interpreter watchdog's own granularity.
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Ovl3_2310(Vu1State vu)
    {
        // Raw reference to data memory with no bounds checks; every address below is masked with &
        // 1023, so offsets stay within 1024 quadwords of 16 bytes.
        ref var _data = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        var ACC = vu.ACC;
        var Cycles = 0;
        var VF0 = vu.VF[0];
        var VF5 = vu.VF[5];
        var VF7 = vu.VF[7];
        var VF8 = vu.VF[8];
        var VF9 = vu.VF[9];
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
        var VI2 = vu.VI[2];
        var VI3 = vu.VI[3];
        var VI4 = vu.VI[4];
        var VI5 = vu.VI[5];
        var VI10 = vu.VI[10];
        var VI11 = vu.VI[11];
        var VI13 = vu.VI[13];
        var VI14 = vu.VI[14];
        var VI15 = vu.VI[15];

        Vector128<float> fast;
        Vector128<float> result;
        // The first pass skips the fetch and starts at the sine stage, using the VF5, VI13 and
        // VI14 values already in the registers on entry.
        var startAtSine = true;

        while (true)
        {
            if (!startAtSine)
            {
                // Fetch the next vertex, transform it and clip-test it.
                VF8 = TryFlush(VF8 - VF8, out fast) ? fast : Ps2Float.VecSub(VF8, VF8);
                // Quadword addresses wrap: with VI4 = 1022 the three loads read 1022, 1023 and 0.
                VF5 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref _data, (VI4 & 1023) * 16));
                VF18 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref _data, (((short)VI4 + 1) & 1023) * 16));
                VF9 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref _data, (((short)VI4 + 2) & 1023) * 16));
                // The count is a 16-bit register: decrementing 0 gives 65535, which reads as −1
                // when cast to short, so the loop ends.
                VI13 = (ushort)(VI13 - 1);
                // VF16.x = VF0.x + VF5.w. Blend masks number lanes from bit 0 (x), while the
                // Ps2Float mask runs the other way: 8u pairs with 0b0001 and 1u with 0b1000.
                result = TryFlush(VF0 + Splat(VF5, 3), out fast) ? fast : Ps2Float.VecAdd(VF0, Splat(VF5, 3), 8u);
                VF16 = Blend(VF16, result, 0b0001);
                VI4 += 3;
                result = TryFlush(VF8 + Splat(VF18, 0), out fast) ? fast : Ps2Float.VecAdd(VF8, Splat(VF18, 0), 1u);
                VF5 = Blend(VF5, result, 0b1000);
                VF30 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref _data, 0x03AB * 16));
                // Read after VI4 has advanced by 3, so the flag comes from the quadword after the
                // start of the next vertex's records.
                VI14 = vu.LoadInt16((VI4 + 1) & 1023, 4);
                result = TryFlush(VF30 + VF5, out fast) ? fast : Ps2Float.VecAdd(VF30, VF5, 14u);
                VF5 = Blend(VF5, result, 0b0111);
                // Multiply-add chain computing VF7 = VF20·x + VF21·y + VF22·z + VF23·VF0.w.
                ACC = TryFlush(VF20 * Splat(VF5, 0), out fast) ? fast : Ps2Float.VecMul(VF20, Splat(VF5, 0));
                ACC = TryFlushMadd(ACC, VF21 * Splat(VF5, 1), false, out fast) ? fast : Ps2Float.VecMadd(ACC, VF21, Splat(VF5, 1));
                ACC = TryFlushMadd(ACC, VF22 * Splat(VF5, 2), false, out fast) ? fast : Ps2Float.VecMadd(ACC, VF22, Splat(VF5, 2));
                VF7 = TryFlushMadd(ACC, VF23 * Splat(VF0, 3), false, out fast) ? fast : Ps2Float.VecMadd(ACC, VF23, Splat(VF0, 3));
                vu.I = BitConverter.UInt32BitsToSingle(0x3EAAA64Cu);
                result = TryFlush(VF7 * Vector128.Create(vu.I), out fast) ? fast : Ps2Float.VecMul(VF7, Vector128.Create(vu.I), 12u);
                VF7 = Blend(VF7, result, 0b0011);
                vu.ExecClip(VF7, VF7);
                VI11 = 63;
                VI10 = (ushort)(vu.ClipFlags & 0xFFFu);
                // Masking with 63 keeps just bits 0–5 of the clip flags, so only those six bits
                // decide culling.
                VI11 &= VI10;
                Cycles += 30;

                if (VI11 != 0)
                {
                    // Vertex is outside the clip volume: mark the four records as culled.
                    vu.StoreInt16(((short)VI2 + 2) & 1023, VI3, 1u);
                    // Records sit three quadwords apart, so offsets 2, 5, 8 and 11 touch four
                    // consecutive records, and VI2 then advances by 12.
                    vu.StoreInt16(((short)VI2 + 5) & 1023, VI3, 1u);
                    vu.StoreInt16(((short)VI2 + 8) & 1023, VI3, 1u);
                    vu.StoreInt16(((short)VI2 + 11) & 1023, VI3, 1u);
                    VI2 += 12;
                    Cycles += 7;
                    if ((short)VI13 > 0)
                    {
                        if (Cycles < 65536) continue;
                        Commit();
                        return;
                    }

                    // Last vertex culled: leaves the loop to the kick with the two extra cycles
                    // counted.
                    Cycles += 2;
                    break;
                }
            }

            startAtSine = false;

            // Sine of VF5.w; P and PendingP are both set, so the result is visible at once.
            vu.P = vu.PendingP = MathF.Sin(VF5.GetElement(3));
            VI15 = 1124;
            vu.P = vu.PendingP;
            Cycles += 2;
            Spill();
            // VI15 and the other changed registers reach the subroutine through Spill, and its
            // changes come back through Reload; it adds its own cycles to Cycles by ref.
            Sub_Ovl3_1C90(vu, ref Cycles, ref ACC, true);
            Reload();
            if (Cycles >= 65536)
            {
                Commit();
                return;
            }

            VF30 = Blend(VF30, Splat(VF0, 0), 0b1000);
            VF15 = Blend(VF15, Vector128.Create(vu.P), 0b0001);
            // VF31.x = VF0.x + VF0.w, VF30.x = sine², and their difference feeds the square root
            // stored in VF15.y.
            result = TryFlush(VF0 + Splat(VF0, 3), out fast) ? fast : Ps2Float.VecAdd(VF0, Splat(VF0, 3), 8u);
            VF31 = Blend(VF31, result, 0b0001);
            result = TryFlush(VF15 * VF15, out fast) ? fast : Ps2Float.VecMul(VF15, VF15, 8u);
            VF30 = Blend(VF30, result, 0b0001);
            result = TryFlush(VF31 - VF30, out fast) ? fast : Ps2Float.VecSub(VF31, VF30, 8u);
            VF30 = Blend(VF30, result, 0b0001);
            vu.P = vu.PendingP = Ps2Float.Sqrt(VF30.GetElement(0));
            vu.P = vu.PendingP;
            VF15 = Blend(VF15, Vector128.Create(vu.P), 0b0010);
            Cycles += 10;

            // A nonzero flag negates both x and y of VF15.
            if (VI14 != 0)
            {
                result = TryFlush(VF0 - VF15, out fast) ? fast : Ps2Float.VecSub(VF0, VF15, 12u);
                VF15 = Blend(VF15, result, 0b0011);
                Cycles++;
            }

            // VF30.x = VF16.x·VF15.y and VF30.y = VF16.y·VF15.x, the weights for the VF13/VF14 sum
            // written to VF18.xyz.
            result = TryFlush(VF16 * Splat(VF15, 1), out fast) ? fast : Ps2Float.VecMul(VF16, Splat(VF15, 1), 8u);
            VF30 = Blend(VF30, result, 0b0001);
            result = TryFlush(VF16 * Splat(VF15, 0), out fast) ? fast : Ps2Float.VecMul(VF16, Splat(VF15, 0), 4u);
            VF30 = Blend(VF30, result, 0b0010);
            result = TryFlush(VF13 * Splat(VF30, 0), out fast) ? fast : Ps2Float.VecMul(VF13, Splat(VF30, 0), 14u);
            // Only ACC lanes x–z are replaced; ACC.w keeps its earlier value.
            ACC = Blend(ACC, result, 0b0111);
            result = TryFlushMadd(ACC, VF14 * Splat(VF30, 1), false, out fast) ? fast : Ps2Float.VecMadd(ACC, VF14, Splat(VF30, 1), 14u);
            VF18 = Blend(VF18, result, 0b0111);
            // VF31.xy = VF16.xy·VF15.xy, the weights for VF19.xyz = VF13·VF31.x − VF14·VF31.y
            // (subtract form of the multiply-add).
            result = TryFlush(VF16 * VF15, out fast) ? fast : Ps2Float.VecMul(VF16, VF15, 12u);
            VF31 = Blend(VF31, result, 0b0011);
            result = TryFlush(VF13 * Splat(VF31, 0), out fast) ? fast : Ps2Float.VecMul(VF13, Splat(VF31, 0), 14u);
            ACC = Blend(ACC, result, 0b0111);
            result = TryFlushMadd(ACC, VF14 * Splat(VF31, 1), true, out fast) ? fast : Ps2Float.VecMsub(ACC, VF14, Splat(VF31, 1), 14u);
            VF19 = Blend(VF19, result, 0b0111);
            VI15 = 1144;
            Cycles += 9;
            Spill();
            Sub_Ovl3_1F48(vu, ref Cycles, ref ACC, true);
            Reload();
            if (Cycles >= 65536)
            {
                Commit();
                return;
            }

            // The count is read after Reload, so a change the subroutine makes to VI13 is
            // honoured.
            var more = (short)VI13 > 0;
            VI2 += 12;
            Cycles += 2;
            if (more)
            {
                if (Cycles < 65536) continue;
                Commit();
                return;
            }

            break;
        }

        // The address path passes VI5 directly. The other path reads register 5 from vu, which
        // already matches because VI5 is never written locally.
        if (vu.XgKickUsesOnlyPacketData)
        {
            vu.ExecXgKickAddress(VI5);
        }
        else
        {
            Spill();
            vu.ExecXgKick(5);
            Reload();
        }

        VI15 = 1150;
        Cycles += 4;
        Spill();
        Sub_Base0_0380(vu, ref Cycles, ref ACC, true);
        Reload();
        if (Cycles >= 65536)
        {
            Commit();
            return;
        }

        Cycles += 2;
        // The program counter is set only on this path; chunk exits above commit without it.
        vu.Tpc = 9216;
        Commit();

        void Spill()
        {
            // Only registers this method assigns are written back. Reload also rereads VF0, VF13,
            // VF14, VF20–VF23, VI3 and VI5 because a subroutine may change them.
            vu.VF[5] = VF5;
            vu.VF[7] = VF7;
            vu.VF[8] = VF8;
            vu.VF[9] = VF9;
            vu.VF[15] = VF15;
            vu.VF[16] = VF16;
            vu.VF[18] = VF18;
            vu.VF[19] = VF19;
            vu.VF[30] = VF30;
            vu.VF[31] = VF31;
            vu.VI[2] = VI2;
            vu.VI[4] = VI4;
            vu.VI[10] = VI10;
            vu.VI[11] = VI11;
            vu.VI[13] = VI13;
            vu.VI[14] = VI14;
            vu.VI[15] = VI15;
        }

        void Reload()
        {
            VF0 = vu.VF[0];
            VF5 = vu.VF[5];
            VF7 = vu.VF[7];
            VF8 = vu.VF[8];
            VF9 = vu.VF[9];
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
            VI2 = vu.VI[2];
            VI3 = vu.VI[3];
            VI4 = vu.VI[4];
            VI5 = vu.VI[5];
            VI10 = vu.VI[10];
            VI11 = vu.VI[11];
            VI13 = vu.VI[13];
            VI14 = vu.VI[14];
            VI15 = vu.VI[15];
        }

        // Chunk boundary: state committed back to the unit.
        void Commit()
        {
            vu.ACC = ACC;
            // The cycle count of this chunk is added to the running total.
            vu.TotalInstructionsExecuted += Cycles;
            Spill();
        }

        static Vector128<float> Splat(Vector128<float> value, int lane) => Vector128.Create(value.GetElement(lane));

        // Each mask bit selects a lane of right: 0b0111 replaces x, y and z and keeps left.w.
        static Vector128<float> Blend(Vector128<float> left, Vector128<float> right, byte mask)
        {
            var select = Vector128.Create(
                (mask & 1) != 0 ? -1 : 0,
                (mask & 2) != 0 ? -1 : 0,
                (mask & 4) != 0 ? -1 : 0,
                (mask & 8) != 0 ? -1 : 0).AsSingle();
            return Vector128.ConditionalSelect(select, right, left);
        }

        // Flushes denormals to signed zero; returns false when a lane is Inf/NaN and the exact PS2 path is needed.
        static bool TryFlush(Vector128<float> raw, out Vector128<float> flushed)
        {
            var bits = raw.AsUInt32();
            var exponent = bits & Vector128.Create(0x7F800000u);
            // A lane with a zero exponent keeps only its sign bit: 0x80000010 becomes 0x80000000
            // and 0x00000001 becomes 0.
            flushed = Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
            return !Vector128.EqualsAny(exponent, Vector128.Create(0x7F800000u));
        }

        static bool TryFlushMadd(Vector128<float> accumulator, Vector128<float> product, bool subtract, out Vector128<float> flushed)
        {
            var productOk = TryFlush(product, out var flushedProduct);
            // The sum uses the flushed product. Any Inf or NaN in either step makes the caller
            // redo the whole multiply-add from the original inputs.
            var sumOk = TryFlush(subtract ? accumulator - flushedProduct : accumulator + flushedProduct, out flushed);
            return productOk && sumOk;
        }
    }
}
