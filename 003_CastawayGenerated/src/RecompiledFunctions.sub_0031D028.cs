#pragma warning disable CS0219
#pragma warning disable CS0162
#pragma warning disable CS0164
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // @ 0x0031D028 size=0x00000150
    public static unsafe void sub_0031D028(CpuContext* ctx, byte* ram) {
        // 3264552 is 0x0031D028, this routine's own address. When the dispatcher reports the entry
        // as handled, the body must not run at all, so no frame is pushed and no memory is
        // written.
        if (RuntimeDispatcher.CheckEntry(3264552u, ctx, ram)) return;
        // addiu $sp, $sp, -0xb0
        ctx->SetS32(29, (ctx->GetS32(29) + -176));
        // addiu $v0, $zero, 0x1
        ctx->SetS32(2, 1);
        // sq $s0, 0xa0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        // daddu $s0, $a0, $zero
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        // sq $s8, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        // addiu $v1, $s0, 0x10
        ctx->SetS32(3, (ctx->GetS32(16) + 16));
        // sq $s1, 0x90($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        // sq $s2, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        // addiu $s8, $s0, 0x4
        ctx->SetS32(30, (ctx->GetS32(16) + 4));
        // sq $s3, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        // addiu $s2, $s0, 0x58
        ctx->SetS32(18, (ctx->GetS32(16) + 88));
        // sq $s4, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        // addiu $s3, $s0, 0x4c
        ctx->SetS32(19, (ctx->GetS32(16) + 76));
        // sq $s5, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        // addiu $s4, $s0, 0x40
        ctx->SetS32(20, (ctx->GetS32(16) + 64));
        // sq $s6, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        // addiu $s5, $s0, 0x34
        ctx->SetS32(21, (ctx->GetS32(16) + 52));
        // sq $s7, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        // addiu $s6, $s0, 0x28
        ctx->SetS32(22, (ctx->GetS32(16) + 40));
        // sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // addiu $s7, $s0, 0x1c
        ctx->SetS32(23, (ctx->GetS32(16) + 28));
        // sw $v1, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        // addiu $s1, $s0, 0x64
        ctx->SetS32(17, (ctx->GetS32(16) + 100));
        // sw $zero, 0x4($s8)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 4u, ctx->GetU32(0));
        // addiu $a0, $s0, 0x94
        ctx->SetS32(4, (ctx->GetS32(16) + 148));
        // sw $zero, 0x4($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        // sw $v0, 0x8($s8)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 8u, ctx->GetU32(2));
        // sw $zero, 0x4($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
        // sw $zero, 0x10($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
        // sw $v0, 0x8($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(2));
        // sw $zero, 0x4($s7)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4u, ctx->GetU32(0));
        // sw $zero, 0x1c($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(0));
        // sw $v0, 0x8($s7)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 8u, ctx->GetU32(2));
        // sw $zero, 0x4($s6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4u, ctx->GetU32(0));
        // sw $zero, 0x28($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0));
        // sw $v0, 0x8($s6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 8u, ctx->GetU32(2));
        // sw $zero, 0x4($s5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(0));
        // sw $zero, 0x34($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(0));
        // sw $v0, 0x8($s5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8u, ctx->GetU32(2));
        // sw $zero, 0x4($s4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(0));
        // sw $zero, 0x40($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(0));
        // sw $v0, 0x8($s4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8u, ctx->GetU32(2));
        // sw $zero, 0x4($s3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(0));
        // sw $zero, 0x4c($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(0));
        // sw $v0, 0x8($s3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(2));
        // sw $zero, 0x4($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(0));
        // sw $zero, 0x58($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(0));
        // sw $v0, 0x8($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
        // sw $zero, 0x4($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));
        // sw $zero, 0x64($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100u, ctx->GetU32(0));
        // jal 0x3dd5d8
        ctx->SetU64(31, 3264760ul);
        // sw $v0, 0x8($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
        // The store of 1 into the ninth record (object +0x64, field +8) sits in the jal delay
        // slot, so it is done before the call. Here $a0 is the object plus 0x94. The return
        // address 3264760 is the routine start plus 0xD0. The call may overwrite $v0, $v1 and $a0,
        // which is why the +0x10 record address was parked at 0($sp) and is read back afterwards.
        // $s0 to $s8 stay valid across the call.
        sub_003DD5D8(ctx, ram);
        // jal 0x3dd5d8
        ctx->SetU64(31, 3264768ul);
        // addiu $a0, $s0, 0xa0
        ctx->SetS32(4, (ctx->GetS32(16) + 160));
        // The second call runs on the object plus 0xA0, a 12-byte step from the first. Its $a0 is
        // set in the delay slot, after the previous call has returned. After this, nine record
        // addresses (+0x04 through +0x64, 12 bytes apart) are written as a table at +0x70 through
        // +0x90. Each record was already set to 0 at +0 and +4 and to 1 at +8. The floats stored
        // are 284.0f (0x438E0000) at +0xAC and 200.0f (0x43480000) at +0xB0. $v0 returns the
        // object base.
        sub_003DD5D8(ctx, ram);
        // sw $s8, 0x70($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetU32(30));
        // daddu $v0, $s0, $zero
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        // lui $at, 0x438e
        ctx->SetS32(1, 1133379584);
        // mtc1 $at, $f1
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // lw $v1, 0x0($sp)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // lui $at, 0x4348
        ctx->SetS32(1, 1128792064);
        // mtc1 $at, $f0
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // sw $s7, 0x78($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120u, ctx->GetU32(23));
        // sw $s6, 0x7c($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124u, ctx->GetU32(22));
        // sw $s5, 0x80($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetU32(21));
        // sw $s4, 0x84($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(20));
        // sw $s3, 0x88($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136u, ctx->GetU32(19));
        // sw $s2, 0x8c($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(18));
        // sw $s1, 0x90($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(17));
        // sw $v1, 0x74($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 116u, ctx->GetU32(3));
        // swc1 $f1, 0xac($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172u, ctx->GetFpuBits(1));
        // swc1 $f0, 0xb0($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 176u, ctx->GetFpuBits(0));
        // sw $zero, 0x0($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        // The saved $s0-$s8 are reloaded only here, after their last use as record pointers. The
        // reads are relative to $sp, so they must come before the frame is popped.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // $ra was overwritten by both jal calls, so it has to be restored from the frame before
        // OnReturn is given the caller's address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // addiu $sp, $sp, 0xb0
        ctx->SetS32(29, (ctx->GetS32(29) + 176));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
