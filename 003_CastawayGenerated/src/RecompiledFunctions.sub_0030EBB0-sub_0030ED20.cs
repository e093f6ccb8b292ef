using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static unsafe void sub_0030EBB0(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher took this entry, so the body is skipped before the
        // frame is set up or any register changes.
        if (RuntimeDispatcher.CheckEntry(0x0030EBB0, ctx, ram))
            return;
        // 0030EBB0: $sp = $sp - 96L
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // 0030EBB4: sq $s0,80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        // 0030EBB8: $a1 = $sp + 0L
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // 0030EBBC: sq $s1,64($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // 0030EBC0: $s0 = $a0 + 0L
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0030EBC4: sd $ra,48($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // 0030EBC8: $a2 = $sp + 16L
        ctx->SetS32(6, ctx->GetS32(29) + 16);
        // 0030EBCC: $v0 = lw[$s0 + 596]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
        // 0030EBD0: ldl $v1,1639($v0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 1639u);
        // 0030EBD4: ldr $v1,1632($v0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 1632u);
        // 0030EBD8: $t0 = lw[$v0 + 1640]
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1640u));
        // 0030EBDC: sdl $v1,7($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        // 0030EBE0: sdr $v1,0($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        // 0030EBE4: sw $t0,8($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(8));
        // 0030EBE8: ldl $v1,1795($v0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 1795u);
        // 0030EBEC: ldr $v1,1788($v0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 1788u);
        // 0030EBF0: $t0 = lw[$v0 + 1796]
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1796u));
        // 0030EBF4: sdl $v1,23($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23u);
        // 0030EBF8: sdr $v1,16($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16u);
        // 0030EBFC: sw $t0,24($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(8));
        // 0030EC00: ldl $v1,1651($v0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 1651u);
        // 0030EC04: ldr $v1,1644($v0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 1644u);
        // 0030EC08: $t0 = lw[$v0 + 1652]
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1652u));
        // 0030EC0C: sdl $v1,39($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39u);
        // 0030EC10: sdr $v1,32($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32u);
        // 0030EC14: sw $t0,40($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(8));
        // 0030EC18: $ra = 0x0030ec20
        ctx->SetU64(31, 3206176u);
        // 0030EC1C: $a3 = $sp + 32L
        ctx->SetS32(7, ctx->GetS32(29) + 32);
        // 0030EC20: call 0x003c7f50
        sub_003C7F50(ctx, ram);
        // 0030EC24: ldl $v0,23($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
        // 0030EC28: ldr $v0,16($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
        // 0030EC2C: $v1 = lw[$sp + 24]
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        // 0030EC30: sdl $v0,567($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 567u);
        // 0030EC34: sdr $v0,560($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 560u);
        // 0030EC38: sw $v1,568($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 568u, ctx->GetU32(3));
        // 0030EC3C: ldl $t0,39($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39u);
        // 0030EC40: ldr $t0,32($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32u);
        // 0030EC44: $t1 = lw[$sp + 40]
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        // 0030EC48: sdl $t0,579($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 579u);
        // 0030EC4C: sdr $t0,572($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 572u);
        // 0030EC50: sw $t1,580($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 580u, ctx->GetU32(9));
        // 0030EC54: $v0 = lw[$s0 + 596]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
        // 0030EC58: sw $zero,1876($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 1876u, ctx->GetU32(0));
        // 0030EC5C: $v1 = lw[$s0 + 596]
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
        // 0030EC60: sw $zero,1880($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1880u, ctx->GetU32(0));
        // 0030EC64: $s1 = lw[$s0 + 596]
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
        // 0030EC68: $ra = 0x0030ec6c
        ctx->SetU64(31, 3206252u);
        // 0030EC6C: $a0 = $s1 + 0L
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // 0030EC70: call 0x00308258
        sub_00308258(ctx, ram);
        // 0030EC74: $at = 1065353216
        ctx->SetS32(1, 1065353216);
        // 0030EC78: $f2 = $at
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // 0030EC7C: $v0 = lw[$s1 + 0]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // 0030EC80: $f2.f -= $f0.f
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
        // 0030EC84: $at = 1015939072
        ctx->SetS32(1, 1015939072);
        // 0030EC88: $at = $at | 64054
        ctx->SetU64(1, ctx->GetU64(1) | 64054ul);
        // 0030EC8C: $f4 = $at
        ctx->SetFpuBits(4, ctx->GetU32(1));
        // 0030EC90: $f3 = lm[$v0 + 92u]
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 92u));
        // 0030EC94: $f1 = lm[$v0 + 96u]
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 96u));
        // 0030EC98: $f3.f *= $f2.f
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
        // 0030EC9C: $v1 = lw[$s0 + 596]
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
        // 0030ECA0: $f1.f *= $f0.f
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        // 0030ECA4: $at = 1056964608
        ctx->SetS32(1, 1056964608);
        // 0030ECA8: $f2 = $at
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // 0030ECAC: $at = 1058603008
        ctx->SetS32(1, 1058603008);
        // 0030ECB0: $at = $at | 39322
        ctx->SetU64(1, ctx->GetU64(1) | 39322ul);
        // 0030ECB4: $f5 = $at
        ctx->SetFpuBits(5, ctx->GetU32(1));
        // 0030ECB8: $s1 = lq[$sp + 64u]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // 0030ECBC: $f1.f += $f3.f
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
        // 0030ECC0: $ra = ld[$sp + 48]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        // 0030ECC4: $f1.f *= $f4.f
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
        // 0030ECC8: sw $f1,608($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 608u, ctx->GetFpuBits(1));
        // 0030ECCC: $v0 = lw[$v1 + 0]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // 0030ECD0: $f0 = lm[$v0 + 96u]
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 96u));
        // 0030ECD4: sw $f0,616($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 616u, ctx->GetFpuBits(0));
        // 0030ECD8: $v0 = lw[$v1 + 0]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // 0030ECDC: $f0 = lm[$v0 + 92u]
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 92u));
        // 0030ECE0: sw $f0,612($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 612u, ctx->GetFpuBits(0));
        // 0030ECE4: $v0 = lw[$v1 + 0]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // 0030ECE8: $f0 = lm[$v0 + 108u]
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108u));
        // 0030ECEC: sw $f0,620($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 620u, ctx->GetFpuBits(0));
        // 0030ECF0: $v0 = lw[$v1 + 0]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // 0030ECF4: $f0 = lm[$v0 + 104u]
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 104u));
        // 0030ECF8: sw $f0,624($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 624u, ctx->GetFpuBits(0));
        // 0030ECFC: $f1 = lm[$v1 + 1808u]
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1808u));
        // 0030ED00: sw $f2,632($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 632u, ctx->GetFpuBits(2));
        // 0030ED04: sw $f1,628($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 628u, ctx->GetFpuBits(1));
        // 0030ED08: $v0 = lw[$v1 + 0]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // 0030ED0C: sw $f5,108($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 108u, ctx->GetFpuBits(5));
        // 0030ED10: $v1 = lw[$s0 + 596]
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
        // 0030ED14: $s0 = lq[$sp + 80u]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // 0030ED18: $v0 = lw[$v1 + 0]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // 0030ED1C: sw $f2,104($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 104u, ctx->GetFpuBits(2));
        // 0030ED20: $sp = $sp + 96L
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // 0030ED24: return
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // At this point $sp, $s0, $s1 and $ra hold their entry values again, and OnReturn is
        // handed the restored $ra.
        return;
    }
    /// <summary>
    /// This routine clears bit 0 of the word at offset 672 by ANDing with -2, then calls
    /// sub_00346368 with the object still in $a0. If the linked object at 596 is set, four steps
    /// follow. First, the floats that sub_0030EBB0 saved at 616, 612, 620 and 624 are written back
    /// to the record's 96, 92, 108 and 104. Second, the linked object's 12-byte group at 1644 is
    /// set to 0, 0 and 1.0 through stack scratch at 0..11. Third, sub_0030E020 is called on the
    /// linked object, with $a1 = -1 set before the branch. Fourth, sub_00308B58 is called on it.
    /// After that, a run of fields is zeroed, including the link at 596 itself, and 712 is set to
    /// 1. Then $s0 + 128 (a 32-bit sign-extended sum) goes to sub_003DB680. Finally, 648, 588 and
    /// 592 are zeroed and sub_00346650 is called with the object and 0. The frame is 48 bytes, with
    /// $ra at 16 and $s0 at 32.
    /// </summary>
    public static unsafe void sub_0030ED20(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher took this entry, so nothing here runs, including the
        // flag clear at 672.
        if (RuntimeDispatcher.CheckEntry(0x0030ED20, ctx, ram))
            return;
        // 0030ED20: $sp = $sp + -48L
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 0030ED24: $v1 = -2L
        ctx->SetS32(3, -2);
        // 0030ED28: sq $s0,32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // 0030ED2C: sd $ra,16($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // 0030ED30: $s0 = $a0 + 0L
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0030ED34: $v0 = lw[$s0 + 672]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 672u));
        // 0030ED38: $v0 = $v0 & $v1
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        // 0030ED3C: $ra = 0x0030ed44
        ctx->SetU64(31, 3206468u);
        // 0030ED40: sw $v0,672($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 672u, ctx->GetU32(2));
        // 0030ED44: call 0x00346368
        sub_00346368(ctx, ram);
        // 0030ED48: $v0 = lw[$s0 + 596]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
        // 0030ED4C: $a1 = -1L
        ctx->SetS32(5, -1);
        // This tests the pointer at offset 596 that was reloaded just above, not the value
        // returned by sub_00346368. When it is zero, the saved floats are not written back and
        // neither call runs. Offset 596 is cleared further down on both paths, so this block must
        // stay ahead of that store.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // 0030ED54: $v0 = lw[$v0 + 0]
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
            // 0030ED58: $f0 = lm[$s0 + 616u]
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 616u));
            // 0030ED5C: $at = 1065353216
            ctx->SetS32(1, 1065353216);
            // 0030ED60: $f1 = $at
            ctx->SetFpuBits(1, ctx->GetU32(1));
            // 0030ED64: sw $f0,96u($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 96u, ctx->GetFpuBits(0));
            // 0030ED68: $v1 = lw[$s0 + 596]
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
            // 0030ED6C: $f0 = lm[$s0 + 612u]
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 612u));
            // 0030ED70: $v0 = lw[$v1 + 0]
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // 0030ED74: sw $f0,92u($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 92u, ctx->GetFpuBits(0));
            // 0030ED78: $v1 = lw[$s0 + 596]
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
            // 0030ED7C: $f0 = lm[$s0 + 620u]
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 620u));
            // 0030ED80: $v0 = lw[$v1 + 0]
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // 0030ED84: sw $f0,108($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 108u, ctx->GetFpuBits(0));
            // 0030ED88: $v1 = lw[$s0 + 596]
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
            // 0030ED8C: $f0 = lm[$s0 + 624u]
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 624u));
            // 0030ED90: $v0 = lw[$v1 + 0]
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // 0030ED94: sw $f0,104($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 104u, ctx->GetFpuBits(0));
            // 0030ED98: sw $f1,8($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
            // 0030ED9C: $v0 = lw[$s0 + 596]
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
            // 0030EDA0: sw $zero,0($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
            // 0030EDA4: sw $zero,4($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            // 0030EDA8: ldl $v1,7($sp)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
            // 0030EDAC: ldr $v1,0($sp)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
            // 0030EDB0: $a0 = lw[$sp + 8]
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            // 0030EDB4: sdl $v1,1651($v0)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 1651u);
            // 0030EDB8: sdr $v1,1644($v0)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 1644u);
            // 0030EDBC: sw $a0,1652($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 1652u, ctx->GetU32(4));
            // 0030EDC0: $ra = 0x0030edc4
            ctx->SetU64(31, 3206596u);
            // 0030EDC4: $a0 = lw[$s0 + 596]
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
            // 0030EDC8: call 0x0030e020
            sub_0030E020(ctx, ram);
            // 0030EDCC: $v1 = lw[$s0 + 596]
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
            // 0030EDD0: $a0 = 1L
            ctx->SetS32(4, 1);
            // 0030EDD4: $v1 = lw[$v1 + 0]
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
            // 0030EDD8: $v0 = lw[$v1 + 440]
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 440u));
            // Only a word exactly equal to 1 at offset 440 of the record selects the float at
            // offset 48. Any other value, including 0, selects offset 32. The chosen float reaches
            // sub_00308B58 in $f12.
            if (ctx->GetU64(2) == ctx->GetU64(4))
            {
                // 0030EDE0: $f12 = lm[$v1 + 48u]
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 48u));
            }
            else
            {
                // 0030EDE4: $f12 = lm[$v1 + 32u]
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 32u));
            }
            // 0030EDE8: $ra = 0x0030ede8
            ctx->SetU64(31, 3206632u);
            // 0030EDEC: $a0 = lw[$s0 + 596]
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
            // 0030EDF0: call 0x00308b58
            sub_00308B58(ctx, ram);
        }
        // 0030EDF8: sw $zero,688($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 688u, ctx->GetU32(0));
        // 0030EDFC: $v0 = 1L
        ctx->SetS32(2, 1);
        // 0030EE00: sw $zero,692($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 692u, ctx->GetU32(0));
        // 0030EE04: $a0 = $s0 + 128L
        ctx->SetS32(4, ctx->GetS32(16) + 128);
        // 0030EE08: sw $zero,696($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 696u, ctx->GetU32(0));
        // 0030EE0C: sw $zero,596($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 596u, ctx->GetU32(0));
        // 0030EE10: sw $zero,640($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 640u, ctx->GetU32(0));
        // 0030EE14: sw $zero,636($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 636u, ctx->GetU32(0));
        // 0030EE18: sw $zero,704($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 704u, ctx->GetU32(0));
        // 0030EE1C: sw $zero,660($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 660u, ctx->GetU32(0));
        // 0030EE20: sw $zero,600($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 600u, ctx->GetU32(0));
        // 0030EE24: sw $zero,652($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 652u, ctx->GetU32(0));
        // 0030EE28: sw $zero,656($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 656u, ctx->GetU32(0));
        // 0030EE2C: $ra = 0x0030ee24
        ctx->SetU64(31, 3206692u);
        // 0030EE30: sw $v0,712($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 712u, ctx->GetU32(2));
        // 0030EE34: call 0x003db680
        sub_003DB680(ctx, ram);
        // 0030EE38: sw $zero,648($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 648u, ctx->GetU32(0));
        // 0030EE3C: $a0 = $s0 + 0L
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 0030EE40: sw $zero,588($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 588u, ctx->GetU32(0));
        // 0030EE44: $a1 = $zero + $zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // 0030EE48: $ra = 0x0030ee3c
        ctx->SetU64(31, 3206716u);
        // 0030EE4C: sw $zero,592($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 592u, ctx->GetU32(0));
        // 0030EE50: call 0x00346650
        sub_00346650(ctx, ram);
        // 0030EE54: $s0 = lq[$sp + 32u]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 0030EE58: $ra = ld[$sp + 16]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // 0030EE5C: $sp = $sp + 48L
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // 0030EE60: return
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // At this point $sp, $s0 and $ra are back to their entry values, and the object at $s0 has
        // 596 cleared on both paths.
        return;
    }
}
