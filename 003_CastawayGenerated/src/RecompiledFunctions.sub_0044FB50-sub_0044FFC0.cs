using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled functions.
/// Each method is a translated PS2 R5900 MIPS function.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Sets up a 16-byte frame holding only $ra, then feeds the result of sub_0044FC80(20) into
    /// sub_00452410.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FB50(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the frame setup, so
        // $sp and $ra are not touched on that path.
        if (RuntimeDispatcher.CheckEntry(0x0044FB50, ctx, ram)) return;
        // 0x0044FB50: addiu $sp, $sp, -0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + -16);
        // 0x0044FB54: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32((int)Reg.R29), ctx->GetU64((int)Reg.R31));
        // 0x0044FB58: jal 0x44fc80
        ctx->SetU64(31, 0x0044FB58UL + 8);
        // 0x0044FB5C: addiu $a0, $zero, 0x14
        ctx->SetS32((int)Reg.R4, 20);
        // $ra is set to the jal address plus 8 (0x0044FB60), past the delay slot. The slot's $a0 =
        // 20 is written before the call because MIPS runs the delay slot before the jump target.
        sub_0044FC80(ctx, ram);
        // 0x0044FB60: jal 0x452410
        ctx->SetU64(31, 0x0044FB60UL + 8);
        // 0x0044FB64: addu $a0, $v0, $zero
        ctx->SetU64((int)Reg.R4, ctx->GetU64((int)Reg.R2) + ctx->GetU64((int)Reg.R0));
        // $a0 takes the $v0 returned by sub_0044FC80 in the delay slot. The result of sub_00452410
        // stays in $v0 for the caller, since nothing after this writes $v0.
        sub_00452410(ctx, ram);
        // 0x0044FB68: ld $ra, 0x0($sp)
        ctx->SetU64((int)Reg.R31, Ps2Memory.Read64(ctx, ram, ctx->GetU32((int)Reg.R29)));
        // 0x0044FB6C: jr $ra
        // 0x0044FB70: addiu $sp, $sp, 0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + 16);
        // The delay-slot addiu has already released the frame, so $ra had to be reloaded from
        // 0($sp) before that. OnReturn gets only the low 32 bits of $ra.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Moves its own argument to $a1 before $a0 is overwritten with 20. sub_0044FCB8 returns $a1,
    /// so sub_00452410 receives the original argument and the 20 goes unused by that callee.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FB78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FB78, ctx, ram)) return;
        // 0x0044FB78: addiu $sp, $sp, -0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + -16);
        // 0x0044FB7C: addu $a1, $a0, $zero
        ctx->SetU64((int)Reg.R5, ctx->GetU64((int)Reg.R4) + ctx->GetU64((int)Reg.R0));
        // 0x0044FB80: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32((int)Reg.R29), ctx->GetU64((int)Reg.R31));
        // 0x0044FB84: jal 0x44fcb8
        ctx->SetU64(31, 0x0044FB84UL + 8);
        // 0x0044FB88: addiu $a0, $zero, 0x14
        ctx->SetS32((int)Reg.R4, 20);
        // The move at 0x0044FB7C must come before the delay slot that sets $a0 = 20, or the
        // argument is lost.
        sub_0044FCB8(ctx, ram);
        // 0x0044FB8C: jal 0x452410
        ctx->SetU64(31, 0x0044FB8CUL + 8);
        // 0x0044FB90: addu $a0, $v0, $zero
        ctx->SetU64((int)Reg.R4, ctx->GetU64((int)Reg.R2) + ctx->GetU64((int)Reg.R0));
        sub_00452410(ctx, ram);
        // 0x0044FB94: ld $ra, 0x0($sp)
        ctx->SetU64((int)Reg.R31, Ps2Memory.Read64(ctx, ram, ctx->GetU32((int)Reg.R29)));
        // 0x0044FB98: jr $ra
        // 0x0044FB9C: addiu $sp, $sp, 0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Passes the caller's $a0 through unchanged, with $a1 = 2, to sub_00452460.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FBA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FBA0, ctx, ram)) return;
        // 0x0044FBA0: addiu $sp, $sp, -0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + -16);
        // 0x0044FBA4: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32((int)Reg.R29), ctx->GetU64((int)Reg.R31));
        // 0x0044FBA8: jal 0x452460
        ctx->SetU64(31, 0x0044FBA8UL + 8);
        // 0x0044FBAC: addiu $a1, $zero, 0x2
        ctx->SetS32((int)Reg.R5, 2);
        sub_00452460(ctx, ram);
        // 0x0044FBB0: ld $ra, 0x0($sp)
        ctx->SetU64((int)Reg.R31, Ps2Memory.Read64(ctx, ram, ctx->GetU32((int)Reg.R29)));
        // 0x0044FBB4: jr $ra
        // 0x0044FBB8: addiu $sp, $sp, 0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Calls through a record reached from the object in $a0. The object's first word points to the
    /// record. The record's signed halfword at +0x30 is added to the object address, and its word
    /// at +0x34 is the target. Example: object 0x00100000 with halfword 0xFFF8 calls the target
    /// with $a0 = 0x000FFFF8 and $a1 = 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FBC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FBC0, ctx, ram)) return;
        // 0x0044FBC0: addiu $sp, $sp, -0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + -16);
        // 0x0044FBC4: addu $a2, $a0, $zero
        ctx->SetU64((int)Reg.R6, ctx->GetU64((int)Reg.R4) + ctx->GetU64((int)Reg.R0));
        // 0x0044FBC8: beq $a2, $zero, $L0005
        bool cmp = ctx->GetU64((int)Reg.R6) == ctx->GetU64((int)Reg.R0);
        // 0x0044FBCC: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32((int)Reg.R29), ctx->GetU64((int)Reg.R31));
        // The branch condition is captured before the delay-slot store because beq tests $a2 at
        // the branch itself. The store of $ra runs on both paths. When the object pointer in $a0
        // is zero, the indirect call is skipped and $v0 is not written here.
        if (!cmp)
        {
            // 0x0044FBD0: lw $v0, 0x0($a2)
            ctx->SetS32((int)Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.R6)));
            // 0x0044FBD4: addiu $a1, $zero, 0x3
            ctx->SetS32((int)Reg.R5, 3);
            // 0x0044FBD8: lh $a0, 0x30($v0)
            ctx->SetS32((int)Reg.R4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)Reg.R2) + 48));
            // 0x0044FBDC: lw $v1, 0x34($v0)
            ctx->SetS32((int)Reg.R3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.R2) + 52));
            // This is read before the delay-slot instruction runs, because jalr takes its register
            // at the jump. Only $a0 changes in the slot, so the order matters only if the slot
            // ever writes $v1.
            uint target = ctx->GetU32((int)Reg.R3);

            // 0x0044FBE0: jalr $v1
            ctx->SetU64(31, 0x0044FBE0UL + 8);
            // 0x0044FBE4: addu $a0, $a2, $a0
            ctx->SetS32((int)Reg.R4, ctx->GetS32((int)Reg.R6) + ctx->GetS32((int)Reg.R4));
            // The target sees $a0 as the object plus the signed offset, because the delay slot
            // runs first. $ra is 0x0044FBE8, the instruction after the slot.
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // 0x0044FBE8: $L0005: ld $ra, 0x0($sp)
        ctx->SetU64((int)Reg.R31, Ps2Memory.Read64(ctx, ram, ctx->GetU32((int)Reg.R29)));
        // 0x0044FBEC: jr $ra
        // 0x0044FBF0: addiu $sp, $sp, 0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Returns an address in $v0. 0x5C &lt;&lt; 16 = 0x5C0000 (6029312), and minus 0x7EE0 that
    /// gives 0x5B8120. The three routines after this read +0xC, +0x10 and +0x14 from that address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FBF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FBF8, ctx, ram)) return;
        // 0x0044FBF8: lui $v0, 0x5c
        ctx->SetS32((int)Reg.R2, 6029312);
        // 0x0044FBFC: jr $ra
        // 0x0044FC00: addiu $v0, $v0, -0x7ee0
        ctx->SetS32((int)Reg.R2, ctx->GetS32((int)Reg.R2) + -32480);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Returns the word at 0x5C0000 - 0x7ED4 = 0x5B812C. The constant 4294934828 is -0x7ED4 as a
    /// uint, so the address relies on unchecked uint wraparound; a checked context would throw here
    /// instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FC08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FC08, ctx, ram)) return;
        // 0x0044FC08: lui $v1, 0x5c
        ctx->SetS32((int)Reg.R3, 6029312);
        // 0x0044FC0C: jr $ra
        // 0x0044FC10: lw $v0, -0x7ed4($v1)
        ctx->SetS32((int)Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.R3) + 4294934828));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Reads the word at 0x5B8130 (offset -0x7ED0), the +0x10 field of the address sub_0044FBF8
    /// returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FC18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FC18, ctx, ram)) return;
        // 0x0044FC18: lui $v1, 0x5c
        ctx->SetS32((int)Reg.R3, 6029312);
        // 0x0044FC1C: jr $ra
        // 0x0044FC20: lw $v0, -0x7ed0($v1)
        ctx->SetS32((int)Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.R3) + 4294934832));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Reads the halfword at 0x5B8134, zero-extended by SetZ32 as lhu requires. Where lh is used,
    /// the (short) cast sign-extends instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FC28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FC28, ctx, ram)) return;
        // 0x0044FC28: lui $v1, 0x5c
        ctx->SetS32((int)Reg.R3, 6029312);
        // 0x0044FC2C: jr $ra
        // 0x0044FC30: lhu $v0, -0x7ecc($v1)
        ctx->SetZ32((int)Reg.R2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)Reg.R3) + 4294934836));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Always returns 1, with no frame, since it makes no call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FC60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FC60, ctx, ram)) return;
        // 0x0044FC60: jr $ra
        // 0x0044FC64: addiu $v0, $zero, 0x1
        ctx->SetS32((int)Reg.R2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Keeps its argument in $s0 across the first call, which is why $s0 is saved and restored
    /// around the body. The result is sub_003BFB58(sub_003BD250(x), x, 0), and sub_003BD250 is
    /// entered with $a0 still holding x.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FC80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FC80, ctx, ram)) return;
        // 0x0044FC80: addiu $sp, $sp, -0x20
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + -32);
        // 0x0044FC84: sq $s0, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)Reg.R29) + 16, ctx->GetVec((int)Reg.R16));
        // 0x0044FC88: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32((int)Reg.R29), ctx->GetU64((int)Reg.R31));
        // 0x0044FC8C: jal 0x3bd250
        ctx->SetU64(31, 0x0044FC8CUL + 8);
        // 0x0044FC90: addu $s0, $a0, $zero
        ctx->SetU64((int)Reg.R16, ctx->GetU64((int)Reg.R4) + ctx->GetU64((int)Reg.R0));
        // $s0 is assigned in the delay slot, so it already holds the argument when sub_003BD250
        // runs. sq and lq save and restore all 128 bits of $s0, not just the low 64.
        sub_003BD250(ctx, ram);
        // 0x0044FC94: addu $a1, $s0, $zero
        ctx->SetU64((int)Reg.R5, ctx->GetU64((int)Reg.R16) + ctx->GetU64((int)Reg.R0));
        // 0x0044FC98: addu $a0, $v0, $zero
        ctx->SetU64((int)Reg.R4, ctx->GetU64((int)Reg.R2) + ctx->GetU64((int)Reg.R0));
        // 0x0044FC9C: jal 0x3bfb58
        ctx->SetU64(31, 0x0044FC9CUL + 8);
        // 0x0044FCA0: addu $a2, $zero, $zero
        ctx->SetU64((int)Reg.R6, ctx->GetU64((int)Reg.R0) + ctx->GetU64((int)Reg.R0));
        // $a1 and $a0 are read from $s0 and $v0 before this call. $v0 from sub_003BFB58 is
        // returned unchanged, and $s0 is reloaded only after the call.
        sub_003BFB58(ctx, ram);
        // 0x0044FCA4: lq $s0, 0x10($sp)
        ctx->SetVec((int)Reg.R16, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)Reg.R29) + 16));
        // 0x0044FCA8: ld $ra, 0x0($sp)
        ctx->SetU64((int)Reg.R31, Ps2Memory.Read64(ctx, ram, ctx->GetU32((int)Reg.R29)));
        // 0x0044FCAC: jr $ra
        // 0x0044FCB0: addiu $sp, $sp, 0x20
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Returns its second argument ($a1) and ignores $a0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FCB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FCB8, ctx, ram)) return;
        // 0x0044FCB8: jr $ra
        // 0x0044FCBC: addu $v0, $a1, $zero
        ctx->SetU64((int)Reg.R2, ctx->GetU64((int)Reg.R5) + ctx->GetU64((int)Reg.R0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Empty leaf that returns with every register as received.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FCC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FCC0, ctx, ram)) return;
        // 0x0044FCC0: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FCC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FCC8, ctx, ram)) return;
        // 0x0044FCC8: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FCD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FCD0, ctx, ram)) return;
        // 0x0044FCD0: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FCD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FCD8, ctx, ram)) return;
        // 0x0044FCD8: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FCE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FCE0, ctx, ram)) return;
        // 0x0044FCE0: jr $ra
        // 0x0044FCE4: addiu $v0, $zero, 0x1
        ctx->SetS32((int)Reg.R2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FCE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FCE8, ctx, ram)) return;
        // 0x0044FCE8: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Takes the words at $a0+0xC and $a0+0x10 in turn. Each nonzero one is passed as $a1 to
    /// sub_00412CE0 with $a0 = 0x58E710, then cleared to zero. A zero field is skipped without a
    /// call. beql runs its delay slot only when the branch is taken, so the taken paths hold the
    /// slot instruction and the fall-through paths repeat it after the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FD00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FD00, ctx, ram)) return;
        // 0x0044FD00: addiu $sp, $sp, -0x20
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + -32);
        // 0x0044FD04: sq $s0, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)Reg.R29) + 16, ctx->GetVec((int)Reg.R16));
        // 0x0044FD08: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32((int)Reg.R29), ctx->GetU64((int)Reg.R31));
        // 0x0044FD0C: addu $s0, $a0, $zero
        ctx->SetU64((int)Reg.R16, ctx->GetU64((int)Reg.R4) + ctx->GetU64((int)Reg.R0));
        // 0x0044FD10: lw $a1, 0xc($s0)
        ctx->SetS32((int)Reg.R5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.R16) + 12));
        // 0x0044FD14: beql $a1, $zero, $L0003
        if (ctx->GetU64((int)Reg.R5) == ctx->GetU64((int)Reg.R0))
        {
            // 0x0044FD18: lw $a1, 0x10($s0)
            ctx->SetS32((int)Reg.R5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.R16) + 16));
        }
        else
        {
            // 0x0044FD1C: lui $a0, 0x59
            ctx->SetS32((int)Reg.R4, 5832704);
            // 0x0044FD20: jal 0x412ce0
            ctx->SetU64(31, 0x0044FD20UL + 8);
            // 0x0044FD24: addiu $a0, $a0, -0x18f0
            ctx->SetS32((int)Reg.R4, ctx->GetS32((int)Reg.R4) + -6384);
            // 0x59 << 16 = 0x590000, minus 0x18F0, gives 0x58E710, the same $a0 that sub_0044FE60
            // passes to sub_00412C50. The field is cleared only after this call returns, so the
            // callee still sees it set.
            sub_00412CE0(ctx, ram);
            // 0x0044FD28: sw $zero, 0xc($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)Reg.R16) + 12, (uint)ctx->GetU32((int)Reg.R0));
            // 0x0044FD2C: lw $a1, 0x10($s0)
            ctx->SetS32((int)Reg.R5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.R16) + 16));
        }
        // 0x0044FD30: $L0003: beql $a1, $zero, $L0004
        if (ctx->GetU64((int)Reg.R5) == ctx->GetU64((int)Reg.R0))
        {
            // 0x0044FD34: lq $s0, 0x10($sp)
            ctx->SetVec((int)Reg.R16, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)Reg.R29) + 16));
        }
        else
        {
            // 0x0044FD38: lui $a0, 0x59
            ctx->SetS32((int)Reg.R4, 5832704);
            // 0x0044FD3C: jal 0x412ce0
            ctx->SetU64(31, 0x0044FD3CUL + 8);
            // 0x0044FD40: addiu $a0, $a0, -0x18f0
            ctx->SetS32((int)Reg.R4, ctx->GetS32((int)Reg.R4) + -6384);
            // $s0 is callee-saved, so the store below hits the same object as the first one. $s0
            // itself is reloaded from the frame on both paths before return.
            sub_00412CE0(ctx, ram);
            // 0x0044FD44: sw $zero, 0x10($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)Reg.R16) + 16, (uint)ctx->GetU32((int)Reg.R0));
            // 0x0044FD48: lq $s0, 0x10($sp)
            ctx->SetVec((int)Reg.R16, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)Reg.R29) + 16));
        }
        // 0x0044FD4C: $L0004: ld $ra, 0x0($sp)
        ctx->SetU64((int)Reg.R31, Ps2Memory.Read64(ctx, ram, ctx->GetU32((int)Reg.R29)));
        // 0x0044FD50: jr $ra
        // 0x0044FD54: addiu $sp, $sp, 0x20
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + 32);
        // Both branches have restored $s0 by here, so only $ra and $sp remain to undo.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Same pattern as sub_0044FB50: 116 (0x74) goes into sub_0044FE60, and its result goes to
    /// sub_00455318.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FD58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FD58, ctx, ram)) return;
        // 0x0044FD58: addiu $sp, $sp, -0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + -16);
        // 0x0044FD5C: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32((int)Reg.R29), ctx->GetU64((int)Reg.R31));
        // 0x0044FD60: jal 0x44fe60
        ctx->SetU64(31, 0x0044FD60UL + 8);
        // 0x0044FD64: addiu $a0, $zero, 0x74
        ctx->SetS32((int)Reg.R4, 116);
        sub_0044FE60(ctx, ram);
        // 0x0044FD68: jal 0x455318
        ctx->SetU64(31, 0x0044FD68UL + 8);
        // 0x0044FD6C: addu $a0, $v0, $zero
        ctx->SetU64((int)Reg.R4, ctx->GetU64((int)Reg.R2) + ctx->GetU64((int)Reg.R0));
        sub_00455318(ctx, ram);
        // 0x0044FD70: ld $ra, 0x0($sp)
        ctx->SetU64((int)Reg.R31, Ps2Memory.Read64(ctx, ram, ctx->GetU32((int)Reg.R29)));
        // 0x0044FD74: jr $ra
        // 0x0044FD78: addiu $sp, $sp, 0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Like sub_0044FB78. sub_0044FE90 returns $a1, so sub_00455318 receives this routine's own
    /// argument and the 116 goes unused.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FD80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FD80, ctx, ram)) return;
        // 0x0044FD80: addiu $sp, $sp, -0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + -16);
        // 0x0044FD84: addu $a1, $a0, $zero
        ctx->SetU64((int)Reg.R5, ctx->GetU64((int)Reg.R4) + ctx->GetU64((int)Reg.R0));
        // 0x0044FD88: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32((int)Reg.R29), ctx->GetU64((int)Reg.R31));
        // 0x0044FD8C: jal 0x44fe90
        ctx->SetU64(31, 0x0044FD8CUL + 8);
        // 0x0044FD90: addiu $a0, $zero, 0x74
        ctx->SetS32((int)Reg.R4, 116);
        sub_0044FE90(ctx, ram);
        // 0x0044FD94: jal 0x455318
        ctx->SetU64(31, 0x0044FD94UL + 8);
        // 0x0044FD98: addu $a0, $v0, $zero
        ctx->SetU64((int)Reg.R4, ctx->GetU64((int)Reg.R2) + ctx->GetU64((int)Reg.R0));
        sub_00455318(ctx, ram);
        // 0x0044FD9C: ld $ra, 0x0($sp)
        ctx->SetU64((int)Reg.R31, Ps2Memory.Read64(ctx, ram, ctx->GetU32((int)Reg.R29)));
        // 0x0044FDA0: jr $ra
        // 0x0044FDA4: addiu $sp, $sp, 0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Forwards $a0 unchanged, with $a1 = 2, to sub_004553F0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FDA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FDA8, ctx, ram)) return;
        // 0x0044FDA8: addiu $sp, $sp, -0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + -16);
        // 0x0044FDAC: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32((int)Reg.R29), ctx->GetU64((int)Reg.R31));
        // 0x0044FDB0: jal 0x4553f0
        ctx->SetU64(31, 0x0044FDB0UL + 8);
        // 0x0044FDB4: addiu $a1, $zero, 0x2
        ctx->SetS32((int)Reg.R5, 2);
        sub_004553F0(ctx, ram);
        // 0x0044FDB8: ld $ra, 0x0($sp)
        ctx->SetU64((int)Reg.R31, Ps2Memory.Read64(ctx, ram, ctx->GetU32((int)Reg.R29)));
        // 0x0044FDBC: jr $ra
        // 0x0044FDC0: addiu $sp, $sp, 0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Same null-checked table call as sub_0044FBC0. Nothing is called when $a0 is zero; otherwise
    /// $a0 becomes the object plus the signed halfword at +0x30, and $a1 = 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FDC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FDC8, ctx, ram)) return;
        // 0x0044FDC8: addiu $sp, $sp, -0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + -16);
        // 0x0044FDCC: addu $a2, $a0, $zero
        ctx->SetU64((int)Reg.R6, ctx->GetU64((int)Reg.R4) + ctx->GetU64((int)Reg.R0));
        // 0x0044FDD0: beq $a2, $zero, $L0006
        bool cmp = ctx->GetU64((int)Reg.R6) == ctx->GetU64((int)Reg.R0);
        // 0x0044FDD4: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32((int)Reg.R29), ctx->GetU64((int)Reg.R31));
        if (!cmp)
        {
            // 0x0044FDD8: lw $v0, 0x0($a2)
            ctx->SetS32((int)Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.R6)));
            // 0x0044FDDC: addiu $a1, $zero, 0x3
            ctx->SetS32((int)Reg.R5, 3);
            // 0x0044FDE0: lh $a0, 0x30($v0)
            ctx->SetS32((int)Reg.R4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)Reg.R2) + 48));
            // 0x0044FDE4: lw $v1, 0x34($v0)
            ctx->SetS32((int)Reg.R3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.R2) + 52));
            uint target = ctx->GetU32((int)Reg.R3);

            // 0x0044FDE8: jalr $v1
            ctx->SetU64(31, 0x0044FDE8UL + 8);
            // 0x0044FDEC: addu $a0, $a2, $a0
            ctx->SetS32((int)Reg.R4, ctx->GetS32((int)Reg.R6) + ctx->GetS32((int)Reg.R4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // 0x0044FDF0: $L0006: ld $ra, 0x0($sp)
        ctx->SetU64((int)Reg.R31, Ps2Memory.Read64(ctx, ram, ctx->GetU32((int)Reg.R29)));
        // 0x0044FDF4: jr $ra
        // 0x0044FDF8: addiu $sp, $sp, 0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Returns 0x5C0000 - 0x6A90 = 0x5B9570. The next three routines read +0xC, +0x10 and +0x14
    /// from it (0x5B957C, 0x5B9580, 0x5B9584), the last as a zero-extended halfword.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FE00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FE00, ctx, ram)) return;
        // 0x0044FE00: lui $v0, 0x5c
        ctx->SetS32((int)Reg.R2, 6029312);
        // 0x0044FE04: jr $ra
        // 0x0044FE08: addiu $v0, $v0, -0x6a90
        ctx->SetS32((int)Reg.R2, ctx->GetS32((int)Reg.R2) + -27280);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// 4294940028 is -0x6A84 as a uint, so the sum wraps to 0x5B957C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FE10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FE10, ctx, ram)) return;
        // 0x0044FE10: lui $v1, 0x5c
        ctx->SetS32((int)Reg.R3, 6029312);
        // 0x0044FE14: jr $ra
        // 0x0044FE18: lw $v0, -0x6a84($v1)
        ctx->SetS32((int)Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.R3) + 4294940028));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FE20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FE20, ctx, ram)) return;
        // 0x0044FE20: lui $v1, 0x5c
        ctx->SetS32((int)Reg.R3, 6029312);
        // 0x0044FE24: jr $ra
        // 0x0044FE28: lw $v0, -0x6a80($v1)
        ctx->SetS32((int)Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.R3) + 4294940032));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FE30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FE30, ctx, ram)) return;
        // 0x0044FE30: lui $v1, 0x5c
        ctx->SetS32((int)Reg.R3, 6029312);
        // 0x0044FE34: jr $ra
        // 0x0044FE38: lhu $v0, -0x6a7c($v1)
        ctx->SetZ32((int)Reg.R2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)Reg.R3) + 4294940036));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Calls sub_00412C50 with $a0 = 0x58E710, $a1 = the argument's low 32 bits zero-extended, and
    /// $a2 = 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FE60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FE60, ctx, ram)) return;
        // 0x0044FE60: dsll32 $a1, $a0, 0
        ctx->SetU64((int)Reg.R5, ctx->GetU64((int)Reg.R4) << 32);
        // 0x0044FE64: addiu $sp, $sp, -0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + -16);
        // 0x0044FE68: lui $a0, 0x59
        ctx->SetS32((int)Reg.R4, 5832704);
        // 0x0044FE6C: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32((int)Reg.R29), ctx->GetU64((int)Reg.R31));
        // 0x0044FE70: addiu $a0, $a0, -0x18f0
        ctx->SetS32((int)Reg.R4, ctx->GetS32((int)Reg.R4) + -6384);
        // 0x0044FE74: dsrl32 $a1, $a1, 0
        ctx->SetU64((int)Reg.R5, ctx->GetU64((int)Reg.R5) >> 32);
        // 0x0044FE78: jal 0x412c50
        ctx->SetU64(31, 0x0044FE78UL + 8);
        // 0x0044FE7C: addiu $a2, $zero, 0x8
        ctx->SetS32((int)Reg.R6, 8);
        // The shift pair clears the upper 32 bits: 0xFFFFFFFF_FFFFFF8C becomes
        // 0x00000000_FFFFFF8C, and 116 stays 116. $a1 is taken from $a0 before $a0 is overwritten,
        // so that order must hold.
        sub_00412C50(ctx, ram);
        // 0x0044FE80: ld $ra, 0x0($sp)
        ctx->SetU64((int)Reg.R31, Ps2Memory.Read64(ctx, ram, ctx->GetU32((int)Reg.R29)));
        // 0x0044FE84: jr $ra
        // 0x0044FE88: addiu $sp, $sp, 0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Returns $a1 and ignores $a0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FE90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FE90, ctx, ram)) return;
        // 0x0044FE90: jr $ra
        // 0x0044FE94: addu $v0, $a1, $zero
        ctx->SetU64((int)Reg.R2, ctx->GetU64((int)Reg.R5) + ctx->GetU64((int)Reg.R0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Returns bit 1 of the word at $a0+0x60 as 0 or 1; the mask removes any sign fill from the
    /// arithmetic shift. Example: 6 gives 1, 5 gives 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FEB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FEB8, ctx, ram)) return;
        // 0x0044FEB8: lw $v0, 0x60($a0)
        ctx->SetS32((int)Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.R4) + 96));
        // 0x0044FEBC: sra $v0, $v0, 1
        ctx->SetS32((int)Reg.R2, ctx->GetS32((int)Reg.R2) >> 1);
        // 0x0044FEC0: jr $ra
        // 0x0044FEC4: andi $v0, $v0, 0x1
        ctx->SetU64((int)Reg.R2, ctx->GetU64((int)Reg.R2) & 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FEC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FEC8, ctx, ram)) return;
        // 0x0044FEC8: lw $v0, 0x4($a0)
        ctx->SetS32((int)Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.R4) + 4));
        // 0x0044FECC: beql $v0, $zero, $L0007
        if (ctx->GetU64((int)Reg.R2) == ctx->GetU64((int)Reg.R0))
        {
            // 0x0044FED0: sw $zero, 0x4($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)Reg.R4) + 4, (uint)ctx->GetU32((int)Reg.R0));
        }
        // 0x0044FED4: $L0007: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Has no frame and no OnReturn of its own. After masking $v0 to its low byte, it jumps into
    /// sub_0044FEE8, whose return uses the $ra this routine was entered with. Example: $v0 = 0x1234
    /// becomes 0x34.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FEE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FEE0, ctx, ram)) return;
        // 0x0044FEE0: andi $v0, $v0, 0xff
        ctx->SetU64((int)Reg.R2, ctx->GetU64((int)Reg.R2) & 255);
        // 0x0044FEE4: j 0x44fee8
        sub_0044FEE8(ctx, ram);
    }

    /// <summary>
    /// Same wrapper pattern: 328 (0x148) is passed to sub_0044FFF0, and its $v0 is fed to
    /// sub_00442E28.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FEE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FEE8, ctx, ram)) return;
        // 0x0044FEE8: addiu $sp, $sp, -0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + -16);
        // 0x0044FEEC: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32((int)Reg.R29), ctx->GetU64((int)Reg.R31));
        // 0x0044FEF0: jal 0x44fff0
        ctx->SetU64(31, 0x0044FEF0UL + 8);
        // 0x0044FEF4: addiu $a0, $zero, 0x148
        ctx->SetS32((int)Reg.R4, 328);
        sub_0044FFF0(ctx, ram);
        // 0x0044FEF8: jal 0x442e28
        ctx->SetU64(31, 0x0044FEF8UL + 8);
        // 0x0044FEFC: addu $a0, $v0, $zero
        ctx->SetU64((int)Reg.R4, ctx->GetU64((int)Reg.R2) + ctx->GetU64((int)Reg.R0));
        sub_00442E28(ctx, ram);
        // 0x0044FF00: ld $ra, 0x0($sp)
        ctx->SetU64((int)Reg.R31, Ps2Memory.Read64(ctx, ram, ctx->GetU32((int)Reg.R29)));
        // 0x0044FF04: jr $ra
        // 0x0044FF08: addiu $sp, $sp, 0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Copies its argument to $a1 before setting $a0 = 328 and calling sub_00450020. That callee's
    /// $v0 goes to sub_00442E28.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FF10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FF10, ctx, ram)) return;
        // 0x0044FF10: addiu $sp, $sp, -0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + -16);
        // 0x0044FF14: addu $a1, $a0, $zero
        ctx->SetU64((int)Reg.R5, ctx->GetU64((int)Reg.R4) + ctx->GetU64((int)Reg.R0));
        // 0x0044FF18: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32((int)Reg.R29), ctx->GetU64((int)Reg.R31));
        // 0x0044FF1C: jal 0x450020
        ctx->SetU64(31, 0x0044FF1CUL + 8);
        // 0x0044FF20: addiu $a0, $zero, 0x148
        ctx->SetS32((int)Reg.R4, 328);
        sub_00450020(ctx, ram);
        // 0x0044FF24: jal 0x442e28
        ctx->SetU64(31, 0x0044FF24UL + 8);
        // 0x0044FF28: addu $a0, $v0, $zero
        ctx->SetU64((int)Reg.R4, ctx->GetU64((int)Reg.R2) + ctx->GetU64((int)Reg.R0));
        sub_00442E28(ctx, ram);
        // 0x0044FF2C: ld $ra, 0x0($sp)
        ctx->SetU64((int)Reg.R31, Ps2Memory.Read64(ctx, ram, ctx->GetU32((int)Reg.R29)));
        // 0x0044FF30: jr $ra
        // 0x0044FF34: addiu $sp, $sp, 0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Forwards $a0 unchanged, with $a1 = 2, to sub_00443070.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FF38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FF38, ctx, ram)) return;
        // 0x0044FF38: addiu $sp, $sp, -0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + -16);
        // 0x0044FF3C: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32((int)Reg.R29), ctx->GetU64((int)Reg.R31));
        // 0x0044FF40: jal 0x443070
        ctx->SetU64(31, 0x0044FF40UL + 8);
        // 0x0044FF44: addiu $a1, $zero, 0x2
        ctx->SetS32((int)Reg.R5, 2);
        sub_00443070(ctx, ram);
        // 0x0044FF48: ld $ra, 0x0($sp)
        ctx->SetU64((int)Reg.R31, Ps2Memory.Read64(ctx, ram, ctx->GetU32((int)Reg.R29)));
        // 0x0044FF4C: jr $ra
        // 0x0044FF50: addiu $sp, $sp, 0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Same null-checked table call as sub_0044FBC0, with $ra set to 0x0044FF80 for the indirect
    /// target.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FF58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FF58, ctx, ram)) return;
        // 0x0044FF58: addiu $sp, $sp, -0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + -16);
        // 0x0044FF5C: addu $a2, $a0, $zero
        ctx->SetU64((int)Reg.R6, ctx->GetU64((int)Reg.R4) + ctx->GetU64((int)Reg.R0));
        // 0x0044FF60: beq $a2, $zero, $L0008
        bool cmp = ctx->GetU64((int)Reg.R6) == ctx->GetU64((int)Reg.R0);
        // 0x0044FF64: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32((int)Reg.R29), ctx->GetU64((int)Reg.R31));
        if (!cmp)
        {
            // 0x0044FF68: lw $v0, 0x0($a2)
            ctx->SetS32((int)Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.R6)));
            // 0x0044FF6C: addiu $a1, $zero, 0x3
            ctx->SetS32((int)Reg.R5, 3);
            // 0x0044FF70: lh $a0, 0x30($v0)
            ctx->SetS32((int)Reg.R4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)Reg.R2) + 48));
            // 0x0044FF74: lw $v1, 0x34($v0)
            ctx->SetS32((int)Reg.R3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.R2) + 52));
            uint target = ctx->GetU32((int)Reg.R3);

            // 0x0044FF78: jalr $v1
            ctx->SetU64(31, 0x0044FF78UL + 8);
            // 0x0044FF7C: addu $a0, $a2, $a0
            ctx->SetS32((int)Reg.R4, ctx->GetS32((int)Reg.R6) + ctx->GetS32((int)Reg.R4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // 0x0044FF80: $L0008: ld $ra, 0x0($sp)
        ctx->SetU64((int)Reg.R31, Ps2Memory.Read64(ctx, ram, ctx->GetU32((int)Reg.R29)));
        // 0x0044FF84: jr $ra
        // 0x0044FF88: addiu $sp, $sp, 0x10
        ctx->SetS32((int)Reg.R29, ctx->GetS32((int)Reg.R29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    /// <summary>
    /// Returns 0x5C0000 - 0x6AB8 = 0x5B9548. The next three routines read +0xC, +0x10 and +0x14
    /// from it (0x5B9554, 0x5B9558, 0x5B955C).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FF90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FF90, ctx, ram)) return;
        // 0x0044FF90: lui $v0, 0x5c
        ctx->SetS32((int)Reg.R2, 6029312);
        // 0x0044FF94: jr $ra
        // 0x0044FF98: addiu $v0, $v0, -0x6ab8
        ctx->SetS32((int)Reg.R2, ctx->GetS32((int)Reg.R2) + -27320);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FFA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FFA0, ctx, ram)) return;
        // 0x0044FFA0: lui $v1, 0x5c
        ctx->SetS32((int)Reg.R3, 6029312);
        // 0x0044FFA4: jr $ra
        // 0x0044FFA8: lw $v0, -0x6aac($v1)
        ctx->SetS32((int)Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.R3) + 4294939988));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FFB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FFB0, ctx, ram)) return;
        // 0x0044FFB0: lui $v1, 0x5c
        ctx->SetS32((int)Reg.R3, 6029312);
        // 0x0044FFB4: jr $ra
        // 0x0044FFB8: lw $v0, -0x6aa8($v1)
        ctx->SetS32((int)Reg.R2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.R3) + 4294939992));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_0044FFC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0044FFC0, ctx, ram)) return;
        // 0x0044FFC0: lui $v1, 0x5c
        ctx->SetS32((int)Reg.R3, 6029312);
        // 0x0044FFC4: jr $ra
        // 0x0044FFC8: lhu $v0, -0x6aa4($v1)
        ctx->SetZ32((int)Reg.R2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)Reg.R3) + 4294939996));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.R31));
    }

}
