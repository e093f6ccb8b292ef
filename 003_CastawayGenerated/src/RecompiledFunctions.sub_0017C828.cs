namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS at 0x0017C828.
    /// </summary>
    public static unsafe void sub_0017C828(CpuContext* ctx, byte* ram)
    {
        // Dynamic function path resolution (W2)
        if (RuntimeDispatcher.CheckEntry(0x0017C828u, ctx, ram)) return;
        // 0x0017C828: addiu    $sp, $sp, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 0x0017C82C: sq       $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // 0x0017C830: sq       $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // 0x0017C834: daddu    $s0, $a1, $zero
        ctx->SetU64(16, ((ctx->GetU64(5) + ctx->GetU64(0))));
        // 0x0017C838: sd       $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // 0x0017C83C: jal      0x0017ca18
        ctx->SetU64(31, 1558596ul);
        // 0x0017C840: daddu    $s1, $a0, $zero
        ctx->SetU64(17, ((ctx->GetU64(4) + ctx->GetU64(0))));
        // s1 takes a0 in the jal delay slot, so it is set before the call. sub_0017CA18 gets this
        // routine's a0 and a1 unchanged.
        sub_0017CA18(ctx, ram);
        goto L_0017C844;
    L_0017C844:
        // 0x0017C844: lui      $v0, 0x5b00
        ctx->SetS32(2, 5963776);
        // 0x0017C848: lhu      $v1, 0x7f06($v0)
        ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32518u)));
        // 0x0017C84C: bnel     $v1, $zero, 0x0017c904
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            // 0x0017C850: lq       $s0, 0x30($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            // bnel runs its delay slot only when the branch is taken. So s0 is reloaded here, and
            // the jump lands past the second reload at L_0017C900. A nonzero halfword at
            // 0x5B007F06 (0x5B000000 + 0x7F06) skips every read below and leaves these fields as
            // they were.
            goto L_0017C904;
        }
        // 0x0017C854: lw       $v1, 0x18($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // 0x0017C858: daddu    $a1, $sp, $zero
        ctx->SetU64(5, ((ctx->GetU64(29) + ctx->GetU64(0))));
        // 0x0017C85C: addiu    $a2, $zero, 0x1
        ctx->SetS32(6, 1);
        // 0x0017C860: lh       $a0, 0x30($v1)
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u)));
        // 0x0017C864: lw       $v0, 0x34($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
        // 0x0017C868: jalr     $v0
        uint lo_2 = (ctx->GetU32(2));
        // 0x0017C86C: addu     $a0, $s0, $a0
        ctx->SetU64(31, 1558640ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        // One byte is read into sp through the handler at offset 0x34 of the table at *(s0 +
        // 0x18), with the halfword at 0x30 added to s0 for a0. Fields come in the same order
        // sub_0017C730 writes them: 0x8C, 0x80, 0x84, 0x90, 0x94, 0x88.
        RuntimeDispatcher.CallIndirect(lo_2, ctx, ram);
        goto L_0017C870;
    // Any nonzero byte is stored as 1 in the whole word at s1 + 0x8C. For example 0x02 stores 1
    // and 0x00 stores 0.
    L_0017C870:
        // 0x0017C870: lbu      $v1, 0x0($sp)
        ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(29))));
        // 0x0017C874: daddu    $a1, $sp, $zero
        ctx->SetU64(5, ((ctx->GetU64(29) + ctx->GetU64(0))));
        // 0x0017C878: addiu    $a2, $zero, 0x1
        ctx->SetS32(6, 1);
        // 0x0017C87C: sltu     $v1, $zero, $v1
        ctx->SetZ32(3, (uint)((ctx->GetU64(0) < ctx->GetU64(3)) ? 1u : 0u));
        // 0x0017C880: sw       $v1, 0x8c($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140u, (ctx->GetU32(3)));
        // 0x0017C884: lw       $a3, 0x18($s0)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // 0x0017C888: lh       $a0, 0x30($a3)
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 48u)));
        // 0x0017C88C: lw       $v0, 0x34($a3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 52u));
        // 0x0017C890: jalr     $v0
        uint lo_3 = (ctx->GetU32(2));
        // 0x0017C894: addu     $a0, $s0, $a0
        ctx->SetU64(31, 1558680ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(lo_3, ctx, ram);
        goto L_0017C898;
    // The byte is moved into s1 + 0x80 before the next handler call reuses sp + 0.
    L_0017C898:
        // 0x0017C898: lbu      $v1, 0x0($sp)
        ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(29))));
        // 0x0017C89C: daddu    $a1, $sp, $zero
        ctx->SetU64(5, ((ctx->GetU64(29) + ctx->GetU64(0))));
        // 0x0017C8A0: addiu    $a2, $zero, 0x1
        ctx->SetS32(6, 1);
        // 0x0017C8A4: sltu     $v1, $zero, $v1
        ctx->SetZ32(3, (uint)((ctx->GetU64(0) < ctx->GetU64(3)) ? 1u : 0u));
        // 0x0017C8A8: sw       $v1, 0x80($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 128u, (ctx->GetU32(3)));
        // 0x0017C8AC: lw       $a3, 0x18($s0)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // 0x0017C8B0: lh       $a0, 0x30($a3)
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 48u)));
        // 0x0017C8B4: lw       $v0, 0x34($a3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 52u));
        // 0x0017C8B8: jalr     $v0
        uint lo_4 = (ctx->GetU32(2));
        // 0x0017C8BC: addu     $a0, $s0, $a0
        ctx->SetU64(31, 1558720ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(lo_4, ctx, ram);
        goto L_0017C8C0;
    L_0017C8C0:
        // 0x0017C8C0: lbu      $v1, 0x0($sp)
        ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(29))));
        // 0x0017C8C4: addiu    $a1, $s1, 0x90
        ctx->SetS32(5, ctx->GetS32(17) + 144);
        // 0x0017C8C8: addiu    $a2, $zero, 0x4
        ctx->SetS32(6, 4);
        // 0x0017C8CC: sltu     $v1, $zero, $v1
        ctx->SetZ32(3, (uint)((ctx->GetU64(0) < ctx->GetU64(3)) ? 1u : 0u));
        // 0x0017C8D0: sw       $v1, 0x84($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132u, (ctx->GetU32(3)));
        // 0x0017C8D4: lw       $a3, 0x18($s0)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // 0x0017C8D8: lh       $a0, 0x30($a3)
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 48u)));
        // 0x0017C8DC: lw       $v0, 0x34($a3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 52u));
        // 0x0017C8E0: jalr     $v0
        uint lo_5 = (ctx->GetU32(2));
        // 0x0017C8E4: addu     $a0, $s0, $a0
        ctx->SetU64(31, 1558760ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        // This read puts four bytes straight into s1 + 0x90, with no 0/1 step.
        RuntimeDispatcher.CallIndirect(lo_5, ctx, ram);
        goto L_0017C8E8;
    L_0017C8E8:
        // 0x0017C8E8: daddu    $a0, $s0, $zero
        ctx->SetU64(4, ((ctx->GetU64(16) + ctx->GetU64(0))));
        // 0x0017C8EC: jal      0x003de338
        ctx->SetU64(31, 1558772ul);
        // 0x0017C8F0: addiu    $a1, $s1, 0x94
        ctx->SetS32(5, ctx->GetS32(17) + 148);
        // a1 is the address s1 + 0x94.
        sub_003DE338(ctx, ram);
        goto L_0017C8F4;
    L_0017C8F4:
        // 0x0017C8F4: daddu    $a0, $v0, $zero
        ctx->SetU64(4, ((ctx->GetU64(2) + ctx->GetU64(0))));
        // 0x0017C8F8: jal      0x00192fc0
        ctx->SetU64(31, 1558784ul);
        // 0x0017C8FC: addiu    $a1, $s1, 0x88
        ctx->SetS32(5, ctx->GetS32(17) + 136);
        // a1 is the address s1 + 0x88, while sub_0017C730 passes the value stored there. a0 is the
        // v0 returned by sub_003DE338.
        sub_00192FC0(ctx, ram);
        goto L_0017C900;
    L_0017C900:
        // 0x0017C900: lq       $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
    // Both paths arrive here with s0 already restored.
    L_0017C904:
        // 0x0017C904: lq       $s1, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 0x0017C908: ld       $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // 0x0017C910: addiu    $sp, $sp, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
        return;
    }
}
