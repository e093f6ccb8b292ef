using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a base pointer in $4 and six halfword arguments in $5-$10. Each one is cut to its low
    /// 16 bits and sign-extended by the sll/sra pair, so $5 = 0x0001FFFF reaches $22 as -1. The
    /// 0xD0-byte frame saves $16-$23, $30 and $31 at sp+0x30..0xC0. It also keeps the sub_004778F0
    /// result at sp+0x20 for the check near the end.
    /// </summary>
    public static unsafe void sub_00477D28(CpuContext* ctx, byte* ram)
    {
        // --- Function prologue ---
        if (RuntimeDispatcher.CheckEntry(0x00477D28, ctx, ram)) return;

        // [0x00477D28]  addiu   $sp, $sp, -0xD0
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        // [0x00477D2C]  sll     $5, $5, 0x10
        ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
        // [0x00477D30]  sd      $16, 0x30($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(16));
        // [0x00477D34]  sll     $8, $8, 0x10
        ctx->SetS32(8, (int)ctx->GetU32(8) << 16);
        // [0x00477D38]  sd      $30, 0xB0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU64(30));
        // [0x00477D3C]  sll     $16, $9, 0x10
        ctx->SetS32(16, (int)ctx->GetU32(9) << 16);
        // [0x00477D40]  sd      $23, 0xA0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU64(23));
        // [0x00477D44]  sll     $10, $10, 0x10
        ctx->SetS32(10, (int)ctx->GetU32(10) << 16);
        // [0x00477D48]  sd      $22, 0x90($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(22));
        // [0x00477D4C]  sra     $16, $16, 0x10
        ctx->SetS32(16, ctx->GetS32(16) >> 16);
        // [0x00477D50]  sd      $21, 0x80($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(21));
        // [0x00477D54]  sra     $22, $5, 0x10
        ctx->SetS32(22, ctx->GetS32(5) >> 16);
        // [0x00477D58]  sd      $18, 0x50($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(18));
        // [0x00477D5C]  sra     $21, $8, 0x10
        ctx->SetS32(21, ctx->GetS32(8) >> 16);
        // [0x00477D60]  sd      $17, 0x40($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(17));
        // [0x00477D64]  daddu   $18, $4, $0
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // [0x00477D68]  sd      $20, 0x70($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(20));
        // [0x00477D6C]  sra     $23, $10, 0x10
        ctx->SetS32(23, ctx->GetS32(10) >> 16);
        // [0x00477D70]  sd      $19, 0x60($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(19));
        // [0x00477D74]  sll     $17, $6, 0x10
        ctx->SetS32(17, (int)ctx->GetU32(6) << 16);
        // [0x00477D78]  sd      $31, 0xC0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU64(31));
        // [0x00477D7C]  jal     0x004778F0
        ctx->SetU64(31, 0x00477D84ul);
        // [0x00477D80]  sll     $30, $7, 0x10
        ctx->SetS32(30, (int)ctx->GetU32(7) << 16);
        // The shift of $7 into $30 sits in the jal's delay slot, so it runs before the call. By
        // now all the arguments have been copied into saved registers, because argument registers
        // are not kept across calls.
        sub_004778F0(ctx, ram);
        // [0x00477D84]  sra     $19, $17, 0x10
        ctx->SetS32(19, ctx->GetS32(17) >> 16);
        // [0x00477D88]  sra     $20, $30, 0x10
        ctx->SetS32(20, ctx->GetS32(30) >> 16);
        // [0x00477D8C]  sw      $2, 0x20($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
        // [0x00477D90]  daddu   $4, $18, $0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // [0x00477D94]  daddu   $5, $22, $0
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        // [0x00477D98]  daddu   $6, $19, $0
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        // [0x00477D9C]  daddu   $7, $20, $0
        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
        // [0x00477DA0]  daddu   $8, $0, $0
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // [0x00477DA4]  jal     0x004779B0
        ctx->SetU64(31, 0x00477DACul);
        // [0x00477DA8]  daddu   $9, $0, $0
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        // Both sub_004779B0 calls get the same $5-$7, with $8 and $9 zero. Only the target
        // changes: base+0 here and base+0x28 next.
        sub_004779B0(ctx, ram);
        // [0x00477DAC]  addiu   $4, $18, 0x28
        ctx->SetS32(4, ctx->GetS32(18) + 40);
        // [0x00477DB0]  daddu   $5, $22, $0
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        // [0x00477DB4]  daddu   $6, $19, $0
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        // [0x00477DB8]  daddu   $7, $20, $0
        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
        // [0x00477DBC]  daddu   $8, $0, $0
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // [0x00477DC0]  jal     0x004779B0
        ctx->SetU64(31, 0x00477DC8ul);
        // [0x00477DC4]  daddu   $9, $0, $0
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004779B0(ctx, ram);
        // [0x00477DC8]  addiu   $4, $18, 0x60
        ctx->SetS32(4, ctx->GetS32(18) + 96);
        // [0x00477DCC]  daddu   $5, $22, $0
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        // [0x00477DD0]  daddu   $6, $19, $0
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        // [0x00477DD4]  daddu   $7, $20, $0
        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
        // [0x00477DD8]  daddu   $8, $21, $0
        ctx->SetU64(8, ctx->GetU64(21) + ctx->GetU64(0));
        // [0x00477DDC]  jal     0x00478748
        ctx->SetU64(31, 0x00477DE4ul);
        // [0x00477DE0]  daddu   $9, $16, $0
        ctx->SetU64(9, ctx->GetU64(16) + ctx->GetU64(0));
        // $9 is reloaded from $16 after the call, since the callee may change it. That way the
        // base+0x150 call sees the same $9 as the base+0x60 one.
        sub_00478748(ctx, ram);
        // [0x00477DE4]  daddu   $9, $16, $0
        ctx->SetU64(9, ctx->GetU64(16) + ctx->GetU64(0));
        // [0x00477DE8]  addiu   $4, $18, 0x150
        ctx->SetS32(4, ctx->GetS32(18) + 336);
        // [0x00477DEC]  daddu   $5, $22, $0
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        // [0x00477DF0]  daddu   $6, $19, $0
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        // [0x00477DF4]  daddu   $7, $20, $0
        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
        // [0x00477DF8]  jal     0x00478748
        ctx->SetU64(31, 0x00477E00ul);
        // [0x00477DFC]  daddu   $8, $21, $0
        ctx->SetU64(8, ctx->GetU64(21) + ctx->GetU64(0));
        sub_00478748(ctx, ram);
        // [0x00477E00]  sra     $2, $17, 0x11
        ctx->SetS32(2, ctx->GetS32(17) >> 17);
        // $23 is the sign-extended low half of the $10 argument. Any nonzero value adds the two
        // sub_00478930 calls and later selects 14 instead of 8 in the words at base+0x50 and
        // base+0x140. Inside, $16 and $17 become 2048 minus half of the $6 and $7 arguments: 640
        // and 448 give 1728 and 1824. The stack words at sp+0, +8 and +0x10 are zeroed again
        // before each call, whatever the first call left there.
        if (ctx->GetU64(23) != ctx->GetU64(0))
        {
            // [0x00477E0C]  ori     $16, $0, 0x800
            ctx->SetS32(16, 2048);
            // [0x00477E10]  sra     $17, $30, 0x11
            ctx->SetS32(17, ctx->GetS32(30) >> 17);
            // [0x00477E14]  sw      $0, 0x0($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            // [0x00477E18]  subu    $17, $16, $17
            ctx->SetS32(17, ctx->GetS32(16) - ctx->GetS32(17));
            // [0x00477E1C]  sw      $0, 0x8($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
            // [0x00477E20]  subu    $16, $16, $2
            ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(2));
            // [0x00477E24]  addiu   $4, $18, 0xE0
            ctx->SetS32(4, ctx->GetS32(18) + 224);
            // [0x00477E28]  sw      $0, 0x10($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
            // [0x00477E2C]  daddu   $5, $21, $0
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            // [0x00477E30]  daddu   $6, $16, $0
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            // [0x00477E34]  daddu   $7, $17, $0
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
            // [0x00477E38]  daddu   $8, $19, $0
            ctx->SetU64(8, ctx->GetU64(19) + ctx->GetU64(0));
            // [0x00477E3C]  daddu   $9, $20, $0
            ctx->SetU64(9, ctx->GetU64(20) + ctx->GetU64(0));
            // [0x00477E40]  daddu   $10, $0, $0
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            // [0x00477E44]  jal     0x00478930
            ctx->SetU64(31, 0x00477E4Cul);
            // [0x00477E48]  daddu   $11, $0, $0
            ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00478930(ctx, ram);
            // [0x00477E4C]  daddu   $5, $21, $0
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            // [0x00477E50]  daddu   $6, $16, $0
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            // [0x00477E54]  daddu   $7, $17, $0
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
            // [0x00477E58]  sw      $0, 0x0($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            // [0x00477E5C]  sw      $0, 0x8($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
            // [0x00477E60]  addiu   $4, $18, 0x1D0
            ctx->SetS32(4, ctx->GetS32(18) + 464);
            // [0x00477E64]  sw      $0, 0x10($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
            // [0x00477E68]  daddu   $8, $19, $0
            ctx->SetU64(8, ctx->GetU64(19) + ctx->GetU64(0));
            // [0x00477E6C]  daddu   $9, $20, $0
            ctx->SetU64(9, ctx->GetU64(20) + ctx->GetU64(0));
            // [0x00477E70]  daddu   $10, $0, $0
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            // [0x00477E74]  jal     0x00478930
            ctx->SetU64(31, 0x00477E7Cul);
            // [0x00477E78]  daddu   $11, $0, $0
            ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00478930(ctx, ram);
        }
        // Register 0 is zero, so this clears all 128 bits of $2. The two quadword stores then zero
        // base+0x50..0x5F and base+0x140..0x14F before those fields are read back and rebuilt.
        ctx->SetVec(2, ctx->GetVec(0) | ctx->GetVec(0));
        // [0x00477E80]  ori     $9, $0, 0xE
        ctx->SetS32(9, 14);
        // [0x00477E84]  sq      $2, 0x50($18)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(18) + 80u, ctx->GetVec(2));
        // Mask keeping bit 15 and above, so the low 15 bits of the read-back words are cleared.
        ctx->SetS32(5, -32768);
        // [0x00477E8C]  sq      $2, 0x140($18)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(18) + 320u, ctx->GetVec(2));
        // [0x00477E90]  ori     $3, $0, 0x8
        ctx->SetS32(3, 8);
        // [0x00477E94]  ld      $4, 0x50($18)
        ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) + 80u));
        // [0x00477E98]  ori     $2, $0, 0x8
        ctx->SetS32(2, 8);
        // [0x00477E9C]  ld      $6, 0x140($18)
        ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) + 320u));
        // [0x00477EA0]  movn    $2, $9, $23
        if (ctx->GetU64(23) != 0ul) { ctx->SetU64(2, ctx->GetU64(9)); }
        // [0x00477EA4]  and     $4, $4, $5
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(5));
        // [0x00477EA8]  movn    $3, $9, $23
        if (ctx->GetU64(23) != 0ul) { ctx->SetU64(3, ctx->GetU64(9)); }
        // [0x00477EAC]  and     $6, $6, $5
        ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(5));
        // [0x00477EB0]  or      $4, $4, $2
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
        // [0x00477EB4]  or      $6, $6, $3
        ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(3));
        // Bit 15 (0x8000), or-ed into both rebuilt words.
        ctx->SetU64(2, ctx->GetU64(0) | 32768ul);
        // [0x00477EBC]  ld      $7, 0x58($18)
        ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) + 88u));
        // [0x00477EC0]  or      $6, $6, $2
        ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(2));
        // [0x00477EC4]  ld      $8, 0x148($18)
        ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) + 328u));
        // [0x00477EC8]  or      $4, $4, $2
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
        // -1 shifted right logically by 4. The and with it clears bits 60-63, so the or of bit 60
        // below leaves that field at exactly 1. Because the words were just zeroed, base+0x50 and
        // base+0x140 end as 0x1000000000008008, or 0x100000000000800E when $23 is nonzero.
        ctx->SetS32(3, -1);
        // [0x00477ED0]  dsrl    $3, $3, 4
        ctx->SetU64(3, ctx->GetU64(3) >> 4);
        // Clears the low 4 bits of the words at base+0x58 and base+0x148, which then take 14 from
        // $9. Both lie inside the zeroed quadwords, so each ends as 0xE.
        ctx->SetS32(5, -16);
        // 0x8000 shifted left by 45 is bit 60.
        ctx->SetU64(2, ctx->GetU64(0) | 32768ul);
        // [0x00477EDC]  dsll    $2, $2, 45
        ctx->SetU64(2, ctx->GetU64(2) << 45);
        // [0x00477EE0]  and     $6, $6, $3
        ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(3));
        // [0x00477EE4]  and     $4, $4, $3
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
        // [0x00477EE8]  and     $8, $8, $5
        ctx->SetU64(8, ctx->GetU64(8) & ctx->GetU64(5));
        // [0x00477EEC]  and     $7, $7, $5
        ctx->SetU64(7, ctx->GetU64(7) & ctx->GetU64(5));
        // [0x00477EF0]  or      $6, $6, $2
        ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(2));
        // [0x00477EF4]  or      $4, $4, $2
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
        // [0x00477EF8]  or      $8, $8, $9
        ctx->SetU64(8, ctx->GetU64(8) | ctx->GetU64(9));
        // [0x00477EFC]  or      $7, $7, $9
        ctx->SetU64(7, ctx->GetU64(7) | ctx->GetU64(9));
        // [0x00477F00]  sd      $4, 0x50($18)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(18) + 80u, ctx->GetU64(4));
        // [0x00477F04]  sd      $6, 0x140($18)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(18) + 320u, ctx->GetU64(6));
        // [0x00477F08]  daddu   $4, $22, $0
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        // [0x00477F0C]  sd      $7, 0x58($18)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(18) + 88u, ctx->GetU64(7));
        // [0x00477F10]  daddu   $5, $19, $0
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        // [0x00477F14]  daddu   $6, $20, $0
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        // [0x00477F18]  jal     0x00478680
        ctx->SetU64(31, 0x00477F20ul);
        // [0x00477F1C]  sd      $8, 0x148($18)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(18) + 328u, ctx->GetU64(8));
        // The store to base+0x148 sits in the delay slot and completes before the call.
        // sub_00478680 gets the first three halfword arguments, and its $2 is kept in $6 for the
        // update below.
        sub_00478680(ctx, ram);
        // [0x00477F20]  lw      $3, 0x20($sp)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        // [0x00477F24]  daddu   $6, $2, $0
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        // [0x00477F28]  ori     $4, $0, 0x1
        ctx->SetS32(4, 1);
        // [0x00477F2C]  dsll    $4, $4, 32
        ctx->SetU64(4, ctx->GetU64(4) << 32);
        // [0x00477F30]  ori     $4, $4, 0x1
        ctx->SetU64(4, ctx->GetU64(4) | 1ul);
        // [0x00477F34]  ld      $2, 0x0($3)
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3)));
        // [0x00477F38]  ori     $3, $0, 0xFFFF
        ctx->SetU64(3, ctx->GetU64(0) | 65535ul);
        // [0x00477F3C]  dsll    $3, $3, 32
        ctx->SetU64(3, ctx->GetU64(3) << 32);
        // [0x00477F40]  ori     $3, $3, 0xFFFF
        ctx->SetU64(3, ctx->GetU64(3) | 65535ul);
        // [0x00477F44]  and     $2, $2, $3
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        // [0x00477F48]  lw      $3, 0x20($sp)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        // The 64-bit word at the pointer saved from sub_004778F0 is masked to 0x0000FFFF0000FFFF.
        // It is then compared with 0x0000000100000001, so both 32-bit halves must have 1 in their
        // low 16 bits.
        bool skipUpdate = false;
        if (ctx->GetU64(2) != ctx->GetU64(4))
        {
            // [0x00477F50]  lh      $2, 0x0($3)
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
            // When that test fails, the update still runs if the signed halfword at the same
            // pointer is zero. Only a nonzero halfword skips it.
            skipUpdate = !(ctx->GetU64(2) == ctx->GetU64(0));
            // [0x00477F54]  ld      $31, 0xC0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192u));
        }
        // $6 becomes half the sub_00478680 result; the shift is arithmetic, so -3 becomes -2. Its
        // low 9 bits replace bits 0-8 of the words at base+0x38 and base+0x60. The sll/sra on $2
        // keeps those same 9 bits, so both fields match. A result of 300 writes 150 (0x096), and
        // -2 writes 0x1FF.
        if (!skipUpdate)
        {
            // [0x00477F58]  sra     $6, $6, 1
            ctx->SetS32(6, ctx->GetS32(6) >> 1);
            // [0x00477F5C]  ld      $4, 0x38($18)
            ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) + 56u));
            // [0x00477F60]  ld      $3, 0x60($18)
            ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) + 96u));
            // [0x00477F64]  sll     $2, $6, 16
            ctx->SetS32(2, (int)ctx->GetU32(6) << 16);
            // Mask clearing bits 0-8; the rest of each word is left unchanged.
            ctx->SetS32(5, -512);
            // [0x00477F70]  sra     $2, $2, 16
            ctx->SetS32(2, ctx->GetS32(2) >> 16);
            // [0x00477F74]  and     $3, $3, $5
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
            // [0x00477F78]  and     $2, $2, 0x1FF
            ctx->SetU64(2, ctx->GetU64(2) & 511ul);
            // [0x00477F7C]  and     $4, $4, $5
            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(5));
            // [0x00477F80]  and     $6, $6, 0x1FF
            ctx->SetU64(6, ctx->GetU64(6) & 511ul);
            // [0x00477F84]  or      $4, $4, $2
            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
            // [0x00477F88]  or      $3, $3, $6
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(6));
            // [0x00477F90]  sd      $3, 0x60($18)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(18) + 96u, ctx->GetU64(3));
            // [0x00477F94]  sd      $4, 0x38($18)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(18) + 56u, ctx->GetU64(4));
            // $31 is reloaded from sp+0xC0 on every path. The return below therefore uses the
            // caller's address, not whatever the nested calls left in $31.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192u));
        }
        // [0x00477F6C]  ld      $30, 0xB0($sp)
        ctx->SetU64(30, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176u));
        // [0x00477F8C]  ld      $23, 0xA0($sp)
        ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
        // [0x00477F98]  ld      $22, 0x90($sp)
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        // [0x00477F9C]  ld      $21, 0x80($sp)
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
        // [0x00477FA0]  ld      $20, 0x70($sp)
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        // [0x00477FA4]  ld      $19, 0x60($sp)
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        // [0x00477FA8]  ld      $18, 0x50($sp)
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        // [0x00477FAC]  ld      $17, 0x40($sp)
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        // [0x00477FB0]  ld      $16, 0x30($sp)
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        // [0x00477FB4]  addiu   $sp, $sp, 0xD0
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        // $sp is back by the same 208 bytes taken in the prologue. Control goes to the runtime at
        // the caller's return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Bit 0 of $5 selects one of two slots in the block at $4, and higher bits are ignored.
    /// sub_004785C0 gets base + bit*40, so base or base+0x28. sub_00478A38 gets base+0x140 when the
    /// bit is set and base+0x50 when clear. $5 = 3 picks base+0x28 and base+0x140.
    /// </summary>
    public static unsafe void sub_00477FC0(CpuContext* ctx, byte* ram)
    {
        // --- Function prologue ---
        if (RuntimeDispatcher.CheckEntry(0x00477FC0, ctx, ram)) return;

        // [0x00477FC0]  addiu   $sp, $sp, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // [0x00477FC4]  sd      $17, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
        // [0x00477FC8]  daddu   $17, $4, $0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // [0x00477FCC]  sd      $16, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        // [0x00477FD0]  andi    $16, $5, 0x1
        ctx->SetU64(16, ctx->GetU64(5) & 1ul);
        // [0x00477FD4]  ori     $4, $0, 0x28
        ctx->SetS32(4, 40);
        // [0x00477FD8]  mult    $16, $4
        {
            // Signed 32x32 to 64-bit product. LO takes the low half and HI the high half, each
            // sign-extended. The factors are 0 or 1 and 40, so HI is always 0 here.
            long _m64 = (long)ctx->GetS32(16) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)_m64; ctx->HI = (ulong)(int)(_m64 >> 32);
        }
        // [0x00477FDC]  sd      $31, 0x20($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // [0x00477FE0]  jal     0x004785C0
        ctx->SetU64(31, 0x00477FE8ul);
        // [0x00477FE4]  mflo    $2
        ctx->SetS32(2, (int)ctx->LO);
        // This is the jal's delay slot, so it runs before the call. Without it, sub_004785C0 would
        // get 40 in $4 rather than the slot address.
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(17));
        sub_004785C0(ctx, ram);
        // [0x00477FE8]  bne     $16, $0, $L_00478004
        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x00477FF8ul);
            // [0x00477FFC]  addiu   $4, $17, 0x140
            ctx->SetS32(4, ctx->GetS32(17) + 320);
            sub_00478A38(ctx, ram);
        }
        else
        {
            ctx->SetU64(31, 0x00478008ul);
            // [0x00477FEC]  addiu   $4, $17, 0x50
            ctx->SetS32(4, ctx->GetS32(17) + 80);
            sub_00478A38(ctx, ram);
        }
        // [0x00478014]  ld      $31, 0x20($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        // [0x00478018]  ld      $17, 0x10($sp)
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // [0x0047801C]  ld      $16, 0x0($sp)
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // [0x00478020]  jr      $31
        // [0x00478024]  addiu   $sp, $sp, 0x30
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Gets a block pointer from sub_004778F0 and keeps it in $16. The result in $2 is 1 unless the
    /// signed halfword at offset 0 of the block equals 1. In that case it is bit 13 of a status
    /// value, so 0 or 1. The word at offset 8 chooses where that value comes from.
    /// </summary>
    public static unsafe void sub_00478020(CpuContext* ctx, byte* ram)
    {
        // --- Function prologue ---
        if (RuntimeDispatcher.CheckEntry(0x00478020, ctx, ram)) return;

        // [0x00478020]  addiu   $sp, $sp, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // [0x00478024]  sd      $16, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        // [0x00478028]  sd      $31, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // [0x0047802C]  jal     0x004778F0
        ctx->SetU64(31, 0x00478034ul);
        // [0x00478030]  nop
        sub_004778F0(ctx, ram);
        // [0x00478034]  daddu   $16, $2, $0
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // [0x00478038]  lw      $2, 0x8($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        // When the word at offset 8 is zero, sub_004829F0 is called and its $2 is discarded. The
        // status is then read directly from the fixed address built in $3. When it is nonzero, the
        // status is the $2 returned by sub_00482A80.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // [0x00478044]  jal     0x004829F0
            ctx->SetU64(31, 0x0047804Cul);
            // [0x00478048]  nop
            sub_004829F0(ctx, ram);
            // [0x0047804C]  lh      $3, 0x0($16)
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
            // [0x00478050]  ori     $2, $0, 0x1
            ctx->SetS32(2, 1);
            // [0x00478058]  ld      $31, 0x10($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            // Only a halfword of exactly 1 replaces the default 1 in $2.
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                // [0x0047805C]  lui     $3, 0x1200
                ctx->SetS32(3, 301989888);
                // [0x00478060]  ori     $3, $3, 0x1000
                ctx->SetU64(3, ctx->GetU64(3) | 4096ul);
                // [0x00478064]  ld      $2, 0x0($3)
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3)));
                // The logical shift followed by the and with 1 isolates bit 13.
                ctx->SetU64(2, ctx->GetU64(2) >> 13);
                // [0x0047806C]  andi    $2, $2, 0x1
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                // Shifting left and then arithmetic right by 32 sign-extends the low 32 bits into
                // the full register. For 0 or 1 the value is unchanged.
                ctx->SetU64(2, ctx->GetU64(2) << 32);
                ctx->SetS64(2, ctx->GetS64(2) >> 32);
            }
        }
        else
        {
            // [0x0047808C]  jal     0x00482A80
            ctx->SetU64(31, 0x00478094ul);
            // [0x00478090]  nop
            sub_00482A80(ctx, ram);
            // [0x00478094]  dsra    $2, $2, 13
            ctx->SetS64(2, ctx->GetS64(2) >> 13);
            // [0x00478098]  lh      $3, 0x0($16)
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
            // [0x0047809C]  andi    $4, $2, 0x1
            ctx->SetU64(4, ctx->GetU64(2) & 1ul);
            // [0x004780A0]  ori     $2, $0, 0x1
            ctx->SetS32(2, 1);
            // [0x004780A8]  ld      $31, 0x10($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                // $4 already holds bit 13 of the sub_00482A80 result, since the arithmetic shift
                // and the and with 1 give the same bit. It is widened the same way as in the other
                // path.
                ctx->SetU64(2, ctx->GetU64(4) << 32);
                ctx->SetS64(2, ctx->GetS64(2) >> 32);
            }
        }
        // [0x004780B4]  ld      $16, 0x0($sp)
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // [0x004780B8]  jr      $31
        // [0x004780BC]  addiu   $sp, $sp, 0x20
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // $31 was reloaded on both paths before the test on the halfword.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// No frame and no OnReturn here. The low halfwords of $6, $7 and $8 are left shifted up by 16,
    /// and $13 takes the sign-extended low half of $7, so $7 = 0x0001FFFE gives -2. Control then
    /// passes to sub_004780C8 through the unconditional branch.
    /// </summary>
    public static unsafe void sub_004780B8(CpuContext* ctx, byte* ram)
    {
        // --- Function prologue ---
        if (RuntimeDispatcher.CheckEntry(0x004780B8, ctx, ram)) return;

        // [0x004780B8]  sll     $7, $7, 0x10
        ctx->SetS32(7, (int)ctx->GetU32(7) << 16);
        // [0x004780BC]  sll     $6, $6, 0x10
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        // [0x004780C0]  sll     $8, $8, 0x10
        ctx->SetS32(8, (int)ctx->GetU32(8) << 16);
        // [0x004780C4]  sra     $13, $7, 0x10
        ctx->SetS32(13, ctx->GetS32(7) >> 16);
        // [0x004780C8]  b       $L_004780C8
        // [0x004780CC]  nop
        sub_004780C8(ctx, ram);
    }

}
