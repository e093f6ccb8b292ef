using System;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Each method stands for one routine at the address in its name. Arguments arrive in $a0-$a3
/// (registers 4-7) and the result leaves in $v0 (register 2). $ra is register 31 and $sp is
/// register 29. Every exit goes through OnReturn with $ra, so any path that changes $ra must
/// restore it first.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Reads a ring record at $a0: word 0 is a base address, words 4 and 8 are positions, word 0xc
    /// divided by word 0x10 gives the element total, and word 0x14 is a flag checked only when the
    /// positions match. Returns an element count in $v0. Example: base 0x1000, total 0x100/0x10 =
    /// 16, word 4 = 0x1040, word 8 = 0x1020 gives (0x40-0x20)/0x10 = 2; with the two positions
    /// swapped it gives 16-2 = 14.
    /// </summary>
    public static unsafe void sub_00439F80(CpuContext* ctx, Byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x439F80u, ctx, ram))
            return;
        /* @0x00439F80: addu    $v1, $a0, $zero */
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        /* @0x00439F84: lw      $a0, 0x10($v1) */
        ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x10u));
        /* @0x00439F88: lw      $v0, 0xc($v1) */
        ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xcu));
        /* @0x00439F90: beq     $a0, $zero, 0x439fbc */
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            /* @0x00439F8C: nop */
            /* @0x00439F94: break   7 */
            RuntimeDispatcher.Break(ctx, ram, 0x7u);
        }
        else
        {
            /* @0x00439F8C: nop */
        }
        /* @0x00439F98: divu    $zero, $v0, $a0 */
        {
            uint _n = ctx->GetU32(2);
            uint _d = ctx->GetU32(4);
            // C# integer division by zero would throw. If Break returns, a zero divisor instead
            // leaves LO = 0xFFFFFFFF and HI = the dividend, so later steps still see defined
            // values.
            if (_d == 0)
            {
                ctx->LO = 0xFFFFFFFFu;
                ctx->HI = (ulong)(int)_n;
            }
            else
            {
                // The (int) casts sign-extend the 32-bit quotient and remainder into the 64-bit LO
                // and HI.
                ctx->LO = (ulong)(int)(_n / _d);
                ctx->HI = (ulong)(int)(_n % _d);
            }
        }
        /* @0x00439F9C: lw      $a1, 4($v1) */
        ctx->SetS32(5, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4u));
        /* @0x00439FA0: lw      $v0, 8($v1) */
        ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x8u));
        /* @0x00439FA4: mflo    $a3 */
        ctx->SetU64(7, ctx->LO);
        /* @0x00439FA8: bnel    $a1, $v0, 0x439fcc */
        if (!(ctx->GetU64(5) == ctx->GetU64(2)))
        {
            /* @0x00439FAC: lw      $v1, 0($v1) */
            ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0u));
        }
        else
        {
            /* @0x00439FB0: lw      $v1, 0x14($v1) */
            ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14u));
            /* @0x00439FB4: addu    $v0, $zero, $zero */
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            /* @0x00439FB8: movz    $v0, $a3, $v1 */
            if (ctx->GetU64(3) == 0ul)
            {
                // Equal positions with a zero flag return the full element total (from the first
                // divide); with the flag set they return 0.
                ctx->SetU64(2, ctx->GetU64(7));
            }
            /* @0x00439FBC: jr      $ra */
            /* @0x00439FC0: nop */
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /* @0x00439FC8: nop */
        /* @0x00439FCC: beq     $a0, $zero, 0x439ff4 */
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            /* @0x00439FD0: nop */
            /* @0x00439FD4: break   7 */
            RuntimeDispatcher.Break(ctx, ram, 0x7u);
        }
        else
        {
            /* @0x00439FD0: nop */
        }
        /* @0x00439FD8: subu    $v0, $v0, $v1 */
        ctx->SetS32(2, (int)(ctx->GetU32(2) - ctx->GetU32(3)));
        /* @0x00439FDC: subu    $v1, $a1, $v1 */
        ctx->SetS32(3, (int)(ctx->GetU32(5) - ctx->GetU32(3)));
        /* @0x00439FE0: addiu   $v0, $v0, -1 */
        ctx->SetS32(2, (int)(ctx->GetU32(2) + 0xFFFFFFFFu));
        /* @0x00439FE4: divu    $zero, $v1, $a0 */
        {
            // Position 4 minus base, divided by the element size, rounds position 4 down to a
            // whole element index.
            uint _n = ctx->GetU32(3);
            uint _d = ctx->GetU32(4);
            if (_d == 0)
            {
                ctx->LO = 0xFFFFFFFFu;
                ctx->HI = (ulong)(int)_n;
            }
            else
            {
                ctx->LO = (ulong)(int)(_n / _d);
                ctx->HI = (ulong)(int)(_n % _d);
            }
        }
        /* @0x00439FE8: addu    $v0, $v0, $a0 */
        ctx->SetS32(2, (int)(ctx->GetU32(2) + ctx->GetU32(4)));
        /* @0x00439FEC: mflo    $v1 */
        ctx->SetU64(3, ctx->LO);
        /* @0x00439FF0: nop */
        /* @0x00439FF8: divu    $zero, $v0, $a0 */
        {
            // Adding size-1 before dividing rounds position 8 up. Example: offset 0x21 with size
            // 0x10 gives (0x20+0x10)/0x10 = 3.
            uint _n = ctx->GetU32(2);
            uint _d = ctx->GetU32(4);
            if (_d == 0)
            {
                ctx->LO = 0xFFFFFFFFu;
                ctx->HI = (ulong)(int)_n;
            }
            else
            {
                ctx->LO = (ulong)(int)(_n / _d);
                ctx->HI = (ulong)(int)(_n % _d);
            }
        }
        /* @0x00439FFC: mflo    $v0 */
        ctx->SetU64(2, ctx->LO);
        /* @0x0043A000: mult    $v1, $a0 */
        {
            // Signed 64-bit product. LO takes the low 32 bits and HI the high 32 bits, each
            // sign-extended.
            long _prod = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)_prod;
            ctx->HI = (ulong)(int)(_prod >> 32);
        }
        /* @0x0043A004: mflo    $a2 */
        ctx->SetS32(6, (int)ctx->LO);
        /* @0x0043A008: mult    $v0, $a0 */
        {
            long _prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)_prod;
            ctx->HI = (ulong)(int)(_prod >> 32);
        }
        /* @0x0043A00C: mflo    $v0 */
        ctx->SetS32(2, (int)ctx->LO);
        /* @0x0043A010: nop */
        /* @0x0043A014: sltu    $v1, $a2, $v0 */
        ctx->SetU64(3, ctx->GetU64(6) < ctx->GetU64(2) ? 1UL : 0UL);
        /* @0x0043A018: beql    $v1, $zero, 0x43a034 */
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            /* @0x0043A01C: subu    $v0, $v0, $a2 */
            ctx->SetS32(2, (int)(ctx->GetU32(2) - ctx->GetU32(6)));
        }
        else
        {
            /* subu    $v0, $a2, $v0 */
            ctx->SetS32(2, (int)(ctx->GetU32(6) - ctx->GetU32(2)));
            /* @0x0043A020: beq     $a0, $zero, 0x43a04c */
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                /* @0x0043A024: nop */
                /* @0x0043A028: break   7 */
                RuntimeDispatcher.Break(ctx, ram, 0x7u);
            }
            else
            {
                /* @0x0043A024: nop */
            }
            /* @0x0043A030: jr      $ra */
            /* @0x0043A034: divu    $zero, $v0, $a0 */
            {
                // Position 4 at or past position 8: the result is the plain element distance
                // between them.
                uint _n = ctx->GetU32(2);
                uint _d = ctx->GetU32(4);
                if (_d == 0)
                {
                    ctx->LO = 0xFFFFFFFFu;
                    ctx->HI = (ulong)(int)_n;
                }
                else
                {
                    ctx->LO = (ulong)(int)(_n / _d);
                    ctx->HI = (ulong)(int)(_n % _d);
                }
            }
            /* @0x0043A038: mflo    $v0 */
            ctx->SetU64(2, ctx->LO);
            /* @0x0043A03C: nop */
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /* @0x0043A040: nop */
        /* @0x0043A044: beq     $a0, $zero, 0x43a06c */
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            /* @0x0043A048: nop */
            /* @0x0043A04C: break   7 */
            RuntimeDispatcher.Break(ctx, ram, 0x7u);
        }
        else
        {
            /* @0x0043A048: nop */
        }
        /* @0x0043A050: nop */
        /* @0x0043A054: divu    $zero, $v0, $a0 */
        {
            // Position 4 behind position 8: the distance found here is subtracted from the element
            // total ($a3).
            uint _n = ctx->GetU32(2);
            uint _d = ctx->GetU32(4);
            if (_d == 0)
            {
                ctx->LO = 0xFFFFFFFFu;
                ctx->HI = (ulong)(int)_n;
            }
            else
            {
                ctx->LO = (ulong)(int)(_n / _d);
                ctx->HI = (ulong)(int)(_n % _d);
            }
        }
        /* @0x0043A060: mflo    $v0 */
        ctx->SetU64(2, ctx->LO);
        /* @0x0043A064: nop */
        /* @0x0043A068: subu    $v0, $a3, $v0 */
        ctx->SetS32(2, (int)(ctx->GetU32(7) - ctx->GetU32(2)));
        /* @0x0043A06C: jr      $ra */
        /* @0x0043A070: nop */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Byte distance in the record at $a0. If word 4 &lt; word 8 it returns word 8 - word 4. If
    /// word 4 &gt; word 8 it returns word 0xc - (word 4 - word 8); for example, 0x100 - (0x80 -
    /// 0x20) = 0xA0. If the two are equal it returns word 0xc when word 0x14 is nonzero, else 0.
    /// </summary>
    public static unsafe void sub_0043A030(CpuContext* ctx, Byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43A030u, ctx, ram))
            return;
        /* lw      $a2, 4($a0) */
        ctx->SetS32(6, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4u));
        /* lw      $a1, 8($a0) */
        ctx->SetS32(5, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x8u));
        /* bne     $a2, $a1 */
        bool _cond_notEqual = !(ctx->GetU64(6) == ctx->GetU64(5));
        /* addu    $v1, $zero, $zero */
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        // $v1 was already zeroed, so equal positions with a zero flag at 0x14 return 0.
        if (!_cond_notEqual)
        {
            /* lw      $v0, 0x14($a0) */
            ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x14u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                /* lw      $v1, 0xc($a0) */
                ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xcu));
            }
            else
            {
                /* addu    $v0, $v1, $zero */
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        else
        {
            /* sltu    $v0, $a2, $a1 */
            ctx->SetU64(2, ctx->GetU64(6) < ctx->GetU64(5) ? 1UL : 0UL);
            bool _cond_less = !(ctx->GetU64(2) == ctx->GetU64(0));
            /* subu    $v1, $a1, $a2 */
            ctx->SetS32(3, (int)(ctx->GetU32(5) - ctx->GetU32(6)));
            // This is an unsigned compare. Word 4 past word 8 wraps, so the gap is taken from word
            // 0xc.
            if (!_cond_less)
            {
                /* lw      $v1, 0xc($a0) */
                ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xcu));
                /* subu    $v0, $a2, $a1 */
                ctx->SetS32(2, (int)(ctx->GetU32(6) - ctx->GetU32(5)));
                /* subu    $v1, $v1, $v0 */
                ctx->SetS32(3, (int)(ctx->GetU32(3) - ctx->GetU32(2)));
            }
        }
        /* addu    $v0, $v1, $zero */
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        /* jr      $ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Always stores 1 into the word at 0x004A0720 (lui 0x4a gives 0x4A0000) and also returns 1 in
    /// $v0.
    /// </summary>
    public static unsafe void sub_0043A088(CpuContext* ctx, Byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43A088u, ctx, ram))
            return;
        /* @0x0043A088: lui     $v1, 0x4a */
        ctx->SetS32(3, unchecked((int)0x4A0000u));
        /* @0x0043A08C: addiu   $v0, $zero, 1 */
        ctx->SetS32(2, 0x1);
        /* @0x0043A090: jr      $ra */
        /* @0x0043A094: sw      $v0, 0x720($v1) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x720u, (uint)ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes 0x504828 (lui 0x50 plus 0x4828) into word 0 of the object at $a0 on both paths. Bit 0
    /// of $a1 then decides whether sub_003C0480 is also called.
    /// </summary>
    public static unsafe void sub_0043A0A0(CpuContext* ctx, Byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43A0A0u, ctx, ram))
            return;
        /* @0x0043A0A0: lui     $v0, 0x50 */
        ctx->SetS32(2, unchecked((int)0x500000u));
        /* @0x0043A0A4: addiu   $sp, $sp, -0x10 [03F0] */
        ctx->SetS32(29, (int)(ctx->GetU32(29) + 0xFFFFFFF0u));
        /* @0x0043A0A8: addiu   $v0, $v0, 0x4828 */
        ctx->SetS32(2, (int)(ctx->GetU32(2) + 0x4828u));
        /* @0x0043A0AC: sq      $ra, 0($sp) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        /* @0x0043A0B0: andi    $a1, $a1, 1 */
        ctx->SetU64(5, ctx->GetU64(5) & 0x1u);
        /* @0x0043A0B4: bne     $a1, $zero, 0x43a0e4 */
        bool _cond_003AFD8C = ctx->GetU64(5) == ctx->GetU64(0);
        /* @0x0043A0B8: sw      $v0, 0($a0) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (uint)ctx->GetU32(2));
        // The test is taken before the store, but the store runs whichever way it goes.
        if (!_cond_003AFD8C)
        {
            /* @0x0043A0BC: jal     0x3c0480 */
            ctx->SetU64(31, 0x43A0C4u);
            // $a0 is unchanged, so the callee gets the same object whose word 0 was just
            // rewritten. $ra was saved on the stack because this call overwrites it.
            sub_003C0480(ctx, ram);
        }
        else
        {
            /* @0x0043A0C0: nop */
            /* @0x0043A0C4: lq      $ra, 0($sp) */
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            /* @0x0043A0C8: addiu   $sp, $sp, 0x10 */
            ctx->SetS32(29, (int)(ctx->GetU32(29) + 0x10u));
            /* @0x0043A0CC: jr      $ra */
            /* @0x0043A0D0: nop */
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /* @0x0043A0D4: nop */
        /* @0x0043A0D8: lq      $ra, 0($sp) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        /* @0x0043A0DC: addiu   $sp, $sp, 0x10 */
        ctx->SetS32(29, (int)(ctx->GetU32(29) + 0x10u));
        /* @0x0043A0E0: jr      $ra */
        /* @0x0043A0E4: nop */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores 0x5047B8 at offset 0x20 of the object at $a0, then calls sub_003E2148 with that same
    /// object. Its $v0 is returned unchanged.
    /// </summary>
    public static unsafe void sub_0043A0D0(CpuContext* ctx, Byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43A0D0u, ctx, ram))
            return;
        /* @0x0043A0D0: addiu   $sp, $sp, -0x10 [03F0] */
        ctx->SetS32(29, (int)(ctx->GetU32(29) + 0xFFFFFFF0u));
        /* @0x0043A0D4: lui     $v0, 0x50 */
        ctx->SetS32(2, unchecked((int)0x500000u));
        /* @0x0043A0D8: sq      $ra, 0($sp) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        /* @0x0043A0DC: addu    $v1, $a0, $zero */
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        /* @0x0043A0E0: addiu   $v0, $v0, 0x47B8 */
        ctx->SetS32(2, (int)(ctx->GetU32(2) + 0x47B8u));
        /* @0x0043A0E4: jal     0x3e2148 */
        ctx->SetU64(31, 0x43A0ECu);
        /* @0x0043A0E8: sw      $v0, 0x20($v1) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x20u, (uint)ctx->GetU32(2));
        // The store sat in the call's delay slot, so it has to stay ahead of the call.
        sub_003E2148(ctx, ram);
        /* @0x0043A0EC: lq      $ra, 0($sp) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        /* @0x0043A0F0: addiu   $sp, $sp, 0x10 */
        ctx->SetS32(29, (int)(ctx->GetU32(29) + 0x10u));
        /* @0x0043A0F4: jr      $ra */
        /* @0x0043A0F8: nop */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same shape as sub_0043A0A0, but word 0 gets 0x5046D0. Bit 0 of $a1 again gates the call to
    /// sub_003C0480.
    /// </summary>
    public static unsafe void sub_0043A0F8(CpuContext* ctx, Byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43A0F8u, ctx, ram))
            return;
        /* @0x0043A0F8: lui     $v0, 0x50 */
        ctx->SetS32(2, unchecked((int)0x500000u));
        /* @0x0043A0FC: addiu   $sp, $sp, -0x10 [03F0] */
        ctx->SetS32(29, (int)(ctx->GetU32(29) + 0xFFFFFFF0u));
        /* @0x0043A100: addiu   $v0, $v0, 0x46D0 */
        ctx->SetS32(2, (int)(ctx->GetU32(2) + 0x46D0u));
        /* @0x0043A104: sq      $ra, 0($sp) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        /* @0x0043A108: andi    $a1, $a1, 1 */
        ctx->SetU64(5, ctx->GetU64(5) & 0x1u);
        /* @0x0043A10C: bne     $a1, $zero, 0x43a13c */
        bool _cond_003AFDE4 = ctx->GetU64(5) == ctx->GetU64(0);
        /* @0x0043A110: sw      $v0, 0($a0) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (uint)ctx->GetU32(2));
        if (!_cond_003AFDE4)
        {
            /* @0x0043A114: jal     0x3c0480 */
            ctx->SetU64(31, 0x43A11Cu);
            sub_003C0480(ctx, ram);
        }
        else
        {
            /* @0x0043A118: nop */
            /* @0x0043A11C: lq      $ra, 0($sp) */
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            /* @0x0043A120: addiu   $sp, $sp, 0x10 */
            ctx->SetS32(29, (int)(ctx->GetU32(29) + 0x10u));
            /* @0x0043A124: jr      $ra */
            /* @0x0043A128: nop */
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /* @0x0043A12C: nop */
        /* @0x0043A130: lq      $ra, 0($sp) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        /* @0x0043A134: addiu   $sp, $sp, 0x10 */
        ctx->SetS32(29, (int)(ctx->GetU32(29) + 0x10u));
        /* @0x0043A138: jr      $ra */
        /* @0x0043A13C: nop */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in $v0 without reading arguments or memory.
    /// </summary>
    public static unsafe void sub_0043A128(CpuContext* ctx, Byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43A128u, ctx, ram))
            return;
        /* @0x0043A128: addiu   $v0, $zero, 1 */
        ctx->SetS32(2, 0x1);
        /* @0x0043A12C: jr      $ra */
        /* @0x0043A130: nop */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0043A130(CpuContext* ctx, Byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43A130u, ctx, ram))
            return;
        /* @0x0043A130: addiu   $v0, $zero, 1 */
        ctx->SetS32(2, 0x1);
        /* @0x0043A134: jr      $ra */
        /* @0x0043A138: nop */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 in $v0 without reading arguments or memory.
    /// </summary>
    public static unsafe void sub_0043A138(CpuContext* ctx, Byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43A138u, ctx, ram))
            return;
        /* @0x0043A138: addu    $v0, $zero, $zero */
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        /* @0x0043A13C: jr      $ra */
        /* @0x0043A140: nop */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0043A140(CpuContext* ctx, Byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43A140u, ctx, ram))
            return;
        /* @0x0043A140: addiu   $v0, $zero, 1 */
        ctx->SetS32(2, 0x1);
        /* @0x0043A144: jr      $ra */
        /* @0x0043A148: nop */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0043A148(CpuContext* ctx, Byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43A148u, ctx, ram))
            return;
        /* @0x0043A148: addiu   $v0, $zero, 1 */
        ctx->SetS32(2, 0x1);
        /* @0x0043A14C: jr      $ra */
        /* @0x0043A150: nop */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0043A150(CpuContext* ctx, Byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43A150u, ctx, ram))
            return;
        /* @0x0043A150: addiu   $v0, $zero, 1 */
        ctx->SetS32(2, 0x1);
        /* @0x0043A154: jr      $ra */
        /* @0x0043A158: nop */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns at once and leaves $v0 as the caller had it.
    /// </summary>
    public static unsafe void sub_0043A158(CpuContext* ctx, Byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43A158u, ctx, ram))
            return;
        /* @0x0043A158: jr      $ra */
        /* @0x0043A15C: nop */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0043A160(CpuContext* ctx, Byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43A160u, ctx, ram))
            return;
        /* @0x0043A160: addiu   $v0, $zero, 1 */
        ctx->SetS32(2, 0x1);
        /* @0x0043A164: jr      $ra */
        /* @0x0043A168: nop */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0043A168(CpuContext* ctx, Byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43A168u, ctx, ram))
            return;
        /* @0x0043A168: addiu   $v0, $zero, 1 */
        ctx->SetS32(2, 0x1);
        /* @0x0043A16C: jr      $ra */
        /* @0x0043A170: nop */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Zeroes words 0, 4 and 8 of the record at $a0 and returns the same pointer in $v0.
    /// </summary>
    public static unsafe void sub_0043A170(CpuContext* ctx, Byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43A170u, ctx, ram))
            return;
        /* @0x0043A170: addu    $v0, $a0, $zero */
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        /* @0x0043A174: sw      $zero, 0($a0) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (uint)ctx->GetU32(0));
        /* @0x0043A178: sw      $zero, 8($a0) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x8u, (uint)ctx->GetU32(0));
        /* @0x0043A17C: jr      $ra */
        /* @0x0043A180: sw      $zero, 4($a0) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x4u, (uint)ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Saves $s0-$s2 and $ra as full 128-bit quads, since the registers are 128 bits wide. It then
    /// hands the record's word 0 through sub_003BD250 and sub_003BFF60, clears words 0, 4 and 8,
    /// and calls sub_003C0480 on the record only when bit 0 of $a1 is set.
    /// </summary>
    public static unsafe void sub_0043A188(CpuContext* ctx, Byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43A188u, ctx, ram))
            return;
        /* @0x0043A188: addiu   $sp, $sp, -0x40 [03C0] */
        ctx->SetS32(29, (int)(ctx->GetU32(29) + 0xFFFFFFC0u));
        /* @0x0043A18C: addiu   $v0, $zero, -1 */
        ctx->SetS32(2, unchecked((int)0xFFFFFFFFu));
        /* @0x0043A190: sq      $s1, 0x20($sp) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(17));
        /* @0x0043A194: sq      $s2, 0x10($sp) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(18));
        /* @0x0043A198: addu    $s1, $a0, $zero */
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        /* @0x0043A19C: sq      $s0, 0x30($sp) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(16));
        /* @0x0043A1A0: addu    $s2, $a1, $zero */
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        /* @0x0043A1A4: sq      $ra, 0($sp) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        /* @0x0043A1A8: lw      $v1, 4($s1) */
        ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u));
        /* @0x0043A1AC: nop */
        /* @0x0043A1B0: nop */
        /* @0x0043A1B4: addiu   $v1, $v1, -1 */
        ctx->SetS32(3, (int)(ctx->GetU32(3) + 0xFFFFFFFFu));
        // $s1 and $s2 hold the record and flags because $a0 and $a1 are overwritten by the calls.
        bool _cond_003AFF24;
        // The body only counts $v1 down until it matches $v2 (-1). Starting from word 4 = 3, the
        // test sees 2, 1, 0, -1 and exits with $v1 = -2.
        do
        {
            /* @0x0043A1B8: nop */
            /* @0x0043A1BC: nop */
            _cond_003AFF24 = !(ctx->GetU64(3) == ctx->GetU64(2));
            /* @0x0043A1C0: nop */
            /* @0x0043A1C4: addiu   $v1, $v1, -1 */
            ctx->SetS32(3, (int)(ctx->GetU32(3) + 0xFFFFFFFFu));
        } while (_cond_003AFF24);
        /* jal     0x3bd250 */
        ctx->SetU64(31, 0x43A1D0u);
        /* lw      $s0, 0($s1) */
        ctx->SetS32(16, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0u));
        // Word 0 is copied into $s0 before this call, because the clearing below erases it.
        sub_003BD250(ctx, ram);
        /* addu    $a0, $v0, $zero */
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        /* jal     0x3bff60 */
        ctx->SetU64(31, 0x43A1DCu);
        /* addu    $a1, $s0, $zero */
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // Takes the first call's result in $a0 and the saved word 0 in $a1.
        sub_003BFF60(ctx, ram);
        /* andi    $v0, $s2, 1 */
        ctx->SetU64(2, ctx->GetU64(18) & 0x1u);
        /* sw      $zero, 0($s1) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)ctx->GetU32(0));
        /* sw      $zero, 8($s1) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8u, (uint)ctx->GetU32(0));
        /* bne     $v0, $zero */
        bool _cond_003AFF70 = ctx->GetU64(2) == ctx->GetU64(0);
        /* sw      $zero, 4($s1) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x4u, (uint)ctx->GetU32(0));
        // The clears have already run, so sub_003C0480 sees a record whose words 0, 4 and 8 are
        // zero.
        if (!_cond_003AFF70)
        {
            /* jal     0x3c0480 */
            ctx->SetU64(31, 0x43A1F8u);
            /* addu    $a0, $s1, $zero */
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        else
        {
            /* lq      $s0, 0x30($sp) */
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
            /* lq      $s1, 0x20($sp) */
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            /* lq      $s2, 0x10($sp) */
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            /* lq      $ra, 0($sp) */
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            /* addiu   $sp, $sp, 0x40 */
            ctx->SetS32(29, (int)(ctx->GetU32(29) + 0x40u));
            /* jr      $ra */
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /* lq      $s0, 0x30($sp) */
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        /* lq      $s1, 0x20($sp) */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        /* lq      $s2, 0x10($sp) */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        /* lq      $ra, 0($sp) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        /* addiu   $sp, $sp, 0x40 */
        ctx->SetS32(29, (int)(ctx->GetU32(29) + 0x40u));
        /* jr      $ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00430C00 with $a0 = 1 and $a1 = 0xFFFF. ori zero-extends, so $a1 is 65535 rather
    /// than -1.
    /// </summary>
    public static unsafe void sub_0043A210(CpuContext* ctx, Byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43A210u, ctx, ram))
            return;
        /* @0x0043A210: addiu   $sp, $sp, -0x10 [03F0] */
        ctx->SetS32(29, (int)(ctx->GetU32(29) + 0xFFFFFFF0u));
        /* @0x0043A214: ori     $a0, $zero, 1 */
        ctx->SetS32(4, 0x1);
        /* @0x0043A218: sq      $ra, 0($sp) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        /* @0x0043A21C: jal     0x430c00 */
        ctx->SetU64(31, 0x43A224u);
        /* @0x0043A220: ori     $a1, $zero, 0xffff */
        ctx->SetU64(5, ctx->GetU64(0) | 0xFFFFu);
        sub_00430C00(ctx, ram);
        /* @0x0043A224: lq      $ra, 0($sp) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        /* @0x0043A228: addiu   $sp, $sp, 0x10 */
        ctx->SetS32(29, (int)(ctx->GetU32(29) + 0x10u));
        /* @0x0043A22C: jr      $ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same call as sub_0043A210 but with $a0 = 0. It returns whatever sub_00430C00 leaves in $v0.
    /// </summary>
    public static unsafe void sub_0043A230(CpuContext* ctx, Byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43A230u, ctx, ram))
            return;
        /* @0x0043A230: addiu   $sp, $sp, -0x10 [03F0] */
        ctx->SetS32(29, (int)(ctx->GetU32(29) + 0xFFFFFFF0u));
        /* @0x0043A234: addu    $a0, $zero, $zero */
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        /* @0x0043A238: sq      $ra, 0($sp) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        /* @0x0043A23C: jal     0x430c00 */
        ctx->SetU64(31, 0x43A244u);
        /* @0x0043A240: ori     $a1, $zero, 0xffff */
        ctx->SetU64(5, ctx->GetU64(0) | 0xFFFFu);
        sub_00430C00(ctx, ram);
        /* @0x0043A244: lq      $ra, 0($sp) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        /* @0x0043A248: addiu   $sp, $sp, 0x10 */
        ctx->SetS32(29, (int)(ctx->GetU32(29) + 0x10u));
        /* @0x0043A24C: jr      $ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
