/*
 * Runs one routine over a Vu1State by copying the vector (VF) and integer (VI) registers it uses
 * into locals, working on those, and calling shared subroutines at fixed points. After a setup
 * subroutine and some fixed loads, it loops over a count of elements read from the block at
 * vu.Top, two quadwords each. Each element is offset by vf30, passed through a four-column
 * transform into vf7, scaled and clip-tested. Clipped elements only get marker stores in the
 * output slots at vi2; the rest go through sine and square-root steps and two more subroutines
 * before the block is kicked and Sub_Base0_0380 runs. Float operations take an SSE fast path that
 * flushes zero-exponent lanes to signed zero, and fall back to Ps2Float when any lane has an
 * all-ones exponent. An instruction count shared by ref with every subroutine ends the run early
 * once it reaches 65536.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;

namespace Castaway.GsRenderer.Vu1;

internal static partial class Vu1AotPrograms
{
    /// <summary>
    /// Takes its whole state from vu and leaves its results there: every exit path writes the
    /// locals back and adds the instruction count to vu.TotalInstructionsExecuted, but only the
    /// path that runs to the end writes vu.Tpc.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Ovl3_2400(Vu1State vu)
    {
        // mem points at the first byte of DataMem, and every later read adds a byte offset to it
        // with Unsafe.Add, which does no range check. DataMem must therefore be at least 16384
        // bytes. Masked quadword indices reach 1023, which is bytes 16368 to 16383, and the
        // highest fixed read ends at byte 15040.
        ref byte mem = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        // acc is the working accumulator. It goes by ref to every subroutine and is stored to
        // vu.ACC only on exit paths, so the vu.ACC field is stale while the method runs.
        var acc = vu.ACC;
        // The counter starts at zero and only grows. Each straight block adds its own instruction
        // count, and subroutines add theirs through the ref. It is compared with 65536 after each
        // subroutine call and before each loop repeat.
        int remaining = 0;
        // The registers are cached in locals so each arithmetic step works on Vector128 values
        // rather than indexing vu.VF. Registers not listed here, such as vf6, vf17 and vi6 to vi9,
        // are never touched by this method. vf0 and vi5 are only read and never assigned, so none
        // of the write-back blocks store them.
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
        var vf15 = vu.VF[15];
        var vf16 = vu.VF[16];
        var vf18 = vu.VF[18];
        var vf19 = vu.VF[19];
        var vf20 = vu.VF[20];
        var vf21 = vu.VF[21];
        var vf22 = vu.VF[22];
        var vf23 = vu.VF[23];
        var vf30 = vu.VF[30];
        var vf31 = vu.VF[31];
        // The VI locals are ushort, so adding to them wraps at 65536 as a 16-bit register would.
        // Any address built from them is masked with 1023 before use, which keeps it inside 1024
        // quadwords.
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
        // vi1 is the base of the input block. The 16-bit value read from its first quadword with
        // field 8U is the element count.
        vi1 = vu.Top;
        vi13 = vu.LoadInt16(vi1 & 1023, 8U);
        // Element data starts one quadword past the header, and vi4 walks it two quadwords per
        // element.
        vi4 = (ushort)(((uint)(vi1)) + 1);
        // The two steps leave vi3 at 32767 + 1 = 32768. This is the value the clipped branch
        // stores into the output slots.
        vi3 = 32767;
        vi3 = (ushort)(vi3 + (uint)(1));
        vi12 = 4;
        // Doubling twice multiplies the count by four, so a count of 5 becomes 20. Sub_Ovl3_17A8
        // sees this value in VI[13]. The loop later rereads the raw count from memory instead of
        // using it.
        vi13 = (ushort)(vi13 + (uint)(vi13));
        vi13 = (ushort)(vi13 + (uint)(vi13));
        vi15 = 1162;
        // Ten instructions are counted for this setup block.
        remaining += 10;
        // The locals are written back before the call because Sub_Ovl3_17A8 works on vu's register
        // arrays, not on these copies. A value changed here but not stored would be invisible to
        // it.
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
        // The counter and the accumulator are shared by ref, so the subroutine's instructions and
        // any accumulator change flow straight back into this method.
        Sub_Ovl3_17A8(vu, ref remaining, ref acc, true);
        // Every cached register is reread because the call may have changed any of them. Keeping a
        // stale local would undo the subroutine's work at the next write-back.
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
        // If the subroutine pushed the count to 65536 or more, the method stores acc, adds the
        // count to the total and flushes the registers, then returns without touching Tpc.
        if (remaining >= 65536)
        {
            vu.ACC = acc;
            vu.TotalInstructionsExecuted += remaining;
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
        // vf10, vf11 and vf12 come from quadwords 6 to 8, and vf1 to vf4 from quadwords 67 to 70.
        // Unsafe.As reads the 16 bytes as four floats in memory order, with x first.
        vf10 = Unsafe.As<byte, System.Runtime.Intrinsics.Vector128<float>>(ref Unsafe.Add(ref mem, 96));
        vf11 = Unsafe.As<byte, System.Runtime.Intrinsics.Vector128<float>>(ref Unsafe.Add(ref mem, 112));
        vf12 = Unsafe.As<byte, System.Runtime.Intrinsics.Vector128<float>>(ref Unsafe.Add(ref mem, 128));
        vf1 = Unsafe.As<byte, System.Runtime.Intrinsics.Vector128<float>>(ref Unsafe.Add(ref mem, 1072));
        // This sets vf13.x = vf10.x, and the next line sets vf14.y = vf11.y. Bit i of the Blend
        // immediate takes lane i from the second operand, so 1 is lane 0 and 2 is lane 1. The
        // fallback's ConditionalSelect mask, with -1 in the same lane, picks that lane from its
        // second argument, so both paths give the same vector.
        vf13 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf13, vf10, 1) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(-1, 0, 0, 0)), vf10, vf13);
        vf14 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf14, vf11, 2) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(0, -1, 0, 0)), vf11, vf14);
        vf2 = Unsafe.As<byte, System.Runtime.Intrinsics.Vector128<float>>(ref Unsafe.Add(ref mem, 1088));
        vf3 = Unsafe.As<byte, System.Runtime.Intrinsics.Vector128<float>>(ref Unsafe.Add(ref mem, 1104));
        vf4 = Unsafe.As<byte, System.Runtime.Intrinsics.Vector128<float>>(ref Unsafe.Add(ref mem, 1120));
        // This computes vf13.y = vf0.y + vf11.x. The add runs on all four lanes with SSE, and the
        // bits are masked with 2139095040U, the IEEE single exponent field. If any lane's exponent
        // is all ones (Inf or NaN), Ps2Float.VecAdd redoes the add. That includes lanes the blend
        // will discard. Otherwise the else branch keeps each lane as is, unless its exponent is
        // zero.
        var t581 = vf0;
        var t582 = System.Runtime.Intrinsics.Vector128.Shuffle(vf11, Vector128.Create(0));
        var t583 = (t581 + t582).AsUInt32();
        var t584 = t583 & Vector128.Create(2139095040U);
        Vector128<float> t585;
        if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t584, Vector128.Create(2139095040U))) != 0)
        {
            // Ps2Float.VecAdd is passed 4 while the Blend below uses 2, and both name lane y.
            // Throughout this method the Ps2Float lane masks count 8 for x down to 1 for w, the
            // reverse of Blend's bit order. Examples are 8 with Blend 1, and 3 with Blend 12.
            t585 = Castaway.Core.Ps2Float.VecAdd(vf0, System.Runtime.Intrinsics.Vector128.Shuffle(vf11, Vector128.Create(0)), 4);
        }
        else
        {
            // For a zero-exponent lane, Equals gives all ones, so the mask is 0x7FFFFFFF and
            // AndNot keeps only the sign. Bits 0x80000005 become 0x80000000, which is -0.0. A lane
            // holding 1.0 (0x3F800000) has a non-zero exponent, so it passes through unchanged.
            t585 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t583, System.Runtime.Intrinsics.Vector128.Equals(t584, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
        }
        vf13 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf13, t585, 2) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(0, -1, 0, 0)), t585, vf13);
        // vf20 to vf23 come from quadwords 63 to 66. These loads are interleaved with the lane
        // moves, and the loop uses the four vectors as the columns of the transform that produces
        // vf7.
        vf20 = Unsafe.As<byte, System.Runtime.Intrinsics.Vector128<float>>(ref Unsafe.Add(ref mem, 1008));
        // Same add pattern, giving vf13.z = vf0.z + vf12.x. After this, vf13's x, y and z hold the
        // x lanes of vf10, vf11 and vf12, each offset by the matching vf0 lane.
        var t591 = vf0;
        var t592 = System.Runtime.Intrinsics.Vector128.Shuffle(vf12, Vector128.Create(0));
        var t593 = (t591 + t592).AsUInt32();
        var t594 = t593 & Vector128.Create(2139095040U);
        Vector128<float> t595;
        if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t594, Vector128.Create(2139095040U))) != 0)
        {
            t595 = Castaway.Core.Ps2Float.VecAdd(vf0, System.Runtime.Intrinsics.Vector128.Shuffle(vf12, Vector128.Create(0)), 2);
        }
        else
        {
            t595 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t593, System.Runtime.Intrinsics.Vector128.Equals(t594, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
        }
        vf13 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf13, t595, 4) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(0, 0, -1, 0)), t595, vf13);
        vf21 = Unsafe.As<byte, System.Runtime.Intrinsics.Vector128<float>>(ref Unsafe.Add(ref mem, 1024));
        // Same add pattern, giving vf14.x = vf0.x + vf10.y (Ps2Float mask 8, Blend 1).
        var t601 = vf0;
        var t602 = System.Runtime.Intrinsics.Vector128.Shuffle(vf10, Vector128.Create(1));
        var t603 = (t601 + t602).AsUInt32();
        var t604 = t603 & Vector128.Create(2139095040U);
        Vector128<float> t605;
        if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t604, Vector128.Create(2139095040U))) != 0)
        {
            t605 = Castaway.Core.Ps2Float.VecAdd(vf0, System.Runtime.Intrinsics.Vector128.Shuffle(vf10, Vector128.Create(1)), 8);
        }
        else
        {
            t605 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t603, System.Runtime.Intrinsics.Vector128.Equals(t604, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
        }
        vf14 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf14, t605, 1) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(-1, 0, 0, 0)), t605, vf14);
        vf22 = Unsafe.As<byte, System.Runtime.Intrinsics.Vector128<float>>(ref Unsafe.Add(ref mem, 1040));
        // Same add pattern, giving vf14.z = vf0.z + vf12.y. vf14's x, y and z now hold the y lanes
        // of vf10, vf11 and vf12, two of them offset by vf0.
        var t611 = vf0;
        var t612 = System.Runtime.Intrinsics.Vector128.Shuffle(vf12, Vector128.Create(1));
        var t613 = (t611 + t612).AsUInt32();
        var t614 = t613 & Vector128.Create(2139095040U);
        Vector128<float> t615;
        if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t614, Vector128.Create(2139095040U))) != 0)
        {
            t615 = Castaway.Core.Ps2Float.VecAdd(vf0, System.Runtime.Intrinsics.Vector128.Shuffle(vf12, Vector128.Create(1)), 2);
        }
        else
        {
            t615 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t613, System.Runtime.Intrinsics.Vector128.Equals(t614, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
        }
        vf14 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf14, t615, 4) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(0, 0, -1, 0)), t615, vf14);
        vf23 = Unsafe.As<byte, System.Runtime.Intrinsics.Vector128<float>>(ref Unsafe.Add(ref mem, 1056));
        // The raw count is reread from the header rather than taken from VI[13], which the setup
        // subroutine received multiplied by four and may have changed.
        vi13 = vu.LoadInt16(vi1 & 1023, 8U);
        // Fourteen instructions are counted for the fixed loads and lane moves.
        remaining += 14;
        // Each pass handles one element. The continue paths need the count to stay under 65536, or
        // the method exits early. Both break paths lead to the kick and to Sub_Base0_0380.
        while (true)
        {
            // The count is decremented before the work, and the end of the pass tests it as a
            // signed 16-bit value greater than zero. A count of 3 runs passes that leave 2, 1 and
            // 0, then stops. A count of 0 wraps to 65535, which is -1 as a short, so one pass
            // still runs.
            vi13 = (ushort)(vi13 + -1);
            // vf5 is the element's first quadword. vi14 is the 16-bit field 4U of the second, and
            // vf18 is that whole second quadword. Masking with 1023 wraps the second read: if vi4
            // is 1023, it reads quadword 0.
            vf5 = Unsafe.As<byte, System.Runtime.Intrinsics.Vector128<float>>(ref Unsafe.Add(ref mem, (vi4 & 1023) << 4));
            vi14 = vu.LoadInt16((vi4 + 1) & 1023, 4U);
            vf18 = Unsafe.As<byte, System.Runtime.Intrinsics.Vector128<float>>(ref Unsafe.Add(ref mem, ((vi4 + 1) & 1023) << 4));
            // vf30 is reloaded every pass from quadword 939 (byte 15024). The unclipped branch
            // overwrites its x, y and w lanes, and the add below needs the stored x, y and z.
            vf30 = Unsafe.As<byte, System.Runtime.Intrinsics.Vector128<float>>(ref Unsafe.Add(ref mem, 15024));
            // Same add pattern, giving vf16.x = vf0.x + vf5.w. The unclipped branch later
            // multiplies vf16 lanes by vf15.
            var t637 = vf0;
            var t638 = System.Runtime.Intrinsics.Vector128.Shuffle(vf5, Vector128.Create(3));
            var t639 = (t637 + t638).AsUInt32();
            var t640 = t639 & Vector128.Create(2139095040U);
            Vector128<float> t641;
            if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t640, Vector128.Create(2139095040U))) != 0)
            {
                t641 = Castaway.Core.Ps2Float.VecAdd(vf0, System.Runtime.Intrinsics.Vector128.Shuffle(vf5, Vector128.Create(3)), 8);
            }
            else
            {
                t641 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t639, System.Runtime.Intrinsics.Vector128.Equals(t640, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            }
            vf16 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf16, t641, 1) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(-1, 0, 0, 0)), t641, vf16);
            // Subtracting vf9 from itself gives zero in every finite lane. Lanes holding Inf or
            // NaN go to Ps2Float.VecSub, which receives no lane mask, and all four lanes of the
            // result replace vf9.
            var t647 = vf9;
            var t648 = vf9;
            var t649 = (t647 - t648).AsUInt32();
            var t650 = t649 & Vector128.Create(2139095040U);
            Vector128<float> t651;
            if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t650, Vector128.Create(2139095040U))) != 0)
            {
                t651 = Castaway.Core.Ps2Float.VecSub(vf9, vf9);
            }
            else
            {
                t651 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t649, System.Runtime.Intrinsics.Vector128.Equals(t650, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            }
            vf9 = t651;
            // This computes vf9.z and vf9.w = their value + vf0.w, using Ps2Float mask 3 and Blend
            // 12 (lanes 2 and 3). vf9.x and vf9.y stay as the subtraction left them.
            var t654 = vf9;
            var t655 = System.Runtime.Intrinsics.Vector128.Shuffle(vf0, Vector128.Create(3));
            var t656 = (t654 + t655).AsUInt32();
            var t657 = t656 & Vector128.Create(2139095040U);
            Vector128<float> t658;
            if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t657, Vector128.Create(2139095040U))) != 0)
            {
                t658 = Castaway.Core.Ps2Float.VecAdd(vf9, System.Runtime.Intrinsics.Vector128.Shuffle(vf0, Vector128.Create(3)), 3);
            }
            else
            {
                t658 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t656, System.Runtime.Intrinsics.Vector128.Equals(t657, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            }
            vf9 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf9, t658, 12) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(0, 0, -1, -1)), t658, vf9);
            // The two steps compute vf5.w = (vf0.w + vf18.x) - vf0.w. Rounding can make this
            // differ from vf18.x. For example, with vf0.w at 1 and vf18.x at 1e-8, the sum rounds
            // to 1 and the result is 0.
            var t661 = vf0;
            var t662 = System.Runtime.Intrinsics.Vector128.Shuffle(vf18, Vector128.Create(0));
            var t663 = (t661 + t662).AsUInt32();
            var t664 = t663 & Vector128.Create(2139095040U);
            Vector128<float> t665;
            if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t664, Vector128.Create(2139095040U))) != 0)
            {
                t665 = Castaway.Core.Ps2Float.VecAdd(vf0, System.Runtime.Intrinsics.Vector128.Shuffle(vf18, Vector128.Create(0)), 1);
            }
            else
            {
                t665 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t663, System.Runtime.Intrinsics.Vector128.Equals(t664, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            }
            vf5 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf5, t665, 8) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(0, 0, 0, -1)), t665, vf5);
            var t669 = vf5;
            var t670 = System.Runtime.Intrinsics.Vector128.Shuffle(vf0, Vector128.Create(3));
            var t671 = (t669 - t670).AsUInt32();
            var t672 = t671 & Vector128.Create(2139095040U);
            Vector128<float> t673;
            if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t672, Vector128.Create(2139095040U))) != 0)
            {
                t673 = Castaway.Core.Ps2Float.VecSub(vf5, System.Runtime.Intrinsics.Vector128.Shuffle(vf0, Vector128.Create(3)), 1);
            }
            else
            {
                t673 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t671, System.Runtime.Intrinsics.Vector128.Equals(t672, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            }
            vf5 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf5, t673, 8) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(0, 0, 0, -1)), t673, vf5);
            // vf8 is cleared the same way as vf9, with Ps2Float.VecSub and no mask when a lane is
            // Inf or NaN.
            var t677 = vf8;
            var t678 = vf8;
            var t679 = (t677 - t678).AsUInt32();
            var t680 = t679 & Vector128.Create(2139095040U);
            Vector128<float> t681;
            if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t680, Vector128.Create(2139095040U))) != 0)
            {
                t681 = Castaway.Core.Ps2Float.VecSub(vf8, vf8);
            }
            else
            {
                t681 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t679, System.Runtime.Intrinsics.Vector128.Equals(t680, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            }
            vf8 = t681;
            // vi4 moves on two quadwords only after both of the element's reads. Nothing later in
            // the pass reads memory through vi4.
            vi4 = (ushort)(vi4 + (uint)(2));
            // This computes vf5.xyz += vf30.xyz (Ps2Float mask 14, Blend 7 for lanes 0 to 2).
            // vf5.w keeps the value just computed from vf18.x.
            var t684 = vf30;
            var t685 = vf5;
            var t686 = (t684 + t685).AsUInt32();
            var t687 = t686 & Vector128.Create(2139095040U);
            Vector128<float> t688;
            if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t687, Vector128.Create(2139095040U))) != 0)
            {
                t688 = Castaway.Core.Ps2Float.VecAdd(vf30, vf5, 14);
            }
            else
            {
                t688 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t686, System.Runtime.Intrinsics.Vector128.Equals(t687, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            }
            vf5 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf5, t688, 7) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(-1, -1, -1, 0)), t688, vf5);
            // The first of four transform terms is acc = vf20 * vf5.x, with the product flushed
            // the same way as the adds. It is stored whole, so all four acc lanes are replaced.
            var t691 = vf20;
            var t692 = System.Runtime.Intrinsics.Vector128.Shuffle(vf5, Vector128.Create(0));
            var t693 = (t691 * t692).AsUInt32();
            var t694 = t693 & Vector128.Create(2139095040U);
            Vector128<float> t695;
            if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t694, Vector128.Create(2139095040U))) != 0)
            {
                t695 = Castaway.Core.Ps2Float.VecMul(vf20, System.Runtime.Intrinsics.Vector128.Shuffle(vf5, Vector128.Create(0)));
            }
            else
            {
                t695 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t693, System.Runtime.Intrinsics.Vector128.Equals(t694, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            }
            acc = t695;
            // In the multiply-add pattern, the product is flushed first and then added to acc. If
            // either the product or the sum has an all-ones exponent in any lane, Ps2Float.VecMadd
            // recomputes the result from acc and the unflushed operands. This term adds vf21 *
            // vf5.y.
            var t697 = vf21;
            var t698 = System.Runtime.Intrinsics.Vector128.Shuffle(vf5, Vector128.Create(1));
            var t699 = (t697 * t698).AsUInt32();
            var t700 = t699 & Vector128.Create(2139095040U);
            var t701 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t699, System.Runtime.Intrinsics.Vector128.Equals(t700, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            var t702 = (acc + t701).AsUInt32();
            var t703 = t702 & Vector128.Create(2139095040U);
            Vector128<float> t704;
            if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t703, Vector128.Create(2139095040U)) | System.Runtime.Intrinsics.Vector128.Equals(t700, Vector128.Create(2139095040U))) != 0)
            {
                t704 = Castaway.Core.Ps2Float.VecMadd(acc, vf21, System.Runtime.Intrinsics.Vector128.Shuffle(vf5, Vector128.Create(1)));
            }
            else
            {
                t704 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t702, System.Runtime.Intrinsics.Vector128.Equals(t703, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            }
            acc = t704;
            // This term adds vf22 * vf5.z, using the same multiply-add pattern.
            var t706 = vf22;
            var t707 = System.Runtime.Intrinsics.Vector128.Shuffle(vf5, Vector128.Create(2));
            var t708 = (t706 * t707).AsUInt32();
            var t709 = t708 & Vector128.Create(2139095040U);
            var t710 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t708, System.Runtime.Intrinsics.Vector128.Equals(t709, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            var t711 = (acc + t710).AsUInt32();
            var t712 = t711 & Vector128.Create(2139095040U);
            Vector128<float> t713;
            if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t712, Vector128.Create(2139095040U)) | System.Runtime.Intrinsics.Vector128.Equals(t709, Vector128.Create(2139095040U))) != 0)
            {
                t713 = Castaway.Core.Ps2Float.VecMadd(acc, vf22, System.Runtime.Intrinsics.Vector128.Shuffle(vf5, Vector128.Create(2)));
            }
            else
            {
                t713 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t711, System.Runtime.Intrinsics.Vector128.Equals(t712, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            }
            acc = t713;
            // The last term adds vf23 times vf0.w. The result goes to vf7, not to acc, so acc
            // keeps only the three-term sum. Per lane, vf7 = vf20·x + vf21·y + vf22·z +
            // vf23·vf0.w.
            var t715 = vf23;
            var t716 = System.Runtime.Intrinsics.Vector128.Shuffle(vf0, Vector128.Create(3));
            var t717 = (t715 * t716).AsUInt32();
            var t718 = t717 & Vector128.Create(2139095040U);
            var t719 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t717, System.Runtime.Intrinsics.Vector128.Equals(t718, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            var t720 = (acc + t719).AsUInt32();
            var t721 = t720 & Vector128.Create(2139095040U);
            Vector128<float> t722;
            if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t721, Vector128.Create(2139095040U)) | System.Runtime.Intrinsics.Vector128.Equals(t718, Vector128.Create(2139095040U))) != 0)
            {
                t722 = Castaway.Core.Ps2Float.VecMadd(acc, vf23, System.Runtime.Intrinsics.Vector128.Shuffle(vf0, Vector128.Create(3)));
            }
            else
            {
                t722 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t720, System.Runtime.Intrinsics.Vector128.Equals(t721, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            }
            vf7 = t722;
            vu.I = BitConverter.UInt32BitsToSingle(1051371084U);
            var t725 = vf7;
            var t726 = System.Runtime.Intrinsics.Vector128.Create(vu.I);
            var t727 = (t725 * t726).AsUInt32();
            var t728 = t727 & Vector128.Create(2139095040U);
            Vector128<float> t729;
            if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t728, Vector128.Create(2139095040U))) != 0)
            {
                t729 = Castaway.Core.Ps2Float.VecMul(vf7, System.Runtime.Intrinsics.Vector128.Create(vu.I), 12);
            }
            else
            {
                t729 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t727, System.Runtime.Intrinsics.Vector128.Equals(t728, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            }
            vf7 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf7, t729, 3) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(-1, -1, 0, 0)), t729, vf7);
            // ExecClip takes vf7 as both operands. The code then keeps the low 12 bits of
            // vu.ClipFlags in vi10, and vi11 keeps the lowest six of those. The element counts as
            // clipped when any of those six bits is set.
            vu.ExecClip(vf7, vf7);
            vi11 = 63;
            vi10 = (ushort)(vu.ClipFlags & 4095U);
            vi11 = (ushort)(((uint)(vi11)) & ((uint)(vi10)));
            bool t746 = (((int)(vi11)) == (0));
            // Thirty-two instructions are counted for the pass up to the clip decision, on both
            // branches.
            remaining += 32;
            if (!t746)
            {
                // For a clipped element, 32768 is stored into four 16-bit fields (field 1U) at
                // quadwords vi2+2, vi2+5, vi2+8 and vi2+11. Nothing else for this element is
                // written here.
                vu.StoreInt16((vi2 + 2) & 1023, vi3, 1U);
                vu.StoreInt16((vi2 + 5) & 1023, vi3, 1U);
                vu.StoreInt16((vi2 + 8) & 1023, vi3, 1U);
                vu.StoreInt16((vi2 + 11) & 1023, vi3, 1U);
                // vi2 advances 12 quadwords on both the clipped path and the path at the bottom of
                // the loop, so the output slots stay in step with the elements.
                vi2 = (ushort)(vi2 + (uint)(12));
                bool t749 = (((short)(vi13)) > (((short)(0))));
                remaining += 7;
                if (t749)
                {
                    // The counter is checked only here and after calls, so one pass can carry it
                    // past 65536 by up to its own instruction cost before the method exits.
                    if (remaining < 65536)
                        continue;
                    vu.ACC = acc;
                    vu.TotalInstructionsExecuted += remaining;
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
                // The last element was clipped, so two more instructions are counted and control
                // leaves the loop for the kick.
                remaining += 2;
                break;
            }
            // For an unclipped element, P and PendingP get MathF.Sin of vf5.w, the value derived
            // from vf18.x above. Sub_Ovl3_1C90 runs with that P in place.
            vu.P = vu.PendingP = MathF.Sin(System.Runtime.Intrinsics.Vector128.GetElement<float>(vf5, 3));
            vi15 = 1219;
            vu.P = vu.PendingP;
            remaining += 2;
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
            // vu.P is read again after this call, at vf15.x. Whatever P the subroutine leaves is
            // what gets used, not necessarily the sine set above.
            Sub_Ovl3_1C90(vu, ref remaining, ref acc, true);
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
            if (remaining >= 65536)
            {
                vu.ACC = acc;
                vu.TotalInstructionsExecuted += remaining;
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
            // Shuffle (1,2,3,0) moves vf0's lane 0 into lane 3, and Blend 8 keeps only that lane,
            // so vf30.w = vf0.x.
            vf30 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf30, System.Runtime.Intrinsics.Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), 8) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(0, 0, 0, -1)), System.Runtime.Intrinsics.Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), vf30);
            vf15 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf15, System.Runtime.Intrinsics.Vector128.Create(vu.P), 1) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(-1, 0, 0, 0)), System.Runtime.Intrinsics.Vector128.Create(vu.P), vf15);
            // This computes vf31.x = vf0.x + vf0.w. The next steps subtract the square of vf15.x
            // from it.
            var t863 = vf0;
            var t864 = System.Runtime.Intrinsics.Vector128.Shuffle(vf0, Vector128.Create(3));
            var t865 = (t863 + t864).AsUInt32();
            var t866 = t865 & Vector128.Create(2139095040U);
            Vector128<float> t867;
            if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t866, Vector128.Create(2139095040U))) != 0)
            {
                t867 = Castaway.Core.Ps2Float.VecAdd(vf0, System.Runtime.Intrinsics.Vector128.Shuffle(vf0, Vector128.Create(3)), 8);
            }
            else
            {
                t867 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t865, System.Runtime.Intrinsics.Vector128.Equals(t866, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            }
            vf31 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf31, t867, 1) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(-1, 0, 0, 0)), t867, vf31);
            // This computes vf30.x = vf15.x * vf15.x, the square of the P copied above.
            var t870 = vf15;
            var t871 = vf15;
            var t872 = (t870 * t871).AsUInt32();
            var t873 = t872 & Vector128.Create(2139095040U);
            Vector128<float> t874;
            if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t873, Vector128.Create(2139095040U))) != 0)
            {
                t874 = Castaway.Core.Ps2Float.VecMul(vf15, vf15, 8);
            }
            else
            {
                t874 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t872, System.Runtime.Intrinsics.Vector128.Equals(t873, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            }
            vf30 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf30, t874, 1) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(-1, 0, 0, 0)), t874, vf30);
            // This computes vf30.x = vf31.x - vf30.x. With vf31.x at 1 and P at 0.6, it gives 1 -
            // 0.36 = 0.64.
            var t877 = vf31;
            var t878 = vf30;
            var t879 = (t877 - t878).AsUInt32();
            var t880 = t879 & Vector128.Create(2139095040U);
            Vector128<float> t881;
            if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t880, Vector128.Create(2139095040U))) != 0)
            {
                t881 = Castaway.Core.Ps2Float.VecSub(vf31, vf30, 8);
            }
            else
            {
                t881 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t879, System.Runtime.Intrinsics.Vector128.Equals(t880, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            }
            vf30 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf30, t881, 1) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(-1, 0, 0, 0)), t881, vf30);
            // Ps2Float.Sqrt of vf30.x goes through P into vf15.y. With an ordinary square root,
            // the 0.64 above gives 0.8.
            vu.P = vu.PendingP = Castaway.Core.Ps2Float.Sqrt(System.Runtime.Intrinsics.Vector128.GetElement<float>(vf30, 0));
            vu.P = vu.PendingP;
            vf15 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf15, System.Runtime.Intrinsics.Vector128.Create(vu.P), 2) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(0, -1, 0, 0)), System.Runtime.Intrinsics.Vector128.Create(vu.P), vf15);
            // vi14 here is the value reread after Sub_Ovl3_1C90. When it is non-zero, vf15.xy
            // becomes vf0.xy - vf15.xy (Ps2Float mask 12, Blend 3), and one extra instruction is
            // counted on that path only.
            bool t892 = (((int)(vi14)) == (0));
            remaining += 10;
            if (!t892)
            {
                var t894 = vf0;
                var t895 = vf15;
                var t896 = (t894 - t895).AsUInt32();
                var t897 = t896 & Vector128.Create(2139095040U);
                Vector128<float> t898;
                if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t897, Vector128.Create(2139095040U))) != 0)
                {
                    t898 = Castaway.Core.Ps2Float.VecSub(vf0, vf15, 12);
                }
                else
                {
                    t898 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t896, System.Runtime.Intrinsics.Vector128.Equals(t897, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
                }
                vf15 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf15, t898, 3) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(-1, -1, 0, 0)), t898, vf15);
                ++remaining;
            }
            // This computes vf30.x = vf16.x * vf15.y, and the next step gives vf30.y = vf16.y *
            // vf15.x. The pairing is crossed, so each vf16 lane is multiplied by the other vf15
            // lane.
            var t903 = vf16;
            var t904 = System.Runtime.Intrinsics.Vector128.Shuffle(vf15, Vector128.Create(1));
            var t905 = (t903 * t904).AsUInt32();
            var t906 = t905 & Vector128.Create(2139095040U);
            Vector128<float> t907;
            if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t906, Vector128.Create(2139095040U))) != 0)
            {
                t907 = Castaway.Core.Ps2Float.VecMul(vf16, System.Runtime.Intrinsics.Vector128.Shuffle(vf15, Vector128.Create(1)), 8);
            }
            else
            {
                t907 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t905, System.Runtime.Intrinsics.Vector128.Equals(t906, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            }
            vf30 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf30, t907, 1) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(-1, 0, 0, 0)), t907, vf30);
            var t910 = vf16;
            var t911 = System.Runtime.Intrinsics.Vector128.Shuffle(vf15, Vector128.Create(0));
            var t912 = (t910 * t911).AsUInt32();
            var t913 = t912 & Vector128.Create(2139095040U);
            Vector128<float> t914;
            if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t913, Vector128.Create(2139095040U))) != 0)
            {
                t914 = Castaway.Core.Ps2Float.VecMul(vf16, System.Runtime.Intrinsics.Vector128.Shuffle(vf15, Vector128.Create(0)), 4);
            }
            else
            {
                t914 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t912, System.Runtime.Intrinsics.Vector128.Equals(t913, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            }
            vf30 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf30, t914, 2) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(0, -1, 0, 0)), t914, vf30);
            // This computes acc.xyz = vf13 * vf30.x, and Blend 7 leaves acc.w as it was. The next
            // term adds vf14 * vf30.y, and the sum goes only into vf18's x, y and z. vf18.w keeps
            // the value loaded from the element.
            var t916 = vf13;
            var t917 = System.Runtime.Intrinsics.Vector128.Shuffle(vf30, Vector128.Create(0));
            var t918 = (t916 * t917).AsUInt32();
            var t919 = t918 & Vector128.Create(2139095040U);
            Vector128<float> t920;
            if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t919, Vector128.Create(2139095040U))) != 0)
            {
                t920 = Castaway.Core.Ps2Float.VecMul(vf13, System.Runtime.Intrinsics.Vector128.Shuffle(vf30, Vector128.Create(0)), 14);
            }
            else
            {
                t920 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t918, System.Runtime.Intrinsics.Vector128.Equals(t919, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            }
            acc = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(acc, t920, 7) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(-1, -1, -1, 0)), t920, acc);
            var t922 = vf14;
            var t923 = System.Runtime.Intrinsics.Vector128.Shuffle(vf30, Vector128.Create(1));
            var t924 = (t922 * t923).AsUInt32();
            var t925 = t924 & Vector128.Create(2139095040U);
            var t926 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t924, System.Runtime.Intrinsics.Vector128.Equals(t925, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            var t927 = (acc + t926).AsUInt32();
            var t928 = t927 & Vector128.Create(2139095040U);
            Vector128<float> t929;
            if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t928, Vector128.Create(2139095040U)) | System.Runtime.Intrinsics.Vector128.Equals(t925, Vector128.Create(2139095040U))) != 0)
            {
                // This VecMadd call gets lane mask 14, while the multiply-adds in the transform
                // above pass none. The Blend that follows keeps x, y and z either way.
                t929 = Castaway.Core.Ps2Float.VecMadd(acc, vf14, System.Runtime.Intrinsics.Vector128.Shuffle(vf30, Vector128.Create(1)), 14);
            }
            else
            {
                t929 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t927, System.Runtime.Intrinsics.Vector128.Equals(t928, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            }
            vf18 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf18, t929, 7) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(-1, -1, -1, 0)), t929, vf18);
            // This computes vf31.xy = vf16.xy * vf15.xy, lane by lane rather than crossed
            // (Ps2Float mask 12, Blend 3).
            var t931 = vf16;
            var t932 = vf15;
            var t933 = (t931 * t932).AsUInt32();
            var t934 = t933 & Vector128.Create(2139095040U);
            Vector128<float> t935;
            if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t934, Vector128.Create(2139095040U))) != 0)
            {
                t935 = Castaway.Core.Ps2Float.VecMul(vf16, vf15, 12);
            }
            else
            {
                t935 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t933, System.Runtime.Intrinsics.Vector128.Equals(t934, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            }
            vf31 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf31, t935, 3) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(-1, -1, 0, 0)), t935, vf31);
            // This computes acc.xyz = vf13 * vf31.x. The next step subtracts vf14 * vf31.y from
            // acc, with Ps2Float.VecMsub on the slow path, and the result fills only vf19's x, y
            // and z.
            var t936 = vf13;
            var t937 = System.Runtime.Intrinsics.Vector128.Shuffle(vf31, Vector128.Create(0));
            var t938 = (t936 * t937).AsUInt32();
            var t939 = t938 & Vector128.Create(2139095040U);
            Vector128<float> t940;
            if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t939, Vector128.Create(2139095040U))) != 0)
            {
                t940 = Castaway.Core.Ps2Float.VecMul(vf13, System.Runtime.Intrinsics.Vector128.Shuffle(vf31, Vector128.Create(0)), 14);
            }
            else
            {
                t940 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t938, System.Runtime.Intrinsics.Vector128.Equals(t939, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            }
            acc = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(acc, t940, 7) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(-1, -1, -1, 0)), t940, acc);
            var t941 = vf14;
            var t942 = System.Runtime.Intrinsics.Vector128.Shuffle(vf31, Vector128.Create(1));
            var t943 = (t941 * t942).AsUInt32();
            var t944 = t943 & Vector128.Create(2139095040U);
            var t945 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t943, System.Runtime.Intrinsics.Vector128.Equals(t944, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            var t946 = (acc - t945).AsUInt32();
            var t947 = t946 & Vector128.Create(2139095040U);
            Vector128<float> t948;
            if (System.Runtime.Intrinsics.Vector128.ExtractMostSignificantBits(System.Runtime.Intrinsics.Vector128.Equals<uint>(t947, Vector128.Create(2139095040U)) | System.Runtime.Intrinsics.Vector128.Equals(t944, Vector128.Create(2139095040U))) != 0)
            {
                t948 = Castaway.Core.Ps2Float.VecMsub(acc, vf14, System.Runtime.Intrinsics.Vector128.Shuffle(vf31, Vector128.Create(1)), 14);
            }
            else
            {
                t948 = System.Runtime.Intrinsics.Vector128.AsSingle<uint>(System.Runtime.Intrinsics.Vector128.AndNot(t946, System.Runtime.Intrinsics.Vector128.Equals(t947, Vector128<uint>.Zero) & Vector128.Create(2147483647U)));
            }
            vf19 = System.Runtime.Intrinsics.X86.Sse41.IsSupported ? System.Runtime.Intrinsics.X86.Sse41.Blend(vf19, t948, 7) : Vector128.ConditionalSelect<float>(Vector128.AsSingle<int>(Vector128.Create(-1, -1, -1, 0)), t948, vf19);
            // vi15 gets a fixed value and nine instructions are counted. Sub_Ovl3_1F48 then runs
            // with the vf18 and vf19 just built.
            vi15 = 1239;
            remaining += 9;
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
            Sub_Ovl3_1F48(vu, ref remaining, ref acc, true);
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
            // This is the same early exit as after the other calls. It comes before the loop test,
            // so vi2 has not yet advanced for this element when the method returns here.
            if (remaining >= 65536)
            {
                vu.ACC = acc;
                vu.TotalInstructionsExecuted += remaining;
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
            // The loop test uses vi13 as reread from vu after Sub_Ovl3_1F48, not the local value
            // decremented at the top of the pass.
            bool t978 = (((short)(vi13)) > (((short)(0))));
            vi2 = (ushort)(vi2 + (uint)(12));
            remaining += 2;
            if (t978)
            {
                if (remaining < 65536)
                    continue;
                vu.ACC = acc;
                vu.TotalInstructionsExecuted += remaining;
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
            // The count has run out, so control leaves the loop for the kick.
            break;
        }
        // ExecXgKickAddress receives vi5's value directly, so no write-back happens before it.
        // ExecXgKick(5) is given a register index and works on vu, so the locals are flushed
        // before it and reread after.
        if (vu.XgKickUsesOnlyPacketData)
        {
            vu.ExecXgKickAddress(vi5);
        }
        else
        {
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
        // Four instructions are counted for the kick and this setup, then the locals are flushed
        // for Sub_Base0_0380.
        vi15 = 1245;
        remaining += 4;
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
        Sub_Base0_0380(vu, ref remaining, ref acc, true);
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
        // This is the same early exit as the other checks. On this path Tpc is left as the
        // subroutine or the caller set it.
        if (remaining >= 65536)
        {
            vu.ACC = acc;
            vu.TotalInstructionsExecuted += remaining;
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
        // On a normal finish, two more instructions are counted, acc is stored and Tpc gets its
        // fixed value. The count is then added to the total and the registers are written back one
        // last time.
        remaining += 2;
        vu.ACC = acc;
        vu.Tpc = 9976;
        vu.TotalInstructionsExecuted += remaining;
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
    }
}
