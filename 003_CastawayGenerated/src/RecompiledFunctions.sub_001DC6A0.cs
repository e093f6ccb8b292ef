using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Queries the object in $a0 through a function pointer in the record at its word +80. Returns
    /// 8 in $v0 if that call returns nonzero. Otherwise it writes a value to word +140 of the
    /// pointer from sub_001DCA20 and returns 16.
    /// </summary>
    public static unsafe void sub_001DC6A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DC6A0, ctx, ram)) return;
        // DW=1951392 0x001dc6a0	addiu $sp,$sp,-48
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        // DW=1951396 0x001dc6a4	sq $s0,32($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(16));
        // DW=1951400 0x001dc6a8	sq $s1,16($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(17));
        // DW=1951404 0x001dc6ac	sd $ra,0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        // DW=1951408 0x001dc6b0	jal 0x001dca20
        (*ctx).SetU64(31, 1951416UL);
        // DW=1951412 0x001dc6b4	addu $s0,$a0,$zero
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // Called first because its result, kept in $s1, is the target of the store at +140.
        sub_001DCA20(ctx, ram);
        // DW=1951416 0x001dc6b8	lw $v1,80($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 80));
        // DW=1951420 0x001dc6bc	addu $s1,$v0,$zero
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // DW=1951424 0x001dc6c0	lh $a0,160($v1)
        (*ctx).SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 160)));
        // DW=1951428 0x001dc6c4	lw $v0,164($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 164));
        // DW=1951432 0x001dc6c8	jalr $v0
        (*ctx).SetU64(31, 1951440UL);
        // DW=1951436 0x001dc6cc	addu $a0,$s0,$a0
        (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
        {
            // The halfword at +160 is signed and is added to the object pointer in $a0 before
            // calling the address at +164. Example: -16 passes object - 16.
            uint _t2 = (*ctx).GetU32(2);
            RuntimeDispatcher.CallIndirect(_t2, ctx, ram);
        }
        // DW=1951440 0x001dc6d0	bne $v0,$zero,$L1
        bool handled = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        // PC=1951444 delay: addiu $v0,$zero,8
        (*ctx).SetS32(2, 8);
        // The halfword at +1408 is stored when nonzero, and zero is replaced by 5. The
        // branch-likely delay slot runs only when the branch is taken.
        if (!handled)
        {
            // DW=1951448 0x001dc6d8	lh $a0,1408($s0)
            (*ctx).SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(16) + 1408)));
            // DW=1951452 0x001dc6dc	beql $a0,$zero,$L3
            if ((*ctx).GetU64(4) != (*ctx).GetU64(0)) 
            {
                // DW=1951460 0x001dc6e4	b $L4
                // PC=1951464 delay: sw $a0,140($s1)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 140, (*ctx).GetU32(4));
            }
            else
            {
                // PC=1951456 delay: addiu $v0,$zero,5
                (*ctx).SetS32(2, 5);
                // DW=1951468 0x001dc6ec	sw $v0,140($s1)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 140, (*ctx).GetU32(2));
            }
            // DW=1951472 0x001dc6f0	addiu $v0,$zero,16
            (*ctx).SetS32(2, 16);
        }
        // DW=1951476 0x001dc6f4	lq $s0,32($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        // DW=1951480 0x001dc6f8	lq $s1,16($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        // DW=1951484 0x001dc6fc	ld $ra,0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        // DW=1951488 0x001dc700	jr $ra
        // PC=1951492 delay: addiu $sp,$sp,48
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
