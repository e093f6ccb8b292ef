using System.Diagnostics.CodeAnalysis;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Functions in range [0x00450518, 0x004509A8).
/// </summary>
public static partial class RecompiledFunctions {
    /// <summary>
    /// Function sub_00450518 at 0x00450518.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_00450518(CpuContext* ctx, byte* ram) {
        // A true result from the dispatcher's entry check ends the call here, before any register
        // or stack change. Otherwise the body returns 0x5B9408 in v0. lui gives 0x5C0000
        // (6029312), and addiu adds the sign-extended 0x9408, which is -0x6BF8 (-27640). The next
        // three functions read offsets 0xC, 0x10 and 0x14 of this block.
        if (RuntimeDispatcher.CheckEntry(0x00450518u, ctx, ram)) {
            return;
        }

        // 0x00450518: lui $v0, 0x5c
        (*ctx).SetS32(2, 6029312);

        // 0x0045051c: addiu $v0, $v0, 0x9408
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -27640);
        // 0x00450520: jr $ra
        // 0x00450524: nop
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_00450528 at 0x00450528.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_00450528(CpuContext* ctx, byte* ram) {
        // Reads the 32-bit word at 0x5C0000 - 0x6BEC = 0x5B9414. That is offset 0xC past the base
        // 0x5B9408 that sub_00450518 returns. The constant 4294939668 is 0xFFFF9414, and the uint
        // add wraps modulo 2^32, so it acts as the signed -0x6BEC.
        if (RuntimeDispatcher.CheckEntry(0x00450528u, ctx, ram)) {
            return;
        }

        // 0x00450528: lui $v1, 0x5c
        (*ctx).SetS32(3, 6029312);

        // 0x0045052c: lw $v0, -0x6bec($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294939668u));
        // 0x00450530: jr $ra
        // 0x00450534: nop
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_00450538 at 0x00450538.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_00450538(CpuContext* ctx, byte* ram) {
        // Reads the word at 0x5C0000 - 0x6BE8 = 0x5B9418, offset 0x10 of the 0x5B9408 block.
        if (RuntimeDispatcher.CheckEntry(0x00450538u, ctx, ram)) {
            return;
        }

        // 0x00450538: lui $v1, 0x5c
        (*ctx).SetS32(3, 6029312);

        // 0x0045053c: lw $v0, -0x6be8($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294939672u));
        // 0x00450540: jr $ra
        // 0x00450544: nop
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_00450548 at 0x00450548.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_00450548(CpuContext* ctx, byte* ram) {
        // Reads the halfword at 0x5C0000 - 0x6BE4 = 0x5B941C, offset 0x14 of the 0x5B9408 block.
        // lhu goes through SetZ32, so the value is zero-extended: a stored 0xFFFF returns as
        // 65535, not -1.
        if (RuntimeDispatcher.CheckEntry(0x00450548u, ctx, ram)) {
            return;
        }

        // 0x00450548: lui $v1, 0x5c
        (*ctx).SetS32(3, 6029312);

        // 0x0045054c: lhu $v0, -0x6be4($v1)
        (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 4294939676u));
        // 0x00450550: jr $ra
        // 0x00450554: nop
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_00450588 at 0x00450588.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_00450588(CpuContext* ctx, byte* ram) {
        // Sets up the object at a0. It first runs sub_00452410 on the object, then stores the type
        // table pointer 0x505820 (0x500000 + 0x5820) at offset 0. It zeroes the words at 0x14,
        // 0x18, 0x1C, 0x20, 0x24, 0x2C, 0x30 and 0x34 and the bytes at 0x28 to 0x2A; byte 0x2B is
        // never written. The object pointer comes back in v0. The type pointer is stored after the
        // call returns, so it is the value left at offset 0 whatever the call put there. The
        // 0x30-byte frame keeps the sq slot at 0x20 16-byte aligned and holds all 128 bits of s0.
        if (RuntimeDispatcher.CheckEntry(0x00450588u, ctx, ram)) {
            return;
        }

        // 0x00450588: addiu $sp, $sp, -0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        // 0x0045058c: sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        // 0x00450590: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        // 0x00450594: jal 0x452410
        // 0x00450598: move $s0, $a0
        (*ctx).SetU64(31, 4523420ul);
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // ra becomes 0x45059C, the jal at 0x450594 plus 8. s0 is set before the call because the
        // move sits in the jal delay slot and runs before the callee. a0 is left as received, so
        // sub_00452410 gets the same object, and the object survives the call in s0.
        sub_00452410(ctx, ram);
        // 0x0045059c: lui $v1, 0x50
        (*ctx).SetS32(3, 5242880);
        // 0x004505a0: addiu $a0, $s0, 0x2c
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 44);
        // 0x004505a4: addiu $v1, $v1, 0x5820
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 22560);
        // 0x004505a8: sw $zero, 0x2c($s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 44u, (*ctx).GetU32(0));
        // 0x004505ac: sw $v1, 0x0($s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(3));
        // 0x004505b0: addu $v0, $s0, $zero
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // 0x004505b4: sw $zero, 0x8($a0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 8u, (*ctx).GetU32(0));
        // 0x004505b8: sw $zero, 0x4($a0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4u, (*ctx).GetU32(0));
        // 0x004505bc: sw $zero, 0x14($s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20u, (*ctx).GetU32(0));
        // 0x004505c0: sw $zero, 0x18($s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 24u, (*ctx).GetU32(0));
        // 0x004505c4: sw $zero, 0x1c($s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 28u, (*ctx).GetU32(0));
        // 0x004505c8: sw $zero, 0x24($s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 36u, (*ctx).GetU32(0));
        // 0x004505cc: sw $zero, 0x20($s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(0));
        // 0x004505d0: sb $zero, 0x28($s0)
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 40u, (byte)(*ctx).GetU32(0));
        // 0x004505d4: sb $zero, 0x29($s0)
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 41u, (byte)(*ctx).GetU32(0));
        // 0x004505d8: sb $zero, 0x2a($s0)
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 42u, (byte)(*ctx).GetU32(0));
        // 0x004505dc: lq $s0, 0x20($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        // 0x004505e0: ld $ra, 0x10($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        // 0x004505e4: jr $ra
        // 0x004505e8: addiu $sp, $sp, 0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // ra was reloaded from the frame because the jal overwrote it. sp is restored in the jr
        // delay slot, so the frame is released before OnReturn.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_004505F0 at 0x004505F0.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_004505F0(CpuContext* ctx, byte* ram) {
        // Calls sub_0043C548 with a0 and a1 as received and a2 = 0, but only when a1 is non-zero.
        // A zero a1 returns at once without touching v0.
        if (RuntimeDispatcher.CheckEntry(0x004505F0u, ctx, ram)) {
            return;
        }

        // 0x004505F0: addiu $sp, $sp, -0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 0x004505f4: beq $a1, $zero, 0x450604
        bool b = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        // 0x004505f8: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // The beq test is taken before its delay-slot store of ra. That store must run on both
        // paths, because the restore below reads it either way.
        if (!b) {
            // 0x004505fc: jal 0x43c548
            // 0x00450600: daddu $a2, $zero, $zero
            (*ctx).SetU64(31, 4523524ul);
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_0043C548(ctx, ram);
        }
        // 0x00450604: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x00450608: jr $ra
        // 0x0045060c: addiu $sp, $sp, 0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_00450610 at 0x00450610.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_00450610(CpuContext* ctx, byte* ram) {
        // Calls sub_00450718 with a0 = 48 (0x30) and hands its v0 to sub_00449500 as a0. The final
        // v0 is whatever sub_00449500 leaves.
        if (RuntimeDispatcher.CheckEntry(0x00450610u, ctx, ram)) {
            return;
        }

        // 0x00450610: addiu $sp, $sp, -0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 0x00450614: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 0x00450618: jal 0x450718
        // 0x0045061c: addiu $a0, $zero, 0x30
        (*ctx).SetU64(31, 4523552ul);
        (*ctx).SetS32(4, 48);
        sub_00450718(ctx, ram);
        // 0x00450620: jal 0x449500
        // 0x00450624: daddu $a0, $v0, $zero
        (*ctx).SetU64(31, 4523560ul);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        sub_00449500(ctx, ram);
        // 0x00450628: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x0045062c: jr $ra
        // 0x00450630: addiu $sp, $sp, 0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_00450638 at 0x00450638.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_00450638(CpuContext* ctx, byte* ram) {
        // a1 keeps the incoming a0, and a0 becomes 48. sub_00450748 returns a1 unchanged, so
        // sub_00449500 receives this function's own a0, not anything derived from 48.
        if (RuntimeDispatcher.CheckEntry(0x00450638u, ctx, ram)) {
            return;
        }

        // 0x00450638: addiu $sp, $sp, -0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 0x0045063c: daddu $a1, $a0, $zero
        (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0x00450640: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 0x00450644: jal 0x450748
        // 0x00450648: addiu $a0, $zero, 0x30
        (*ctx).SetU64(31, 4523596ul);
        (*ctx).SetS32(4, 48);
        sub_00450748(ctx, ram);
        // 0x0045064c: jal 0x449500
        // 0x00450650: daddu $a0, $v0, $zero
        (*ctx).SetU64(31, 4523604ul);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        sub_00449500(ctx, ram);
        // 0x00450654: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x00450658: jr $ra
        // 0x0045065c: addiu $sp, $sp, 0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_00450660 at 0x00450660.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_00450660(CpuContext* ctx, byte* ram) {
        // Passes a0 through unchanged to sub_00455C58 with a1 = 2.
        if (RuntimeDispatcher.CheckEntry(0x00450660u, ctx, ram)) {
            return;
        }

        // 0x00450660: addiu $sp, $sp, -0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 0x00450664: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 0x00450668: jal 0x455c58
        // 0x0045066c: addiu $a1, $zero, 0x2
        (*ctx).SetU64(31, 4523632ul);
        (*ctx).SetS32(5, 2);
        sub_00455C58(ctx, ram);
        // 0x00450670: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x00450674: jr $ra
        // 0x00450678: addiu $sp, $sp, 0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_00450680 at 0x00450680.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_00450680(CpuContext* ctx, byte* ram) {
        // Virtual call on the object in a0 with a1 = 3; a null a0 skips the call. The word at
        // offset 0 of the object is its type table. The table's signed 16-bit value at +0x30
        // adjusts the object pointer, and its word at +0x34 is the handler. The handler gets a0 =
        // object + adjust; for example, an adjust of -8 on an object at 0x100000 gives a0 =
        // 0x0FFFF8. lh sign-extends, so negative adjusts work.
        if (RuntimeDispatcher.CheckEntry(0x00450680u, ctx, ram)) {
            return;
        }

        // 0x00450680: addiu $sp, $sp, -0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 0x00450684: daddu $a2, $a0, $zero
        (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0x00450688: beq $a2, $zero, 0x4506a8
        bool b = (*ctx).GetU64(6) == (*ctx).GetU64(0);
        // 0x0045068c: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // The object is held in a2 because a0 is overwritten with the adjusted pointer.
        if (!b) {
            // 0x00450690: lw $v0, 0x0($a2)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
            // 0x00450694: addiu $a1, $zero, 0x3
            (*ctx).SetS32(5, 3);
            // 0x00450698: lh $a0, 0x30($v0)
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 48u));
            // 0x0045069c: lw $v1, 0x34($v0)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 52u));
            // 0x004506a0: jalr $v1
            // 0x004506a4: addu $a0, $a2, $a0
            uint c = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 4523688ul);
            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
            // The target c is taken from v1 before the delay-slot add runs, so the jump uses the
            // loaded handler. ra is 0x4506A8, the instruction after the delay slot.
            RuntimeDispatcher.CallIndirect(c, ctx, ram);
        }
        // 0x004506a8: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x004506ac: jr $ra
        // 0x004506b0: addiu $sp, $sp, 0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_004506B8 at 0x004506B8.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_004506B8(CpuContext* ctx, byte* ram) {
        // Returns 0x5B95C0 in v0: 0x5C0000 plus the sign-extended 0x95C0 (-0x6A40, -27200). The
        // next three functions read offsets 0xC, 0x10 and 0x14 of this block.
        if (RuntimeDispatcher.CheckEntry(0x004506B8u, ctx, ram)) {
            return;
        }

        // 0x004506B8: lui $v0, 0x5c
        (*ctx).SetS32(2, 6029312);

        // 0x004506bc: addiu $v0, $v0, 0x95c0
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -27200);
        // 0x004506c0: jr $ra
        // 0x004506c4: nop
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_004506C8 at 0x004506C8.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_004506C8(CpuContext* ctx, byte* ram) {
        // Reads the word at 0x5C0000 - 0x6A34 = 0x5B95CC, offset 0xC of the 0x5B95C0 block.
        if (RuntimeDispatcher.CheckEntry(0x004506C8u, ctx, ram)) {
            return;
        }

        // 0x004506C8: lui $v1, 0x5c
        (*ctx).SetS32(3, 6029312);

        // 0x004506cc: lw $v0, -0x6a34($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294940108u));
        // 0x004506d0: jr $ra
        // 0x004506d4: nop
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_004506D8 at 0x004506D8.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_004506D8(CpuContext* ctx, byte* ram) {
        // Reads the word at 0x5C0000 - 0x6A30 = 0x5B95D0, offset 0x10 of the 0x5B95C0 block.
        if (RuntimeDispatcher.CheckEntry(0x004506D8u, ctx, ram)) {
            return;
        }

        // 0x004506D8: lui $v1, 0x5c
        (*ctx).SetS32(3, 6029312);

        // 0x004506dc: lw $v0, -0x6a30($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294940112u));
        // 0x004506e0: jr $ra
        // 0x004506e4: nop
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_004506E8 at 0x004506E8.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_004506E8(CpuContext* ctx, byte* ram) {
        // Reads the zero-extended halfword at 0x5C0000 - 0x6A2C = 0x5B95D4, offset 0x14 of the
        // 0x5B95C0 block.
        if (RuntimeDispatcher.CheckEntry(0x004506E8u, ctx, ram)) {
            return;
        }

        // 0x004506E8: lui $v1, 0x5c
        (*ctx).SetS32(3, 6029312);

        // 0x004506ec: lhu $v0, -0x6a2c($v1)
        (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 4294940116u));
        // 0x004506f0: jr $ra
        // 0x004506f4: nop
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_00450718 at 0x00450718.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_00450718(CpuContext* ctx, byte* ram) {
        // Zero-extends a0 into a1 by shifting left and then logically right by 32. So 48 stays 48,
        // and 0xFFFFFFFF becomes 0x00000000FFFFFFFF rather than a sign-extended value. It then
        // calls sub_00412C50 with a0 = 0x590180, that a1, and a2 = 8. v0 is whatever sub_00412C50
        // returns.
        if (RuntimeDispatcher.CheckEntry(0x00450718u, ctx, ram)) {
            return;
        }

        // 0x00450718: dsll32 $a1, $a0, 0x0
        (*ctx).SetU64(5, (*ctx).GetU64(4) << 32);
        // 0x0045071c: addiu $sp, $sp, -0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 0x00450720: lui $a0, 0x59
        (*ctx).SetS32(4, 5832704);
        // 0x00450724: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 0x00450728: addiu $a0, $a0, 0x180
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 384);
        // 0x0045072c: dsrl32 $a1, $a1, 0x0
        (*ctx).SetU64(5, (*ctx).GetU64(5) >> 32);
        // 0x00450730: jal 0x412c50
        // 0x00450734: addiu $a2, $zero, 0x8
        (*ctx).SetU64(31, 4523832ul);
        (*ctx).SetS32(6, 8);
        sub_00412C50(ctx, ram);
        // 0x00450738: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x0045073c: jr $ra
        // 0x00450740: addiu $sp, $sp, 0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_00450748 at 0x00450748.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_00450748(CpuContext* ctx, byte* ram) {
        // Returns a1 in v0; a0 is not read.
        if (RuntimeDispatcher.CheckEntry(0x00450748u, ctx, ram)) {
            return;
        }

        // 0x00450748: daddu $v0, $a1, $zero
        (*ctx).SetU64(2, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // 0x0045074c: jr $ra
        // 0x00450750: nop
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_00450790 at 0x00450790.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_00450790(CpuContext* ctx, byte* ram) {
        // Calls sub_0043D3F0 with a0 and a1 unchanged, only when a1 is non-zero.
        if (RuntimeDispatcher.CheckEntry(0x00450790u, ctx, ram)) {
            return;
        }

        // 0x00450790: addiu $sp, $sp, -0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 0x00450794: beq $a1, $zero, 0x4507a4
        bool b = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        // 0x00450798: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        if (!b) {
            // 0x0045079c: jal 0x43d3f0
            // 0x004507a0: nop
            (*ctx).SetU64(31, 4523940ul);
            sub_0043D3F0(ctx, ram);
        }
        // 0x004507a4: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x004507a8: jr $ra
        // 0x004507ac: addiu $sp, $sp, 0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_004507B0 at 0x004507B0.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_004507B0(CpuContext* ctx, byte* ram) {
        // Chains three calls, each v0 becoming the next a0. First sub_003BD250, then sub_003BFB58
        // with a1 = 28 (0x1C) and a2 = 0, then sub_004508C8, which sets up the object it is given
        // and returns it. 0x1C equals the end of the last field sub_004508C8 writes, 0x18 + 4.
        if (RuntimeDispatcher.CheckEntry(0x004507B0u, ctx, ram)) {
            return;
        }

        // 0x004507B0: addiu $sp, $sp, -0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 0x004507b4: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 0x004507b8: jal 0x3bd250
        // 0x004507bc: nop
        (*ctx).SetU64(31, 4523968ul);
        sub_003BD250(ctx, ram);
        // 0x004507c0: addiu $a1, $zero, 0x1c
        (*ctx).SetS32(5, 28);
        // 0x004507c4: daddu $a2, $zero, $zero
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // 0x004507c8: jal 0x3bfb58
        // 0x004507cc: daddu $a0, $v0, $zero
        (*ctx).SetU64(31, 4523984ul);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        sub_003BFB58(ctx, ram);
        // 0x004507d0: jal 0x4508c8
        // 0x004507d4: daddu $a0, $v0, $zero
        (*ctx).SetU64(31, 4523992ul);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        sub_004508C8(ctx, ram);
        // 0x004507d8: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x004507dc: jr $ra
        // 0x004507e0: addiu $sp, $sp, 0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_004507E8 at 0x004507E8.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_004507E8(CpuContext* ctx, byte* ram) {
        // Forwards a0 to sub_004508C8, so v0 ends as the same object pointer that sub_004508C8
        // returns.
        if (RuntimeDispatcher.CheckEntry(0x004507E8u, ctx, ram)) {
            return;
        }

        // 0x004507E8: addiu $sp, $sp, -0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 0x004507ec: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 0x004507f0: jal 0x4508c8
        // 0x004507f4: nop
        (*ctx).SetU64(31, 4524024ul);
        sub_004508C8(ctx, ram);
        // 0x004507f8: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x004507fc: jr $ra
        // 0x00450800: addiu $sp, $sp, 0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_00450808 at 0x00450808.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_00450808(CpuContext* ctx, byte* ram) {
        // Calls sub_00450908 with a1 = 2. Only bit 0 of a1 is tested there, and 2 & 1 = 0, so the
        // sub_003BD250 and sub_003BFF60 step is never taken from this caller.
        if (RuntimeDispatcher.CheckEntry(0x00450808u, ctx, ram)) {
            return;
        }

        // 0x00450808: addiu $sp, $sp, -0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 0x0045080c: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 0x00450810: jal 0x450908
        // 0x00450814: addiu $a1, $zero, 0x2
        (*ctx).SetU64(31, 4524056ul);
        (*ctx).SetS32(5, 2);
        sub_00450908(ctx, ram);
        // 0x00450818: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x0045081c: jr $ra
        // 0x00450820: addiu $sp, $sp, 0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_00450828 at 0x00450828.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_00450828(CpuContext* ctx, byte* ram) {
        // Same dispatch as sub_00450680. A null a0 skips the call. Otherwise the handler at type
        // table +0x34 is called with a1 = 3 and a0 = object + the signed adjust from +0x30; its
        // return address here is 0x450850.
        if (RuntimeDispatcher.CheckEntry(0x00450828u, ctx, ram)) {
            return;
        }

        // 0x00450828: addiu $sp, $sp, -0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 0x0045082c: daddu $a2, $a0, $zero
        (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0x00450830: beq $a2, $zero, 0x450850
        bool b = (*ctx).GetU64(6) == (*ctx).GetU64(0);
        // 0x00450834: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        if (!b) {
            // 0x00450838: lw $v0, 0x0($a2)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
            // 0x0045083c: addiu $a1, $zero, 0x3
            (*ctx).SetS32(5, 3);
            // 0x00450840: lh $a0, 0x30($v0)
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 48u));
            // 0x00450844: lw $v1, 0x34($v0)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 52u));
            // 0x00450848: jalr $v1
            // 0x0045084c: addu $a0, $a2, $a0
            uint c = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 4524112ul);
            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(c, ctx, ram);
        }
        // 0x00450850: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x00450854: jr $ra
        // 0x00450858: addiu $sp, $sp, 0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_00450860 at 0x00450860.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_00450860(CpuContext* ctx, byte* ram) {
        // Returns 0x5B9458 in v0: 0x5C0000 plus the sign-extended 0x9458 (-0x6BA8, -27560). The
        // next three functions read offsets 0xC, 0x10 and 0x14 of this block.
        if (RuntimeDispatcher.CheckEntry(0x00450860u, ctx, ram)) {
            return;
        }

        // 0x00450860: lui $v0, 0x5c
        (*ctx).SetS32(2, 6029312);

        // 0x00450864: addiu $v0, $v0, 0x9458
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -27560);
        // 0x00450868: jr $ra
        // 0x0045086c: nop
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_00450870 at 0x00450870.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_00450870(CpuContext* ctx, byte* ram) {
        // Reads the word at 0x5C0000 - 0x6B9C = 0x5B9464, offset 0xC of the 0x5B9458 block.
        if (RuntimeDispatcher.CheckEntry(0x00450870u, ctx, ram)) {
            return;
        }

        // 0x00450870: lui $v1, 0x5c
        (*ctx).SetS32(3, 6029312);

        // 0x00450874: lw $v0, -0x6b9c($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294939748u));
        // 0x00450878: jr $ra
        // 0x0045087c: nop
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_00450880 at 0x00450880.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_00450880(CpuContext* ctx, byte* ram) {
        // Reads the word at 0x5C0000 - 0x6B98 = 0x5B9468, offset 0x10 of the 0x5B9458 block.
        if (RuntimeDispatcher.CheckEntry(0x00450880u, ctx, ram)) {
            return;
        }

        // 0x00450880: lui $v1, 0x5c
        (*ctx).SetS32(3, 6029312);

        // 0x00450884: lw $v0, -0x6b98($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294939752u));
        // 0x00450888: jr $ra
        // 0x0045088c: nop
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_00450890 at 0x00450890.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_00450890(CpuContext* ctx, byte* ram) {
        // Reads the zero-extended halfword at 0x5C0000 - 0x6B94 = 0x5B946C, offset 0x14 of the
        // 0x5B9458 block.
        if (RuntimeDispatcher.CheckEntry(0x00450890u, ctx, ram)) {
            return;
        }

        // 0x00450890: lui $v1, 0x5c
        (*ctx).SetS32(3, 6029312);

        // 0x00450894: lhu $v0, -0x6b94($v1)
        (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 4294939756u));
        // 0x00450898: jr $ra
        // 0x0045089c: nop
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_004508C8 at 0x004508C8.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_004508C8(CpuContext* ctx, byte* ram) {
        // Sets up the object at a0. It runs sub_00452410 on the object, then stores the type table
        // pointer 0x505700 at offset 0 and zeroes the words at 0x14 and 0x18. The object comes
        // back in v0. The pointer is stored after the call, so it is the one left at offset 0.
        if (RuntimeDispatcher.CheckEntry(0x004508C8u, ctx, ram)) {
            return;
        }

        // 0x004508C8: addiu $sp, $sp, -0x20
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        // 0x004508cc: sq $s0, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        // 0x004508d0: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 0x004508d4: jal 0x452410
        // 0x004508d8: daddu $s0, $a0, $zero
        (*ctx).SetU64(31, 4524252ul);
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // s0 takes a0 in the jal delay slot, before the callee runs, so the object is still at
        // hand after the call.
        sub_00452410(ctx, ram);
        // 0x004508dc: lui $v1, 0x50
        (*ctx).SetS32(3, 5242880);
        // 0x004508e0: daddu $v0, $s0, $zero
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // 0x004508e4: addiu $v1, $v1, 0x5700
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 22272);
        // 0x004508e8: sw $zero, 0x14($s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20u, (*ctx).GetU32(0));
        // 0x004508ec: sw $v1, 0x0($s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(3));
        // 0x004508f0: sw $zero, 0x18($s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 24u, (*ctx).GetU32(0));
        // 0x004508f4: lq $s0, 0x10($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        // 0x004508f8: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x004508fc: jr $ra
        // 0x00450900: addiu $sp, $sp, 0x20
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_00450908 at 0x00450908.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_00450908(CpuContext* ctx, byte* ram) {
        // Stores the type table pointer 0x505700 at offset 0 of the object in a0. It then calls
        // sub_00450970 on the object, then sub_00452460 with the object and a1 = 0. When bit 0 of
        // the incoming a1 is set, it also calls sub_003BFF60 with the result of sub_003BD250 and
        // the object. Unlike sub_004508C8, the pointer here is written before the calls.
        if (RuntimeDispatcher.CheckEntry(0x00450908u, ctx, ram)) {
            return;
        }

        // 0x00450908: addiu $sp, $sp, -0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        // 0x0045090c: lui $v0, 0x50
        (*ctx).SetS32(2, 5242880);

        // 0x00450910: sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        // 0x00450914: addiu $v0, $v0, 0x5700
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 22272);
        // 0x00450918: sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        // 0x0045091c: daddu $s1, $a0, $zero
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0x00450920: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 0x00450924: daddu $s0, $a1, $zero
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // 0x00450928: jal 0x450970
        // 0x0045092c: sw $v0, 0x0($s1)
        (*ctx).SetU64(31, 4524336ul);
        // This store comes from the jal delay slot, so it stays ahead of the call: sub_00450970
        // runs with offset 0 already holding 0x505700.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(2));
        sub_00450970(ctx, ram);
        // 0x00450930: daddu $a0, $s1, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // 0x00450934: jal 0x452460
        // 0x00450938: daddu $a1, $zero, $zero
        (*ctx).SetU64(31, 4524348ul);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // a1 is zero for this call. The incoming a1 was kept in s0 for the bit test below; for
        // example, a1 = 3 gives 1 and runs the extra step.
        sub_00452460(ctx, ram);
        // 0x0045093c: andi $s0, $s0, 0x1
        (*ctx).SetU64(16, (*ctx).GetU64(16) & 1ul);
        // 0x00450940: beql $s0, $zero, 0x450960
        bool b = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        // 0x00450944: lq $s0, 0x20($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        // beql runs its delay slot only when taken, yet s0 is reloaded above on both paths. The
        // not-taken path loads it again after the two calls, so s0 ends as it was saved on entry
        // either way.
        if (!b) {
            // 0x00450948: jal 0x3bd250
            // 0x0045094c: nop
            (*ctx).SetU64(31, 4524368ul);
            sub_003BD250(ctx, ram);
            // 0x00450950: daddu $a0, $v0, $zero
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // 0x00450954: jal 0x3bff60
            // 0x00450958: daddu $a1, $s1, $zero
            (*ctx).SetU64(31, 4524380ul);
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // a1 is the object from s1, which is callee-saved and so still holds it after
            // sub_003BD250.
            sub_003BFF60(ctx, ram);
            // 0x0045095c: lq $s0, 0x20($sp)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        }
        // 0x00450960: lq $s1, 0x10($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        // 0x00450964: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x00450968: jr $ra
        // 0x0045096c: addiu $sp, $sp, 0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Function sub_00450970 at 0x00450970.
    /// </summary>
    [UnconditionalSuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "R5900 runtime indirect-branch dispatch")]
    [UnconditionalSuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "R5900 runtime indirect-branch dispatch")]
    public static unsafe void sub_00450970(CpuContext* ctx, byte* ram) {
        // Calls sub_00412CE0 with a0 = 0x586FD0 and a1 = the word at offset 0x14, then zeroes
        // offsets 0x18 and 0x14. The clears come after the call, so the call sees the old value,
        // and a second run passes a1 = 0.
        if (RuntimeDispatcher.CheckEntry(0x00450970u, ctx, ram)) {
            return;
        }

        // 0x00450970: addiu $sp, $sp, -0x20
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        // 0x00450974: sq $s0, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        // 0x00450978: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 0x0045097c: daddu $s0, $a0, $zero
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0x00450980: lui $a0, 0x58
        (*ctx).SetS32(4, 5767168);
        // 0x00450984: lw $a1, 0x14($s0)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20u));
        // 0x00450988: jal 0x412ce0
        // 0x0045098c: addiu $a0, $a0, 0x6fd0
        (*ctx).SetU64(31, 4524432ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 28624);
        sub_00412CE0(ctx, ram);
        // 0x00450990: sw $zero, 0x18($s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 24u, (*ctx).GetU32(0));
        // 0x00450994: sw $zero, 0x14($s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20u, (*ctx).GetU32(0));
        // 0x00450998: lq $s0, 0x10($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        // 0x0045099c: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0x004509a0: jr $ra
        // 0x004509a4: addiu $sp, $sp, 0x20
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
