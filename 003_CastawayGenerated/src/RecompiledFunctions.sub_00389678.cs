/*
 * Runs the MIPS routine at PS2 address 0x389678 against the emulated registers and RAM, and
 * returns in $2 the word stored at 0x52ABEC. When a1 ($5) is zero it only saves registers, reads
 * that word and returns. Otherwise it takes the last entry of a pointer array, with the count at
 * 0x529958 and the base at 0x529960, into $20. It passes the stack slots at sp and sp+16 to
 * sub_003B5168 and looks each one up through sub_003A2AB8 against $20+12, keeping the float at +12
 * of each result. It then walks the list that starts at a0 and calls sub_003A26B0 twice, pairing
 * each slot with a node that carries one of those floats. Last, it drops a 16-bit count on the
 * object referenced from each of the two slots.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// PS2 0x00389678
    /// </summary>
    public static unsafe void sub_00389678(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for 0x389678, the call ends here before
        // the stack frame is built, so none of the register or memory writes below take place.
        if (RuntimeDispatcher.CheckEntry(0x389678, ctx, ram)) return;

        {
            // addiu $29, $29, -176
            (*ctx).SetS32(29, ((*ctx).GetS32(29) + -176));
            // sq $16, 144($29)
            Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(144)), (*ctx).GetVec(16));
            // sq $17, 128($29)
            Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(128)), (*ctx).GetVec(17));
            // daddu $16, $4, $0
            (*ctx).SetU64(16, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
            // sq $18, 112($29)
            Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(112)), (*ctx).GetVec(18));
            // sq $19, 96($29)
            Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(96)), (*ctx).GetVec(19));
            // sq $20, 80($29)
            Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(80)), (*ctx).GetVec(20));
            // sd $31, 64($29)
            Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(64)), (*ctx).GetU64(31));
        }
        // beq $5, $0
        if (unchecked((*ctx).GetU64(5)) == unchecked((*ctx).GetU64(0)))
        {
            // swc1 $f20, 160($29)
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(160)), (*ctx).GetFpuBits(20));
            // lui $3, 0x53
            (*ctx).SetS32(3, 5439488);
            // lw $2, -0x5414($3)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3)) + 4294945772u));
        }
        else
        {
            // swc1 $f20, 160($29)
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(160)), (*ctx).GetFpuBits(20));
            // lui $2, 0x53
            (*ctx).SetS32(2, 5439488);
            // lui $5, 0x4e
            (*ctx).SetS32(5, 5111808);
            // lw $3, -0x66a8($2)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2)) + 4294941016u));
            // daddu $4, $29, $0
            (*ctx).SetU64(4, unchecked((*ctx).GetU64(29) + (*ctx).GetU64(0)));
            // addiu $2, $2, -0x66a8
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -26280);
            // addiu $5, $5, 0x26f0
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 9968);
            // lw $6, 8($2)
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2)) + (uint)((int)(8))));
            // sll $3, $3, 2
            (*ctx).SetS32(3, ((int)((uint)((*ctx).GetU32(3)) << 2)));
            // daddu $17, $16, $0
            (*ctx).SetU64(17, unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0)));
            // lui $19, 0x4a
            (*ctx).SetS32(19, 4849664);
            // addu $3, $3, $6
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(6));
            // jal 0x3b5168
            (*ctx).SetU64(31, 3708640u);
            // lw $20, -4($3)
            (*ctx).SetS32(20, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3)) + 4294967292u));
            // The load into $20 comes before this call because it fills the jal delay slot and
            // must run first. $3 now holds base + count*4, so $20 gets the array entry at index
            // count-1. Example: count 3 and base 0x1000 give $3 = 0x100C, and $20 = the word at
            // 0x1008. This call gets a0 = sp and a1 = 0x4E26F0. $17 (a copy of the original a0)
            // and $20 are callee-saved, so both survive it.
            sub_003B5168(ctx, ram);
            // lui $5, 0x4e
            (*ctx).SetS32(5, 5111808);
            // addiu $4, $29, 0x10
            (*ctx).SetS32(4, (*ctx).GetS32(29) + 16);
            // addiu $5, $5, 0x26f8
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 9976);
            // jal 0x3b5168
            (*ctx).SetU64(31, 3708660u);
            // addiu $16, $20, 0xc
            (*ctx).SetS32(16, (*ctx).GetS32(20) + 12);
            // The second call does the same with a0 = sp+16 and a1 = 0x4E26F8. $16 is switched to
            // $20+12 in the delay slot, which is why the original a0 was copied into $17 earlier.
            sub_003B5168(ctx, ram);
            // daddu $5, $29, $0
            (*ctx).SetU64(5, unchecked((*ctx).GetU64(29) + (*ctx).GetU64(0)));
            // jal 0x3a2ab8
            (*ctx).SetU64(31, 3708672u);
            // daddu $4, $16, $0
            (*ctx).SetU64(4, unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0)));
            // Looks up the sp slot against $20+12 (a0 = $20+12, a1 = sp). The result is moved into
            // callee-saved $18 because the next call overwrites $2.
            sub_003A2AB8(ctx, ram);
            // daddu $18, $2, $0
            (*ctx).SetU64(18, unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0)));
            // daddu $4, $16, $0
            (*ctx).SetU64(4, unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0)));
            // jal 0x3a2ab8
            (*ctx).SetU64(31, 3708688u);
            // addiu $5, $29, 0x10
            (*ctx).SetS32(5, (*ctx).GetS32(29) + 16);
            // Does the same lookup for the sp+16 slot. The word at +12 of each result passes
            // through an FPU register and is parked at sp+0x30 and sp+0x34. This keeps both values
            // across the calls that follow, so each can later be reloaded into $f20.
            sub_003A2AB8(ctx, ram);
            // lwc1 $f0, 0xc($18)
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(18)) + (uint)((int)(12))));
            // swc1 $f0, 0x30($29)
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(48)), (*ctx).GetFpuBits(0));
            // lwc1 $f1, 0xc($2)
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2)) + (uint)((int)(12))));
            // swc1 $f1, 0x34($29)
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(52)), (*ctx).GetFpuBits(1));
            // beq $17, $0
            if (unchecked((*ctx).GetU64(17)) != unchecked((*ctx).GetU64(0)))
            {
                // addiu $16, $29, 0x20
                (*ctx).SetS32(16, (*ctx).GetS32(29) + 32);
                // addiu $4, $17, 0x10
                (*ctx).SetS32(4, (*ctx).GetS32(17) + 16);
                // Walks a linked list whose head is the original a0 and whose next pointer sits at
                // +0x48. A zero head skips the loop; otherwise each node is visited in turn until
                // a zero link is read. $16 is set to sp+32 once, before the loop, and keeps that
                // value across the calls.
                do
                {
                    // daddu $5, $16, $0
                    (*ctx).SetU64(5, unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                    // jal 0x3a3c60
                    (*ctx).SetU64(31, 3708732u);
                    // daddu $6, $16, $0
                    (*ctx).SetU64(6, unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                    // Each node is handed to sub_003A3C60 with a0 = node+16, and with both a1 and
                    // a2 = sp+32, so the same stack buffer is passed twice. The next a0 is
                    // computed from the new link before the loop test; after the last node it is
                    // just 16 and goes unused.
                    sub_003A3C60(ctx, ram);
                    // lw $17, 0x48($17)
                    (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17)) + (uint)((int)(72))));
                    // addiu $4, $17, 0x10
                    (*ctx).SetS32(4, (*ctx).GetS32(17) + 16);
                    // bne $17, $0
                } while (unchecked((*ctx).GetU64(17)) != unchecked((*ctx).GetU64(0)));
            }
            // lw $6, -0x9e0($19)
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(19)) + 4294964768u));
            // lwc1 $f20, 0x30($29)
            (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(48))));
            // beq $6, $0
            if (unchecked((*ctx).GetU64(6)) == unchecked((*ctx).GetU64(0)))
            {
                // lui $2, 0x53
                (*ctx).SetS32(2, 5439488);
                // ori $5, $0, 0x10
                (*ctx).SetS32(5, ((int)((ulong)(0) | (ulong)(uint)(16))));
                // jal 0x3ad6b8
                (*ctx).SetU64(31, 3708868u);
                // lw $4, -0x66e8($2)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2)) + 4294940952u));
                // This branch runs when the list head at 0x49F620 is zero, so no node is waiting
                // there to be reused. A new node comes from sub_003AD6B8 with a0 = the word at
                // 0x529918 and a1 = 16, and the returned pointer goes into both $16 and $18.
                sub_003AD6B8(ctx, ram);
                // daddu $16, $2, $0
                (*ctx).SetU64(16, unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                // ori $5, $0, 0x6
                (*ctx).SetS32(5, ((int)((ulong)(0) | (ulong)(uint)(6))));
                // daddu $4, $16, $0
                (*ctx).SetU64(4, unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                // jal 0x3acb48
                (*ctx).SetU64(31, 3708888u);
                // daddu $18, $16, $0
                (*ctx).SetU64(18, unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                // After sub_003ACB48 is called with the new node and 6, the first saved float is
                // written to node+12 and the constant address 0x4F8B98 to node+8.
                sub_003ACB48(ctx, ram);
                // lui $3, 0x50
                (*ctx).SetS32(3, 5242880);
                // swc1 $f20, 0xc($16)
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16)) + (uint)((int)(12)), (*ctx).GetFpuBits(20));
                // addiu $3, $3, -0x7468
                (*ctx).SetS32(3, (*ctx).GetS32(3) + -29800);
                // sw $3, 0x8($16)
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16)) + (uint)((int)(8)), (*ctx).GetU32(3));
            }
            else
            {
                // lw $2, 0($6)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(6))));
                // lui $3, 0x4a
                (*ctx).SetS32(3, 4849664);
                // lw $4, 0xc($6)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(6)) + (uint)((int)(12))));
                // lw $5, -0x208c($3)
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3)) + 4294958964u));
                // ori $7, $2, 0x4
                (*ctx).SetU64(7, (*ctx).GetU64(2) | (ulong)(uint)(4));
                // sw $4, -0x9e0($19)
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(19)) + 4294964768u, (*ctx).GetU32(4));
                // sw $7, 0($6)
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(6)), (*ctx).GetU32(7));
                // lw $4, 0x4($5)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(5)) + (uint)((int)(4))));
                // lw $2, 0($5)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(5))));
                // slt $2, $4, $2
                (*ctx).SetU64(2, (ulong)(((*ctx).GetS64(4) < (*ctx).GetS64(2)) ? 1 : 0));
                // beq $2, $0
                if (unchecked((*ctx).GetU64(2)) == unchecked((*ctx).GetU64(0)))
                {
                    // addiu $2, $0, -5
                    (*ctx).SetS32(2, unchecked((int)((ulong)(0) + (ulong)(-5))));
                    // and $2, $7, $2
                    (*ctx).SetU64(2, (*ctx).GetU64(7) & (*ctx).GetU64(2));
                    // sw $2, 0($6)
                    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(6)), (*ctx).GetU32(2));
                }
                else
                {
                    // lw $2, 0x8($5)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(5)) + (uint)((int)(8))));
                    // sll $3, $4, 2
                    (*ctx).SetS32(3, ((int)((uint)((*ctx).GetU32(4)) << 2)));
                    // addiu $4, $4, 0x1
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                    // addu $3, $3, $2
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                    // sw $6, 0($3)
                    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(3)), (*ctx).GetU32(6));
                    // sw $4, 0x4($5)
                    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(5)) + (uint)((int)(4)), (*ctx).GetU32(4));
                }
                // swc1 $f20, 0xc($6)
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(6)) + (uint)((int)(12)), (*ctx).GetFpuBits(20));
                // daddu $18, $6, $0
                (*ctx).SetU64(18, unchecked((*ctx).GetU64(6) + (*ctx).GetU64(0)));
            }
            // addiu $4, $20, 0xc
            (*ctx).SetS32(4, (*ctx).GetS32(20) + 12);
            // daddu $6, $18, $0
            (*ctx).SetU64(6, unchecked((*ctx).GetU64(18) + (*ctx).GetU64(0)));
            // daddu $17, $4, $0
            (*ctx).SetU64(17, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
            // jal 0x3a26b0
            (*ctx).SetU64(31, 3708924u);
            // daddu $5, $29, $0
            (*ctx).SetU64(5, unchecked((*ctx).GetU64(29) + (*ctx).GetU64(0)));
            // Both branches leave the node in $18. A reused node is unlinked by copying its word
            // at +12 into the head at 0x49F620, and the bit with value 4 is set in its flags at
            // +0. The node is appended to the array at +8 of the structure that 0x49DF74 points to
            // when that structure's count at +4 is below its limit at +0. Example: count 2 and
            // limit 4 store the node at index 2 and raise the count to 3. When the structure is
            // full, the bit is cleared again (and with -5). In both cases the node's +12 is then
            // overwritten with the float. This call gets a0 = $20+12, a1 = sp and a2 = the node.
            sub_003A26B0(ctx, ram);
            // lw $6, -0x9e0($19)
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(19)) + 4294964768u));
            // lwc1 $f20, 0x34($29)
            (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(52))));
            // beq $6, $0
            if (unchecked((*ctx).GetU64(6)) == unchecked((*ctx).GetU64(0)))
            {
                // lui $2, 0x53
                (*ctx).SetS32(2, 5439488);
                // ori $5, $0, 0x10
                (*ctx).SetS32(5, ((int)((ulong)(0) | (ulong)(uint)(16))));
                // jal 0x3ad6b8
                (*ctx).SetU64(31, 3709044u);
                // lw $4, -0x66e8($2)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2)) + 4294940952u));
                // Repeats the node setup for the second float, now reloaded from sp+0x34, using
                // the same empty-list allocation: sub_003AD6B8 with the word at 0x529918 and 16.
                sub_003AD6B8(ctx, ram);
                // daddu $16, $2, $0
                (*ctx).SetU64(16, unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                // ori $5, $0, 0x6
                (*ctx).SetS32(5, ((int)((ulong)(0) | (ulong)(uint)(6))));
                // jal 0x3acb48
                (*ctx).SetU64(31, 3709060u);
                // daddu $4, $16, $0
                (*ctx).SetU64(4, unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                // Here the node pointer is copied to $6 rather than $18, because the second
                // sub_003A26B0 call takes its node from $6 on either branch.
                sub_003ACB48(ctx, ram);
                // lui $3, 0x50
                (*ctx).SetS32(3, 5242880);
                // swc1 $f20, 0xc($16)
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16)) + (uint)((int)(12)), (*ctx).GetFpuBits(20));
                // addiu $3, $3, -0x7468
                (*ctx).SetS32(3, (*ctx).GetS32(3) + -29800);
                // daddu $6, $16, $0
                (*ctx).SetU64(6, unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                // sw $3, 0x8($16)
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16)) + (uint)((int)(8)), (*ctx).GetU32(3));
            }
            else
            {
                // lw $2, 0($6)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(6))));
                // lui $3, 0x4a
                (*ctx).SetS32(3, 4849664);
                // lw $4, 0xc($6)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(6)) + (uint)((int)(12))));
                // lw $5, -0x208c($3)
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3)) + 4294958964u));
                // ori $7, $2, 0x4
                (*ctx).SetU64(7, (*ctx).GetU64(2) | (ulong)(uint)(4));
                // sw $4, -0x9e0($19)
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(19)) + 4294964768u, (*ctx).GetU32(4));
                // sw $7, 0($6)
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(6)), (*ctx).GetU32(7));
                // lw $4, 0x4($5)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(5)) + (uint)((int)(4))));
                // lw $2, 0($5)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(5))));
                // slt $2, $4, $2
                (*ctx).SetU64(2, (ulong)(((*ctx).GetS64(4) < (*ctx).GetS64(2)) ? 1 : 0));
                // beq $2, $0
                if (unchecked((*ctx).GetU64(2)) == unchecked((*ctx).GetU64(0)))
                {
                    // addiu $2, $0, -5
                    (*ctx).SetS32(2, unchecked((int)((ulong)(0) + (ulong)(-5))));
                    // and $2, $7, $2
                    (*ctx).SetU64(2, (*ctx).GetU64(7) & (*ctx).GetU64(2));
                    // sw $2, 0($6)
                    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(6)), (*ctx).GetU32(2));
                }
                else
                {
                    // lw $2, 0x8($5)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(5)) + (uint)((int)(8))));
                    // sll $3, $4, 2
                    (*ctx).SetS32(3, ((int)((uint)((*ctx).GetU32(4)) << 2)));
                    // addiu $4, $4, 0x1
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                    // addu $3, $3, $2
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                    // sw $6, 0($3)
                    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(3)), (*ctx).GetU32(6));
                    // sw $4, 0x4($5)
                    Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(5)) + (uint)((int)(4)), (*ctx).GetU32(4));
                }
                // swc1 $f20, 0xc($6)
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(6)) + (uint)((int)(12)), (*ctx).GetFpuBits(20));
            }
            // addiu $5, $29, 0x10
            (*ctx).SetS32(5, (*ctx).GetS32(29) + 16);
            // jal 0x3a26b0
            (*ctx).SetU64(31, 3709092u);
            // daddu $4, $17, $0
            (*ctx).SetU64(4, unchecked((*ctx).GetU64(17) + (*ctx).GetU64(0)));
            // Pairs the sp+16 slot with the second node: a0 = $17 (which still holds $20+12), a1 =
            // sp+16, a2 = $6. The reuse path updates the list head and the tracking array exactly
            // as in the first round.
            sub_003A26B0(ctx, ram);
            // lui $2, 0x53
            (*ctx).SetS32(2, 5439488);
            // lw $5, 0x10($29)
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(16))));
            // lw $16, -0x5414($2)
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2)) + 4294945772u));
            // lhu $2, 0($5)
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(5))));
            // addiu $2, $2, -0x1
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            // andi $3, $2, 0xffff
            (*ctx).SetU64(3, (*ctx).GetU64(2) & (ulong)(uint)(65535ul));
            // sh $2, 0($5)
            Ps2Memory.Write16(ctx, ram, unchecked((*ctx).GetU32(5)), (ushort)((*ctx).GetU32(2)));
            // bne $3, $0
            if (unchecked((*ctx).GetU64(3)) == unchecked((*ctx).GetU64(0)))
            {
                // lhu $6, 4($5)
                (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(5)) + (uint)((int)(4))));
                // lui $2, 0x53
                (*ctx).SetS32(2, 5439488);
                // lw $4, -0x66e8($2)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2)) + 4294940952u));
                // jal 0x3ad7f8
                (*ctx).SetU64(31, 3709144u);
                // addiu $6, $6, 0x9
                (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
                // This function never writes the slot at sp+16, so the pointer read from it comes
                // from the calls that received sp+16. The halfword at +0 of that object drops by
                // one. sub_003AD7F8 is called only when the result is exactly 0 in the low 16
                // bits, with a0 = the word at 0x529918, a1 = the pointer and a2 = the halfword at
                // +4 plus 9. Example: 1 becomes 0 and triggers the call; 0 wraps to 0xFFFF and
                // does not. $16 was loaded from 0x52ABEC just before this, so the return value is
                // read after all the earlier calls, not at entry.
                sub_003AD7F8(ctx, ram);
            }
            // lw $5, 0($29)
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29))));
            // lhu $2, 0($5)
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(5))));
            // addiu $2, $2, -0x1
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            // andi $3, $2, 0xffff
            (*ctx).SetU64(3, (*ctx).GetU64(2) & (ulong)(uint)(65535ul));
            // sh $2, 0($5)
            Ps2Memory.Write16(ctx, ram, unchecked((*ctx).GetU32(5)), (ushort)((*ctx).GetU32(2)));
            // bne $3, $0
            if (unchecked((*ctx).GetU64(3)) == unchecked((*ctx).GetU64(0)))
            {
                // lhu $6, 4($5)
                (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(5)) + (uint)((int)(4))));
                // lui $2, 0x53
                (*ctx).SetS32(2, 5439488);
                // lw $4, -0x66e8($2)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2)) + 4294940952u));
                // jal 0x3ad7f8
                (*ctx).SetU64(31, 3709188u);
                // addiu $6, $6, 0x9
                (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
                // Applies the same release to the pointer at sp, after the one at sp+16; a0 again
                // comes from the word at 0x529918.
                sub_003AD7F8(ctx, ram);
            }
            // daddu $2, $16, $0
            (*ctx).SetU64(2, unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0)));
        }
        {
            // lq $16, 144($29)
            (*ctx).SetVec(16, unchecked(Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(144)))));
            // lq $17, 128($29)
            (*ctx).SetVec(17, unchecked(Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(128)))));
            // lq $18, 112($29)
            (*ctx).SetVec(18, unchecked(Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(112)))));
            // lq $19, 96($29)
            (*ctx).SetVec(19, unchecked(Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(96)))));
            // lq $20, 80($29)
            (*ctx).SetVec(20, unchecked(Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(80)))));
            // ld $31, 64($29)
            (*ctx).SetU64(31, unchecked(Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(64)))));
            // lwc1 $f20, 0xa0($29)
            (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(160))));
            // addiu $29, $29, 0xb0
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 176);
            // jr $31
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            // Both paths meet here with $2 holding the word from 0x52ABEC. The saved $16-$20
            // quadwords, $31 and $f20 are reloaded from the frame, and $29 rises by the 176 it
            // dropped on entry, before control returns through RuntimeDispatcher.OnReturn.
            return;
        }
    }
}
