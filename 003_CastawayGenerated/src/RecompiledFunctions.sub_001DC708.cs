using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Sets word +140 of the pointer from sub_001DCA20 to 1 if it was 0, then calls sub_001AB758
    /// with the object and 7. After that it clears 8 bytes at $a2, sets the word at $a1 to 1 and
    /// returns 7.
    /// </summary>
    public static unsafe void sub_001DC708(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DC708, ctx, ram)) return;
        // DW=1951496 0x001dc708	addiu $sp,$sp,-64
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        // DW=1951500 0x001dc70c	sq $s0,48($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(16));
        // DW=1951504 0x001dc710	sq $s1,32($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(17));
        // DW=1951508 0x001dc714	addu $s0,$a0,$zero
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // DW=1951512 0x001dc718	sq $s2,16($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(18));
        // DW=1951516 0x001dc71c	addu $s1,$a2,$zero
        (*ctx).SetU64(17, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // DW=1951520 0x001dc720	sd $ra,0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        // DW=1951524 0x001dc724	jal 0x001dca20
        (*ctx).SetU64(31, 1951532UL);
        // DW=1951528 0x001dc728	addu $s2,$a1,$zero
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // $a1 and $a2 are kept in $s2 and $s1 so they survive both calls.
        sub_001DCA20(ctx, ram);
        // DW=1951532 0x001dc72c	addu $v1,$v0,$zero
        (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // DW=1951536 0x001dc730	lw $v0,140($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 140));
        // DW=1951540 0x001dc734	bne $v0,$zero,$L5
        bool alreadySet = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        // DW=1951544 0x001dc738	addu $a0,$s0,$zero
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // A nonzero value at +140 is kept as is; only zero becomes 1.
        if (!alreadySet)
        {
            // DW=1951548 0x001dc73c	addiu $v0,$zero,1
            (*ctx).SetS32(2, 1);
            // DW=1951552 0x001dc740	sw $v0,140($v1)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 140, (*ctx).GetU32(2));
        }
        // DW=1951556 0x001dc744	jal 0x001ab758
        (*ctx).SetU64(31, 1951564UL);
        // DW=1951560 0x001dc748	addiu $a1,$zero,7
        (*ctx).SetS32(5, 7);
        // The outputs at $a2 and $a1 are written only after this call returns. $a2 needs 8
        // writable bytes, since sd clears a full doubleword.
        sub_001AB758(ctx, ram);
        // DW=1951564 0x001dc74c	sd $zero,0($s1)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(17) + 0, (*ctx).GetU64(0));
        // DW=1951568 0x001dc750	addiu $v0,$zero,1
        (*ctx).SetS32(2, 1);
        // DW=1951572 0x001dc754	sw $v0,0($s2)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0, (*ctx).GetU32(2));
        // DW=1951576 0x001dc758	lq $s0,48($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        // DW=1951580 0x001dc75c	addiu $v0,$zero,7
        (*ctx).SetS32(2, 7);
        // DW=1951584 0x001dc760	lq $s1,32($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        // DW=1951588 0x001dc764	lq $s2,16($sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        // DW=1951592 0x001dc768	ld $ra,0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        // DW=1951596 0x001dc76c	jr $ra
        // PC=1951600 delay: addiu $sp,$sp,64
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
