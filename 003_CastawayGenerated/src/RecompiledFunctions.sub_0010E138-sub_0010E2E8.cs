using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Each method mirrors the routine at the address in its name. Register indices follow MIPS
/// numbering: 2 is v0, 3 is v1, 4 to 7 are a0 to a3, 16 to 18 are s0 to s2, 29 is sp and 31 is ra.
/// Stack offsets and the registers left on return must match exactly, because callers read them.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// a2 points at three floats x, y, z at offsets 0, 4 and 8, and a1 is an object whose position
    /// sits at a1+0x280. a2's z is overwritten with 2.0f before anything is read, so the delta
    /// always uses z = 2.0. The delta a2 - pos is kept at sp+0..8 and its direction at
    /// sp+0x10..0x18. f12 holds the squared length. sub_0010DB80 is called with a1 = sp+0x10, a2 =
    /// sp+0x20 and a3 = the object. For a delta of (3,4,0), the length is 5, the direction is
    /// (0.6,0.8,0) and f12 = 25.
    /// </summary>
    public static unsafe void sub_0010E138(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body is skipped: no frame is built and OnReturn
        // is not called.
        if (RuntimeDispatcher.CheckEntry(0x0010E138u, ctx, ram))
        {
            return;
        }

        // 0010E138                 addiu   $sp, $sp, -0x50
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // 0010E13C                 lui     $at, 0x4000
        ctx->SetS32(1, 1073741824);
        // 0010E140                 addiu   $v0, $a1, 0x280
        ctx->SetS32(2, ctx->GetS32(5) + 640);
        // 0010E148                 mtc1    $at, $f4
        ctx->SetFpuBits(4, ctx->GetU32(1));
        // 0010E14C                 swc1    $f20, 0x40($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(20));
        // 0010E158                 sd      $ra, 0x30($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // 0010E160                 swc1    $f4, 0x8($a2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetFpuBits(4));
        // 0010E16C                 lwc1    $f5, 0x4($a2)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        // 0010E170                 lwc1    $f0, 0x280($a1)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 640u));
        // 0010E174                 lwc1    $f2, 0x4($v0)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        // 0010E178                 lwc1    $f3, 0x0($a2)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // 0010E17C                 sub.s   $f5, $f5, $f2
        ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[2]);
        // 0010E180                 lwc1    $f1, 0x8($v0)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        // 0010E184                 sub.s   $f3, $f3, $f0
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
        // 0010E188                 sub.s   $f4, $f4, $f1
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[1]);
        // 0010E18C                 mul.s   $f2, $f5, $f5
        ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        // 0010E190                 swc1    $f5, 0x4($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(5));
        // 0010E198                 mul.s   $f0, $f3, $f3
        ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        // 0010E19C                 swc1    $f3, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));
        // 0010E1A0                 mul.s   $f1, $f4, $f4
        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        // 0010E1A4                 swc1    $f4, 0x8($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(4));
        // 0010E1B4                 add.s   $f0, $f0, $f2
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        // 0010E1BC                 add.s   $f20, $f0, $f1
        ctx->F[20] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // 0010E1C0                 mov.s   $f1, $f20
        ctx->F[1] = ctx->F[20];
        // 0010E1C4                 sqrt.s  $f20, $f20
        ctx->F[20] = Ps2Float.Sqrt(ctx->F[20]);
        // 0010E1C8                 swc1    $f3, 0x10($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(3));
        // 0010E1CC                 swc1    $f5, 0x14($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(5));
        // 0010E1D0                 swc1    $f4, 0x18($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(4));
        // 0010E1E4                 sqrt.s  $f1, $f1
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // 0010E1E8                 mtc1    $zero, $f0
        ctx->SetFpuBits(0, ctx->GetU32(0));
        // 0010E1EC                 c.eq.s  $f1, $f0
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
        // 0010E1F0                 bc1tl   $L0010E230
        bool _l0010E1F0 = ctx->Cop1Condition;
        // 0010E1F4                 lwc1    $f0, 0x0($sp)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // The division runs only for a nonzero length. At zero, sp+0x10 keeps the all-zero delta
        // instead of dividing by zero. 1065353216 is the bit pattern of 1.0f, so f0 becomes
        // 1/length and the three products form the unit vector.
        if (!_l0010E1F0)
        {
            // 0010E1F8                 lui     $at, 0x3f80
            ctx->SetS32(1, 1065353216);
            // 0010E1FC                 mtc1    $at, $f0
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // 0010E200                 div.s   $f0, $f0, $f1
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            // 0010E204                 mul.s   $f1, $f4, $f0
            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            // 0010E208                 mul.s   $f2, $f3, $f0
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            // 0010E20C                 mul.s   $f0, $f5, $f0
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            // 0010E214                 swc1    $f1, 0x18($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(1));
            // 0010E218                 swc1    $f2, 0x10($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
            // 0010E21C                 swc1    $f0, 0x14($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
            // 0010E224                 lwc1    $f0, 0x0($sp)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        // 0010E220                 daddu   $a3, $a1, $zero
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        // 0010E234                 lwc1    $f1, 0x4($sp)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        // 0010E238                 addiu   $a1, $sp, 0x10
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        // 0010E23C                 mul.s   $f0, $f0, $f0
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
        // 0010E244                 mul.s   $f1, $f1, $f1
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
        // 0010E248                 lwc1    $f12, 0x8($sp)
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        // 0010E24C                 addiu   $a2, $sp, 0x20
        ctx->SetS32(6, ctx->GetS32(29) + 32);
        // 0010E250                 mul.s   $f12, $f12, $f12
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[12]);
        // 0010E254                 add.s   $f0, $f0, $f1
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // 0010E258                 ra = 0x0010E22C
        ctx->SetU64(31, 1106476ul);
        // 0010E25C                 add.s   $f12, $f0, $f12
        ctx->F[12] = Ps2Float.Add(ctx->F[0], ctx->F[12]);
        // 0010E260                 jal     sub_0010DB80
        sub_0010DB80(ctx, ram);
        // 0010E264                 nop

        // 0010E268                 lwc1    $f0, 0x20($sp)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        // 0010E26C                 lui     $at, 0x3f80
        ctx->SetS32(1, 1065353216);
        // 0010E270                 mtc1    $at, $f1
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // 0010E274                 add.s   $f0, $f0, $f1
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // 0010E278                 c.lt.s  $f20, $f0
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
        // 0010E27C                 bc1tl   $L0010E28C
        bool _l0010E27C = ctx->Cop1Condition;
        // 0010E280                 daddu   $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // v0 is 0 first and becomes 1 only when the length is not below the float sub_0010DB80
        // left at sp+0x20, plus 1.0. With a length of 5, a stored 3.0 gives 5 < 4 false, so v0 =
        // 1. A stored 4.5 gives 5 < 5.5, so v0 = 0.
        if (!_l0010E27C)
        {
            // 0010E284                 addiu   $v0, $zero, 0x1
            ctx->SetS32(2, 1);
        }
        // 0010E28C                 ld      $ra, 0x30($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        // 0010E294                 lwc1    $f20, 0x40($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        // 0010E298                 addiu   $sp, $sp, 0x50
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // 0010E29C                 jr      $ra
        // 0010E2A0                 nop
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // sp is raised by the same 80 it was lowered by, and OnReturn receives ra as reloaded from
        // sp+0x30.
        return;
    }

    /// <summary>
    /// This reads the three words at 0x50A910 (0x510000 - 0x56F0), copies them to sp+0, sp+4 and
    /// sp+8, and zeroes them. Each word is loaded before zero is stored over it, so moving a store
    /// earlier would lose that value. The first word is then walked toward the second in 4-byte
    /// steps.
    /// </summary>
    public static unsafe void sub_0010E268(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0010E268u, ctx, ram))
        {
            return;
        }

        // 0010E268                 addiu   $sp, $sp, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 0010E26C                 lui     $v0, 0x51
        ctx->SetS32(2, 5308416);
        // 0010E270                 sd      $ra, 0x30($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // 0010E274                 addiu   $a0, $v0, -0x56f0
        ctx->SetS32(4, ctx->GetS32(2) + -22256);
        // 0010E278                 lw      $a1, -0x56f0($v0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294945040u));
        // 0010E27C                 lw      $v1, 0x8($a0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        // 0010E280                 lw      $a2, 0x4($a0)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // 0010E284                 sw      $zero, -0x56f0($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294945040u, ctx->GetU32(0));
        // 0010E288                 sw      $v1, 0x8($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
        // 0010E28C                 sw      $zero, 0x8($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(0));
        // 0010E290                 sw      $a1, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
        // 0010E294                 sw      $a2, 0x4($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(6));
        // 0010E298                 sw      $zero, 0x4($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));
        // 0010E29C                 sltu    $v0, $a1, $a2
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0));
        // 0010E2A8                 daddu   $a0, $sp, $zero
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // 0010E2AC                 beq     $v0, $zero, $L0010E2BC
        bool _l0010E2AC = ctx->GetU64(2) == ctx->GetU64(0);
        // The first compare and step sit outside the loop, so when a1 is already at or above a2,
        // a1 is left unchanged.
        if (!_l0010E2AC)
        {
            // 0010E2B8                 addiu   $a1, $a1, 0x4
            ctx->SetS32(5, ctx->GetS32(5) + 4);
            // a1 advances by 4 while it is below a2 as an unsigned value, and nothing else is
            // written. Going from 0x100 to 0x10C, it stops at 0x10C. Going from 0x100 to 0x106, it
            // overshoots to 0x108.
            while (true)
            {
                // 0010E29C                 sltu    $v0, $a1, $a2
                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0));
                // 0010E2AC                 beq     $v0, $zero, $L0010E2BC
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }

                // 0010E2B8                 addiu   $a1, $a1, 0x4
                ctx->SetS32(5, ctx->GetS32(5) + 4);
            }
        }

        // 0010E2BC                 lw      $a0, 0x0($a0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // 0010E2C4                 bne     $a0, $zero, $L0010E2D4
        bool _l0010E2C4 = ctx->GetU64(4) == ctx->GetU64(0);
        // 0010E2C8                 ld      $ra, 0x30($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        if (!_l0010E2C4)
        {
            // 0010E2CC                 jal     sub_003C0540
            ctx->SetU64(31, 1106652ul);
            sub_003C0540(ctx, ram);
            // 0010E2D0                 ld      $ra, 0x30($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        }
        // 0010E2D4                 addiu   $sp, $sp, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // 0010E2D8                 jr      $ra
        // 0010E2DC                 nop
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// If the word at a0+0x7B4 already equals a1, only the saved registers are restored. Otherwise
    /// this calls two routines on the object, handles the byte at 0x667 when flag 0x80000 is set,
    /// stores a1 at 0x7B4, and may clear flag bit 1. s0 and s2 keep a0 and a1 because argument
    /// registers need not survive a call.
    /// </summary>
    public static unsafe void sub_0010E2E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0010E2E8u, ctx, ram))
        {
            return;
        }

        // 0010E2E8                 addiu   $sp, $sp, -0x50
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // 0010E2EC                 sq      $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // 0010E2F0                 sq      $s2, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        // 0010E2F4                 daddu   $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0010E2F8                 sq      $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // 0010E2FC                 daddu   $s2, $a1, $zero
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // 0010E300                 sd      $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // 0010E314                 lw      $v0, 0x7b4($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1972u));
        // 0010E318                 beq     $v0, $s2, $L0010E45C
        if (ctx->GetU64(2) == ctx->GetU64(18))
        {
            // 0010E358                 lq      $s0, 0x40($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        else
        {
            // 0010E31C                 jal     sub_0010AAC8
            ctx->SetU64(31, 1106712ul);
            sub_0010AAC8(ctx, ram);
            // 0010E320                 nop

            // 0010E324                 jal     sub_0010A930
            ctx->SetU64(31, 1106720ul);
            // 0010E328                 daddu   $a0, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // a0 is set again from s0 because sub_0010AAC8 may leave a0 changed.
            sub_0010A930(ctx, ram);
            // 0010E32C                 nop

            // 0010E330                 lw      $v0, 0x6ac($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
            // 0010E334                 lui     $v1, 0x8
            ctx->SetS32(3, 524288);
            // 0010E338                 sw      $zero, 0x4($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            // 0010E33C                 addiu   $a1, $zero, -0x1
            ctx->SetS32(5, -1);
            // 0010E340                 and     $v0, $v0, $v1
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            // 0010E344                 beq     $v0, $zero, $L0010E450
            bool _l0010E344 = ctx->GetU64(2) == ctx->GetU64(0);
            // 0010E34C                 sw      $zero, 0x1c8($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 456u, ctx->GetU32(0));
            // The word at 0x1C8 is zeroed on both paths because the store comes before the test.
            // With bit 0x80000 clear, only the byte at 0x667 is zeroed.
            if (!_l0010E344)
            {
                // 0010E348                 lbu     $v0, 0x667($s0)
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1639u));
                // 0010E350                 beq     $v0, $zero, $L0010E384
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // 0010E35C                 daddu   $a1, $v0, $zero
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                }
                // 0010E354                 addiu   $v0, $zero, -0x1
                ctx->SetS32(2, -1);
                // 0010E358                 beq     $a1, $v0, $L0010E3E8
                bool _l0010E358 = ctx->GetU64(5) == ctx->GetU64(2);
                // 0010E360                 daddu   $a2, $sp, $zero
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                // A zero byte at 0x667 leaves a1 at -1, so this block is skipped and neither that
                // byte nor bit 0x80000 is cleared. After the block's calls, the flags word is
                // reloaded, the byte is zeroed and the mask 0xFFF70000 | 0xFFFF = 0xFFF7FFFF
                // clears bit 0x80000 only.
                if (!_l0010E358)
                {
                    // 0010E364                 lw      $a0, 0x90($s0)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                    // 0010E368                 jal     sub_001C0238
                    ctx->SetU64(31, 1106784ul);
                    // 0010E36C                 ori     $a3, $sp, 0x4
                    ctx->SetU64(7, ctx->GetU64(29) | 4ul);
                    // a2 = sp and a3 = sp|4 point at the two output words. sp+4 was zeroed above.
                    // The word left at sp+0 is used as a pointer after the call.
                    sub_001C0238(ctx, ram);
                    // 0010E370                 lw      $v1, 0x0($sp)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    // 0010E374                 lui     $v0, 0x58
                    ctx->SetS32(2, 5767168);
                    // 0010E378                 addiu   $s1, $v0, 0x5560
                    ctx->SetS32(17, ctx->GetS32(2) + 21856);
                    // 0010E37C                 lw      $a1, 0x0($v1)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    // 0010E384                 jal     sub_0040D9C0
                    ctx->SetU64(31, 1106808ul);
                    // 0010E380                 daddu   $a0, $s1, $zero
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // a0 = 0x585560 (0x580000 + 0x5560), also kept in s1 so the follow-up call
                    // gets the same a0. a1 is the first word of the record that sp+0 points to.
                    sub_0040D9C0(ctx, ram);
                    // 0010E38C                 nop

                    // 0010E390                 beq     $v0, $zero, $L0010E3CC
                    bool _l0010E390 = ctx->GetU64(2) == ctx->GetU64(0);
                    // 0010E39C                 lw      $v0, 0x0($sp)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    if (!_l0010E390)
                    {
                        // 0010E3A0                 daddu   $a0, $s1, $zero
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // Both branches pass a0 = 0x585560, a2 = 1 and a1 = that same first word.
                        // Only the callee differs, chosen by whether sub_0040D9C0 returned zero.
                        ctx->SetS32(6, 1);
                        ctx->SetU64(31, 1106832ul);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        sub_0040DD78(ctx, ram);
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(6, 1);
                        // 0010E3B8                 jal     sub_0040DE70
                        ctx->SetU64(31, 1106856ul);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        sub_0040DE70(ctx, ram);
                    }

                    // 0010E3C4                 lw      $v1, 0x6ac($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                    // 0010E40C                 lui     $v0, 0xfff7
                    ctx->SetS32(2, -589824);
                    // 0010E414                 ori     $v0, $v0, 0xffff
                    ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                    // 0010E418                 sb      $zero, 0x667($s0)
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1639u, (byte)(ctx->GetU32(0)));
                    // 0010E400                 and     $v1, $v1, $v0
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                    // 0010E41C                 sw      $v1, 0x6ac($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(3));
                }
            }
            else
            {
                // 0010E420                 sb      $zero, 0x667($s0)
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1639u, (byte)(ctx->GetU32(0)));
            }

            // 0010E424                 lw      $v0, 0x94($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
            // 0010E428                 addiu   $v1, $zero, -0x1
            ctx->SetS32(3, -1);
            // 0010E42C                 sw      $s2, 0x7b4($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1972u, ctx->GetU32(18));
            // 0010E430                 addiu   $a0, $v0, 0x39c
            ctx->SetS32(4, ctx->GetS32(2) + 924);
            // 0010E434                 lw      $a1, 0x8($a0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
            // 0010E438                 beq     $a1, $v1, $L0010E464
            bool _l0010E438 = ctx->GetU64(5) == ctx->GetU64(3);
            // 0010E43C                 addiu   $v0, $zero, 0xd0
            ctx->SetS32(2, 208);
            // An index of -1 means no entry. v0 is then 0, so the bit test fails and the flags
            // word keeps bit 1. When bit 1 of the entry is set, the mask 0xFFFF0000 | 0xFFFD =
            // 0xFFFFFFFD clears only bit 1 of the flags.
            if (!_l0010E438)
            {
                // 0010E440                 lw      $v1, 0x4c($a0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
                // 0010E444                 mult    $a1, $v0
                long _l0010E444 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                // mult writes the low 32 bits of the 64-bit product to LO and the high 32 bits to
                // HI, each sign-extended, so code reading LO or HI afterwards sees the product. v0
                // takes only the low half. Index 3 times 208 gives 624, so the word read next sits
                // at the table base + 624 + 0x38, which is base + 680.
                ctx->LO = (ulong)(int)_l0010E444;
                ctx->HI = (ulong)(int)(_l0010E444 >> 32);
                ctx->SetS32(2, (int)_l0010E444);
                // 0010E448                 addu    $v0, $v0, $v1
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                // 0010E454                 lw      $v0, 0x38($v0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
            }
            else
            {
                // 0010E450                 daddu   $v0, $zero, $zero
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }

            // 0010E45C                 andi    $v0, $v0, 0x2
            ctx->SetU64(2, ctx->GetU64(2) & 2ul);
            // 0010E464                 beq     $v0, $zero, $L0010E358
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // 0010E358                 lq      $s0, 0x40($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            }
            else
            {
                // 0010E468                 lw      $v1, 0x6ac($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                // 0010E46C                 lui     $v0, 0xffff
                ctx->SetS32(2, -65536);
                // 0010E470                 ori     $v0, $v0, 0xfffd
                ctx->SetU64(2, ctx->GetU64(2) | 65533ul);
                // 0010E474                 and     $v1, $v1, $v0
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                // 0010E478                 sw      $v1, 0x6ac($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(3));
                // 0010E47C                 lq      $s0, 0x40($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            }
        }

        // 0010E354                 lq      $s1, 0x30($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 0010E358                 lq      $s2, 0x20($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 0010E364                 ld      $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // 0010E36C                 addiu   $sp, $sp, 0x50
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // 0010E370                 jr      $ra
        // 0010E374                 nop
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // Every path reloads s0 before reaching here, and s1, s2 and ra are restored from the
        // frame. s1 is restored even on paths that never changed it.
        return;
    }
}
