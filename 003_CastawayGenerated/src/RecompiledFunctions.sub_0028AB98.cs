using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated MIPS recompiled functions.
/// </summary>
public static partial class RecompiledFunctions
{
    // Function: sub_0028AB98 (0x0028AB98-0x0028B1AC)

    public static unsafe void sub_0028AB98(CpuContext* ctx, byte* ram)
    {
        // Walks a fixed list of table addresses for the record whose address arrives in $a0. For
        // each one it hands that address, a record field and a record-relative pointer to a
        // helper, but only while the word at record offset 0 is nonzero. The record address is
        // kept in $s0 because it must survive every helper call. For that reason the full 128-bit
        // $s0 is saved at $sp+16 and $ra at $sp+0 in a 32-byte frame, and both are restored before
        // the return. Offset 16 keeps the quadword slot on a 16-byte boundary whenever $sp is. If
        // CheckEntry returns true the body is skipped entirely: no frame is pushed and no helper
        // runs.
        if (RuntimeDispatcher.CheckEntry(0x28AB98u, ctx, ram)) return;

        // addiu $sp, $sp, -0x20
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + unchecked((-32))));
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // sq $s0, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(16), (*ctx).GetVec(16));
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(0), (*ctx).GetU64(31));
        // addu $s0, $a0, $zero
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28ABC4
        bool skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x61e0
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 25056));
        // $a1 is assigned before this test because it is the delay slot of the beq and runs
        // whether or not the branch is taken. With $v0 = 0x4C0000, $a1 = 0x4C0000 + 0x61E0 =
        // 0x4C61E0 (4980736 + 25056 = 5005792). A zero word at record offset 0 skips the helper.
        // Otherwise $a0 is the word at offset 4 and $a2 is the record address plus 0x28.
        if (!skip)
        {
            // lw $a0, 0x4($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(4)));
            // jal 0x27B380
            (*ctx).SetU64(31, 0x28ABC4u);
            // addiu $a2, $s0, 0x28
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 40));
            // Register 31 and $a2 are written before the call because they are the jal and its
            // delay slot. The stored return address equals the skip branch target, so the taken
            // and skipped paths rejoin at the same lui.
            sub_0027B380(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28ABE0
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x61f0
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 25072));
        // $a1 = 0x4C61F0. $v0 is set again because it is the MIPS return-value register and a
        // helper may leave anything in it. The flag at offset 0 is reread for every entry, so a
        // helper that clears it suppresses all later entries.
        if (!skip)
        {
            // lw $a0, 0x4($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(4)));
            // jal 0x27B380
            (*ctx).SetU64(31, 0x28ABE0u);
            // addiu $a2, $s0, 0x28
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 40));
            sub_0027B380(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28ABFC
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6200
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 25088));
        // $a1 = 0x4C6200.
        if (!skip)
        {
            // lw $a0, 0x4($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(4)));
            // jal 0x27B380
            (*ctx).SetU64(31, 0x28ABFCu);
            // addiu $a2, $s0, 0x28
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 40));
            sub_0027B380(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AC18
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6220
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 25120));
        // $a1 = 0x4C6220, a step of 0x20 from the previous entry rather than 0x10.
        if (!skip)
        {
            // lw $a0, 0x4($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(4)));
            // jal 0x27B380
            (*ctx).SetU64(31, 0x28AC18u);
            // addiu $a2, $s0, 0x28
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 40));
            sub_0027B380(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AC34
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6238
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 25144));
        // $a1 = 0x4C6238.
        if (!skip)
        {
            // lw $a0, 0x4($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(4)));
            // jal 0x27B380
            (*ctx).SetU64(31, 0x28AC34u);
            // addiu $a2, $s0, 0x28
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 40));
            sub_0027B380(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AC50
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6870
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 26736));
        // $a1 = 0x4C6870.
        if (!skip)
        {
            // lw $a0, 0x4($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(4)));
            // jal 0x27B380
            (*ctx).SetU64(31, 0x28AC50u);
            // addiu $a2, $s0, 0x28
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 40));
            sub_0027B380(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AC6C
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6880
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 26752));
        // $a1 = 0x4C6880.
        if (!skip)
        {
            // lw $a0, 0x4($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(4)));
            // jal 0x27B380
            (*ctx).SetU64(31, 0x28AC6Cu);
            // addiu $a2, $s0, 0x28
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 40));
            sub_0027B380(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AC88
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6890
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 26768));
        // $a1 = 0x4C6890.
        if (!skip)
        {
            // lw $a0, 0x4($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(4)));
            // jal 0x27B380
            (*ctx).SetU64(31, 0x28AC88u);
            // addiu $a2, $s0, 0x28
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 40));
            sub_0027B380(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28ACA4
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x68a0
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 26784));
        // $a1 = 0x4C68A0.
        if (!skip)
        {
            // lw $a0, 0x4($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(4)));
            // jal 0x27B380
            (*ctx).SetU64(31, 0x28ACA4u);
            // addiu $a2, $s0, 0x28
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 40));
            sub_0027B380(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28ACC0
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x68b0
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 26800));
        // $a1 = 0x4C68B0.
        if (!skip)
        {
            // lw $a0, 0x4($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(4)));
            // jal 0x27B380
            (*ctx).SetU64(31, 0x28ACC0u);
            // addiu $a2, $s0, 0x28
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 40));
            sub_0027B380(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28ACDC
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6250
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 25168));
        // $a1 = 0x4C6250.
        if (!skip)
        {
            // lw $a0, 0x4($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(4)));
            // jal 0x27B380
            (*ctx).SetU64(31, 0x28ACDCu);
            // addiu $a2, $s0, 0x28
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 40));
            sub_0027B380(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28ACF8
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6260
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 25184));
        // $a1 = 0x4C6260.
        if (!skip)
        {
            // lw $a0, 0x4($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(4)));
            // jal 0x27B380
            (*ctx).SetU64(31, 0x28ACF8u);
            // addiu $a2, $s0, 0x28
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 40));
            sub_0027B380(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AD14
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6288
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 25224));
        // $a1 = 0x4C6288.
        if (!skip)
        {
            // lw $a0, 0x4($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(4)));
            // jal 0x27B380
            (*ctx).SetU64(31, 0x28AD14u);
            // addiu $a2, $s0, 0x28
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 40));
            sub_0027B380(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AD30
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6210
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 25104));
        // $a1 = 0x4C6210. The list is not in ascending order (0x4C6210 follows 0x4C6288), and the
        // calls happen strictly in this order.
        if (!skip)
        {
            // lw $a0, 0x4($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(4)));
            // jal 0x27B380
            (*ctx).SetU64(31, 0x28AD30u);
            // addiu $a2, $s0, 0x28
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 40));
            sub_0027B380(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AD4C
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x5f68
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 24424));
        // From here the helper is sub_0027B660. $a0 comes from record offset 8 and $a2 is the
        // record address plus 0x38. The first table address is 0x4C0000 + 0x5F68 = 0x4C5F68.
        if (!skip)
        {
            // lw $a0, 0x8($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(8)));
            // jal 0x27B660
            (*ctx).SetU64(31, 0x28AD4Cu);
            // addiu $a2, $s0, 0x38
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AD68
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x5f70
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 24432));
        // $a1 = 0x4C5F70.
        if (!skip)
        {
            // lw $a0, 0x8($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(8)));
            // jal 0x27B660
            (*ctx).SetU64(31, 0x28AD68u);
            // addiu $a2, $s0, 0x38
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AD84
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x68c0
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 26816));
        // $a1 = 0x4C68C0.
        if (!skip)
        {
            // lw $a0, 0x8($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(8)));
            // jal 0x27B660
            (*ctx).SetU64(31, 0x28AD84u);
            // addiu $a2, $s0, 0x38
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28ADA0
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x5f80
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 24448));
        // $a1 = 0x4C5F80.
        if (!skip)
        {
            // lw $a0, 0x8($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(8)));
            // jal 0x27B660
            (*ctx).SetU64(31, 0x28ADA0u);
            // addiu $a2, $s0, 0x38
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28ADBC
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x5f90
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 24464));
        // $a1 = 0x4C5F90.
        if (!skip)
        {
            // lw $a0, 0x8($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(8)));
            // jal 0x27B660
            (*ctx).SetU64(31, 0x28ADBCu);
            // addiu $a2, $s0, 0x38
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28ADD8
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x5fd0
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 24528));
        // $a1 = 0x4C5FD0.
        if (!skip)
        {
            // lw $a0, 0x8($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(8)));
            // jal 0x27B660
            (*ctx).SetU64(31, 0x28ADD8u);
            // addiu $a2, $s0, 0x38
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28ADF4
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x5fa0
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 24480));
        // $a1 = 0x4C5FA0.
        if (!skip)
        {
            // lw $a0, 0x8($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(8)));
            // jal 0x27B660
            (*ctx).SetU64(31, 0x28ADF4u);
            // addiu $a2, $s0, 0x38
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AE10
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x5fb8
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 24504));
        // $a1 = 0x4C5FB8.
        if (!skip)
        {
            // lw $a0, 0x8($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(8)));
            // jal 0x27B660
            (*ctx).SetU64(31, 0x28AE10u);
            // addiu $a2, $s0, 0x38
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AE2C
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6028
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 24616));
        // $a1 = 0x4C6028.
        if (!skip)
        {
            // lw $a0, 0x8($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(8)));
            // jal 0x27B660
            (*ctx).SetU64(31, 0x28AE2Cu);
            // addiu $a2, $s0, 0x38
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AE48
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x68d8
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 26840));
        // $a1 = 0x4C68D8.
        if (!skip)
        {
            // lw $a0, 0x8($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(8)));
            // jal 0x27B660
            (*ctx).SetU64(31, 0x28AE48u);
            // addiu $a2, $s0, 0x38
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AE64
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x68e8
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 26856));
        // $a1 = 0x4C68E8.
        if (!skip)
        {
            // lw $a0, 0x8($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(8)));
            // jal 0x27B660
            (*ctx).SetU64(31, 0x28AE64u);
            // addiu $a2, $s0, 0x38
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AE80
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x68f8
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 26872));
        // $a1 = 0x4C68F8.
        if (!skip)
        {
            // lw $a0, 0x8($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(8)));
            // jal 0x27B660
            (*ctx).SetU64(31, 0x28AE80u);
            // addiu $a2, $s0, 0x38
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AE9C
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6908
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 26888));
        // $a1 = 0x4C6908.
        if (!skip)
        {
            // lw $a0, 0x8($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(8)));
            // jal 0x27B660
            (*ctx).SetU64(31, 0x28AE9Cu);
            // addiu $a2, $s0, 0x38
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AEB8
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6918
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 26904));
        // $a1 = 0x4C6918.
        if (!skip)
        {
            // lw $a0, 0x8($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(8)));
            // jal 0x27B660
            (*ctx).SetU64(31, 0x28AEB8u);
            // addiu $a2, $s0, 0x38
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AED4
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x5ff0
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 24560));
        // $a1 = 0x4C5FF0.
        if (!skip)
        {
            // lw $a0, 0x8($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(8)));
            // jal 0x27B660
            (*ctx).SetU64(31, 0x28AED4u);
            // addiu $a2, $s0, 0x38
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AEF0
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6000
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 24576));
        // $a1 = 0x4C6000.
        if (!skip)
        {
            // lw $a0, 0x8($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(8)));
            // jal 0x27B660
            (*ctx).SetU64(31, 0x28AEF0u);
            // addiu $a2, $s0, 0x38
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AF0C
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6018
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 24600));
        // $a1 = 0x4C6018.
        if (!skip)
        {
            // lw $a0, 0x8($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(8)));
            // jal 0x27B660
            (*ctx).SetU64(31, 0x28AF0Cu);
            // addiu $a2, $s0, 0x38
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AF28
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6310
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 25360));
        // From here the helper is sub_0027BA38. $a0 comes from record offset 12 and $a2 is the
        // record address plus 0x48. The first table address is 0x4C6310.
        if (!skip)
        {
            // lw $a0, 0xc($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(12)));
            // jal 0x27BA38
            (*ctx).SetU64(31, 0x28AF28u);
            // addiu $a2, $s0, 0x48
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AF44
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6340
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 25408));
        // $a1 = 0x4C6340.
        if (!skip)
        {
            // lw $a0, 0xc($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(12)));
            // jal 0x27BA38
            (*ctx).SetU64(31, 0x28AF44u);
            // addiu $a2, $s0, 0x48
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AF60
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6368
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 25448));
        // $a1 = 0x4C6368.
        if (!skip)
        {
            // lw $a0, 0xc($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(12)));
            // jal 0x27BA38
            (*ctx).SetU64(31, 0x28AF60u);
            // addiu $a2, $s0, 0x48
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AF7C
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6390
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 25488));
        // $a1 = 0x4C6390.
        if (!skip)
        {
            // lw $a0, 0xc($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(12)));
            // jal 0x27BA38
            (*ctx).SetU64(31, 0x28AF7Cu);
            // addiu $a2, $s0, 0x48
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AF98
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x63b8
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 25528));
        // $a1 = 0x4C63B8.
        if (!skip)
        {
            // lw $a0, 0xc($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(12)));
            // jal 0x27BA38
            (*ctx).SetU64(31, 0x28AF98u);
            // addiu $a2, $s0, 0x48
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AFB4
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x64a8
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 25768));
        // $a1 = 0x4C64A8.
        if (!skip)
        {
            // lw $a0, 0xc($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(12)));
            // jal 0x27BA38
            (*ctx).SetU64(31, 0x28AFB4u);
            // addiu $a2, $s0, 0x48
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AFD0
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6560
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 25952));
        // $a1 = 0x4C6560.
        if (!skip)
        {
            // lw $a0, 0xc($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(12)));
            // jal 0x27BA38
            (*ctx).SetU64(31, 0x28AFD0u);
            // addiu $a2, $s0, 0x48
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28AFEC
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6928
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 26920));
        // $a1 = 0x4C6928.
        if (!skip)
        {
            // lw $a0, 0xc($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(12)));
            // jal 0x27BA38
            (*ctx).SetU64(31, 0x28AFECu);
            // addiu $a2, $s0, 0x48
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28B008
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6938
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 26936));
        // $a1 = 0x4C6938.
        if (!skip)
        {
            // lw $a0, 0xc($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(12)));
            // jal 0x27BA38
            (*ctx).SetU64(31, 0x28B008u);
            // addiu $a2, $s0, 0x48
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28B024
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x64d8
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 25816));
        // $a1 = 0x4C64D8.
        if (!skip)
        {
            // lw $a0, 0xc($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(12)));
            // jal 0x27BA38
            (*ctx).SetU64(31, 0x28B024u);
            // addiu $a2, $s0, 0x48
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28B040
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6508
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 25864));
        // $a1 = 0x4C6508.
        if (!skip)
        {
            // lw $a0, 0xc($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(12)));
            // jal 0x27BA38
            (*ctx).SetU64(31, 0x28B040u);
            // addiu $a2, $s0, 0x48
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28B05C
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6948
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 26952));
        // $a1 = 0x4C6948.
        if (!skip)
        {
            // lw $a0, 0xc($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(12)));
            // jal 0x27BA38
            (*ctx).SetU64(31, 0x28B05Cu);
            // addiu $a2, $s0, 0x48
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28B078
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6958
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 26968));
        // $a1 = 0x4C6958.
        if (!skip)
        {
            // lw $a0, 0xc($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(12)));
            // jal 0x27BA38
            (*ctx).SetU64(31, 0x28B078u);
            // addiu $a2, $s0, 0x48
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28B094
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6968
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 26984));
        // $a1 = 0x4C6968.
        if (!skip)
        {
            // lw $a0, 0xc($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(12)));
            // jal 0x27BA38
            (*ctx).SetU64(31, 0x28B094u);
            // addiu $a2, $s0, 0x48
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }
        // lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28B0C0
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6978
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 27000));
        // reload tracks whether execution reaches the lui/lw pair at the return address. It starts
        // true because a zero flag branches straight to that pair. $a1 for this entry is 0x4C0000
        // + 0x6978 = 0x4C6978.
        bool reload = true;
        // The last six entries add a second test. The helper runs only when the word at record
        // offset 0x24 is also nonzero, and that word becomes $a0. The lui of $v0 sits in that
        // beq's delay slot, so it runs whether or not the field is zero.
        if (!skip)
        {
            // lw $a0, 0x24($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(36)));
            // beq $a0, $zero, 0x28B0C8
            reload = (*ctx).GetU64(4) != (*ctx).GetU64(0);
            // lui $v0, 0x4c
            (*ctx).SetS32(2, 4980736);
            // $a2 is built from lui plus the ori in the jal delay slot: 0x6BBC0000 | 0x4ACB =
            // 0x6BBC4ACB. $a3 is the word at record offset 0x7C. All four argument registers are
            // set before the call.
            if (reload)
            {
                // lui $a2, 0x6bbc
                (*ctx).SetS32(6, 1807482880);
                // lw $a3, 0x7c($s0)
                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(124)));
                // jal 0x27ADE8
                (*ctx).SetU64(31, 0x28B0C0u);
                // ori $a2, $a2, 0x4acb
                (*ctx).SetU64(6, (*ctx).GetU64(6) | ((ulong)((uint)(19147))));
                sub_0027ADE8(ctx, ram);
            }
        }
        // reload is true both when the flag was zero and after the helper returned, since both
        // paths land at the return address 0x28B0C0. It is false only when the flag was set and
        // the word at 0x24 was zero. That branch targets 0x28B0C8 and skips this pair, so $v1
        // still holds the nonzero flag and $v0 already holds 0x4C0000 from the delay slot.
        if (reload)
        {
            // lui $v0, 0x4c
            (*ctx).SetS32(2, 4980736);
            // lw $v1, 0x0($s0)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        }
        // beq $v1, $zero, 0x28B0EC
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6988
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 27016));
        // Reset to true for each entry, because a zero flag again branches to the reload point.
        // $a1 = 0x4C6988.
        reload = true;
        if (!skip)
        {
            // lw $a0, 0x24($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(36)));
            // beq $a0, $zero, 0x28B0F0
            reload = (*ctx).GetU64(4) != (*ctx).GetU64(0);
            // lui $v0, 0x4c
            (*ctx).SetS32(2, 4980736);
            // lui yields a sign-extended 32-bit value, so -173211648 leaves 0xFFFFFFFFF5AD0000 in
            // the 64-bit register. The ori keeps the upper half: 0xFFFFFFFFF5AD0000 | 0x110C =
            // 0xFFFFFFFFF5AD110C.
            if (reload)
            {
                // lui $a2, 0xf5ad
                (*ctx).SetS32(6, -173211648);
                // lw $a3, 0x7c($s0)
                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(124)));
                // jal 0x27ADE8
                (*ctx).SetU64(31, 0x28B0ECu);
                // ori $a2, $a2, 0x110c
                (*ctx).SetU64(6, (*ctx).GetU64(6) | ((ulong)((uint)(4364))));
                sub_0027ADE8(ctx, ram);
            }
        }
        // Here the zero-field branch targets 0x28B0F0, only one instruction past the return
        // address. So only the $v0 load is bypassed and the flag is always read again below.
        // Skipping it changes nothing, because the delay slot has already set $v0 to 0x4C0000.
        if (reload)
        {
            // lui $v0, 0x4c
            (*ctx).SetS32(2, 4980736);
        }
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28B118
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x6998
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 27032));
        // $a1 = 0x4C6998. This entry's branch targets match the first of the six, so both $v0 and
        // $v1 are conditional afterwards.
        reload = true;
        if (!skip)
        {
            // lw $a0, 0x24($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(36)));
            // beq $a0, $zero, 0x28B120
            reload = (*ctx).GetU64(4) != (*ctx).GetU64(0);
            // lui $v0, 0x4c
            (*ctx).SetS32(2, 4980736);
            // Same sign extension as above: 0xFFFFFFFFD2EA0000 | 0x5CE5 = 0xFFFFFFFFD2EA5CE5.
            if (reload)
            {
                // lui $a2, 0xd2ea
                (*ctx).SetS32(6, -756416512);
                // lw $a3, 0x7c($s0)
                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(124)));
                // jal 0x27ADE8
                (*ctx).SetU64(31, 0x28B118u);
                // ori $a2, $a2, 0x5ce5
                (*ctx).SetU64(6, (*ctx).GetU64(6) | ((ulong)((uint)(23781))));
                sub_0027ADE8(ctx, ram);
            }
        }
        // As at the first of the six: the return address 0x28B118 holds both loads, and the
        // zero-field branch to 0x28B120 skips both.
        if (reload)
        {
            // lui $v0, 0x4c
            (*ctx).SetS32(2, 4980736);
            // lw $v1, 0x0($s0)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        }
        // beq $v1, $zero, 0x28B144
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x69a8
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 27048));
        // $a1 = 0x4C69A8.
        reload = true;
        if (!skip)
        {
            // lw $a0, 0x24($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(36)));
            // beq $a0, $zero, 0x28B148
            reload = (*ctx).GetU64(4) != (*ctx).GetU64(0);
            // lui $v0, 0x4c
            (*ctx).SetS32(2, 4980736);
            // $a2 = 0x1D170000 | 0x2BEE = 0x1D172BEE, with the upper half zero because bit 31 of
            // 0x1D170000 is clear.
            if (reload)
            {
                // lui $a2, 0x1d17
                (*ctx).SetS32(6, 488046592);
                // lw $a3, 0x7c($s0)
                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(124)));
                // jal 0x27ADE8
                (*ctx).SetU64(31, 0x28B144u);
                // ori $a2, $a2, 0x2bee
                (*ctx).SetU64(6, (*ctx).GetU64(6) | ((ulong)((uint)(11246))));
                sub_0027ADE8(ctx, ram);
            }
        }
        // Same layout as the entry before last: the zero-field branch lands on the flag load, so
        // only $v0 is conditional here.
        if (reload)
        {
            // lui $v0, 0x4c
            (*ctx).SetS32(2, 4980736);
        }
        // lw $v1, 0x0($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        // beq $v1, $zero, 0x28B170
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x69b8
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 27064));
        // $a1 = 0x4C69B8.
        reload = true;
        if (!skip)
        {
            // lw $a0, 0x24($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(36)));
            // beq $a0, $zero, 0x28B178
            reload = (*ctx).GetU64(4) != (*ctx).GetU64(0);
            // lui $v0, 0x4c
            (*ctx).SetS32(2, 4980736);
            // ori zero-extends its immediate, hence the (uint) cast. 0xF358 is ORed as 62296, not
            // as a negative value, giving 0x2AAFF358 with the upper 32 bits still zero.
            if (reload)
            {
                // lui $a2, 0x2aaf
                (*ctx).SetS32(6, 716111872);
                // lw $a3, 0x7c($s0)
                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(124)));
                // jal 0x27ADE8
                (*ctx).SetU64(31, 0x28B170u);
                // ori $a2, $a2, 0xf358
                (*ctx).SetU64(6, (*ctx).GetU64(6) | ((ulong)((uint)(62296))));
                sub_0027ADE8(ctx, ram);
            }
        }
        // The return address 0x28B170 holds both loads, and the zero-field branch to 0x28B178
        // skips both, leaving the nonzero flag in $v1.
        if (reload)
        {
            // lui $v0, 0x4c
            (*ctx).SetS32(2, 4980736);
            // lw $v1, 0x0($s0)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
        }
        // beq $v1, $zero, 0x28B19C
        skip = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // addiu $a1, $v0, 0x69c8
        (*ctx).SetS32(5, unchecked((*ctx).GetS32(2) + 27080));
        // Last entry, $a1 = 0x4C69C8. It keeps no reload state because only the epilogue follows,
        // and the epilogue reads neither $v0 nor $v1.
        if (!skip)
        {
            // lw $a0, 0x24($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(36)));
            // beq $a0, $zero, 0x28B1A0
            if ((*ctx).GetU64(4) != (*ctx).GetU64(0))
            {
                // lui $a2, 0x3804
                (*ctx).SetS32(6, 939786240);
                // lw $a3, 0x7c($s0)
                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(124)));
                // jal 0x27ADE8
                (*ctx).SetU64(31, 0x28B19Cu);
                // ori $a2, $a2, 0x219f
                (*ctx).SetU64(6, (*ctx).GetU64(6) | ((ulong)((uint)(8607))));
                // $a2 = 0x38040000 | 0x219F = 0x3804219F. $a3 again comes from record offset 0x7C.
                sub_0027ADE8(ctx, ram);
            }
        }
        // lq $s0, 0x10($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(16)));
        // ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // addiu $sp, $sp, 0x20
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 32));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

}
