using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// With a1 of 0 or less, or a1 of 1 and bit 4 set in the picked entry, this builds an object in
    /// s1 and fills four entries with offsets. Otherwise it returns a word from memory. s0-s4, f20
    /// and ra are saved in the 0x80-byte frame and restored on both paths.
    /// </summary>
    public static unsafe void sub_00383D40(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the routine returns before sp or any register is
        // changed.
        if (RuntimeDispatcher.CheckEntry(0x0038_3D40, ctx, ram))
            return;

        // MIPS: 00383D40: addiu $sp,$sp,-0x80
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -128);
        (*ctx).SetU64(2, ((*ctx).GetS64(5) < 2L) ? 1UL : 0UL);
        // MIPS: 00383D48: sq $s2,0x40($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x40, (*ctx).GetVec(18));
        // MIPS: 00383D4C: sq $s0,0x60($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x60, (*ctx).GetVec(16));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // MIPS: 00383D54: sq $s1,0x50($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x50, (*ctx).GetVec(17));
        // MIPS: 00383D58: sq $s3,0x30($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x30, (*ctx).GetVec(19));
        // MIPS: 00383D5C: sq $s4,0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x20, (*ctx).GetVec(20));
        // MIPS: 00383D60: sd $ra,0x10($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0x10, (*ctx).GetU64(31));
        // MIPS: 00383D64: beql $v0,$zero,$L0
        bool br___L0 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
        // MIPS: 00383D6C: swc1 $f20,0x70($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0x70, (*ctx).GetFpuBits(20));
        // a1 is compared as a signed 64-bit value. Any a1 of 2 or more skips the body, and 1 or
        // less takes it.
        bool skipBody = br___L0;
        if (!br___L0)
        {
            // MIPS: 00383D70: addiu $v0,$zero,0x1
            (*ctx).SetS32(2, 1);
            // Only an a1 of exactly 1 replaces the source with a table entry. An a1 of 0 or below
            // keeps a0 as the source in s0.
            bool br___L1 = !((*ctx).GetU64(5) == (*ctx).GetU64(2));
            // MIPS: 00383D78: daddu $s0,$s2,$zero
            (*ctx).SetU64(16, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // The index word at 0x530000 - 0x66A8 = 0x529958 counts from 1 into the pointer array
            // whose base is stored at 0x529960. An index of 3 reads base+8.
            if (!br___L1)
            {
                (*ctx).SetS32(2, 5439488);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xFFFF_9958));
                // MIPS: 00383D84: addiu $v0,$v0,-0x66a8
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -26280);
                // MIPS: 00383D88: lw $a0,0x8($v0)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0x0000_0008));
                // MIPS: 00383D8C: sll $v1,$v1,0x2
                (*ctx).SetS32(3, (int)(*ctx).GetU32(3) << 2);
                // MIPS: 00383D90: addu $v1,$v1,$a0
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(4));
                // MIPS: 00383D94: lw $v1,-0x4($v1)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0xFFFF_FFFC));
                // MIPS: 00383D98: lw $v0,0x0($v1)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0x0000_0000));
                // MIPS: 00383D9C: sra $v0,$v0,0x4
                (*ctx).SetS32(2, (*ctx).GetS32(2) >> 4);
                // MIPS: 00383DA0: andi $v0,$v0,0x1
                (*ctx).SetU64(2, (*ctx).GetU64(2) & 1UL);
                // MIPS: 00383DA4: xori $v0,$v0,0x1
                (*ctx).SetU64(2, (*ctx).GetU64(2) ^ 1UL);
                // MIPS: 00383DA8: beq $v0,$zero,$L1
                bool br___L1_2 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                // MIPS: 00383DAC: daddu $s0,$v1,$zero
                (*ctx).SetU64(16, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                // For a1 of 1, the body runs only when bit 4 of the picked entry's first word is
                // set. s0 holds that entry in either case.
                skipBody = !br___L1_2;
            }
        }
        // The skip path returns the word at 0x530000 - 0x5414 = 0x52ABEC in v0. The body path
        // returns s1.
        if (skipBody)
        {
            (*ctx).SetS32(3, 5439488);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0xFFFF_ABEC));
        }
        else
        {
            (*ctx).SetS32(2, 5439488);
            // MIPS: 00383DBC: addiu $a1,$zero,0x24
            (*ctx).SetS32(5, 36);
            // MIPS: 00383DC0: jal $ACFC8
            (*ctx).SetU64(31, 3685832UL);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xFFFF_991C));
            // The v0 result becomes s1, the object this routine builds and returns.
            sub_003ACFC8(ctx, ram);
            // MIPS: 00383DC8: daddu $s1,$v0,$zero
            (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // MIPS: 00383DCC: addiu $a1,$zero,0x1b
            (*ctx).SetS32(5, 27);
            // MIPS: 00383DD0: jal $ACB48
            (*ctx).SetU64(31, 3685848UL);
            // MIPS: 00383DD4: daddu $a0,$s1,$zero
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_003ACB48(ctx, ram);
            (*ctx).SetS32(3, 5177344);
            // MIPS: 00383DDC: addiu $a1,$zero,0x8
            (*ctx).SetS32(5, 8);
            // MIPS: 00383DE0: addiu $v1,$v1,0x1340
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 4928);
            // MIPS: 00383DE4: addiu $a0,$s1,0xc
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 12);
            // MIPS: 00383DE8: jal $A2418
            (*ctx).SetU64(31, 3685872UL);
            // MIPS: 00383DEC: sw $v1,0x8($s1)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x8, (*ctx).GetU32(3));
            // The +8 word holds 0x4F1340 while sub_003A2418 runs on s1+12 with 8. It is replaced
            // by 0x4F4438 after the call returns.
            sub_003A2418(ctx, ram);
            // Byte +0x20 is zeroed before the word at +0x20 is read, so the word written back
            // keeps that byte (its low byte on this little-endian machine) as zero.
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(17) + 0x20, (byte)(*ctx).GetU32(0));
            (*ctx).SetS32(5, -257);
            (*ctx).SetS32(6, -513);
            (*ctx).SetS32(2, 5177344);
            // MIPS: 00383E00: lw $v1,0x20($s1)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x0000_0020));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 17464);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x8, (*ctx).GetU32(2));
            // MIPS: 00383E04: daddu $a0,$s2,$zero
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(5));
            (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(6));
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3685924UL);
            // -257 and -513 are ~0x100 and ~0x200, so bits 8 and 9 are cleared. A word of 0x0FFF
            // becomes 0x0F00 after the byte store and 0x0C00 after these masks.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x20, (*ctx).GetU32(3));
            // a0 is the caller's first argument, and a1 points at the 16 bytes at sp+0, which are
            // read back afterwards as four floats. s2 is then reused for the base 0x4A0000, which
            // is why the caller's s2 was saved on entry.
            sub_0038B190(ctx, ram);
            // MIPS: 00383E30: lwc1 $f3,0x20($s0)
            (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x0000_0020));
            (*ctx).SetS32(2, 4849664);
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x0000_0008));
            // MIPS: 00383E3C: daddu $s2,$v0,$zero
            (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x0000_0000));
            (*ctx).F[20] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[3]);
            (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x0000_0004));
            (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x0000_000C));
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xFFFF_F620));
            // Each offset is a buffer float minus a float of s0. +0 and +8 subtract s0+0x20, and
            // +4 and +0xC subtract s0+0x24. Each result replaces its input in the buffer. With
            // s0+0x20 = 10, s0+0x24 = 5 and buffer {12, 7, 30, 9}, the buffer becomes {2, 2, 20,
            // 4}. f20 keeps the +8 result for the first entry.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0x0000_0008, (*ctx).GetFpuBits(20));
            // MIPS: 00383E58: lwc1 $f0,0x20($s0)
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x0000_0020));
            // MIPS: 00383E5C: sub.s $f1,$f1,$f0
            (*ctx).F[1] = Ps2Float.Sub((*ctx).F[1], (*ctx).F[0]);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0x0000_0000, (*ctx).GetFpuBits(1));
            // MIPS: 00383E64: lwc1 $f0,0x24($s0)
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x0000_0024));
            // MIPS: 00383E68: sub.s $f2,$f2,$f0
            (*ctx).F[2] = Ps2Float.Sub((*ctx).F[2], (*ctx).F[0]);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0x0000_0004, (*ctx).GetFpuBits(2));
            // MIPS: 00383E70: lwc1 $f0,0x24($s0)
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x0000_0024));
            // MIPS: 00383E74: sub.s $f3,$f3,$f0
            (*ctx).F[3] = Ps2Float.Sub((*ctx).F[3], (*ctx).F[0]);
            // MIPS: 00383E78: beql $a2,$zero,$L2
            bool br___L2 = ((*ctx).GetU64(6) == (*ctx).GetU64(0));
            // This is the last read through s0. From here on, s0 may be overwritten by a newly
            // allocated entry, so every offset must be computed before this point.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0x0000_000C, (*ctx).GetFpuBits(3));
            // The entry comes from a list whose head word is at 0x4A0000 - 0x9E0 = 0x49F620. A
            // zero head means the list is empty, and a new entry is made instead.
            if (!br___L2)
            {
                // MIPS: 00383E80: lw $v0,0x0($a2)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0x0000_0000));
                (*ctx).SetS32(3, 4849664);
                // MIPS: 00383E88: lw $a0,0xc($a2)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0x0000_000C));
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0xFFFF_DF74));
                // MIPS: 00383E90: ori $a3,$v0,0x4
                (*ctx).SetU64(7, (*ctx).GetU64(2) | 0x0000_0004UL);
                // Popping moves the entry's link at +0xC into the head. The link must be read
                // before +0xC is overwritten with the offset at the end of this block.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0xFFFF_F620, (*ctx).GetU32(4));
                // MIPS: 00383EA4: sw $a3,0x0($a2)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 0x0000_0000, (*ctx).GetU32(7));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0x0000_0004));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0x0000_0000));
                (*ctx).SetU64(2, ((*ctx).GetS64(4) < (*ctx).GetS64(2)) ? 1UL : 0UL);
                // MIPS: 00383EB4: bnel $v0,$zero,$L3
                bool br___L3 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                // The entry is appended to an array described at a1, read from 0x4A0000 - 0x208C =
                // 0x49DF74: limit at +0, count at +4, base pointer at +8. With limit 8 and count
                // 5, the entry goes to base+20 and the count becomes 6. When the count is not
                // below the limit, nothing is added.
                if (!br___L3)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0x0000_0008));
                    // MIPS: 00383ED0: sll $v1,$a0,0x2
                    (*ctx).SetS32(3, (int)(*ctx).GetU32(4) << 2);
                    // MIPS: 00383ED4: addiu $a0,$a0,0x1
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                    // MIPS: 00383ED8: addu $v1,$v1,$v0
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                    // MIPS: 00383EDC: sw $a2,0x0($v1)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 0x0000_0000, (*ctx).GetU32(6));
                    // MIPS: 00383EE0: sw $a0,0x4($a1)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 0x0000_0004, (*ctx).GetU32(4));
                }
                else
                {
                    (*ctx).SetS32(2, -5);
                    (*ctx).SetU64(2, (*ctx).GetU64(7) & (*ctx).GetU64(2));
                    // -5 is ~4, so the bit 2 set on pop is cleared again when the array is full.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 0x0000_0000, (*ctx).GetU32(2));
                }
                // MIPS: 00383EE8: swc1 $f20,0xc($a2)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 0x0000_000C, (*ctx).GetFpuBits(20));
            }
            else
            {
                (*ctx).SetS32(2, 5439488);
                // MIPS: 00383EEC: addiu $a1,$zero,0x10
                (*ctx).SetS32(5, 16);
                // MIPS: 00383EF0: jal $AD6B8
                (*ctx).SetU64(31, 3686112UL);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xFFFF_9918));
                // On the empty-list path, the new entry gets 0x500000 - 0x7468 = 0x4F8B98 at +8
                // and the offset at +0xC. Unlike a popped entry, its +0 word is not given bit 2
                // and it is not added to the array.
                sub_003AD6B8(ctx, ram);
                // MIPS: 00383EF8: daddu $s0,$v0,$zero
                (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // MIPS: 00383EFC: addiu $a1,$zero,0x6
                (*ctx).SetS32(5, 6);
                // MIPS: 00383F00: jal $ACB48
                (*ctx).SetU64(31, 3686128UL);
                // MIPS: 00383F04: daddu $a0,$s0,$zero
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                sub_003ACB48(ctx, ram);
                (*ctx).SetS32(3, 5242880);
                // MIPS: 00383F10: swc1 $f20,0xc($s0)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x0000_000C, (*ctx).GetFpuBits(20));
                // MIPS: 00383F14: addiu $v1,$v1,-0x7468
                (*ctx).SetS32(3, (*ctx).GetS32(3) + -29800);
                // MIPS: 00383F18: daddu $a2,$s0,$zero
                (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // MIPS: 00383F1C: sw $v1,0x8($s0)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x0000_0008, (*ctx).GetU32(3));
            }
            (*ctx).SetS32(5, 5439488);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 12);
            (*ctx).SetU64(20, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // MIPS: 00383F34: daddu $s3,$a0,$zero
            (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -21480);
            // MIPS: 00383F3C: jal $A26B0
            (*ctx).SetU64(31, 3686176UL);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 692);
            // This call receives s1+12, 0x530000 - 21480 + 692 = 0x52AECC, and the entry in a2.
            // The later calls pass +696, +704 and +708 with the offsets from buffer +0, +0xC and
            // +4, in that order. s3 and s4 carry s1+12 and 0x530000 across all four calls.
            sub_003A26B0(ctx, ram);
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 0xFFFF_F620));
            // MIPS: 00383F4C: beql $a2,$zero,$L5
            bool br___L5 = ((*ctx).GetU64(6) == (*ctx).GetU64(0));
            (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x0000_0000));
            // This is the same pop-or-allocate step as for the first offset. The head is re-read
            // after the previous call, and f20 now holds the +0 offset.
            if (!br___L5)
            {
                // MIPS: 00383F54: lw $v0,0x0($a2)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0x0000_0000));
                (*ctx).SetS32(3, 4849664);
                // MIPS: 00383F5C: lw $a0,0xc($a2)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0x0000_000C));
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0xFFFF_DF74));
                // MIPS: 00383F64: ori $a3,$v0,0x4
                (*ctx).SetU64(7, (*ctx).GetU64(2) | 0x0000_0004UL);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0xFFFF_F620, (*ctx).GetU32(4));
                // MIPS: 00383F78: sw $a3,0x0($a2)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 0x0000_0000, (*ctx).GetU32(7));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0x0000_0004));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0x0000_0000));
                (*ctx).SetU64(2, ((*ctx).GetS64(4) < (*ctx).GetS64(2)) ? 1UL : 0UL);
                // MIPS: 00383F88: bnel $v0,$zero,$L6
                bool br___L6 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                if (!br___L6)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0x0000_0008));
                    // MIPS: 00383FA4: sll $v1,$a0,0x2
                    (*ctx).SetS32(3, (int)(*ctx).GetU32(4) << 2);
                    // MIPS: 00383FA8: addiu $a0,$a0,0x1
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                    // MIPS: 00383FAC: addu $v1,$v1,$v0
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                    // MIPS: 00383FB0: sw $a2,0x0($v1)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 0x0000_0000, (*ctx).GetU32(6));
                    // MIPS: 00383FB4: sw $a0,0x4($a1)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 0x0000_0004, (*ctx).GetU32(4));
                }
                else
                {
                    (*ctx).SetS32(2, -5);
                    (*ctx).SetU64(2, (*ctx).GetU64(7) & (*ctx).GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 0x0000_0000, (*ctx).GetU32(2));
                }
                // MIPS: 00383FBC: swc1 $f20,0xc($a2)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 0x0000_000C, (*ctx).GetFpuBits(20));
            }
            else
            {
                (*ctx).SetS32(2, 5439488);
                // MIPS: 00383FC0: addiu $a1,$zero,0x10
                (*ctx).SetS32(5, 16);
                // MIPS: 00383FC4: jal $AD6B8
                (*ctx).SetU64(31, 3686296UL);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xFFFF_9918));
                sub_003AD6B8(ctx, ram);
                // MIPS: 00383FCC: daddu $s0,$v0,$zero
                (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // MIPS: 00383FD0: addiu $a1,$zero,0x6
                (*ctx).SetS32(5, 6);
                // MIPS: 00383FD4: jal $ACB48
                (*ctx).SetU64(31, 3686312UL);
                // MIPS: 00383FD8: daddu $a0,$s0,$zero
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                sub_003ACB48(ctx, ram);
                (*ctx).SetS32(3, 5242880);
                // MIPS: 00383FE4: swc1 $f20,0xc($s0)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x0000_000C, (*ctx).GetFpuBits(20));
                // MIPS: 00383FE8: addiu $v1,$v1,-0x7468
                (*ctx).SetS32(3, (*ctx).GetS32(3) + -29800);
                // MIPS: 00383FEC: daddu $a2,$s0,$zero
                (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // MIPS: 00383FF0: sw $v1,0x8($s0)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x0000_0008, (*ctx).GetU32(3));
            }
            (*ctx).SetS32(5, (*ctx).GetS32(20) + -21480);
            (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            // MIPS: 00384010: jal $A26B0
            (*ctx).SetU64(31, 3686348UL);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 696);
            sub_003A26B0(ctx, ram);
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 0xFFFF_F620));
            // MIPS: 00384020: beql $a2,$zero,$L8
            bool br___L8 = ((*ctx).GetU64(6) == (*ctx).GetU64(0));
            (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x0000_000C));
            // This is the same pop-or-allocate step, with f20 holding the +0xC offset.
            if (!br___L8)
            {
                // MIPS: 00384028: lw $v0,0x0($a2)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0x0000_0000));
                (*ctx).SetS32(3, 4849664);
                // MIPS: 00384030: lw $a0,0xc($a2)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0x0000_000C));
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0xFFFF_DF74));
                // MIPS: 00384038: ori $a3,$v0,0x4
                (*ctx).SetU64(7, (*ctx).GetU64(2) | 0x0000_0004UL);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0xFFFF_F620, (*ctx).GetU32(4));
                // MIPS: 0038404C: sw $a3,0x0($a2)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 0x0000_0000, (*ctx).GetU32(7));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0x0000_0004));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0x0000_0000));
                (*ctx).SetU64(2, ((*ctx).GetS64(4) < (*ctx).GetS64(2)) ? 1UL : 0UL);
                // MIPS: 0038405C: bnel $v0,$zero,$L9
                bool br___L9 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                if (!br___L9)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0x0000_0008));
                    // MIPS: 00384078: sll $v1,$a0,0x2
                    (*ctx).SetS32(3, (int)(*ctx).GetU32(4) << 2);
                    // MIPS: 0038407C: addiu $a0,$a0,0x1
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                    // MIPS: 00384080: addu $v1,$v1,$v0
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                    // MIPS: 00384084: sw $a2,0x0($v1)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 0x0000_0000, (*ctx).GetU32(6));
                    // MIPS: 00384088: sw $a0,0x4($a1)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 0x0000_0004, (*ctx).GetU32(4));
                }
                else
                {
                    (*ctx).SetS32(2, -5);
                    (*ctx).SetU64(2, (*ctx).GetU64(7) & (*ctx).GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 0x0000_0000, (*ctx).GetU32(2));
                }
                // MIPS: 00384090: swc1 $f20,0xc($a2)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 0x0000_000C, (*ctx).GetFpuBits(20));
            }
            else
            {
                (*ctx).SetS32(2, 5439488);
                // MIPS: 00384094: addiu $a1,$zero,0x10
                (*ctx).SetS32(5, 16);
                // MIPS: 00384098: jal $AD6B8
                (*ctx).SetU64(31, 3686468UL);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xFFFF_9918));
                sub_003AD6B8(ctx, ram);
                // MIPS: 003840A0: daddu $s0,$v0,$zero
                (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // MIPS: 003840A4: addiu $a1,$zero,0x6
                (*ctx).SetS32(5, 6);
                // MIPS: 003840A8: jal $ACB48
                (*ctx).SetU64(31, 3686484UL);
                // MIPS: 003840AC: daddu $a0,$s0,$zero
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                sub_003ACB48(ctx, ram);
                (*ctx).SetS32(3, 5242880);
                // MIPS: 003840B8: swc1 $f20,0xc($s0)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x0000_000C, (*ctx).GetFpuBits(20));
                // MIPS: 003840BC: addiu $v1,$v1,-0x7468
                (*ctx).SetS32(3, (*ctx).GetS32(3) + -29800);
                // MIPS: 003840C0: daddu $a2,$s0,$zero
                (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // MIPS: 003840C4: sw $v1,0x8($s0)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x0000_0008, (*ctx).GetU32(3));
            }
            (*ctx).SetS32(5, (*ctx).GetS32(20) + -21480);
            (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            // MIPS: 003840E4: jal $A26B0
            (*ctx).SetU64(31, 3686520UL);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 704);
            sub_003A26B0(ctx, ram);
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 0xFFFF_F620));
            // MIPS: 003840F4: beql $a2,$zero,$L11
            bool br___L11 = ((*ctx).GetU64(6) == (*ctx).GetU64(0));
            (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x0000_0004));
            // This is the same pop-or-allocate step, with f20 holding the +4 offset.
            if (!br___L11)
            {
                // MIPS: 003840FC: lw $v0,0x0($a2)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0x0000_0000));
                (*ctx).SetS32(3, 4849664);
                // MIPS: 00384104: lw $a0,0xc($a2)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0x0000_000C));
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0xFFFF_DF74));
                // MIPS: 0038410C: ori $a3,$v0,0x4
                (*ctx).SetU64(7, (*ctx).GetU64(2) | 0x0000_0004UL);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0xFFFF_F620, (*ctx).GetU32(4));
                // MIPS: 00384120: sw $a3,0x0($a2)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 0x0000_0000, (*ctx).GetU32(7));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0x0000_0004));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0x0000_0000));
                (*ctx).SetU64(2, ((*ctx).GetS64(4) < (*ctx).GetS64(2)) ? 1UL : 0UL);
                // MIPS: 00384130: bnel $v0,$zero,$L12
                bool br___L12 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                if (!br___L12)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0x0000_0008));
                    // MIPS: 0038414C: sll $v1,$a0,0x2
                    (*ctx).SetS32(3, (int)(*ctx).GetU32(4) << 2);
                    // MIPS: 00384150: addiu $a0,$a0,0x1
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                    // MIPS: 00384154: addu $v1,$v1,$v0
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                    // MIPS: 00384158: sw $a2,0x0($v1)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 0x0000_0000, (*ctx).GetU32(6));
                    // MIPS: 0038415C: sw $a0,0x4($a1)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 0x0000_0004, (*ctx).GetU32(4));
                }
                else
                {
                    (*ctx).SetS32(2, -5);
                    (*ctx).SetU64(2, (*ctx).GetU64(7) & (*ctx).GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 0x0000_0000, (*ctx).GetU32(2));
                }
                // MIPS: 00384164: swc1 $f20,0xc($a2)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 0x0000_000C, (*ctx).GetFpuBits(20));
            }
            else
            {
                (*ctx).SetS32(2, 5439488);
                // MIPS: 00384168: addiu $a1,$zero,0x10
                (*ctx).SetS32(5, 16);
                // MIPS: 0038416C: jal $AD6B8
                (*ctx).SetU64(31, 3686640UL);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xFFFF_9918));
                sub_003AD6B8(ctx, ram);
                // MIPS: 00384174: daddu $s0,$v0,$zero
                (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // MIPS: 00384178: addiu $a1,$zero,0x6
                (*ctx).SetS32(5, 6);
                // MIPS: 0038417C: jal $ACB48
                (*ctx).SetU64(31, 3686656UL);
                // MIPS: 00384180: daddu $a0,$s0,$zero
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                sub_003ACB48(ctx, ram);
                (*ctx).SetS32(3, 5242880);
                // MIPS: 0038418C: swc1 $f20,0xc($s0)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x0000_000C, (*ctx).GetFpuBits(20));
                // MIPS: 00384190: addiu $v1,$v1,-0x7468
                (*ctx).SetS32(3, (*ctx).GetS32(3) + -29800);
                // MIPS: 00384194: daddu $a2,$s0,$zero
                (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // MIPS: 00384198: sw $v1,0x8($s0)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x0000_0008, (*ctx).GetU32(3));
            }
            (*ctx).SetS32(5, (*ctx).GetS32(20) + -21480);
            (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            // MIPS: 003841B8: jal $A26B0
            (*ctx).SetU64(31, 3686692UL);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 708);
            // The body path returns s1, the object built above.
            sub_003A26B0(ctx, ram);
            (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        }
        // MIPS: 003841C4: ld $ra,0x10($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0x0000_0010));
        // MIPS: 003841C8: lq $s4,0x20($sp)
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x20));
        // MIPS: 003841CC: lq $s3,0x30($sp)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x30));
        // MIPS: 003841D0: lq $s2,0x40($sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x40));
        // MIPS: 003841D4: lq $s1,0x50($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x50));
        // MIPS: 003841D8: lq $s0,0x60($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x60));
        // MIPS: 003841DC: lwc1 $f20,0x70($sp)
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x70));
        // MIPS: 003841E0: addiu $sp,$sp,0x80
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 128);
        // MIPS: 003841E4: jr $ra
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
