using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated;

/// <summary>
/// Each method is the routine at the address in its name. Registers are accessed by number through
/// ctx: $v0 = 2, $a0 to $a3 = 4 to 7, $s0 = 16, $sp = 29, $ra = 31. A MIPS delay-slot instruction
/// is emitted before the branch, call or return it belongs to, because it executes first.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Stores $a1 into the word at $a0 + 0x24 + $a2 * 4, but only when $a2 is 0 or 1. For example,
    /// $a2 = 1 writes to $a0 + 0x28.
    /// </summary>
    public static void sub_00142EC8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, OnReturn included. Every routine
        // here starts with this check against its own address.
        if (RuntimeDispatcher.CheckEntry(0x142EC8u, ctx, ram)) return;

        // 00142EC8: sltiu $v0, $a2, 0x2
        ctx->SetU64(2, ctx->GetU64(6) < 2 ? 1UL : 0UL);
        // The branch condition is captured here, before the next line overwrites $v0, because on
        // MIPS the instruction after a branch (its delay slot) runs before the branch takes
        // effect. sltiu compares all 64 bits unsigned, so $v0 is 0 for any $a2 of 2 or more,
        // negative values included, and the store below is then skipped.
        bool branch1 = ((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0));
        // 00142ECC: sll $v0, $a2, 2
        ctx->SetS32(2, (int)((uint)(((int)ctx->GetU32(6))) << 2));
        // 00142ED0: beq $v0, $zero, L_00142EE4
        if (!branch1) {
            // 00142ED4: addu $v0, $a0, $v0
            ctx->SetS32(2, unchecked((int)(((int)ctx->GetU32(4)) + ((int)ctx->GetU32(2)))));
            // 00142ED8: sw $a1, 0x24($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x24, ctx->GetU32(5));
        }
        // L_00142EE4:
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_00145410 with the word at $a0 + 0x10 as $a0, only when that word is nonzero.
    /// Otherwise it returns 0.
    /// </summary>
    public static void sub_00142EE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142EE8u, ctx, ram)) return;

        // 00142EE8: addiu $sp, $sp, -0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + ((int)uint.MaxValue - 15))));
        // 00142EEC: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00142EF0: lw $a0, 0x10($a0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x10));
        // The test is taken from the freshly loaded word before the delay-slot addu clears $v0.
        // When that word is zero the call is skipped and the routine returns 0. Otherwise the call
        // gets that word as $a0, and $v0 is whatever sub_00145410 leaves.
        bool branch2 = ((ulong)ctx->GetU64(4)) == ((ulong)ctx->GetU64(0));
        // 00142EF4: addu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // 00142EF8: jal 0x00145410
        if (!branch2) {
            // 00142EFC: li $ra, 0x142f04
            ctx->SetU64(31, 0x142F04UL);
            sub_00145410(ctx, ram);
        }
        // L_00142F04:
        // 00142F04: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00142F08: jr $ra
        // 00142F0C: addiu $sp, $sp, 0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + 16)));
        // $ra is read back from the frame because the call overwrote it. $sp is restored before
        // OnReturn because its addiu sits in the jr delay slot, which runs before the jump.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Stores $a1 at $a0 + 0x2C, then calls sub_0027BD98 with $a0 = 0x4A8FE8.
    /// </summary>
    public static void sub_00142F10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142F10u, ctx, ram)) return;

        // 00142F10: addiu $sp, $sp, -0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + ((int)uint.MaxValue - 15))));
        // 00142F14: lui $v0, 0x4b
        ctx->SetS32(2, 4915200);
        // 00142F18: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00142F1C: sw $a1, 0x2c($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x2C, ctx->GetU32(5));
        // 00142F20: li $ra, 0x142f28
        ctx->SetU64(31, 0x142F28UL);
        // 00142F24: addiu $a0, $v0, -0x7018
        ctx->SetS32(4, unchecked((int)(((int)ctx->GetU32(2)) + 0xFFFF91E8)));
        sub_0027BD98(ctx, ram);

        // L_00142F28:
        // 00142F28: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00142F2C: jr $ra
        // 00142F30: addiu $sp, $sp, 0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_00461F68 with the incoming arguments and stores the low word of its $v0 at the
    /// address held in $a3. It returns 1 if the full 64-bit $v0 is nonzero, else 0, so nonzero
    /// upper bits give 1 even when the stored word is 0.
    /// </summary>
    public static void sub_00142F38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142F38u, ctx, ram)) return;

        // 00142F38: addiu $sp, $sp, -0x20
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + ((int)uint.MaxValue - 31))));
        // 00142F3C: sq $s0, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(16));
        // 00142F40: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00142F44: li $ra, 0x142f4c
        ctx->SetU64(31, 0x142F4CUL);
        // 00142F48: daddu $s0, $a3, $zero
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        // $s0 is set in the jal delay slot, so it holds $a3 before the call runs. The callee must
        // preserve $s0, and sq above saved all 128 bits of the caller's $s0 so they can be
        // restored afterwards.
        sub_00461F68(ctx, ram);
        // 00142F4C: sw $v0, 0x0($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        // 00142F50: lq $s0, 0x10($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        // 00142F54: sltu $v0, $zero, $v0
        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
        // 00142F58: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00142F5C: jr $ra
        // 00142F60: addiu $sp, $sp, 0x20
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + 32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00142F68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142F68u, ctx, ram)) return;

        // 00142F68: addiu $sp, $sp, -0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + ((int)uint.MaxValue - 15))));
        // 00142F6C: lui $v0, 0x4b
        ctx->SetS32(2, 4915200);
        // 00142F70: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00142F74: addiu $v0, $v0, -0xc60
        ctx->SetS32(2, unchecked((int)(((int)ctx->GetU32(2)) + 0xFFFFF3A0)));
        // 00142F78: andi $a1, $a1, 0x1
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        // Only bit 0 of $a1 matters. The store of 0x4AF3A0 (0x4B0000 - 0xC60) at $a0 + 4 is the
        // beq delay slot, so it happens whether or not sub_003C0480 is called. The call receives
        // $a0 unchanged.
        bool branch1 = ((ulong)ctx->GetU64(5)) == ((ulong)ctx->GetU64(0));
        // 00142F7C: sw $v0, 0x4($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x4, ctx->GetU32(2));
        // 00142F80: beq $a1, $zero, L_00142F8C
        if (!branch1) {
            // 00142F84: li $ra, 0x142f8c
            ctx->SetU64(31, 0x142F8CUL);
            sub_003C0480(ctx, ram);
        }
        // L_00142F8C:
        // 00142F8C: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00142F90: jr $ra
        // 00142F94: addiu $sp, $sp, 0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns at once without writing $v0, so the caller sees whatever $v0 already held.
    /// </summary>
    public static void sub_00142F98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142F98u, ctx, ram)) return;

        // 00142F98: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Stores 0x4AC908 (0x4B0000 - 0x36F8) at $a0 + 8. If the word at $a0 + 4 is nonzero, it makes
    /// an indirect call through that object. It then clears $a0 + 4 and, when bit 0 of $a1 is set,
    /// calls sub_003C0480 with the original $a0. $a0 and $a1 are kept in $s0 and $s1 across both
    /// calls.
    /// </summary>
    public static void sub_00142FA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142FA0u, ctx, ram)) return;

        // 00142FA0: addiu $sp, $sp, -0x30
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + ((int)uint.MaxValue - 47))));
        // 00142FA4: lui $v0, 0x4b
        ctx->SetS32(2, 4915200);
        // 00142FA8: sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(16));
        // 00142FAC: addiu $v0, $v0, -0x36f8
        ctx->SetS32(2, unchecked((int)(((int)ctx->GetU32(2)) + 0xFFFFC908)));
        // 00142FB0: sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(17));
        // 00142FB4: daddu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 00142FB8: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00142FBC: sw $v0, 0x8($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8, ctx->GetU32(2));
        // 00142FC0: lw $a2, 0x4($s0)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
        // Captured before $s1 is set, since that daddu is the beq delay slot.
        bool branch1 = ((ulong)ctx->GetU64(6)) == ((ulong)ctx->GetU64(0));
        // 00142FC4: daddu $s1, $a1, $zero
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // 00142FC8: beq $a2, $zero, L_00142FE4
        if (!branch1) {
            // 00142FCC: lw $v0, 0x330($a2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x330));
            // 00142FD0: addiu $a1, $zero, 0x3
            ctx->SetS32(5, 3);
            // 00142FD4: lh $a0, 0x8($v0)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x8));
            // 00142FD8: lw $v1, 0xc($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xC));
            // The target is the word at +0xC of the block whose address sits at +0x330 of the
            // loaded object. $a0 becomes the object address plus the sign-extended halfword at +8
            // of that block, so a halfword of 0xFFF8 moves $a0 back by 8. $a1 is 3.
            uint target3 = ctx->GetU32(3);
            // 00142FDC: li $ra, 0x142fe4
            ctx->SetU64(31, 0x142FE4UL);
            // 00142FE0: addu $a0, $a2, $a0
            ctx->SetS32(4, unchecked((int)(((int)ctx->GetU32(6)) + ((int)ctx->GetU32(4)))));
            // $ra was set to 0x142FE4 so the callee's return lands on the code after this block.
            RuntimeDispatcher.CallIndirect(target3, ctx, ram);
        }
        // L_00142FE4:
        // 00142FE4: andi $v0, $s1, 0x1
        ctx->SetU64(2, ctx->GetU64(17) & 1);
        // The word at $s0 + 4 is cleared whether or not the branch is taken, because that store is
        // the beq delay slot. Only bit 0 of the original $a1, held in $s1, decides the call.
        bool branch2 = ((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0));
        // 00142FE8: sw $zero, 0x4($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4, ctx->GetU32(0));
        // 00142FEC: beq $v0, $zero, L_00142FF8
        if (!branch2) {
            // 00142FF0: li $ra, 0x142ff8
            ctx->SetU64(31, 0x142FF8UL);
            // 00142FF4: daddu $a0, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // L_00142FF8:
        // 00142FF8: lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        // 00142FFC: lq $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        // 00143000: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00143004: jr $ra
        // 00143008: addiu $sp, $sp, 0x30
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + 48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00143030(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x143030u, ctx, ram)) return;

        // 00143030: addu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // 00143034: jr $ra
        // 00143038: nop

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00143038(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x143038u, ctx, ram)) return;

        // 00143038: addiu $sp, $sp, -0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + ((int)uint.MaxValue - 15))));
        // 0014303C: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00143040: lw $v1, 0x10($a0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x10));
        // 00143044: lh $a1, 0x20($v1)
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x20));
        // 00143048: lw $v0, 0x24($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24));
        // The target comes from +0x24 of the block whose address is stored at $a0 + 0x10. $a0 is
        // shifted by the sign-extended halfword at +0x20 of that block. The target is read into a
        // local before the delay-slot addu changes $a0.
        uint target4 = ctx->GetU32(2);
        // 0014304C: li $ra, 0x143054
        ctx->SetU64(31, 0x143054UL);
        // 00143050: addu $a0, $a0, $a1
        ctx->SetS32(4, unchecked((int)(((int)ctx->GetU32(4)) + ((int)ctx->GetU32(5)))));
        // $ra was set to 0x143054 so the callee's return resumes at the restore code below.
        RuntimeDispatcher.CallIndirect(target4, ctx, ram);

        // L_00143054:
        // 00143054: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00143058: jr $ra
        // 0014305C: addiu $sp, $sp, 0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00143060(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x143060u, ctx, ram)) return;

        // 00143060: jr $ra
        // 00143064: addiu $v0, $zero, 0x1
        ctx->SetS32(2, 1);
        // The return value is set in the jr delay slot, so it must be written before OnReturn
        // hands control back. The same holds for the routines below that return a constant.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00143068(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x143068u, ctx, ram)) return;

        // 00143068: jr $ra
        // 0014306C: addu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00143070(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x143070u, ctx, ram)) return;

        // 00143070: jr $ra
        // 00143074: addu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00143078(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x143078u, ctx, ram)) return;

        // 00143078: jr $ra
        // 0014307C: addu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00143080(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x143080u, ctx, ram)) return;

        // 00143080: jr $ra
        // 00143084: addu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// An empty routine. It and the six after it are identical, but each passes its own address to
    /// CheckEntry.
    /// </summary>
    public static void sub_00143088(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x143088u, ctx, ram)) return;

        // 00143088: jr $ra
        // 0014308C: nop

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00143090(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x143090u, ctx, ram)) return;

        // 00143090: jr $ra
        // 00143094: nop

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00143098(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x143098u, ctx, ram)) return;

        // 00143098: jr $ra
        // 0014309C: nop

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_001430A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1430A0u, ctx, ram)) return;

        // 001430A0: jr $ra
        // 001430A4: nop

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_001430A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1430A8u, ctx, ram)) return;

        // 001430A8: jr $ra
        // 001430AC: nop

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_001430B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1430B0u, ctx, ram)) return;

        // 001430B0: jr $ra
        // 001430B4: nop

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_001430B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1430B8u, ctx, ram)) return;

        // 001430B8: jr $ra
        // 001430BC: nop

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Stores 0x4AC6C8 (0x4B0000 - 0x3938) into the word at $a0 + 0x10, then calls sub_00148CF0
    /// with $a0 as passed in. The eight routines below do the same with their own constants, each
    /// 0x120 lower than the one before, from 0x4AC5A8 at 0x1430F0 down to 0x4ABDC8 at 0x143258.
    /// </summary>
    public static void sub_001430C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1430C0u, ctx, ram)) return;

        // 001430C0: addiu $sp, $sp, -0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + ((int)uint.MaxValue - 15))));
        // 001430C4: lui $v0, 0x4b
        ctx->SetS32(2, 4915200);
        // 001430C8: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 001430CC: daddu $v1, $a0, $zero
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        // 001430D0: addiu $v0, $v0, -0x3938
        ctx->SetS32(2, unchecked((int)(((int)ctx->GetU32(2)) + 0xFFFFC6C8)));
        // 001430D4: li $ra, 0x1430dc
        ctx->SetU64(31, 0x1430DCUL);
        // 001430D8: sw $v0, 0x10($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x10, ctx->GetU32(2));
        // The store is the jal delay slot and goes through $v1, a copy of $a0. So it completes
        // before the call, and $a0 still reaches sub_00148CF0 unchanged.
        sub_00148CF0(ctx, ram);

        // L_001430DC:
        // 001430DC: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 001430E0: jr $ra
        // 001430E4: addiu $sp, $sp, 0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_001430E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1430E8u, ctx, ram)) return;

        // 001430E8: jr $ra
        // 001430EC: addiu $v0, $zero, 0x1a
        ctx->SetS32(2, 26);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_001430F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1430F0u, ctx, ram)) return;

        // 001430F0: addiu $sp, $sp, -0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + ((int)uint.MaxValue - 15))));
        // 001430F4: lui $v0, 0x4b
        ctx->SetS32(2, 4915200);
        // 001430F8: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 001430FC: daddu $v1, $a0, $zero
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        // 00143100: addiu $v0, $v0, -0x3a58
        ctx->SetS32(2, unchecked((int)(((int)ctx->GetU32(2)) + 0xFFFFC5A8)));
        // 00143104: li $ra, 0x14310c
        ctx->SetU64(31, 0x14310CUL);
        // 00143108: sw $v0, 0x10($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x10, ctx->GetU32(2));
        sub_00148CF0(ctx, ram);

        // L_0014310C:
        // 0014310C: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00143110: jr $ra
        // 00143114: addiu $sp, $sp, 0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00143118(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x143118u, ctx, ram)) return;

        // 00143118: jr $ra
        // 0014311C: addiu $v0, $zero, 0x1b
        ctx->SetS32(2, 27);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00143120(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x143120u, ctx, ram)) return;

        // 00143120: addiu $sp, $sp, -0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + ((int)uint.MaxValue - 15))));
        // 00143124: lui $v0, 0x4b
        ctx->SetS32(2, 4915200);
        // 00143128: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0014312C: daddu $v1, $a0, $zero
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        // 00143130: addiu $v0, $v0, -0x3b78
        ctx->SetS32(2, unchecked((int)(((int)ctx->GetU32(2)) + 0xFFFFC488)));
        // 00143134: li $ra, 0x14313c
        ctx->SetU64(31, 0x14313CUL);
        // 00143138: sw $v0, 0x10($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x10, ctx->GetU32(2));
        sub_00148CF0(ctx, ram);

        // L_0014313C:
        // 0014313C: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00143140: jr $ra
        // 00143144: addiu $sp, $sp, 0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00143148(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x143148u, ctx, ram)) return;

        // 00143148: jr $ra
        // 0014314C: addiu $v0, $zero, 0x1c
        ctx->SetS32(2, 28);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00143150(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x143150u, ctx, ram)) return;

        // 00143150: jr $ra
        // 00143154: addiu $v0, $zero, 0x1a
        ctx->SetS32(2, 26);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00143158(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x143158u, ctx, ram)) return;

        // 00143158: addiu $sp, $sp, -0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + ((int)uint.MaxValue - 15))));
        // 0014315C: lui $v0, 0x4b
        ctx->SetS32(2, 4915200);
        // 00143160: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00143164: daddu $v1, $a0, $zero
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        // 00143168: addiu $v0, $v0, -0x3c98
        ctx->SetS32(2, unchecked((int)(((int)ctx->GetU32(2)) + 0xFFFFC368)));
        // 0014316C: li $ra, 0x143174
        ctx->SetU64(31, 0x143174UL);
        // 00143170: sw $v0, 0x10($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x10, ctx->GetU32(2));
        sub_00148CF0(ctx, ram);

        // L_00143174:
        // 00143174: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00143178: jr $ra
        // 0014317C: addiu $sp, $sp, 0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00143180(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x143180u, ctx, ram)) return;

        // 00143180: jr $ra
        // 00143184: addiu $v0, $zero, 0x1d
        ctx->SetS32(2, 29);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00143188(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x143188u, ctx, ram)) return;

        // 00143188: addiu $sp, $sp, -0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + ((int)uint.MaxValue - 15))));
        // 0014318C: lui $v0, 0x4b
        ctx->SetS32(2, 4915200);
        // 00143190: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00143194: daddu $v1, $a0, $zero
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        // 00143198: addiu $v0, $v0, -0x3db8
        ctx->SetS32(2, unchecked((int)(((int)ctx->GetU32(2)) + 0xFFFFC248)));
        // 0014319C: li $ra, 0x1431a4
        ctx->SetU64(31, 0x1431A4UL);
        // 001431A0: sw $v0, 0x10($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x10, ctx->GetU32(2));
        sub_00148CF0(ctx, ram);

        // L_001431A4:
        // 001431A4: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 001431A8: jr $ra
        // 001431AC: addiu $sp, $sp, 0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_001431B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1431B0u, ctx, ram)) return;

        // 001431B0: jr $ra
        // 001431B4: addiu $v0, $zero, 0x1e
        ctx->SetS32(2, 30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_001431B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1431B8u, ctx, ram)) return;

        // 001431B8: addiu $sp, $sp, -0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + ((int)uint.MaxValue - 15))));
        // 001431BC: lui $v0, 0x4b
        ctx->SetS32(2, 4915200);
        // 001431C0: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 001431C4: daddu $v1, $a0, $zero
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        // 001431C8: addiu $v0, $v0, -0x3ed8
        ctx->SetS32(2, unchecked((int)(((int)ctx->GetU32(2)) + 0xFFFFC128)));
        // 001431CC: li $ra, 0x1431d4
        ctx->SetU64(31, 0x1431D4UL);
        // 001431D0: sw $v0, 0x10($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x10, ctx->GetU32(2));
        sub_00148CF0(ctx, ram);

        // L_001431D4:
        // 001431D4: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 001431D8: jr $ra
        // 001431DC: addiu $sp, $sp, 0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_001431E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1431E0u, ctx, ram)) return;

        // 001431E0: jr $ra
        // 001431E4: addiu $v0, $zero, 0x1f
        ctx->SetS32(2, 31);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Raises $sp by 0x20 and continues into sub_001431F0 by a plain jump. $ra is left alone, so
    /// that routine's OnReturn goes straight to this routine's caller. That routine reserves and
    /// releases its own 16 bytes, so after both $sp ends 0x20 above its value on entry here.
    /// </summary>
    public static void sub_001431E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1431E8u, ctx, ram)) return;

        // 001431E8: addiu $sp, $sp, 0x20
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + 32)));
        // 001431EC: j 0x001431f0
        sub_001431F0(ctx, ram);
        // OnReturn has already run inside sub_001431F0, so none is issued here.
        return;
    }
    public static void sub_001431F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1431F0u, ctx, ram)) return;

        // 001431F0: addiu $sp, $sp, -0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + ((int)uint.MaxValue - 15))));
        // 001431F4: lui $v0, 0x4b
        ctx->SetS32(2, 4915200);
        // 001431F8: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 001431FC: daddu $v1, $a0, $zero
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        // 00143200: addiu $v0, $v0, -0x3ff8
        ctx->SetS32(2, unchecked((int)(((int)ctx->GetU32(2)) + 0xFFFFC008)));
        // 00143204: li $ra, 0x14320c
        ctx->SetU64(31, 0x14320CUL);
        // 00143208: sw $v0, 0x10($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x10, ctx->GetU32(2));
        sub_00148CF0(ctx, ram);

        // L_0014320C:
        // 0014320C: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00143210: jr $ra
        // 00143214: addiu $sp, $sp, 0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00143218(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x143218u, ctx, ram)) return;

        // 00143218: jr $ra
        // 0014321C: addiu $v0, $zero, 0x20
        ctx->SetS32(2, 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00143220(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x143220u, ctx, ram)) return;

        // 00143220: addiu $sp, $sp, -0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + ((int)uint.MaxValue - 15))));
        // 00143224: lui $v0, 0x4b
        ctx->SetS32(2, 4915200);
        // 00143228: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0014322C: daddu $v1, $a0, $zero
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        // 00143230: addiu $v0, $v0, -0x4118
        ctx->SetS32(2, unchecked((int)(((int)ctx->GetU32(2)) + 0xFFFFBEE8)));
        // 00143234: li $ra, 0x14323c
        ctx->SetU64(31, 0x14323CUL);
        // 00143238: sw $v0, 0x10($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x10, ctx->GetU32(2));
        sub_00148CF0(ctx, ram);

        // L_0014323C:
        // 0014323C: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00143240: jr $ra
        // 00143244: addiu $sp, $sp, 0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00143248(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x143248u, ctx, ram)) return;

        // 00143248: jr $ra
        // 0014324C: addiu $v0, $zero, 0x21
        ctx->SetS32(2, 33);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00143250(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x143250u, ctx, ram)) return;

        // 00143250: jr $ra
        // 00143254: addiu $v0, $zero, 0x1c
        ctx->SetS32(2, 28);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00143258(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x143258u, ctx, ram)) return;

        // 00143258: addiu $sp, $sp, -0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + ((int)uint.MaxValue - 15))));
        // 0014325C: lui $v0, 0x4b
        ctx->SetS32(2, 4915200);
        // 00143260: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00143264: daddu $v1, $a0, $zero
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        // 00143268: addiu $v0, $v0, -0x4238
        ctx->SetS32(2, unchecked((int)(((int)ctx->GetU32(2)) + 0xFFFFBDC8)));
        // 0014326C: li $ra, 0x143274
        ctx->SetU64(31, 0x143274UL);
        // 00143270: sw $v0, 0x10($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x10, ctx->GetU32(2));
        sub_00148CF0(ctx, ram);

        // L_00143274:
        // 00143274: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00143278: jr $ra
        // 0014327C: addiu $sp, $sp, 0x10
        ctx->SetS32(29, unchecked((int)(((int)ctx->GetU32(29)) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_00143280(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x143280u, ctx, ram)) return;

        // 00143280: jr $ra
        // 00143284: addiu $v0, $zero, 0x22
        ctx->SetS32(2, 34);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
