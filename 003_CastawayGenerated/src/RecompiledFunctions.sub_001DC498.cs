using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Stores 4915200 + 29048 = 4944248 into the first word at $a0, then calls sub_002461C8 with
    /// $a0 unchanged.
    /// </summary>
    public static unsafe void sub_001DC498(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DC498, ctx, ram)) return;
        // DW=1950872 0x001dc498	addiu $sp,$sp,-16
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // DW=1950876 0x001dc49c	lui $v0,0x004b
        (*ctx).SetS32(2, 4915200);
        // DW=1950880 0x001dc4a0	sd $ra,0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        // DW=1950884 0x001dc4a4	addu $v1,$a0,$zero
        (*ctx).SetU64(3, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // DW=1950888 0x001dc4a8	addiu $v0,$v0,29048
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 29048);
        // DW=1950892 0x001dc4ac	jal 0x002461c8
        (*ctx).SetU64(31, 1950900UL);
        // DW=1950896 0x001dc4b0	sw $v0,0($v1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 0, (*ctx).GetU32(2));
        // The store happens before this call, so sub_002461C8 already sees the new first word. Its
        // $v0 is returned as is.
        sub_002461C8(ctx, ram);
        // DW=1950900 0x001dc4b4	ld $ra,0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        // DW=1950904 0x001dc4b8	jr $ra
        // PC=1950908 delay: addiu $sp,$sp,16
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
