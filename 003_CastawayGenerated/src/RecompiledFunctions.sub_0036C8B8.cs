using Castaway.Core;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 MIPS functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Bumps the 16-bit counter at 0x4A05EE18, which wraps from 0xFFFF to 0. It then reuses or
    /// allocates an object, pushes it on the list at $a0 (+0 count, +8 word array), dispatches it
    /// and drops one reference on a record.
    /// </summary>
    public static unsafe void sub_0036C8B8(CpuContext* ctx, byte* ram)
    {
        // Dispatch/resolve from runtime (function-pointer table or vm resolver).
        if (CheckEntry(0x0036C8B8u, ctx, ram)) return;

        // 0x0036C8B8: addiu $sp, $sp, -0x90
        ctx->SetS32(29, ctx->GetS32(29) + -144);

        // 0x0036C8BC: lui $a2, 0x4A06
        ctx->SetS32(6, 4849664);

        // 0x0036C8C0: sq $s0, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));

        // 0x0036C8C4: addiu $a3, $a2, -0x9d8
        ctx->SetS32(7, ctx->GetS32(6) + -2520);

        // 0x0036C8C8: sq $s1, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));

        // 0x0036C8CC: daddu $a1, $sp, $zero
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));

        // 0x0036C8D0: sq $s3, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));

        // 0x0036C8D4: daddu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));

        // 0x0036C8D8: sq $s2, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));

        // 0x0036C8DC: sq $s4, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));

        // 0x0036C8E0: sq $s5, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));

        // 0x0036C8E4: sq $s6, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));

        // 0x0036C8E8: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));

        // 0x0036C8EC: lhu $v0, -0x11e8($a2)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4294964776u));

        // 0x0036C8F0: lw $v1, 0x0($a0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));

        // 0x0036C8F4: lw $a0, 0x8($a0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));

        // 0x0036C8F8: addiu $v0, $v0, 0x1
        ctx->SetS32(2, ctx->GetS32(2) + 1);

        // 0x0036C8FC: sll $v1, $v1, 2
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);

        // 0x0036C900: addu $v1, $v1, $a0
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));

        // 0x0036C904: lw $a0, -0x4($v1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));

        // 0x0036C908: sh $v0, -0x11e8($a2)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 4294964776u, (ushort)ctx->GetU32(2));

        // 0x0036C90C: jal 0x3A8AC8
        ctx->SetU64(31, 0x36C914u);
        // 0x0036C910: sw $a3, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(7));
        // The store just above is the jal delay slot, so it lands before the call. $a1 is $sp, and
        // [sp] already holds 0x4A05F628 (0x4A060000 - 0x9D8) when sub_003A8AC8 runs. Whatever
        // pointer is in [sp] afterwards is the record used for $s3 and the reference count.
        sub_003A8AC8(ctx, ram);

        // 0x0036C914: lui $a3, 0x4A06
        ctx->SetS32(7, 4849664);

        // 0x0036C918: lw $v0, 0x0($sp)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));

        // 0x0036C91C: lw $s0, -0x11ec($a3)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772u));

        // 0x0036C920: movz $s0, $zero, $s0
        bool cmov_p = ctx->GetU64(16) == ctx->GetU64(0);

        // 0x0036C924: lhu $s3, 0x2($v0)
        ctx->SetZ32(19, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2u));

        // 0x0036C928: beq $zero, $s0, 0x36C9FC
        if (!cmov_p)
        {
        // 0x0036C930: lw $v0, 0x0($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

        // 0x0036C934: lui $v1, 0x4A06
        ctx->SetS32(3, 4849664);

        // 0x0036C938: lw $a0, 0xc($s0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));

        // Pointer to a second list (+0 capacity, +4 count, +8 word array), read from 0x4A05DF74
        // (0x4A060000 - 0x208C).
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));

        // 0x0036C940: ori $a2, $v0, 0x4
        ctx->SetU64(6, ctx->GetU64(2) | 4ul);

        // 0x0036C944: sw $a0, -0x11ec($a3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964772u, (uint)ctx->GetU32(4));

        // 0x0036C948: sw $a2, 0x0($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)ctx->GetU32(6));

        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));

        // 0x0036C954: slt $v0, $a0, $v0
        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));

        // 0x0036C958: bnel $zero, $v0, 0x36C96C
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        // Taken only when count < capacity: array[count] = $s0, then count + 1.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));

        ctx->SetS32(3, (int)ctx->GetU32(4) << 2);

        // 0x0036C970: addiu $a0, $a0, 0x1
        ctx->SetS32(4, ctx->GetS32(4) + 1);

        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (uint)ctx->GetU32(16));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, (uint)ctx->GetU32(4));
        }
        else
        {

        // 0x0036C960: addiu $v0, $zero, -0x5
        ctx->SetS32(2, -5);

        // 0x0036C964: and $v0, $a2, $v0
        ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));

        // -5 is ~4. Bit 2 of the flags is cleared when the second list is full, so it stays set
        // only when the object was appended there.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)ctx->GetU32(2));
        }

        // While on the free list, +12 held the next-free link, read at 0x36C938. It is overwritten
        // here with the halfword from record +2, so a reused object keeps no link.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, (uint)ctx->GetU32(19));

        // 0x0036C984: daddu $s2, $s0, $zero
        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
        // 0x0036C98C: lui $v0, 0x5200
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 16);
        ctx->SetU64(31, 0x36C998u);

        // 0x0036C990: lw $a0, -0x46f0($v0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));

        // 0x0036C994: jal 0x3AD6B8
        sub_003AD6B8(ctx, ram);

        // $s0 and $s2 take the block returned in $v0, requested with size 16. Only this path
        // stores the table pointer at +8; a reused object keeps the one it had.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

        ctx->SetS32(5, 7);

        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

        ctx->SetU64(31, 0x36C9ACu);

        // 0x0036C9A4: daddu $s2, $s0, $zero
        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));

        // 0x0036C9A0: jal 0x3ACB48
        sub_003ACB48(ctx, ram);

        // 0x0036C9A8: lui $v1, 0x5000
        ctx->SetS32(3, 5242880);

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, (uint)ctx->GetU32(19));

        // 0x0036C9B0: addiu $v1, $v1, -0x6a90
        ctx->SetS32(3, ctx->GetS32(3) + -27280);

        // 0x0036C9B4: sw $v1, 0x8($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, (uint)ctx->GetU32(3));
        }

        // 0x0036C9B8: lw $v0, 0x0($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));

        // 0x0036C9BC: addiu $s6, $zero, 0x1
        ctx->SetS32(22, 1);

        // 0x0036C9C0: lui $s3, 0x4E00
        ctx->SetS32(19, 5111808);

        // 0x0036C9C4: blez $v0, 0x36CA24
        bool blez_taken = ctx->GetS64(2) <= 0L;

        // 0x0036C9C8: lui $s5, 0x4E00
        ctx->SetS32(21, 5111808);

        // A zero or negative count skips both the handler call and the decrement.
        if (!blez_taken)
        {
        // 0x0036C9CC: addiu $s0, $zero, 0x1
        ctx->SetS32(16, 1);

        // 0x0036C9D0: lui $s4, 0x4E00
        ctx->SetS32(20, 5111808);

        // 0x0036C9D4: lw $v0, 0x0($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));

        bool loop_again;
        // $s6 stays 1 and $s0 is 2 after the first pass, so the exit test 1 < $s0 holds then. One
        // pass calls the handler of the top entry, array[count - 1], and the count is then lowered
        // by one.
        do
        {
        // 0x0036C9D8: addiu $a1, $s4, -0x184
        ctx->SetS32(5, ctx->GetS32(20) + -6224);

        // 0x0036C9DC: lw $v1, 0x8($s1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));

        // 0x0036C9E0: addiu $a2, $s3, -0x1910
        ctx->SetS32(6, ctx->GetS32(19) + -6424);

        // 0x0036C9E4: subu $v0, $v0, $s0
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));

        // 0x0036C9E8: addiu $a3, $zero, 0xb4
        ctx->SetS32(7, 180);

        // 0x0036C9EC: sll $v0, $v0, 2
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);

        // 0x0036C9F0: addiu $s0, $s0, 0x1
        ctx->SetS32(16, ctx->GetS32(16) + 1);

        // 0x0036C9F4: addu $v0, $v0, $v1
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));

        // 0x0036C9F8: lw $t1, 0x0($v0)
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));

        // 0x0036C9FC: lw $v1, 0x8($t1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));

        // 0x0036CA00: lh $a0, 0x10($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));

        // 0x0036CA04: lw $t0, 0x14($v1)
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));

        // The target is taken before $a0 changes. The handler at table +20 gets $a0 = object + the
        // signed halfword at table +16.
        uint target_36CA84 = (uint)ctx->GetU32(8);

        // Indirect dispatch: jalr $t0
        ctx->SetU64(31, 0x36CA18u);

        // 0x0036CA08: daddu $a0, $t1, $a0
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));

        // 0x0036CA0C: jalr $t0
        CallIndirect(target_36CA84, ctx, ram);

        // 0x0036CA14: slt $v0, $s6, $s0
        ctx->SetU64(2, (ulong)(ctx->GetS64(22) < ctx->GetS64(16) ? 1 : 0));

        // 0x0036CA18: beq $zero, $v0, 0x36C9D8
        loop_again = ctx->GetU64(2) == ctx->GetU64(0);

        // 0x0036CA1C: lw $v0, 0x0($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        } while (loop_again);

        // 0x0036CA20: addiu $v0, $v0, -0x1
        ctx->SetS32(2, ctx->GetS32(2) + -1);

        // 0x0036CA24: sw $v0, 0x0($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)ctx->GetU32(2));
        }

        // The count is read again from memory, so the decrement above and any change the handler
        // made are seen. $s2 is then pushed at array[count]; with count 3 it lands at array + 12
        // and the count becomes 4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));

        // 0x0036CA30: addiu $a1, $s5, -0x1950
        ctx->SetS32(5, ctx->GetS32(21) + -6480);

        // 0x0036CA34: lw $a0, 0x8($s1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));

        // 0x0036CA38: addiu $a2, $s3, -0x1910
        ctx->SetS32(6, ctx->GetS32(19) + -6424);

        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);

        ctx->SetS32(7, 138);

        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));

        ctx->SetS32(3, ctx->GetS32(3) + 1);

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), (uint)ctx->GetU32(18));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)ctx->GetU32(3));

        // Same dispatch form as the loop, but through table +8 (adjustment) and table +12
        // (target).
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));

        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));

        uint target_36CAC8 = (uint)ctx->GetU32(3);

        ctx->SetU64(31, 0x36CA68u);

        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));

        CallIndirect(target_36CAC8, ctx, ram);

        // $a1 was overwritten by the calls, so the record pointer is reloaded from [sp].
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));

        // 0x0036CA64: lhu $v0, 0x0($a1)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));

        // 0x0036CA68: addiu $v0, $v0, -0x1
        ctx->SetS32(2, ctx->GetS32(2) + -1);

        // 0x0036CA6C: andi $v1, $v0, 0xffff
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);

        // 0x0036CA70: bne $zero, $v1, 0x36CA9C
        bool bne_taken = !(ctx->GetU64(3) == ctx->GetU64(0));

        // 0x0036CA74: sh $v0, 0x0($a1)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));

        if (!bne_taken)
        {

        // Reached only when the low 16 bits of the decremented count are zero; a count of 0
        // becomes 0xFFFF and frees nothing. The halfword at +4 plus 9 goes in $a2, with the record
        // still in $a1.
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));

        // 0x0036CA7C: lui $v0, 0x5200
        ctx->SetS32(2, 5439488);

        // 0x0036CA80: lw $a0, -0x46f0($v0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));

        ctx->SetU64(31, 0x36CA94u);

        ctx->SetS32(6, ctx->GetS32(6) + 9);

        // 0x0036CA88: jal 0x3AD7F8
        sub_003AD7F8(ctx, ram);
        }

        // Restores must use the same $sp offsets as the prologue saves, and must run before $sp is
        // raised by 0x90.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));

        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));

        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));

        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));

        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));

        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));

        // 0x0036CAAC: ld $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));

        // 0x0036CAB0: addiu $sp, $sp, 0x90
        ctx->SetS32(29, ctx->GetS32(29) + 144);

        // 0x0036CAB4: jr $ra
        OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
