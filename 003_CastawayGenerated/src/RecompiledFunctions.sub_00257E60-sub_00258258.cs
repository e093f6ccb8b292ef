using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function at 0x00257E60
    public static unsafe void sub_00257E60(CpuContext* ctx, byte* ram)
    {
        // Writes a fixed address into the word at $a0. Only when bit 0 of $a1 is set does it then
        // call sub_003C0480 with $a0 unchanged; higher bits of $a1 are ignored.
        if (RuntimeDispatcher.CheckEntry(0x00257E60, ctx, ram)) return;

        // 00257E60 lui     $v0, 0x4C
        ctx->SetS32(2, (int)0x004C0000);
        // 00257E64 addiu   $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 00257E68 addiu   $v0, $v0, -0x31B8
        ctx->SetS32(2, ctx->GetS32(2) + -12728);
        // 00257E6C sd      $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00257E70 andi    $a1, $a1, 1
        ctx->SetU64(5, ctx->GetU64(5) & 0x1UL);
        // 00257E74 beqz    $a1, loc_257E84
        int _cmp00257E74 = ctx->GetU64(5) == ctx->GetU64(0) ? 1 : 0;
        // 00257E78 sw      $v0, 0($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        // The store ran in the branch delay slot, so the word at $a0 is written whether or not the
        // call happens.
        if (!(_cmp00257E74 != 0))
        {
            // 00257E7C jal     sub_3C0480
            ctx->SetU64(31, 2457220);
            // $ra = 2457220 = 0x257E84, the epilogue after the delay slot. $ra was saved at 0($sp)
            // first because this overwrites it.
            sub_003C0480(ctx, ram);
        }
        // 00257E84 ld      $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00257E8C addiu   $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // Function at 0x00257E90
    public static unsafe void sub_00257E90(CpuContext* ctx, byte* ram)
    {
        // Always returns 0 in $v0 and changes no other register or memory.
        if (RuntimeDispatcher.CheckEntry(0x00257E90, ctx, ram)) return;

        // daddu   $v0, $0, $0
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // Function at 0x00257E98
    public static unsafe void sub_00257E98(CpuContext* ctx, byte* ram)
    {
        // Always returns 0 in $v0 and changes no other register or memory.
        if (RuntimeDispatcher.CheckEntry(0x00257E98, ctx, ram)) return;

        // daddu   $v0, $0, $0
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // Function at 0x00257EA0
    public static unsafe void sub_00257EA0(CpuContext* ctx, byte* ram)
    {
        // Same as sub_00257E60 with a different fixed address.
        if (RuntimeDispatcher.CheckEntry(0x00257EA0, ctx, ram)) return;

        // 00257EA0 lui     $v0, 0x4C
        ctx->SetS32(2, (int)0x004C0000);
        // 00257EA4 addiu   $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 00257EA8 addiu   $v0, $v0, -0x3238
        ctx->SetS32(2, ctx->GetS32(2) + -12856);
        // 00257EAC sd      $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00257EB0 andi    $a1, $a1, 1
        ctx->SetU64(5, ctx->GetU64(5) & 0x1UL);
        // 00257EB4 beqz    $a1, loc_257EC4
        int _cmp00257EB4 = ctx->GetU64(5) == ctx->GetU64(0) ? 1 : 0;
        // 00257EB8 sw      $v0, 0($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        if (!(_cmp00257EB4 != 0))
        {
            // 00257EBC jal     sub_3C0480
            ctx->SetU64(31, 2457284);
            sub_003C0480(ctx, ram);
        }
        // 00257EC4 ld      $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00257ECC addiu   $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // Function at 0x00257ED0
    public static unsafe void sub_00257ED0(CpuContext* ctx, byte* ram)
    {
        // Same as sub_00257E60, but the word written is at $a0 + 4.
        if (RuntimeDispatcher.CheckEntry(0x00257ED0, ctx, ram)) return;

        // 00257ED0 addiu   $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 00257ED4 lui     $v0, 0x4C
        ctx->SetS32(2, (int)0x004C0000);
        // 00257ED8 sd      $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00257EDC addiu   $v0, $v0, -0x3348
        ctx->SetS32(2, ctx->GetS32(2) + -13128);
        // 00257EE0 andi    $a1, $a1, 1
        ctx->SetU64(5, ctx->GetU64(5) & 0x1UL);
        // 00257EE4 beqz    $a1, loc_257EF4
        int _cmp00257EE4 = ctx->GetU64(5) == ctx->GetU64(0) ? 1 : 0;
        // 00257EE8 sw      $v0, 4($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
        if (!(_cmp00257EE4 != 0))
        {
            // 00257EEC jal     sub_3C0480
            ctx->SetU64(31, 2457332);
            sub_003C0480(ctx, ram);
        }
        // 00257EF4 ld      $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00257EFC addiu   $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // Function at 0x00257F00
    public static unsafe void sub_00257F00(CpuContext* ctx, byte* ram)
    {
        // Same as sub_00257E60 with a different fixed address.
        if (RuntimeDispatcher.CheckEntry(0x00257F00, ctx, ram)) return;

        // 00257F00 lui     $v0, 0x4C
        ctx->SetS32(2, (int)0x004C0000);
        // 00257F04 addiu   $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 00257F08 addiu   $v0, $v0, -0x33D0
        ctx->SetS32(2, ctx->GetS32(2) + -13264);
        // 00257F0C sd      $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00257F10 andi    $a1, $a1, 1
        ctx->SetU64(5, ctx->GetU64(5) & 0x1UL);
        // 00257F14 beqz    $a1, loc_257F24
        int _cmp00257F14 = ctx->GetU64(5) == ctx->GetU64(0) ? 1 : 0;
        // 00257F18 sw      $v0, 0($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        if (!(_cmp00257F14 != 0))
        {
            // 00257F1C jal     sub_3C0480
            ctx->SetU64(31, 2457380);
            sub_003C0480(ctx, ram);
        }
        // 00257F24 ld      $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00257F2C addiu   $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // Function at 0x00257F30
    public static unsafe void sub_00257F30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00257F30, ctx, ram)) return;

        // Binary search over 8-byte records in [$a0, $a1). The key is the signed 16-bit value at
        // offset 4 of each record, matched against $a2, and the records must be sorted ascending
        // by it. The probe index is count/2, so with 5 records it lands at $a0 + 16. A larger key
        // moves $a0 just past the probe. A smaller key makes the probe the new end.
        while (true)
        {
            // subu    $a3, $a1, $a0
            ctx->SetS32(7, ctx->GetS32(5) - ctx->GetS32(4));
            // sra     $v1, $a3, 3
            ctx->SetS32(3, ctx->GetS32(7) >> 3);
            // bgtz    $v1
            int _cmp00257F3C = ctx->GetS64(3) > 0L ? 1 : 0;
            // li      $v0, 1
            ctx->SetS32(2, 1);
            // Whole-record count is zero or negative (empty range, or $a1 below $a0), so the
            // result is 0. The shift drops any trailing partial record.
            if (!(_cmp00257F3C != 0))
            {
                // daddu   $v0, $0, $0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
                return;
            }
            // beq     $v1, $v0
            if (!(ctx->GetU64(3) == ctx->GetU64(2)))
            {
                // srl     $v0, $a3, 31
                ctx->SetS32(2, (int)ctx->GetU32(7) >>> 31);
            }
            else
            {
                // lh      $v1, 4($a0)
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 4u));
                // daddu   $v0, $0, $0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                // xor     $v1, $v1, $a2
                ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(6));
                // movz    $v0, $a0, $v1
                if (ctx->GetU64(3) == 0ul)
                    ctx->SetU64(2, ctx->GetU64(4));
                // With one record left, $v0 becomes its address only if its key equals $a2 in all
                // 64 bits, otherwise 0. $a2 must hold the key as lh would load it, e.g. -1 for
                // 0xFFFF.
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
                return;
            }
            // addu    $v0, $v1, $v0
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            // sra     $v0, $v0, 1
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            // sll     $v0, $v0, 3
            ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
            // addu    $v0, $a0, $v0
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
            // lh      $v1, 4($v0)
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
            // subu    $v1, $a2, $v1
            ctx->SetS32(3, ctx->GetS32(6) - ctx->GetS32(3));
            // beqz    $v1
            if (ctx->GetU64(3) == ctx->GetU64(0))
                break;
            // bgtz    $v1
            if (!(ctx->GetS64(3) > 0L))
            {
                // or      $a1, $v0, $0
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                // addiu   $a0, $v0, 8
                ctx->SetS32(4, ctx->GetS32(2) + 8);
            }
        }

        // Reached only through the break, so $v0 still holds the matching record's address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // Function at 0x00257FA0
    public static unsafe void sub_00257FA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00257FA0, ctx, ram)) return;

        // This is the same search as sub_00257F30, but over 16-byte records keyed by the 32-bit
        // word at offset 0. With 5 records the first probe is at $a0 + 32.
        while (true)
        {
            // subu    $a3, $a1, $a0
            ctx->SetS32(7, ctx->GetS32(5) - ctx->GetS32(4));
            // sra     $v1, $a3, 4
            ctx->SetS32(3, ctx->GetS32(7) >> 4);
            // bgtz    $v1
            int _cmp00257FAC = ctx->GetS64(3) > 0L ? 1 : 0;
            // li      $v0, 1
            ctx->SetS32(2, 1);
            // Fewer than one whole 16-byte record in range gives 0.
            if (!(_cmp00257FAC != 0))
            {
                // daddu   $v0, $0, $0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
                return;
            }
            // beq     $v1, $v0
            if (!(ctx->GetU64(3) == ctx->GetU64(2)))
            {
                // srl     $v0, $a3, 31
                ctx->SetS32(2, (int)ctx->GetU32(7) >>> 31);
            }
            else
            {
                // lw      $v1, 0($a0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                // daddu   $v0, $0, $0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                // xor     $v1, $v1, $a2
                ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(6));
                // movz    $v0, $a0, $v1
                if (ctx->GetU64(3) == 0ul)
                    ctx->SetU64(2, ctx->GetU64(4));
                // With one record left, the result is its address only when the full 64-bit $a2
                // equals the loaded word, else 0.
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
                return;
            }
            // addu    $v0, $v1, $v0
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            // sra     $v0, $v0, 1
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            // sll     $v0, $v0, 4
            ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
            // addu    $v0, $a0, $v0
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
            // lw      $v1, 0($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            // subu    $v1, $a2, $v1
            ctx->SetS32(3, ctx->GetS32(6) - ctx->GetS32(3));
            // beqz    $v1
            if (ctx->GetU64(3) == ctx->GetU64(0))
                break;
            // bgtz    $v1
            if (!(ctx->GetS64(3) > 0L))
            {
                // or      $a1, $v0, $0
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                // addiu   $a0, $v0, 0x10
                ctx->SetS32(4, ctx->GetS32(2) + 16);
            }
        }

        // Only the break leads here, with $v0 set to the matching record.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // Function at 0x00258010
    public static unsafe void sub_00258010(CpuContext* ctx, byte* ram)
    {
        // Forwards every argument register unchanged to sub_001DF498 and returns its $v0. The
        // 16-byte frame only keeps $ra across the call.
        if (RuntimeDispatcher.CheckEntry(0x00258010, ctx, ram)) return;

        // addiu   $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // sd      $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // jal     sub_1DF498
        ctx->SetU64(31, 2457632);
        sub_001DF498(ctx, ram);
        // ld      $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu   $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // Function at 0x00258030
    public static unsafe void sub_00258030(CpuContext* ctx, byte* ram)
    {
        // Fills a block at $sp with a fixed address at 0, incoming $a0 at 4 and incoming $a2 at 8.
        // It then calls sub_001DF118 with $a0 = $sp+16, $a1 = $sp, $a2 = incoming $t0 and $a3 =
        // incoming $a1. $t0 gets incoming $a3 sign-extended from 16 bits, so 0x0001FFFF becomes
        // -1. Incoming $a2 is copied to $v1 first because $a2 is reused.
        if (RuntimeDispatcher.CheckEntry(0x00258030, ctx, ram)) return;

        // addu    $v1, $a2, $0
        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
        // addiu   $sp, $sp, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // addu    $a2, $t0, $0
        ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
        // lui     $v0, 0x4C
        ctx->SetS32(2, (int)0x004C0000);
        // sll     $t0, $a3, 16
        ctx->SetS32(8, (int)ctx->GetU32(7) << 16);
        // sw      $a0, 4($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(4));
        // addu    $a3, $a1, $0
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        // addiu   $v0, $v0, -0x33F8
        ctx->SetS32(2, ctx->GetS32(2) + -13304);
        // sq      $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // addiu   $a0, $sp, 0x10
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        // sd      $ra, 0x20($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // addu    $a1, $sp, $0
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // sra     $t0, $t0, 16
        ctx->SetS32(8, ctx->GetS32(8) >> 16);
        // sw      $v0, 0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        // jal     sub_1DF118
        ctx->SetU64(31, 2457712);
        // sw      $v1, 8($sp) (delay slot)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
        // The delay-slot store above has completed the block before this call runs.
        sub_001DF118(ctx, ram);
        // addu    $s0, $v0, $0
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // addu    $a0, $sp, $0
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // jal     sub_1DF498
        ctx->SetU64(31, 2457728);
        // li      $a1, 2 (delay slot)
        ctx->SetS32(5, 2);
        // sub_001DF498 receives the same stack block with $a1 = 2. The first call's result waits
        // in $s0, which was saved with sq because it must survive this call.
        sub_001DF498(ctx, ram);
        // addu    $v0, $s0, $0
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // ld      $ra, 0x20($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        // lq      $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // addiu   $sp, $sp, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);

        // $v0 carries sub_001DF118's result; sub_001DF498's is discarded.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // Function at 0x00258098
    public static unsafe void sub_00258098(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00258098, ctx, ram)) return;

        // This is the same search as sub_00257F30 over 8-byte records, keyed by the 32-bit word at
        // offset 4.
        while (true)
        {
            // subu    $a3, $a1, $a0
            ctx->SetS32(7, ctx->GetS32(5) - ctx->GetS32(4));
            // sra     $v1, $a3, 3
            ctx->SetS32(3, ctx->GetS32(7) >> 3);
            // bgtz    $v1
            int _cmp002580BC = ctx->GetS64(3) > 0L ? 1 : 0;
            // li      $v0, 1
            ctx->SetS32(2, 1);
            if (!(_cmp002580BC != 0))
            {
                // daddu   $v0, $0, $0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
                return;
            }
            // beq     $v1, $v0
            if (!(ctx->GetU64(3) == ctx->GetU64(2)))
            {
                // srl     $v0, $a3, 31
                ctx->SetS32(2, (int)ctx->GetU32(7) >>> 31);
            }
            else
            {
                // lw      $v1, 4($a0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                // daddu   $v0, $0, $0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                // xor     $v1, $v1, $a2
                ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(6));
                // movz    $v0, $a0, $v1
                if (ctx->GetU64(3) == 0ul)
                    ctx->SetU64(2, ctx->GetU64(4));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
                return;
            }
            // addu    $v0, $v1, $v0
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            // sra     $v0, $v0, 1
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            // sll     $v0, $v0, 3
            ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
            // addu    $v0, $a0, $v0
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
            // lw      $v1, 4($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            // subu    $v1, $a2, $v1
            ctx->SetS32(3, ctx->GetS32(6) - ctx->GetS32(3));
            // beqz    $v1
            if (ctx->GetU64(3) == ctx->GetU64(0))
                break;
            // bgtz    $v1
            if (!(ctx->GetS64(3) > 0L))
            {
                // or      $a1, $v0, $0
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                // addiu   $a0, $v0, 8
                ctx->SetS32(4, ctx->GetS32(2) + 8);
            }
        }

        // Only the break leads here, with $v0 set to the matching record.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // Function at 0x00258108
    public static unsafe void sub_00258108(CpuContext* ctx, byte* ram)
    {
        // Same forwarding wrapper as sub_00258010.
        if (RuntimeDispatcher.CheckEntry(0x00258108, ctx, ram)) return;

        // addiu   $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // sd      $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // jal     sub_1DF498
        ctx->SetU64(31, 2457880);
        sub_001DF498(ctx, ram);
        // ld      $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu   $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // Function at 0x00258128
    public static unsafe void sub_00258128(CpuContext* ctx, byte* ram)
    {
        // Same forwarding wrapper as sub_00258010.
        if (RuntimeDispatcher.CheckEntry(0x00258128, ctx, ram)) return;

        // addiu   $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // sd      $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // jal     sub_1DF498
        ctx->SetU64(31, 2457912);
        sub_001DF498(ctx, ram);
        // ld      $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu   $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // Function at 0x00258148
    public static unsafe void sub_00258148(CpuContext* ctx, byte* ram)
    {
        // Same forwarding wrapper as sub_00258010.
        if (RuntimeDispatcher.CheckEntry(0x00258148, ctx, ram)) return;

        // addiu   $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // sd      $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // jal     sub_1DF498
        ctx->SetU64(31, 2457944);
        sub_001DF498(ctx, ram);
        // ld      $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu   $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // Function at 0x00258168
    public static unsafe void sub_00258168(CpuContext* ctx, byte* ram)
    {
        // Returns 1 when the words at $a0 and $a0+4 are equal, else 0. sltiu against 1 turns an
        // xor of zero into 1 and any other value into 0.
        if (RuntimeDispatcher.CheckEntry(0x00258168, ctx, ram)) return;

        // lw      $v1, 4($a0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // lw      $v0, 0($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // xor     $v0, $v0, $v1
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
        // sltiu   $v0, $v0, 1
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 0x1UL ? 1 : 0));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // Function at 0x00258180
    public static unsafe void sub_00258180(CpuContext* ctx, byte* ram)
    {
        // Walks a chain starting at $a1, where offset 4 links to the next node. Offset 0 is first
        // walked by a recursive call, and then the node is passed to sub_003C0540. $a0 is kept in
        // $s2 and handed unchanged to every level. $s0-$s2 are saved because they must survive
        // those calls.
        if (RuntimeDispatcher.CheckEntry(0x00258180, ctx, ram)) return;

        // addiu   $sp, $sp, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // sq      $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // sq      $s2, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // or       $s0, $a1, $0
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // sq      $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // or       $s2, $a0, $0
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // beq     $s0, $0
        int _cmp002581D0 = ctx->GetU64(16) == ctx->GetU64(0) ? 1 : 0;
        // sd      $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A null $a1 returns at once without any call.
        if (!(_cmp002581D0 != 0))
        {
            // lw      $a1, 0($s0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                // jal     sub_258180
                ctx->SetU64(31, 2458032);
                // or       $a0, $s2, $0
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // Each level costs 64 bytes of emulated stack and one host stack frame. Depth
                // therefore grows with nesting through offset 0.
                sub_00258180(ctx, ram);
                // beq     $s0, $0
                int _cmpNode = ctx->GetU64(16) == ctx->GetU64(0) ? 1 : 0;
                // lw      $s1, 4($s0)
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                if (!(_cmpNode != 0))
                {
                    // jal     sub_3C0540
                    ctx->SetU64(31, 2458048);
                    // or       $a0, $s0, $0
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // The next link was loaded into $s1 before this call, so the walk never reads
                    // the node after handing it to sub_003C0540.
                    sub_003C0540(ctx, ram);
                }
                // or       $s0, $s1, $0
                ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                // bnel    $s0, $0
                if (ctx->GetU64(16) == ctx->GetU64(0))
                    break;
                // lw      $a1, 0($s0)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        // ld      $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // lq      $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // lq      $s1, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // lq      $s2, 0x10($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // addiu   $sp, $sp, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // Function at 0x002581E8
    public static unsafe void sub_002581E8(CpuContext* ctx, byte* ram)
    {
        // Same forwarding wrapper as sub_00258010.
        if (RuntimeDispatcher.CheckEntry(0x002581E8, ctx, ram)) return;

        // addiu   $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // sd      $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // jal     sub_1DF498
        ctx->SetU64(31, 2458104);
        sub_001DF498(ctx, ram);
        // ld      $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu   $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // Function at 0x00258208
    public static unsafe void sub_00258208(CpuContext* ctx, byte* ram)
    {
        // Same forwarding wrapper as sub_00258010.
        if (RuntimeDispatcher.CheckEntry(0x00258208, ctx, ram)) return;

        // addiu   $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // sd      $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // jal     sub_1DF498
        ctx->SetU64(31, 2458136);
        sub_001DF498(ctx, ram);
        // ld      $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu   $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // Function at 0x00258238
    public static unsafe void sub_00258238(CpuContext* ctx, byte* ram)
    {
        // Same forwarding wrapper as sub_00258010.
        if (RuntimeDispatcher.CheckEntry(0x00258238, ctx, ram)) return;

        // addiu   $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // sd      $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // jal     sub_1DF498
        ctx->SetU64(31, 2458184);
        sub_001DF498(ctx, ram);
        // ld      $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu   $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // Function at 0x00258258
    public static unsafe void sub_00258258(CpuContext* ctx, byte* ram)
    {
        // This is the same sequence as sub_00258030, with a different fixed address in the block's
        // first word.
        if (RuntimeDispatcher.CheckEntry(0x00258258, ctx, ram)) return;

        // addu    $v1, $a2, $0
        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
        // addiu   $sp, $sp, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // addu    $a2, $t0, $0
        ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
        // lui     $v0, 0x4C
        ctx->SetS32(2, (int)0x004C0000);
        // sll     $t0, $a3, 16
        ctx->SetS32(8, (int)ctx->GetU32(7) << 16);
        // sw      $a0, 4($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(4));
        // addu    $a3, $a1, $0
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        // addiu   $v0, $v0, -0x3178
        ctx->SetS32(2, ctx->GetS32(2) + -12664);
        // sq      $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // addiu   $a0, $sp, 0x10
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        // sd      $ra, 0x20($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // or       $a1, $sp, $0
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // sra     $t0, $t0, 16
        ctx->SetS32(8, ctx->GetS32(8) >> 16);
        // sw      $v0, 0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        // jal     sub_1DF118
        ctx->SetU64(31, 2458264);
        // sw      $v1, 8($sp) (delay slot)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
        sub_001DF118(ctx, ram);
        // or       $s0, $v0, $0
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // or       $a0, $sp, $0
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // jal     sub_1DF498
        ctx->SetU64(31, 2458280);
        // li      $a1, 2 (delay slot)
        ctx->SetS32(5, 2);
        sub_001DF498(ctx, ram);
        // or       $v0, $s0, $0
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // ld      $ra, 0x20($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        // lq      $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // addiu   $sp, $sp, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);

        // $v0 carries sub_001DF118's result, as in sub_00258030.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }
}
