/*
 * Runs fixed blocks of vector-unit work against a Vu1State, one method per block, each ending with
 * Tpc set to the next block's address. Each method copies the VF/VI registers it touches into
 * locals, reads 16-byte quadwords from DataMem at (index & 1023) * 16, and counts cycles in a
 * local counter. At the end it writes the locals and ACC back, adds the counter to
 * TotalInstructionsExecuted and stores Tpc. Calls to Sub_Base0_0298 share the counter and ACC by
 * ref, so registers are stored to vu before each call and reloaded after it. When the counter
 * reaches 65536, registers are stored and the method returns without touching Tpc.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.GsRenderer.Vu1
{
    internal static partial class Vu1AotPrograms
    {
        /// <summary>
        /// Calls Sub_Base0_0298 twice. The first call gets VI12 = 63 and VI15 = 248. The second
        /// call follows loads of VF5–VF8 from quadwords 30–33 and VF1–VF4 from quadwords 63–66, and
        /// gets VI12 = 67, VI14 = 254 and VI15 = 212. The method's own cycles total 3 + 6 + 7 + 2 =
        /// 18, plus whatever the subroutine adds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Exec_Base_07A8(Vu1State vu)
        {
            // A raw reference to element 0 of DataMem. Each load adds (index & 1023) * 16, so
            // addresses wrap within 1024 quadwords: quadword 30 is byte 480, and an index of 1054
            // would land on quadword 30 too.
            ref byte dataMem0 = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
            var acc = vu.ACC;
            int cyclesSinceLastEvent = 0;
            // These registers are cached even when this method overwrites them before use, because
            // every exit path writes all of them back; any not reassigned return to vu unchanged.
            var vf1 = vu.VF[1];
            var vf2 = vu.VF[2];
            var vf3 = vu.VF[3];
            var vf4 = vu.VF[4];
            var vf5 = vu.VF[5];
            var vf6 = vu.VF[6];
            var vf7 = vu.VF[7];
            var vf8 = vu.VF[8];
            ushort vi12 = vu.VI[12];
            ushort vi14 = vu.VI[14];
            ushort vi15 = vu.VI[15];
            vi12 = unchecked((ushort)(63));
            vi15 = unchecked((ushort)(248));
            cyclesSinceLastEvent += 3;
            // The subroutine sees registers only through vu, not these locals, so they must be
            // stored before the call and reloaded after it to pick up its results.
            vu.VF[1] = vf1;
            vu.VF[2] = vf2;
            vu.VF[3] = vf3;
            vu.VF[4] = vf4;
            vu.VF[5] = vf5;
            vu.VF[6] = vf6;
            vu.VF[7] = vf7;
            vu.VF[8] = vf8;
            vu.VI[12] = vi12;
            vu.VI[14] = vi14;
            vu.VI[15] = vi15;
            Vu1AotPrograms.Sub_Base0_0298(vu, ref cyclesSinceLastEvent, ref acc, false);
            vf1 = vu.VF[1];
            vf2 = vu.VF[2];
            vf3 = vu.VF[3];
            vf4 = vu.VF[4];
            vf5 = vu.VF[5];
            vf6 = vu.VF[6];
            vf7 = vu.VF[7];
            vf8 = vu.VF[8];
            vi12 = vu.VI[12];
            vi14 = vu.VI[14];
            vi15 = vu.VI[15];
            // The subroutine may have pushed the shared counter to 65536 or more. In that case the
            // method stores everything and returns with Tpc untouched, and the counted cycles are
            // still added to TotalInstructionsExecuted.
            if (cyclesSinceLastEvent >= 65536) { vu.ACC = acc; vu.TotalInstructionsExecuted += cyclesSinceLastEvent; vu.VF[1] = vf1; vu.VF[2] = vf2; vu.VF[3] = vf3; vu.VF[4] = vf4; vu.VF[5] = vf5; vu.VF[6] = vf6; vu.VF[7] = vf7; vu.VF[8] = vf8; vu.VI[12] = vi12; vu.VI[14] = vi14; vu.VI[15] = vi15; return; }
            // Four consecutive quadwords, 30 to 33, are read as raw floats into VF5–VF8 with no
            // conversion.
            vf5 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((30)) & 1023) * 16));
            vf6 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((31)) & 1023) * 16));
            vf7 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((32)) & 1023) * 16));
            vf8 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((33)) & 1023) * 16));
            vi14 = unchecked((ushort)(254));
            cyclesSinceLastEvent += 6;
            if (cyclesSinceLastEvent >= 65536) { vu.ACC = acc; vu.TotalInstructionsExecuted += cyclesSinceLastEvent; vu.VF[1] = vf1; vu.VF[2] = vf2; vu.VF[3] = vf3; vu.VF[4] = vf4; vu.VF[5] = vf5; vu.VF[6] = vf6; vu.VF[7] = vf7; vu.VF[8] = vf8; vu.VI[12] = vi12; vu.VI[14] = vi14; vu.VI[15] = vi15; return; }
            vf1 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((63)) & 1023) * 16));
            vf2 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((64)) & 1023) * 16));
            vf3 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((65)) & 1023) * 16));
            vf4 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((66)) & 1023) * 16));
            vi12 = unchecked((ushort)(67));
            vi15 = unchecked((ushort)(212));
            cyclesSinceLastEvent += 7;
            vu.VF[1] = vf1;
            vu.VF[2] = vf2;
            vu.VF[3] = vf3;
            vu.VF[4] = vf4;
            vu.VF[5] = vf5;
            vu.VF[6] = vf6;
            vu.VF[7] = vf7;
            vu.VF[8] = vf8;
            vu.VI[12] = vi12;
            vu.VI[14] = vi14;
            vu.VI[15] = vi15;
            // By this call the counter holds this method's 16 cycles so far plus everything the
            // first call added.
            Vu1AotPrograms.Sub_Base0_0298(vu, ref cyclesSinceLastEvent, ref acc, false);
            vf1 = vu.VF[1];
            vf2 = vu.VF[2];
            vf3 = vu.VF[3];
            vf4 = vu.VF[4];
            vf5 = vu.VF[5];
            vf6 = vu.VF[6];
            vf7 = vu.VF[7];
            vf8 = vu.VF[8];
            vi12 = vu.VI[12];
            vi14 = vu.VI[14];
            vi15 = vu.VI[15];
            if (cyclesSinceLastEvent >= 65536) { vu.ACC = acc; vu.TotalInstructionsExecuted += cyclesSinceLastEvent; vu.VF[1] = vf1; vu.VF[2] = vf2; vu.VF[3] = vf3; vu.VF[4] = vf4; vu.VF[5] = vf5; vu.VF[6] = vf6; vu.VF[7] = vf7; vu.VF[8] = vf8; vu.VI[12] = vi12; vu.VI[14] = vi14; vu.VI[15] = vi15; return; }
            cyclesSinceLastEvent += 2;
            // Tpc is written only on this normal path, which the early exits skip.
            vu.ACC = acc; vu.Tpc = 1712;
            vu.TotalInstructionsExecuted += cyclesSinceLastEvent;
            vu.VF[1] = vf1;
            vu.VF[2] = vf2;
            vu.VF[3] = vf3;
            vu.VF[4] = vf4;
            vu.VF[5] = vf5;
            vu.VF[6] = vf6;
            vu.VF[7] = vf7;
            vu.VF[8] = vf8;
            vu.VI[12] = vi12;
            vu.VI[14] = vi14;
            vu.VI[15] = vi15;
        }

        /// <summary>
        /// Over six passes, spreads the four lanes of each quadword from Top onward into the w
        /// lanes of four consecutive quadwords. Pass i reads quadword Top + i and writes quadwords
        /// 931 + 4i to 934 + 4i, so the writes span 931 to 954.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Exec_Base_07F0(Vu1State vu)
        {
            ref byte dataMem0 = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
            var acc = vu.ACC;
            int cyclesSinceLastEvent = 0;
            var vf1 = vu.VF[1];
            ushort vi1 = vu.VI[1];
            ushort vi2 = vu.VI[2];
            ushort vi3 = vu.VI[3];
            // VI1 walks the source from Top one quadword per pass. VI2 steps by 4 from 0 until it
            // equals VI3 = 24, giving exactly six passes.
            vi1 = vu.Top;
            vi2 = unchecked((ushort)(0));
            vi3 = unchecked((ushort)(24));
            cyclesSinceLastEvent += 3;
            while (true)
            {
                vf1 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, ((vi1) & 1023) * 16));
                // Blend mask 8 (binary 1000) replaces only the w lane of quadword VI2 + 934 with
                // vf1.w. The fallback ConditionalSelect mask (0, 0, 0, -1) picks the same lane.
                ref var dst = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((short)(vi2 + 934)) & 1023) * 16));
                dst = Sse41.IsSupported ? Sse41.Blend(dst, vf1, (byte)8) : Vector128.ConditionalSelect(Vector128.Create(0, 0, 0, -1).AsSingle(), vf1, dst);
                // Shuffle (1, 2, 3, 0) yields [y, z, w, x], and blend mask 11 (binary 1011) takes
                // lanes x, y and w from it, so vf1 becomes [y, z, z, x]. Repeating gives [z, z, z,
                // y] and then [z, z, z, z], so each later write finds the original x, y and z in
                // lane w.
                vf1 = Sse41.IsSupported ? Sse41.Blend(vf1, Vector128.Shuffle(vf1, Vector128.Create(1, 2, 3, 0)), (byte)11) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, -1).AsSingle(), Vector128.Shuffle(vf1, Vector128.Create(1, 2, 3, 0)), vf1);
                // Quadword VI2 + 931 gets x, 932 gets y, 933 gets z, and 934 (written above) gets
                // w. For example, on pass 2 (VI2 = 4) the lanes of quadword Top + 1 land in
                // 935–938.
                dst = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((short)(vi2 + 931)) & 1023) * 16));
                dst = Sse41.IsSupported ? Sse41.Blend(dst, vf1, (byte)8) : Vector128.ConditionalSelect(Vector128.Create(0, 0, 0, -1).AsSingle(), vf1, dst);
                vf1 = Sse41.IsSupported ? Sse41.Blend(vf1, Vector128.Shuffle(vf1, Vector128.Create(1, 2, 3, 0)), (byte)11) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, -1).AsSingle(), Vector128.Shuffle(vf1, Vector128.Create(1, 2, 3, 0)), vf1);
                dst = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((short)(vi2 + 932)) & 1023) * 16));
                dst = Sse41.IsSupported ? Sse41.Blend(dst, vf1, (byte)8) : Vector128.ConditionalSelect(Vector128.Create(0, 0, 0, -1).AsSingle(), vf1, dst);
                vf1 = Sse41.IsSupported ? Sse41.Blend(vf1, Vector128.Shuffle(vf1, Vector128.Create(1, 2, 3, 0)), (byte)11) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, -1).AsSingle(), Vector128.Shuffle(vf1, Vector128.Create(1, 2, 3, 0)), vf1);
                dst = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((short)(vi2 + 933)) & 1023) * 16));
                dst = Sse41.IsSupported ? Sse41.Blend(dst, vf1, (byte)8) : Vector128.ConditionalSelect(Vector128.Create(0, 0, 0, -1).AsSingle(), vf1, dst);
                vi2 += unchecked((ushort)(4));
                vi1 += unchecked((ushort)(1));
                // Each pass costs 12 cycles. If passes remain and the counter has reached 65536,
                // VI1–VI3 are stored mid-loop and the method returns with Tpc untouched.
                var cond0 = vi2 != vi3;
                cyclesSinceLastEvent += 12;
                if (cond0) { if (cyclesSinceLastEvent < 65536) continue; vu.ACC = acc; vu.TotalInstructionsExecuted += cyclesSinceLastEvent; vu.VF[1] = vf1; vu.VI[1] = vi1; vu.VI[2] = vi2; vu.VI[3] = vi3; return; }
                break;
            }
            // On normal completion the counter is 3 + 6 × 12 + 2 = 77 cycles, and Tpc is set to
            // 2168.
            cyclesSinceLastEvent += 2;
            vu.ACC = acc; vu.Tpc = 2168;
            vu.TotalInstructionsExecuted += cyclesSinceLastEvent;
            vu.VF[1] = vf1;
            vu.VI[1] = vi1;
            vu.VI[2] = vi2;
            vu.VI[3] = vi3;
        }

        /// <summary>
        /// Touches no registers or memory. It only counts 3 cycles and moves Tpc to 2192, writing
        /// ACC back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Exec_Base_0878(Vu1State vu)
        {
            ref byte dataMem0 = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
            var acc = vu.ACC;
            int cyclesSinceLastEvent = 0;
            cyclesSinceLastEvent += 3;
            vu.ACC = acc; vu.Tpc = 2192;
            vu.TotalInstructionsExecuted += cyclesSinceLastEvent;
        }

        /// <summary>
        /// Loads quadwords 938–946 into VF5–VF7 and VF9–VF12, sets VF13 to VF0 minus VF0, and
        /// replaces the x and y lanes of VF12 with VF0 minus VF12. It counts 9 cycles and sets Tpc
        /// to 5672.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Exec_Ovl1_15E0(Vu1State vu)
        {
            ref byte dataMem0 = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
            var acc = vu.ACC;
            int cyclesSinceLastEvent = 0;
            var vf0 = vu.VF[0];
            var vf5 = vu.VF[5];
            var vf6 = vu.VF[6];
            var vf7 = vu.VF[7];
            var vf9 = vu.VF[9];
            var vf10 = vu.VF[10];
            var vf11 = vu.VF[11];
            var vf12 = vu.VF[12];
            var vf13 = vu.VF[13];
            vf5 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((945)) & 1023) * 16));
            // The block after this load subtracts on the host and inspects the raw bits of the
            // difference. If any lane's exponent is 255 (infinity or NaN), the whole vector is
            // recomputed through Ps2Float.VecSub. Otherwise, lanes with exponent 0 keep only their
            // sign bit, so 0x00000001 becomes +0 and 0x80000001 becomes -0.
            vf12 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((946)) & 1023) * 16));
            { var x = vf0; var y = vf0; var z = (x - y).AsUInt32(); var exp = z & Vector128.Create(0x7F800000u); vf13 = Vector128.ExtractMostSignificantBits(Vector128.Equals(exp, Vector128.Create(0x7F800000u))) != 0u ? Ps2Float.VecSub(vf0, vf0) : Vector128.AndNot(z, Vector128.Equals(exp, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            vf6 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((939)) & 1023) * 16));
            vf7 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((940)) & 1023) * 16));
            // After this load, VF0 minus VF12 uses the same check, passing 12u to the slow path.
            // Blend mask 3 (binary 0011), or the fallback mask (-1, -1, 0, 0), writes only lanes x
            // and y, so z and w keep the values loaded from quadword 946.
            vf11 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((938)) & 1023) * 16));
            { var x = vf0; var y = vf12; var z = (x - y).AsUInt32(); var exp = z & Vector128.Create(0x7F800000u); var sub = Vector128.ExtractMostSignificantBits(Vector128.Equals(exp, Vector128.Create(0x7F800000u))) != 0u ? Ps2Float.VecSub(vf0, vf12, 12u) : Vector128.AndNot(z, Vector128.Equals(exp, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); vf12 = Sse41.IsSupported ? Sse41.Blend(vf12, sub, (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), sub, vf12); }
            vf9 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((942)) & 1023) * 16));
            vf10 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((944)) & 1023) * 16));
            cyclesSinceLastEvent += 9;
            // VF0 is read but never written back. ACC is stored unchanged.
            vu.ACC = acc; vu.Tpc = 5672;
            vu.TotalInstructionsExecuted += cyclesSinceLastEvent;
            vu.VF[5] = vf5;
            vu.VF[6] = vf6;
            vu.VF[7] = vf7;
            vu.VF[9] = vf9;
            vu.VF[10] = vf10;
            vu.VF[11] = vf11;
            vu.VF[12] = vf12;
            vu.VF[13] = vf13;
        }

        /// <summary>
        /// Matches Exec_Ovl1_15E0 except that it leaves VF5 untouched and counts 8 cycles instead
        /// of 9. Both end at Tpc 5672, so the code from there sees the same VF6–VF7 and VF9–VF13,
        /// while VF5 keeps whatever it held before.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Exec_Ovl1_15E8(Vu1State vu)
        {
            ref byte dataMem0 = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
            var acc = vu.ACC;
            int cyclesSinceLastEvent = 0;
            var vf0 = vu.VF[0];
            var vf6 = vu.VF[6];
            var vf7 = vu.VF[7];
            var vf9 = vu.VF[9];
            var vf10 = vu.VF[10];
            var vf11 = vu.VF[11];
            var vf12 = vu.VF[12];
            var vf13 = vu.VF[13];
            vf12 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((946)) & 1023) * 16));
            { var x = vf0; var y = vf0; var z = (x - y).AsUInt32(); var exp = z & Vector128.Create(0x7F800000u); vf13 = Vector128.ExtractMostSignificantBits(Vector128.Equals(exp, Vector128.Create(0x7F800000u))) != 0u ? Ps2Float.VecSub(vf0, vf0) : Vector128.AndNot(z, Vector128.Equals(exp, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); }
            vf6 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((939)) & 1023) * 16));
            vf7 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((940)) & 1023) * 16));
            vf11 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((938)) & 1023) * 16));
            { var x = vf0; var y = vf12; var z = (x - y).AsUInt32(); var exp = z & Vector128.Create(0x7F800000u); var sub = Vector128.ExtractMostSignificantBits(Vector128.Equals(exp, Vector128.Create(0x7F800000u))) != 0u ? Ps2Float.VecSub(vf0, vf12, 12u) : Vector128.AndNot(z, Vector128.Equals(exp, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle(); vf12 = Sse41.IsSupported ? Sse41.Blend(vf12, sub, (byte)3) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), sub, vf12); }
            vf9 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((942)) & 1023) * 16));
            vf10 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataMem0, (((944)) & 1023) * 16));
            cyclesSinceLastEvent += 8;
            vu.ACC = acc; vu.Tpc = 5672;
            vu.TotalInstructionsExecuted += cyclesSinceLastEvent;
            vu.VF[6] = vf6;
            vu.VF[7] = vf7;
            vu.VF[9] = vf9;
            vu.VF[10] = vf10;
            vu.VF[11] = vf11;
            vu.VF[12] = vf12;
            vu.VF[13] = vf13;
        }
    }
}
