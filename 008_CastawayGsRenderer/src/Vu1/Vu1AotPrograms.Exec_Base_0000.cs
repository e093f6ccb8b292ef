/*
 * Runs one fixed VU1 program block that copies the accumulator out and back unchanged, sets Tpc to
 * 16 and adds 2 to TotalInstructionsExecuted.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;

namespace Castaway.GsRenderer.Vu1
{
    internal static partial class Vu1AotPrograms
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Exec_Base_0000(Vu1State vu)
        {
            ref byte DataMemRef = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);
            Vector128<float> l_acc = vu.ACC;
            int l_cycles = 0;
            l_cycles += 2;
            vu.ACC = l_acc;
            vu.Tpc = 16;
            // The 2 summed into l_cycles is added to the instruction total.
            vu.TotalInstructionsExecuted += l_cycles;
        }
    }
}
