using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// AUTO-GENERATED — do not modify by hand.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Puts the word at offset 16 of the block at $a0 in $v0, sign-extended. The load sits in the
    /// return's delay slot, so it runs before OnReturn.
    /// </summary>
    public unsafe static void sub_0039A578(CpuContext* ctx, byte* ram)
    {
        // if CheckEntry(0x0039A578) handled
        if (RuntimeDispatcher.CheckEntry(0x0039A578, ctx, ram)) return;

        // addr=0x0039A57C lw $v0, 16($a0) [PAUSED]
        (*(CpuContext*)ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*(CpuContext*)ctx).GetU32(4) + 16u)));
        // addr=0x0039A578 return via $ra
        RuntimeDispatcher.OnReturn(ctx, (*(CpuContext*)ctx).GetU32(31));

    }
    /// <summary>
    /// Calls sub_003AD7F8 with $a0 = word at 0x00529918 (0x00530000 - 26344; the uint add wraps),
    /// $a1 = caller's $a0 and $a2 = caller's $a1. $ra is saved in a 16-byte frame because the call
    /// overwrites it.
    /// </summary>
    public unsafe static void sub_0039A580(CpuContext* ctx, byte* ram)
    {
        // if CheckEntry(0x0039A580) handled
        if (RuntimeDispatcher.CheckEntry(0x0039A580, ctx, ram)) return;

        // addr=0x0039A580 daddu $v0, $a0, $zero
        (*(CpuContext*)ctx).SetU64(2, (*(CpuContext*)ctx).GetU64(4) + (*(CpuContext*)ctx).GetU64(0));
        // addr=0x0039A584 lui $v1, 0x0053
        (*(CpuContext*)ctx).SetS32(3, 5439488);
        // addr=0x0039A588 addiu $sp, $sp, -16
        (*(CpuContext*)ctx).SetS32(29, (*(CpuContext*)ctx).GetS32(29) + -16);
        // addr=0x0039A58C daddu $a2, $a1, $zero
        (*(CpuContext*)ctx).SetU64(6, (*(CpuContext*)ctx).GetU64(5) + (*(CpuContext*)ctx).GetU64(0));
        // addr=0x0039A590 lw $a0, -26344($v1) [PAUSED]
        (*(CpuContext*)ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*(CpuContext*)ctx).GetU32(3) + 4294940952u)));
        // addr=0x0039A594 sd $ra, 0($sp) [PAUSED]
        Ps2Memory.Write64(ctx, ram, (*(CpuContext*)ctx).GetU32(29), (*(CpuContext*)ctx).GetU64(31));
        // addr=0x0039A598 jal 0x003AD7F8
        (*(CpuContext*)ctx).SetU64(31, 3777952ul);
        // addr=0x0039A59C daddu $a1, $v0, $zero
        (*(CpuContext*)ctx).SetU64(5, (*(CpuContext*)ctx).GetU64(2) + (*(CpuContext*)ctx).GetU64(0));
        // The $a1 copy is the call's delay slot, so it must run before the call. $ra already holds
        // 0x0039A5A0, the address after that slot.
        sub_003AD7F8(ctx, ram);
        // addr=0x0039A5A0 ld $ra, 0($sp) [PAUSED]
        (*(CpuContext*)ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*(CpuContext*)ctx).GetU32(29)));
        // addr=0x0039A5A8 addiu $sp, $sp, 16
        (*(CpuContext*)ctx).SetS32(29, (*(CpuContext*)ctx).GetS32(29) + 16);
        // addr=0x0039A5A4 return via $ra
        RuntimeDispatcher.OnReturn(ctx, (*(CpuContext*)ctx).GetU32(31));

    }
}
