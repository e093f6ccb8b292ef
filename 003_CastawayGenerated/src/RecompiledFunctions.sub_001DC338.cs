using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Walks 64 four-byte slots starting at $a0. With $a1 == -1 every non-empty slot is taken.
    /// Otherwise a slot is taken only when its object's first word points to a record whose word
    /// +20 has bits 29-30 equal to $a1. Any other $a1 outside 0..3 matches nothing, since that
    /// field is masked to two bits.
    /// </summary>
    public static unsafe void sub_001DC338(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true nothing below runs, not even the stack frame setup.
        if (RuntimeDispatcher.CheckEntry(0x001DC338, ctx, ram)) return;
        // DW=1950520 0x001dc338	addiu $sp,$sp,-128
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -128);
        // DW=1950524 0x001dc33c	sq $s1,96($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetVec(17));
        // DW=1950528 0x001dc340	sq $s2,80($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(18));
        // DW=1950532 0x001dc344	addu $s1,$a0,$zero
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // DW=1950536 0x001dc348	sq $s3,64($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(19));
        // DW=1950540 0x001dc34c	addu $s2,$a1,$zero
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // DW=1950544 0x001dc350	sq $s4,48($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(20));
        // DW=1950548 0x001dc354	addiu $s3,$zero,63
        (*ctx).SetS32(19, 63);
        // DW=1950552 0x001dc358	sq $s5,32($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(21));
        // DW=1950556 0x001dc35c	lui $s4,0x0051
        (*ctx).SetS32(20, 5308416);
        // DW=1950560 0x001dc360	sq $s6,16($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(22));
        // DW=1950564 0x001dc364	addiu $s5,$zero,1
        (*ctx).SetS32(21, 1);
        // DW=1950568 0x001dc368	sq $s0,112($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetVec(16));
        // DW=1950572 0x001dc36c	addiu $s6,$zero,-1
        (*ctx).SetS32(22, -1);
        // DW=1950576 0x001dc370	sd $ra,0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        // DW=1950580 0x001dc374	lw $s0,0($s1)
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0));
        // $s3 starts at 63 and drops before each slot, and the loop stops once it is negative
        // after a slot. So slots 0 through 63 are visited, 64 in all.
        while(true) {
            // DW=1950584 0x001dc378	addiu $s3,$s3,-1
            (*ctx).SetS32(19, (*ctx).GetS32(19) + -1);
            // DW=1950588 0x001dc37c	beq $s0,$zero,$L11
            bool entryEmpty = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            // PC=1950592 delay: addiu $s1,$s1,4
            (*ctx).SetS32(17, (*ctx).GetS32(17) + 4);
            // A zero slot is skipped, but the counter and the slot pointer have already moved on.
            if (!entryEmpty)
            {
                // Stays true unless the type filter rejects the slot; a filter of -1 never
                // rejects.
                bool matched = true;
                // DW=1950596 0x001dc384	beq $s2,$s6,$L23
                if ((*ctx).GetU64(18) == (*ctx).GetU64(22))
                {
                    // PC=1950600 delay: lw $v0,48($s0)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 48));
                }
                else
                {
                    // DW=1950604 0x001dc38c	lw $v0,0($s0)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0));
                    // DW=1950608 0x001dc390	beq $v0,$zero,$L11
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                    {
                        // An object whose first word is zero has no record to read a type from, so
                        // it is skipped while filtering.
                        matched = false;
                    }
                    else
                    {
                        // DW=1950616 0x001dc398	lw $v0,20($v0)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20));
                        // DW=1950620 0x001dc39c	srl $v0,$v0,29
                        (*ctx).SetS32(2, (int)((*ctx).GetU32(2) >> 29));
                        // DW=1950624 0x001dc3a0	andi $v0,$v0,0x3
                        (*ctx).SetU64(2, (*ctx).GetU64(2) & 3UL);
                        // DW=1950628 0x001dc3a4	bne $v0,$s2,$L11
                        if ((*ctx).GetU64(2) != (*ctx).GetU64(18))
                        {
                            // Example: word +20 of 0x40000000 gives (x >> 29) & 3 = 2, so only $a1
                            // == 2 keeps the slot.
                            matched = false;
                        }
                        else
                        {
                            // DW=1950636 0x001dc3ac	lw $v0,48($s0)
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 48));
                        }
                    }
                }
                // Word +52 is set to 1 for every matched slot before word +48 is tested. Objects
                // with word +48 zero are therefore still marked.
                if (matched)
                {
                    // DW=1950640 0x001dc3b0	beq $v0,$zero,$L11
                    bool valueZero = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    // PC=1950644 delay: sw $s5,52($s0)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 52, (*ctx).GetU32(21));
                    if (!valueZero)
                    {
                        // DW=1950648 0x001dc3b8	lw $v0,80($s0)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 80));
                        // DW=1950652 0x001dc3bc	beq $v0,$zero,$L24
                        bool callbackZero = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        // PC=1950656 delay: addu $a0,$v0,$zero
                        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        // Word +80 goes in $a0 to sub_001DC180 only when it is nonzero;
                        // sub_001A3768 runs either way.
                        if (!callbackZero)
                        {
                            // DW=1950660 0x001dc3c4	jal 0x001dc180
                            (*ctx).SetU64(31, 1950668UL);
                            sub_001DC180(ctx, ram);
                        }
                        // DW=1950668 0x001dc3cc	lw $a0,1424($s4)
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 1424));
                        // DW=1950672 0x001dc3d0	jal 0x001a3768
                        (*ctx).SetU64(31, 1950680UL);
                        // PC=1950676 delay: addu $a1,$s0,$zero
                        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        // $a1 carries the object and $a0 the word at +1424 from the fixed base in
                        // $s4, loaded again for each object.
                        sub_001A3768(ctx, ram);
                    }
                }
            }
            // DW=1950680 0x001dc3d8	bgez $s3,$L10
            if ((*ctx).GetS64(19) < 0L) 
            {
                // Exits after the slot handled with $s3 == -1. The next slot word is loaded only
                // when the loop continues.
                break;
            }
            // PC=1950684 delay: lw $s0,0($s1)
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0));
        }

        // DW=1950688 0x001dc3e0	lq $s0,112($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112));
        // DW=1950692 0x001dc3e4	lq $s1,96($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96));
        // DW=1950696 0x001dc3e8	lq $s2,80($sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80));
        // DW=1950700 0x001dc3ec	lq $s3,64($sp)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
        // DW=1950704 0x001dc3f0	lq $s4,48($sp)
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        // DW=1950708 0x001dc3f4	lq $s5,32($sp)
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        // DW=1950712 0x001dc3f8	lq $s6,16($sp)
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        // DW=1950716 0x001dc3fc	ld $ra,0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        // DW=1950720 0x001dc400	jr $ra
        // PC=1950724 delay: addiu $sp,$sp,128
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 128);
        // $ra is the value saved at entry, so the calls made in the loop do not change where this
        // returns.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
