using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Leaf search over 64 four-byte slots at $a0. Returns 1 in $v0 if a non-empty slot points to
    /// an object whose first word equals $a1, else 0. There is no frame, so $ra is used as
    /// received.
    /// </summary>
    public static unsafe void sub_001DC428(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DC428, ctx, ram)) return;
        // DW=1950760 0x001dc428	addu $v1,$zero,$zero
        (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        bool again;
        // $v1 is raised before the limit test. After slot 64 it reads 64, slti gives 0 and the
        // loop ends.
        do {
            // DW=1950764 0x001dc42c	lw $v0,0($a0)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 0));
            // DW=1950768 0x001dc430	beq $v0,$zero,$L3
            bool slotEmpty = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // PC=1950772 delay: addiu $v1,$v1,1
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
            // Empty slots still count toward the 64-slot limit.
            if (!slotEmpty)
            {
                // DW=1950776 0x001dc438	lw $v0,0($v0)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0));
                // DW=1950780 0x001dc43c	beq $v0,$a1,$L5
                bool isMatch = (*ctx).GetU64(2) == (*ctx).GetU64(5);
                // PC=1950784 delay: slti $v0,$v1,64
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < 64L ? 1 : 0));
                // Returns at the first match, so later slots are not examined.
                if (isMatch)
                {
                    // DW=1950816 0x001dc460	jr $ra
                    // PC=1950820 delay: addiu $v0,$zero,1
                    (*ctx).SetS32(2, 1);
                    RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                    return;
                }
            }
            else
            {
                // DW=1950796 0x001dc44c	slti $v0,$v1,64
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < 64L ? 1 : 0));
            }
            // DW=1950800 0x001dc450	bne $v0,$zero,$L2
            again = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            // PC=1950804 delay: addiu $a0,$a0,4
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 4);
        } while (again);
        // DW=1950808 0x001dc458	jr $ra
        // PC=1950812 delay: addu $v0,$zero,$zero
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
