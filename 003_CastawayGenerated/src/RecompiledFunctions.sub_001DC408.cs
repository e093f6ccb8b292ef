using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a pointer in $a1, dereferences it once and searches with that word. The result of
    /// sub_001DC428 stays in $v0 for the caller.
    /// </summary>
    public static unsafe void sub_001DC408(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DC408, ctx, ram)) return;
        // DW=1950728 0x001dc408	addiu $sp,$sp,-16
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // DW=1950732 0x001dc40c	sd $ra,0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        // DW=1950736 0x001dc410	jal 0x001dc428
        (*ctx).SetU64(31, 1950744UL);
        // DW=1950740 0x001dc414	lw $a1,0($a1)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0));
        // $a1 is loaded before this call, so sub_001DC428 sees the pointed-to word, not the
        // pointer.
        sub_001DC428(ctx, ram);
        // DW=1950744 0x001dc418	ld $ra,0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        // DW=1950748 0x001dc41c	jr $ra
        // PC=1950752 delay: addiu $sp,$sp,16
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
