using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Runs a series of checks on object $a1, reading flag bits from the byte at +12 of $a0.
    /// Returns 1 in $v0 when a check accepts and its bit is set, 0 otherwise. The order matters,
    /// because the first decisive check ends the search.
    /// </summary>
    public static unsafe void sub_001DC5A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DC5A0, ctx, ram)) return;
        // DW=1951136 0x001dc5a0	addiu $sp,$sp,-48
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        // DW=1951140 0x001dc5a4	sq $s0,32($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(16));
        // DW=1951144 0x001dc5a8	sq $s1,16($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(17));
        // DW=1951148 0x001dc5ac	addu $s0,$a1,$zero
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // DW=1951152 0x001dc5b0	addu $s1,$a0,$zero
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // DW=1951156 0x001dc5b4	sd $ra,0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        // DW=1951160 0x001dc5b8	jal 0x001dd3f8
        (*ctx).SetU64(31, 1951168UL);
        // DW=1951164 0x001dc5bc	addu $a0,$s0,$zero
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // If sub_001DD3F8 accepts, bit 3 of the flag byte decides early. Clear returns 0 with no
        // further calls; set continues as if it had refused.
        sub_001DD3F8(ctx, ram);
        // Set once the result is final; each later block tests it so no further checks run.
        bool done = false;
        // DW=1951168 0x001dc5c0	beq $v0,$zero,$L44
        if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) 
        {
            // DW=1951176 0x001dc5c8	lbu $v0,12($s1)
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(17) + 12));
            // DW=1951180 0x001dc5cc	srl $v0,$v0,3
            (*ctx).SetS32(2, (int)((*ctx).GetU32(2) >> 3));
            // DW=1951184 0x001dc5d0	andi $v0,$v0,0x1
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1UL);
            // DW=1951188 0x001dc5d4	beq $v0,$zero,$L43
            bool flagClear = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // PC=1951192 delay: addu $v0,$zero,$zero
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (flagClear)
            {
                done = true;
            }
        }
        if (!done)
        {
            bool checkNext = false;
            // DW=1951196 0x001dc5dc	jal 0x001dd5d8
            (*ctx).SetU64(31, 1951204UL);
            // PC=1951200 delay: addu $a0,$s0,$zero
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // sub_001DD520 is called only when sub_001DD5D8 returns 0. Either one accepting leads
            // to the bit 0 test.
            sub_001DD5D8(ctx, ram);
            // DW=1951204 0x001dc5e4	bne $v0,$zero,$L47
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) 
            {
                // PC=1951208 delay: lbu $v0,12($s1)
                (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(17) + 12));
            }
            else
            {
                // DW=1951212 0x001dc5ec	jal 0x001dd520
                (*ctx).SetU64(31, 1951220UL);
                // PC=1951216 delay: addu $a0,$s0,$zero
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                sub_001DD520(ctx, ram);
                // DW=1951220 0x001dc5f4	beq $v0,$zero,$L46
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) 
                {
                    // Both refused, so bit 0 is not read and the result is still open.
                    checkNext = true;
                }
                else
                {
                    // DW=1951228 0x001dc5fc	lbu $v0,12($s1)
                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(17) + 12));
                }
            }
            if (!checkNext)
            {
                // DW=1951232 0x001dc600	andi $v0,$v0,0x1
                (*ctx).SetU64(2, (*ctx).GetU64(2) & 1UL);
                // DW=1951236 0x001dc604	bne $v0,$zero,$L43
                bool flagSet = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                // PC=1951240 delay: addiu $v0,$zero,1
                (*ctx).SetS32(2, 1);
                // Bit 0 set returns 1. With bit 0 clear, $v0 holds 1 from the delay slot, but the
                // next call replaces it.
                if (flagSet)
                {
                    done = true;
                }
            }
        }
        if (!done)
        {
            // DW=1951244 0x001dc60c	jal 0x001dd4d0
            (*ctx).SetU64(31, 1951252UL);
            // PC=1951248 delay: addu $a0,$s0,$zero
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // sub_001DD4D0 is paired with bit 1; a refusal or a clear bit moves on to the last
            // check.
            sub_001DD4D0(ctx, ram);
            // DW=1951252 0x001dc614	beq $v0,$zero,$L49
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) 
            {
                // DW=1951260 0x001dc61c	lbu $v0,12($s1)
                (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(17) + 12));
                // DW=1951264 0x001dc620	srl $v0,$v0,1
                (*ctx).SetS32(2, (int)((*ctx).GetU32(2) >> 1));
                // DW=1951268 0x001dc624	andi $v0,$v0,0x1
                (*ctx).SetU64(2, (*ctx).GetU64(2) & 1UL);
                // DW=1951272 0x001dc628	bne $v0,$zero,$L43
                bool flagSet = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                // PC=1951276 delay: addiu $v0,$zero,1
                (*ctx).SetS32(2, 1);
                if (flagSet)
                {
                    done = true;
                }
            }
        }
        if (!done)
        {
            // DW=1951280 0x001dc630	jal 0x001dd4f8
            (*ctx).SetU64(31, 1951288UL);
            // PC=1951284 delay: addu $a0,$s0,$zero
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // In the last check, a refusal from sub_001DD4F8 returns 0; otherwise bit 2 alone
            // gives the result.
            sub_001DD4F8(ctx, ram);
            // DW=1951288 0x001dc638	beq $v0,$zero,$L43
            bool missing = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // PC=1951292 delay: addu $v0,$zero,$zero
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!missing)
            {
                // DW=1951296 0x001dc640	lbu $v0,12($s1)
                (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(17) + 12));
                // DW=1951300 0x001dc644	srl $v0,$v0,2
                (*ctx).SetS32(2, (int)((*ctx).GetU32(2) >> 2));
                // DW=1951304 0x001dc648	andi $v0,$v0,0x1
                (*ctx).SetU64(2, (*ctx).GetU64(2) & 1UL);
                // DW=1951308 0x001dc64c	bne $v0,$zero,$L43
                bool flagSet = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                // PC=1951312 delay: addiu $v0,$zero,1
                (*ctx).SetS32(2, 1);
                // Example: with flag byte 0x05 and only sub_001DD4F8 accepting, (0x05 >> 2) & 1 =
                // 1, so 1 is returned.
                if (!flagSet)
                {
                    // DW=1951316 0x001dc654	addu $v0,$zero,$zero
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                }
            }
        }
        // DW=1951320 0x001dc658	lq $s0,32($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        // DW=1951324 0x001dc65c	lq $s1,16($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        // DW=1951328 0x001dc660	ld $ra,0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        // DW=1951332 0x001dc664	jr $ra
        // PC=1951336 delay: addiu $sp,$sp,48
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
