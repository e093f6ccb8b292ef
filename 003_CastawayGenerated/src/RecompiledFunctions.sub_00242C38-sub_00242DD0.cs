/*
 * Both routines run guest code against the emulated CPU context and RAM, working on 32-bit guest
 * pointers held in registers. sub_00242C38 looks up a signed 16-bit key in a table of bucketed,
 * singly linked nodes, using the key modulo a count as the bucket index. On a miss it builds a
 * node, copies 8 key bytes into it and links it at the head of its bucket. Either way it fills a
 * three-word result at $a0 with the node, the bucket slot address and a 0/1 flag. sub_00242DD0
 * inserts one 32-bit word into a begin/end/capacity array, shifting the tail in place when there
 * is room and otherwise moving everything into a buffer twice the size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>0x00242C38</summary>
    public static unsafe void sub_00242C38(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so no frame is pushed and no
        // register changes. Otherwise registers follow MIPS numbering: 29 is $sp, 31 is $ra, 16 to
        // 21 are $s0 to $s5, 4 to 7 are $a0 to $a3, and 2 and 3 are $v0 and $v1.
        if (RuntimeDispatcher.CheckEntry(0x00242C38, ctx, ram)) return;
        // 00242c38: addiu $sp, $sp, -0x90
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -144);
        // 00242c3c: sq $s0, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetVec(16));
        // 00242c40: sq $s2, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetVec(18));
        // 00242c44: daddu $s0, $a1, $0
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // 00242c48: sq $s4, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(20));
        // 00242c4c: daddu $s2, $a0, $0
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 00242c50: sq $s5, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(21));
        // 00242c54: sq $s1, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetVec(17));
        // 00242c58: daddu $s5, $a2, $0
        (*ctx).SetU64(21, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // 00242c5c: sq $s3, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(19));
        // 00242c60: sd $ra, 0x20($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetU64(31));
        // 00242c68: lw $v0, 0xc($s0)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12));
        // 00242c6c: lh $s3, 0x0($s5)
        (*ctx).SetS32(19, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(21)));
        // 00242c70: bne $v0, $zero, $L00243E3C
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            // The table object in $s0 keeps its bucket count at +0xC. A zero count raises break
            // code 7 before the division.
            RuntimeDispatcher.Break(ctx, ram, 7);
        }
        {
            // The key from $a2 was sign-extended into $s3, but the division is unsigned on the low
            // 32 bits, so a negative key is hashed as a large unsigned value. The remainder in HI
            // becomes the bucket index: key 37 with 8 buckets gives index 5 and slot address
            // array+20.
            uint _lo = (*ctx).GetU32(19), _d = (*ctx).GetU32(2);
            // A zero divisor does not throw in C#. LO is set to all ones and HI to the dividend,
            // so if Break returns, the key itself is used as the index.
            if (_d == 0) { (*ctx).LO = ulong.MaxValue; (*ctx).HI = (ulong)(int)_lo; }
            else { (*ctx).LO = (ulong)(int)(_lo / _d); (*ctx).HI = (ulong)(int)(_lo % _d); }
        }
        // 00242c7c: lw $v1, 0x8($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
        (*ctx).SetU64(5, (*ctx).HI);
        // 00242c8c: sll $v0, $a1, 2
        (*ctx).SetS32(2, (int)(*ctx).GetU32(5) << 2);
        // 00242c90: addu $v0, $v0, $v1
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
        // 00242c94: lw $v1, 0x0($v0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
        // 00242c98: daddu $s4, $a1, $zero
        (*ctx).SetU64(20, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // 00242c9c: beq $v1, $zero, $L00242D12
        if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
        {
            (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            // 00242ca4: lh $v0, 0x0($v1)
            (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3)));
            // Walks the chain from the bucket head. Each node keeps its 16-bit key at +0 and its
            // next pointer at +8, and the walk ends at a null next pointer.
            while (true)
            {
                bool _eq = (*ctx).GetU64(4) == (*ctx).GetU64(2);
                (*ctx).SetU64(6, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                // $a2 is set to the current node before the test, so a match jumps to L0 with the
                // matching node in $a2.
                if (_eq)
                {
                    goto L0;
                }
                // 00242cb0: lw $v1, 0x8($v1)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8));
                // 00242cb4: bne $v1, $zero, $L00242CA4
                if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
                {
                    // The end of the chain was reached with no match, so $a2 is set to zero below,
                    // which selects the insertion path.
                    break;
                }
                // 00242cb8: lh $v0, 0x0($v1)
                (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3)));
            }
        }
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // A nonzero $a2 is the found node. That path only reloads the bucket array at +8 and then
        // writes the result in the stores after the else block.
        L0:
        if (!((*ctx).GetU64(6) == (*ctx).GetU64(0)))
        {
            // 00242ccc: lw $v1, 0x8($s0)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
        }
        else
        {
            // 00242d14: lw $a2, 0xc($s0)
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12));
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16));
            // 00242d20: addiu $a1, $s0, 0x14
            (*ctx).SetS32(5, (*ctx).GetS32(16) + 20);
            (*ctx).SetU64(31, 2370780ul);
            (*ctx).SetS32(8, 1);
            // 00242d2c: jal 0x46B338
            sub_0046B338(ctx, ram);
            (*ctx).SetS32(5, 4980736);
            (*ctx).SetS32(8, 4980736);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -30096);
            (*ctx).SetS32(4, 12);
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(8, (*ctx).GetS32(8) + -30088);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2370816ul);
            (*ctx).SetS32(9, 209);
            // sub_0046B338 received the frame buffer at $sp, the object's +0x14 address, the words
            // at +0xC and +0x10, and 1 in $t0. Its outputs are read back from $sp+0 and $sp+4.
            // sub_003C0748 now gets 12 in $a0, two constant addresses and 209, and its $v0 is kept
            // in $s1 as the new node.
            sub_003C0748(ctx, ram);
            (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
            // Copies 8 bytes from the key pointer in $s5 into the new node at +0 using unaligned
            // left/right loads and stores, so neither address needs 8-byte alignment. The node's
            // next pointer at +8 is then cleared.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (*ctx).GetU32(21) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(21));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (*ctx).GetU32(17) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(17));
            // The word that sub_0046B338 left at $sp+0 decides the next step. If it is nonzero,
            // the count at $sp+4 replaces the old one for indexing before the node is linked.
            bool _eq41 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8, (*ctx).GetU32(0));
            if (!_eq41)
            {
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4));
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // The bucket index is recomputed as the key modulo the count from $sp+4 and kept
                // in $s4, because the earlier index belongs to the old count.
                uint _rn = (*ctx).GetU32(19);
                uint _rd = (*ctx).GetU32(5);
                if (_rd == 0) { (*ctx).LO = ulong.MaxValue; (*ctx).HI = (ulong)(int)_rn; }
                else { (*ctx).LO = (ulong)(int)(_rn / _rd); (*ctx).HI = (ulong)(int)(_rn % _rd); }
                // Here the break check follows the division, unlike the first division. The
                // zero-divisor results are already in LO and HI when Break is raised.
                if ((*ctx).GetU64(5) == (*ctx).GetU64(0))
                {
                    RuntimeDispatcher.Break(ctx, ram, 7);
                }
                (*ctx).SetU64(2, (*ctx).HI);
                (*ctx).SetU64(31, 2370880ul);
                (*ctx).SetU64(20, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // sub_00242AF8 gets the object in $a0 and the new count in $a1. The bucket array
                // at +8 is reloaded after this call, so the link below uses whatever array the
                // object holds then.
                sub_00242AF8(ctx, ram);
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
            (*ctx).SetS32(4, (int)(*ctx).GetU32(20) << 2);
            (*ctx).SetS32(5, 1);
            (*ctx).SetS32(3, (*ctx).GetS32(4) + (*ctx).GetS32(3));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            // Links the node at the head of its bucket. Its next pointer takes the old head, and
            // then the slot at array + index*4 is set to point at the node.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8, (*ctx).GetU32(2));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(17));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetU32(17));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
            // The word at +0x10 goes up by one for each inserted node; the found path leaves it
            // unchanged.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 16, (*ctx).GetU32(2));
            (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(3));
            // The result at $a0 is written as the node pointer, the bucket slot address and 1,
            // where 1 marks a newly inserted node.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(17));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 4, (*ctx).GetU32(4));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 8, (*ctx).GetU32(5));
            int _entryJump = 1;
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 20, (*ctx).GetU32(4));
            if (_entryJump != 0)
            {
                // Jumping to L1 skips the found-path stores, which would otherwise overwrite the
                // result's third word with 0.
                goto L1;
            }
        }
        (*ctx).SetS32(2, (int)(*ctx).GetU32(5) << 2);
        // Found path: the result gets the existing node, its bucket slot address (index*4 plus the
        // array at +8) and 0. The first two words are also stored at $sp+0 and $sp+4.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(6));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(6));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 4, (*ctx).GetU32(2));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4, (*ctx).GetU32(2));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 8, (*ctx).GetU32(0));
        // Both paths return the result address from $a0 in $v0 and restore $s0 to $s5 from the
        // same frame offsets used on entry.
        L1:
        // 00242f68: daddu $v0, $s2, $zero
        (*ctx).SetU64(2, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        // 00242f84: ld $ra, 0x20($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32));
        // 00242f88: jr $ra
        // 00242f8c: addiu $sp, $sp, 0x90
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 144);
        // $sp is back at its entry value before OnReturn receives the restored $ra.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>0x00242DD0</summary>
    public static unsafe void sub_00242DD0(CpuContext* ctx, byte* ram)
    {
        // $a0 points to a three-word record holding begin at +0, end at +4 and capacity end at +8.
        // $a1 is the insert position within it, and $a2 points to the 32-bit value to insert.
        if (RuntimeDispatcher.CheckEntry(0x00242DD0, ctx, ram)) return;
        // 00242dd0: addiu $sp, $sp, -0x70
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -112);
        // 00242dd4: sq $s1, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(17));
        // 00242dd8: sq $s2, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(18));
        // 00242ddc: daddu $s1, $a0, $zero
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 00242de0: sq $s3, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(19));
        // 00242de4: daddu $s2, $a1, $zero
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // 00242de8: sq $s0, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetVec(16));
        // 00242dec: sq $s4, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(20));
        // 00242df0: sq $s5, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(21));
        // 00242df4: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 00242e00: lw $v1, 0x4($s1)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4));
        // 00242e04: lw $v0, 0x8($s1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8));
        // 00242e08: bne $v1, $v0, $L00242E44
        bool _same = (*ctx).GetU64(3) == (*ctx).GetU64(2);
        (*ctx).SetU64(19, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // End differs from capacity end, so there is room for one more word and the elements are
        // shifted in place.
        if (!_same)
        {
            // 00242e10: sltu $v0, $s3, $s2
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(19) < (*ctx).GetU64(18) ? 1 : 0));
            // 00242e14: bne $v0, $zero, $L00242E24
            bool _ne = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            // 00242e18: daddu $s0, $s3, $zero
            (*ctx).SetU64(16, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            // $s0 becomes the address the value is read from after the shift. If the value pointer
            // is at or past the position but before end, the value itself moves up one word, so
            // $s0 is advanced by 4. A pointer below the position, or at or past end, is used
            // unchanged.
            if (!_ne)
            {
                // 00242e1c: sltu $v0, $s3, $v1
                (*ctx).SetU64(2, (ulong)((*ctx).GetU64(19) < (*ctx).GetU64(3) ? 1 : 0));
                // 00242e20: addiu $s0, $s3, 0x4
                (*ctx).SetS32(16, (*ctx).GetS32(19) + 4);
                if ((*ctx).GetU64(2) == 0ul)
                {
                    (*ctx).SetU64(16, (*ctx).GetU64(19));
                }
            }
            // 00242e28: lw $v0, -0x4($v1)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294967292));
            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // The last element is copied first into the free word at end. This means the shifted
            // range below only covers the position up to end-4.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(2));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4));
            (*ctx).SetS32(6, (*ctx).GetS32(4) + -4);
            (*ctx).SetS32(6, (*ctx).GetS32(6) - (*ctx).GetS32(18));
            // 00242e40: jal 0x47C384
            (*ctx).SetU64(31, 2371136ul);
            (*ctx).SetS32(4, (*ctx).GetS32(4) - (*ctx).GetS32(6));
            // sub_0047C384 receives destination pos+4, source pos and a length of end-4-pos bytes.
            // For example, with pos at begin+4 and end at begin+16, it gets begin+8, begin+4 and
            // 8. The value is then read through $s0 and stored at pos, and end grows by 4.
            sub_0047C384(ctx, ram);
            // 00242e48: lw $v1, 0x0($s0)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            // 00242e50: sw $v1, 0x0($s2)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(3));
            // 00242e54: lw $v0, 0x4($s1)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4));
            // 00242e5c: addiu $v0, $v0, 0x4
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 4);
            // 00242e60: sw $v0, 0x4($s1)
            int _edJT00242E44 = 1;
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4, (*ctx).GetU32(2));
            // The in-place path jumps straight to the register restore, leaving begin and capacity
            // end unchanged.
            if (_edJT00242E44 != 0) { goto L1; }
        }
        // 00242e64: lw $v0, 0x0($s1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        (*ctx).SetS32(4, 1);
        // 00242e78: subu $v0, $v1, $v0
        (*ctx).SetS32(2, (*ctx).GetS32(3) - (*ctx).GetS32(2));
        // 00242e7c: sra $v0, $v0, 2
        (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
        (*ctx).SetS32(3, (int)(*ctx).GetU32(2) << 1);
        // The array is full. The element count is (end-begin)>>2, and the new capacity is twice
        // that, or 1 when the array is empty. With 3 elements the capacity becomes 6, which is 24
        // bytes.
        if ((*ctx).GetU64(2) != 0ul)
        {
            (*ctx).SetU64(4, (*ctx).GetU64(3));
        }
        // A zero capacity skips sub_003C0748 and leaves the new begin in $s20 and the byte size in
        // $s21 at zero.
        bool _eq57 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, (int)(*ctx).GetU32(4) << 2);
        if (!_eq57)
        {
            (*ctx).SetS32(5, 4980736);
            (*ctx).SetS32(8, 4980736);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -30096);
            (*ctx).SetS32(8, (*ctx).GetS32(8) + -30088);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(9, 209);
            (*ctx).SetU64(31, 2371232ul);
            (*ctx).SetU64(21, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // sub_003C0748 gets the byte size in $a0, along with the same constant arguments and
            // 209 as in sub_00242C38. Its $v0 becomes the new begin in $s20, and the byte size is
            // kept in $s21 to compute the new capacity end.
            sub_003C0748(ctx, ram);
            int _edJT00242F44 = 1;
            (*ctx).SetU64(20, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            if (_edJT00242F44 != 0) { goto L0; }
        }
        (*ctx).SetU64(20, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(21, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // The words before the position go to sub_00463750 with destination new begin, source old
        // begin and length pos-begin bytes.
        L0:
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        (*ctx).SetS32(16, (*ctx).GetS32(18) - (*ctx).GetS32(5));
        (*ctx).SetU64(31, 2371268ul);
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // The value is stored at the $v0 returned by sub_00463750 plus the copied length. The
        // words from pos to the old end are then copied so they start one word after the value.
        sub_00463750(ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(16));
        (*ctx).SetS32(4, (*ctx).GetS32(2) + 4);
        (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        // The value is read through the original $a2 before the old buffer reaches sub_003C0540,
        // so a value that lives inside the old array is still readable.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2), (*ctx).GetU32(3));
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4));
        (*ctx).SetS32(16, (*ctx).GetS32(16) - (*ctx).GetS32(18));
        (*ctx).SetU64(31, 2371304ul);
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // 00242f34: jal 0x463750
        sub_00463750(ctx, ram);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4));
        (*ctx).SetS32(16, (*ctx).GetS32(2) + (*ctx).GetS32(16));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1 : 0));
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        }
        else
        {
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
            while (true)
            {
                (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1 : 0));
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                {
                    break;
                }
                (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
            }
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        }
        {
            bool _eq69 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (*ctx).GetS32(20) + (*ctx).GetS32(21));
            // A null old begin is not passed to sub_003C0540. In both cases $v0 ends as new begin
            // plus byte size, which is the new capacity end.
            if (!_eq69)
            {
                (*ctx).SetU64(31, 2371380ul);
                sub_003C0540(ctx, ram);
                (*ctx).SetS32(2, (*ctx).GetS32(20) + (*ctx).GetS32(21));
            }
        }
        // The record is rewritten with the new end (the second copy's $v0 plus the tail length),
        // the capacity end and the new begin. This happens only after both copies and the release
        // call.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4, (*ctx).GetU32(16));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8, (*ctx).GetU32(2));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(20));
        L1:
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
        // The 0x70-byte frame is popped and OnReturn gets the restored $ra, as in sub_00242C38.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
