using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Moves the argument to $a1 and passes the word at fixed address 5308416 - 22868 = 5285548 in
    /// $a0 to sub_00204C48, whose $v0 is returned. Adding 4294944428 wraps modulo 2^32, which gives
    /// that -22868 offset.
    /// </summary>
    public static unsafe void sub_001DC678(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DC678, ctx, ram)) return;
        // DW=1951352 0x001dc678	addu $a1,$a0,$zero
        (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // DW=1951356 0x001dc67c	lui $v0,0x0051
        (*ctx).SetS32(2, 5308416);
        // DW=1951360 0x001dc680	addiu $sp,$sp,-16
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // DW=1951364 0x001dc684	lw $a0,-22868($v0)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944428));
        // DW=1951368 0x001dc688	sd $ra,0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        // DW=1951372 0x001dc68c	jal 0x00204c48
        (*ctx).SetU64(31, 1951380UL);
        // nop
        sub_00204C48(ctx, ram);
        // DW=1951380 0x001dc694	ld $ra,0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        // DW=1951384 0x001dc698	jr $ra
        // PC=1951388 delay: addiu $sp,$sp,16
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
