using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Decrements the word at +12 of $a0 and returns the new count in $v0. When the count reaches
    /// zero and $a0 is nonzero, it calls the entry at +8/+12 of the table at +8 of $a0, with $a1 =
    /// 3, and returns 0.
    /// </summary>
    public static void sub_00142B00(
        CpuContext* ctx,
        byte* ram
    )
    {
        // 1321728 is this routine's own address, 0x00142B00, written in decimal. When CheckEntry
        // returns true, the whole body is skipped.
        if (RuntimeDispatcher.CheckEntry(1321728u, ctx, ram))
        {
            return;
        }
        // addiu $sp, $sp, 0xFFF0
        ctx->SetS32(29, ((int)ctx->GetU32(29) + (-16)));
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // lw $v0, 0xC($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        // addiu $v0, $v0, -1
        ctx->SetS32(2, ((int)ctx->GetU32(2) + (-1)));
        // bne $v0, $zero
        bool countNotZero = ctx->GetU64(2) != ctx->GetU64(0);
        // sw $v0, 0xC($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(2));
        // The condition was captured before the store, which matches the branch-then-delay-slot
        // order. The decremented count is written back whether or not it reached zero.
        if (!countNotZero)
        {
            // beq $a0, $zero
            bool objectIsNull = ctx->GetU64(4) == ctx->GetU64(0);
            // addiu $a2, $a0, 0x4
            ctx->SetS32(6, ((int)ctx->GetU32(4) + 0x4));
            if (!objectIsNull)
            {
                // lw $v1, 0x8($a0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                // addiu $a1, $zero, 3
                ctx->SetS32(5, 3);
                // lh $a0, 0x8($v1)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
                // lw $v0, 0xC($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                // jalr $v0
                uint target = ctx->GetU32(2);
                // 0x00142B38 is the address just past the jalr at 0x00142B30 and its delay slot,
                // so the callee returns into this routine.
                ctx->SetU64(31, 0x00142B38UL);
                // addu $a0, $a2, $a0
                ctx->SetS32(4, ((int)ctx->GetU32(6) + (int)ctx->GetU32(4)));
                // The delay-slot add runs before the call. $a0 becomes ($a0 + 4) plus the
                // sign-extended halfword. For example, object 0x3000 with halfword -4 gives
                // 0x3000.
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // addu $v0, $zero, $zero
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // addiu $sp, $sp, 0x10
        ctx->SetS32(29, ((int)ctx->GetU32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns its second argument ($a1) unchanged in $v0.
    /// </summary>
    public static void sub_00142B48(
        CpuContext* ctx,
        byte* ram
    )
    {
        if (RuntimeDispatcher.CheckEntry(1321800u, ctx, ram))
        {
            return;
        }
        // addu $v0, $a1, $zero
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes its third argument ($a2) as the first argument of sub_003DB680 and returns whatever
    /// that call leaves in $v0. $ra is saved because the jal overwrites it.
    /// </summary>
    public static void sub_00142B50(
        CpuContext* ctx,
        byte* ram
    )
    {
        if (RuntimeDispatcher.CheckEntry(1321808u, ctx, ram))
        {
            return;
        }
        // addiu $sp, $sp, 0xFFF0
        ctx->SetS32(29, ((int)ctx->GetU32(29) + (-16)));
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // jal 0x003DB680
        ctx->SetU64(31, 0x00142B60UL);
        // addu $a0, $a2, $zero
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
        sub_003DB680(ctx, ram);
        // ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // addiu $sp, $sp, 0x10
        ctx->SetS32(29, ((int)ctx->GetU32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns at once. $v0 keeps whatever the caller left in it.
    /// </summary>
    public static void sub_00142B70(
        CpuContext* ctx,
        byte* ram
    )
    {
        if (RuntimeDispatcher.CheckEntry(1321840u, ctx, ram))
        {
            return;
        }
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00142B78(
        CpuContext* ctx,
        byte* ram
    )
    {
        if (RuntimeDispatcher.CheckEntry(1321848u, ctx, ram))
        {
            return;
        }
        // addiu $v0, $zero, 1
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00142B80(
        CpuContext* ctx,
        byte* ram
    )
    {
        if (RuntimeDispatcher.CheckEntry(1321856u, ctx, ram))
        {
            return;
        }
        // addu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00142B88(
        CpuContext* ctx,
        byte* ram
    )
    {
        if (RuntimeDispatcher.CheckEntry(1321864u, ctx, ram))
        {
            return;
        }
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00142B90(
        CpuContext* ctx,
        byte* ram
    )
    {
        if (RuntimeDispatcher.CheckEntry(1321872u, ctx, ram))
        {
            return;
        }
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Places the raw bit pattern 0x3F800000 into $f0 with no conversion, so the caller reads it as
    /// a float result. $at is left holding the same bits.
    /// </summary>
    public static void sub_00142B98(
        CpuContext* ctx,
        byte* ram
    )
    {
        if (RuntimeDispatcher.CheckEntry(1321880u, ctx, ram))
        {
            return;
        }
        // lui $at, 0x3F80
        ctx->SetS32(1, unchecked((int)0x3F800000u));
        // mtc1 $at, $f0
        ctx->SetFpuBits(0, ctx->GetU32(1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00142BA8(
        CpuContext* ctx,
        byte* ram
    )
    {
        if (RuntimeDispatcher.CheckEntry(1321896u, ctx, ram))
        {
            return;
        }
        // addu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00142BB0(
        CpuContext* ctx,
        byte* ram
    )
    {
        if (RuntimeDispatcher.CheckEntry(1321904u, ctx, ram))
        {
            return;
        }
        // addu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00142BB8(
        CpuContext* ctx,
        byte* ram
    )
    {
        if (RuntimeDispatcher.CheckEntry(1321912u, ctx, ram))
        {
            return;
        }
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00142BC0(
        CpuContext* ctx,
        byte* ram
    )
    {
        if (RuntimeDispatcher.CheckEntry(1321920u, ctx, ram))
        {
            return;
        }
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores a constant word at +48 of $a0 and calls sub_00124D80. It runs the +24/+28 table entry
    /// on the pointer at +24 and clears that field. It passes the word at +0 to sub_003C0540 when
    /// that word is nonzero. Finally, it passes $a0 itself to sub_003C0480 only when bit 0 of $a1
    /// is set.
    /// </summary>
    public static void sub_00142BC8(
        CpuContext* ctx,
        byte* ram
    )
    {
        if (RuntimeDispatcher.CheckEntry(1321928u, ctx, ram))
        {
            return;
        }
        // addiu $sp, $sp, 0xFFD0
        ctx->SetS32(29, ((int)ctx->GetU32(29) + (-48)));
        // lui $v0, 0x4B
        ctx->SetS32(2, 0x004B0000);
        // sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // addiu $v0, $v0, -13352
        ctx->SetS32(2, ((int)ctx->GetU32(2) + (-13352)));
        // sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // addu $s1, $a1, $zero
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // jal 0x00124D80
        ctx->SetU64(31, 0x00142BF0UL);
        // sw $v0, 0x30($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(2));
        // lui 0x4B plus addiu -13352 builds 0x004B0000 - 0x3428 = 0x004ACBD8. The store sits in
        // the jal's delay slot, so the word is already at +48 when sub_00124D80 runs.
        sub_00124D80(ctx, ram);
        // lw $a1, 0x18($s0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // A zero pointer at +24 skips the call. Otherwise the field is zeroed only after the call
        // returns, so the callee still sees it set.
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            // lw $v1, 0x0($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        }
        else
        {
            // lw $v1, 0x0($a1)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
            // lh $a0, 0x18($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            // lw $v0, 0x1C($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            // jalr $v0
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x00142C10UL);
            // addu $a0, $a1, $a0
            ctx->SetS32(4, ((int)ctx->GetU32(5) + (int)ctx->GetU32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // sw $zero, 0x18($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
            // lw $v1, 0x0($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        }
        // andi $s1, $s1, 0x1
        ctx->SetU64(17, ctx->GetU64(17) & 0x1UL);
        // lw $a1, 0x4($s0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // sltu $v0, $v1, $a1
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
        // beq $v0, $zero
        bool pastEnd = ctx->GetU64(2) == ctx->GetU64(0);
        // addu $a0, $v1, $zero
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        // pastEnd is true when the word at +0 is not below the word at +4 (unsigned compare), and
        // that skips the scan.
        if (!pastEnd)
        {
            // addiu $v1, $v1, 0x4
            ctx->SetS32(3, ((int)ctx->GetU32(3) + 4));
            while (true)
            {
                // sltu $v0, $v1, $a1
                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                // addiu $v1, $v1, 0x4
                ctx->SetS32(3, ((int)ctx->GetU32(3) + 4));
            }
        }
        // $a0 was copied from the word at +0 before the scan, so this tests and passes that word,
        // not the scan position.
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            // jal 0x003C0540
            ctx->SetU64(31, 0x00142C58UL);
            sub_003C0540(ctx, ram);
        }
        // $s1 was masked to bit 0, so only the low bit of the second argument decides this call.
        // The call comes after every field of $a0 has been read.
        if (ctx->GetU64(17) == ctx->GetU64(0))
        {
            // lq $s0, 0x20($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            // jal 0x003C0480
            ctx->SetU64(31, 0x00142C68UL);
            // addu $a0, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            // lq $s0, 0x20($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        // lq $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // addiu $sp, $sp, 0x30
        ctx->SetS32(29, ((int)ctx->GetU32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Adds the value in $a1 to the word array of $a0 (begin at +0, end at +4, capacity at +8)
    /// unless the value is zero or already present. A newly added value is first passed to the
    /// +24/+28 entry of its table at +4, with the container in $a1.
    /// </summary>
    public static void sub_00142C80(
        CpuContext* ctx,
        byte* ram
    )
    {
        if (RuntimeDispatcher.CheckEntry(1322112u, ctx, ram))
        {
            return;
        }
        // addiu $sp, $sp, 0xFFD0
        ctx->SetS32(29, ((int)ctx->GetU32(29) + (-48)));
        // addu $v1, $a1, $zero
        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
        // sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // beq $v1, $zero
        bool valueIsNull = ctx->GetU64(3) == ctx->GetU64(0);
        // sw $a1, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(5));
        if (!valueIsNull)
        {
            // lw $a0, 0x0($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            // lw $a1, 0x4($s0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            // beq $a0, $a1
            bool listEmpty = ctx->GetU64(4) == ctx->GetU64(5);
            // addu $a2, $zero, $zero
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            if (!listEmpty)
            {
                // lw $v0, 0x0($a0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u));
                while (true)
                {
                    // On the first pass $v1 holds the value and $v0 holds the first element. On
                    // later passes $v1 is loaded with the element and $v0 with the value again
                    // from sp+0. Only equality is tested, so the swapped roles give the same
                    // result.
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        // addiu $a2, $zero, 1
                        ctx->SetS32(6, 1);
                        break;
                    }
                    // addiu $a0, $a0, 0x4
                    ctx->SetS32(4, ((int)ctx->GetU32(4) + 4));
                    // beq $a0, $a1
                    bool atEnd = ctx->GetU64(4) == ctx->GetU64(5);
                    // lw $v0, 0x0($sp)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                    if (atEnd)
                    {
                        break;
                    }
                    // lw $v1, 0x0($a0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u));
                }
            }
            // $a2 is still 0 here only when no element equalled the value, which includes an empty
            // array (begin equal to end). The value is taken from sp+0 because the $a registers
            // are not kept across the indirect call, and the append after that call reads sp+0
            // again.
            if (ctx->GetU64(6) == ctx->GetU64(0))
            {
                // lw $a2, 0x0($sp)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                // addu $a1, $s0, $zero
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // lw $v0, 0x4($a2)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                // lh $a0, 0x18($v0)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
                // lw $v1, 0x1C($v0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                // jalr $v1
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 0x00142CF8UL);
                // addu $a0, $a2, $a0
                ctx->SetS32(4, ((int)ctx->GetU32(6) + (int)ctx->GetU32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // lw $a1, 0x4($s0)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                // lw $v0, 0x8($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                // sltu $v0, $a1, $v0
                ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1 : 0));
                // beq $v0, $zero
                bool full = ctx->GetU64(2) == ctx->GetU64(0);
                // lw $v1, 0x0($sp)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                // This is the fast path. End moves up by 4 and the value goes into the old end
                // slot. For example, with end 0x2008 and capacity 0x2010, the value is stored at
                // 0x2008 and end becomes 0x200C.
                if (!full)
                {
                    // addiu $v0, $a1, 0x4
                    ctx->SetS32(2, ((int)ctx->GetU32(5) + 4));
                    // sw $v0, 0x4($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                    // sw $v1, 0x0($a1)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, ctx->GetU32(3));
                }
                else
                {
                    // addu $a0, $s0, $zero
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // jal 0x00141260
                    ctx->SetU64(31, 0x00142D28UL);
                    // addu $a2, $sp, $zero
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    // This is the slow path, taken when end is not below capacity. $a1 carries the
                    // end pointer and $a2 the address sp+0, so the callee receives the value by
                    // address. That stack slot must still hold the value at this point.
                    sub_00141260(ctx, ram);
                }
            }
        }
        // lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // ld $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // addiu $sp, $sp, 0x30
        ctx->SetS32(29, ((int)ctx->GetU32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Removes the value in $a1 from the word array of $a0 (begin at +0, end at +4). Before the
    /// match is removed, the matched element is passed to the +24/+28 entry of the table at its +4.
    /// </summary>
    public static void sub_00142D38(
        CpuContext* ctx,
        byte* ram
    )
    {
        if (RuntimeDispatcher.CheckEntry(1322296u, ctx, ram))
        {
            return;
        }
        // addiu $sp, $sp, 0xFFD0
        ctx->SetS32(29, ((int)ctx->GetU32(29) + (-48)));
        // sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // addu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // beq $a1, $zero
        bool valueIsNull = ctx->GetU64(5) == ctx->GetU64(0);
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // A zero value returns at once without touching the container.
        if (!valueIsNull)
        {
            // lw $s0, 0x0($s1)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
            // lw $v0, 0x4($s1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            if (ctx->GetU64(16) != ctx->GetU64(2))
            {
                // lw $a2, 0x0($s0)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                while (true)
                {
                    if (ctx->GetU64(6) == ctx->GetU64(5))
                    {
                        // lw $v0, 0x4($a2)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                        // addu $a1, $zero, $zero
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        // lh $a0, 0x18($v0)
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
                        // lw $v1, 0x1C($v0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                        // jalr $v1
                        uint target = ctx->GetU32(3);
                        ctx->SetU64(31, 0x00142D88UL);
                        // addu $a0, $a2, $a0
                        ctx->SetS32(4, ((int)ctx->GetU32(6) + (int)ctx->GetU32(4)));
                        // The callee receives $a1 = 0. Afterwards end is read again from +4 of the
                        // container, because $v0 and the $a registers are not preserved across the
                        // call.
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        // lw $a2, 0x4($s1)
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        // addiu $a1, $s0, 0x4
                        ctx->SetS32(5, ((int)ctx->GetU32(16) + 4));
                        // sltu $v0, $a1, $a2
                        ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(6)) ? 1 : 0));
                        // beq $v0, $zero
                        bool isLast = ctx->GetU64(2) == ctx->GetU64(0);
                        // addu $a0, $s0, $zero
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // sub_00463750 is called only when a slot follows the match. $a0 is the
                        // matched slot, $a1 the next slot and $a2 the tail length in bytes. With
                        // the match at 0x1000 and end at 0x1010, the arguments are 0x1000, 0x1004
                        // and 12. Removing the last element skips the call.
                        if (!isLast)
                        {
                            // jal 0x00463750
                            ctx->SetU64(31, 0x00142DA4UL);
                            // subu $a2, $a2, $a1
                            ctx->SetS32(6, ((int)ctx->GetU32(6) - (int)ctx->GetU32(5)));
                            sub_00463750(ctx, ram);
                        }
                        // lw $v0, 0x4($s1)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        // addiu $v0, $v0, -4
                        ctx->SetS32(2, ((int)ctx->GetU32(2) + (-4)));
                        // sw $v0, 0x4($s1)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                        // Exactly one slot is dropped and the loop stops here, so only the first
                        // match is removed and later duplicates stay.
                        break;
                    }
                    // addiu $s0, $s0, 0x4
                    ctx->SetS32(16, ((int)ctx->GetU32(16) + 4));
                    if (ctx->GetU64(16) == ctx->GetU64(2))
                    {
                        break;
                    }
                    // lw $a2, 0x0($s0)
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                }
            }
        }
        // lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // lq $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // addiu $sp, $sp, 0x30
        ctx->SetS32(29, ((int)ctx->GetU32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00142DD0(
        CpuContext* ctx,
        byte* ram
    )
    {
        if (RuntimeDispatcher.CheckEntry(1322448u, ctx, ram))
        {
            return;
        }
        // sra $v0, $v0, 2
        ctx->SetS32(2, ((int)ctx->GetU32(2) >> 2));
        // Execution continues straight into sub_00142DD8's code, so that routine is called
        // directly and performs the return. $ra is unchanged, so it returns to this routine's
        // caller.
        sub_00142DD8(ctx, ram);
    }

    /// <summary>
    /// Calls the +16/+20 entry of the table at +4 of $a1 on $a1 itself. It then calls the same
    /// entry on every element of the array at $a0, each time with $a1 as the second argument.
    /// </summary>
    public static void sub_00142DD8(
        CpuContext* ctx,
        byte* ram
    )
    {
        if (RuntimeDispatcher.CheckEntry(1322456u, ctx, ram))
        {
            return;
        }
        // addiu $sp, $sp, 0xFFC0
        ctx->SetS32(29, ((int)ctx->GetU32(29) + (-64)));
        // sq $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // sq $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // sq $s2, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // addu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // addu $s2, $a1, $zero
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // lw $v0, 0x4($s2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        // lh $a0, 0x10($v0)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
        // lw $v1, 0x14($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
        // jalr $v1
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x00142E08UL);
        // addu $a0, $s2, $a0
        ctx->SetS32(4, ((int)ctx->GetU32(18) + (int)ctx->GetU32(4)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // lw $s0, 0x0($s1)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        // lw $v0, 0x4($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // When begin equals end, only the first call on $a1 is made.
        if (ctx->GetU64(16) != ctx->GetU64(2))
        {
            // lw $a2, 0x0($s0)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            while (true)
            {
                // addu $a1, $s2, $zero
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // addiu $s0, $s0, 0x4
                ctx->SetS32(16, ((int)ctx->GetU32(16) + 0x4));
                // lw $v0, 0x4($a2)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                // lh $a0, 0x10($v0)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
                // lw $v1, 0x14($v0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                // jalr $v1
                uint elementTarget = ctx->GetU32(3);
                ctx->SetU64(31, 0x00142E3CUL);
                // addu $a0, $a2, $a0
                ctx->SetS32(4, ((int)ctx->GetU32(6) + (int)ctx->GetU32(4)));
                // $s0 was advanced before this call because $s registers survive it. End is read
                // again from +4 of $a0 after each call, and the loop stops when the advanced
                // pointer equals the current end.
                RuntimeDispatcher.CallIndirect(elementTarget, ctx, ram);
                // lw $v0, 0x4($s1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                if (ctx->GetU64(16) == ctx->GetU64(2))
                {
                    break;
                }
                // lw $a2, 0x0($s0)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            }
        }
        // lq $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // lq $s1, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // lq $s2, 0x10($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // addiu $sp, $sp, 0x40
        ctx->SetS32(29, ((int)ctx->GetU32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Replaces the pointer at +24 of $a0 with $a1. A nonzero old pointer first gets the +24/+28
    /// entry of its table at +0. The new pointer is then stored, and if nonzero it gets the +16/+20
    /// entry.
    /// </summary>
    public static void sub_00142E60(
        CpuContext* ctx,
        byte* ram
    )
    {
        if (RuntimeDispatcher.CheckEntry(1322592u, ctx, ram))
        {
            return;
        }
        // addiu $sp, $sp, 0xFFD0
        ctx->SetS32(29, ((int)ctx->GetU32(29) + (-48)));
        // sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // addu $s0, $a1, $zero
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // addu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // lw $a1, 0x18($s1)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            // lw $v1, 0x0($a1)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
            // lh $a0, 0x18($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            // lw $v0, 0x1C($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            // jalr $v0
            uint releaseTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x00142E98UL);
            // addu $a0, $a1, $a0
            ctx->SetS32(4, ((int)ctx->GetU32(5) + (int)ctx->GetU32(4)));
            RuntimeDispatcher.CallIndirect(releaseTarget, ctx, ram);
        }
        // beq $s0, $zero
        bool newIsNull = ctx->GetU64(16) == ctx->GetU64(0);
        // sw $s0, 0x18($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(16));
        // The store happens before this call and even when $a1 is zero, so a zero argument just
        // clears the field. If the new pointer equals the old one, the +24/+28 call runs on it
        // before the +16/+20 call.
        if (!newIsNull)
        {
            // lw $v1, 0x0($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            // lh $a0, 0x10($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            // lw $v0, 0x14($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            // jalr $v0
            uint retainTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x00142EB4UL);
            // addu $a0, $s0, $a0
            ctx->SetS32(4, ((int)ctx->GetU32(16) + (int)ctx->GetU32(4)));
            RuntimeDispatcher.CallIndirect(retainTarget, ctx, ram);
        }
        // lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // lq $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // addiu $sp, $sp, 0x30
        ctx->SetS32(29, ((int)ctx->GetU32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
