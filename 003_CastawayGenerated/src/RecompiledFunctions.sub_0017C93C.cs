namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS at 0x0017C93C.
    /// </summary>
    public static unsafe void sub_0017C93C(CpuContext* ctx, byte* ram)
    {
        // Dynamic function path resolution (W2)
        if (RuntimeDispatcher.CheckEntry(0x0017C93Cu, ctx, ram)) return;
        // 0x0017C93C: addiu    $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 0x0017C940: sw       $v1, 0x14($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20u, (ctx->GetU32(3)));
        // 0x0017C944: lui      $a2, 0x4b00
        ctx->SetS32(6, 4915200);
        // 0x0017C948: sw       $zero, 0x4($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, (ctx->GetU32(0)));
        // 0x0017C94C: lui      $v1, 0x4b00
        ctx->SetS32(3, 4915200);
        // 0x0017C950: sw       $a1, 0x10($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, (ctx->GetU32(5)));
        // 0x0017C954: addiu    $a2, $a2, 0x3500
        ctx->SetS32(6, ctx->GetS32(6) + 13568);
        // 0x0017C958: sw       $a1, 0x8($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, (ctx->GetU32(5)));
        // 0x0017C95C: addiu    $v1, $v1, 0x3548
        ctx->SetS32(3, ctx->GetS32(3) + 13640);
        // 0x0017C960: sw       $a1, 0xc($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, (ctx->GetU32(5)));
        // 0x0017C964: addiu    $a3, $zero, 0xf
        ctx->SetS32(7, 15);
        // 0x0017C968: sw       $zero, 0x4($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, (ctx->GetU32(0)));
        // 0x0017C96C: addiu    $t0, $zero, -0x1
        ctx->SetS32(8, -1);
        // 0x0017C970: sw       $zero, 0x8($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, (ctx->GetU32(0)));
        // 0x0017C974: daddu    $v0, $a0, $zero
        ctx->SetU64(2, ((ctx->GetU64(4) + ctx->GetU64(0))));
        // 0x0017C978: sw       $zero, 0x4($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, (ctx->GetU32(0)));
        // 0x0017C97C: sw       $zero, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (ctx->GetU32(0)));
        // 0x0017C980: sw       $a2, 0x18($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, (ctx->GetU32(6)));
        // 0x0017C984: sw       $v1, 0x0($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (ctx->GetU32(3)));
        // 0x0017C988: ldl      $v1, 0x0($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        // 0x0017C98C: ldr      $v1, 0x0($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        // 0x0017C990: lw       $a1, 0x8($sp)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        // 0x0017C994: sdl      $v1, 0x67($a0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 103u);
        // 0x0017C998: sdr      $v1, 0x60($a0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 96u);
        // 0x0017C99C: sw       $a1, 0x68($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 104u, (ctx->GetU32(5)));
        // 0x0017C9A0: lui      $at, 0x3f80
        ctx->SetS32(1, 1065353216);
        // 0x0017C9A4: mtc1     $at, $f0
        ctx->SetFpuBits(0, (ctx->GetU32(1)));
        // 0x0017C9A8: ldl      $v1, 0x67($a0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 103u);
        // 0x0017C9AC: ldr      $v1, 0x60($a0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 96u);
        // 0x0017C9B0: lw       $a1, 0x68($a0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 104u));
        // 0x0017C9B4: sdl      $v1, 0x5b($a0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 91u);
        // 0x0017C9B8: sdr      $v1, 0x54($a0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 84u);
        // 0x0017C9BC: sw       $a1, 0x5c($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 92u, (ctx->GetU32(5)));
        // 0x0017C9C0: sw       $a3, 0x74($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 116u, (ctx->GetU32(7)));
        // 0x0017C9C4: swc1     $f0, 0x4($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, (ctx->GetFpuBits(0)));
        // 0x0017C9C8: sw       $zero, 0x1c($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, (ctx->GetU32(0)));
        // 0x0017C9CC: sw       $zero, 0x4c($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 76u, (ctx->GetU32(0)));
        // 0x0017C9D0: sw       $zero, 0x7c($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 124u, (ctx->GetU32(0)));
        // 0x0017C9D4: sw       $zero, 0x20($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, (ctx->GetU32(0)));
        // 0x0017C9D8: sw       $zero, 0x28($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40u, (ctx->GetU32(0)));
        // 0x0017C9DC: sw       $zero, 0x50($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 80u, (ctx->GetU32(0)));
        // 0x0017C9E0: sw       $zero, 0x70($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 112u, (ctx->GetU32(0)));
        // 0x0017C9E4: sw       $zero, 0x78($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 120u, (ctx->GetU32(0)));
        // 0x0017C9E8: sw       $zero, 0x2c($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44u, (ctx->GetU32(0)));
        // 0x0017C9EC: sw       $zero, 0x40($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 64u, (ctx->GetU32(0)));
        // 0x0017C9F0: sw       $zero, 0x3c($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 60u, (ctx->GetU32(0)));
        // 0x0017C9F4: sw       $zero, 0x38($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, (ctx->GetU32(0)));
        // 0x0017C9F8: sw       $zero, 0x34($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52u, (ctx->GetU32(0)));
        // 0x0017C9FC: sw       $zero, 0x48($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 72u, (ctx->GetU32(0)));
        // 0x0017CA00: sw       $zero, 0x44($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 68u, (ctx->GetU32(0)));
        // 0x0017CA04: sw       $zero, 0x30($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48u, (ctx->GetU32(0)));
        // 0x0017CA08: sw       $t0, 0x6c($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 108u, (ctx->GetU32(8)));
        // 0x0017CA0C: sw       $zero, 0x24($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, (ctx->GetU32(0)));
        // 0x0017CA10: jr       $ra
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // v0, v1 and a1 come from the caller, and a0 + 0x0 is set to 0x4B003548. v0 + 0x4, 0x8,
        // 0xC, 0x10 and 0x14 get 0, a1, a1, a1 and v1. a1 is reused as scratch only after those
        // stores.
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
        return;
    }
}
