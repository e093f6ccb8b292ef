using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// $a0 is a table base and $a1 an object. Returns 1 in $v0 only when sub_0024D730 accepts the
    /// object and bit 4 of its word +52 is clear. In addition, either bit 1 of that word must be
    /// clear or the object must sit in the slot the table selects. Every other path returns 0.
    /// </summary>
    public static unsafe void sub_001DC4D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DC4D8, ctx, ram)) return;
        // DW=1950936 0x001dc4d8	addiu $sp,$sp,-64
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        // DW=1950940 0x001dc4dc	sq $s0,48($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(16));
        // DW=1950944 0x001dc4e0	sq $s1,32($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(17));
        // DW=1950948 0x001dc4e4	addu $s0,$a1,$zero
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // DW=1950952 0x001dc4e8	sq $s2,16($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(18));
        // DW=1950956 0x001dc4ec	addu $s1,$a0,$zero
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // DW=1950960 0x001dc4f0	sd $ra,0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        // DW=1950964 0x001dc4f4	addu $s2,$zero,$zero
        (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // DW=1950968 0x001dc4f8	jal 0x0024d730
        (*ctx).SetU64(31, 1950976UL);
        // DW=1950972 0x001dc4fc	addu $a0,$s0,$zero
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // $s2 was preset to 0, so a zero result here skips the flag tests and returns 0.
        sub_0024D730(ctx, ram);
        // DW=1950976 0x001dc500	beq $v0,$zero,$L22
        if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) 
        {
            // DW=1950984 0x001dc508	lw $v0,52($s0)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 52));
            // DW=1950988 0x001dc50c	sra $v0,$v0,4
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 4);
            // DW=1950992 0x001dc510	andi $v0,$v0,0x1
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1UL);
            // DW=1950996 0x001dc514	xori $s2,$v0,1
            (*ctx).SetU64(18, (*ctx).GetU64(2) ^ 1UL);
        }
        // DW=1951000 0x001dc518	beq $s2,$zero,$L24
        bool notReady = (*ctx).GetU64(18) == (*ctx).GetU64(0);
        // PC=1951004 delay: addu $v0,$s2,$zero
        (*ctx).SetU64(2, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        // $s2 is the inverse of bit 4 of word +52. Example: word 0x10 gives 1 ^ 1 = 0, so the
        // object is refused.
        if (!notReady)
        {
            // DW=1951008 0x001dc520	lw $v0,52($s0)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 52));
            // DW=1951012 0x001dc524	sra $v0,$v0,1
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 1);
            // DW=1951016 0x001dc528	andi $v0,$v0,0x1
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1UL);
            // DW=1951020 0x001dc52c	beq $v0,$zero,$L24
            bool flagClear = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // PC=1951024 delay: addu $v0,$s2,$zero
            (*ctx).SetU64(2, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // With bit 1 clear the result is already 1 and the table is not consulted.
            if (!flagClear)
            {
                // DW=1951028 0x001dc534	lw $v0,772($s1)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 772));
                // DW=1951032 0x001dc538	lw $v1,768($s1)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 768));
                // DW=1951036 0x001dc53c	bne $v0,$v1,$L26
                bool differs = (*ctx).GetU64(2) != (*ctx).GetU64(3);
                // PC=1951040 delay: addiu $v0,$zero,12
                (*ctx).SetS32(2, 12);
                // Equal words +772 and +768 give 0. Otherwise the slot is word +768 mod 12
                // (unsigned), scaled by 64 bytes from the base. Example: 25 mod 12 = 1, so the
                // object must be at base + 64 or $s2 is cleared.
                if (!differs)
                {
                    // DW=1951044 0x001dc544	b $L24
                    // PC=1951048 delay: addu $v0,$zero,$zero
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                }
                else
                {
                    // DW=1951052 0x001dc54c	divu $zero,$v1,$v0
                    if ((*ctx).GetU32(2) == 0u) { (*ctx).LO = 0xFFFFFFFFFFFFFFFFUL; (*ctx).HI = (ulong)(int)((*ctx).GetU32(3)); }
                    else { (*ctx).LO = (ulong)(int)((*ctx).GetU32(3) / (*ctx).GetU32(2)); (*ctx).HI = (ulong)(int)((*ctx).GetU32(3) % (*ctx).GetU32(2)); }
                    // DW=1951056 0x001dc550	bne $v0,$zero,$L31
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                    {
                        // DW=1951064 0x001dc558	break	7
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }
                    // DW=1951068 0x001dc55c	mfhi $v1
                    (*ctx).SetU64(3, (*ctx).HI);
                    // DW=1951072 0x001dc560	sll $v1,$v1,6
                    (*ctx).SetS32(3, (int)((*ctx).GetU32(3) << 6));
                    // DW=1951076 0x001dc564	addu $v1,$s1,$v1
                    (*ctx).SetS32(3, (*ctx).GetS32(17) + (*ctx).GetS32(3));
                    // DW=1951080 0x001dc568	xor $v1,$s0,$v1
                    (*ctx).SetU64(3, (*ctx).GetU64(16) ^ (*ctx).GetU64(3));
                    // DW=1951084 0x001dc56c	movn $s2,$zero,$v1
                    if ((*ctx).GetU64(3) != 0UL)
                    {
                        (*ctx).SetU64(18, (*ctx).GetU64(0));
                    }
                    // DW=1951088 0x001dc570	addu $v0,$s2,$zero
                    (*ctx).SetU64(2, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                }
            }
        }
        // DW=1951092 0x001dc574	lq $s0,48($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        // DW=1951096 0x001dc578	lq $s1,32($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        // DW=1951100 0x001dc57c	lq $s2,16($sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        // DW=1951104 0x001dc580	ld $ra,0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        // DW=1951108 0x001dc584	jr $ra
        // PC=1951112 delay: addiu $sp,$sp,64
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        // The 64-byte frame is released before returning through the $ra saved at entry.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
