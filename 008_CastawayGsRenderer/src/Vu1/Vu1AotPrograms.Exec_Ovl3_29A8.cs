/*
 * Runs a compiled VU1 block at 0x29A8 that loads vi15 with 0x537, calls Sub_Base0_0380, and then
 * either stops or sets Tpc to 0x29C8 to resume there.
 */
using Castaway.Core;
using System.Buffers.Binary;
using System.Collections.Frozen;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.GsRenderer.Vu1;

internal static partial class Vu1AotPrograms
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static unsafe void Exec_Ovl3_29A8(Vu1State vu)
    {
        fixed (byte* dataMemBase = &MemoryMarshal.GetArrayDataReference(vu.DataMem))
        {
            Vector128<float> ACC = vu.ACC;
            var pc = 0;
            var vi15 = vu.VI[15];

            // 29A8: 0330 ib: iaddiu vi15, vi00, 0x537
            vi15 = (ushort)(0 + 0x537);
            pc += 2;

            // The subroutine works on vu's registers, so vi15 is stored before the call and
            // reloaded after it.
            vu.VI[15] = vi15;
            Sub_Base0_0380(vu, ref pc, ref ACC, false);
            vi15 = vu.VI[15];

            // A pc of 65536 or more means execution ended inside the subroutine, so Tpc is left
            // unchanged.
            if (pc >= 65536)
            {
                vu.ACC = ACC;
                vu.TotalInstructionsExecuted += pc;
                vu.VI[15] = vi15;
                return;
            }
            pc += 2;

            vu.ACC = ACC;
            vu.Tpc = 0x29C8;
            vu.TotalInstructionsExecuted += pc;
            vu.VI[15] = vi15;
        }
    }
}
