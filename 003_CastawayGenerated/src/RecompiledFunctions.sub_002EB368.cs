using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>sub_002EB368 @ 0x002EB368</summary>
    public static void sub_002EB368(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has taken this entry, return at once: no frame is pushed
        // and no register or guest memory below is touched.
        if (RuntimeDispatcher.CheckEntry(0x002EB368, ctx, ram)) return;

        // Opens a 128-byte frame. Layout used below: sp+0..15 is a 16-byte record staged before
        // each copy into the object, sp+16..23 and sp+32..39 are two 8-byte buffers, sp+48 holds
        // the return address, and sp+64..127 hold the four saved 128-bit registers.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -128)); // addiu $sp, $sp+(-128)
        ctx->SetS32(5, unchecked((int)0x004A0000)); // lui $a1, 0x004a
        // s0..s3 are overwritten below and restored before return, so they are saved at full
        // 128-bit width; the offsets 64, 80, 96 and 112 are all multiples of 16.
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(16)); // sq $s0, 112($sp)
        ctx->SetS32(2, unchecked((int)0x004C0000)); // lui $v0, 0x004c
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(17)); // sq $s1, 96($sp)
        // s0 keeps the object pointer, the first argument, across every call below and is returned
        // in v0.
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0))); // add $s0, $a0, $zero
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(18)); // sq $s2, 80($sp)
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -2192)); // addiu $v0, $v0+(-2192)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(19)); // sq $s3, 64($sp)
        ctx->SetS32(3, unchecked((int)0x004D0000)); // lui $v1, 0x004d
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetU64(31)); // sd $ra, 48($sp)
        ctx->SetS32(4, unchecked((int)0x004D0000)); // lui $a0, 0x004d
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4294942072u)))); // lw $a2, -25224($a1)
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + 25408)); // addiu $v1, $v1+25408
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 132u), ctx->GetU32(2)); // sw $v0, 132($s0)
        ctx->SetS32(17, unchecked(ctx->GetS32(29) + 16)); // addiu $s1, $sp+16
        ctx->SetS32(2, unchecked((int)0x00300000)); // lui $v0, 0x0030
        ctx->SetS32(18, unchecked(ctx->GetS32(2) + -27880)); // addiu $s2, $v0+(-27880)
        ctx->SetS32(8, unchecked(ctx->GetS32(4) + 18312)); // addiu $t0, $a0+18312
        // An ldl/ldr pair reads 8 bytes from an address that need not be 8-aligned, here
        // 0x004D0000 + 18312 = 0x004D4788. Both halves are needed, because either one alone fills
        // only part of v0.
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte)2, unchecked(ctx->GetU32(8) + 7u)); // ldl $v0, 7($t0)
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte)2, unchecked(ctx->GetU32(8))); // ldr $v0, 0($t0)
        // sdl/sdr likewise write all 8 bytes, into sp+16..23, the buffer whose address s1 holds.
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte)2, unchecked(ctx->GetU32(29) + 23u)); // sdl $v0, 23($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte)2, unchecked(ctx->GetU32(29) + 16u)); // sdr $v0, 16($sp)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 132u), ctx->GetU32(3)); // sw $v1, 132($s0)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 140u), ctx->GetU32(6)); // sw $a2, 140($s0)
        // Clears words 0 through 24, every second word of 40..120, and 128 through 148. Words 28,
        // 32, 36 and 124 are not cleared; each is assigned further down before it is read.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16)), ctx->GetU32(0)); // sw $zero, 0($s0)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4u), ctx->GetU32(0)); // sw $zero, 4($s0)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 8u), ctx->GetU32(0)); // sw $zero, 8($s0)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 12u), ctx->GetU32(0)); // sw $zero, 12($s0)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 16u), ctx->GetU32(0)); // sw $zero, 16($s0)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 20u), ctx->GetU32(0)); // sw $zero, 20($s0)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 24u), ctx->GetU32(0)); // sw $zero, 24($s0)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 48u), ctx->GetU32(0)); // sw $zero, 48($s0)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 40u), ctx->GetU32(0)); // sw $zero, 40($s0)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 64u), ctx->GetU32(0)); // sw $zero, 64($s0)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 56u), ctx->GetU32(0)); // sw $zero, 56($s0)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 80u), ctx->GetU32(0)); // sw $zero, 80($s0)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 72u), ctx->GetU32(0)); // sw $zero, 72($s0)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 96u), ctx->GetU32(0)); // sw $zero, 96($s0)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 88u), ctx->GetU32(0)); // sw $zero, 88($s0)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 112u), ctx->GetU32(0)); // sw $zero, 112($s0)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 104u), ctx->GetU32(0)); // sw $zero, 104($s0)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 120u), ctx->GetU32(0)); // sw $zero, 120($s0)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 128u), ctx->GetU32(0)); // sw $zero, 128($s0)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 136u), ctx->GetU32(0)); // sw $zero, 136($s0)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 144u), ctx->GetU32(0)); // sw $zero, 144($s0)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 148u), ctx->GetU32(0)); // sw $zero, 148($s0)
        // The staging record gets s0 at sp+8 before every branch. With s0 zero the call is skipped
        // and sp+0 is zeroed instead, so the record's first word is set on both paths.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 8u), ctx->GetU32(16)); // sw $s0, 8($sp)
        // Only a non-zero object gets the call. The staging record at sp goes in a0, the 8-byte
        // buffer at s1 (sp+16) in a1, and the length 8 in a2.
        if (ctx->GetU64(16) != ctx->GetU64(0)) // beq $s0, $zero
        {
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0))); // add $a0, $sp, $zero
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // add $a1, $s1, $zero
            ctx->SetU64(31, unchecked(3060796ul)); // jal 0x00463750
            // This is the delay-slot instruction, so it is set after ra but still before the call.
            // Moving it after the call would pass a stale a2.
            ctx->SetS32(6, unchecked((int)0x00000008)); // addiu $a2, $zero, 8
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 12u), ctx->GetU32(18)); // sw $s2, 12($sp)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU32(0)); // sw $zero, 0($sp)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 12u), ctx->GetU32(18)); // sw $s2, 12($sp)
        }
        // This is the next record's constant, 0x00300000 - 27760 = 0x002F9390. The five constants
        // step by 120: 0x2F9318, 0x2F9390, 0x2F9408, 0x2F9480, 0x2F94F8.
        ctx->SetS32(2, unchecked((int)0x00300000)); // lui $v0, 0x0030
        ctx->SetS32(3, unchecked((int)0x004D0000)); // lui $v1, 0x004d
        ctx->SetS32(18, unchecked(ctx->GetS32(2) + -27760)); // addiu $s2, $v0+(-27760)
        // Copies the 16-byte staging record into object bytes 40..55. This is the first of five
        // records, at offsets 40, 56, 72, 88 and 104.
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte)4, unchecked(ctx->GetU32(29) + 7u)); // ldl $a0, 7($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte)4, unchecked(ctx->GetU32(29))); // ldr $a0, 0($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte)6, unchecked(ctx->GetU32(29) + 15u)); // ldl $a2, 15($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte)6, unchecked(ctx->GetU32(29) + 8u)); // ldr $a2, 8($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte)4, unchecked(ctx->GetU32(16) + 47u)); // sdl $a0, 47($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte)4, unchecked(ctx->GetU32(16) + 40u)); // sdr $a0, 40($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte)6, unchecked(ctx->GetU32(16) + 55u)); // sdl $a2, 55($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte)6, unchecked(ctx->GetU32(16) + 48u)); // sdr $a2, 48($s0)
        ctx->SetS32(5, unchecked(ctx->GetS32(29) + 32)); // addiu $a1, $sp, 32
        ctx->SetS32(7, unchecked(ctx->GetS32(3) + 18320)); // addiu $a3, $v1+18320
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte)2, unchecked(ctx->GetU32(7) + 7u)); // ldl $v0, 7($a3)
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte)2, unchecked(ctx->GetU32(7))); // ldr $v0, 0($a3)
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte)2, unchecked(ctx->GetU32(29) + 39u)); // sdl $v0, 39($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte)2, unchecked(ctx->GetU32(29) + 32u)); // sdr $v0, 32($sp)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 8u), ctx->GetU32(16)); // sw $s0, 8($sp)
        if (ctx->GetU64(16) != ctx->GetU64(0)) // beq $s0, $zero
        {
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0))); // add $a0, $sp, $zero
            ctx->SetU64(31, unchecked(3060900ul)); // jal 0x00463750
            ctx->SetS32(6, unchecked((int)0x00000008)); // addiu $a2, $zero, 8
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 12u), ctx->GetU32(18)); // sw $s2, 12($sp)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU32(0)); // sw $zero, 0($sp)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 12u), ctx->GetU32(18)); // sw $s2, 12($sp)
        }
        ctx->SetS32(2, unchecked((int)0x00300000)); // lui $v0, 0x0030
        ctx->SetS32(3, unchecked((int)0x004D0000)); // lui $v1, 0x004d
        ctx->SetS32(18, unchecked(ctx->GetS32(2) + -27640)); // addiu $s2, $v0+(-27640)
        // The second record goes to object bytes 56..71.
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte)8, unchecked(ctx->GetU32(29) + 7u)); // ldl $t0, 7($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte)8, unchecked(ctx->GetU32(29))); // ldr $t0, 0($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte)4, unchecked(ctx->GetU32(29) + 15u)); // ldl $a0, 15($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte)4, unchecked(ctx->GetU32(29) + 8u)); // ldr $a0, 8($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte)8, unchecked(ctx->GetU32(16) + 63u)); // sdl $t0, 63($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte)8, unchecked(ctx->GetU32(16) + 56u)); // sdr $t0, 56($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte)4, unchecked(ctx->GetU32(16) + 71u)); // sdl $a0, 71($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte)4, unchecked(ctx->GetU32(16) + 64u)); // sdr $a0, 64($s0)
        // The buffer source is 0x004D0000 + 18328 = 0x004D4798, copied back into sp+16, which s1
        // still points at.
        ctx->SetS32(4, unchecked(ctx->GetS32(3) + 18328)); // addiu $a0, $v1+18328
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte)7, unchecked(ctx->GetU32(4) + 7u)); // ldl $a3, 7($a0)
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte)7, unchecked(ctx->GetU32(4))); // ldr $a3, 0($a0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte)7, unchecked(ctx->GetU32(29) + 23u)); // sdl $a3, 23($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte)7, unchecked(ctx->GetU32(29) + 16u)); // sdr $a3, 16($sp)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 8u), ctx->GetU32(16)); // sw $s0, 8($sp)
        if (ctx->GetU64(16) != ctx->GetU64(0)) // beq $s0, $zero
        {
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0))); // add $a0, $sp, $zero
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // add $a1, $s1, $zero
            ctx->SetU64(31, unchecked(3061004ul)); // jal 0x00463750
            ctx->SetS32(6, unchecked((int)0x00000008)); // addiu $a2, $zero, 8
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 12u), ctx->GetU32(18)); // sw $s2, 12($sp)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU32(0)); // sw $zero, 0($sp)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 12u), ctx->GetU32(18)); // sw $s2, 12($sp)
        }
        ctx->SetS32(2, unchecked((int)0x00300000)); // lui $v0, 0x0030
        ctx->SetS32(3, unchecked((int)0x004D0000)); // lui $v1, 0x004d
        ctx->SetS32(18, unchecked(ctx->GetS32(2) + -27520)); // addiu $s2, $v0+(-27520)
        // The third record goes to object bytes 72..87.
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte)5, unchecked(ctx->GetU32(29) + 7u)); // ldl $a1, 7($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte)5, unchecked(ctx->GetU32(29))); // ldr $a1, 0($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte)6, unchecked(ctx->GetU32(29) + 15u)); // ldl $a2, 15($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte)6, unchecked(ctx->GetU32(29) + 8u)); // ldr $a2, 8($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte)5, unchecked(ctx->GetU32(16) + 79u)); // sdl $a1, 79($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte)5, unchecked(ctx->GetU32(16) + 72u)); // sdr $a1, 72($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte)6, unchecked(ctx->GetU32(16) + 87u)); // sdl $a2, 87($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte)6, unchecked(ctx->GetU32(16) + 80u)); // sdr $a2, 80($s0)
        // The buffer source is 0x004D0000 + 18336 = 0x004D47A0.
        ctx->SetS32(6, unchecked(ctx->GetS32(3) + 18336)); // addiu $a2, $v1+18336
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte)2, unchecked(ctx->GetU32(6) + 7u)); // ldl $v0, 7($a2)
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte)2, unchecked(ctx->GetU32(6))); // ldr $v0, 0($a2)
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte)2, unchecked(ctx->GetU32(29) + 23u)); // sdl $v0, 23($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte)2, unchecked(ctx->GetU32(29) + 16u)); // sdr $v0, 16($sp)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 8u), ctx->GetU32(16)); // sw $s0, 8($sp)
        if (ctx->GetU64(16) != ctx->GetU64(0)) // beq $s0, $zero
        {
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0))); // add $a0, $sp, $zero
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // add $a1, $s1, $zero
            ctx->SetU64(31, unchecked(3061108ul)); // jal 0x00463750
            ctx->SetS32(6, unchecked((int)0x00000008)); // addiu $a2, $zero, 8
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 12u), ctx->GetU32(18)); // sw $s2, 12($sp)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU32(0)); // sw $zero, 0($sp)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 12u), ctx->GetU32(18)); // sw $s2, 12($sp)
        }
        ctx->SetS32(2, unchecked((int)0x00300000)); // lui $v0, 0x0030
        ctx->SetS32(3, unchecked((int)0x004D0000)); // lui $v1, 0x004d
        ctx->SetS32(18, unchecked(ctx->GetS32(2) + -27400)); // addiu $s2, $v0+(-27400)
        // The fourth record goes to object bytes 88..103.
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte)7, unchecked(ctx->GetU32(29) + 7u)); // ldl $a3, 7($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte)7, unchecked(ctx->GetU32(29))); // ldr $a3, 0($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte)8, unchecked(ctx->GetU32(29) + 15u)); // ldl $t0, 15($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte)8, unchecked(ctx->GetU32(29) + 8u)); // ldr $t0, 8($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte)7, unchecked(ctx->GetU32(16) + 95u)); // sdl $a3, 95($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte)7, unchecked(ctx->GetU32(16) + 88u)); // sdr $a3, 88($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte)8, unchecked(ctx->GetU32(16) + 103u)); // sdl $t0, 103($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte)8, unchecked(ctx->GetU32(16) + 96u)); // sdr $t0, 96($s0)
        // The buffer source is 0x004D0000 + 18344 = 0x004D47A8.
        ctx->SetS32(2, unchecked(ctx->GetS32(3) + 18344)); // addiu $v0, $v1+18344
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte)6, unchecked(ctx->GetU32(2) + 7u)); // ldl $a2, 7($v0)
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte)6, unchecked(ctx->GetU32(2))); // ldr $a2, 0($v0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte)6, unchecked(ctx->GetU32(29) + 23u)); // sdl $a2, 23($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte)6, unchecked(ctx->GetU32(29) + 16u)); // sdr $a2, 16($sp)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 8u), ctx->GetU32(16)); // sw $s0, 8($sp)
        if (ctx->GetU64(16) != ctx->GetU64(0)) // beq $s0, $zero
        {
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // add $a1, $s1, $zero
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0))); // add $a0, $sp, $zero
            ctx->SetU64(31, unchecked(3061212ul)); // jal 0x00463750
            ctx->SetS32(6, unchecked((int)0x00000008)); // addiu $a2, $zero, 8
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 12u), ctx->GetU32(18)); // sw $s2, 12($sp)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU32(0)); // sw $zero, 0($sp)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 12u), ctx->GetU32(18)); // sw $s2, 12($sp)
        }
        ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
        ctx->SetU64(19, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // add $s3, $v0, $zero
        ctx->SetS32(17, unchecked((int)0x00480000)); // lui $s1, 0x0048
        // The fifth record goes to object bytes 104..119.
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte)3, unchecked(ctx->GetU32(29) + 7u)); // ldl $v1, 7($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte)3, unchecked(ctx->GetU32(29))); // ldr $v1, 0($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte)4, unchecked(ctx->GetU32(29) + 15u)); // ldl $a0, 15($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte)4, unchecked(ctx->GetU32(29) + 8u)); // ldr $a0, 8($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte)3, unchecked(ctx->GetU32(16) + 111u)); // sdl $v1, 111($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte)3, unchecked(ctx->GetU32(16) + 104u)); // sdr $v1, 104($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte)4, unchecked(ctx->GetU32(16) + 119u)); // sdl $a0, 119($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte)4, unchecked(ctx->GetU32(16) + 112u)); // sdr $a0, 112($s0)
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 18352)); // addiu $v0, $v0+18352
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 124u), ctx->GetU32(2)); // sw $v0, 124($s0)
        // This is the shared slot at 0x00480000 + 10544 = 0x00482930, filled only while it reads
        // zero. sub_003C03B0 gets a0 = 16, its v0 becomes a0 of sub_0027B220, and that second
        // call's v0 is what gets stored.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10544u)))); // lw $v1, 10544($s1)
        if (ctx->GetU64(3) == ctx->GetU64(0)) // beq $v1, $zero
        {
            ctx->SetU64(31, unchecked(3061300ul)); // jal 0x003c03b0
            ctx->SetS32(4, unchecked((int)0x00000010)); // addiu $a0, $zero, 16
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, unchecked(3061308ul)); // jal 0x0027b220
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // add $a0, $v0, $zero
            sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 10544u), ctx->GetU32(2)); // sw $v0, 10544($s1)
            // The slot is re-read after the store so v1 holds what was stored. If that was zero,
            // field 4 becomes zero and the next object built here will try to fill the slot again.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10544u)))); // lw $v1, 10544($s1)
        }
        // s1 is reloaded with the base for each step. The same fill-if-zero pattern repeats for
        // eight more slots, each copied into the next object word.
        ctx->SetS32(17, unchecked((int)0x00480000)); // lui $s1, 0x0048
        // Slot 0x00482934 (10548) feeds field 8.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10548u)))); // lw $v0, 10548($s1)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4u), ctx->GetU32(3)); // sw $v1, 4($s0)
        // The guest branch was a bne over the fill; the C# test is its inverse, so the block runs
        // exactly when the slot is zero.
        if (ctx->GetU64(2) == ctx->GetU64(0)) // bne $v0, $zero
        {
            ctx->SetU64(31, unchecked(3061340ul)); // jal 0x003c03b0
            ctx->SetS32(4, unchecked((int)0x00000010)); // addiu $a0, $zero, 16
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, unchecked(3061348ul)); // jal 0x0027b500
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // add $a0, $v0, $zero
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 10548u), ctx->GetU32(2)); // sw $v0, 10548($s1)
        }
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10548u)))); // lw $v1, 10548($s1)
        ctx->SetS32(17, unchecked((int)0x00480000)); // lui $s1, 0x0048
        // Slot 0x00482938 (10552) feeds field 12.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10552u)))); // lw $v0, 10552($s1)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 8u), ctx->GetU32(3)); // sw $v1, 8($s0)
        if (ctx->GetU64(2) == ctx->GetU64(0)) // bne $v0, $zero
        {
            ctx->SetU64(31, unchecked(3061380ul)); // jal 0x003c03b0
            ctx->SetS32(4, unchecked((int)0x00000010)); // addiu $a0, $zero, 16
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, unchecked(3061388ul)); // jal 0x0027b8d8
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // add $a0, $v0, $zero
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 10552u), ctx->GetU32(2)); // sw $v0, 10552($s1)
        }
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10552u)))); // lw $v1, 10552($s1)
        ctx->SetS32(17, unchecked((int)0x00480000)); // lui $s1, 0x0048
        // Slot 0x00482F40 (12096) feeds field 16.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12096u)))); // lw $v0, 12096($s1)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 12u), ctx->GetU32(3)); // sw $v1, 12($s0)
        if (ctx->GetU64(2) == ctx->GetU64(0)) // bne $v0, $zero
        {
            ctx->SetU64(31, unchecked(3061420ul)); // jal 0x003c03b0
            ctx->SetS32(4, unchecked((int)0x00000010)); // addiu $a0, $zero, 16
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, unchecked(3061428ul)); // jal 0x00280568
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // add $a0, $v0, $zero
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 12096u), ctx->GetU32(2)); // sw $v0, 12096($s1)
        }
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12096u)))); // lw $v1, 12096($s1)
        ctx->SetS32(17, unchecked((int)0x00480000)); // lui $s1, 0x0048
        // Slot 0x00482940 (10560) feeds field 20.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10560u)))); // lw $v0, 10560($s1)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 16u), ctx->GetU32(3)); // sw $v1, 16($s0)
        if (ctx->GetU64(2) == ctx->GetU64(0)) // bne $v0, $zero
        {
            ctx->SetU64(31, unchecked(3061460ul)); // jal 0x003c03b0
            ctx->SetS32(4, unchecked((int)0x00000010)); // addiu $a0, $zero, 16
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, unchecked(3061468ul)); // jal 0x0027c2a8
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // add $a0, $v0, $zero
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 10560u), ctx->GetU32(2)); // sw $v0, 10560($s1)
        }
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10560u)))); // lw $v1, 10560($s1)
        ctx->SetS32(17, unchecked((int)0x00480000)); // lui $s1, 0x0048
        // Slot 0x00482F44 (12100) feeds field 24.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12100u)))); // lw $v0, 12100($s1)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 20u), ctx->GetU32(3)); // sw $v1, 20($s0)
        if (ctx->GetU64(2) == ctx->GetU64(0)) // bne $v0, $zero
        {
            ctx->SetU64(31, unchecked(3061500ul)); // jal 0x003c03b0
            ctx->SetS32(4, unchecked((int)0x00000010)); // addiu $a0, $zero, 16
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, unchecked(3061508ul)); // jal 0x00280950
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // add $a0, $v0, $zero
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 12100u), ctx->GetU32(2)); // sw $v0, 12100($s1)
        }
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12100u)))); // lw $v1, 12100($s1)
        ctx->SetS32(17, unchecked((int)0x00480000)); // lui $s1, 0x0048
        // Slot 0x00482918 (10520) feeds field 28. This fill passes a0 = 20 to sub_003C03B0.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10520u)))); // lw $v0, 10520($s1)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 24u), ctx->GetU32(3)); // sw $v1, 24($s0)
        if (ctx->GetU64(2) == ctx->GetU64(0)) // bne $v0, $zero
        {
            ctx->SetU64(31, unchecked(3061540ul)); // jal 0x003c03b0
            ctx->SetS32(4, unchecked((int)0x00000014)); // addiu $a0, $zero, 20
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, unchecked(3061548ul)); // jal 0x0027a020
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // add $a0, $v0, $zero
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 10520u), ctx->GetU32(2)); // sw $v0, 10520($s1)
        }
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10520u)))); // lw $v1, 10520($s1)
        ctx->SetS32(17, unchecked((int)0x00480000)); // lui $s1, 0x0048
        // Slot 0x0048291C (10524) feeds field 32, with a0 = 32.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10524u)))); // lw $v0, 10524($s1)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 28u), ctx->GetU32(3)); // sw $v1, 28($s0)
        if (ctx->GetU64(2) == ctx->GetU64(0)) // bne $v0, $zero
        {
            ctx->SetU64(31, unchecked(3061580ul)); // jal 0x003c03b0
            ctx->SetS32(4, unchecked((int)0x00000020)); // addiu $a0, $zero, 32
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, unchecked(3061588ul)); // jal 0x00272b68
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // add $a0, $v0, $zero
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 10524u), ctx->GetU32(2)); // sw $v0, 10524($s1)
        }
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10524u)))); // lw $v1, 10524($s1)
        ctx->SetS32(17, unchecked((int)0x00480000)); // lui $s1, 0x0048
        // Slot 0x0048292C (10540) feeds field 36, with a0 = 140.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10540u)))); // lw $v0, 10540($s1)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 32u), ctx->GetU32(3)); // sw $v1, 32($s0)
        if (ctx->GetU64(2) == ctx->GetU64(0)) // bne $v0, $zero
        {
            ctx->SetU64(31, unchecked(3061620ul)); // jal 0x003c03b0
            ctx->SetS32(4, unchecked((int)0x0000008c)); // addiu $a0, $zero, 140
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, unchecked(3061628ul)); // jal 0x00273678
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // add $a0, $v0, $zero
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 10540u), ctx->GetU32(2)); // sw $v0, 10540($s1)
        }
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 10540u)))); // lw $v0, 10540($s1)
        // Field 0 is set to 1 only after all nine slots are copied. Every registration below
        // re-reads field 0 and runs only while it is nonzero, so a callee that clears it stops all
        // the remaining steps.
        ctx->SetS32(3, unchecked((int)0x00000001)); // addiu $v1, $zero, 1
        // s2 and s1 both hold s0+40, the first record. They survive the calls and serve as a2 for
        // sub_0027B380.
        ctx->SetS32(18, unchecked(ctx->GetS32(16) + 40)); // addiu $s2, $s0, 40
        ctx->SetS32(5, unchecked((int)0x004D0000)); // lui $a1, 0x004d
        // The first registration is sub_0027B380(field 4, 0x004D47C0, s0+40). It has no field-0
        // test because field 0 was just set to 1.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u)))); // lw $a0, 4($s0)
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 18368)); // addiu $a1, $a1, 18368
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16)), ctx->GetU32(3)); // sw $v1, 0($s0)
        ctx->SetU64(6, unchecked(ctx->GetU64(18) + ctx->GetU64(0))); // add $a2, $s2, $zero
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 36u), ctx->GetU32(2)); // sw $v0, 36($s0)
        ctx->SetU64(31, unchecked(3061676ul)); // jal 0x0027b380
        ctx->SetU64(17, unchecked(ctx->GetU64(18) + ctx->GetU64(0))); // add $s1, $s2, $zero
        sub_0027B380(ctx, ram);
        ctx->SetS32(3, unchecked((int)0x004D0000)); // lui $v1, 0x004d
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v0, 0($s0)
        // Each step loads a1 before the field-0 test, and the value is used only if the test
        // passes. The a1 addresses climb from 0x004D47C0 to 0x004D4900.
        ctx->SetS32(5, unchecked(ctx->GetS32(3) + 18384)); // addiu $a1, $v1, 18384
        if (ctx->GetU64(2) != ctx->GetU64(0)) // beq $v0, $zero
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u)))); // lw $a0, 4($s0)
            ctx->SetU64(31, unchecked(3061704ul)); // jal 0x0027b380
            ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // add $a2, $s1, $zero
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v1, 0($s0)
        // These sub_0027B660 calls pair field 8 with the second record at s0+56. Their a1 values
        // are 0x004D47E8, 0x004D4808, 0x004D4818 and 0x004D4820.
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + 18408)); // addiu $a1, $v0, 18408
        if (ctx->GetU64(3) != ctx->GetU64(0)) // beq $v1, $zero
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 8u)))); // lw $a0, 8($s0)
            ctx->SetU64(31, unchecked(3061732ul)); // jal 0x0027b660
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 56)); // addiu $a2, $s0, 56
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v1, 0($s0)
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + 18440)); // addiu $a1, $v0, 18440
        if (ctx->GetU64(3) != ctx->GetU64(0)) // beq $v1, $zero
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 8u)))); // lw $a0, 8($s0)
            ctx->SetU64(31, unchecked(3061760ul)); // jal 0x0027b660
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 56)); // addiu $a2, $s0, 56
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v1, 0($s0)
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + 18456)); // addiu $a1, $v0, 18456
        if (ctx->GetU64(3) != ctx->GetU64(0)) // beq $v1, $zero
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 8u)))); // lw $a0, 8($s0)
            ctx->SetU64(31, unchecked(3061788ul)); // jal 0x0027b660
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 56)); // addiu $a2, $s0, 56
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v1, 0($s0)
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + 18464)); // addiu $a1, $v0, 18464
        if (ctx->GetU64(3) != ctx->GetU64(0)) // beq $v1, $zero
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 8u)))); // lw $a0, 8($s0)
            ctx->SetU64(31, unchecked(3061816ul)); // jal 0x0027b660
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 56)); // addiu $a2, $s0, 56
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v1, 0($s0)
        // These go back to sub_0027B380 with field 4 and s0+40, for a1 = 0x004D4830 through
        // 0x004D4870.
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + 18480)); // addiu $a1, $v0, 18480
        if (ctx->GetU64(3) != ctx->GetU64(0)) // beq $v1, $zero
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u)))); // lw $a0, 4($s0)
            ctx->SetU64(31, unchecked(3061844ul)); // jal 0x0027b380
            ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // add $a2, $s1, $zero
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v1, 0($s0)
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + 18496)); // addiu $a1, $v0, 18496
        if (ctx->GetU64(3) != ctx->GetU64(0)) // beq $v1, $zero
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u)))); // lw $a0, 4($s0)
            ctx->SetU64(31, unchecked(3061872ul)); // jal 0x0027b380
            ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // add $a2, $s1, $zero
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v1, 0($s0)
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + 18512)); // addiu $a1, $v0, 18512
        if (ctx->GetU64(3) != ctx->GetU64(0)) // beq $v1, $zero
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u)))); // lw $a0, 4($s0)
            ctx->SetU64(31, unchecked(3061900ul)); // jal 0x0027b380
            ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // add $a2, $s1, $zero
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v1, 0($s0)
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + 18528)); // addiu $a1, $v0, 18528
        if (ctx->GetU64(3) != ctx->GetU64(0)) // beq $v1, $zero
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u)))); // lw $a0, 4($s0)
            ctx->SetU64(31, unchecked(3061928ul)); // jal 0x0027b380
            ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // add $a2, $s1, $zero
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v1, 0($s0)
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + 18544)); // addiu $a1, $v0, 18544
        if (ctx->GetU64(3) != ctx->GetU64(0)) // beq $v1, $zero
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u)))); // lw $a0, 4($s0)
            ctx->SetU64(31, unchecked(3061956ul)); // jal 0x0027b380
            ctx->SetU64(6, unchecked(ctx->GetU64(18) + ctx->GetU64(0))); // add $a2, $s2, $zero
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v1, 0($s0)
        // These sub_0027BA38 calls pair field 12 with the third record at s0+72. Their a1 values
        // are 0x004D4880, 0x004D4890 and 0x004D48A0.
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + 18560)); // addiu $a1, $v0, 18560
        if (ctx->GetU64(3) != ctx->GetU64(0)) // beq $v1, $zero
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 12u)))); // lw $a0, 12($s0)
            ctx->SetU64(31, unchecked(3061984ul)); // jal 0x0027ba38
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72)); // addiu $a2, $s0, 72
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v1, 0($s0)
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + 18576)); // addiu $a1, $v0, 18576
        if (ctx->GetU64(3) != ctx->GetU64(0)) // beq $v1, $zero
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 12u)))); // lw $a0, 12($s0)
            ctx->SetU64(31, unchecked(3062012ul)); // jal 0x0027ba38
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72)); // addiu $a2, $s0, 72
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v1, 0($s0)
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + 18592)); // addiu $a1, $v0, 18592
        if (ctx->GetU64(3) != ctx->GetU64(0)) // beq $v1, $zero
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 12u)))); // lw $a0, 12($s0)
            ctx->SetU64(31, unchecked(3062040ul)); // jal 0x0027ba38
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72)); // addiu $a2, $s0, 72
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v1, 0($s0)
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + 18608)); // addiu $a1, $v0, 18608
        // The next six steps also need their handler word to be nonzero (field 28 here, field 36
        // after). A zero there skips that call but not the steps after it.
        if (ctx->GetU64(3) != ctx->GetU64(0)) // beq $v1, $zero
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 28u)))); // lw $a0, 28($s0)
            ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
            if (ctx->GetU64(4) != ctx->GetU64(0)) // beq $a0, $zero
            {
                // a2 is assembled from two 16-bit halves: 0xF2260000 | 5537 (0x15A1) = 0xF22615A1.
                // ori zero-extends its immediate, so the low half comes through exactly. The call
                // gets field 28, a1 = 0x004D48B0, this value, field 124 and t0 = 0.
                ctx->SetS32(6, unchecked((int)0xF2260000)); // lui $a2, 0xf226
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 124u)))); // lw $a3, 124($s0)
                ctx->SetU64(6, unchecked(ctx->GetU64(6) | 5537ul)); // ori $a2, $a2, 5537
                ctx->SetU64(31, unchecked(3062088ul)); // jal 0x0027a1d0
                // t0 is zeroed in the delay slot, before the call.
                ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // add $t0, $zero, $zero
                sub_0027A1D0(ctx, ram);
                ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v1, 0($s0)
            }
        }
        else
        {
            ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v1, 0($s0)
        }
        // From here on, sub_0027ADE8 gets field 36, a1 from 0x004D48C0 upward, a 32-bit value in
        // a2 and field 124 in a3.
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + 18624)); // addiu $a1, $v0, 18624
        if (ctx->GetU64(3) != ctx->GetU64(0)) // beq $v1, $zero
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 36u)))); // lw $a0, 36($s0)
            ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
            if (ctx->GetU64(4) != ctx->GetU64(0)) // beq $a0, $zero
            {
                // 0x4C1C0000 | 4611 (0x1203) = 0x4C1C1203.
                ctx->SetS32(6, unchecked((int)0x4C1C0000)); // lui $a2, 0x4c1c
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 124u)))); // lw $a3, 124($s0)
                ctx->SetU64(31, unchecked(3062132ul)); // jal 0x0027ade8
                // This is the delay slot, so the low half is merged before the call runs.
                ctx->SetU64(6, unchecked(ctx->GetU64(6) | 4611ul)); // ori $a2, $a2, 4611
                sub_0027ADE8(ctx, ram);
            }
        }
        ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v1, 0($s0)
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + 18640)); // addiu $a1, $v0, 18640
        if (ctx->GetU64(3) != ctx->GetU64(0)) // beq $v1, $zero
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 36u)))); // lw $a0, 36($s0)
            ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
            if (ctx->GetU64(4) != ctx->GetU64(0)) // beq $a0, $zero
            {
                // 0xA9FA0000 | 22524 (0x57FC) = 0xA9FA57FC.
                ctx->SetS32(6, unchecked((int)0xA9FA0000)); // lui $a2, 0xa9fa
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 124u)))); // lw $a3, 124($s0)
                ctx->SetU64(31, unchecked(3062176ul)); // jal 0x0027ade8
                ctx->SetU64(6, unchecked(ctx->GetU64(6) | 22524ul)); // ori $a2, $a2, 22524
                sub_0027ADE8(ctx, ram);
                ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v1, 0($s0)
            }
        }
        else
        {
            ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v1, 0($s0)
        }
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + 18656)); // addiu $a1, $v0, 18656
        if (ctx->GetU64(3) != ctx->GetU64(0)) // beq $v1, $zero
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 36u)))); // lw $a0, 36($s0)
            ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
            if (ctx->GetU64(4) != ctx->GetU64(0)) // beq $a0, $zero
            {
                // 0x00640000 | 44053 (0xAC15) = 0x0064AC15.
                ctx->SetS32(6, unchecked((int)0x00640000)); // lui $a2, 0x0064
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 124u)))); // lw $a3, 124($s0)
                ctx->SetU64(31, unchecked(3062220ul)); // jal 0x0027ade8
                ctx->SetU64(6, unchecked(ctx->GetU64(6) | 44053ul)); // ori $a2, $a2, 44053
                sub_0027ADE8(ctx, ram);
            }
        }
        ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v1, 0($s0)
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + 18672)); // addiu $a1, $v0, 18672
        if (ctx->GetU64(3) != ctx->GetU64(0)) // beq $v1, $zero
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 36u)))); // lw $a0, 36($s0)
            ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
            if (ctx->GetU64(4) != ctx->GetU64(0)) // beq $a0, $zero
            {
                // 0x374B0000 | 56554 (0xDCEA) = 0x374BDCEA.
                ctx->SetS32(6, unchecked((int)0x374B0000)); // lui $a2, 0x374b
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 124u)))); // lw $a3, 124($s0)
                ctx->SetU64(31, unchecked(3062264ul)); // jal 0x0027ade8
                ctx->SetU64(6, unchecked(ctx->GetU64(6) | 56554ul)); // ori $a2, $a2, 56554
                sub_0027ADE8(ctx, ram);
                ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v1, 0($s0)
            }
        }
        else
        {
            ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v1, 0($s0)
        }
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + 18688)); // addiu $a1, $v0, 18688
        if (ctx->GetU64(3) != ctx->GetU64(0)) // beq $v1, $zero
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 36u)))); // lw $a0, 36($s0)
            if (ctx->GetU64(4) == ctx->GetU64(0)) // beql $a0, $zero
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v0, 0($s0)
            }
            else
            {
                // 0x2AAF0000 | 62296 (0xF358) = 0x2AAFF358.
                ctx->SetS32(6, unchecked((int)0x2AAF0000)); // lui $a2, 0x2aaf
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 124u)))); // lw $a3, 124($s0)
                ctx->SetU64(31, unchecked(3062308ul)); // jal 0x0027ade8
                ctx->SetU64(6, unchecked(ctx->GetU64(6) | 62296ul)); // ori $a2, $a2, 62296
                sub_0027ADE8(ctx, ram);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v0, 0($s0)
            }
            // v1 = s0+88, the fourth record; it becomes a2 of sub_002806D8.
            ctx->SetS32(3, unchecked(ctx->GetS32(16) + 88)); // addiu $v1, $s0, 88
            if (ctx->GetU64(2) != ctx->GetU64(0)) // beq $v0, $zero
            {
                // a0 becomes 1 when either the word at s0+96 (record offset 8) or the word at
                // s0+88 (record offset 0) is nonzero. With both zero, the call is skipped.
                ctx->SetU64(4, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // add $a0, $zero, $zero
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 8u)))); // lw $v0, 8($v1)
                ctx->SetU64(6, unchecked(ctx->GetU64(3) + ctx->GetU64(0))); // add $a2, $v1, $zero
                if (ctx->GetU64(2) == ctx->GetU64(0)) // bne $v0, $zero
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 88u)))); // lw $v0, 88($s0)
                    if (ctx->GetU64(2) != ctx->GetU64(0)) // beq $v0, $zero
                    {
                        ctx->SetS32(4, unchecked((int)0x00000001)); // addiu $a0, $zero, 1
                    }
                }
                else
                {
                    ctx->SetS32(4, unchecked((int)0x00000001)); // addiu $a0, $zero, 1
                }
                // sub_002806D8 gets field 16, a1 = 75, a2 = s0+88 and a3 = field 124.
                ctx->SetS32(5, unchecked((int)0x0000004b)); // addiu $a1, $zero, 75
                if (ctx->GetU64(4) != ctx->GetU64(0)) // beq $a0, $zero
                {
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 16u)))); // lw $a0, 16($s0)
                    ctx->SetU64(31, unchecked(3062372ul)); // jal 0x002806d8
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 124u)))); // lw $a3, 124($s0)
                    sub_002806D8(ctx, ram);
                }
            }
        }
        // sub_00279B18 gets 0x004D47B0 (s3 + 18352), and its v0 is kept in field 136. s2 = 6 is
        // set in the delay slot and counts the loop below.
        ctx->SetS32(4, unchecked(ctx->GetS32(19) + 18352)); // addiu $a0, $s3, 18352
        ctx->SetU64(31, unchecked(3062384ul)); // jal 0x00279b18
        ctx->SetS32(18, unchecked((int)0x00000006)); // addiu $s2, $zero, 6
        sub_00279B18(ctx, ram);
        ctx->SetS32(19, unchecked(ctx->GetS32(16) + 128)); // addiu $s3, $s0, 128
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 136u), ctx->GetU32(2)); // sw $v0, 136($s0)
        ctx->SetS32(2, unchecked((int)0x004D0000)); // lui $v0, 0x004d
        // This is a table of 16-byte entries at 0x004D0000 + 18200 = 0x004D4718. With s2 running
        // from 6 down to 0, the loop makes 7 passes and reads 0x004D4718..0x004D4787.
        ctx->SetS32(17, unchecked(ctx->GetS32(2) + 18200)); // addiu $s1, $v0, 18200
        bool branchTaken_L11;
        // The bgez test comes after the body, so every entry is visited. Field 0 and field 28 gate
        // only the call, not the count.
        do
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))))); // lw $v0, 0($s0)
            // Entry word 8 goes in a1 and entry word 0 in a2; words 4 and 12 are not read.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u)))); // lw $a1, 8($s1)
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 0u)))); // lw $a2, 0($s1)
            if (ctx->GetU64(2) != ctx->GetU64(0)) // beq $v0, $zero
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 28u)))); // lw $a0, 28($s0)
                if (ctx->GetU64(4) != ctx->GetU64(0)) // beq $a0, $zero
                {
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 124u)))); // lw $a3, 124($s0)
                    ctx->SetU64(31, unchecked(3062440ul)); // jal 0x0027a1d0
                    ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // add $t0, $zero, $zero
                    sub_0027A1D0(ctx, ram);
                }
                ctx->SetS32(18, unchecked(ctx->GetS32(18) + -1)); // addiu $s2, $s2, -1
            }
            else
            {
                ctx->SetS32(18, unchecked(ctx->GetS32(18) + -1)); // addiu $s2, $s2, -1
            }
            // The loop ends once s2 reads as -1 in the signed 64-bit test. Starting from 6, that
            // happens after the passes for 6, 5, 4, 3, 2, 1 and 0.
            branchTaken_L11 = ctx->GetS64(18) >= 0L; // bgez $s2
            // This delay-slot increment runs on every pass, including the last.
            ctx->SetS32(17, unchecked(ctx->GetS32(17) + 16)); // addiu $s1, $s1, 16
        } while (branchTaken_L11);
        // a0 = the word at 0x00510000 + 19760 + 496 = 0x00514F20, and sub_00277070 gets it with a1
        // = 48. The load sits in the delay slot and still precedes the call.
        ctx->SetS32(2, unchecked((int)0x00510000)); // lui $v0, 0x0051
        ctx->SetS32(5, unchecked((int)0x00000030)); // addiu $a1, $zero, 48
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 19760)); // addiu $v0, $v0, 19760
        ctx->SetU64(31, unchecked(3062472ul)); // jal 0x00277070
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 496u)))); // lw $a0, 496($v0)
        sub_00277070(ctx, ram);
        ctx->SetU64(31, unchecked(3062480ul)); // jal 0x002800f0
        // sub_002800F0's v0 becomes a0 of sub_00280418, along with s0+128 and 0x004D0000 + 18704 =
        // 0x004D4910.
        sub_002800F0(ctx, ram);
        ctx->SetS32(6, unchecked((int)0x004D0000)); // lui $a2, 0x004d
        ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // add $a0, $v0, $zero
        ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0))); // add $a1, $s3, $zero
        ctx->SetU64(31, unchecked(3062500ul)); // jal 0x00280418
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 18704)); // addiu $a2, $a2, 18704
        sub_00280418(ctx, ram);
        ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // add $v0, $s0, $zero
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u))); // lq $s1, 96($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u))); // lq $s0, 112($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u))); // lq $s2, 80($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u))); // lq $s3, 64($sp)
        ctx->SetU64(31, unchecked(Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 48u)))); // ld $ra, 48($sp)
        // Pops the 128-byte frame, returning sp to its value on entry.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 128)); // addiu $sp, $sp, 128
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
