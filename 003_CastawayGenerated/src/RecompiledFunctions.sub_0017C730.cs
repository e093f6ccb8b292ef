namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS at 0x0017C730.
    /// </summary>
    public static unsafe void sub_0017C730(CpuContext* ctx, byte* ram)
    {
        // Dynamic function path resolution (W2)
        if (RuntimeDispatcher.CheckEntry(0x0017C730u, ctx, ram)) return;
        // 0x0017C730: addiu    $sp, $sp, -0x60
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // 0x0017C734: sq       $s1, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // 0x0017C738: sq       $s2, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        // 0x0017C73C: daddu    $s1, $a1, $zero
        ctx->SetU64(17, ((ctx->GetU64(5) + ctx->GetU64(0))));
        // 0x0017C740: daddu    $s2, $a0, $zero
        ctx->SetU64(18, ((ctx->GetU64(4) + ctx->GetU64(0))));
        // 0x0017C744: sq       $s0, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        // 0x0017C748: sd       $ra, 0x20($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // 0x0017C74C: jal      0x00193068
        ctx->SetU64(31, 1558356ul);
        // 0x0017C750: addiu    $s0, $zero, 0x1
        ctx->SetS32(16, 1);
        // The jal delay-slot move of 1 into s0 is placed ahead of the call to keep MIPS order.
        // sub_00193068 gets this routine's own a0 and a1 unchanged.
        sub_00193068(ctx, ram);
        goto L_0017C754;
    L_0017C754:
        // 0x0017C754: lw       $v1, 0x8c($s2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140u));
        // 0x0017C758: daddu    $v0, $s0, $zero
        ctx->SetU64(2, ((ctx->GetU64(16) + ctx->GetU64(0))));
        // 0x0017C75C: lw       $a3, 0x18($s1)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
        // 0x0017C760: daddu    $a1, $sp, $zero
        ctx->SetU64(5, ((ctx->GetU64(29) + ctx->GetU64(0))));
        // 0x0017C764: movz     $v0, $zero, $v1
        if (ctx->GetU64(3) == 0ul) { ctx->SetU64(2, ((ctx->GetU64(0)))); }
        // 0x0017C768: addiu    $a2, $zero, 0x1
        ctx->SetS32(6, 1);
        // 0x0017C76C: sb       $v0, 0x0($sp)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)(ctx->GetU32(2)));
        // 0x0017C770: lh       $a0, 0x38($a3)
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 56u)));
        // 0x0017C774: lw       $v0, 0x3c($a3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 60u));
        // 0x0017C778: jalr     $v0
        uint lo_1 = (ctx->GetU32(2));
        // 0x0017C77C: addu     $a0, $s1, $a0
        ctx->SetU64(31, 1558400ul);
        // The handler address is taken into lo_1 before the delay-slot add, as on MIPS, where the
        // jump target is fixed before the delay slot runs. a0 becomes s1 plus the signed halfword
        // at offset 0x38 of the table at *(s1 + 0x18); an adjustment of -8 gives s1 - 8.
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // The handler at offset 0x3C is called with a1 = sp and a2 = 1. It gets one byte: 1 if the
        // word at s2 + 0x8C is nonzero, else 0, because movz swaps the copy of s0 for zero. The
        // 64-bit zero test matches a 32-bit one, since lw sign-extends.
        RuntimeDispatcher.CallIndirect(lo_1, ctx, ram);
        goto L_0017C780;
    L_0017C780:
        // 0x0017C780: lw       $v1, 0x80($s2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 128u));
        // 0x0017C784: daddu    $v0, $s0, $zero
        ctx->SetU64(2, ((ctx->GetU64(16) + ctx->GetU64(0))));
        // 0x0017C788: lw       $a3, 0x18($s1)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
        // 0x0017C78C: daddu    $a1, $sp, $zero
        ctx->SetU64(5, ((ctx->GetU64(29) + ctx->GetU64(0))));
        // 0x0017C790: movz     $v0, $zero, $v1
        if (ctx->GetU64(3) == 0ul) { ctx->SetU64(2, ((ctx->GetU64(0)))); }
        // 0x0017C794: addiu    $a2, $zero, 0x1
        ctx->SetS32(6, 1);
        // 0x0017C798: sb       $v0, 0x0($sp)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)(ctx->GetU32(2)));
        // 0x0017C79C: lh       $a0, 0x38($a3)
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 56u)));
        // 0x0017C7A0: lw       $v0, 0x3c($a3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 60u));
        // 0x0017C7A4: jalr     $v0
        uint lo_3 = (ctx->GetU32(2));
        // 0x0017C7A8: addu     $a0, $s1, $a0
        ctx->SetU64(31, 1558444ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // The same one-byte write is made for the word at s2 + 0x80. The table pointer and handler
        // are read again from s1 before each call, not kept from the last one.
        RuntimeDispatcher.CallIndirect(lo_3, ctx, ram);
        goto L_0017C7AC;
    L_0017C7AC:
        // 0x0017C7AC: lw       $v1, 0x84($s2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 132u));
        // 0x0017C7B0: daddu    $a1, $sp, $zero
        ctx->SetU64(5, ((ctx->GetU64(29) + ctx->GetU64(0))));
        // 0x0017C7B4: lw       $a3, 0x18($s1)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
        // 0x0017C7B8: addiu    $a2, $zero, 0x1
        ctx->SetS32(6, 1);
        // 0x0017C7BC: movz     $s0, $zero, $v1
        if (ctx->GetU64(3) == 0ul) { ctx->SetU64(16, ((ctx->GetU64(0)))); }
        // 0x0017C7C0: sb       $s0, 0x0($sp)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)(ctx->GetU32(16)));
        // 0x0017C7C4: lh       $a0, 0x38($a3)
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 56u)));
        // 0x0017C7C8: lw       $v0, 0x3c($a3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 60u));
        // 0x0017C7CC: jalr     $v0
        uint lo_5 = (ctx->GetU32(2));
        // 0x0017C7D0: addu     $a0, $s1, $a0
        ctx->SetU64(31, 1558484ul);
        // Here movz clears s0 itself. This is s0's last use, and its saved value is reloaded at
        // exit.
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(lo_5, ctx, ram);
        goto L_0017C7D4;
    L_0017C7D4:
        // 0x0017C7D4: lw       $v1, 0x18($s1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
        // 0x0017C7D8: addiu    $a1, $sp, 0x10
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        // 0x0017C7DC: lwc1     $f0, 0x90($s2)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
        // 0x0017C7E0: addiu    $a2, $zero, 0x4
        ctx->SetS32(6, 4);
        // 0x0017C7E4: lh       $a0, 0x38($v1)
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u)));
        // 0x0017C7E8: lw       $v0, 0x3c($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
        // 0x0017C7EC: swc1     $f0, 0x10($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, (ctx->GetFpuBits(0)));
        // 0x0017C7F0: jalr     $v0
        uint lo_7 = (ctx->GetU32(2));
        // 0x0017C7F4: addu     $a0, $s1, $a0
        ctx->SetU64(31, 1558520ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // The word at s2 + 0x90 goes through $f0 to sp + 0x10 as raw bits, so all four bytes pass
        // with no float conversion.
        RuntimeDispatcher.CallIndirect(lo_7, ctx, ram);
        goto L_0017C7F8;
    L_0017C7F8:
        // 0x0017C7F8: daddu    $a0, $s1, $zero
        ctx->SetU64(4, ((ctx->GetU64(17) + ctx->GetU64(0))));
        // 0x0017C7FC: jal      0x003de298
        ctx->SetU64(31, 1558532ul);
        // 0x0017C800: addiu    $a1, $s2, 0x94
        ctx->SetS32(5, ctx->GetS32(18) + 148);
        // a1 is the address s2 + 0x94, not the value stored there.
        sub_003DE298(ctx, ram);
        goto L_0017C804;
    L_0017C804:
        // 0x0017C804: lw       $a1, 0x88($s2)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 136u));
        // 0x0017C808: jal      0x00192fa0
        ctx->SetU64(31, 1558544ul);
        // 0x0017C80C: daddu    $a0, $v0, $zero
        ctx->SetU64(4, ((ctx->GetU64(2) + ctx->GetU64(0))));
        // The v0 returned by sub_003DE298 becomes a0, and the word at s2 + 0x88 goes in a1.
        sub_00192FA0(ctx, ram);
        goto L_0017C810;
    L_0017C810:
        // 0x0017C810: lq       $s0, 0x50($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // 0x0017C818: lq       $s2, 0x30($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 0x0017C81C: lq       $s1, 0x40($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // 0x0017C820: ld       $ra, 0x20($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        // 0x0017C824: addiu    $sp, $sp, 0x60
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // The saved registers are reloaded before sp moves back up by 96, since they sit in the
        // frame being released.
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
        return;
    }
}
