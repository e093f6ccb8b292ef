/*
 * Runs translated VU1 microprogram blocks against a shared Vu1State. Each method copies the
 * registers it uses from vu into locals, does the block's work on data memory, adds its
 * instruction count to TotalInstructionsExecuted, writes those registers back and sets Tpc to the
 * next block's start address. Data memory is addressed in 16-byte quadwords: an index is masked to
 * 1023 and shifted left by 4 to give a byte offset. Most blocks copy quadwords starting at vu.Top
 * into fixed slots. The 0x03C0 block calls two subroutines and an XGKICK, and returns early once
 * the instruction total reaches 65536.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using static Castaway.GsRenderer.Vu1.Vu1State;

namespace Castaway.GsRenderer.Vu1;

/// <summary>
/// Ahead-of-time translated VU1 microprograms.
/// Each method corresponds to a microprogram entry address in VU1 memory.
/// </summary>
internal static partial class Vu1AotPrograms
{
    // Program at 0x03C0 — runs two subroutines around an XGKICK; continues at 0x0438.
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Base_03C0(Vu1State vu)
    {
        ref var D = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        // ACC is held in a local, passed by ref to each subroutine so their changes are kept, and
        // stored back at every exit.
        var ACC = vu.ACC;
        int instr = 0;
        ushort VI_2 = vu.VI[2];
        ushort VI_3 = vu.VI[3];
        ushort VI_4 = vu.VI[4];
        ushort VI_5 = vu.VI[5];
        ushort VI_15 = vu.VI[15];
        VI_2 = vu.Top;
        VI_5 = 4095;
        // The quadword index is masked to 1023 so it stays inside memory, so Top 1030 reads
        // quadword 6. The loaded value is then cut to 12 bits and incremented: 0xF005 becomes 5,
        // then 6.
        VI_4 = vu.LoadInt16(VI_2 & 1023, 8u);
        VI_4 &= VI_5;
        VI_4 += 1;
        VI_3 = vu.LoadInt16(72, 1u);
        VI_15 = 128;
        // Counts the eight instructions before the call; the subroutine keeps adding to the same
        // counter through the ref.
        instr += 8;
        // The subroutine works on vu.VI, not on these locals, so they must be stored before the
        // call and read back after it.
        vu.VI[2] = VI_2; vu.VI[3] = VI_3; vu.VI[4] = VI_4; vu.VI[5] = VI_5; vu.VI[15] = VI_15;
        Sub_Base0_0330(vu, ref instr, ref ACC, false);
        VI_2 = vu.VI[2];
        VI_3 = vu.VI[3];
        VI_4 = vu.VI[4];
        VI_5 = vu.VI[5];
        VI_15 = vu.VI[15];
        // Once the running total reaches 65536, the state is saved and the method returns without
        // setting Tpc here.
        if (instr >= 65536) { vu.ACC = ACC; vu.TotalInstructionsExecuted += instr; vu.VI[2] = VI_2; vu.VI[3] = VI_3; vu.VI[4] = VI_4; vu.VI[5] = VI_5; vu.VI[15] = VI_15; return; }
        // Quadword 72 is read again rather than reusing the value loaded before the call, because
        // the subroutine had access to both data memory and VI[3].
        VI_3 = vu.LoadInt16(72, 1u);
        // The first path hands over the address value directly. The other passes register index 3,
        // so the locals are stored first and reloaded afterwards.
        if (vu.XgKickUsesOnlyPacketData) { vu.ExecXgKickAddress(VI_3); } else
        {
            vu.VI[2] = VI_2; vu.VI[3] = VI_3; vu.VI[4] = VI_4; vu.VI[5] = VI_5; vu.VI[15] = VI_15;
            vu.ExecXgKick(3);
            // XGKick may have modified VI registers; reload them.
            VI_2 = vu.VI[2];
            VI_3 = vu.VI[3];
            VI_4 = vu.VI[4];
            VI_5 = vu.VI[5];
            VI_15 = vu.VI[15];
        }
        // Set before the second subroutine call, as 128 was set before the first.
        VI_15 = 133;
        instr += 5;
        vu.VI[2] = VI_2; vu.VI[3] = VI_3; vu.VI[4] = VI_4; vu.VI[5] = VI_5; vu.VI[15] = VI_15;
        Sub_Base0_0380(vu, ref instr, ref ACC, false);
        VI_2 = vu.VI[2];
        VI_3 = vu.VI[3];
        VI_4 = vu.VI[4];
        VI_5 = vu.VI[5];
        VI_15 = vu.VI[15];
        if (instr >= 65536) { vu.ACC = ACC; vu.TotalInstructionsExecuted += instr; vu.VI[2] = VI_2; vu.VI[3] = VI_3; vu.VI[4] = VI_4; vu.VI[5] = VI_5; vu.VI[15] = VI_15; return; }
        instr += 2;
        // 1080 is 0x0438, the start of the next block.
        vu.ACC = ACC; vu.Tpc = 1080; vu.TotalInstructionsExecuted += instr; vu.VI[2] = VI_2; vu.VI[3] = VI_3; vu.VI[4] = VI_4; vu.VI[5] = VI_5; vu.VI[15] = VI_15;
    }

    // Program at 0x0438 — copies and merges eight quadwords from the input buffer; continues at 0x04C8.
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Base_0438(Vu1State vu)
    {
        ref var D = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        var ACC = vu.ACC;
        int instr = 0;
        var VF_1 = vu.VF[1];
        var VF_2 = vu.VF[2];
        var VF_3 = vu.VF[3];
        var VF_4 = vu.VF[4];
        ushort VI_1 = vu.VI[1];
        VI_1 = vu.Top;
        // Each load wraps inside memory. With Top 1022, Top+2 masks to 0 and reads byte offset 0.
        VF_1 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, (VI_1 & 1023) << 4));
        VF_2 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, ((ushort)(VI_1+1) & 1023) << 4));
        VF_3 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, ((ushort)(VI_1+2) & 1023) << 4));
        VF_4 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, ((ushort)(VI_1+3) & 1023) << 4));
        // Byte offsets 736, 816, 832 and 848 are quadwords 46, 51, 52 and 53. They receive the
        // four quadwords unchanged, w lane included, before the registers are merged below.
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, 736)) = VF_1;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, 816)) = VF_2;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, 832)) = VF_3;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, 848)) = VF_4;
        // Blend mask 7 takes lanes 0–2 from memory and keeps lane 3 of the register.
        // ConditionalSelect with mask (-1,-1,-1,0) gives the same result where SSE4.1 is missing.
        // VF_1 ends with x, y, z from Top+4 and w from Top+0.
        VF_1 = Sse41.IsSupported ? Sse41.Blend(VF_1, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, ((ushort)(VI_1+4) & 1023) << 4)), 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, ((ushort)(VI_1+4) & 1023) << 4)), VF_1);
        VF_2 = Sse41.IsSupported ? Sse41.Blend(VF_2, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, ((ushort)(VI_1+5) & 1023) << 4)), 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, ((ushort)(VI_1+5) & 1023) << 4)), VF_2);
        VF_3 = Sse41.IsSupported ? Sse41.Blend(VF_3, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, ((ushort)(VI_1+6) & 1023) << 4)), 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, ((ushort)(VI_1+6) & 1023) << 4)), VF_3);
        VF_4 = Sse41.IsSupported ? Sse41.Blend(VF_4, Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, ((ushort)(VI_1+7) & 1023) << 4)), 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, ((ushort)(VI_1+7) & 1023) << 4)), VF_4);
        // Quadwords 47 through 50 are updated in place through the ref. Lanes 0–2 take x, y, z
        // from Top+4 through Top+7, and each slot keeps its own w.
        ref var t552 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, 752));
        t552 = Sse41.IsSupported ? Sse41.Blend(t552, VF_1, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), VF_1, t552);
        ref var t553 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, 768));
        t553 = Sse41.IsSupported ? Sse41.Blend(t553, VF_2, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), VF_2, t553);
        ref var t554 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, 784));
        t554 = Sse41.IsSupported ? Sse41.Blend(t554, VF_3, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), VF_3, t554);
        ref var t555 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, 800));
        t555 = Sse41.IsSupported ? Sse41.Blend(t555, VF_4, 7) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(-1, -1, -1, 0)), VF_4, t555);
        instr += 18;
        // 1224 is 0x04C8. VF1 to VF4 are written back holding the merged values, not the raw
        // copies.
        vu.ACC = ACC; vu.Tpc = 1224; vu.TotalInstructionsExecuted += instr; vu.VF[1] = VF_1; vu.VF[2] = VF_2; vu.VF[3] = VF_3; vu.VF[4] = VF_4; vu.VI[1] = VI_1;
    }

    // Program at 0x04C8 — copies two quadwords from the input buffer; continues at 0x04F8.
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Base_04C8(Vu1State vu)
    {
        ref var D = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        var ACC = vu.ACC;
        int instr = 0;
        var VF_1 = vu.VF[1];
        var VF_2 = vu.VF[2];
        ushort VI_1 = vu.VI[1];
        VI_1 = vu.Top;
        // Same wrapped addressing as the other blocks, reading only Top and Top+1.
        VF_1 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, (VI_1 & 1023) << 4));
        VF_2 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, ((ushort)(VI_1+1) & 1023) << 4));
        // Byte offsets 880 and 896 are quadwords 55 and 56.
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, 880)) = VF_1;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, 896)) = VF_2;
        instr += 6;
        // 1272 is 0x04F8, the next block.
        vu.ACC = ACC; vu.Tpc = 1272; vu.TotalInstructionsExecuted += instr; vu.VF[1] = VF_1; vu.VF[2] = VF_2; vu.VI[1] = VI_1;
    }

    // Program at 0x04F8 — copies four quadwords from the input buffer; continues at 0x0548.
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Base_04F8(Vu1State vu)
    {
        ref var D = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        var ACC = vu.ACC;
        int instr = 0;
        var VF_1 = vu.VF[1];
        var VF_2 = vu.VF[2];
        var VF_3 = vu.VF[3];
        var VF_4 = vu.VF[4];
        ushort VI_1 = vu.VI[1];
        VI_1 = vu.Top;
        // Reads four consecutive quadwords from Top, each index wrapped at 1024.
        VF_1 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, (VI_1 & 1023) << 4));
        VF_2 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, ((ushort)(VI_1+1) & 1023) << 4));
        VF_3 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, ((ushort)(VI_1+2) & 1023) << 4));
        VF_4 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, ((ushort)(VI_1+3) & 1023) << 4));
        // Byte offsets 608 to 656 are quadwords 38 to 41, filled in input order.
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, 608)) = VF_1;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, 624)) = VF_2;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, 640)) = VF_3;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, 656)) = VF_4;
        instr += 10;
        // 1352 is 0x0548.
        vu.ACC = ACC; vu.Tpc = 1352; vu.TotalInstructionsExecuted += instr; vu.VF[1] = VF_1; vu.VF[2] = VF_2; vu.VF[3] = VF_3; vu.VF[4] = VF_4; vu.VI[1] = VI_1;
    }

    // Program at 0x0548 — copies four quadwords from the input buffer; continues at 0x0598.
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Base_0548(Vu1State vu)
    {
        ref var D = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        var ACC = vu.ACC;
        int instr = 0;
        var VF_1 = vu.VF[1];
        var VF_2 = vu.VF[2];
        var VF_3 = vu.VF[3];
        var VF_4 = vu.VF[4];
        ushort VI_1 = vu.VI[1];
        VI_1 = vu.Top;
        // Same four-quadword read from Top as the 0x04F8 block.
        VF_1 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, (VI_1 & 1023) << 4));
        VF_2 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, ((ushort)(VI_1+1) & 1023) << 4));
        VF_3 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, ((ushort)(VI_1+2) & 1023) << 4));
        VF_4 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, ((ushort)(VI_1+3) & 1023) << 4));
        // Byte offsets 672 to 720 are quadwords 42 to 45, directly after the slots the 0x04F8
        // block fills.
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, 672)) = VF_1;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, 688)) = VF_2;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, 704)) = VF_3;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, 720)) = VF_4;
        instr += 10;
        // 1432 is 0x0598.
        vu.ACC = ACC; vu.Tpc = 1432; vu.TotalInstructionsExecuted += instr; vu.VF[1] = VF_1; vu.VF[2] = VF_2; vu.VF[3] = VF_3; vu.VF[4] = VF_4; vu.VI[1] = VI_1;
    }

    // Program at 0x0598 — copies four quadwords from the input buffer; continues at 0x05E8.
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Base_0598(Vu1State vu)
    {
        ref var D = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        var ACC = vu.ACC;
        int instr = 0;
        var VF_6 = vu.VF[6];
        var VF_7 = vu.VF[7];
        var VF_30 = vu.VF[30];
        var VF_31 = vu.VF[31];
        ushort VI_1 = vu.VI[1];
        VI_1 = vu.Top;
        // This block loads into VF6, VF7, VF30 and VF31, so VF1 to VF4 from earlier blocks are
        // left as they were.
        VF_6 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, (VI_1 & 1023) << 4));
        VF_7 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, ((ushort)(VI_1+1) & 1023) << 4));
        VF_30 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, ((ushort)(VI_1+2) & 1023) << 4));
        VF_31 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, ((ushort)(VI_1+3) & 1023) << 4));
        // Byte offsets 544 to 592 are quadwords 34 to 37.
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, 544)) = VF_6;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, 560)) = VF_7;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, 576)) = VF_30;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref D, 592)) = VF_31;
        instr += 10;
        // 1512 is 0x05E8. Only the four registers used here and VI[1] are written back.
        vu.ACC = ACC; vu.Tpc = 1512; vu.TotalInstructionsExecuted += instr; vu.VF[6] = VF_6; vu.VF[7] = VF_7; vu.VF[30] = VF_30; vu.VF[31] = VF_31; vu.VI[1] = VI_1;
    }
}
