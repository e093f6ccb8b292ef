using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x00273678 
    /// </summary>
    public static void sub_00273678(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, so no registers or memory are changed
        // here.
        if (RuntimeDispatcher.CheckEntry(0x00273678, ctx, ram)) return;
        // addiu sp, sp, -0xa0
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -160);
        // lui v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // sq $s1, 0x80(sp)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 128u), (*ctx).GetVec(17));
        // addiu v0, v0, 0x55a8
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 21928);
        // sq $s0, 0x90(sp)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 144u), (*ctx).GetVec(16));
        // addu $s1, $a0, $zero
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // sq $s2, 0x70(sp)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 112u), (*ctx).GetVec(18));
        // lui v1, 0x4c
        (*ctx).SetS32(3, 4980736);
        // sq $s3, 0x60(sp)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 96u), (*ctx).GetVec(19));
        // addu $s2, $zero, $zero
        (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // sq $fp, 0x10(sp)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 16u), (*ctx).GetVec(30));
        // addiu $s3, $v1, 0x55c0
        (*ctx).SetS32(19, (*ctx).GetS32(3) + 21952);
        // sq $s4, 0x50(sp)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 80u), (*ctx).GetVec(20));
        // lui $fp, 0x4a
        (*ctx).SetS32(30, 4849664);
        // sq $s5, 0x40(sp)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 64u), (*ctx).GetVec(21));
        // addiu $s0, $zero, 0x45
        (*ctx).SetS32(16, 69);
        // sq $s6, 0x30(sp)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 48u), (*ctx).GetVec(22));
        // sq $s7, 0x20(sp)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32u), (*ctx).GetVec(23));
        // sd $ra, 0x00(sp)
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 0u), (*ctx).GetU64(31));
        // sw $v0, 0x88($s1)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(17) + 136u), (*ctx).GetU32(2));
        // sw $zero, 0x00($s1)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(17) + 0u), (*ctx).GetU32(0));
        // sw $zero, 0x04($s1)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(17) + 4u), (*ctx).GetU32(0));
        // sw $zero, 0x08($s1)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(17) + 8u), (*ctx).GetU32(0));
        // sw $zero, 0x0c($s1)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(17) + 12u), (*ctx).GetU32(0));
        // Runs 70 times: the counter starts at 69 and the loop repeats while the decremented value
        // is still >= 0, ending at -1.
        bool s0NonNegative;
        // Each pass builds one 24-byte entry. Words +0x00..+0x10 are cleared and +0x14 gets
        // 0x004C55C0. The previous entry, starting as zero, is carried in s2 by the delay-slot
        // move after the branch test.
        do
        {
            // jal 0x003c03b0
            (*ctx).SetU64(31, 2569952ul);
            // addiu $a0, $zero, 0x18
            (*ctx).SetS32(4, 24);
            // The returned v0 is used as the address of the new 24-byte entry; a0 = 24 is set just
            // before the call.
            sub_003C03B0(ctx, ram);
            // addu $v1, $v0, $zero
            (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // lw $v0, 0x0008($s1)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 8u)));
            // sw $s3, 0x0014($v1)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(3) + 20u), (*ctx).GetU32(19));
            // sw $zero, 0x0000($v1)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(3) + 0u), (*ctx).GetU32(0));
            // sw $zero, 0x0004($v1)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(3) + 4u), (*ctx).GetU32(0));
            // sw $zero, 0x0008($v1)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(3) + 8u), (*ctx).GetU32(0));
            // sw $zero, 0x000c($v1)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(3) + 12u), (*ctx).GetU32(0));
            // beq $v0, $zero, 0x00273798
            bool v0IsZero = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // sw $zero, 0x0010($v1)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(3) + 16u), (*ctx).GetU32(0));
            // Field +8 was zeroed at entry, so only the first entry becomes the head. Later
            // entries are linked both ways to the previous one: previous+4 points to the new entry
            // and new+0 points back. The last entry's +4 and the head's +0 stay zero from the
            // clearing above.
            if (v0IsZero)
            {
                // sw $v1, 8($s1)
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(17) + 8u), (*ctx).GetU32(3));
            }
            else
            {
                // sw $v1, 4($s2)
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(18) + 4u), (*ctx).GetU32(3));
                // sw $s2, 0($v1)
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(3) + 0u), (*ctx).GetU32(18));
            }
            // addiu $s0, $s0, -1
            (*ctx).SetS32(16, (*ctx).GetS32(16) + -1);
            // bgez $s0, 0x00273734
            s0NonNegative = (*ctx).GetS64(16) >= 0L;
            // or $s2, $v1, $zero
            (*ctx).SetU64(18, (*ctx).GetU64(3) + (*ctx).GetU64(0));
        }
        while (s0NonNegative);
        // addiu $s6, $s1, 0x0074
        (*ctx).SetS32(22, (*ctx).GetS32(17) + 116);
        // addiu $s5, $s1, 0x0060
        (*ctx).SetS32(21, (*ctx).GetS32(17) + 96);
        // addiu $s4, $s1, 0x004c
        (*ctx).SetS32(20, (*ctx).GetS32(17) + 76);
        // addiu $s3, $s1, 0x0038
        (*ctx).SetS32(19, (*ctx).GetS32(17) + 56);
        // addiu $s2, $s1, 0x0024
        (*ctx).SetS32(18, (*ctx).GetS32(17) + 36);
        // addiu $s0, $s1, 0x0010
        (*ctx).SetS32(16, (*ctx).GetS32(17) + 16);
        // addiu $s7, $zero, 4
        (*ctx).SetS32(23, 4);
        // Six parallel five-word tables start at +0x10, +0x24, +0x38, +0x4C, +0x60 and +0x74, each
        // 0x14 bytes apart. Slot i of a table is at its base + 4*i.
        bool s7NonNegative;
        // Runs 5 times, for s7 = 3 down to -1 after each decrement. Only the +0x10 table receives
        // a call result; the other five are cleared.
        do
        {
            // sw $zero, 0x00($s0)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 0u), (*ctx).GetU32(0));
            // addiu $s7, $s7, -1
            (*ctx).SetS32(23, (*ctx).GetS32(23) + -1);
            // lw $a1, 0x670($fp)
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(30) + 1648u)));
            // lw $v1, 0x0000($a1)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(5) + 0u)));
            // lh $a0, 0x0098($v1)
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(3) + 152u)));
            // lw $v0, 0x009c($v1)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 156u)));
            // Virtual-style dispatch. The object pointer is re-read from 0x004A0670 on every pass,
            // and the target comes from the word at +0x9C of the object's first-word table. a0
            // becomes that object pointer plus the signed 16-bit offset at +0x98; an offset of -8
            // gives object-8.
            uint callTarget = (*ctx).GetU32(2);
            // addu $a0, $a1, $a0
            (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
            // jalr $v0
            (*ctx).SetU64(31, 2570080U);
            // The value returned in v0 is stored as slot i of the +0x10 table. A zero there later
            // makes sub_002737C8 skip the slot entirely.
            RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
            // sw $v0, 0x00($s0)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 0u), (*ctx).GetU32(2));
            // sw $zero, 0x00($s2)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(18) + 0u), (*ctx).GetU32(0));
            // addiu $s0, $s0, 4
            (*ctx).SetS32(16, (*ctx).GetS32(16) + 4);
            // sw $zero, 0x00($s3)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(19) + 0u), (*ctx).GetU32(0));
            // addiu $s2, $s2, 4
            (*ctx).SetS32(18, (*ctx).GetS32(18) + 4);
            // sw $zero, 0x00($s4)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(20) + 0u), (*ctx).GetU32(0));
            // addiu $s3, $s3, 4
            (*ctx).SetS32(19, (*ctx).GetS32(19) + 4);
            // sw $zero, 0x00($s5)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(21) + 0u), (*ctx).GetU32(0));
            // addiu $s4, $s4, 4
            (*ctx).SetS32(20, (*ctx).GetS32(20) + 4);
            // sw $zero, 0x00($s6)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(22) + 0u), (*ctx).GetU32(0));
            // addiu $s5, $s5, 4
            (*ctx).SetS32(21, (*ctx).GetS32(21) + 4);
            // bgez $s7, 0x002737c0
            s7NonNegative = (*ctx).GetS64(23) >= 0L;
            // addiu $s6, $s6, 4
            (*ctx).SetS32(22, (*ctx).GetS32(22) + 4);
        }
        while (s7NonNegative);
        // or $v0, $s1, $zero
        (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // lq $s0, 0x90(sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 144u)));
        // lq $s1, 0x80(sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 128u)));
        // lq $s2, 0x70(sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 112u)));
        // lq $s3, 0x60(sp)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 96u)));
        // lq $s4, 0x50(sp)
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 80u)));
        // lq $s5, 0x40(sp)
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 64u)));
        // lq $s6, 0x30(sp)
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 48u)));
        // lq $s7, 0x20(sp)
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32u)));
        // lq $fp, 0x10(sp)
        (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 16u)));
        // ld $ra, 0x00(sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 0u)));
        // jr $ra
        // addiu $sp, $sp, 0xa0
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 160);
        // v0 holds the object passed in a0, now with its list head at +8, its slot index at +0xc
        // set to 0 and its six tables filled.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    
    /// <summary>
    /// Function at 0x002737c8 
    /// </summary>
    public static void sub_002737C8(CpuContext* ctx, byte* ram)
    {
        // a0 is the object set up by sub_00273678 and a1 is the value to store in the +0x38 table
        // at the current slot index (+0xc). Afterwards the index moves on by one and wraps after
        // 4: index 3 becomes 4, and index 4 becomes 0.
        if (RuntimeDispatcher.CheckEntry(0x002737c8, ctx, ram)) return;
        // addiu sp, sp, -0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        // lui v0, 0x51
        (*ctx).SetS32(2, 5308416);
        // sq $s0, 0x40(sp)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 64u), (*ctx).GetVec(16));
        // sq $s3, 0x10(sp)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 16u), (*ctx).GetVec(19));
        // addu $s0, $a0, $zero
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // lw $v1, 0x517c($v0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 20860u)));
        // addu $s3, $a1, $zero
        (*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // sq $s1, 0x30(sp)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 48u), (*ctx).GetVec(17));
        // sq $s2, 0x20(sp)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32u), (*ctx).GetVec(18));
        // beq $v1, $zero, 0x00273814
        bool v1IsZero = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 0u), (*ctx).GetU64(31));
        // When the word at 0x0051517C is zero, nothing is touched and the slot index at +0xc is
        // not advanced.
        if (!v1IsZero)
        {
            // lw $v0, 0xc($s0)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 12u)));
            // sll $a0, $v0, 2
            (*ctx).SetS32(4, (int)(*ctx).GetU32(2) << 2);
            // addu $v1, $s0, $a0
            (*ctx).SetS32(3, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            // lw $v0, 0x10($v1)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 16u)));
            // beq $v0, $zero, 0x002738a4
            bool v0IsZero = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // addiu $s1, $s0, 0x38
            (*ctx).SetS32(17, (*ctx).GetS32(16) + 56);
            // A zero in the +0x10 table at the current index also skips everything, including the
            // index advance.
            if (!v0IsZero)
            {
                // addu $v0, $s1, $a0
                (*ctx).SetS32(2, (*ctx).GetS32(17) + (*ctx).GetS32(4));
                // lw $a1, 0x00($v0)
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 0u)));
                // beq $a1, $zero, 0x00273864
                bool a1IsZero = (*ctx).GetU64(5) == (*ctx).GetU64(0);
                // lui $s2, 0x59
                (*ctx).SetS32(18, 5832704);
                // An existing value in the +0x38 slot is first passed to sub_0040DE70 with a2 = 1,
                // and the matching +0x24 slot is then cleared. The cleared +0x24 slot lets
                // sub_002738C0 fill it again.
                if (!a1IsZero)
                {
                    // lw $a0, 0x6ff0($s2)
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(18) + 28656u)));
                    // jal 0x0040de70
                    (*ctx).SetU64(31, 2570280UL);
                    // addiu $a2, $zero, 1
                    (*ctx).SetS32(6, 1);
                    // The index is re-read from +0xc after this call because v0 and a0 are not
                    // preserved across calls.
                    sub_0040DE70(ctx, ram);
                    // lw $v0, 0xc($s0)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 12u)));
                    // sll $v0, $v0, 2
                    (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
                    // addu $v0, $s0, $v0
                    (*ctx).SetS32(2, (*ctx).GetS32(16) + (*ctx).GetS32(2));
                    // sw $zero, 0x24($v0)
                    Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2) + 36u), (*ctx).GetU32(0));
                }
                // lw $v0, 0xc($s0)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 12u)));
                // lw $a3, 0x6ff0($s2)
                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(18) + 28656u)));
                // sll $v0, $v0, 2
                (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
                // addu $v0, $s1, $v0
                (*ctx).SetS32(2, (*ctx).GetS32(17) + (*ctx).GetS32(2));
                // sw $s3, 0x00($v0)
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2) + 0u), (*ctx).GetU32(19));
                // lw $v1, 0xc($s0)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 12u)));
                // lw $a2, 0xd34($a3)
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(7) + 3380u)));
                // sll $v1, $v1, 2
                (*ctx).SetS32(3, (int)(*ctx).GetU32(3) << 2);
                // addu $v1, $s1, $v1
                (*ctx).SetS32(3, (*ctx).GetS32(17) + (*ctx).GetS32(3));
                // lh $a0, 0x20($a2)
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(6) + 32u)));
                // lw $a1, 0x00($v1)
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 0u)));
                // lw $v0, 0x24($a2)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(6) + 36u)));
                // The target is at +0x24 of the table found at +0xD34 of the object read from
                // 0x00596FF0. a0 is that object pointer plus the signed 16-bit offset at +0x20 of
                // the same table, and a1 is the value just stored in the +0x38 slot.
                uint callTarget = (*ctx).GetU32(2);
                // addu $a0, $a3, $a0
                (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                // jalr $v0
                (*ctx).SetU64(31, 2570352UL);
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                // lw $a1, 0xc($s0)
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 12u)));
                // jal 0x002738c0
                (*ctx).SetU64(31, 2570364UL);
                // or $a0, $s0, $zero
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // Called with the index before it is advanced, so the slot just filled is the one
                // prepared.
                sub_002738C0(ctx, ram);
                // lw $v0, 0xc($s0)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 12u)));
                // addiu $v1, $zero, 4
                (*ctx).SetS32(3, 4);
                // or $a0, $s0, $zero
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // addiu $v0, $v0, 1
                (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                // slt $v1, $v1, $v0
                (*ctx).SetU64(3, (ulong)((*ctx).GetS64(3) < (*ctx).GetS64(2) ? 1 : 0));
                // bne $v1, $zero, 0x00273858
                if ((*ctx).GetU64(3) != 0ul)
                {
                    // addu $v0, $zero, $zero
                    (*ctx).SetU64(2, (*ctx).GetU64(0));
                }
                // addu $a1, $v0, $zero
                (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // jal 0x0027b168
                (*ctx).SetU64(31, 2570400UL);
                // sw $v0, 0xc($s0)
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 12u), (*ctx).GetU32(2));
                // The new index is written to +0xc before the call because that store sits in the
                // jal delay slot. sub_0027B168 therefore sees the advanced index both in memory
                // and in a1.
                sub_0027B168(ctx, ram);
            }
        }
        // lq $s0, 0x40($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 64u)));
        // lq $s1, 0x30($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 48u)));
        // lq $s2, 0x20($sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32u)));
        // lq $s3, 0x10($sp)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 16u)));
        // ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 0u)));
        // jr $ra
        // addiu $sp, $sp, 0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // Saved registers and ra are restored on every path, including the early exits.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    
    /// <summary>
    /// Function at 0x002738c0 
    /// </summary>
    public static void sub_002738C0(CpuContext* ctx, byte* ram)
    {
        // a0 is the object and a1 the slot index. sub_002737C8 passes +0xc, which it keeps within
        // 0..4, and s4 = 4*index is the byte offset into each table; index 3 gives 12.
        if (RuntimeDispatcher.CheckEntry(0x002738c0, ctx, ram)) return;
        bool s0Restored = false;
        // addiu sp, sp, -0xb0
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -176);
        // sq $s2, 0x70(sp)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 112u), (*ctx).GetVec(18));
        // sq $s4, 0x50(sp)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 80u), (*ctx).GetVec(20));
        // addu $s2, $a0, $zero
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // sq $s6, 0x30(sp)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 48u), (*ctx).GetVec(22));
        // sll $s4, $a1, 2
        (*ctx).SetS32(20, (int)(*ctx).GetU32(5) << 2);
        // sq $s0, 0x90(sp)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 144u), (*ctx).GetVec(16));
        // addiu $v0, $s2, 0x0038
        (*ctx).SetS32(2, (*ctx).GetS32(18) + 56);
        // sq $s1, 0x80(sp)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 128u), (*ctx).GetVec(17));
        // addu $s6, $v0, $s4
        (*ctx).SetS32(22, (*ctx).GetS32(2) + (*ctx).GetS32(20));
        // sq $s3, 0x60(sp)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 96u), (*ctx).GetVec(19));
        // sq $s5, 0x40(sp)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 64u), (*ctx).GetVec(21));
        // sd $ra, 0x20($sp)
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 32u), (*ctx).GetU64(31));
        // swc1 $f20, 0xa0($sp)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 160u), (*ctx).GetFpuBits(20));
        // lw $a1, 0x0000($s6)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(22) + 0u)));
        // beq $a1, $zero, 0x002739c0
        bool a1IsZero = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        // addiu $v0, $s2, 0x0024
        (*ctx).SetS32(2, (*ctx).GetS32(18) + 36);
        // Nothing is done unless the +0x38 slot holds a value. That value is passed again as a2 to
        // the first call below.
        if (!a1IsZero)
        {
            // addu $s0, $v0, $s4
            (*ctx).SetS32(16, (*ctx).GetS32(2) + (*ctx).GetS32(20));
            // lw $v1, 0x0000($s0)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 0u)));
            // bne $v1, $zero, 0x00273a5c
            if (!((*ctx).GetU64(3) == (*ctx).GetU64(0)))
            {
                // lq $s0, 0x90($sp)
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 144u)));
                // A value already in the +0x24 slot means this slot was prepared earlier, so the
                // function returns without calls.
                s0Restored = true;
            }
            else
            {
                // lui v0, 0x59
                (*ctx).SetS32(2, 5832704);
                // jal 0x0040d9c0
                (*ctx).SetU64(31, 2570528UL);
                // lw $a0, 0x6ff0($v0)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 28656u)));
                // The result goes into the +0x24 table at this index even when it is zero, since
                // that store sits in the branch delay slot. A zero result leaves the slot as it
                // was, so a later call tries again.
                sub_0040D9C0(ctx, ram);
                // beq $v0, $zero, 0x00273a5c
                bool v0IsZero = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                // sw $v0, 0x0000($s0)
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 0u), (*ctx).GetU32(2));
                if (!v0IsZero)
                {
                    // addiu $v0, $s2, 0x0074
                    (*ctx).SetS32(2, (*ctx).GetS32(18) + 116);
                    // addu $s5, $v0, $s4
                    (*ctx).SetS32(21, (*ctx).GetS32(2) + (*ctx).GetS32(20));
                    // lw $v1, 0x0000($s5)
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(21) + 0u)));
                    // bne $v1, $zero, 0x00273a5c
                    bool v1NonZero = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                    // lq $s0, 0x90($sp)
                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 144u)));
                    // The s0 reload sits in the branch delay slot, so it runs on both outcomes. On
                    // the fall-through path s0 is reused right away for the +0x60 table, which is
                    // why the flag stays false there.
                    s0Restored = v1NonZero;
                    // A nonzero +0x74 slot marks the slot as fully prepared. It is set to 1 after
                    // the first call below, so later calls stop here.
                    if (!v1NonZero)
                    {
                        // lui $at, 0x3f80
                        (*ctx).SetS32(1, 1065353216);
                        // mtc1 $at, $f20
                        (*ctx).SetFpuBits(20, (*ctx).GetU32(1));
                        // addiu $s1, $s2, 0x004c
                        (*ctx).SetS32(17, (*ctx).GetS32(18) + 76);
                        // addu $s1, $s1, $s4
                        (*ctx).SetS32(17, (*ctx).GetS32(17) + (*ctx).GetS32(20));
                        // addiu $s0, $s2, 0x0060
                        (*ctx).SetS32(16, (*ctx).GetS32(18) + 96);
                        // swc1 $f20, 0x0000($s1)
                        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(17) + 0u), (*ctx).GetFpuBits(20));
                        // addu $s0, $s0, $s4
                        (*ctx).SetS32(16, (*ctx).GetS32(16) + (*ctx).GetS32(20));
                        // swc1 $f20, 0x0000($s0)
                        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 0u), (*ctx).GetFpuBits(20));
                        // lui $v1, 0x51
                        (*ctx).SetS32(3, 5308416);
                        // addiu $v1, $v1, 0x4d30
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + 19760);
                        // lui $at, 0x3dcc
                        (*ctx).SetS32(1, 1036779520);
                        // ori $at, $at, 0xcccd
                        (*ctx).SetU64(1, (*ctx).GetU64(1) | 52429ul);
                        // mtc1 $at, $f2
                        (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
                        // lw $v0, 0x1f8($v1)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 504u)));
                        // lui $s3, 0x4a
                        (*ctx).SetS32(19, 4849664);
                        // lwc1 $f1, 0x0000($s1)
                        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 0u)));
                        // addiu $s2, $s2, 0x0010
                        (*ctx).SetS32(18, (*ctx).GetS32(18) + 16);
                        // lb $a0, 0x0020($v0)
                        (*ctx).SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ((*ctx).GetU32(2) + 32u)));
                        // addu $s2, $s2, $s4
                        (*ctx).SetS32(18, (*ctx).GetS32(18) + (*ctx).GetS32(20));
                        // mul.s $f1, $f1, $f2
                        (*ctx).F[1] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[2]);
                        // lw $a3, 0x670($s3)
                        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(19) + 1648u)));
                        // mtc1 $a0, $f0
                        (*ctx).SetFpuBits(0, (*ctx).GetU32(4));
                        // cvt.s.w $f0, $f0
                        (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
                        // mul.s $f1, $f1, $f0
                        (*ctx).F[1] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[0]);
                        // swc1 $f1, 0x0000($s1)
                        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(17) + 0u), (*ctx).GetFpuBits(1));
                        // lw $v0, 0x1f8($v1)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 504u)));
                        // lwc1 $f0, 0x0000($s0)
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 0u)));
                        // lb $v1, 0x0020($v0)
                        (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ((*ctx).GetU32(2) + 32u)));
                        // mul.s $f0, $f0, $f2
                        (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[2]);
                        // mtc1 $v1, $f1
                        (*ctx).SetFpuBits(1, (*ctx).GetU32(3));
                        // cvt.s.w $f1, $f1
                        (*ctx).F[1] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(1));
                        // mul.s $f0, $f0, $f1
                        (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[1]);
                        // swc1 $f0, 0x0000($s0)
                        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 0u), (*ctx).GetFpuBits(0));
                        // lw $v0, 0x0($a3)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(7) + 0u)));
                        // lw $a2, 0x0000($s6)
                        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(22) + 0u)));
                        // lh $a0, 0xa8($v0)
                        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(2) + 168u)));
                        // lw $v1, 0xac($v0)
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 172u)));
                        // lw $a1, 0x0000($s2)
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(18) + 0u)));
                        // Both +0x4C and +0x60 slots are first set to 1.0f and then multiplied by
                        // 0.1f and by the signed byte at +0x20 of the object pointed to from
                        // 0x00514D30+0x1F8; a byte of 5 gives about 0.5. Here a1 is the +0x10 slot
                        // and a2 the +0x38 slot.
                        uint callTarget = (*ctx).GetU32(3);
                        // addu $a0, $a3, $a0
                        (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                        // jalr $v1
                        (*ctx).SetU64(31, 2570724UL);
                        // f20 keeps 1.0f across this call because it is a callee-saved register
                        // saved in this frame. The two scaled values are re-read from memory
                        // because f0 and f1 are not preserved.
                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        // addiu $v0, $zero, 1
                        (*ctx).SetS32(2, 1);
                        // addiu $v1, $zero, 0xf
                        (*ctx).SetS32(3, 15);
                        // sw $v0, 0x0000($s5)
                        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(21) + 0u), (*ctx).GetU32(2));
                        // addu $a2, $sp, $zero
                        (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        // sw $v0, 0x10($sp)
                        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 16u), (*ctx).GetU32(2));
                        // lw $a3, 0x670($s3)
                        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(19) + 1648u)));
                        // lwc1 $f0, 0x0000($s1)
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 0u)));
                        // lwc1 $f1, 0x0000($s0)
                        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 0u)));
                        // swc1 $f0, 0x4($sp)
                        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 4u), (*ctx).GetFpuBits(0));
                        // swc1 $f1, 0x8($sp)
                        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 8u), (*ctx).GetFpuBits(1));
                        // swc1 $f20, 0xc($sp)
                        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 12u), (*ctx).GetFpuBits(20));
                        // sw $v1, 0x0($sp)
                        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 0u), (*ctx).GetU32(3));
                        // lw $v0, 0x0($a3)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(7) + 0u)));
                        // lw $a1, 0x0000($s2)
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(18) + 0u)));
                        // lh $a0, 0xc0($v0)
                        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(2) + 192u)));
                        // lw $v1, 0xc4($v0)
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 196u)));
                        // a2 points to a 20-byte block at the stack pointer: +0 = 15, +4 = the
                        // +0x4C value, +8 = the +0x60 value, +0xC = 1.0f, +0x10 = 1. It lies below
                        // the saved return address and is only valid during this call.
                        uint callTarget2 = (*ctx).GetU32(3);
                        // addu $a0, $a3, $a0
                        (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                        // jalr $v1
                        (*ctx).SetU64(31, 2570796UL);
                        // Same object from 0x004A0670, using the offset at +0xC0 and the target at
                        // +0xC4, with a1 the +0x10 slot.
                        RuntimeDispatcher.CallIndirect(callTarget2, ctx, ram);
                    }
                }
            }
        }
        // The s0 register may be reloaded early on some paths and then reused as a table pointer
        // on others. The flag marks whether it still holds the caller's value, so this reload runs
        // on every path where it does not.
        if (!s0Restored)
        {
            // lq $s0, 0x90($sp)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 144u)));
        }
        // lq $s1, 0x80($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 128u)));
        // lq $s2, 0x70($sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 112u)));
        // lq $s3, 0x60($sp)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 96u)));
        // lq $s4, 0x50($sp)
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 80u)));
        // lq $s5, 0x40($sp)
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 64u)));
        // lq $s6, 0x30($sp)
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 48u)));
        // ld $ra, 0x20($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 32u)));
        // lwc1 $f20, 0xa0($sp)
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 160u)));
        // jr $ra
        // addiu $sp, $sp, 0xb0
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 176);
        // ra and f20 are restored from the frame before the stack pointer is moved back.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    
}
