/*
 * Runs one fixed vector-unit routine on a Vu1State by copying the VF and VI registers it uses into
 * locals, looping once per input record, and writing the locals back to vu.VF, vu.VI and vu.ACC
 * before each call that reads them and before each return. The first pass enters halfway down the
 * loop body and calls Sub_Ovl3_1C90 and Sub_Ovl3_1F48. Each later pass first reads two 16-byte
 * records at vi4, transforms them and clip-tests the result. It then either marks four 16-bit
 * slots at vi2 or goes on to those two calls. After the loop it kicks with ExecXgKickAddress or
 * ExecXgKick, calls Sub_Base0_0380 and sets vu.Tpc, returning early with state written back
 * whenever the step counter shared by reference with the callees reaches 65536.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using X86 = System.Runtime.Intrinsics.X86;

namespace Castaway.GsRenderer.Vu1;

internal static partial class Vu1AotPrograms
{
    /// <summary>
    /// Keeps this large body as its own call. Each float step below follows one pattern. It
    /// computes the plain SIMD result and tests each lane's exponent bits with the mask 0x7F800000.
    /// If any lane's exponent is all ones (infinity or NaN), the whole vector is redone by the
    /// matching Ps2Float routine. Otherwise, lanes with a zero exponent are cleared to a signed
    /// zero by AndNot with 0x7FFFFFFF. Example: bits 0x80000005 have exponent 0 and become
    /// 0x80000000, while 0x3F800000 is kept unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Ovl3_2958(Vu1State vu)
    {
        // Reference to the first byte of vu.DataMem; the reads below use Unsafe.Add with no bounds
        // check. Indexed offsets are masked to 0..1023 and shifted left 4, so the largest is 16368
        // and a 16-byte read ends at 16384; DataMem must be at least that long.
        ref byte __rec_data = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        // ACC lives in a local and is passed by ref to each Sub_ call, so it is not part of the
        // array write-back blocks; it reaches vu.ACC only on the return paths.
        var ACC = vu.ACC;
        // Counts executed steps in fixed batches (43, 7, 2, 4 and so on) and is passed by ref to
        // the callees, which add their own; every budget check compares it with 65536.
        int _instrCountGen = 0;
        // locals hoisted from vu.VF[], vu.VI[]
        var VF0 = vu.VF[0];
        var VF5 = vu.VF[5];
        var VF7 = vu.VF[7];
        var VF8 = vu.VF[8];
        var VF9 = vu.VF[9];
        var VF13 = vu.VF[13];
        var VF14 = vu.VF[14];
        var VF16 = vu.VF[16];
        var VF18 = vu.VF[18];
        var VF19 = vu.VF[19];
        var VF20 = vu.VF[20];
        var VF21 = vu.VF[21];
        var VF22 = vu.VF[22];
        var VF23 = vu.VF[23];
        var VF26 = vu.VF[26];
        var VF30 = vu.VF[30];
        ushort vi2 = vu.VI[2];
        ushort vi3 = vu.VI[3];
        ushort vi4 = vu.VI[4];
        ushort vi5 = vu.VI[5];
        ushort vi10 = vu.VI[10];
        ushort vi11 = vu.VI[11];
        ushort vi13 = vu.VI[13];
        ushort vi14 = vu.VI[14];
        ushort vi15 = vu.VI[15];
        // True only for the first pass, which skips the top block and starts at the Sub_Ovl3_1C90
        // call; it is cleared there, so every later pass runs the top block first.
        bool __AotEnterMid = true;
        while (true)
        {
            if (!__AotEnterMid)
            {
                // Counts down the remaining records for the signed tests at the two loop exits;
                // unchecked, so 0 wraps to 65535, which reads as -1 and ends the loop.
                vi13 = unchecked((ushort)((vi13) + (-1)));
                // Two consecutive 16-byte records at vi4 and vi4+1, each index masked to 10 bits:
                // with vi4 = 1023 the first read is at byte 16368 and the second wraps to byte 0.
                VF5 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref __rec_data, ((vi4) & 1023) << 4));
                VF18 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref __rec_data, (((vi4) + 1) & 1023) << 4));
                // Two fixed adjacent 16-byte slots, reloaded every pass, so the changes made to
                // VF30 and VF8 below start again from data memory each time.
                VF30 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref __rec_data, 15024));
                VF8 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref __rec_data, 15040));
                // Q is set from VF18.w divided by VF5.w, both just loaded; it is kept on vu rather
                // than in a local and is read back at the VF16.x step below.
                vu.Q = Ps2Float.Div(Vector128.GetElement(VF18, index: 3), Vector128.GetElement(VF5, index: 3));
                // VF5.w becomes VF0.w + VF0.x: x is broadcast to all lanes, added, and only lane w
                // is kept by the 0b1000 blend. The trailing argument of each Ps2Float fallback
                // pairs with the lanes the blend keeps: 1u with w, 3u with z and w, 14u with x, y
                // and z, 8u with x, 12u with x and y.
                var __AotCS156h1 = VF0;
                var AotBC156 = Vector128.Shuffle(VF0, Vector128.Create(0));
                var AotCS156 = Vector128.AsUInt32((__AotCS156h1+AotBC156));
                var __AotCIQ0 = AotCS156 & Vector128.Create(0x7F800000u);
                Vector128<float> __AotRes156;
                if(Vector128.ExtractMostSignificantBits(Vector128.Equals(__AotCIQ0, Vector128.Create(0x7F800000u))) != 0) { __AotRes156 = Ps2Float.VecAdd(VF0, Vector128.Shuffle(VF0, Vector128.Create(0)), 1u); } else { __AotRes156 = Vector128.AsSingle(Vector128.AndNot(AotCS156, Vector128.Equals(__AotCIQ0, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))); }
                // Sse41.Blend takes lane i from the second operand when bit i of the immediate is
                // set (bit 0 is x); the ConditionalSelect fallback selects the same lanes with an
                // all-ones mask, so both paths give the same vector.
                VF5 = X86.Sse41.IsSupported ? X86.Sse41.Blend(VF5, __AotRes156, 0b1000) : Vector128.ConditionalSelect(Vector128.Create(0, 0, 0, -1).AsSingle(), __AotRes156, VF5);
                // vi14 is cleared on each pass and written back with the others, so the callees
                // read zero.
                vi14 = 0;
                // VF9 minus itself: finite lanes become +0, while an infinite or NaN lane sends
                // the whole vector through Ps2Float.VecSub. All four lanes are replaced with no
                // blend.
                var __AotCS157h1 = VF9;
                var __AotCS157h2 = VF9;
                var AotBC157 = Vector128.AsUInt32((__AotCS157h1-__AotCS157h2));
                var __AotCIQ1 = AotBC157 & Vector128.Create(0x7F800000u);
                if(Vector128.ExtractMostSignificantBits(Vector128.Equals(__AotCIQ1, Vector128.Create(0x7F800000u))) != 0) { VF9 = Ps2Float.VecSub(VF9, VF9); } else { VF9 = Vector128.AsSingle(Vector128.AndNot(AotBC157, Vector128.Equals(__AotCIQ1, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))); }
                // VF9.z and VF9.w then get VF0.w added (index 3 broadcast, blend 0b1100); x and y
                // keep the result of the subtraction.
                var __AotCS158h1 = VF9;
                var AotBC158 = Vector128.Shuffle(VF0, Vector128.Create(3));
                var AotCS158 = Vector128.AsUInt32((__AotCS158h1+AotBC158));
                var __AotCIQ2 = AotCS158 & Vector128.Create(0x7F800000u);
                Vector128<float> __AotRes158;
                if(Vector128.ExtractMostSignificantBits(Vector128.Equals(__AotCIQ2, Vector128.Create(0x7F800000u))) != 0) { __AotRes158 = Ps2Float.VecAdd(VF9, Vector128.Shuffle(VF0, Vector128.Create(3)), 3u); } else { __AotRes158 = Vector128.AsSingle(Vector128.AndNot(AotCS158, Vector128.Equals(__AotCIQ2, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))); }
                VF9 = X86.Sse41.IsSupported ? X86.Sse41.Blend(VF9, __AotRes158, 0b1100) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, -1).AsSingle(), __AotRes158, VF9);
                // VF30.w is scaled by VF18.w; x, y and z keep the values loaded from byte 15024.
                var __AotCS159h1 = VF30;
                var AotBC159 = Vector128.Shuffle(VF18, Vector128.Create(3));
                var AotCS159 = Vector128.AsUInt32((__AotCS159h1*AotBC159));
                var __AotCIQ3 = AotCS159 & Vector128.Create(0x7F800000u);
                Vector128<float> __AotRes159;
                if(Vector128.ExtractMostSignificantBits(Vector128.Equals(__AotCIQ3, Vector128.Create(0x7F800000u))) != 0) { __AotRes159 = Ps2Float.VecMul(VF30, Vector128.Shuffle(VF18, Vector128.Create(3)), 1u); } else { __AotRes159 = Vector128.AsSingle(Vector128.AndNot(AotCS159, Vector128.Equals(__AotCIQ3, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))); }
                VF30 = X86.Sse41.IsSupported ? X86.Sse41.Blend(VF30, __AotRes159, 0b1000) : Vector128.ConditionalSelect(Vector128.Create(0, 0, 0, -1).AsSingle(), __AotRes159, VF30);
                // VF26.xyz = VF18.xyz * VF18.w; VF26.w keeps its incoming value.
                var __AotCS160h2 = VF18;
                var AotBC160 = Vector128.Shuffle(VF18, Vector128.Create(3));
                var AotCS160 = Vector128.AsUInt32((__AotCS160h2*AotBC160));
                var __AotCIQ4 = AotCS160 & Vector128.Create(0x7F800000u);
                Vector128<float> __AotRes160;
                if(Vector128.ExtractMostSignificantBits(Vector128.Equals(__AotCIQ4, Vector128.Create(0x7F800000u))) != 0) { __AotRes160 = Ps2Float.VecMul(VF18, Vector128.Shuffle(VF18, Vector128.Create(3)), 14u); } else { __AotRes160 = Vector128.AsSingle(Vector128.AndNot(AotCS160, Vector128.Equals(__AotCIQ4, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))); }
                VF26 = X86.Sse41.IsSupported ? X86.Sse41.Blend(VF26, __AotRes160, 0b0111) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), __AotRes160, VF26);
                // VF8.xyz is scaled by VF18.w here and again by VF30.w below, so its final x, y
                // and z are the loaded values times VF18.w times the already scaled VF30.w.
                var __AotCS161h2 = VF8;
                var AotBC161 = Vector128.Shuffle(VF18, Vector128.Create(3));
                var AotCS161 = Vector128.AsUInt32((__AotCS161h2*AotBC161));
                var __AotCIQ5 = AotCS161 & Vector128.Create(0x7F800000u);
                Vector128<float> __AotRes161;
                if(Vector128.ExtractMostSignificantBits(Vector128.Equals(__AotCIQ5, Vector128.Create(0x7F800000u))) != 0) { __AotRes161 = Ps2Float.VecMul(VF8, Vector128.Shuffle(VF18, Vector128.Create(3)), 14u); } else { __AotRes161 = Vector128.AsSingle(Vector128.AndNot(AotCS161, Vector128.Equals(__AotCIQ5, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))); }
                VF8 = X86.Sse41.IsSupported ? X86.Sse41.Blend(VF8, __AotRes161, 0b0111) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), __AotRes161, VF8);
                // ACC.xyz = VF5 + VF26; this sum is the addend of the multiply-add that writes
                // VF5.xyz below, so it must come before that step.
                var __AotCS162h1 = VF5;
                var __AotCS162h2 = VF26;
                var AotBC162 = Vector128.AsUInt32((__AotCS162h1+__AotCS162h2));
                var __AotCIQ6 = AotBC162 & Vector128.Create(0x7F800000u);
                Vector128<float> __AotRes162;
                if(Vector128.ExtractMostSignificantBits(Vector128.Equals(__AotCIQ6, Vector128.Create(0x7F800000u))) != 0) { __AotRes162 = Ps2Float.VecAdd(VF5, VF26, 14u); } else { __AotRes162 = Vector128.AsSingle(Vector128.AndNot(AotBC162, Vector128.Equals(__AotCIQ6, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))); }
                ACC = X86.Sse41.IsSupported ? X86.Sse41.Blend(ACC, __AotRes162, 0b0111) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), __AotRes162, ACC);
                var __AotCS163h2 = VF8;
                var VFBC163 = Vector128.Shuffle(VF30, Vector128.Create(3));
                var __AotCS163 = Vector128.AsUInt32((__AotCS163h2*VFBC163));
                var __AotCIQ7 = __AotCS163 & Vector128.Create(0x7F800000u);
                Vector128<float> __AotRes163;
                if(Vector128.ExtractMostSignificantBits(Vector128.Equals(__AotCIQ7, Vector128.Create(0x7F800000u))) != 0) { __AotRes163 = Ps2Float.VecMul(VF8, Vector128.Shuffle(VF30, Vector128.Create(3)), 14u); } else { __AotRes163 = Vector128.AsSingle(Vector128.AndNot(__AotCS163, Vector128.Equals(__AotCIQ7, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))); }
                VF8 = X86.Sse41.IsSupported ? X86.Sse41.Blend(VF8, __AotRes163, 0b0111) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), __AotRes163, VF8);
                // Multiply-add in two stages: the product VF8 * VF8.w is flushed on its own, with
                // zero-exponent lanes cleared, before it is added to ACC. The fallback runs if
                // either the product or the sum has an all-ones exponent in any lane, and then
                // Ps2Float.VecMadd recomputes the whole step.
                var __AotCS167h2 = VF8;
                var AotBC167 = Vector128.Shuffle(VF8, Vector128.Create(3));
                var AotCS167 = Vector128.AsUInt32((__AotCS167h2*AotBC167));
                var AotBC167h1 = Vector128.AsSingle(Vector128.AndNot(AotCS167, Vector128.Equals((AotCS167 & Vector128.Create(0x7F800000u)), Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
                var __AotCS168h1 = ACC;
                var __AotCS168h2 = AotBC167h1;
                var AotBC168 = Vector128.AsUInt32((__AotCS168h1+__AotCS168h2));
                var __AotCIQ11 = AotBC168 & Vector128.Create(0x7F800000u);
                var __AotCS168v1 = AotCS167 & Vector128.Create(0x7F800000u);
                Vector128<float> __AotRes168;
                if(Vector128.ExtractMostSignificantBits(Vector128.Equals(__AotCIQ11, Vector128.Create(0x7F800000u)) | Vector128.Equals(__AotCS168v1, Vector128.Create(0x7F800000u))) != 0) { __AotRes168 = Ps2Float.VecMadd(ACC, VF8, Vector128.Shuffle(VF8, Vector128.Create(3)), 14u); } else { __AotRes168 = Vector128.AsSingle(Vector128.AndNot(AotBC168, Vector128.Equals(__AotCIQ11, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))); }
                VF5 = X86.Sse41.IsSupported ? X86.Sse41.Blend(VF5, __AotRes168, 0b0111) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), __AotRes168, VF5);
                // VF5.xyz gets VF30 added; VF5.w still holds the value written near the top of the
                // block.
                var __AotCS169h1 = VF30;
                var __AotCS169h2 = VF5;
                var AotBC169 = Vector128.AsUInt32((__AotCS169h1+__AotCS169h2));
                var __AotCIQ12 = AotBC169 & Vector128.Create(0x7F800000u);
                Vector128<float> __AotRes169;
                if(Vector128.ExtractMostSignificantBits(Vector128.Equals(__AotCIQ12, Vector128.Create(0x7F800000u))) != 0) { __AotRes169 = Ps2Float.VecAdd(VF30, VF5, 14u); } else { __AotRes169 = Vector128.AsSingle(Vector128.AndNot(AotBC169, Vector128.Equals(__AotCIQ12, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))); }
                VF5 = X86.Sse41.IsSupported ? X86.Sse41.Blend(VF5, __AotRes169, 0b0111) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), __AotRes169, VF5);
                // VF16.x = VF0.x + Q with blend 0b0001; after the Sub_Ovl3_1C90 call, VF16.x is
                // the factor that scales VF13 into VF18.
                var __AotCS170h2 = VF0;
                var VFBC170 = Vector128.Create(vu.Q);
                var AotCS170 = Vector128.AsUInt32((__AotCS170h2+VFBC170));
                var __AotCIQ13 = AotCS170 & Vector128.Create(0x7F800000u);
                Vector128<float> __AotRes170;
                if(Vector128.ExtractMostSignificantBits(Vector128.Equals(__AotCIQ13, Vector128.Create(0x7F800000u))) != 0) { __AotRes170 = Ps2Float.VecAdd(VF0, Vector128.Create(vu.Q), 8u); } else { __AotRes170 = Vector128.AsSingle(Vector128.AndNot(AotCS170, Vector128.Equals(__AotCIQ13, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))); }
                VF16 = X86.Sse41.IsSupported ? X86.Sse41.Blend(VF16, __AotRes170, 0b0001) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), __AotRes170, VF16);
                // Clears VF8 the same way VF9 was cleared, all four lanes, so the fallback runs
                // only for infinite or NaN lanes.
                var __AotCS171h2 = VF8;
                var __AotCS171h1 = VF8;
                var AotBC171 = Vector128.AsUInt32((__AotCS171h2-__AotCS171h1));
                var __AotCIQ14 = AotBC171 & Vector128.Create(0x7F800000u);
                if(Vector128.ExtractMostSignificantBits(Vector128.Equals(__AotCIQ14, Vector128.Create(0x7F800000u))) != 0) { VF8 = Ps2Float.VecSub(VF8, VF8); } else { VF8 = Vector128.AsSingle(Vector128.AndNot(AotBC171, Vector128.Equals(__AotCIQ14, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))); }
                // Steps past the two records just read, so the next pass reads the next pair.
                vi4 = unchecked((ushort)((vi4) + 2));

                // Four-step matrix product into VF7: ACC = VF20*VF5.x, then ACC += VF21*VF5.y and
                // ACC += VF22*VF5.z, and finally VF7 = ACC + VF23*VF0.w. Each step updates all
                // four lanes of ACC, and each multiply-add flushes its product before the sum, as
                // above.
                var __AotCS172h2 = VF20;
                var VFBC172 = Vector128.Shuffle(VF5, Vector128.Create(0));
                var __AotCS172 = Vector128.AsUInt32((__AotCS172h2*VFBC172));
                var __AotCIQ15 = __AotCS172 & Vector128.Create(0x7F800000u);
                if(Vector128.ExtractMostSignificantBits(Vector128.Equals(__AotCIQ15, Vector128.Create(0x7F800000u))) != 0) { ACC = Ps2Float.VecMul(VF20, Vector128.Shuffle(VF5, Vector128.Create(0))); } else { ACC = Vector128.AsSingle(Vector128.AndNot(__AotCS172, Vector128.Equals(__AotCIQ15, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))); }
                var __AotCS173h2 = VF21;
                var AotBC173 = Vector128.Shuffle(VF5, Vector128.Create(1));
                var __AotCS173 = Vector128.AsUInt32((__AotCS173h2*AotBC173));
                var AotBC173h1 = Vector128.AsSingle(Vector128.AndNot(__AotCS173, Vector128.Equals((__AotCS173 & Vector128.Create(0x7F800000u)), Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
                var __AotCS174h1 = ACC;
                var __AotCS174h2 = AotBC173h1;
                var AotBC174 = Vector128.AsUInt32((__AotCS174h1+__AotCS174h2));
                var __AotCIQ16 = AotBC174 & Vector128.Create(0x7F800000u);
                var __AotCS174v1 = __AotCS173 & Vector128.Create(0x7F800000u);
                if(Vector128.ExtractMostSignificantBits(Vector128.Equals(__AotCIQ16, Vector128.Create(0x7F800000u)) | Vector128.Equals(__AotCS174v1, Vector128.Create(0x7F800000u))) != 0) { ACC = Ps2Float.VecMadd(ACC, VF21, Vector128.Shuffle(VF5, Vector128.Create(1))); } else { ACC = Vector128.AsSingle(Vector128.AndNot(AotBC174, Vector128.Equals(__AotCIQ16, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))); }
                var __AotCS175h2 = VF22;
                var AotBC175 = Vector128.Shuffle(VF5, Vector128.Create(2));
                var __AotCS175 = Vector128.AsUInt32((__AotCS175h2*AotBC175));
                var AotBC175h1 = Vector128.AsSingle(Vector128.AndNot(__AotCS175, Vector128.Equals((__AotCS175 & Vector128.Create(0x7F800000u)), Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
                var __AotCS176h1 = ACC;
                var __AotCS176h2 = AotBC175h1;
                var AotBC176 = Vector128.AsUInt32((__AotCS176h1+__AotCS176h2));
                var __AotCIQ17 = AotBC176 & Vector128.Create(0x7F800000u);
                var __AotCS176v1 = __AotCS175 & Vector128.Create(0x7F800000u);
                if(Vector128.ExtractMostSignificantBits(Vector128.Equals(__AotCIQ17, Vector128.Create(0x7F800000u)) | Vector128.Equals(__AotCS176v1, Vector128.Create(0x7F800000u))) != 0) { ACC = Ps2Float.VecMadd(ACC, VF22, Vector128.Shuffle(VF5, Vector128.Create(2))); } else { ACC = Vector128.AsSingle(Vector128.AndNot(AotBC176, Vector128.Equals(__AotCIQ17, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))); }
                var __AotCS177h2 = VF23;
                var AotBC177 = Vector128.Shuffle(VF0, Vector128.Create(3));
                var __AotCS177 = Vector128.AsUInt32((__AotCS177h2*AotBC177));
                var AotBC177h1 = Vector128.AsSingle(Vector128.AndNot(__AotCS177, Vector128.Equals((__AotCS177 & Vector128.Create(0x7F800000u)), Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
                var __AotCS178h1 = ACC;
                var __AotCS178h2 = AotBC177h1;
                var AotBC178 = Vector128.AsUInt32((__AotCS178h1+__AotCS178h2));
                var __AotCIQ18 = AotBC178 & Vector128.Create(0x7F800000u);
                var __AotCS178v1 = __AotCS177 & Vector128.Create(0x7F800000u);
                if(Vector128.ExtractMostSignificantBits(Vector128.Equals(__AotCIQ18, Vector128.Create(0x7F800000u)) | Vector128.Equals(__AotCS178v1, Vector128.Create(0x7F800000u))) != 0) { VF7 = Ps2Float.VecMadd(ACC, VF23, Vector128.Shuffle(VF0, Vector128.Create(3))); } else { VF7 = Vector128.AsSingle(Vector128.AndNot(AotBC178, Vector128.Equals(__AotCIQ18, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))); }
                vu.I = BitConverter.UInt32BitsToSingle(0x3EAAA64Cu);
                var __AotCS179h1 = VF7;
                var VFBC179 = Vector128.Create(vu.I);
                var AotCS179 = Vector128.AsUInt32((__AotCS179h1*VFBC179));
                var __AotCIQ19 = AotCS179 & Vector128.Create(0x7F800000u);
                Vector128<float> __AotRes179;
                if(Vector128.ExtractMostSignificantBits(Vector128.Equals(__AotCIQ19, Vector128.Create(0x7F800000u))) != 0) { __AotRes179 = Ps2Float.VecMul(VF7, Vector128.Create(vu.I), 12u); } else { __AotRes179 = Vector128.AsSingle(Vector128.AndNot(AotCS179, Vector128.Equals(__AotCIQ19, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))); }
                VF7 = X86.Sse41.IsSupported ? X86.Sse41.Blend(VF7, __AotRes179, 0b0011) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, 0).AsSingle(), __AotRes179, VF7);
                // ExecClip is given VF7 for both operands; its result is read here only through
                // vu.ClipFlags on the next lines.
                vu.ExecClip(VF7, VF7);
                vi11 = 63;
                // Only the low 12 bits of ClipFlags reach vi10, and vi11 keeps only the low six of
                // those. Example: ClipFlags 0x0A5 gives vi11 = 0x25, which is non-zero, so the
                // marking path runs; 0xFC0 gives vi11 = 0, and the record goes on to the two
                // calls.
                vi10 = (ushort)(vu.ClipFlags & 0xFFFu);
                vi11 &= vi10;
                var __AotCond1 = vi11 == 0;
                // The 43 steps of this block are added before the branch, so both outcomes count
                // them.
                _instrCountGen += 43;
                if (!__AotCond1)
                {
                    // Writes vi3 into four 16-bit slots 3 apart, starting at vi2+2, each address
                    // masked to 10 bits; with vi2 = 1020 they are 1022, 1, 4 and 7. A record on
                    // this path makes no calls.
                    vu.StoreInt16(((vi2) + 2) & 1023, vi3, 1u);
                    vu.StoreInt16(((vi2) + 5) & 1023, vi3, 1u);
                    vu.StoreInt16(((vi2) + 8) & 1023, vi3, 1u);
                    vu.StoreInt16(((vi2) + 11) & 1023, vi3, 1u);
                    // Advances vi2 by 12, the same step the other path takes at the loop bottom,
                    // so the output position keeps pace with the records.
                    vi2 = unchecked((ushort)((vi2) + 12));
                    // Signed test: vi13 values from 0x8000 upward count as negative and end the
                    // loop.
                    var __AotCond2 = (((short)(vi13)) > (0));
                    _instrCountGen += 7;
                    if (__AotCond2)
                    {
                        // Loops straight back to the top block while under budget. Otherwise it
                        // writes back every register this method can change, adds the count to
                        // TotalInstructionsExecuted and returns.
                        if (_instrCountGen < 65536) { continue; }
                        vu.ACC = ACC; vu.TotalInstructionsExecuted += _instrCountGen;
                        vu.VF[5] = VF5;
                        vu.VF[7] = VF7;
                        vu.VF[8] = VF8;
                        vu.VF[9] = VF9;
                        vu.VF[16] = VF16;
                        vu.VF[18] = VF18;
                        vu.VF[19] = VF19;
                        vu.VF[26] = VF26;
                        vu.VF[30] = VF30;
                        vu.VI[2] = vi2;
                        vu.VI[4] = vi4;
                        vu.VI[10] = vi10;
                        vu.VI[11] = vi11;
                        vu.VI[13] = vi13;
                        vu.VI[14] = vi14;
                        vu.VI[15] = vi15;
                        return; // cycle budget conservative-return back to interp
                    }
                    // No records left: 2 more steps are counted and the loop exits to the kick
                    // code.
                    _instrCountGen += 2;
                    break;
                }
            }
            // Start of the normal path: it is the entry point on the first pass, and later passes
            // reach it only when none of the six low clip bits was set.
            __AotEnterMid = false;

            // vi15 gets a different constant before each of the three calls and is written back
            // with the other registers, so each callee reads the value set for it.
            vi15 = 1325;
            _instrCountGen += 2;
            // Locals are flushed into vu.VF and vu.VI before the call because the callee works on
            // those arrays; afterwards every local is reloaded, so changes the callee makes to any
            // of them are kept.
            vu.VF[5] = VF5;
            vu.VF[7] = VF7;
            vu.VF[8] = VF8;
            vu.VF[9] = VF9;
            vu.VF[16] = VF16;
            vu.VF[18] = VF18;
            vu.VF[19] = VF19;
            vu.VF[26] = VF26;
            vu.VF[30] = VF30;
            vu.VI[2] = vi2;
            vu.VI[4] = vi4;
            vu.VI[10] = vi10;
            vu.VI[11] = vi11;
            vu.VI[13] = vi13;
            vu.VI[14] = vi14;
            vu.VI[15] = vi15;
            // ACC and the step counter go by reference, so the callee's changes to both are seen
            // here without a reload.
            Sub_Ovl3_1C90(vu, ref _instrCountGen, ref ACC, true);
            VF0 = vu.VF[0];
            VF5 = vu.VF[5];
            VF7 = vu.VF[7];
            VF8 = vu.VF[8];
            VF9 = vu.VF[9];
            VF13 = vu.VF[13];
            VF14 = vu.VF[14];
            VF16 = vu.VF[16];
            VF18 = vu.VF[18];
            VF19 = vu.VF[19];
            VF20 = vu.VF[20];
            VF21 = vu.VF[21];
            VF22 = vu.VF[22];
            VF23 = vu.VF[23];
            VF26 = vu.VF[26];
            VF30 = vu.VF[30];
            vi2 = vu.VI[2];
            vi3 = vu.VI[3];
            vi4 = vu.VI[4];
            vi5 = vu.VI[5];
            vi10 = vu.VI[10];
            vi11 = vu.VI[11];
            vi13 = vu.VI[13];
            vi14 = vu.VI[14];
            vi15 = vu.VI[15];
            // The callee's steps may have pushed the counter to 65536 or more; in that case the
            // state is written back and the method returns before the next step.
            if (_instrCountGen >= 65536) {
                vu.ACC = ACC; vu.TotalInstructionsExecuted += _instrCountGen;
                vu.VF[5] = VF5;
                vu.VF[7] = VF7;
                vu.VF[8] = VF8;
                vu.VF[9] = VF9;
                vu.VF[16] = VF16;
                vu.VF[18] = VF18;
                vu.VF[19] = VF19;
                vu.VF[26] = VF26;
                vu.VF[30] = VF30;
                vu.VI[2] = vi2;
                vu.VI[4] = vi4;
                vu.VI[10] = vi10;
                vu.VI[11] = vi11;
                vu.VI[13] = vi13;
                vu.VI[14] = vi14;
                vu.VI[15] = vi15;
                return; // cycle budget conservative-return back to interp
            }
            // VF18.xyz = VF13.xyz * VF16.x; VF18.w is left alone.
            var __AotCS201h1 = VF13;
            var VFBC201 = Vector128.Shuffle(VF16, Vector128.Create(0));
            var AotCS201 = Vector128.AsUInt32((__AotCS201h1*VFBC201));
            var __AotCIQ33 = AotCS201 & Vector128.Create(0x7F800000u);
            Vector128<float> __AotRes201;
            if(Vector128.ExtractMostSignificantBits(Vector128.Equals(__AotCIQ33, Vector128.Create(0x7F800000u))) != 0) { __AotRes201 = Ps2Float.VecMul(VF13, Vector128.Shuffle(VF16, Vector128.Create(0)), 14u); } else { __AotRes201 = Vector128.AsSingle(Vector128.AndNot(AotCS201, Vector128.Equals(__AotCIQ33, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))); }
            VF18 = X86.Sse41.IsSupported ? X86.Sse41.Blend(VF18, __AotRes201, 0b0111) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), __AotRes201, VF18);
            // VF30.w takes VF0.x: the shuffle with indices (1, 2, 3, 0) puts element 0 into lane
            // 3, and the 0b1000 blend keeps only that lane.
            VF30 = X86.Sse41.IsSupported ? X86.Sse41.Blend(VF30, Vector128.Shuffle(VF0, Vector128.Create(1, 2, 3, 0)), 0b1000) : Vector128.ConditionalSelect(Vector128.Create(0, 0, 0, -1).AsSingle(), Vector128.Shuffle(VF0, Vector128.Create(1, 2, 3, 0)), VF30);
            // VF19.xyz = VF14.xyz * VF16.y. VF16.y is never set in this method, so it is whatever
            // vu.VF[16] held or a callee left there.
            var __AotCS202h1 = VF14;
            var VFBC202 = Vector128.Shuffle(VF16, Vector128.Create(1));
            var AotCS202 = Vector128.AsUInt32((__AotCS202h1*VFBC202));
            var __AotCIQ34 = AotCS202 & Vector128.Create(0x7F800000u);
            Vector128<float> __AotRes202;
            if(Vector128.ExtractMostSignificantBits(Vector128.Equals(__AotCIQ34, Vector128.Create(0x7F800000u))) != 0) { __AotRes202 = Ps2Float.VecMul(VF14, Vector128.Shuffle(VF16, Vector128.Create(1)), 14u); } else { __AotRes202 = Vector128.AsSingle(Vector128.AndNot(AotCS202, Vector128.Equals(__AotCIQ34, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu))); }
            VF19 = X86.Sse41.IsSupported ? X86.Sse41.Blend(VF19, __AotRes202, 0b0111) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), __AotRes202, VF19);
            vi15 = 1329;
            _instrCountGen += 4;
            // VF18, VF19 and VF30 computed just above are part of this flush, so Sub_Ovl3_1F48
            // sees them.
            vu.VF[5] = VF5;
            vu.VF[7] = VF7;
            vu.VF[8] = VF8;
            vu.VF[9] = VF9;
            vu.VF[16] = VF16;
            vu.VF[18] = VF18;
            vu.VF[19] = VF19;
            vu.VF[26] = VF26;
            vu.VF[30] = VF30;
            vu.VI[2] = vi2;
            vu.VI[4] = vi4;
            vu.VI[10] = vi10;
            vu.VI[11] = vi11;
            vu.VI[13] = vi13;
            vu.VI[14] = vi14;
            vu.VI[15] = vi15;
            Sub_Ovl3_1F48(vu, ref _instrCountGen, ref ACC, true);
            VF0 = vu.VF[0];
            VF5 = vu.VF[5];
            VF7 = vu.VF[7];
            VF8 = vu.VF[8];
            VF9 = vu.VF[9];
            VF13 = vu.VF[13];
            VF14 = vu.VF[14];
            VF16 = vu.VF[16];
            VF18 = vu.VF[18];
            VF19 = vu.VF[19];
            VF20 = vu.VF[20];
            VF21 = vu.VF[21];
            VF22 = vu.VF[22];
            VF23 = vu.VF[23];
            VF26 = vu.VF[26];
            VF30 = vu.VF[30];
            vi2 = vu.VI[2];
            vi3 = vu.VI[3];
            vi4 = vu.VI[4];
            vi5 = vu.VI[5];
            vi10 = vu.VI[10];
            vi11 = vu.VI[11];
            vi13 = vu.VI[13];
            vi14 = vu.VI[14];
            vi15 = vu.VI[15];
            // Same budget check as after the first call, now including the steps added by
            // Sub_Ovl3_1F48.
            if (_instrCountGen >= 65536) {
                vu.ACC = ACC; vu.TotalInstructionsExecuted += _instrCountGen;
                vu.VF[5] = VF5;
                vu.VF[7] = VF7;
                vu.VF[8] = VF8;
                vu.VF[9] = VF9;
                vu.VF[16] = VF16;
                vu.VF[18] = VF18;
                vu.VF[19] = VF19;
                vu.VF[26] = VF26;
                vu.VF[30] = VF30;
                vu.VI[2] = vi2;
                vu.VI[4] = vi4;
                vu.VI[10] = vi10;
                vu.VI[11] = vi11;
                vu.VI[13] = vi13;
                vu.VI[14] = vi14;
                vu.VI[15] = vi15;
                return; // cycle budget conservative-return back to interp
            }
            // The loop test reads vi13 before vi2 is advanced. On later passes vi13 was already
            // lowered at the top, so a pass that starts with vi13 = 1 is the last. On the first
            // pass the value reloaded after the calls is used as is.
            var __AotCond0 = (((short)(vi13)) > (0));
            vi2 = unchecked((ushort)((vi2) + 12));
            _instrCountGen += 2;
            // More records: while under budget the loop goes back to the top block; otherwise
            // state is written back and the method returns.
            if (__AotCond0) {
                if (_instrCountGen < 65536) { continue; }
                vu.ACC = ACC; vu.TotalInstructionsExecuted += _instrCountGen;
                vu.VF[5] = VF5;
                vu.VF[7] = VF7;
                vu.VF[8] = VF8;
                vu.VF[9] = VF9;
                vu.VF[16] = VF16;
                vu.VF[18] = VF18;
                vu.VF[19] = VF19;
                vu.VF[26] = VF26;
                vu.VF[30] = VF30;
                vu.VI[2] = vi2;
                vu.VI[4] = vi4;
                vu.VI[10] = vi10;
                vu.VI[11] = vi11;
                vu.VI[13] = vi13;
                vu.VI[14] = vi14;
                vu.VI[15] = vi15;
                return; // cycle budget conservative-return back to interp
            }
            // Loop finished through this path; both exits lead to the kick code below.
            break;
        }

        // With XgKickUsesOnlyPacketData set, vi5 is passed by value and no write-back or reload is
        // done. Otherwise ExecXgKick gets the constant 5 instead, so vu.VF and vu.VI are brought
        // up to date first and every local is reloaded afterwards.
        if (vu.XgKickUsesOnlyPacketData)
        {
            vu.ExecXgKickAddress(vi5);
        }
        else
        {
            vu.VF[5] = VF5;
            vu.VF[7] = VF7;
            vu.VF[8] = VF8;
            vu.VF[9] = VF9;
            vu.VF[16] = VF16;
            vu.VF[18] = VF18;
            vu.VF[19] = VF19;
            vu.VF[26] = VF26;
            vu.VF[30] = VF30;
            vu.VI[2] = vi2;
            vu.VI[4] = vi4;
            vu.VI[10] = vi10;
            vu.VI[11] = vi11;
            vu.VI[13] = vi13;
            vu.VI[14] = vi14;
            vu.VI[15] = vi15;
            vu.ExecXgKick(5);
            VF0 = vu.VF[0];
            VF5 = vu.VF[5];
            VF7 = vu.VF[7];
            VF8 = vu.VF[8];
            VF9 = vu.VF[9];
            VF13 = vu.VF[13];
            VF14 = vu.VF[14];
            VF16 = vu.VF[16];
            VF18 = vu.VF[18];
            VF19 = vu.VF[19];
            VF20 = vu.VF[20];
            VF21 = vu.VF[21];
            VF22 = vu.VF[22];
            VF23 = vu.VF[23];
            VF26 = vu.VF[26];
            VF30 = vu.VF[30];
            vi2 = vu.VI[2];
            vi3 = vu.VI[3];
            vi4 = vu.VI[4];
            vi5 = vu.VI[5];
            vi10 = vu.VI[10];
            vi11 = vu.VI[11];
            vi13 = vu.VI[13];
            vi14 = vu.VI[14];
            vi15 = vu.VI[15];
        }

        // The same flush, call and reload pattern runs around Sub_Base0_0380, followed by the last
        // budget check.
        vi15 = 1335;
        _instrCountGen += 4;
        vu.VF[5] = VF5;
        vu.VF[7] = VF7;
        vu.VF[8] = VF8;
        vu.VF[9] = VF9;
        vu.VF[16] = VF16;
        vu.VF[18] = VF18;
        vu.VF[19] = VF19;
        vu.VF[26] = VF26;
        vu.VF[30] = VF30;
        vu.VI[2] = vi2;
        vu.VI[4] = vi4;
        vu.VI[10] = vi10;
        vu.VI[11] = vi11;
        vu.VI[13] = vi13;
        vu.VI[14] = vi14;
        vu.VI[15] = vi15;
        Sub_Base0_0380(vu, ref _instrCountGen, ref ACC, true);
        VF0 = vu.VF[0];
        VF5 = vu.VF[5];
        VF7 = vu.VF[7];
        VF8 = vu.VF[8];
        VF9 = vu.VF[9];
        VF13 = vu.VF[13];
        VF14 = vu.VF[14];
        VF16 = vu.VF[16];
        VF18 = vu.VF[18];
        VF19 = vu.VF[19];
        VF20 = vu.VF[20];
        VF21 = vu.VF[21];
        VF22 = vu.VF[22];
        VF23 = vu.VF[23];
        VF26 = vu.VF[26];
        VF30 = vu.VF[30];
        vi2 = vu.VI[2];
        vi3 = vu.VI[3];
        vi4 = vu.VI[4];
        vi5 = vu.VI[5];
        vi10 = vu.VI[10];
        vi11 = vu.VI[11];
        vi13 = vu.VI[13];
        vi14 = vu.VI[14];
        vi15 = vu.VI[15];
        if (_instrCountGen >= 65536) {
            vu.ACC = ACC; vu.TotalInstructionsExecuted += _instrCountGen;
            vu.VF[5] = VF5;
            vu.VF[7] = VF7;
            vu.VF[8] = VF8;
            vu.VF[9] = VF9;
            vu.VF[16] = VF16;
            vu.VF[18] = VF18;
            vu.VF[19] = VF19;
            vu.VF[26] = VF26;
            vu.VF[30] = VF30;
            vu.VI[2] = vi2;
            vu.VI[4] = vi4;
            vu.VI[10] = vi10;
            vu.VI[11] = vi11;
            vu.VI[13] = vi13;
            vu.VI[14] = vi14;
            vu.VI[15] = vi15;
            return; // cycle budget conservative-return back to interp
        }
        // Normal completion: the final 2 steps are counted, vu.Tpc is set, and ACC, the counter
        // and the changed registers are stored. No other path in this method sets Tpc.
        _instrCountGen += 2;
        vu.ACC = ACC;
        vu.Tpc = 10696;
        vu.TotalInstructionsExecuted += _instrCountGen;
        vu.VF[5] = VF5;
        vu.VF[7] = VF7;
        vu.VF[8] = VF8;
        vu.VF[9] = VF9;
        vu.VF[16] = VF16;
        vu.VF[18] = VF18;
        vu.VF[19] = VF19;
        vu.VF[26] = VF26;
        vu.VF[30] = VF30;
        vu.VI[2] = vi2;
        vu.VI[4] = vi4;
        vu.VI[10] = vi10;
        vu.VI[11] = vi11;
        vu.VI[13] = vi13;
        vu.VI[14] = vi14;
        vu.VI[15] = vi15;
    }
}
