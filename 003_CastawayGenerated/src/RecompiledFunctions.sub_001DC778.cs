using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Reads the pointer at word +1520 of $a0 and calls through the record its first word points
    /// to. Returns 8 in $v0 if the call returns nonzero; otherwise sets the word at $a1 to 1 and
    /// returns 9.
    /// </summary>
    public static unsafe void sub_001DC778(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DC778, ctx, ram)) return;
        // DW=1951608 0x001dc778	addiu $sp,$sp,-32
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        // DW=1951612 0x001dc77c	sq $s0,16($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(16));
        // DW=1951616 0x001dc780	sd $ra,0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        // DW=1951620 0x001dc784	addu $s0,$a1,$zero
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // DW=1951624 0x001dc788	lw $a2,1520($a0)
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 1520));
        // DW=1951628 0x001dc78c	lw $v1,0($a2)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0));
        // DW=1951632 0x001dc790	lh $a0,120($v1)
        (*ctx).SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 120)));
        // DW=1951636 0x001dc794	lw $v0,124($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 124));
        // DW=1951640 0x001dc798	jalr $v0
        (*ctx).SetU64(31, 1951648UL);
        // DW=1951644 0x001dc79c	addu $a0,$a2,$a0
        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
        {
            // $a0 for the call is the +1520 pointer plus the signed halfword at +120 of the
            // record; the target is the word at +124.
            uint _t2 = (*ctx).GetU32(2);
            RuntimeDispatcher.CallIndirect(_t2, ctx, ram);
        }
        // DW=1951648 0x001dc7a0	bne $v0,$zero,$L11
        bool handled = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        // PC=1951652 delay: addiu $v0,$zero,8
        (*ctx).SetS32(2, 8);
        // $a1 was saved in $s0 before the call, so the output goes to the caller's address
        // whatever the callee left in $a1.
        if (!handled)
        {
            // DW=1951656 0x001dc7a8	addiu $v1,$zero,1
            (*ctx).SetS32(3, 1);
            // DW=1951660 0x001dc7ac	addiu $v0,$zero,9
            (*ctx).SetS32(2, 9);
            // DW=1951664 0x001dc7b0	sw $v1,0($s0)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0, (*ctx).GetU32(3));
        }
        // DW=1951668 0x001dc7b4	lq $s0,16($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        // DW=1951672 0x001dc7b8	ld $ra,0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        // DW=1951676 0x001dc7bc	jr $ra
        // PC=1951680 delay: addiu $sp,$sp,32
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
