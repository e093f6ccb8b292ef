using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: sub_002C0410 at 0x002c0410
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002C0410(CpuContext* ctx, byte* ram)
    {
        // Returns 70 in $v0 and writes nothing else. When CheckEntry returns true, the body is
        // skipped and $v0 keeps its old value.
        if (RuntimeDispatcher.CheckEntry(0x002c0410, ctx, ram)) return;
        // 002C0410: addiu        $v0, $zero, 0x46
        ctx->SetS32(2, unchecked((int)70));
        // 002C0414: jr           $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function: sub_002C0418 at 0x002c0418
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002C0418(CpuContext* ctx, byte* ram)
    {
        // Returns 7 in $v0 and writes nothing else. When CheckEntry returns true, the body is
        // skipped and $v0 keeps its old value.
        if (RuntimeDispatcher.CheckEntry(0x002c0418, ctx, ram)) return;
        // 002C0418: addiu        $v0, $zero, 7
        ctx->SetS32(2, unchecked((int)7));
        // 002C041C: jr           $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function: sub_002C0420 at 0x002c0420
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002C0420(CpuContext* ctx, byte* ram)
    {
        // Call thunk. $a0 points at a record with these fields:
        if (RuntimeDispatcher.CheckEntry(0x002c0420, ctx, ram)) return;
        // 002C0420: addiu        $sp, $sp, -0x20
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        // 002C0424: addu         $a2, $a0, $zero
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // 002C0428: sd           $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // 002C042C: lh           $a3, 0x2($a2)
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        // 002C0430: bltz         $a3, 0x2c0464
        bool s_7r = ctx->GetS64(7) < 0;
        // 002C0434: lw           $t0, 0x8($a2)
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)));
        // $t0 is loaded before this test because the lw sits in the bltz delay slot. It runs on
        // both paths, and the test uses $a3 as read before that load.
        if (!s_7r)
        {
            // 002C0438: lh           $v0, 0x4($a2)
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            // 002C043C: sll          $v1, $a3, 3
            ctx->SetS32(3, unchecked((int)(ctx->GetU32(7) << 3)));
            // 002C0440: addu         $v0, $t0, $v0
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            // 002C0444: lw           $a0, 0x0($v0)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u)));
            // 002C0448: addu         $v1, $v1, $a0
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            // 002C044C: ldl          $v0, 0xffffffff($v1)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            // 002C0450: ldr          $v0, 0xfffffff8($v1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            // 002C0454: sdl          $v0, 0x7($sp)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            // 002C0458: sdr          $v0, 0x0($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
            // 002C045C: b            0x2c0468
            int g0 = 1;
            // 002C0460: lw           $v1, 0x4($sp)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
            // The word at sp+4 is loaded in the delay slot of the unconditional branch, so it must
            // stay ahead of the goto. It becomes the call target in $v1.
            if (g0 != 0) goto Gw_2c0468;
        }
        // 002C0464: lw           $v1, 0x4($a2)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)));
    // Both paths join with $v1 holding the call target. $a3 is unchanged, so the second test
    // always takes the same side as the first.
    Gw_2c0468:;
        // 002C0468: bltz         $a3, 0x2c047c
        bool s_0r = ctx->GetS64(7) < 0;
        // 002C046C: lh           $a0, 0x0($a2)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0u));
        // The record halfword at +0 is loaded on both paths because it is in the delay slot. On
        // the table path, the entry halfword saved at sp+0 is added to it.
        if (!s_0r)
        {
            // 002C0470: lh           $v0, 0x0($sp)
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0u));
            // 002C0474: b            0x2c0480
            int g1 = 1;
            // 002C0478: addu         $v0, $v0, $a0
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
            // The sum is formed in the branch delay slot, so it must come before the goto.
            // Example: entry halfword -4 and record halfword 8 give $v0 = 4.
            if (g1 != 0) goto Gw_2c0480;
        }
        // 002C047C: daddu        $v0, $a0, $zero
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    // From here $v0 holds the offset that is added to the base at +8.
    Gw_2c0480:;
        // 002C0480: jalr         $v1
        uint g2 = ctx->GetU32(3);
        // $ra is set before the delay-slot add so the callee returns to 0x2C0488, just past the
        // delay slot.
        ctx->SetU64(31, 0x002c0488u);
        // 002C0484: addu         $a0, $t0, $v0
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        // The target was copied out of $v1 before the delay slot ran. $a0 is the base plus the
        // offset, e.g. base 0x1000 with offset 4 passes 0x1004. The callee's $v0 is returned
        // unchanged.
        RuntimeDispatcher.CallIndirect(g2, ctx, ram);
        // 002C0488: ld           $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // 002C048C: jr           $ra
        // 002C0490: addiu        $sp, $sp, 0x20
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        // $ra is reloaded from sp+16 because the jalr overwrote it. The stack is raised before
        // OnReturn because the addiu sits in the jr delay slot.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function: sub_002C0498 at 0x002c0498
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002C0498(CpuContext* ctx, byte* ram)
    {
        // Same thunk as sub_002C0420, with the record pointer in $a3, the index in $t0 and the
        // base in $t1. Both $a1 and $a2 reach the callee unchanged.
        if (RuntimeDispatcher.CheckEntry(0x002c0498, ctx, ram)) return;
        // 002C0498: addiu        $sp, $sp, -0x20
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        // 002C049C: addu         $a3, $a0, $zero
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        // 002C04A0: sd           $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // 002C04A4: lh           $t0, 0x2($a3)
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2u));
        // 002C04A8: bltz         $t0, 0x2c04dc
        bool s_8r = ctx->GetS64(8) < 0;
        // 002C04AC: lw           $t1, 0x8($a3)
        ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u)));
        if (!s_8r)
        {
            // 002C04B0: lh           $v0, 0x4($a3)
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4u));
            // 002C04B4: sll          $v1, $t0, 3
            ctx->SetS32(3, unchecked((int)(ctx->GetU32(8) << 3)));
            // 002C04B8: addu         $v0, $t1, $v0
            ctx->SetS32(2, (int)(ctx->GetS32(9) + ctx->GetS32(2)));
            // 002C04BC: lw           $a0, 0x0($v0)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u)));
            // 002C04C0: addu         $v1, $v1, $a0
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            // 002C04C4: ldl          $v0, 0xffffffff($v1)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            // 002C04C8: ldr          $v0, 0xfffffff8($v1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            // 002C04CC: sdl          $v0, 0x7($sp)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            // 002C04D0: sdr          $v0, 0x0($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
            // 002C04D4: b            0x2c04e0
            int g0 = 1;
            // 002C04D8: lw           $v1, 0x4($sp)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
            if (g0 != 0) goto Gw_2c04e0;
        }
        // 002C04DC: lw           $v1, 0x4($a3)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u)));
    Gw_2c04e0:;
        // 002C04E0: bltz         $t0, 0x2c04f4
        bool s_0r = ctx->GetS64(8) < 0;
        // 002C04E4: lh           $a0, 0x0($a3)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 0u));
        if (!s_0r)
        {
            // 002C04E8: lh           $v0, 0x0($sp)
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0u));
            // 002C04EC: b            0x2c04f8
            int g1 = 1;
            // 002C04F0: addu         $v0, $v0, $a0
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
            if (g1 != 0) goto Gw_2c04f8;
        }
        // 002C04F4: daddu        $v0, $a0, $zero
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    Gw_2c04f8:;
        // 002C04F8: jalr         $v1
        uint g2 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002c0500u);
        // 002C04FC: addu         $a0, $t1, $v0
        ctx->SetS32(4, (int)(ctx->GetS32(9) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(g2, ctx, ram);
        // 002C0500: ld           $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // 002C0504: jr           $ra
        // 002C0508: addiu        $sp, $sp, 0x20
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function: sub_002C0510 at 0x002c0510
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002C0510(CpuContext* ctx, byte* ram)
    {
        // Same instructions and registers as sub_002C0420. Only the entry address and the return
        // address written before the call differ.
        if (RuntimeDispatcher.CheckEntry(0x002c0510, ctx, ram)) return;
        // 002C0510: addiu        $sp, $sp, -0x20
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        // 002C0514: addu         $a2, $a0, $zero
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // 002C0518: sd           $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // 002C051C: lh           $a3, 0x2($a2)
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        // 002C0520: bltz         $a3, 0x2c0554
        bool s_7r = ctx->GetS64(7) < 0;
        // 002C0524: lw           $t0, 0x8($a2)
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)));
        if (!s_7r)
        {
            // 002C0528: lh           $v0, 0x4($a2)
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            // 002C052C: sll          $v1, $a3, 3
            ctx->SetS32(3, unchecked((int)(ctx->GetU32(7) << 3)));
            // 002C0530: addu         $v0, $t0, $v0
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            // 002C0534: lw           $a0, 0x0($v0)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u)));
            // 002C0538: addu         $v1, $v1, $a0
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            // 002C053C: ldl          $v0, 0xffffffff($v1)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            // 002C0540: ldr          $v0, 0xfffffff8($v1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            // 002C0544: sdl          $v0, 0x7($sp)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            // 002C0548: sdr          $v0, 0x0($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
            // 002C054C: b            0x2c0558
            int g0 = 1;
            // 002C0550: lw           $v1, 0x4($sp)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
            if (g0 != 0) goto Gw_2c0558;
        }
        // 002C0554: lw           $v1, 0x4($a2)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)));
    Gw_2c0558:;
        // 002C0558: bltz         $a3, 0x2c056c
        bool s_0r = ctx->GetS64(7) < 0;
        // 002C055C: lh           $a0, 0x0($a2)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0u));
        if (!s_0r)
        {
            // 002C0560: lh           $v0, 0x0($sp)
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0u));
            // 002C0564: b            0x2c0570
            int g1 = 1;
            // 002C0568: addu         $v0, $v0, $a0
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
            if (g1 != 0) goto Gw_2c0570;
        }
        // 002C056C: daddu        $v0, $a0, $zero
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    Gw_2c0570:;
        // 002C0570: jalr         $v1
        uint g2 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002c0578u);
        // 002C0574: addu         $a0, $t0, $v0
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(g2, ctx, ram);
        // 002C0578: ld           $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // 002C057C: jr           $ra
        // 002C0580: addiu        $sp, $sp, 0x20
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function: sub_002C0588 at 0x002c0588
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002C0588(CpuContext* ctx, byte* ram)
    {
        // Same thunk as sub_002C0420, but the record pointer is kept in $a1, the index in $a2 and
        // the base in $a3.
        if (RuntimeDispatcher.CheckEntry(0x002c0588, ctx, ram)) return;
        // 002C0588: addiu        $sp, $sp, -0x20
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        // 002C058C: addu         $a1, $a0, $zero
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        // 002C0590: sd           $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // 002C0594: lh           $a2, 0x2($a1)
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
        // 002C0598: bltz         $a2, 0x2c05cc
        bool s_6r = ctx->GetS64(6) < 0;
        // 002C059C: lw           $a3, 0x8($a1)
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u)));
        if (!s_6r)
        {
            // 002C05A0: lh           $v0, 0x4($a1)
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            // 002C05A4: sll          $v1, $a2, 3
            ctx->SetS32(3, unchecked((int)(ctx->GetU32(6) << 3)));
            // 002C05A8: addu         $v0, $a3, $v0
            ctx->SetS32(2, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
            // 002C05AC: lw           $a0, 0x0($v0)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u)));
            // 002C05B0: addu         $v1, $v1, $a0
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            // 002C05B4: ldl          $v0, 0xffffffff($v1)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            // 002C05B8: ldr          $v0, 0xfffffff8($v1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            // 002C05BC: sdl          $v0, 0x7($sp)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            // 002C05C0: sdr          $v0, 0x0($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
            // 002C05C4: b            0x2c05d0
            int g0 = 1;
            // 002C05C8: lw           $v1, 0x4($sp)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
            if (g0 != 0) goto Gw_2c05d0;
        }
        // 002C05CC: lw           $v1, 0x4($a1)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u)));
    Gw_2c05d0:;
        // 002C05D0: bltz         $a2, 0x2c05e4
        bool s_0r = ctx->GetS64(6) < 0;
        // 002C05D4: lh           $a0, 0x0($a1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0u));
        if (!s_0r)
        {
            // 002C05D8: lh           $v0, 0x0($sp)
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0u));
            // 002C05DC: b            0x2c05e8
            int g1 = 1;
            // 002C05E0: addu         $v0, $v0, $a0
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
            if (g1 != 0) goto Gw_2c05e8;
        }
        // 002C05E4: daddu        $v0, $a0, $zero
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    Gw_2c05e8:;
        // 002C05E8: jalr         $v1
        uint g2 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002c05f0u);
        // 002C05EC: addu         $a0, $a3, $v0
        ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(g2, ctx, ram);
        // 002C05F0: ld           $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // 002C05F4: jr           $ra
        // 002C05F8: addiu        $sp, $sp, 0x20
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function: sub_002C0600 at 0x002c0600
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002C0600(CpuContext* ctx, byte* ram)
    {
        // Same instructions and registers as sub_002C0420. Only the entry address and the return
        // address written before the call differ.
        if (RuntimeDispatcher.CheckEntry(0x002c0600, ctx, ram)) return;
        // 002C0600: addiu        $sp, $sp, -0x20
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        // 002C0604: addu         $a2, $a0, $zero
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // 002C0608: sd           $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // 002C060C: lh           $a3, 0x2($a2)
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        // 002C0610: bltz         $a3, 0x2c0644
        bool s_7r = ctx->GetS64(7) < 0;
        // 002C0614: lw           $t0, 0x8($a2)
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)));
        if (!s_7r)
        {
            // 002C0618: lh           $v0, 0x4($a2)
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            // 002C061C: sll          $v1, $a3, 3
            ctx->SetS32(3, unchecked((int)(ctx->GetU32(7) << 3)));
            // 002C0620: addu         $v0, $t0, $v0
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            // 002C0624: lw           $a0, 0x0($v0)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u)));
            // 002C0628: addu         $v1, $v1, $a0
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            // 002C062C: ldl          $v0, 0xffffffff($v1)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            // 002C0630: ldr          $v0, 0xfffffff8($v1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            // 002C0634: sdl          $v0, 0x7($sp)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            // 002C0638: sdr          $v0, 0x0($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
            // 002C063C: b            0x2c0648
            int g0 = 1;
            // 002C0640: lw           $v1, 0x4($sp)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
            if (g0 != 0) goto Gw_2c0648;
        }
        // 002C0644: lw           $v1, 0x4($a2)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)));
    Gw_2c0648:;
        // 002C0648: bltz         $a3, 0x2c065c
        bool s_0r = ctx->GetS64(7) < 0;
        // 002C064C: lh           $a0, 0x0($a2)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0u));
        if (!s_0r)
        {
            // 002C0650: lh           $v0, 0x0($sp)
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0u));
            // 002C0654: b            0x2c0660
            int g1 = 1;
            // 002C0658: addu         $v0, $v0, $a0
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
            if (g1 != 0) goto Gw_2c0660;
        }
        // 002C065C: daddu        $v0, $a0, $zero
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    Gw_2c0660:;
        // 002C0660: jalr         $v1
        uint g2 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002c0668u);
        // 002C0664: addu         $a0, $t0, $v0
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(g2, ctx, ram);
        // 002C0668: ld           $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // 002C066C: jr           $ra
        // 002C0670: addiu        $sp, $sp, 0x20
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function: sub_002C0678 at 0x002c0678
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002C0678(CpuContext* ctx, byte* ram)
    {
        // Saves $s0-$s2 with sq, i.e. as full 128-bit registers, in three 16-byte slots at sp+0x10
        // to sp+0x3F, with $ra at sp+0.
        if (RuntimeDispatcher.CheckEntry(0x002c0678, ctx, ram)) return;
        // 002C0678: addiu        $sp, $sp, -0x40
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        // 002C067C: lui          $v0, 0x4a
        ctx->SetS32(2, 4849664);
        // 002C0680: sq           $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // 002C0684: sq           $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // 002C0688: addu         $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 002C068C: sq           $s2, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // 002C0690: or           $s0, $a1, $zero
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // 002C0694: lw           $a0, 0xffff987c($v0)
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940796u)));
        // 002C0698: sd           $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // 002C069C: jal          0x47c808
        ctx->SetU64(31, 0x002c06a4u);
        // 002C06A0: or           $s2, $a2, $zero
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // First call: $a0 is the word at 0x4A0000 - 0x6784 = 0x49987C, and $a1 is still the
        // caller's second argument. $s2 is copied in the jal delay slot, before the call.
        sub_0047C808(ctx, ram);
        // 002C06A4: beq          $v0, $zero, 0x2c06c0
        bool eq_2 = ctx->GetU64(2) == ctx->GetU64(0);
        // 002C06A8: lui          $a0, 0x4d
        ctx->SetS32(4, 5046272);
        // A zero result skips to sub_002C0888 with the first argument. The delay-slot lui runs
        // either way, so $a0 is 0x4D0000 on both paths.
        if (!eq_2)
        {
            // 002C06AC: or           $a1, $s0, $zero
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // 002C06B0: jal          0x47c808
            ctx->SetU64(31, 0x002c06b8u);
            // 002C06B4: addiu        $a0, $a0, 0xd9a0
            ctx->SetS32(4, (int)(ctx->GetS32(4) + -9824));
            // $a0 = 0x4D0000 - 0x2660 = 0x4CD9A0, and $a1 is the caller's second argument.
            sub_0047C808(ctx, ram);
            // 002C06B8: bne          $v0, $zero, 0x2c06d0
            bool ne_3 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // 002C06BC: lui          $a0, 0x4d
            ctx->SetS32(4, 5046272);
            // On a non-zero result, $a0 again holds 0x4D0000 from the delay slot. The addiu after
            // the label depends on that.
            if (ne_3) goto Gw_2c06d0;
        }
        // 002C06C0: jal          0x2c0888
        ctx->SetU64(31, 0x002c06c8u);
        // 002C06C4: or           $a0, $s1, $zero
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_002C0888(ctx, ram);
        // 002C06C8: b            0x2c06f8
        int g3 = 1;
        // 002C06CC: lq           $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // $s0 is restored in this branch's delay slot, so the jump lands past the second restore
        // and $s0 is restored only once.
        if (g3 != 0) goto Gw_2c06f8;
    Gw_2c06d0:;
        // 002C06D0: or           $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 002C06D4: jal          0x47c808
        ctx->SetU64(31, 0x002c06dcu);
        // 002C06D8: addiu        $a0, $a0, 0xd988
        ctx->SetS32(4, (int)(ctx->GetS32(4) + -9848));
        // $a0 = 0x4D0000 - 0x2678 = 0x4CD988.
        sub_0047C808(ctx, ram);
        // 002C06DC: bne          $v0, $zero, 0x2c06f4
        bool ne_7 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Only a zero result here runs sub_002C07F0, with the three saved arguments passed back in
        // $a0-$a2. A non-zero result returns without further calls.
        if (!ne_7)
        {
            // 002C06E4: or           $a0, $s1, $zero
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // 002C06E8: or           $a1, $s0, $zero
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // 002C06EC: jal          0x2c07f0
            ctx->SetU64(31, 0x002c06f4u);
            // 002C06F0: or           $a2, $s2, $zero
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002C07F0(ctx, ram);
        }
        // 002C06F4: lq           $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
    // $v0 is not set after the calls, so the routine returns whatever the last call left there.
    Gw_2c06f8:;
        // 002C06F8: lq           $s1, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 002C06FC: lq           $s2, 0x10($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 002C0700: ld           $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // 002C0704: jr           $ra
        // 002C0708: addiu        $sp, $sp, 0x40
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function: sub_002C0710 at 0x002c0710
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002C0710(CpuContext* ctx, byte* ram)
    {
        // Returns in $v0 a buffer obtained from sub_00344028 with $a0 = 32. Depending on the
        // checks on $a1, it may write words at +0x88, +0x90 and +0x94 of the object passed in $a0.
        if (RuntimeDispatcher.CheckEntry(0x002c0710, ctx, ram)) return;
        // 002C0710: addiu        $sp, $sp, -0x40
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        // 002C0714: sq           $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // 002C0718: sq           $s2, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // 002C071C: addu         $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 002C0720: addiu        $a0, $zero, 0x20
        ctx->SetS32(4, unchecked((int)32));
        // 002C0724: sq           $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // 002C0728: sd           $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // 002C072C: jal          0x344028
        ctx->SetU64(31, 0x002c0734u);
        // 002C0730: or           $s2, $a1, $zero
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // $s2 receives the caller's $a1 in the jal delay slot, before the call clobbers argument
        // registers.
        sub_00344028(ctx, ram);
        // 002C0734: or           $s0, $v0, $zero
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // 002C0738: lui          $a0, 0x4d
        ctx->SetS32(4, 5046272);
        // 002C073C: sb           $zero, 0x0($s0)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), unchecked((byte)(ctx->GetU32(0) & 255)));
        // 002C0740: addiu        $a0, $a0, 0xd978
        ctx->SetS32(4, (int)(ctx->GetS32(4) + -9864));
        // 002C0744: jal          0x47c808
        ctx->SetU64(31, 0x002c074cu);
        // 002C0748: or           $a1, $s2, $zero
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // $a0 = 0x4D0000 - 0x2688 = 0x4CD978, and $a1 is the saved second argument. The buffer's
        // first byte was zeroed first and keeps that value on any path that does not pass it on.
        sub_0047C808(ctx, ram);
        // 002C074C: bne          $v0, $zero, 0x2c07a0
        bool ne_7 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // 002C0750: lui          $a0, 0x4d
        ctx->SetS32(4, 5046272);
        // The delay-slot lui leaves $a0 = 0x4D0000 on both paths, so sub_002E8BA8 is entered with
        // that value in $a0.
        if (!ne_7)
        {
            // 002C0754: jal          0x2e8ba8
            ctx->SetU64(31, 0x002c075cu);
            sub_002E8BA8(ctx, ram);
            // 002C075C: beq          $v0, $zero, 0x2c0784
            bool eq_2 = ctx->GetU64(2) == ctx->GetU64(0);
            // 002C0760: lui          $a1, 0x4d
            ctx->SetS32(5, 5046272);
            // Non-zero: call sub_0047C954 with the buffer and 0x4D0000 - 0x22D0 = 0x4CDD30, then
            // set +0x94 to 1 and +0x90 to 2.
            if (!eq_2)
            {
                // 002C0764: or           $a0, $s0, $zero
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // 002C0768: jal          0x47c954
                ctx->SetU64(31, 0x002c0770u);
                // 002C076C: addiu        $a1, $a1, 0xdd30
                ctx->SetS32(5, (int)(ctx->GetS32(5) + -8912));
                sub_0047C954(ctx, ram);
                // 002C0770: addiu        $v1, $zero, 0x2
                ctx->SetS32(3, unchecked((int)2));
                // 002C0774: addiu        $v0, $zero, 0x1
                ctx->SetS32(2, unchecked((int)1));
                // 002C0778: sw           $v0, 0x94($s1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(2));
                // 002C077C: b            0x2c07c8
                int g2 = 1;
                // 002C0780: sw           $v1, 0x90($s1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 144u, ctx->GetU32(3));
                // +0x90 is stored in the delay slot, so it lands after +0x94. Both are written
                // before the join.
                if (g2 != 0) goto Gw_2c07c8;
            }
            // 002C0784: lui          $a1, 0x4d
            ctx->SetS32(5, 5046272);
            // 002C0788: or           $a0, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // 002C078C: jal          0x47c954
            ctx->SetU64(31, 0x002c0794u);
            // 002C0790: addiu        $a1, $a1, 0xdd38
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -8904));
            // Zero: call sub_0047C954 with the buffer and 0x4D0000 - 0x22C8 = 0x4CDD38, then clear
            // both +0x90 and +0x94.
            sub_0047C954(ctx, ram);
            // 002C0794: sw           $zero, 0x90($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 144u, ctx->GetU32(0));
            // 002C0798: b            0x2c07c8
            int g3 = 1;
            // 002C079C: sw           $zero, 0x94($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(0));
            if (g3 != 0) goto Gw_2c07c8;
        }
        // 002C07A0: or           $a1, $s2, $zero
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // 002C07A4: jal          0x47c808
        ctx->SetU64(31, 0x002c07acu);
        // 002C07A8: addiu        $a0, $a0, 0xd968
        ctx->SetS32(4, (int)(ctx->GetS32(4) + -9880));
        // Reached only when the first check was non-zero. $a0 = 0x4D0000 - 0x2698 = 0x4CD968, and
        // $a1 is the saved second argument.
        sub_0047C808(ctx, ram);
        // 002C07AC: bne          $v0, $zero, 0x2c07c8
        bool ne_4 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // 002C07B0: addiu        $v0, $zero, 0x1
        ctx->SetS32(2, unchecked((int)1));
        // $v0 = 1 is set in the delay slot on both paths but used only here. It is stored to +0x88
        // before calling sub_0047C954 with the buffer and 0x4D0000 - 0x69C0 = 0x4C9640.
        if (!ne_4)
        {
            // 002C07B4: lui          $a1, 0x4d
            ctx->SetS32(5, 5046272);
            // 002C07B8: sw           $v0, 0x88($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136u, ctx->GetU32(2));
            // 002C07BC: addiu        $a1, $a1, 0x9640
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -27072));
            // 002C07C0: jal          0x47c954
            ctx->SetU64(31, 0x002c07c8u);
            // 002C07C4: or           $a0, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047C954(ctx, ram);
        }
    // Every path, including the one where no check matched and no field was written, ends by
    // calling sub_0047CA6C on the buffer.
    Gw_2c07c8:;
        // 002C07C8: jal          0x47ca6c
        ctx->SetU64(31, 0x002c07d0u);
        // 002C07CC: or           $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        // 002C07D0: or           $v0, $s0, $zero
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // 002C07D4: lq           $s1, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 002C07D8: lq           $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 002C07DC: lq           $s2, 0x10($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 002C07E0: ld           $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // 002C07E4: jr           $ra
        // 002C07E8: addiu        $sp, $sp, 0x40
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        // $v0 was set to the buffer address after the last call, so the caller always gets the
        // buffer back.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function: sub_002C07F0 at 0x002c07f0
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002C07F0(CpuContext* ctx, byte* ram)
    {
        // Leaf routine: stores 26 into the word at 0x490000 + 0x2908 = 0x492908 and reads none of
        // $a0-$a2.
        if (RuntimeDispatcher.CheckEntry(0x002c07f0, ctx, ram)) return;
        // 002C07F0: addiu        $v1, $zero, 0x1a
        ctx->SetS32(3, unchecked((int)26));
        // 002C07F4: lui          $v0, 0x49
        ctx->SetS32(2, 4784128);
        // 002C07F8: jr           $ra
        // 002C07FC: sw           $v1, 0x2908($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10504u, ctx->GetU32(3));
        // The store sits in the jr delay slot, so it completes before OnReturn.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
