/*
 * Loads a sign-extended 16-bit value from offset 92 of the address in register 3 into register 2,
 * then continues directly into sub_001DC498.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    public static unsafe void sub_001DC490(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher takes over this entry address, the method returns before the load and
        // the fall-through call.
        if (RuntimeDispatcher.CheckEntry(0x001DC490, ctx, ram)) return;
        // DW=1950864 0x001dc490	lh $v0,92($v1)
        (*ctx).SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 92)));
        // DW=1950868 0x001dc494	nop
        // =====================================================
        // Fall-through from 0x1dc490
        // =====================================================
    sub_001DC498(ctx, ram);
    }
}
