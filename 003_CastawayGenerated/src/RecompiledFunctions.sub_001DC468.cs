using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Only counts $v0 down from 62 until it goes negative. It reads and writes no memory and
    /// leaves $v0 at -2 on return.
    /// </summary>
    public static unsafe void sub_001DC468(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DC468, ctx, ram)) return;
        // DW=1950824 0x001dc468	addiu $v0,$zero,63
        (*ctx).SetS32(2, 63);
        // DW=1950828 0x001dc46c	addiu $v0,$v0,-1
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
        bool again;
        do {
            // DW=1950832 0x001dc470	bgez $v0,$L0
            again = (*ctx).GetS64(2) >= 0L;
            // PC=1950836 delay: addiu $v0,$v0,-1
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
        } while (again);

        // DW=1950840 0x001dc478	jr $ra
        // nop
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
