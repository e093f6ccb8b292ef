using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_00275C98 at 0x00275C98
    public static unsafe void sub_00275C98(CpuContext* ctx, byte* ram)
    {
        // Appends a fixed sequence to the buffer struct passed in $a0: the strings at 0x4C0540 and
        // 0x4C0470, the caller's $a1, then 0x4C0478 and 0x4C0548, text formatted from $a2, then
        // 0x4C0550 and 0x4C0558, text formatted from $a3, then 0x4C0560 and 0x4C0568, the caller's
        // $t0, and 0x4C0570. When the entry check returns true, the method returns before $sp is
        // lowered or any register is saved.
        if (RuntimeDispatcher.CheckEntry(0x00275C98, ctx, ram))
            return;

        // 00275C98: addiu $sp, $sp, -0x100
        ctx->SetS32(29, ctx->GetS32(29) + -256);

        // 00275C9C: sq $s0, 0xF0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(16));

        // 00275CA0: sq $s3, 0xC0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(19));

        // 00275CA4: addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));

        // 00275CA8: sq $s4, 0xB0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(20));

        // 00275CAC: addu $s3, $a1, $zero
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));

        // 00275CB0: sq $s5, 0xA0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(21));

        // 00275CB4: addu $s4, $a2, $zero
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));

        // 00275CB8: sq $s6, 0x90($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(22));

        // 00275CBC: addu $s5, $t0, $zero
        ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));

        // 00275CC0: sq $s1, 0xE0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(17));

        // 00275CC4: sq $s2, 0xD0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(18));

        // 00275CC8: sd $ra, 0x80($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(31));

        // 00275CCC: lwu $v0, 0($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

        // 00275CD0: bne $v0, $zero, 0x002761EC
        bool _cond = (ctx->GetU64(2) != ctx->GetU64(0));

        // 00275CD4: addu $s6, $a3, $zero
        ctx->SetU64(22, ctx->GetU64(7) + ctx->GetU64(0));

        // All appending happens only when the word at $s0+0 is zero on entry. A non-zero value
        // there skips straight to the register restore at 002761EC, and nothing is appended. The
        // struct fields as used here are: +0 base, +4 write position, +8 written with 1, +0xC
        // capacity, and +0x10 running length.
        if (!_cond)
        {
            // 00275CD8: addiu $v1, $zero, 0x1000
            ctx->SetS32(3, 4096);

            // 00275CDC: addiu $v0, $zero, 1
            ctx->SetS32(2, 1);

            // 00275CE0: sw $v1, 0xC($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(3));

            // 00275CE4: jal 0x003BD250
            ctx->SetU64(31, 2579692);

            // 00275CE8: sw $v0, 8($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));

            // The stores to +0xC (4096) and +8 (1) both happen before the call. The +8 store is in
            // the jal delay slot. The return address 2579692 is 0x275CEC, the instruction after
            // that delay slot.
            sub_003BD250(ctx, ram);

            // 00275CEC: lwu $a1, 0xC($s0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));

            // 00275CF0: addu $a0, $v0, $zero
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));

            // 00275CF4: jal 0x003BFB58
            ctx->SetU64(31, 2579708);

            // 00275CF8: addu $a2, $zero, $zero
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));

            // The arguments are $a0 = the value returned by sub_003BD250, $a1 = the capacity read
            // back from +0xC, and $a2 = 0, set in the delay slot.
            sub_003BFB58(ctx, ram);

            // 00275CFC: sw $zero, 0x10($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));

            // 00275D00: sw $v0, 0($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));

            // 00275D04: beq $v0, $zero, 0x002761EC
            _cond = (ctx->GetU64(2) == ctx->GetU64(0));

            // 00275D08: sw $v0, 4($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));

            // The result is stored as both base (+0) and write position (+4), and the length at
            // +0x10 was cleared first. A zero result therefore leaves the struct with zero base,
            // zero position and zero length, and every append is skipped.
            if (!_cond)
            {
                // 00275D0C: lui $v0, 0x4C
                ctx->SetS32(2, 4980736);

                // 00275D10: addiu $s2, $v0, 0x540
                ctx->SetS32(18, ctx->GetS32(2) + 1344);

                // 00275D14: jal 0x0047CA6C
                ctx->SetU64(31, 2579740);

                // 00275D18: addu $a0, $s2, $zero
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

                // Each append repeats the same steps. First, call sub_0047CA6C on the string; its
                // result is the byte count used for both length and cursor. Next, add the count to
                // +0x10 and store it, and call sub_0027D0F8 with $s0 when capacity is reached.
                // Then copy with sub_0047C954 to the position at +4, and finally advance +4 by the
                // count. Here the string is at 0x4C0540.
                sub_0047CA6C(ctx, ram);

                // 00275D1C: addu $s1, $v0, $zero
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));

                // 00275D20: lwu $v1, 0xC($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));

                // 00275D24: lwu $v0, 0x10($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));

                // 00275D28: addu $v0, $v0, $s1
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));

                // 00275D2C: sltu $v1, $v0, $v1
                ctx->SetU64(3, (ulong)((ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0)));

                // 00275D30: bne $v1, $zero, 0x00275D40
                _cond = (ctx->GetU64(3) != ctx->GetU64(0));

                // 00275D34: sw $v0, 0x10($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));

                // sltu sets $v1 to 1 only when the new length is below capacity. Growth therefore
                // runs when the new length equals or passes capacity. For example, 4090 + 6 = 4096
                // is not below 4096, so sub_0027D0F8 is called. The +0x10 store in the delay slot
                // runs first, so the callee sees the new total.
                if (!_cond)
                {
                    // 00275D38: jal 0x0027D0F8
                    ctx->SetU64(31, 2579776);

                    // 00275D3C: addu $a0, $s0, $zero
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                    // Only the struct pointer is passed. The length at +0x10 already counts the
                    // string that is about to be copied.
                    sub_0027D0F8(ctx, ram);
                }

                // 00275D40: lw $a0, 4($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                // 00275D44: jal 0x0047C954
                ctx->SetU64(31, 2579788);

                // 00275D48: addu $a1, $s2, $zero
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));

                // The write position is reloaded from +4 after the possible growth call instead of
                // being reused from before it. So if sub_0027D0F8 changed +4, the copy goes to the
                // new value. The source string in $a1 is set in the delay slot.
                sub_0047C954(ctx, ram);

                // 00275D4C: lwu $v1, 4($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                // 00275D50: lui $v0, 0x4C
                ctx->SetS32(2, 4980736);

                // 00275D54: addiu $s2, $v0, 0x470
                ctx->SetS32(18, ctx->GetS32(2) + 1136);

                // 00275D58: lwu $a0, 0($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

                // 00275D5C: addu $v0, $v1, $s1
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(17));

                // 00275D60: beq $a0, $zero, 0x00275E10
                _cond = (ctx->GetU64(4) == ctx->GetU64(0));

                // 00275D64: sw $v0, 4($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));

                // The cursor advance for the first string is stored in the delay slot, so +4 is
                // updated on both paths. +0 and +4 are read again before every later append, and a
                // zero in either skips that append. beql runs its delay-slot load of +0 only when
                // taken, which is why that load sits in the taken arm.
                if (!_cond)
                {
                    // 00275D68: beql $v0, $zero, 0x00275DB8
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // 00275D6C: lwu $v0, 0($s0)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }
                    else
                    {
                        // 00275D70: jal 0x0047CA6C
                        ctx->SetU64(31, 2579832);

                        // 00275D74: addu $a0, $s2, $zero
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

                        sub_0047CA6C(ctx, ram);

                        // 00275D78: addu $s1, $v0, $zero
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));

                        // 00275D7C: lwu $v1, 0xC($s0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));

                        // 00275D80: lwu $v0, 0x10($s0)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));

                        // 00275D84: addu $v0, $v0, $s1
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));

                        // 00275D88: sltu $v1, $v0, $v1
                        ctx->SetU64(3, (ulong)((ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0)));

                        // 00275D8C: bne $v1, $zero, 0x00275D9C
                        _cond = (ctx->GetU64(3) != ctx->GetU64(0));

                        // 00275D90: sw $v0, 0x10($s0)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));

                        if (!_cond)
                        {
                            // 00275D94: jal 0x0027D0F8
                            ctx->SetU64(31, 2579868);

                            // 00275D98: addu $a0, $s0, $zero
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                            sub_0027D0F8(ctx, ram);
                        }

                        // 00275D9C: lw $a0, 4($s0)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                        // 00275DA0: jal 0x0047C954
                        ctx->SetU64(31, 2579880);

                        // 00275DA4: addu $a1, $s2, $zero
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));

                        sub_0047C954(ctx, ram);

                        // 00275DA8: lw $v1, 4($s0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                        // 00275DAC: addu $v1, $v1, $s1
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));

                        // 00275DB0: sw $v1, 4($s0)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));

                        // 00275DB4: lwu $v0, 0($s0)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }

                    // 00275DB8: beq $v0, $zero, 0x00275E14
                    _cond = (ctx->GetU64(2) == ctx->GetU64(0));

                    // 00275DBC: lui $v0, 0x4C
                    ctx->SetS32(2, 4980736);

                    // Both arms of the beql above leave a fresh read of +0 in $v0. The lui in this
                    // branch's delay slot runs whether or not the branch is taken. So L0 is always
                    // entered with $v0 = 0x4C0000, and the addiu at 00275E1C depends on that.
                    if (_cond)
                        goto L0;

                    // 00275DC0: lwu $v0, 4($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 00275DC4: beq $v0, $zero, 0x00275E14
                    _cond = (ctx->GetU64(2) == ctx->GetU64(0));

                    // 00275DC8: lui $v0, 0x4C
                    ctx->SetS32(2, 4980736);

                    // A zero write position at +4 also skips the caller's string, even when the
                    // base is non-zero.
                    if (_cond)
                        goto L0;

                    // 00275DCC: jal 0x0047CA6C
                    ctx->SetU64(31, 2579924);

                    // 00275DD0: addu $a0, $s3, $zero
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));

                    // The caller's $a1 string, kept in $s3 since entry. This is the last use of
                    // $s3 in that role.
                    sub_0047CA6C(ctx, ram);

                    // 00275DD4: addu $s1, $v0, $zero
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));

                    // 00275DD8: lwu $v1, 0xC($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));

                    // 00275DDC: lwu $v0, 0x10($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));

                    // 00275DE0: addu $v0, $v0, $s1
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));

                    // 00275DE4: sltu $v1, $v0, $v1
                    ctx->SetU64(3, (ulong)((ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0)));

                    // 00275DE8: bne $v1, $zero, 0x00275DF8
                    _cond = (ctx->GetU64(3) != ctx->GetU64(0));

                    // 00275DEC: sw $v0, 0x10($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));

                    if (!_cond)
                    {
                        // 00275DF0: jal 0x0027D0F8
                        ctx->SetU64(31, 2579960);

                        // 00275DF4: addu $a0, $s0, $zero
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                        sub_0027D0F8(ctx, ram);
                    }

                    // 00275DF8: lw $a0, 4($s0)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 00275DFC: jal 0x0047C954
                    ctx->SetU64(31, 2579972);

                    // 00275E00: addu $a1, $s3, $zero
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));

                    sub_0047C954(ctx, ram);

                    // 00275E04: lw $v1, 4($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 00275E08: addu $v1, $v1, $s1
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));

                    // 00275E0C: sw $v1, 4($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
                }

                // 00275E10: lui $v0, 0x4C
                ctx->SetS32(2, 4980736);

            // L0 is reached by falling through 00275E10 or by the two jumps above. Every one of
            // those paths has just set $v0 to 0x4C0000. $s2 becomes 0x4C0478 in the branch delay
            // slot below, even when this append is skipped.
            L0:
                // 00275E14: lw $v1, 0($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

                // 00275E18: beq $v1, $zero, 0x00275E70
                _cond = (ctx->GetU64(3) == ctx->GetU64(0));

                // 00275E1C: addiu $s2, $v0, 0x478
                ctx->SetS32(18, ctx->GetS32(2) + 1144);

                if (!_cond)
                {
                    // 00275E20: lwu $v0, 4($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 00275E24: beq $v0, $zero, 0x00275E78
                    _cond = (ctx->GetU64(2) == ctx->GetU64(0));

                    // 00275E28: lui $v0, 0x4C
                    ctx->SetS32(2, 4980736);

                    // On this jump $v1 still holds +0 as read at L0, and L1 tests it again. The
                    // fall-through path reads +0 again at 00275E74 after appending.
                    if (_cond)
                        goto L1;

                    // 00275E2C: jal 0x0047CA6C
                    ctx->SetU64(31, 2580020);

                    // 00275E30: addu $a0, $s2, $zero
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

                    sub_0047CA6C(ctx, ram);

                    // 00275E34: addu $s1, $v0, $zero
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));

                    // 00275E38: lwu $v1, 0xC($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));

                    // 00275E3C: lwu $v0, 0x10($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));

                    // 00275E40: addu $v0, $v0, $s1
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));

                    // 00275E44: sltu $v1, $v0, $v1
                    ctx->SetU64(3, (ulong)((ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0)));

                    // 00275E48: bne $v1, $zero, 0x00275E58
                    _cond = (ctx->GetU64(3) != ctx->GetU64(0));

                    // 00275E4C: sw $v0, 0x10($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));

                    if (!_cond)
                    {
                        // 00275E50: jal 0x0027D0F8
                        ctx->SetU64(31, 2580056);

                        // 00275E54: addu $a0, $s0, $zero
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                        sub_0027D0F8(ctx, ram);
                    }

                    // 00275E58: lw $a0, 4($s0)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 00275E5C: jal 0x0047C954
                    ctx->SetU64(31, 2580068);

                    // 00275E60: addu $a1, $s2, $zero
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));

                    sub_0047C954(ctx, ram);

                    // 00275E64: lw $v1, 4($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 00275E68: addu $v1, $v1, $s1
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));

                    // 00275E6C: sw $v1, 4($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
                }

                // 00275E70: lui $v0, 0x4C
                ctx->SetS32(2, 4980736);

                // 00275E74: lw $v1, 0($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

            // Every path in has $v1 = the current +0 and $v0 = 0x4C0000, so $s2 becomes 0x4C0548.
            L1:
                // 00275E78: beq $v1, $zero, 0x00275ED0
                _cond = (ctx->GetU64(3) == ctx->GetU64(0));

                // 00275E7C: addiu $s2, $v0, 0x548
                ctx->SetS32(18, ctx->GetS32(2) + 1352);

                if (!_cond)
                {
                    // 00275E80: lwu $v0, 4($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 00275E84: beq $v0, $zero, 0x00275ED4
                    _cond = (ctx->GetU64(2) == ctx->GetU64(0));

                    // 00275E88: lui $a1, 0x4C
                    ctx->SetS32(5, 4980736);

                    // The delay slot sets $a1 to 0x4C0000 on both paths, and L2 derives the format
                    // address from it.
                    if (_cond)
                        goto L2;

                    // 00275E8C: jal 0x0047CA6C
                    ctx->SetU64(31, 2580116);

                    // 00275E90: addu $a0, $s2, $zero
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

                    sub_0047CA6C(ctx, ram);

                    // 00275E94: addu $s1, $v0, $zero
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));

                    // 00275E98: lwu $v1, 0xC($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));

                    // 00275E9C: lwu $v0, 0x10($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));

                    // 00275EA0: addu $v0, $v0, $s1
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));

                    // 00275EA4: sltu $v1, $v0, $v1
                    ctx->SetU64(3, (ulong)((ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0)));

                    // 00275EA8: bne $v1, $zero, 0x00275EB8
                    _cond = (ctx->GetU64(3) != ctx->GetU64(0));

                    // 00275EAC: sw $v0, 0x10($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));

                    if (!_cond)
                    {
                        // 00275EB0: jal 0x0027D0F8
                        ctx->SetU64(31, 2580152);

                        // 00275EB4: addu $a0, $s0, $zero
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                        sub_0027D0F8(ctx, ram);
                    }

                    // 00275EB8: lw $a0, 4($s0)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 00275EBC: jal 0x0047C954
                    ctx->SetU64(31, 2580164);

                    // 00275EC0: addu $a1, $s2, $zero
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));

                    sub_0047C954(ctx, ram);

                    // 00275EC4: lw $v1, 4($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 00275EC8: addu $v1, $v1, $s1
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));

                    // 00275ECC: sw $v1, 4($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
                }

                // 00275ED0: lui $a1, 0x4C
                ctx->SetS32(5, 4980736);

            // From here $s3 no longer holds the caller's $a1 string, which has already been
            // appended. It keeps 0x4C0000 so that later steps can rebuild the format address. For
            // example, 0x4C0000 - 0x680 = 0x4BF980.
            L2:
                // 00275ED4: addu $a2, $s4, $zero
                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));

                // 00275ED8: addu $s3, $a1, $zero
                ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));

                // 00275EDC: addu $a0, $sp, $zero
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                // 00275EE0: jal 0x003D6990
                ctx->SetU64(31, 2580200);

                // 00275EE4: addiu $a1, $a1, -0x680
                ctx->SetS32(5, ctx->GetS32(5) + -1664);

                // Formats into the frame at $sp+0, using the format at 0x4BF980 and the caller's
                // original $a2 (held in $s4). The saved $ra sits at $sp+0x80, so the produced text
                // and its terminator must fit in 128 bytes.
                sub_003D6990(ctx, ram);

                // 00275EE8: lwu $v1, 0($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

                // 00275EEC: beq $v1, $zero, 0x00275F4C
                _cond = (ctx->GetU64(3) == ctx->GetU64(0));

                // 00275EF0: lui $v0, 0x4C
                ctx->SetS32(2, 4980736);

                // For the formatted text, the two zero checks are nested and both exit to
                // 00275F4C. When only +4 is zero, $v1 still holds the non-zero +0 read at
                // 00275EE8, so the next fixed string is still attempted, and +4 is checked again
                // there.
                if (!_cond)
                {
                    // 00275EF4: lwu $v0, 4($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 00275EF8: beq $v0, $zero, 0x00275F4C
                    _cond = (ctx->GetU64(2) == ctx->GetU64(0));

                    // 00275EFC: lui $v0, 0x4C
                    ctx->SetS32(2, 4980736);

                    if (!_cond)
                    {
                        // 00275F00: jal 0x0047CA6C
                        ctx->SetU64(31, 2580232);

                        // 00275F04: addu $a0, $sp, $zero
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                        // Measures the formatted text at $sp and appends it like any other string.
                        sub_0047CA6C(ctx, ram);

                        // 00275F08: addu $s1, $v0, $zero
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));

                        // 00275F0C: lwu $v1, 0xC($s0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));

                        // 00275F10: lwu $v0, 0x10($s0)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));

                        // 00275F14: addu $v0, $v0, $s1
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));

                        // 00275F18: sltu $v1, $v0, $v1
                        ctx->SetU64(3, (ulong)((ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0)));

                        // 00275F1C: bne $v1, $zero, 0x00275F2C
                        _cond = (ctx->GetU64(3) != ctx->GetU64(0));

                        // 00275F20: sw $v0, 0x10($s0)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));

                        if (!_cond)
                        {
                            // 00275F24: jal 0x0027D0F8
                            ctx->SetU64(31, 2580268);

                            // 00275F28: addu $a0, $s0, $zero
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                            sub_0027D0F8(ctx, ram);
                        }

                        // 00275F2C: lw $a0, 4($s0)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                        // 00275F30: jal 0x0047C954
                        ctx->SetU64(31, 2580280);

                        // 00275F34: addu $a1, $sp, $zero
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));

                        sub_0047C954(ctx, ram);

                        // 00275F38: lw $v1, 4($s0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                        // 00275F3C: addu $v1, $v1, $s1
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));

                        // 00275F40: sw $v1, 4($s0)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));

                        // 00275F44: lui $v0, 0x4C
                        ctx->SetS32(2, 4980736);

                        // 00275F48: lw $v1, 0($s0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }
                }

                // 00275F4C: beq $v1, $zero, 0x00275FA4
                _cond = (ctx->GetU64(3) == ctx->GetU64(0));

                // 00275F50: addiu $s2, $v0, 0x550
                ctx->SetS32(18, ctx->GetS32(2) + 1360);

                // $v0 is 0x4C0000 on every path in, whether set at 00275EF0, 00275EFC or 00275F44,
                // so $s2 is 0x4C0550.
                if (!_cond)
                {
                    // 00275F54: lwu $v0, 4($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 00275F58: beq $v0, $zero, 0x00275FA8
                    _cond = (ctx->GetU64(2) == ctx->GetU64(0));

                    // 00275F5C: lui $v0, 0x4C
                    ctx->SetS32(2, 4980736);

                    if (_cond)
                        goto L3;

                    // 00275F60: jal 0x0047CA6C
                    ctx->SetU64(31, 2580328);

                    // 00275F64: addu $a0, $s2, $zero
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

                    sub_0047CA6C(ctx, ram);

                    // 00275F68: addu $s1, $v0, $zero
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));

                    // 00275F6C: lwu $v1, 0xC($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));

                    // 00275F70: lwu $v0, 0x10($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));

                    // 00275F74: addu $v0, $v0, $s1
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));

                    // 00275F78: sltu $v1, $v0, $v1
                    ctx->SetU64(3, (ulong)((ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0)));

                    // 00275F7C: bne $v1, $zero, 0x00275F8C
                    _cond = (ctx->GetU64(3) != ctx->GetU64(0));

                    // 00275F80: sw $v0, 0x10($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));

                    if (!_cond)
                    {
                        // 00275F84: jal 0x0027D0F8
                        ctx->SetU64(31, 2580364);

                        // 00275F88: addu $a0, $s0, $zero
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                        sub_0027D0F8(ctx, ram);
                    }

                    // 00275F8C: lw $a0, 4($s0)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 00275F90: jal 0x0047C954
                    ctx->SetU64(31, 2580376);

                    // 00275F94: addu $a1, $s2, $zero
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));

                    sub_0047C954(ctx, ram);

                    // 00275F98: lw $v1, 4($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 00275F9C: addu $v1, $v1, $s1
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));

                    // 00275FA0: sw $v1, 4($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
                }

                // 00275FA4: lui $v0, 0x4C
                ctx->SetS32(2, 4980736);

            // $s2 becomes 0x4C0558 on every path in.
            L3:
                // 00275FA8: lw $v1, 0($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

                // 00275FAC: beq $v1, $zero, 0x00276004
                _cond = (ctx->GetU64(3) == ctx->GetU64(0));

                // 00275FB0: addiu $s2, $v0, 0x558
                ctx->SetS32(18, ctx->GetS32(2) + 1368);

                if (!_cond)
                {
                    // 00275FB4: lwu $v0, 4($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 00275FB8: beq $v0, $zero, 0x00276008
                    _cond = (ctx->GetU64(2) == ctx->GetU64(0));

                    // 00275FBC: addiu $a1, $s3, -0x680
                    ctx->SetS32(5, ctx->GetS32(19) + -1664);

                    // The delay slot sets $a1 = $s3 - 0x680 = 0x4BF980 on both paths, so L4 always
                    // has the format address ready.
                    if (_cond)
                        goto L4;

                    // 00275FC0: jal 0x0047CA6C
                    ctx->SetU64(31, 2580424);

                    // 00275FC4: addu $a0, $s2, $zero
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

                    sub_0047CA6C(ctx, ram);

                    // 00275FC8: addu $s1, $v0, $zero
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));

                    // 00275FCC: lwu $v1, 0xC($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));

                    // 00275FD0: lwu $v0, 0x10($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));

                    // 00275FD4: addu $v0, $v0, $s1
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));

                    // 00275FD8: sltu $v1, $v0, $v1
                    ctx->SetU64(3, (ulong)((ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0)));

                    // 00275FDC: bne $v1, $zero, 0x00275FEC
                    _cond = (ctx->GetU64(3) != ctx->GetU64(0));

                    // 00275FE0: sw $v0, 0x10($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));

                    if (!_cond)
                    {
                        // 00275FE4: jal 0x0027D0F8
                        ctx->SetU64(31, 2580460);

                        // 00275FE8: addu $a0, $s0, $zero
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                        sub_0027D0F8(ctx, ram);
                    }

                    // 00275FEC: lw $a0, 4($s0)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 00275FF0: jal 0x0047C954
                    ctx->SetU64(31, 2580472);

                    // 00275FF4: addu $a1, $s2, $zero
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));

                    sub_0047C954(ctx, ram);

                    // 00275FF8: lw $v1, 4($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 00275FFC: addu $v1, $v1, $s1
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));

                    // 00276000: sw $v1, 4($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
                }

                // 00276004: addiu $a1, $s3, -0x680
                ctx->SetS32(5, ctx->GetS32(19) + -1664);

            // This is the second format pass, with the same format address and the caller's
            // original $a3 (held in $s6). It reuses the same 128 bytes at $sp. That is only
            // possible because the first formatted text has already been copied into the buffer.
            L4:
                // 00276008: addu $a2, $s6, $zero
                ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));

                // 0027600C: jal 0x003D6990
                ctx->SetU64(31, 2580500);

                // 00276010: addu $a0, $sp, $zero
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                sub_003D6990(ctx, ram);

                // 00276014: lwu $v1, 0($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

                // 00276018: beq $v1, $zero, 0x00276078
                _cond = (ctx->GetU64(3) == ctx->GetU64(0));

                // 0027601C: lui $v0, 0x4C
                ctx->SetS32(2, 4980736);

                // Same nested checks as after the first format pass. $v1 leaves holding the latest
                // read of +0.
                if (!_cond)
                {
                    // 00276020: lwu $v0, 4($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 00276024: beq $v0, $zero, 0x00276078
                    _cond = (ctx->GetU64(2) == ctx->GetU64(0));

                    // 00276028: lui $v0, 0x4C
                    ctx->SetS32(2, 4980736);

                    if (!_cond)
                    {
                        // 0027602C: jal 0x0047CA6C
                        ctx->SetU64(31, 2580532);

                        // 00276030: addu $a0, $sp, $zero
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                        // Appends the second formatted text from $sp.
                        sub_0047CA6C(ctx, ram);

                        // 00276034: addu $s1, $v0, $zero
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));

                        // 00276038: lwu $v1, 0xC($s0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));

                        // 0027603C: lwu $v0, 0x10($s0)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));

                        // 00276040: addu $v0, $v0, $s1
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));

                        // 00276044: sltu $v1, $v0, $v1
                        ctx->SetU64(3, (ulong)((ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0)));

                        // 00276048: bne $v1, $zero, 0x00276058
                        _cond = (ctx->GetU64(3) != ctx->GetU64(0));

                        // 0027604C: sw $v0, 0x10($s0)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));

                        if (!_cond)
                        {
                            // 00276050: jal 0x0027D0F8
                            ctx->SetU64(31, 2580568);

                            // 00276054: addu $a0, $s0, $zero
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                            sub_0027D0F8(ctx, ram);
                        }

                        // 00276058: lw $a0, 4($s0)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                        // 0027605C: jal 0x0047C954
                        ctx->SetU64(31, 2580580);

                        // 00276060: addu $a1, $sp, $zero
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));

                        sub_0047C954(ctx, ram);

                        // 00276064: lw $v1, 4($s0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                        // 00276068: addu $v1, $v1, $s1
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));

                        // 0027606C: sw $v1, 4($s0)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));

                        // 00276070: lui $v0, 0x4C
                        ctx->SetS32(2, 4980736);

                        // 00276074: lw $v1, 0($s0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }
                }

                // 00276078: beq $v1, $zero, 0x002760D0
                _cond = (ctx->GetU64(3) == ctx->GetU64(0));

                // 0027607C: addiu $s2, $v0, 0x560
                ctx->SetS32(18, ctx->GetS32(2) + 1376);

                // String at 0x4C0560.
                if (!_cond)
                {
                    // 00276080: lwu $v0, 4($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 00276084: beq $v0, $zero, 0x002760D4
                    _cond = (ctx->GetU64(2) == ctx->GetU64(0));

                    // 00276088: lui $v0, 0x4C
                    ctx->SetS32(2, 4980736);

                    if (_cond)
                        goto L5;

                    // 0027608C: jal 0x0047CA6C
                    ctx->SetU64(31, 2580628);

                    // 00276090: addu $a0, $s2, $zero
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

                    sub_0047CA6C(ctx, ram);

                    // 00276094: addu $s1, $v0, $zero
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));

                    // 00276098: lwu $v1, 0xC($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));

                    // 0027609C: lwu $v0, 0x10($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));

                    // 002760A0: addu $v0, $v0, $s1
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));

                    // 002760A4: sltu $v1, $v0, $v1
                    ctx->SetU64(3, (ulong)((ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0)));

                    // 002760A8: bne $v1, $zero, 0x002760B8
                    _cond = (ctx->GetU64(3) != ctx->GetU64(0));

                    // 002760AC: sw $v0, 0x10($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));

                    if (!_cond)
                    {
                        // 002760B0: jal 0x0027D0F8
                        ctx->SetU64(31, 2580664);

                        // 002760B4: addu $a0, $s0, $zero
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                        sub_0027D0F8(ctx, ram);
                    }

                    // 002760B8: lw $a0, 4($s0)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 002760BC: jal 0x0047C954
                    ctx->SetU64(31, 2580676);

                    // 002760C0: addu $a1, $s2, $zero
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));

                    sub_0047C954(ctx, ram);

                    // 002760C4: lw $v1, 4($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 002760C8: addu $v1, $v1, $s1
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));

                    // 002760CC: sw $v1, 4($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
                }

                // 002760D0: lui $v0, 0x4C
                ctx->SetS32(2, 4980736);

            // String at 0x4C0568. It is followed by the caller's $t0 string and then by 0x4C0570
            // at L6.
            L5:
                // 002760D4: lw $v1, 0($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

                // 002760D8: beq $v1, $zero, 0x0027618C
                _cond = (ctx->GetU64(3) == ctx->GetU64(0));

                // 002760DC: addiu $s2, $v0, 0x568
                ctx->SetS32(18, ctx->GetS32(2) + 1384);

                // As at 00275D68, the beql performs its delay-slot load of +0 only when taken.
                // Both arms leave +0 in $v0 for the test at 00276134.
                if (!_cond)
                {
                    // 002760E0: lwu $v0, 4($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 002760E4: beql $v0, $zero, 0x00276134
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // 002760E8: lwu $v0, 0($s0)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }
                    else
                    {
                        // 002760EC: jal 0x0047CA6C
                        ctx->SetU64(31, 2580724);

                        // 002760F0: addu $a0, $s2, $zero
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

                        sub_0047CA6C(ctx, ram);

                        // 002760F4: addu $s1, $v0, $zero
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));

                        // 002760F8: lwu $v1, 0xC($s0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));

                        // 002760FC: lwu $v0, 0x10($s0)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));

                        // 00276100: addu $v0, $v0, $s1
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));

                        // 00276104: sltu $v1, $v0, $v1
                        ctx->SetU64(3, (ulong)((ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0)));

                        // 00276108: bne $v1, $zero, 0x00276118
                        _cond = (ctx->GetU64(3) != ctx->GetU64(0));

                        // 0027610C: sw $v0, 0x10($s0)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));

                        if (!_cond)
                        {
                            // 00276110: jal 0x0027D0F8
                            ctx->SetU64(31, 2580760);

                            // 00276114: addu $a0, $s0, $zero
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                            sub_0027D0F8(ctx, ram);
                        }

                        // 00276118: lw $a0, 4($s0)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                        // 0027611C: jal 0x0047C954
                        ctx->SetU64(31, 2580772);

                        // 00276120: addu $a1, $s2, $zero
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));

                        sub_0047C954(ctx, ram);

                        // 00276124: lw $v1, 4($s0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                        // 00276128: addu $v1, $v1, $s1
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));

                        // 0027612C: sw $v1, 4($s0)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));

                        // 00276130: lwu $v0, 0($s0)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }

                    // 00276134: beq $v0, $zero, 0x00276190
                    _cond = (ctx->GetU64(2) == ctx->GetU64(0));

                    // 00276138: lui $v0, 0x4C
                    ctx->SetS32(2, 4980736);

                    if (_cond)
                        goto L6;

                    // 0027613C: lwu $v0, 4($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 00276140: beq $v0, $zero, 0x00276190
                    _cond = (ctx->GetU64(2) == ctx->GetU64(0));

                    // 00276144: lui $v0, 0x4C
                    ctx->SetS32(2, 4980736);

                    if (_cond)
                        goto L6;

                    // 00276148: jal 0x0047CA6C
                    ctx->SetU64(31, 2580816);

                    // 0027614C: addu $a0, $s5, $zero
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));

                    // The caller's original $t0 string, held in $s5 since entry.
                    sub_0047CA6C(ctx, ram);

                    // 00276150: addu $s1, $v0, $zero
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));

                    // 00276154: lwu $v1, 0xC($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));

                    // 00276158: lwu $v0, 0x10($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));

                    // 0027615C: addu $v0, $v0, $s1
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));

                    // 00276160: sltu $v1, $v0, $v1
                    ctx->SetU64(3, (ulong)((ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0)));

                    // 00276164: bne $v1, $zero, 0x00276174
                    _cond = (ctx->GetU64(3) != ctx->GetU64(0));

                    // 00276168: sw $v0, 0x10($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));

                    if (!_cond)
                    {
                        // 0027616C: jal 0x0027D0F8
                        ctx->SetU64(31, 2580852);

                        // 00276170: addu $a0, $s0, $zero
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                        sub_0027D0F8(ctx, ram);
                    }

                    // 00276174: lw $a0, 4($s0)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 00276178: jal 0x0047C954
                    ctx->SetU64(31, 2580864);

                    // 0027617C: addu $a1, $s5, $zero
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));

                    sub_0047C954(ctx, ram);

                    // 00276180: lw $v1, 4($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 00276184: addu $v1, $v1, $s1
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));

                    // 00276188: sw $v1, 4($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
                }

                // 0027618C: lui $v0, 0x4C
                ctx->SetS32(2, 4980736);

            // Last append, the string at 0x4C0570. A zero base here goes to the full restore at
            // 002761EC.
            L6:
                // 00276190: lw $v1, 0($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

                // 00276194: beq $v1, $zero, 0x002761EC
                _cond = (ctx->GetU64(3) == ctx->GetU64(0));

                // 00276198: addiu $s2, $v0, 0x570
                ctx->SetS32(18, ctx->GetS32(2) + 1392);

                if (!_cond)
                {
                    // 0027619C: lwu $v0, 4($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 002761A0: beql $v0, $zero, 0x002761F0
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // 002761A4: lq $s0, 0xF0($sp)
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
                        // The beql delay slot has already reloaded $s0 from $sp+0xF0, so the jump
                        // goes to L7, past the second load of the same slot at 002761EC. Control
                        // still runs the rest of the restore.
                        goto L7;
                    }

                    // 002761A8: jal 0x0047CA6C
                    ctx->SetU64(31, 2580912);

                    // 002761AC: addu $a0, $s2, $zero
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

                    sub_0047CA6C(ctx, ram);

                    // 002761B0: addu $s1, $v0, $zero
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));

                    // 002761B4: lwu $v1, 0xC($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));

                    // 002761B8: lwu $v0, 0x10($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));

                    // 002761BC: addu $v0, $v0, $s1
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));

                    // 002761C0: sltu $v1, $v0, $v1
                    ctx->SetU64(3, (ulong)((ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0)));

                    // 002761C4: bne $v1, $zero, 0x002761D4
                    _cond = (ctx->GetU64(3) != ctx->GetU64(0));

                    // 002761C8: sw $v0, 0x10($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));

                    if (!_cond)
                    {
                        // 002761CC: jal 0x0027D0F8
                        ctx->SetU64(31, 2580948);

                        // 002761D0: addu $a0, $s0, $zero
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                        sub_0027D0F8(ctx, ram);
                    }

                    // 002761D4: lw $a0, 4($s0)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 002761D8: jal 0x0047C954
                    ctx->SetU64(31, 2580960);

                    // 002761DC: addu $a1, $s2, $zero
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));

                    sub_0047C954(ctx, ram);

                    // 002761E0: lw $v1, 4($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));

                    // 002761E4: addu $v1, $v1, $s1
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));

                    // 002761E8: sw $v1, 4($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
                }
            }
        }

        // 002761EC: lq $s0, 0xF0($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));

    // Each callee-saved register comes back from the slot it was saved to at entry, and $ra comes
    // from $sp+0x80. The stack adjustment at 00276210 is the delay slot of the jr at 0027620C, so
    // $sp is raised by 256 after every load addressed from it and before OnReturn.
    L7:
        // 002761F0: lq $s1, 0xE0($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));

        // 002761F4: lq $s2, 0xD0($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));

        // 002761F8: lq $s3, 0xC0($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));

        // 002761FC: lq $s4, 0xB0($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));

        // 00276200: lq $s5, 0xA0($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));

        // 00276204: lq $s6, 0x90($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));

        // 00276208: ld $ra, 0x80($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128));

        // 00276210: addiu $sp, $sp, 0x100
        ctx->SetS32(29, ctx->GetS32(29) + 256);

        // 0027620C: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
