using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;
using System.Runtime.CompilerServices;
#pragma warning disable CS0164, CS0219

namespace Castaway.Generated;

/// <summary>
/// Each routine works on the emulated registers and guest RAM and finishes by handing the low 32
/// bits of $ra to RuntimeDispatcher.OnReturn. The number given to CheckEntry is the routine's own
/// address in decimal; for example, 1167344 is 0x0011CFF0.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Acts only when $a1 is exactly 0xFFFF. With $a0 nonzero, it clears three words at 0x0050A910
    /// and writes the floats 0.0, 0.0 and 1.0 at 0x0050A968. With $a0 zero, it reads the first word
    /// at 0x0050A910 and passes it to sub_003C0540 if that word is nonzero. Every path releases the
    /// 32-byte frame and reloads $ra from $sp + 16.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011CFF0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims the entry, the routine returns at once, without opening its
        // frame or touching memory.
        if (RuntimeDispatcher.CheckEntry(1167344U, ctx, ram))
        {
            return;
        }
        // 0011CFF0: $sp += 0xFFFFFFFFFFFFFFE0
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 0011CFF4: $v0 = $zero | 0xFFFF
        ctx->SetU64(2, ctx->GetU64(0) | 65535UL);
        // All 64 bits are compared, and $v0 has clear upper bits. A value whose low half is 0xFFFF
        // but whose upper half is set does not match.
        bool bCond3 = ctx->GetU64(5) != ctx->GetU64(2);
        // 0011CFF8: Write64(ctx, ram, $sp + 0x10, $ra)
        Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        if (!bCond3)
        {
            bool bCond5 = ctx->GetU64(4) == ctx->GetU64(0);
            // This base is shared by both branches. 0x00510000 - 0x56F0 = 0x0050A910 and
            // 0x00510000 - 0x5698 = 0x0050A968, which are 88 bytes apart. The 32-bit address sums
            // wrap, which is why the offsets appear as 4294945040U and 4294945128U.
            ctx->SetS32(2, 5308416);
            if (!bCond5)
            {
                // 0011D004: $a0 = 5
                ctx->SetS32(4, 5);
                // 0011D008: $v1 = $v0 + 0xFFFFA910
                ctx->SetS32(3, ctx->GetS32(2) + -22256);
                // 0011D00C: Write32(ctx, ram, $v0 + 0xFFFFA910, $zero); // sw zero, -0x56F0($v0)
                Write32(ctx, ram, ctx->GetU32(2) + 4294945040U, ctx->GetU32(0));
                // 0011D010: Write32(ctx, ram, $v1 + 0x8, $zero); // sw zero, 0x8($v1)
                Write32(ctx, ram, ctx->GetU32(3) + 8U, ctx->GetU32(0));
                // 0011D014: $a1 = 0x00510000
                ctx->SetS32(5, 5308416);
                // 0011D018: Write32(ctx, ram, $v1 + 0x4, $zero); // sw zero, 0x4($v1)
                Write32(ctx, ram, ctx->GetU32(3) + 4U, ctx->GetU32(0));
                // 0011D01C: $v0 = 0xFFFFFFFF
                ctx->SetS32(2, -1);
                // 0011D020: $a0 = $a0 + 0xFFFFFFFFFFFFFFFF
                ctx->SetS32(4, ctx->GetS32(4) + -1);
                // $a0 starts at 4 and is tested against $v0 = -1 before each decrement. The body
                // therefore runs six times (tests 4 down to -1) and leaves $a0 at -2. It writes no
                // memory.
                bool bCond6;
                do
                {
                    bCond6 = ctx->GetU64(4) != ctx->GetU64(2);
                    // 0011D024: $a0 = $a0 + 0xFFFFFFFFFFFFFFFF
                    ctx->SetS32(4, ctx->GetS32(4) + -1);
                }
                while (bCond6);
                // 0011D03C: mtc1 $zero, $f1
                ctx->SetFpuBits(1, ctx->GetU32(0));
                // 0011D02C: $v0 = $a1 + 0xFFFFA968
                ctx->SetS32(2, ctx->GetS32(5) + -22168);
                // 0011D050: $at = 0x3F800000
                ctx->SetS32(1, 1065353216);
                // 0011D050: fpu.bits[0] = $at
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // 0011D040: swc1 $f1, -0x5698($a1)
                Write32(ctx, ram, ctx->GetU32(5) + 4294945128U, ctx->GetFpuBits(1));
                // 0011D044: swc1 $f0, 0x8($v0)
                Write32(ctx, ram, ctx->GetU32(2) + 8U, ctx->GetFpuBits(0));
                // 0011D050: swc1 $f1, 0x4($v0)
                Write32(ctx, ram, ctx->GetU32(2) + 4U, ctx->GetFpuBits(1));
                // 0011D08C: $ra = Read64(ctx, ram, $sp + 0x10)
                ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16U));
            }
            else
            {
                // 0011D05C: $a0 = $v0 + 0xFFFFA910
                ctx->SetS32(4, ctx->GetS32(2) + -22256);
                // 0011D088: $v1 = Read32(ctx, ram, $v0 + 0xFFFFA910)
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294945040U));
                // 0011D060: // lw $a1, 0x4($a0)
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(4) + 4U));
                // 0011D06C: $v0 = $v1 < $a1
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                // Unsigned 64-bit comparison of the first word of the block at 0x0050A910 against
                // its second word.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // 0011D070: $a0 = Read32(ctx, ram, $a0)
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(4)));
                }
                else
                {
                    // Steps $v1 by 4 until it is no longer below $a1, without touching memory. For
                    // example, $v1 = 0x100 with $a1 = 0x10A ends at 0x10C. Only the final $v1 and
                    // $v0 = 0 remain afterwards.
                    do
                    {
                        // 0011D070: $v1 = $v1 + 0x4
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                        // 0011D06C: $v0 = $v1 < $a1
                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                    }
                    while (ctx->GetU64(2) != ctx->GetU64(0));
                    // 0011D074: $a0 = Read32(ctx, ram, $a0)
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(4)));
                }
                // Both branches reload $a0 from the block's first word, so the callee receives the
                // value $v1 started from.
                bool bCond7 = ctx->GetU64(4) == ctx->GetU64(0);
                // $ra is restored before the test. The call path sets $ra to 0x0011D0AC for the
                // callee, so it must reload $ra afterwards or OnReturn would continue from the
                // wrong place.
                ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16U));
                if (!bCond7)
                {
                    // 0011D07C: $ra = 0x0011D0AC
                    ctx->SetU64(31, 1167532UL);
                    // 0011D080: jal 0x003C0540
                    sub_003C0540(ctx, ram);
                    // 0011D08C: $ra = Read64(ctx, ram, $sp + 0x10)
                    ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16U));
                }
            }
        }
        else
        {
            // 0011D08C: $ra = Read64(ctx, ram, $sp + 0x10)
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16U));
        }
        // 0011D098: $sp += 0x20
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // The frame must already be released on every path here.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies 64 bytes, as four 128-bit quadwords, from $a1 to $a0 and returns $a0 in $v0. Each
    /// quad is read just before it is written, so overlapping ranges with $a0 above $a1 copy
    /// already-written data. For example, $a0 = $a1 + 16 fills all four quads with the first one.
    /// $vf3 and $vf6 are left holding the last two quads.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D0B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1167544U, ctx, ram))
        {
            return;
        }
        // 0011D0B8: // lqc2 $vf6, 0x0($a1)
        ctx->SetVec(6, Read128(ctx, ram, ctx->GetU32(5)));
        // 0011D0BC: $v0 = $a0
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // 0011D0C4: Write128(ctx, ram, $a0, /* qw128 */ $vf6); // sqc2 vf6, 0x0($a0)
        Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(6));
        // 0011D0C8: // lqc2 $vf3, 0x10($a1)
        ctx->SetVec(3, Read128(ctx, ram, ctx->GetU32(5) + 16U));
        // 0011D0CC: // sqc2 $vf3, 0x10($a0)
        Write128(ctx, ram, ctx->GetU32(4) + 16U, ctx->GetVec(3));
        // 0011D0D0: // lqc2 $vf6, 0x20($a1)
        ctx->SetVec(6, Read128(ctx, ram, ctx->GetU32(5) + 32U));
        // 0011D0D4: // sqc2 $vf6, 0x20($a0)
        Write128(ctx, ram, ctx->GetU32(4) + 32U, ctx->GetVec(6));
        // 0011D0D8: // lqc2 $vf3, 0x30($a1)
        ctx->SetVec(3, Read128(ctx, ram, ctx->GetU32(5) + 48U));
        // 0011D0DC: // sqc2 $vf3, 0x30($a0)
        Write128(ctx, ram, ctx->GetU32(4) + 48U, ctx->GetVec(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Initialises a 48-byte record at $a0. Words 0x00 to 0x10 become 0xFFFFFFFF, and 0x14, 0x18,
    /// 0x20 and 0x24 become zero. 0x28 takes the float bits stored at 0x004A8B38 and 0x2C becomes
    /// 1. Offset 0x1C is not written.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D0E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1167584U, ctx, ram))
        {
            return;
        }
        // $a1 first serves as the base 0x004B0000, and with offset -0x74C8 the float comes from
        // 0x004A8B38. Only after that load is $a1 reused as $a0 + 0x20.
        ctx->SetS32(5, 4915200);
        // 0011D0E0: $v0 = 0xFFFF0000
        ctx->SetS32(2, -65536);
        // 0011D0E4: $v1 = 0xFFFFFFFF
        ctx->SetS32(3, -1);
        // 0011D0E8: // lwc1 $f0, -0x74C8($a1)
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(5) + 4294937400U));
        // 0011D0EC: $v0 = $v0 | 0xFFFF
        ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
        // 0011D0F0: $a1 = $a0 + 0x20
        ctx->SetS32(5, ctx->GetS32(4) + 32);
        // 0011D0F4: // sw $v0, 0x0($a0)
        Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        // 0011D0F8: Write32(ctx, ram, $a0 + 0x10, $v1); // sw v1, 0x10($a0)
        Write32(ctx, ram, ctx->GetU32(4) + 16U, ctx->GetU32(3));
        // 0011D0FC: $v0 = 1
        ctx->SetS32(2, 1);
        // 0011D100: Write32(ctx, ram, $a0 + 0x4, $v1); // sw v1, 0x4($a0)
        Write32(ctx, ram, ctx->GetU32(4) + 4U, ctx->GetU32(3));
        // 0011D104: Write32(ctx, ram, $a0 + 0x8, $v1); // sw v1, 0x8($a0)
        Write32(ctx, ram, ctx->GetU32(4) + 8U, ctx->GetU32(3));
        // 0011D108: Write32(ctx, ram, $a0 + 0xC, $v1); // sw v1, 0xC($a0)
        Write32(ctx, ram, ctx->GetU32(4) + 12U, ctx->GetU32(3));
        // 0011D10C: Write32(ctx, ram, $a0 + 0x14, $zero); // sw zero, 0x14($a0)
        Write32(ctx, ram, ctx->GetU32(4) + 20U, ctx->GetU32(0));
        // 0011D110: Write32(ctx, ram, $a0 + 0x18, $zero); // sw zero, 0x18($a0)
        Write32(ctx, ram, ctx->GetU32(4) + 24U, ctx->GetU32(0));
        // 0011D114: Write32(ctx, ram, $a0 + 0x20, $zero); // sw zero, 0x20($a0)
        Write32(ctx, ram, ctx->GetU32(4) + 32U, ctx->GetU32(0));
        // 0011D118: // swc1 $f0, 0x8($a1)
        Write32(ctx, ram, ctx->GetU32(5) + 8U, ctx->GetFpuBits(0));
        // 0011D11C: Write32(ctx, ram, $a1 + 0x4, $zero); // sw zero, 0x4($a1)
        Write32(ctx, ram, ctx->GetU32(5) + 4U, ctx->GetU32(0));
        // 0011D120: // sw $v0, 0x2C($a0)
        Write32(ctx, ram, ctx->GetU32(4) + 44U, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in $v0 when both 32-bit words at $a0 equal those at $a1, and 0 otherwise. The
    /// second words are read only when the first words match.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D130(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1167664U, ctx, ram))
        {
            return;
        }
        // 0011D130: $v1 = Read32(ctx, ram, $a0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4)));
        // 0011D134: $v0 = Read32(ctx, ram, $a1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5)));
        bool bCond3 = ctx->GetU64(3) != ctx->GetU64(2);
        // 0011D138: $a2 = $zero
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bCond3)
        {
            // 0011D140: $v0 = Read32(ctx, ram, $a0 + 0x4)
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 4U));
            // 0011D148: // lw $v1, 0x4($a1)
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 4U));
            // 0011D154: $v0 = $v0 ^ $v1; $a2 = $v0 < 1
            ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
            // The XOR is zero exactly when the second words match, and only zero is below 1.
            ctx->SetU64(6, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
        }
        // 0011D15C: $v0 = $a2
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores 0x004A8988 (0x004B0000 - 0x7678) into the first word at $a0 on both paths, before any
    /// call. sub_003C0480 runs, with $a0 unchanged, only when bit 0 of $a1 is set, and the callee
    /// then sees $a1 as exactly 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D158(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1167704U, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, 4915200);
        // 0011D158: $sp += 0xFFFFFFFFFFFFFFF0
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 0011D160: $v0 += 0xFFFF8988
        ctx->SetS32(2, ctx->GetS32(2) + -30328);
        // 0011D164: Write64(ctx, ram, $sp, $ra)
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0011D168: $a1 &= 0x1
        ctx->SetU64(5, ctx->GetU64(5) & 1UL);
        bool bCond3 = ctx->GetU64(5) == ctx->GetU64(0);
        // 0011D170: Write32(ctx, ram, $a0, $v0)
        Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        if (!bCond3)
        {
            // 0011D174: $ra = 0x0011D17C
            ctx->SetU64(31, 1167740UL);
            // 0011D178: jal 0x003C0480
            sub_003C0480(ctx, ram);
        }
        // 0011D18C: $ra = Read64(ctx, ram, $sp)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        // 0011D190: $sp += 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Adds $f12 in place to the float at $a1 + 8 and leaves the sum in $f0. $a0 is not read.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D1B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1167792U, ctx, ram))
        {
            return;
        }
        // 0011D1B0: // lwc1 $f0, 0x8($a1)
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(5) + 8U));
        // 0011D1B4: // add.s $f0, $f0, $f12
        ctx->F[0] = Add(ctx->F[0], ctx->F[12]);
        // 0011D1B8: Write32(ctx, ram, $a1 + 0x8, $f0)
        Write32(ctx, ram, ctx->GetU32(5) + 8U, ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the raw bits of $f12 at $a0 + 0x298 without conversion.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D1C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1167808U, ctx, ram))
        {
            return;
        }
        // 0011D1C0: Write32(ctx, ram, $a0 + 0x298, $f12); // swc1 $f12, 0x298($a0)
        Write32(ctx, ram, ctx->GetU32(4) + 664U, ctx->GetFpuBits(12));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D1D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1167824U, ctx, ram))
        {
            return;
        }
        // 0011D1D0: // lw $v0, 0xA0($a0)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 160U));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Leaves every register and memory word as the caller had them, so $v0 and $f0 keep whatever
    /// they held before the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D1D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1167832U, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D1E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1167840U, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D1E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1167848U, ctx, ram))
        {
            return;
        }
        // 0011D1E8: // lwc1 $f0, 0xC8($a0)
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(4) + 200U));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the address $a0 + 0xA8, not the value stored there.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D1F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1167856U, ctx, ram))
        {
            return;
        }
        // 0011D1F0: $v0 = $a0 + 0xA8
        ctx->SetS32(2, ctx->GetS32(4) + 168);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D1F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1167864U, ctx, ram))
        {
            return;
        }
        // 0011D1F8: // mtc1 $zero, $f0
        // 0011D1F8: fpu.bits[0] = $zero
        ctx->SetFpuBits(0, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D210(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1167888U, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D218(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1167896U, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D220(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1167904U, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D228(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1167912U, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D230(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1167920U, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1.0f in $f0 (IEEE 754 pattern 0x3F800000), and $at keeps that pattern afterwards.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D238(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1167928U, ctx, ram))
        {
            return;
        }
        // 0011D238: $at = 0x3F800000
        ctx->SetS32(1, 1065353216);
        // 0011D240: // mtc1 $at, $f0
        // 0011D240: fpu.bits[0] = $at
        ctx->SetFpuBits(0, ctx->GetU32(1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in $f0 the single-precision value with bits 0x3A830000 | 0x126F = 0x3A83126F, about
    /// 0.001.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D248(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1167944U, ctx, ram))
        {
            return;
        }
        // 0011D248: $at = 0x3A830000
        ctx->SetS32(1, 981663744);
        // 0011D250: $at |= 0x126F
        ctx->SetU64(1, ctx->GetU64(1) | 4719UL);
        // 0011D258: // mtc1 $at, $f0
        // 0011D258: fpu.bits[0] = $at
        ctx->SetFpuBits(0, ctx->GetU32(1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D260(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1167968U, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D268(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1167976U, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D270(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1167984U, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D278(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1167992U, ctx, ram))
        {
            return;
        }
        // 0011D278: $v0 = $zero + 0x0
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D288(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1168008U, ctx, ram))
        {
            return;
        }
        // 0011D288: $at = 0x3F800000
        ctx->SetS32(1, 1065353216);
        // 0011D290: // mtc1 $at, $f0
        // 0011D290: fpu.bits[0] = $at
        ctx->SetFpuBits(0, ctx->GetU32(1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D298(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1168024U, ctx, ram))
        {
            return;
        }
        // 0011D298: $at = 0x3F800000
        ctx->SetS32(1, 1065353216);
        // 0011D2A0: // mtc1 $at, $f0
        // 0011D2A0: fpu.bits[0] = $at
        ctx->SetFpuBits(0, ctx->GetU32(1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises $sp by 16 before running sub_0011D2B0, which lowers it again. As a result, $ra is
    /// saved in the word at the entry $sp, and the caller gets $sp back 16 higher than it passed
    /// in.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D2A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1168040U, ctx, ram))
        {
            return;
        }
        // 0011D2A8: $sp += 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // OnReturn is done inside sub_0011D2B0, so this routine has none of its own.
        sub_0011D2B0(ctx, ram);
    }

    /// <summary>
    /// Loads the pointer at $a0 + 0x90, adds 0x84 and calls sub_00215868 with $a1 = 1. It then
    /// reads a signed halfword n at the returned $v0, computes (n - 2) * (-π/4) and wraps it once
    /// toward [-π, π]. For example, n = 2 gives 0, n = 0 gives π/2, and n = 7 gives -5π/4 + 2π =
    /// 3π/4.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0011D2B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1168048U, ctx, ram))
        {
            return;
        }
        // 0011D2B0: $sp += 0xFFFFFFFFFFFFFFF0
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 0011D2B4: $a1 = 1
        ctx->SetS32(5, 1);
        // 0011D2B8: Write64(ctx, ram, $sp, $ra)
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0011D2C0: // lw $a0, 0x90($a0)
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(4) + 144U));
        // 0011D2C4: $ra = 0x0011D2C8
        ctx->SetU64(31, 1168072UL);
        // 0011D2C4: $a0 = $a0 + 0x84
        ctx->SetS32(4, ctx->GetS32(4) + 132);
        // 0011D2C8: jal 0x00215868
        sub_00215868(ctx, ram);
        // 0011D2D4: $v1 = (int)(short)Read16(ctx, ram, $v0)
        ctx->SetS32(3, (int)(short)Read16(ctx, ram, ctx->GetU32(2)));
        // 0011D2D8: $at = 0x40000000
        ctx->SetS32(1, 1073741824);
        // 0011D2E0: // mtc1 $at, $f3
        // 0011D2E0: fpu.bits[3] = $at
        ctx->SetFpuBits(3, ctx->GetU32(1));
        // 0011D2E4: // mtc1 $v1, $f0
        // 0011D2E4: fpu.bits[0] = $v1
        ctx->SetFpuBits(0, ctx->GetU32(3));
        // 0011D2E8: // cvt.s.w $f0, $f0
        ctx->F[0] = CvtSW(unchecked((int)ctx->GetFpuBits(0)));
        // 0011D2EC: $at = 0xBF490000
        ctx->SetS32(1, -1085734912);
        // 0011D2F4: $at |= 0xFDB
        ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
        // 0011D2FC: // mtc1 $at, $f1
        // 0011D2FC: fpu.bits[1] = $at
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // 0011D300: $at = 0xC0490000
        ctx->SetS32(1, -1068957696);
        // 0011D308: $at |= 0xFDB
        ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
        // 0011D310: // mtc1 $at, $f2
        // 0011D310: fpu.bits[2] = $at
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // 0011D314: // sub.s $f3, $f0, $f3
        ctx->F[3] = Sub(ctx->F[0], ctx->F[3]);
        // 0011D318: // mul.s $f3, $f3, $f1
        ctx->F[3] = Mul(ctx->F[3], ctx->F[1]);
        // 0011D31C: // c.lt.s $f3, $f2
        ctx->Cop1Condition = CompareLt(ctx->F[3], ctx->F[2]);
        // $f1 holds -π/4 (0xBF490FDB) and $f2 holds -π (0xC0490FDB). A result strictly below -π
        // gains 2π (0x40C90FDB). Exactly -π is kept, as with n = 6.
        if (ctx->Cop1Condition)
        {
            // 0011D320: $at = 0x40C90000
            ctx->SetS32(1, 1086914560);
            // 0011D328: $at |= 0xFDB
            ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
            // 0011D330: // mtc1 $at, $f0
            // 0011D330: fpu.bits[0] = $at
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // 0011D334: // add.s $f3, $f3, $f0
            ctx->F[3] = Add(ctx->F[3], ctx->F[0]);
        }
        // 0011D338: $at = 0x40490000
        ctx->SetS32(1, 1078525952);
        // 0011D340: $at |= 0xFDB
        ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
        // 0011D348: // mtc1 $at, $f0
        // 0011D348: fpu.bits[0] = $at
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // 0011D34C: // c.lt.s $f0, $f3
        ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[3]);
        bool bCond3 = !ctx->Cop1Condition;
        // 0011D350: $ra = Read64(ctx, ram, $sp)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        // Values strictly above π (0x40490FDB) lose 2π, and exactly π is kept. Each side corrects
        // at most once, so only n from -10 to 14 is sure to land in [-π, π]. For example, n = 20
        // gives -4.5π + 2π = -2.5π, which passes both tests unchanged. $ra is reloaded before the
        // branch because neither path changes it.
        if (!bCond3)
        {
            // 0011D358: $at = 0x40C90000
            ctx->SetS32(1, 1086914560);
            // 0011D360: $at |= 0xFDB
            ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
            // 0011D368: // mtc1 $at, $f0
            // 0011D368: fpu.bits[0] = $at
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // 0011D36C: // sub.s $f3, $f3, $f0
            ctx->F[3] = Sub(ctx->F[3], ctx->F[0]);
        }
        // 0011D374: // mov.s $f0, $f3
        ctx->SetFpuBits(0, ctx->GetFpuBits(3));
        // 0011D37C: $sp += 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
