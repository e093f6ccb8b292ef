/*
 * Three segments of a vector-unit program, each run against a Vu1State. Each one copies the
 * registers it uses into locals and moves 16-byte quadwords in and out of DataMem. It passes
 * registers to Sub_Base0_0298 through vu.VF and vu.VI, then writes the registers back before
 * returning. Entry 0x5E8 builds a four-quadword block at DataMem bytes 0x1E0–0x210 from the
 * quadwords at Top and Top+1. Entries 0x6B0 and 0x728 both save four quadwords read from Top and
 * reuse the 0x1E0 block; 0x6B0 stores its quadwords at 0x1A0 and reads 0x160, while 0x728 stores
 * at 0x160 and reads 0x1A0, so each fills the slot the other reads. Each segment counts
 * instructions in sc, returns early once sc reaches 0x10000, and otherwise sets Tpc to 0x6B0.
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
    // ....................................................................................................
    // SEGMENT 0 (TPC=0x5E8)
    // ....................................................................................................

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Base_05E8(Vu1State vu)
    {
        // Raw byte reference into DataMem; every access below adds a byte offset to it, so a
        // quadword index must be shifted left by 4 first.
        ref byte dmRef = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        Vector128<float> acc = vu.ACC;
        int sc = 0;
        Vector128<float> vf0 = vu.VF[0];
        Vector128<float> vf1 = vu.VF[1];
        Vector128<float> vf2 = vu.VF[2];
        Vector128<float> vf3 = vu.VF[3];
        Vector128<float> vf4 = vu.VF[4];
        Vector128<float> vf5 = vu.VF[5];
        Vector128<float> vf6 = vu.VF[6];
        Vector128<float> vf7 = vu.VF[7];
        Vector128<float> vf8 = vu.VF[8];
        Vector128<float> vf27 = vu.VF[27];
        Vector128<float> vf30 = vu.VF[30];
        Vector128<float> vf31 = vu.VF[31];
        ushort vi1 = vu.VI[1];
        ushort vi12 = vu.VI[12];
        ushort vi15 = vu.VI[15];
        // The Top value loaded from VI[1] is replaced at once, so the block base always comes from
        // vu.Top.
        vi1 = vu.Top;
        // The quadword index is masked to 10 bits before scaling, so it wraps within the first
        // 0x4000 bytes of DataMem; for example Top = 0x3FF reads byte 0x3FF0 here and byte 0 on
        // the next line, since 0x400 & 0x3FF is 0.
        vf30 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, (vi1 & 0x3FF) << 4));
        vf31 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, ((vi1 + 1) & 0x3FF) << 4));
        // Subtracts vf0 from itself in plain IEEE arithmetic, then inspects the exponent bits of
        // each lane to decide whether that fast result can be kept.
        Vector128<uint> diffBits = (vf0 - vf0).AsUInt32();
        Vector128<uint> expBits = diffBits & Vector128.Create(0x7F800000u);
        // If any lane's exponent is all ones (infinity or NaN), the whole vector is recomputed
        // with Ps2Float.VecSub. Otherwise, lanes with a zero exponent keep only their sign bit,
        // which turns a subnormal difference into a signed zero. For finite inputs every lane of x
        // − x is +0.
        if (Vector128.ExtractMostSignificantBits(Vector128.Equals(expBits, Vector128.Create(0x7F800000u))) != 0u)
            vf27 = Ps2Float.VecSub(vf0, vf0);
        else
            vf27 = Vector128.AndNot(diffBits, Vector128.Equals(expBits, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)).AsSingle();
        vf5 = Sse41.IsSupported ? Sse41.Blend(vf5, vf30, 0b0001) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, 0, 0).AsSingle(), vf30, vf5);
        vf6 = Sse41.IsSupported ? Sse41.Blend(vf6, vf30, 0b0010) : Vector128.ConditionalSelect(Vector128.Create(0, -1, 0, 0).AsSingle(), vf30, vf6);
        vf7 = Sse41.IsSupported ? Sse41.Blend(vf7, vf30, 0b0100) : Vector128.ConditionalSelect(Vector128.Create(0, 0, -1, 0).AsSingle(), vf30, vf7);
        // vf8 takes x, y and z from vf31 and keeps its own w for now.
        vf8 = Sse41.IsSupported ? Sse41.Blend(vf8, vf31, 0b0111) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, -1, 0).AsSingle(), vf31, vf8);
        // The remaining lanes of vf5–vf7 are filled from vf27. vf5, vf6 and vf7 therefore each
        // hold one vf30 component on the diagonal position, with vf27 values everywhere else.
        vf5 = Sse41.IsSupported ? Sse41.Blend(vf5, vf27, 0b1110) : Vector128.ConditionalSelect(Vector128.Create(0, -1, -1, -1).AsSingle(), vf27, vf5);
        vf6 = Sse41.IsSupported ? Sse41.Blend(vf6, vf27, 0b1101) : Vector128.ConditionalSelect(Vector128.Create(-1, 0, -1, -1).AsSingle(), vf27, vf6);
        vf7 = Sse41.IsSupported ? Sse41.Blend(vf7, vf27, 0b1011) : Vector128.ConditionalSelect(Vector128.Create(-1, -1, 0, -1).AsSingle(), vf27, vf7);
        // vf8.w comes from vf0.w, which completes the four rows.
        vf8 = Sse41.IsSupported ? Sse41.Blend(vf8, vf0, 0b1000) : Vector128.ConditionalSelect(Vector128.Create(0, 0, 0, -1).AsSingle(), vf0, vf8);
        // Stores the four built rows at quadwords 0x1E–0x21. Exec_Base_06B0 and Exec_Base_0728
        // later reload them from these addresses.
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x1E0)) = vf5;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x1F0)) = vf6;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x200)) = vf7;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x210)) = vf8;
        // Loads the quadwords at 0x3F0–0x420 as the second operand set passed to the subroutine;
        // the two later segments load the same block before their second call.
        vf1 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x3F0));
        vf2 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x400));
        vf3 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x410));
        vf4 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x420));
        // vi12 and vi15 are set just before the call, so Sub_Base0_0298 sees them through vu.VI.
        vi12 = 0x43;
        vi15 = 0xD4;
        // Adds this segment's instruction count before the call; the subroutine keeps adding to
        // the same sc by reference.
        sc += 23;
        // Sub_Base0_0298 takes only vu, sc and acc, so every register it may read has to be
        // written into vu first, or it would see stale values.
        vu.VF[1] = vf1;
        vu.VF[2] = vf2;
        vu.VF[3] = vf3;
        vu.VF[4] = vf4;
        vu.VF[5] = vf5;
        vu.VF[6] = vf6;
        vu.VF[7] = vf7;
        vu.VF[8] = vf8;
        vu.VF[27] = vf27;
        vu.VF[30] = vf30;
        vu.VF[31] = vf31;
        vu.VI[1] = vi1;
        vu.VI[12] = vi12;
        vu.VI[15] = vi15;
        // sc and acc are passed by reference, so the subroutine's instruction count and
        // accumulator changes carry on in this method's locals.
        Sub_Base0_0298(vu, ref sc, ref acc, false);
        // Reloads every local from vu after the call. A later write-back of a stale local would
        // otherwise undo what the subroutine stored.
        vf0 = vu.VF[0];
        vf1 = vu.VF[1];
        vf2 = vu.VF[2];
        vf3 = vu.VF[3];
        vf4 = vu.VF[4];
        vf5 = vu.VF[5];
        vf6 = vu.VF[6];
        vf7 = vu.VF[7];
        vf8 = vu.VF[8];
        vf27 = vu.VF[27];
        vf30 = vu.VF[30];
        vf31 = vu.VF[31];
        vi1 = vu.VI[1];
        vi12 = vu.VI[12];
        vi15 = vu.VI[15];
        // Once sc reaches 0x10000, the method saves ACC, the instruction total and the registers,
        // then returns without setting Tpc.
        if (sc >= 0x10000) { vu.ACC = acc; vu.TotalInstructionsExecuted += sc; vu.VF[1] = vf1; vu.VF[2] = vf2; vu.VF[3] = vf3; vu.VF[4] = vf4; vu.VF[5] = vf5; vu.VF[6] = vf6; vu.VF[7] = vf7; vu.VF[8] = vf8; vu.VF[27] = vf27; vu.VF[30] = vf30; vu.VF[31] = vf31; vu.VI[1] = vi1; vu.VI[12] = vi12; vu.VI[15] = vi15; return; }
        // On the normal path, two more instructions are counted before Tpc is set to the next
        // segment's entry.
        sc = sc + 2;
        vu.ACC = acc;
        // Execution continues at 0x6B0, the segment below.
        vu.Tpc = 0x6B0;
        vu.TotalInstructionsExecuted += sc;
        vu.VF[1] = vf1; vu.VF[2] = vf2; vu.VF[3] = vf3; vu.VF[4] = vf4; vu.VF[5] = vf5; vu.VF[6] = vf6; vu.VF[7] = vf7; vu.VF[8] = vf8; vu.VF[27] = vf27; vu.VF[30] = vf30; vu.VF[31] = vf31; vu.VI[1] = vi1; vu.VI[12] = vi12; vu.VI[15] = vi15;
    }

    // ....................................................................................................
    // SEGMENT 1 (TPC=0x6B0)
    // ....................................................................................................

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Base_06B0(Vu1State vu)
    {
        ref byte dmRef = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        Vector128<float> acc = vu.ACC;
        int sc = 0;
        Vector128<float> vf1 = vu.VF[1];
        Vector128<float> vf2 = vu.VF[2];
        Vector128<float> vf3 = vu.VF[3];
        Vector128<float> vf4 = vu.VF[4];
        Vector128<float> vf5 = vu.VF[5];
        Vector128<float> vf6 = vu.VF[6];
        Vector128<float> vf7 = vu.VF[7];
        Vector128<float> vf8 = vu.VF[8];
        ushort vi1 = vu.VI[1];
        ushort vi12 = vu.VI[12];
        ushort vi14 = vu.VI[14];
        ushort vi15 = vu.VI[15];
        // As in the first segment, the base always comes from vu.Top, and each of the four
        // quadword reads wraps its index with & 0x3FF.
        vi1 = vu.Top;
        vf5 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, (vi1 & 0x3FF) << 4));
        vf6 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, ((vi1 + 1) & 0x3FF) << 4));
        vf7 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, ((vi1 + 2) & 0x3FF) << 4));
        vf8 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, ((vi1 + 3) & 0x3FF) << 4));
        // Saves the four quadwords from Top at 0x1A0–0x1D0, the block Exec_Base_0728 loads into
        // vf5–vf8.
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x1A0)) = vf5;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x1B0)) = vf6;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x1C0)) = vf7;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x1D0)) = vf8;
        // Loads vf1–vf4 from 0x160–0x190, which Exec_Base_0728 writes. This call therefore pairs
        // this segment's data in vf5–vf8 with that block.
        vf1 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x160));
        vf2 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x170));
        vf3 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x180));
        vf4 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x190));
        // The 15 and 3 added here make up this block's 18 counted instructions before the first
        // call.
        sc += 15;
        vi12 = 0x3F;
        vi15 = 0xF8;
        sc += 3;
        vu.VF[1] = vf1;
        vu.VF[2] = vf2;
        vu.VF[3] = vf3;
        vu.VF[4] = vf4;
        vu.VF[5] = vf5;
        vu.VF[6] = vf6;
        vu.VF[7] = vf7;
        vu.VF[8] = vf8;
        vu.VI[1] = vi1;
        vu.VI[12] = vi12;
        vu.VI[14] = vi14;
        vu.VI[15] = vi15;
        // First call: vi14 still holds the value that was in vu.VI[14] on entry, because it is set
        // only before the second call.
        Sub_Base0_0298(vu, ref sc, ref acc, false);
        vf1 = vu.VF[1];
        vf2 = vu.VF[2];
        vf3 = vu.VF[3];
        vf4 = vu.VF[4];
        vf5 = vu.VF[5];
        vf6 = vu.VF[6];
        vf7 = vu.VF[7];
        vf8 = vu.VF[8];
        vi1 = vu.VI[1];
        vi12 = vu.VI[12];
        vi14 = vu.VI[14];
        vi15 = vu.VI[15];
        // Budget check after the first call. The early exit leaves Tpc unchanged, and the second
        // half of the segment does not run.
        if (sc >= 0x10000) { vu.ACC = acc; vu.TotalInstructionsExecuted += sc; vu.VF[1] = vf1; vu.VF[2] = vf2; vu.VF[3] = vf3; vu.VF[4] = vf4; vu.VF[5] = vf5; vu.VF[6] = vf6; vu.VF[7] = vf7; vu.VF[8] = vf8; vu.VI[1] = vi1; vu.VI[12] = vi12; vu.VI[14] = vi14; vu.VI[15] = vi15; return; }
        // Reloads the rows built by Exec_Base_05E8 from 0x1E0–0x210 as vf5–vf8 for the second
        // call.
        vf5 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x1E0));
        vf6 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x1F0));
        vf7 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x200));
        vf8 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x210));
        // vi14 is fixed to 0xFE for the second call. It is also written back to vu.VI[14] even on
        // the early exit just below.
        vi14 = 0xFE;
        sc += 6;
        // No call happens between this check and the previous one; only the 6 counted here can
        // push sc over the limit.
        if (sc >= 0x10000) { vu.ACC = acc; vu.TotalInstructionsExecuted += sc; vu.VF[1] = vf1; vu.VF[2] = vf2; vu.VF[3] = vf3; vu.VF[4] = vf4; vu.VF[5] = vf5; vu.VF[6] = vf6; vu.VF[7] = vf7; vu.VF[8] = vf8; vu.VI[1] = vi1; vu.VI[12] = vi12; vu.VI[14] = vi14; vu.VI[15] = vi15; return; }
        // Same operand block and vi12/vi15 values as in Exec_Base_05E8, so the second call has the
        // same setup as that segment's only call, apart from vi14.
        vf1 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x3F0));
        vf2 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x400));
        vf3 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x410));
        vf4 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x420));
        vi12 = 0x43;
        vi15 = 0xD4;
        sc += 7;
        vu.VF[1] = vf1;
        vu.VF[2] = vf2;
        vu.VF[3] = vf3;
        vu.VF[4] = vf4;
        vu.VF[5] = vf5;
        vu.VF[6] = vf6;
        vu.VF[7] = vf7;
        vu.VF[8] = vf8;
        vu.VI[1] = vi1;
        vu.VI[12] = vi12;
        vu.VI[14] = vi14;
        vu.VI[15] = vi15;
        Sub_Base0_0298(vu, ref sc, ref acc, false);
        vf1 = vu.VF[1];
        vf2 = vu.VF[2];
        vf3 = vu.VF[3];
        vf4 = vu.VF[4];
        vf5 = vu.VF[5];
        vf6 = vu.VF[6];
        vf7 = vu.VF[7];
        vf8 = vu.VF[8];
        vi1 = vu.VI[1];
        vi12 = vu.VI[12];
        vi14 = vu.VI[14];
        vi15 = vu.VI[15];
        if (sc >= 0x10000) { vu.ACC = acc; vu.TotalInstructionsExecuted += sc; vu.VF[1] = vf1; vu.VF[2] = vf2; vu.VF[3] = vf3; vu.VF[4] = vf4; vu.VF[5] = vf5; vu.VF[6] = vf6; vu.VF[7] = vf7; vu.VF[8] = vf8; vu.VI[1] = vi1; vu.VI[12] = vi12; vu.VI[14] = vi14; vu.VI[15] = vi15; return; }
        sc = sc + 2;
        vu.ACC = acc;
        // Tpc is set back to this segment's own entry, so the next run repeats this segment.
        vu.Tpc = 0x6B0;
        vu.TotalInstructionsExecuted += sc;
        vu.VF[1] = vf1; vu.VF[2] = vf2; vu.VF[3] = vf3; vu.VF[4] = vf4; vu.VF[5] = vf5; vu.VF[6] = vf6; vu.VF[7] = vf7; vu.VF[8] = vf8; vu.VI[1] = vi1; vu.VI[12] = vi12; vu.VI[14] = vi14; vu.VI[15] = vi15;
    }

    // ....................................................................................................
    // SEGMENT 2 (TPC=0x728)
    // ....................................................................................................

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Base_0728(Vu1State vu)
    {
        ref byte dmRef = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
        Vector128<float> acc = vu.ACC;
        int sc = 0;
        Vector128<float> vf1 = vu.VF[1];
        Vector128<float> vf2 = vu.VF[2];
        Vector128<float> vf3 = vu.VF[3];
        Vector128<float> vf4 = vu.VF[4];
        Vector128<float> vf5 = vu.VF[5];
        Vector128<float> vf6 = vu.VF[6];
        Vector128<float> vf7 = vu.VF[7];
        Vector128<float> vf8 = vu.VF[8];
        Vector128<float> vf23 = vu.VF[23];
        ushort vi1 = vu.VI[1];
        ushort vi12 = vu.VI[12];
        ushort vi14 = vu.VI[14];
        ushort vi15 = vu.VI[15];
        // Reads five quadwords from Top to Top+4: Top+4 goes into vf23, and Top..Top+3 go into
        // vf1–vf4. Each index wraps with & 0x3FF.
        vi1 = vu.Top;
        vf23 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, ((vi1 + 4) & 0x3FF) << 4));
        vf1 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, (vi1 & 0x3FF) << 4));
        vf2 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, ((vi1 + 1) & 0x3FF) << 4));
        vf3 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, ((vi1 + 2) & 0x3FF) << 4));
        vf4 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, ((vi1 + 3) & 0x3FF) << 4));
        // Saves the four quadwords at 0x160–0x190, where Exec_Base_06B0 reads its vf1–vf4.
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x160)) = vf1;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x170)) = vf2;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x180)) = vf3;
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x190)) = vf4;
        // Loads the block that Exec_Base_06B0 saved at 0x1A0–0x1D0. Unlike 06B0, this segment's
        // own data stays in vf1–vf4.
        vf5 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x1A0));
        vf6 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x1B0));
        vf7 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x1C0));
        vf8 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x1D0));
        // This segment counts 16 + 3 before the call, one more than Exec_Base_06B0 because of the
        // extra vf23 load.
        sc += 16;
        vi12 = 0x3F;
        vi15 = 0xF8;
        sc += 3;
        vu.VF[1] = vf1;
        vu.VF[2] = vf2;
        vu.VF[3] = vf3;
        vu.VF[4] = vf4;
        vu.VF[5] = vf5;
        vu.VF[6] = vf6;
        vu.VF[7] = vf7;
        vu.VF[8] = vf8;
        // vf23 is written before each call and reloaded after it, so the subroutine can read or
        // change it.
        vu.VF[23] = vf23;
        vu.VI[1] = vi1;
        vu.VI[12] = vi12;
        vu.VI[14] = vi14;
        vu.VI[15] = vi15;
        Sub_Base0_0298(vu, ref sc, ref acc, false);
        vf1 = vu.VF[1];
        vf2 = vu.VF[2];
        vf3 = vu.VF[3];
        vf4 = vu.VF[4];
        vf5 = vu.VF[5];
        vf6 = vu.VF[6];
        vf7 = vu.VF[7];
        vf8 = vu.VF[8];
        vf23 = vu.VF[23];
        vi1 = vu.VI[1];
        vi12 = vu.VI[12];
        vi14 = vu.VI[14];
        vi15 = vu.VI[15];
        if (sc >= 0x10000) { vu.ACC = acc; vu.TotalInstructionsExecuted += sc; vu.VF[1] = vf1; vu.VF[2] = vf2; vu.VF[3] = vf3; vu.VF[4] = vf4; vu.VF[5] = vf5; vu.VF[6] = vf6; vu.VF[7] = vf7; vu.VF[8] = vf8; vu.VF[23] = vf23; vu.VI[1] = vi1; vu.VI[12] = vi12; vu.VI[14] = vi14; vu.VI[15] = vi15; return; }
        vf5 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x1E0));
        vf6 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x1F0));
        vf7 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x200));
        vf8 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x210));
        // From here to the end, the steps match Exec_Base_06B0's second half: the 0x1E0 rows, vi14
        // = 0xFE, the 0x3F0 block, and the same budget checks.
        vi14 = 0xFE;
        sc += 6;
        if (sc >= 0x10000) { vu.ACC = acc; vu.TotalInstructionsExecuted += sc; vu.VF[1] = vf1; vu.VF[2] = vf2; vu.VF[3] = vf3; vu.VF[4] = vf4; vu.VF[5] = vf5; vu.VF[6] = vf6; vu.VF[7] = vf7; vu.VF[8] = vf8; vu.VF[23] = vf23; vu.VI[1] = vi1; vu.VI[12] = vi12; vu.VI[14] = vi14; vu.VI[15] = vi15; return; }
        vf1 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x3F0));
        vf2 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x400));
        vf3 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x410));
        vf4 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dmRef, 0x420));
        vi12 = 0x43;
        vi15 = 0xD4;
        sc += 7;
        vu.VF[1] = vf1;
        vu.VF[2] = vf2;
        vu.VF[3] = vf3;
        vu.VF[4] = vf4;
        vu.VF[5] = vf5;
        vu.VF[6] = vf6;
        vu.VF[7] = vf7;
        vu.VF[8] = vf8;
        vu.VF[23] = vf23;
        vu.VI[1] = vi1;
        vu.VI[12] = vi12;
        vu.VI[14] = vi14;
        vu.VI[15] = vi15;
        Sub_Base0_0298(vu, ref sc, ref acc, false);
        vf1 = vu.VF[1];
        vf2 = vu.VF[2];
        vf3 = vu.VF[3];
        vf4 = vu.VF[4];
        vf5 = vu.VF[5];
        vf6 = vu.VF[6];
        vf7 = vu.VF[7];
        vf8 = vu.VF[8];
        vf23 = vu.VF[23];
        vi1 = vu.VI[1];
        vi12 = vu.VI[12];
        vi14 = vu.VI[14];
        vi15 = vu.VI[15];
        if (sc >= 0x10000) { vu.ACC = acc; vu.TotalInstructionsExecuted += sc; vu.VF[1] = vf1; vu.VF[2] = vf2; vu.VF[3] = vf3; vu.VF[4] = vf4; vu.VF[5] = vf5; vu.VF[6] = vf6; vu.VF[7] = vf7; vu.VF[8] = vf8; vu.VF[23] = vf23; vu.VI[1] = vi1; vu.VI[12] = vi12; vu.VI[14] = vi14; vu.VI[15] = vi15; return; }
        sc = sc + 2;
        vu.ACC = acc;
        // Control passes to 0x6B0, not back to this segment.
        vu.Tpc = 0x6B0;
        vu.TotalInstructionsExecuted += sc;
        vu.VF[1] = vf1; vu.VF[2] = vf2; vu.VF[3] = vf3; vu.VF[4] = vf4; vu.VF[5] = vf5; vu.VF[6] = vf6; vu.VF[7] = vf7; vu.VF[8] = vf8; vu.VF[23] = vf23; vu.VI[1] = vi1; vu.VI[12] = vi12; vu.VI[14] = vi14; vu.VI[15] = vi15;
    }

}
