/*
 * Runs one fixed block of vector-unit code. It reads a base index into VI5 and writes three
 * consecutive 16-byte records from there. The first is a copy of qword 1. The other two keep their
 * lane 0 and take lanes 1 to 3 from VF0 and from qword 0, each with a loaded halfword ORed with
 * VI12 or VI13 stored into it. The block then sets VI2 and adds 15 to the step count.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.InteropServices;

namespace Castaway.GsRenderer.Vu1;

internal static partial class Vu1AotPrograms
{
    #region Many

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Sub_Ovl3_17A8(Vu1State vu, ref int steps, ref Vector128<float> acc, bool updateFlags)
    {
        // Raw references into the register and memory arrays, used for every later access.
        ref Vector128<float> vfBase = ref MemoryMarshal.GetArrayDataReference(vu.VF);
        ref ushort viBase = ref MemoryMarshal.GetArrayDataReference(vu.VI);
        ref byte dataBase = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);

        Unsafe.Add(ref viBase, 5) = vu.LoadInt16(72, 1);
        Unsafe.Add(ref vfBase, 30) = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, 16));
        // The index wraps to 1024 records of 16 bytes, so VI5 = 0x401 gives byte offset 16.
        Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, (Unsafe.Add(ref viBase, 5) & 0x3FF) << 4)) = Unsafe.Add(ref vfBase, 30);
        ref Vector128<float> v22 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, (((short)Unsafe.Add(ref viBase, 5) + 1) & 0x3FF) << 4));
        // Mask 14 (binary 1110) takes lanes 1 to 3 from VF0 and keeps lane 0; the fallback select
        // uses the same lane pattern.
        v22 = Sse41.IsSupported ? Sse41.Blend(v22, vfBase, 14) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, -1, -1, -1)), vfBase, v22);
        Unsafe.Add(ref viBase, 11) = vu.LoadInt16(57, 4);
        Unsafe.Add(ref viBase, 11) |= Unsafe.Add(ref viBase, 12);
        vu.StoreInt16((((short)Unsafe.Add(ref viBase, 5) + 1) & 0x3FF), Unsafe.Add(ref viBase, 11), 8);
        Unsafe.Add(ref vfBase, 30) = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, 0));
        ref Vector128<float> v25 = ref Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref dataBase, (((short)Unsafe.Add(ref viBase, 5) + 2) & 0x3FF) << 4));
        v25 = Sse41.IsSupported ? Sse41.Blend(v25, Unsafe.Add(ref vfBase, 30), 14) : Vector128.ConditionalSelect(Vector128.AsSingle(Vector128.Create(0, -1, -1, -1)), Unsafe.Add(ref vfBase, 30), v25);
        Unsafe.Add(ref viBase, 10) = vu.LoadInt16(0, 8);
        Unsafe.Add(ref viBase, 10) |= Unsafe.Add(ref viBase, 13);
        vu.StoreInt16((((short)Unsafe.Add(ref viBase, 5) + 2) & 0x3FF), Unsafe.Add(ref viBase, 10), 8);
        // VI2 points one past the three records, and unlike the addresses above this sum is not
        // masked.
        Unsafe.Add(ref viBase, 2) = (ushort)(Unsafe.Add(ref viBase, 5) + 3);
        // Adds this block's 15 steps to the caller's running counter.
        steps += 15;
    }

    #endregion
}
