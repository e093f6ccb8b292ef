using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions. Do not edit by hand.
/// </summary>
public static partial class RecompiledFunctions
{
    // Function at 0x002A9920
    public static unsafe void sub_002A9920(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2791712u, ctx, ram)) return;
        // Entry: stack frame setup
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(2, unchecked((int)4980736)); // lui $v0, 0x4C00
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 96u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)(short)(short)-2192)); // addiu $v0, $v0, -2192
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 80u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $s0, $a0
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 64u, ctx->GetVec(18));
        ctx->SetS32(3, unchecked((int)5046272)); // lui $v1, 0x4D00
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 48u, ctx->GetU64(31)); // sd $ra, 48($sp)
        ctx->SetS32(4, unchecked((int)5046272)); // lui $a0, 0x4D00
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 132u, (uint)ctx->GetU32(2)); // sw $v0, 132($s0)
        ctx->SetS32(3, ctx->GetS32(3) + unchecked((int)(short)(short)-7504)); // addiu $v1, $v1, -7504
        ctx->SetS32(2, unchecked((int)2883584)); // lui $v0, 0x2C00
        ctx->SetS32(17, ctx->GetS32(29) + 16);
        ctx->SetS32(18, ctx->GetS32(2) + unchecked((int)(short)(short)-9032)); // addiu $s2, $v0, -9032
        ctx->SetS32(7, ctx->GetS32(4) + unchecked((int)(short)(short)-14608)); // addiu $a3, $a0, -14608
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + 7u); // ldl $v0, off($a3)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(7)); // ldr $v0, off($a3)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(29) + 23u); // sdl $v0, 23($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(29) + 16u); // sdr $v0, 16($sp)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 132u, (uint)ctx->GetU32(3)); // sw $v1, 132($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 0u, (uint)ctx->GetU32(0)); // sw $zero, 0($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 4u, (uint)ctx->GetU32(0)); // sw $zero, 4($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 8u, (uint)ctx->GetU32(0)); // sw $zero, 8($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 12u, (uint)ctx->GetU32(0)); // sw $zero, 12($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 16u, (uint)ctx->GetU32(0)); // sw $zero, 16($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 20u, (uint)ctx->GetU32(0)); // sw $zero, 20($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 24u, (uint)ctx->GetU32(0)); // sw $zero, 24($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 48u, (uint)ctx->GetU32(0)); // sw $zero, 48($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 40u, (uint)ctx->GetU32(0)); // sw $zero, 40($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 64u, (uint)ctx->GetU32(0)); // sw $zero, 64($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 56u, (uint)ctx->GetU32(0)); // sw $zero, 56($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 80u, (uint)ctx->GetU32(0)); // sw $zero, 80($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 72u, (uint)ctx->GetU32(0)); // sw $zero, 72($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 96u, (uint)ctx->GetU32(0)); // sw $zero, 96($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 88u, (uint)ctx->GetU32(0)); // sw $zero, 88($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 112u, (uint)ctx->GetU32(0)); // sw $zero, 112($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 104u, (uint)ctx->GetU32(0)); // sw $zero, 104($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 120u, (uint)ctx->GetU32(0)); // sw $zero, 120($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 128u, (uint)ctx->GetU32(0)); // sw $zero, 128($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 136u, (uint)ctx->GetU32(0)); // sw $zero, 136($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 140u, (uint)ctx->GetU32(0)); // sw $zero, 140($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 148u, (uint)ctx->GetU32(0)); // sw $zero, 148($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 152u, (uint)ctx->GetU32(0)); // sw $zero, 152($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 156u, (uint)ctx->GetU32(0)); // sw $zero, 156($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 160u, (uint)ctx->GetU32(0)); // sw $zero, 160($s0)
        bool _branch0 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 8u, (uint)ctx->GetU32(16)); // sw $s0, 8($sp)
        // Branch detected
        if (!_branch0)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move $a0, $sp
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // move $a1, $s1
            ctx->SetU64(31, 2791920ul); // jal $ra, target
            ctx->SetS32(6, unchecked((int)8)); // addiu $a2, $zero, 8
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 12u, (uint)ctx->GetU32(18)); // sw $s2, 12($sp)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 0u, (uint)ctx->GetU32(0)); // sw $zero, 0($sp)
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 12u, (uint)ctx->GetU32(18)); // sw $s2, 12($sp)
        }
        ctx->SetS32(2, unchecked((int)2883584)); // lui $v0, 0x2C00
        ctx->SetS32(3, unchecked((int)5046272)); // lui $v1, 0x4D00
        ctx->SetS32(18, ctx->GetS32(2) + unchecked((int)(short)(short)-8912)); // addiu $s2, $v0, -8912
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7u); // ldl $t0, 7($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29)); // ldr $t0, 0($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u); // ldl $a0, 15($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u); // ldr $a0, 8($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)ctx->GetS32(16) + 47u); // sdl $t0, 47($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)ctx->GetS32(16) + 40u); // sdr $t0, 40($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)ctx->GetS32(16) + 55u); // sdl $a0, 55($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)ctx->GetS32(16) + 48u); // sdr $a0, 48($s0)
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        ctx->SetS32(6, ctx->GetS32(3) + unchecked((int)(short)(short)-14600)); // addiu $a2, $v1, -14600
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7u); // ldl $t0, off($a2)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6)); // ldr $t0, off($a2)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)ctx->GetS32(29) + 39u); // sdl $t0, 39($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)ctx->GetS32(29) + 32u); // sdr $t0, 32($sp)
        bool _branch2 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 8u, (uint)ctx->GetU32(16)); // sw $s0, 8($sp)
        // Branch detected
        if (!_branch2)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move $a0, $sp
            ctx->SetU64(31, 2792024ul); // jal $ra, target
            ctx->SetS32(6, unchecked((int)8)); // addiu $a2, $zero, 8
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 12u, (uint)ctx->GetU32(18)); // sw $s2, 12($sp)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 0u, (uint)ctx->GetU32(0)); // sw $zero, 0($sp)
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 12u, (uint)ctx->GetU32(18)); // sw $s2, 12($sp)
        }
        ctx->SetS32(2, unchecked((int)2883584)); // lui $v0, 0x2C00
        ctx->SetS32(3, unchecked((int)5046272)); // lui $v1, 0x4D00
        ctx->SetS32(18, ctx->GetS32(2) + unchecked((int)(short)(short)-8792)); // addiu $s2, $v0, -8792
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u); // ldl $a3, 7($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29)); // ldr $a3, 0($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15u); // ldl $t0, 15($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8u); // ldr $t0, 8($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)ctx->GetS32(16) + 63u); // sdl $a3, 63($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)ctx->GetS32(16) + 56u); // sdr $a3, 56($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)ctx->GetS32(16) + 71u); // sdl $t0, 71($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)ctx->GetS32(16) + 64u); // sdr $t0, 64($s0)
        ctx->SetS32(2, ctx->GetS32(3) + unchecked((int)(short)(short)-14592)); // addiu $v0, $v1, -14592
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u); // ldl $a2, off($v0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2)); // ldr $a2, off($v0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)ctx->GetS32(29) + 23u); // sdl $a2, 23($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)ctx->GetS32(29) + 16u); // sdr $a2, 16($sp)
        bool _branch4 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 8u, (uint)ctx->GetU32(16)); // sw $s0, 8($sp)
        // Branch detected
        if (!_branch4)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move $a0, $sp
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // move $a1, $s1
            ctx->SetU64(31, 2792128ul); // jal $ra, target
            ctx->SetS32(6, unchecked((int)8)); // addiu $a2, $zero, 8
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 12u, (uint)ctx->GetU32(18)); // sw $s2, 12($sp)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 0u, (uint)ctx->GetU32(0)); // sw $zero, 0($sp)
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 12u, (uint)ctx->GetU32(18)); // sw $s2, 12($sp)
        }
        ctx->SetS32(2, unchecked((int)2883584)); // lui $v0, 0x2C00
        ctx->SetS32(3, unchecked((int)5046272)); // lui $v1, 0x4D00
        ctx->SetS32(18, ctx->GetS32(2) + unchecked((int)(short)(short)-8672)); // addiu $s2, $v0, -8672
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u); // ldl $a0, 7($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29)); // ldr $a0, 0($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15u); // ldl $a1, 15($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8u); // ldr $a1, 8($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)ctx->GetS32(16) + 79u); // sdl $a0, 79($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)ctx->GetS32(16) + 72u); // sdr $a0, 72($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)ctx->GetS32(16) + 87u); // sdl $a1, 87($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)ctx->GetS32(16) + 80u); // sdr $a1, 80($s0)
        ctx->SetS32(5, ctx->GetS32(3) + unchecked((int)(short)(short)-14584)); // addiu $a1, $v1, -14584
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7u); // ldl $t0, off($a1)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5)); // ldr $t0, off($a1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)ctx->GetS32(29) + 23u); // sdl $t0, 23($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)ctx->GetS32(29) + 16u); // sdr $t0, 16($sp)
        bool _branch6 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 8u, (uint)ctx->GetU32(16)); // sw $s0, 8($sp)
        // Branch detected
        if (!_branch6)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move $a0, $sp
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // move $a1, $s1
            ctx->SetU64(31, 2792232ul); // jal $ra, target
            ctx->SetS32(6, unchecked((int)8)); // addiu $a2, $zero, 8
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 12u, (uint)ctx->GetU32(18)); // sw $s2, 12($sp)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 0u, (uint)ctx->GetU32(0)); // sw $zero, 0($sp)
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 12u, (uint)ctx->GetU32(18)); // sw $s2, 12($sp)
        }
        ctx->SetS32(3, unchecked((int)5046272)); // lui $v1, 0x4D00
        ctx->SetS32(2, unchecked((int)2883584)); // lui $v0, 0x2C00
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u); // ldl $a2, 7($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29)); // ldr $a2, 0($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15u); // ldl $a3, 15($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8u); // ldr $a3, 8($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)ctx->GetS32(16) + 95u); // sdl $a2, 95($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)ctx->GetS32(16) + 88u); // sdr $a2, 88($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)ctx->GetS32(16) + 103u); // sdl $a3, 103($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)ctx->GetS32(16) + 96u); // sdr $a3, 96($s0)
        ctx->SetS32(18, ctx->GetS32(2) + unchecked((int)(short)(short)-8552)); // addiu $s2, $v0, -8552
        ctx->SetS32(8, ctx->GetS32(3) + unchecked((int)(short)(short)-28408)); // addiu $t0, $v1, -28408
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7u); // ldl $a1, 7($t0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8)); // ldr $a1, 0($t0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)ctx->GetS32(29) + 23u); // sdl $a1, 23($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)ctx->GetS32(29) + 16u); // sdr $a1, 16($sp)
        bool _branch8 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 8u, (uint)ctx->GetU32(16)); // sw $s0, 8($sp)
        // Branch detected
        if (!_branch8)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // move $a1, $s1
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move $a0, $sp
            ctx->SetU64(31, 2792336ul); // jal $ra, target
            ctx->SetS32(6, unchecked((int)8)); // addiu $a2, $zero, 8
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 12u, (uint)ctx->GetU32(18)); // sw $s2, 12($sp)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 0u, (uint)ctx->GetU32(0)); // sw $zero, 0($sp)
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 12u, (uint)ctx->GetU32(18)); // sw $s2, 12($sp)
        }
        ctx->SetS32(2, unchecked((int)5046272)); // lui $v0, 0x4D00
        ctx->SetS32(17, unchecked((int)4784128)); // lui $s1, 0x4900
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)(short)(short)-14576)); // addiu $v0, $v0, -14576
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u); // ldl $v1, 7($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29)); // ldr $v1, 0($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u); // ldl $a0, 15($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u); // ldr $a0, 8($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)ctx->GetS32(16) + 111u); // sdl $v1, 111($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)ctx->GetS32(16) + 104u); // sdr $v1, 104($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)ctx->GetS32(16) + 119u); // sdl $a0, 119($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)ctx->GetS32(16) + 112u); // sdr $a0, 112($s0)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 124u, (uint)ctx->GetU32(2)); // sw $v0, 124($s0)
        ctx->SetS32(3, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 10544u))); // lw $v1, 10544($s1)
        bool _branch10 = ctx->GetU64(3) == ctx->GetU64(0);
        // Branch detected
        if (!_branch10)
        {
            ctx->SetS32(17, unchecked((int)4784128)); // lui $s1, 0x4900
        }
        else
        {
            ctx->SetU64(31, 2792420ul); // jal $ra, target
            ctx->SetS32(4, unchecked((int)16)); // addiu $a0, $zero, 16
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2792428ul); // jal $ra, target
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move $a0, $v0
            sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 10544u, (uint)ctx->GetU32(2)); // sw $v0, 10544($s1)
            ctx->SetS32(3, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 10544u))); // lw $v1, 10544($s1)
            ctx->SetS32(17, unchecked((int)4784128)); // lui $s1, 0x4900
        }
        ctx->SetS32(2, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 10548u))); // lw $v0, 10548($s1)
        bool _branch11 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 4u, (uint)ctx->GetU32(3)); // sw $v1, 4($s0)
        // Branch detected
        if (!_branch11)
        {
            ctx->SetU64(31, 2792460ul); // jal $ra, target
            ctx->SetS32(4, unchecked((int)16)); // addiu $a0, $zero, 16
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2792468ul); // jal $ra, target
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move $a0, $v0
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 10548u, (uint)ctx->GetU32(2)); // sw $v0, 10548($s1)
        }
        ctx->SetS32(3, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 10548u))); // lw $v1, 10548($s1)
        ctx->SetS32(17, unchecked((int)4784128)); // lui $s1, 0x4900
        ctx->SetS32(2, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 10552u))); // lw $v0, 10552($s1)
        bool _branch12 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 8u, (uint)ctx->GetU32(3)); // sw $v1, 8($s0)
        // Branch detected
        if (!_branch12)
        {
            ctx->SetU64(31, 2792500ul); // jal $ra, target
            ctx->SetS32(4, unchecked((int)16)); // addiu $a0, $zero, 16
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2792508ul); // jal $ra, target
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move $a0, $v0
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 10552u, (uint)ctx->GetU32(2)); // sw $v0, 10552($s1)
        }
        ctx->SetS32(3, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 10552u))); // lw $v1, 10552($s1)
        ctx->SetS32(17, unchecked((int)4784128)); // lui $s1, 0x4900
        ctx->SetS32(2, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 12096u))); // lw $v0, 12096($s1)
        bool _branch13 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 12u, (uint)ctx->GetU32(3)); // sw $v1, 12($s0)
        // Branch detected
        if (!_branch13)
        {
            ctx->SetU64(31, 2792540ul); // jal $ra, target
            ctx->SetS32(4, unchecked((int)16)); // addiu $a0, $zero, 16
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2792548ul); // jal $ra, target
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move $a0, $v0
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 12096u, (uint)ctx->GetU32(2)); // sw $v0, 12096($s1)
        }
        ctx->SetS32(3, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 12096u))); // lw $v1, 12096($s1)
        ctx->SetS32(17, unchecked((int)4784128)); // lui $s1, 0x4900
        ctx->SetS32(2, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 10560u))); // lw $v0, 10560($s1)
        bool _branch14 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 16u, (uint)ctx->GetU32(3)); // sw $v1, 16($s0)
        // Branch detected
        if (!_branch14)
        {
            ctx->SetU64(31, 2792580ul); // jal $ra, target
            ctx->SetS32(4, unchecked((int)16)); // addiu $a0, $zero, 16
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2792588ul); // jal $ra, target
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move $a0, $v0
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 10560u, (uint)ctx->GetU32(2)); // sw $v0, 10560($s1)
        }
        ctx->SetS32(3, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 10560u))); // lw $v1, 10560($s1)
        ctx->SetS32(17, unchecked((int)4784128)); // lui $s1, 0x4900
        ctx->SetS32(2, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 12100u))); // lw $v0, 12100($s1)
        bool _branch15 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 20u, (uint)ctx->GetU32(3)); // sw $v1, 20($s0)
        // Branch detected
        if (!_branch15)
        {
            ctx->SetU64(31, 2792620ul); // jal $ra, target
            ctx->SetS32(4, unchecked((int)16)); // addiu $a0, $zero, 16
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2792628ul); // jal $ra, target
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move $a0, $v0
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 12100u, (uint)ctx->GetU32(2)); // sw $v0, 12100($s1)
        }
        ctx->SetS32(3, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 12100u))); // lw $v1, 12100($s1)
        ctx->SetS32(17, unchecked((int)4784128)); // lui $s1, 0x4900
        ctx->SetS32(2, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 10520u))); // lw $v0, 10520($s1)
        bool _branch16 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 24u, (uint)ctx->GetU32(3)); // sw $v1, 24($s0)
        // Branch detected
        if (!_branch16)
        {
            ctx->SetU64(31, 2792660ul); // jal $ra, target
            ctx->SetS32(4, unchecked((int)20)); // addiu $a0, $zero, 20
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2792668ul); // jal $ra, target
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move $a0, $v0
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 10520u, (uint)ctx->GetU32(2)); // sw $v0, 10520($s1)
        }
        ctx->SetS32(3, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 10520u))); // lw $v1, 10520($s1)
        ctx->SetS32(17, unchecked((int)4784128)); // lui $s1, 0x4900
        ctx->SetS32(2, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 10524u))); // lw $v0, 10524($s1)
        bool _branch17 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 28u, (uint)ctx->GetU32(3)); // sw $v1, 28($s0)
        // Branch detected
        if (!_branch17)
        {
            ctx->SetU64(31, 2792700ul); // jal $ra, target
            ctx->SetS32(4, unchecked((int)32)); // addiu $a0, $zero, 32
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2792708ul); // jal $ra, target
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move $a0, $v0
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 10524u, (uint)ctx->GetU32(2)); // sw $v0, 10524($s1)
        }
        ctx->SetS32(3, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 10524u))); // lw $v1, 10524($s1)
        ctx->SetS32(17, unchecked((int)4784128)); // lui $s1, 0x4900
        ctx->SetS32(2, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 10540u))); // lw $v0, 10540($s1)
        bool _branch18 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 32u, (uint)ctx->GetU32(3)); // sw $v1, 32($s0)
        // Branch detected
        if (!_branch18)
        {
            ctx->SetU64(31, 2792740ul); // jal $ra, target
            ctx->SetS32(4, unchecked((int)140)); // addiu $a0, $zero, 140
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2792748ul); // jal $ra, target
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move $a0, $v0
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 10540u, (uint)ctx->GetU32(2)); // sw $v0, 10540($s1)
        }
        ctx->SetS32(4, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 10540u))); // lw $a0, 10540($s1)
        ctx->SetS32(2, unchecked((int)1)); // ori $v0, $zero, 0x1
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 0u, (uint)ctx->GetU32(2)); // sw $v0, 0($s0)
        ctx->SetS32(3, ctx->GetS32(16) + 88);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 36u, (uint)ctx->GetU32(4)); // sw $a0, 36($s0)
        ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0)); // move $a2, $v1
        ctx->SetS32(2, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 8u))); // lw $v0, 8($v1)
        bool _branch19 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // move $a0, $zero
        // Branch detected
        if (!_branch19)
        {
            ctx->SetS32(2, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 88u))); // lw $v0, 88($s0)
            bool _branch20 = ctx->GetU64(2) == ctx->GetU64(0);
            if (!_branch20)
            {
                ctx->SetS32(4, unchecked((int)1)); // ori $a0, $zero, 0x1
            }
        }
        else
        {
            ctx->SetS32(4, unchecked((int)1)); // ori $a0, $zero, 0x1
        }
        bool _branch21 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)5046272)); // lui $v0, 0x4D00
        // Branch detected
        if (!_branch21)
        {
            ctx->SetS32(4, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 16u))); // lw $a0, 16($s0)
            ctx->SetS32(5, unchecked((int)75)); // addiu $a1, $zero, 75
            ctx->SetU64(31, 2792828ul); // jal $ra, target
            ctx->SetS32(7, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 124u))); // lw $a3, 124($s0)
            sub_002806D8(ctx, ram);
            ctx->SetS32(2, unchecked((int)5046272)); // lui $v0, 0x4D00
        }
        ctx->SetS32(3, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 0u))); // lw $v1, 0($s0)
        bool _branch22 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + unchecked((int)(short)(short)-14560)); // addiu $a1, $v0, -14560
        // Branch detected
        if (!_branch22)
        {
            ctx->SetS32(4, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 4u))); // lw $a0, 4($s0)
            ctx->SetU64(31, 2792856ul); // jal $ra, target
            ctx->SetS32(6, ctx->GetS32(16) + 40); // addiu $a2, $s0, 40
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)5046272)); // lui $v0, 0x4D00
        ctx->SetS32(3, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 0u))); // lw $v1, 0($s0)
        bool _branch23 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + unchecked((int)(short)(short)-14544)); // addiu $a1, $v0, -14544
        // Branch detected
        if (!_branch23)
        {
            ctx->SetS32(4, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 4u))); // lw $a0, 4($s0)
            ctx->SetU64(31, 2792884ul); // jal $ra, target
            ctx->SetS32(6, ctx->GetS32(16) + 40); // addiu $a2, $s0, 40
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)5046272)); // lui $v0, 0x4D00
        ctx->SetS32(3, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 0u))); // lw $v1, 0($s0)
        bool _branch24 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + unchecked((int)(short)(short)-14528)); // addiu $a1, $v0, -14528
        // Branch detected
        if (!_branch24)
        {
            ctx->SetS32(4, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 4u))); // lw $a0, 4($s0)
            ctx->SetU64(31, 2792912ul); // jal $ra, target
            ctx->SetS32(6, ctx->GetS32(16) + 40); // addiu $a2, $s0, 40
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)5046272)); // lui $v0, 0x4D00
        ctx->SetS32(3, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 0u))); // lw $v1, 0($s0)
        bool _branch25 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + unchecked((int)(short)(short)-14504)); // addiu $a1, $v0, -14504
        // Branch detected
        if (!_branch25)
        {
            ctx->SetS32(4, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 4u))); // lw $a0, 4($s0)
            ctx->SetU64(31, 2792940ul); // jal $ra, target
            ctx->SetS32(6, ctx->GetS32(16) + 40); // addiu $a2, $s0, 40
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)5046272)); // lui $v0, 0x4D00
        ctx->SetS32(3, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 0u))); // lw $v1, 0($s0)
        bool _branch26 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + unchecked((int)(short)(short)-14480)); // addiu $a1, $v0, -14480
        // Branch detected
        if (!_branch26)
        {
            ctx->SetS32(4, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 4u))); // lw $a0, 4($s0)
            ctx->SetU64(31, 2792968ul); // jal $ra, target
            ctx->SetS32(6, ctx->GetS32(16) + 40); // addiu $a2, $s0, 40
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)5046272)); // lui $v0, 0x4D00
        ctx->SetS32(3, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 0u))); // lw $v1, 0($s0)
        bool _branch27 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + unchecked((int)(short)(short)-14456)); // addiu $a1, $v0, -14456
        // Branch detected
        if (!_branch27)
        {
            ctx->SetS32(4, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 4u))); // lw $a0, 4($s0)
            ctx->SetU64(31, 2792996ul); // jal $ra, target
            ctx->SetS32(6, ctx->GetS32(16) + 40); // addiu $a2, $s0, 40
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)5046272)); // lui $v0, 0x4D00
        ctx->SetS32(3, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 0u))); // lw $v1, 0($s0)
        bool _branch28 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + unchecked((int)(short)(short)-14432)); // addiu $a1, $v0, -14432
        // Branch detected
        if (!_branch28)
        {
            ctx->SetS32(4, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 8u))); // lw $a0, 8($s0)
            ctx->SetU64(31, 2793024ul); // jal $ra, target
            ctx->SetS32(6, ctx->GetS32(16) + 56); // addiu $a2, $s0, 56
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)5046272)); // lui $v0, 0x4D00
        ctx->SetS32(3, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 0u))); // lw $v1, 0($s0)
        bool _branch29 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + unchecked((int)(short)(short)-14408)); // addiu $a1, $v0, -14408
        // Branch detected
        if (!_branch29)
        {
            ctx->SetS32(4, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 8u))); // lw $a0, 8($s0)
            ctx->SetU64(31, 2793052ul); // jal $ra, target
            ctx->SetS32(6, ctx->GetS32(16) + 56); // addiu $a2, $s0, 56
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)5046272)); // lui $v0, 0x4D00
        ctx->SetS32(3, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 0u))); // lw $v1, 0($s0)
        bool _branch30 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + unchecked((int)(short)(short)-14384)); // addiu $a1, $v0, -14384
        // Branch detected
        if (!_branch30)
        {
            ctx->SetS32(4, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 12u))); // lw $a0, 12($s0)
            ctx->SetU64(31, 2793080ul); // jal $ra, target
            ctx->SetS32(6, ctx->GetS32(16) + 72); // addiu $a2, $s0, 72
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)5046272)); // lui $v0, 0x4D00
        ctx->SetS32(3, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 0u))); // lw $v1, 0($s0)
        bool _branch31 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + unchecked((int)(short)(short)-14368)); // addiu $a1, $v0, -14368
        // Branch detected
        if (!_branch31)
        {
            ctx->SetS32(4, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 12u))); // lw $a0, 12($s0)
            ctx->SetU64(31, 2793108ul); // jal $ra, target
            ctx->SetS32(6, ctx->GetS32(16) + 72); // addiu $a2, $s0, 72
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)5046272)); // lui $v0, 0x4D00
        ctx->SetS32(3, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 0u))); // lw $v1, 0($s0)
        bool _branch32 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + unchecked((int)(short)(short)-14352)); // addiu $a1, $v0, -14352
        // Branch detected
        if (!_branch32)
        {
            ctx->SetS32(4, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 28u))); // lw $a0, 28($s0)
            bool _branch33 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)5046272)); // lui $v0, 0x4D00
            if (!_branch33)
            {
                ctx->SetS32(6, unchecked((int)-1617756160)); // lui $a2, 0x9A48
                ctx->SetS32(7, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 124u))); // lw $a3, 124($s0)
                ctx->SetU64(6, ctx->GetU64(6) | 65396ul); // ori $a2, $a2, 0xFF74
                ctx->SetU64(31, 2793156ul); // jal $ra, target
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // move $t0, $zero
                sub_0027A1D0(ctx, ram);
                ctx->SetS32(2, unchecked((int)5046272)); // lui $v0, 0x4D00
                ctx->SetS32(3, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 0u))); // lw $v1, 0($s0)
            }
        }
        else
        {
            ctx->SetS32(2, unchecked((int)5046272)); // lui $v0, 0x4D00
            ctx->SetS32(3, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 0u))); // lw $v1, 0($s0)
        }
        bool _branch34 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + unchecked((int)(short)(short)-14336)); // addiu $a1, $v0, -14336
        // Branch detected
        if (!_branch34)
        {
            ctx->SetS32(4, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 28u))); // lw $a0, 28($s0)
            bool _branch35 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)128)); // ori $v0, $zero, 0x80
            if (!_branch35)
            {
                ctx->SetS32(6, unchecked((int)-1617756160)); // lui $a2, 0x9A48
                ctx->SetS32(7, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 124u))); // lw $a3, 124($s0)
                ctx->SetU64(6, ctx->GetU64(6) | 65396ul); // ori $a2, $a2, 0xFF74
                ctx->SetU64(31, 2793204ul); // jal $ra, target
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // move $t0, $zero
                sub_0027A1D0(ctx, ram);
                ctx->SetS32(2, unchecked((int)128)); // ori $v0, $zero, 0x80
            }
        }
        else
        {
            ctx->SetS32(2, unchecked((int)128)); // ori $v0, $zero, 0x80
        }
        ctx->SetS32(3, unchecked((int)5308416)); // lui $v1, 0x5100
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 144u, (uint)ctx->GetU32(2)); // sw $v0, 144($s0)
        ctx->SetS32(5, unchecked((int)65)); // addiu $a1, $zero, 65
        ctx->SetU64(31, 2793228ul); // jal $ra, target
        ctx->SetS32(4, unchecked((int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 20256u))); // lw $a0, 20256($v1)
        sub_00277070(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // move $v0, $s0
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 80u)); // lq $s1, 80($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 96u)); // lq $s0, 96($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 64u)); // lq $s2, 64($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 48u)); // ld $ra, 48($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
