using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>recomp: sub_002C84C8 @ 0x002C84C8 | frame=80</summary>
    public static unsafe void sub_002C84C8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes over this entry, return at once, before the 80-byte frame is
        // pushed or any register changes.
        if (RuntimeDispatcher.CheckEntry(0x2C84C8u, ctx, ram))
            return;

        // 0x002C84C8: addiu $sp, $sp, -0x50
        ctx->SetS32(29, ctx->GetS32(29) + (-80));
        // 0x002C84CC: sq $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // 0x002C84D0: sq $s2, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        // 0x002C84D4: daddu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x002C84D8: sq $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // 0x002C84DC: addiu $s2, $zero, 0x1
        ctx->SetS32(18, 1);
        // 0x002C84E0: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // 0x002C84E4: lw $v1, 0x13c($s1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 316u));
        // 0x002C84E8: beq $v1, $s2
        bool branch = ctx->GetU64(3) == ctx->GetU64(18);
        // 0x002C84EC: slti $v0, $v1, 0x2
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 2L ? 1 : 0));
        // Cleared by paths whose branch delay slot has already reloaded $s0 and $s1 from the
        // frame.
        bool restoreSaved = true;
        // The stage counter at offset 0x13c of the object in $s1 selects the path. 1 is handled in
        // the else branch, 0 and 2 each do their own work, and any other value returns without
        // changing state.
        if (!branch)
        {
            // 0x002C84F0: bne $v0, $zero
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // 0x002C84F4: addiu $v0, $zero, 0x2
                ctx->SetS32(2, 2);
                // 0x002C8500: beq $v1, $v0; delay: lq $s0, 0x40($sp)
                bool branch3 = ctx->GetU64(3) == ctx->GetU64(2);
                // This is the delay-slot load of $s0. It runs whether or not the stage equals 2,
                // so it must come before the branch3 test takes effect.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                // Stage 2: the chosen value goes to 0x134, 1 goes to 0x138, and sub_00349A10 is
                // called with a0 = 0x510000 + 0x4bb0 = 0x514BB0 and a1 = 1.
                if (branch3)
                {
                    // 0x002C8648: lw $v0, 0x14c($s1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 332u));
                    // The test on the word at offset 0x14c is taken before $v0 is overwritten with
                    // 6. That store is the delay slot and always runs.
                    bool branch9 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // 0x002C8658: addiu $v0, $zero, 0x6
                    ctx->SetS32(2, 6);
                    // A zero at 0x14c calls sub_002BB5E0 on the sub-block at offset 0x88 and
                    // stores 5 in 0x134. A nonzero value stores 6. After that the stage counter at
                    // 0x13c drops back to 0.
                    if (!branch9)
                    {
                        // 0x002C865C: lui $ra, 0x2c
                        ctx->SetU64(31, 2917924ul);
                        // 0x002C8660: addiu $a0, $s1, 0x88
                        ctx->SetS32(4, ctx->GetS32(17) + 136);
                        // 0x002C8664: jal $002bb5e0 [sub_002BB5E0]
                        sub_002BB5E0(ctx, ram);
                        // 0x002C8668: nop
                        // 0x002C866C: addiu $v0, $zero, 0x5
                        ctx->SetS32(2, 5);
                    }
                    // 0x002C8670: sw $s2, 0x138($s1)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 312u, ctx->GetU32(18));
                    // 0x002C8674: sw $v0, 0x134($s1)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 308u, ctx->GetU32(2));
                    // 0x002C8678: lui $a0, 0x51
                    ctx->SetS32(4, 5308416);
                    // 0x002C867C: addiu $a1, $zero, 0x1
                    ctx->SetS32(5, 1);
                    // 0x002C8680: lui $ra, 0x2c
                    ctx->SetU64(31, 2917952ul);
                    // 0x002C8684: addiu $a0, $a0, 0x4bb0
                    ctx->SetS32(4, ctx->GetS32(4) + 19376);
                    // 0x002C8688: jal $00349a10 [sub_00349A10]
                    sub_00349A10(ctx, ram);
                    // 0x002C868C: nop
                    // 0x002C8690: sw $zero, 0x13c($s1)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 316u, ctx->GetU32(0));
                }
                else
                {
                    // 0x002C8504: b; delay: lq $s1, 0x30($sp)
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                    // Stage 2 or higher (but not exactly 2) leaves here: $s0 and $s1 were already
                    // reloaded in the delay slots, so the shared epilogue must not load them
                    // again.
                    restoreSaved = false;
                }
            }
            else
            {
                // 0x002C84F8: beq $v1, $zero
                bool branch2 = ctx->GetU64(3) == ctx->GetU64(0);
                // 0x002C84FC: lq $s0, 0x40($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                // Stage 0 path. A stage below 0 takes the early exit instead. The first three
                // calls get $a0 = $sp, the 16 bytes below the saved $ra at sp+16.
                if (branch2)
                {
                    // 0x002C8510: lui $ra, 0x2c
                    ctx->SetU64(31, 2917664ul);
                    // 0x002C8514: daddu $a0, $sp, $zero
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // 0x002C8518: jal $003e20b0 [sub_003E20B0]
                    sub_003E20B0(ctx, ram);
                    // 0x002C851C: daddu $a0, $sp, $zero
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // 0x002C8520: lui $ra, 0x2c
                    ctx->SetU64(31, 2917676ul);
                    // 0x002C8524: addiu $a1, $zero, 0x10
                    ctx->SetS32(5, 16);
                    // 0x002C8528: jal $003e20e0 [sub_003E20E0]
                    sub_003E20E0(ctx, ram);
                    // 0x002C852C: lui $v0, 0x51
                    ctx->SetS32(2, 5308416);
                    // 0x002C8530: daddu $a0, $sp, $zero
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // 0x002C8534: lw $s0, -0x58f8($v0)
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
                    // 0x002C8538: lui $ra, 0x2c
                    ctx->SetU64(31, 2917696ul);
                    // 0x002C8540: addiu $a1, $zero, 0x2
                    ctx->SetS32(5, 2);
                    // 0x002C853C: jal $003e20b8 [sub_003E20B8]
                    sub_003E20B8(ctx, ram);
                    // 0x002C8548: beq $s0, $zero
                    bool branch5 = ctx->GetU64(16) == ctx->GetU64(0);
                    // 0x002C854C: lui $v1, 0x5b
                    ctx->SetS32(3, 5963776);
                    // The stage moves from 0 to 1 only when the word at 0x510000 - 0x58f8 is
                    // nonzero. Otherwise the stage stays 0 and the next call repeats this setup.
                    // In both cases 1 is written to 0x138.
                    if (!branch5)
                    {
                        // 0x002C8550: daddu $a1, $zero, $zero
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        // 0x002C8554: lw $a2, -0x798c($v1)
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294936180u));
                        // 0x002C8558: lw $v0, 0x0($a2)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        // 0x002C855C: lh $a0, 0xe8($v0)
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 232u));
                        // 0x002C8560: lw $v1, 0xec($v0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236u));
                        // 0x002C8564: lui $ra, 0x2c
                        uint funcTarget = ctx->GetU32(3);
                        // The indirect target is taken from offset 0xec of the loaded object
                        // before $ra and $a0 change. $a0 becomes that object's base plus the
                        // signed 16-bit value read from offset 0xe8.
                        ctx->SetU64(31, 2917732ul);
                        // 0x002C8568: addu $a0, $a2, $a0
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        // The callee is only known at run time, so the call goes through the
                        // dispatcher rather than a direct method call.
                        RuntimeDispatcher.CallIndirect(funcTarget, ctx, ram);
                        // 0x002C856C: lui $v0, 0x52
                        ctx->SetS32(2, 5373952);
                        // 0x002C8574: lui $ra, 0x2c
                        ctx->SetU64(31, 2917744ul);
                        // 0x002C8578: lw $a0, 0x570c($v0)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 22284u));
                        // 0x002C857C: jal $00344ec8 [sub_00344EC8]
                        sub_00344EC8(ctx, ram);
                        // 0x002C8580: lui $a2, 0x4d
                        ctx->SetS32(6, 5046272);
                        // 0x002C8584: lui $a1, 0xffff
                        ctx->SetS32(5, -65536);
                        // 0x002C8588: addiu $a3, $zero, 0x64
                        ctx->SetS32(7, 100);
                        // 0x002C858C: addiu $a2, $a2, 0x420
                        ctx->SetS32(6, ctx->GetS32(6) + 1056);
                        // 0x002C8590: daddu $a0, $v0, $zero
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        // 0x002C8594: lui $ra, 0x2c
                        ctx->SetU64(31, 2917772ul);
                        // 0x002C8598: ori $a1, $a1, 0xffff
                        ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
                        // 0x002C859C: jal $00462cf0 [sub_00462CF0]
                        sub_00462CF0(ctx, ram);
                        // 0x002C85A0: sw $v0, 0x150($s1)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 336u, ctx->GetU32(2));
                        // 0x002C85A8: daddu $a0, $s1, $zero
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // 0x002C85AC: lui $v0, 0x4a
                        ctx->SetS32(2, 4849664);
                        // 0x002C85B0: sw $s2, -0x214($v0)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294966764u, ctx->GetU32(18));
                        // 0x002C85B4: lui $ra, 0x2c
                        ctx->SetU64(31, 2917796ul);
                        // 0x002C85B8: jal $002e22f0 [sub_002E22F0]
                        sub_002E22F0(ctx, ram);
                        // 0x002C85BC: nop
                        // 0x002C85C0: b; delay: lw $v0, 0x13c($s1)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 316u));
                        // 0x002C8634: addiu $v0, $v0, 0x1
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        // 0x002C8638: sw $v0, 0x13c($s1)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 316u, ctx->GetU32(2));
                    }
                    // 0x002C8640: sw $s2, 0x138($s1)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 312u, ctx->GetU32(18));
                }
                else
                {
                    // 0x002C8504: b; delay: lq $s1, 0x30($sp)
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                    // A negative stage leaves here with $s0 and $s1 already reloaded in delay
                    // slots, so the epilogue skips them and restores only $s2 and $ra.
                    restoreSaved = false;
                }
            }
        }
        else
        {
            // 0x002C85C4: lui $ra, 0x2c
            ctx->SetU64(31, 2917812ul);
            // 0x002C85C8: daddu $a0, $sp, $zero
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // 0x002C85CC: jal $003e20b0 [sub_003E20B0]
            sub_003E20B0(ctx, ram);
            // 0x002C85D0: daddu $a0, $sp, $zero
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // 0x002C85D4: lui $ra, 0x2c
            ctx->SetU64(31, 2917824ul);
            // 0x002C85D8: addiu $a1, $zero, 0x10
            ctx->SetS32(5, 16);
            // 0x002C85DC: jal $003e20e0 [sub_003E20E0]
            sub_003E20E0(ctx, ram);
            // 0x002C85E0: lui $v0, 0x51
            ctx->SetS32(2, 5308416);
            // 0x002C85E4: daddu $a0, $sp, $zero
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // 0x002C85E8: lw $s0, -0x58f8($v0)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
            // 0x002C85EC: lui $ra, 0x2c
            ctx->SetU64(31, 2917844ul);
            // 0x002C85F4: addiu $a1, $zero, 0x2
            ctx->SetS32(5, 2);
            // 0x002C85F0: jal $003e20b8 [sub_003E20B8]
            sub_003E20B8(ctx, ram);
            // 0x002C85FC: beq $s0, $zero
            bool branch7 = ctx->GetU64(16) == ctx->GetU64(0);
            // 0x002C8600: lui $v0, 0x52
            ctx->SetS32(2, 5373952);
            // The stage moves from 1 to 2 under the same nonzero-word check as stage 0. The global
            // at 0x4A0000 - 0x214, which stage 0 set to 1, is cleared here. The handle that stage
            // 0 saved at 0x150 is passed to sub_00462E08.
            if (!branch7)
            {
                // 0x002C8604: lui $v1, 0x4a
                ctx->SetS32(3, 4849664);
                // 0x002C8608: lw $a0, 0x570c($v0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 22284u));
                // 0x002C860C: sw $zero, -0x214($v1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294966764u, ctx->GetU32(0));
                // 0x002C8610: lui $ra, 0x2c
                ctx->SetU64(31, 2917872ul);
                // 0x002C8614: jal $00344ec8 [sub_00344EC8]
                sub_00344EC8(ctx, ram);
                // 0x002C8618: nop
                // 0x002C861C: lw $a1, 0x150($s1)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 336u));
                // 0x002C8620: lui $ra, 0x2c
                ctx->SetU64(31, 2917884ul);
                // 0x002C8624: daddu $a0, $v0, $zero
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // 0x002C8628: jal $00462e08 [sub_00462E08]
                sub_00462E08(ctx, ram);
                // 0x002C862C: nop
                // 0x002C8630: lw $v0, 0x13c($s1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 316u));
                // 0x002C8634: addiu $v0, $v0, 0x1
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                // 0x002C8638: sw $v0, 0x13c($s1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 316u, ctx->GetU32(2));
            }
            // 0x002C8640: sw $s2, 0x138($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 312u, ctx->GetU32(18));
        }
        // Only the paths that did not reload $s0 and $s1 in a branch delay slot restore them here.
        // $s2 and $ra are always restored below.
        if (restoreSaved)
        {
            // 0x002C8694: lq $s0, 0x40($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            // 0x002C8698: lq $s1, 0x30($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        // 0x002C869C: lq $s2, 0x20($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 0x002C86A0: ld $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // 0x002C86A4: jr $ra
        // 0x002C86A8: addiu $sp, $sp, 0x50
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // $sp has already been popped by the delay-slot add and $ra has been reloaded from sp+16,
        // so control returns to the caller's saved address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
