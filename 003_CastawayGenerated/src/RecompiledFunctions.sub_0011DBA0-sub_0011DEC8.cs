using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

#pragma warning disable CS0162

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS PS2 code
    /// Function: sub_0011DBA0 (0x0011dba0)
    /// </summary>
    public static unsafe void sub_0011DBA0(CpuContext* ctx, byte* ram)
    {
        // Uses a1 as an index into the 4-byte entry list at object+0x214 (begin) and +0x218 (end).
        // It passes the entry to two routines. If entries follow it, it calls sub_00463750 with
        // the entry slot, the next slot and the byte count after it. Finally it lowers the end by
        // 4.
        if (RuntimeDispatcher.CheckEntry(0x0011DBA0, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -64); // $addiu $sp, $sp, -0x40
        // a2 is the third argument of the first call only; it is set here, before the frame setup,
        // and is not reset for the later calls.
        ctx->SetS32(6, 1); // $addiu $a2, $zero, 1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, (System.UInt64)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // Entry byte offset; index 3 gives 12.
        ctx->SetS32(17, (int)ctx->GetU32(5) << 2); // $sll $s1, $a1, 2
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, 5832704); // $lui $a0, 0x59
        // 0x590000 + (-0x40C0) = 0x58BF40.
        ctx->SetS32(4, ctx->GetS32(4) + -16576); // $addiu $a0, $a0, -0x40c0
        ctx->SetS32(18, ctx->GetS32(16) + 532); // $addiu $s2, $s0, 0x214
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 532u));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17)); // $addu $v1, $v1, $s1
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // $lw $v0, 0x0($v1)
        // Each call site loads ra with the address following its own original call, since callees
        // return through OnReturn with ra.
        ctx->SetU64(31, 1170400);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        sub_0040DE70(ctx, ram); // $jal 0x40de70
        // The begin pointer is reread after each call instead of being kept in a register.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 532u)); // $lw $v0, 0x214($s0)
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17)); // $addu $v0, $v0, $s1
        ctx->SetU64(31, 1170416);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        sub_003C0480(ctx, ram); // $jal 0x3c0480
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 532u)); // $lw $v0, 0x214($s0)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(2)); // $addu $a0, $s1, $v0
        ctx->SetS32(5, ctx->GetS32(4) + 4); // $addiu $a1, $a0, 4
        // Unsigned compare of the next slot against the end; for the last entry the call is
        // skipped.
        ctx->SetU64(2, (System.UInt64)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u)); } // $lw $v0, 0x4($s2)
        else {
        ctx->SetU64(31, 1170452);
        // Byte count from the next slot to the end; with 5 entries and index 2 it is 8.
        ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(5)); // $subu $a2, $a2, $a1
        sub_00463750(ctx, ram); // $jal 0x463750
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u)); // $lw $v0, 0x4($s2)
            }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // $lq $s0, 0x30($sp)
        // The end shrinks by one 4-byte entry on both paths.
        ctx->SetS32(2, ctx->GetS32(2) + -4); // $addiu $v0, $v0, -0x4
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // $lq $s1, 0x20($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2)); // $sw $v0, 0x4($s2)
        // s2 is restored only after the store through it, so this order must stay.
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // $lq $s2, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // $ld $ra, 0x0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 64); // $addiu $sp, $sp, 0x40
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// a0 is the object and a1 points to a two-word key pair. Returns 1 in v0 when sub_00412528
    /// returns nonzero for the chosen key, else 0.
    /// </summary>
    public static unsafe void sub_0011DC38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011DC38, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32); // $addiu $sp, $sp, -0x20
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, (System.UInt64)(ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetU64(31, 1170512);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144u)); // $lw $a0, 0x90($a0)
        sub_001DD5D8(ctx, ram); // $jal 0x1dd5d8
        // Key choice: the first word when the call returns zero, otherwise the second word,
        // falling back to the first when the second is zero.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // $lw $a1, 0x0($s0)
        } else
        {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)); // $lw $a1, 0x4($s0)
        if (ctx->GetU64(5) == ctx->GetU64(0)) { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); } // $lw $a1, 0x0($s0)
        }
        // Set before the branch, matching the delay-slot order; a0 is completed and used only on
        // the lookup path.
        ctx->SetS32(4, 5832704); // $lui $a0, 0x59
        // A zero key skips the lookup and returns 0.
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
        ctx->SetU64(31, 1170552);
        ctx->SetS32(4, ctx->GetS32(4) + -16576); // $addiu $a0, $a0, -0x40c0
        sub_00412528(ctx, ram); // $jal 0x412528
        // Gives 1 for any nonzero result and 0 otherwise.
        ctx->SetU64(2, (System.UInt64)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
        } else
        {
        ctx->SetU64(2, (System.UInt64)(ctx->GetU64(0) + ctx->GetU64(0))); 
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // $lq $s0, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // $ld $ra, 0x0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // $addiu $sp, $sp, 0x20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// a0 is the object and a1 points to the key pair, chosen as in sub_0011DC38.
    /// </summary>
    public static unsafe void sub_0011DC98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011DC98, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48); // $addiu $sp, $sp, -0x30
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, (System.UInt64)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, (System.UInt64)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(31, 1170616);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u)); // $lw $a0, 0x90($s1)
        sub_001DD5D8(ctx, ram); // $jal 0x1dd5d8
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // $lw $t0, 0x0($s0)
        } else
        {
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)); // $lw $t0, 0x4($s0)
        if (ctx->GetU64(8) == ctx->GetU64(0)) { ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); } // $lw $t0, 0x0($s0)
        }
        // The list header at 0x214 holds the begin pointer, with the end pointer at +4.
        ctx->SetS32(2, ctx->GetS32(17) + 532); // $addiu $v0, $s1, 0x214
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 532u)); // $lw $a0, 0x214($s1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)); // $lw $v1, 0x4($v0)
        ctx->SetU64(9, (System.UInt64)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(7, (System.UInt64)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(5, -1); // $addiu $a1, $zero, -0x1
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4)); // $subu $v1, $v1, $a0
        // The arithmetic shift turns the byte span into a count of 4-byte entries; a 12-byte span
        // gives 3.
        ctx->SetS32(3, ctx->GetS32(3) >> 2); // $sra $v1, $v1, 2
        ctx->SetU64(6, (System.UInt64)(ctx->GetU64(0) + ctx->GetU64(0)));
        // Signed test, so an empty or inverted range skips the search and a1 keeps -1.
        if ((System.Int64)ctx->GetU64(3) > (System.Int64)ctx->GetU64(0))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))); // $lw $v0, 0x0($a3)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // $lw $v1, 0x0($v0)
        if (ctx->GetU64(3) == ctx->GetU64(8))
        {
            ctx->SetU64(5, (System.UInt64)(ctx->GetU64(0) + ctx->GetU64(0)));
        } else
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4u)); // $lw $v0, 0x4($t1)
        // Linear search from index 1 for the first entry whose pointed-to first word equals t0. a1
        // gets that index, or stays -1 if the loop reaches the end.
        while (true)
            {
        ctx->SetS32(6, ctx->GetS32(6) + 1); // $addiu $a2, $a2, 0x1
        // The end pointer at t1+4 is reread on every pass, so the count follows the current list
        // end.
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(7)); // $subu $v0, $v0, $a3
        ctx->SetS32(2, ctx->GetS32(2) >> 2); // $sra $v0, $v0, 2
        ctx->SetU64(2, (System.UInt64)(ctx->GetS64(6) < ctx->GetS64(2) ? 1 : 0));
        var endReached = ctx->GetU64(2) == ctx->GetU64(0);
        // Evaluated before the exit test to keep the original ordering; it is used as a byte
        // offset only when the loop continues.
        ctx->SetS32(2, (int)ctx->GetU32(6) << 2); // $sll $v0, $a2, 2
        if (endReached) break;
        ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2)); // $addu $v0, $a3, $v0
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // $lw $v1, 0x0($v0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        if (ctx->GetU64(4) == ctx->GetU64(8))
        {
            ctx->SetU64(5, (System.UInt64)(ctx->GetU64(6) + ctx->GetU64(0)));
            break;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4u)); // $lw $v0, 0x4($t1)
            }
        }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // $lq $s0, 0x20($sp)
        // Runs only when the search found a match (a1 at 0 or above). The object's first word
        // points to a table. The signed halfword at 0x150 is added to the object pointer to form
        // a0, the word at 0x154 is the call target, and the match index stays in a1.
        if ((System.Int64)ctx->GetU64(5) >= (System.Int64)ctx->GetU64(0))
        { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // $lw $v0, 0x0($s1)
            ctx->SetS32(4, (int)(System.Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 336u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 340u)); // $lw $v1, 0x154($v0)
            var ptr = ctx->GetU32(3);
            ctx->SetU64(31, 1170780);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // $addu $a0, $s1, $a0
            RuntimeDispatcher.CallIndirect(ptr, ctx, ram);
            // s0 is read back again after the indirect call, so its value on return does not
            // depend on the callee.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // $lq $s0, 0x20($sp)
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // $lq $s1, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // $ld $ra, 0x0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 48); // $addiu $sp, $sp, 0x30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0011DD70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011DD70, ctx, ram)) return;

        // Leaf routine with no frame and ra untouched. Returns the word at 0xC4 of the object
        // whose address sits at a0+0x90.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144u)); // $lw $v1, 0x90($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u)); // $lw $v0, 0xc4($v1)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // $jr $ra
    }

    public static unsafe void sub_0011DD80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011DD80, ctx, ram)) return;

        // Same as sub_0011DD70, but reads offset 0xC8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144u)); // $lw $v1, 0x90($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 200u)); // $lw $v0, 0xc8($v1)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // $jr $ra
    }

    public static unsafe void sub_0011DD90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011DD90, ctx, ram)) return;

        // Returns a float in f0. It is 0.0 when sub_00253730 returns zero, otherwise the float at
        // offset 32 of the address sub_002537D0 returns. f20 is callee-saved, so its 32 bits are
        // kept at sp+48.
        ctx->SetS32(29, ctx->GetS32(29) + -64); // $addiu $sp, $sp, -0x40
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20));
        ctx->SetU64(17, (System.UInt64)(ctx->GetU64(4) + ctx->GetU64(0)));
        // All-zero bits are +0.0f, the default result.
        ctx->SetFpuBits(20, ctx->GetU32(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(31, 1170868);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u)); // $lw $a0, 0x90($s1)
        sub_00253730(ctx, ram); // $jal 0x253730
        ctx->SetU64(16, (System.UInt64)(ctx->GetU64(2) + ctx->GetU64(0)));
        // f0 is set before the test, so the zero path already returns 0.0.
        ctx->SetFpuBits(0, ctx->GetFpuBits(20));
        if (ctx->GetU64(16) != ctx->GetU64(0))
        { ctx->SetU64(31, 1170888);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u)); // $lw $a0, 0x90($s1)
        sub_00253708(ctx, ram); // $jal 0x253708
        // s0 keeps the first call's result across the second call, then becomes a0, with the
        // second result as a1.
        ctx->SetU64(4, (System.UInt64)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 1170900);
        ctx->SetU64(5, (System.UInt64)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_002537D0(ctx, ram); // $jal 0x2537d0
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32u));
        ctx->SetFpuBits(0, ctx->GetFpuBits(20));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // $lq $s0, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // $lq $s1, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // $ld $ra, 0x0($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 64); // $addiu $sp, $sp, 0x40
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0011DDF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011DDF8, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32); // $addiu $sp, $sp, -0x20
        ctx->SetS32(2, 4849664); // $lui $v0, 0x4a
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(16, (System.UInt64)(ctx->GetU64(4) + ctx->GetU64(0)));
        // 0x4A0000 + 0x78D0 = 0x4A78D0; the float there goes in f13.
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30928u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1720u));
        ctx->SetFpuBits(12, ctx->GetU32(0));
        ctx->SetS32(1, 1008926720); // $lui $at, 0x3c23
        // at = 0x3C230000 | 0xD70A = 0x3C23D70A, moved as raw float bits into f14.
        ctx->SetU64(1, (System.UInt64)(ctx->GetU64(1) | 55050ul)); // $ori $at, $at, 0xd70a
        ctx->SetFpuBits(14, ctx->GetU32(1));
        ctx->SetU64(31, 1170992);
        ctx->SetS32(4, ctx->GetS32(4) + 924); // $addiu $a0, $a0, 0x39c
        sub_00403C28(ctx, ram); // $jal 0x403c28
        // The word at 0x6b8 was passed as a1 and is cleared after the call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1720u, ctx->GetU32(0)); // $sw $zero, 0x6b8($s0)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // $lq $s0, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u)); // $ld $ra, 0x0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // $addiu $sp, $sp, 0x20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0011DE48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011DE48, ctx, ram)) return;

        // Always sets 0x9c to 1. Only when the word at 0xa4 is below 6 (signed, so negatives
        // included) does it store a1 there, clear bits 1 to 6 of 0x6ac and call sub_004039E8.
        // Otherwise 0xa4 and 0x6ac stay unchanged.
        ctx->SetS32(29, ctx->GetS32(29) + -32); // $addiu $sp, $sp, -0x20
        ctx->SetS32(3, 1); // $addiu $v1, $zero, 1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(16, (System.UInt64)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetU32(3)); // $sw $v1, 0x9c($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u)); // $lw $v0, 0xa4($s0)
        ctx->SetU64(2, (System.UInt64)(ctx->GetS64(2) < 6 ? 1 : 0)); // $slti $v0, $v0, 6
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        // Restores s0 on the early path; the other path restores it after its call.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // $lq $s0, 0x10($sp)
        }
        else
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u)); // $lw $v0, 0x6ac($s0)
        ctx->SetS32(3, -65536);
        // Mask 0xFFFFFF81 clears bits 1 through 6; 0x7F becomes 0x01.
        ctx->SetU64(3, (System.UInt64)(ctx->GetU64(3) | 65409ul));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u)); // $lw $a0, 0x94($s0)
        ctx->SetU64(2, (System.UInt64)(ctx->GetU64(2) & ctx->GetU64(3))); // $and $v0, $v0, $v1
        // The incoming a1 is stored before a1 is reused as a call argument.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetU32(5)); // $sw $a1, 0xa4($s0)
        ctx->SetFpuBits(12, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(4) + 924); // $addiu $a0, $a0, 0x39c
        ctx->SetS32(1, 1036779520); // $lui $at, 0x3dcc
        ctx->SetU64(1, (System.UInt64)(ctx->GetU64(1) | 52429ul)); // $ori $at, $at, 0xcccd
        ctx->SetFpuBits(13, ctx->GetU32(1));
        ctx->SetS32(5, 1); // $addiu $a1, $zero, 1
        ctx->SetU64(31, 1171112);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(2)); // $sw $v0, 0x6ac($s0)
        sub_004039E8(ctx, ram); // $jal 0x4039e8
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1720u, ctx->GetU32(0)); // $sw $zero, 0x6b8($s0)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // $lq $s0, 0x10($sp)
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u)); // $ld $ra, 0x0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // $addiu $sp, $sp, 0x20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0011DEC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011DEC0, ctx, ram)) return;
        // Releases 16 bytes and falls straight into sub_0011DEC8, which returns through ra itself,
        // so there is no OnReturn here.
        ctx->SetS32(29, ctx->GetS32(29) + 16); // $addiu $sp, $sp, 0x10
        sub_0011DEC8(ctx, ram);
    }

    public static unsafe void sub_0011DEC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011DEC8, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32); // $addiu $sp, $sp, -0x20
        ctx->SetS32(3, -65536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // Mask 0xFFFFFFA1 keeps bits 0, 5 and 7 upward; with the OR below, 0x5F becomes 0x21.
        ctx->SetU64(3, (System.UInt64)(ctx->GetU64(3) | 65441ul));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(16, (System.UInt64)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(4, 5); // $addiu $a0, $zero, 5
        ctx->SetS32(5, 1); // $addiu $a1, $zero, 1
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u)); // $lw $v0, 0x6ac($s0)
        // Read before any store here. A nonzero value at 0x6b8 makes sub_00403C28 run with it as
        // a1.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1720u)); // $lw $a2, 0x6b8($s0)
        ctx->SetU64(2, (System.UInt64)(ctx->GetU64(2) & ctx->GetU64(3))); // $and $v0, $v0, $v1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetU32(4)); // $sw $a0, 0xa4($s0)
        ctx->SetU64(2, (System.UInt64)(ctx->GetU64(2) | 32ul)); // $ori $v0, $v0, 0x20
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1732u, ctx->GetU32(5)); // $sw $a1, 0x6c4($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 448u, ctx->GetU32(0)); // $sw $zero, 0x1c0($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(2)); // $sw $v0, 0x6ac($s0)
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u)); // $lw $a0, 0x94($s0)
        ctx->SetS32(2, 4849664); // $lui $v0, 0x4a
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30928u));
        ctx->SetU64(5, (System.UInt64)(ctx->GetU64(6) + ctx->GetU64(0)));
        // 0x1c0 was just cleared, so f12 always gets zero bits.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 448u));
        ctx->SetS32(1, 1008926720); // $lui $at, 0x3c23
        ctx->SetU64(1, (System.UInt64)(ctx->GetU64(1) | 55050ul)); // $ori $at, $at, 0xd70a
        ctx->SetFpuBits(14, ctx->GetU32(1));
        ctx->SetU64(31, 1171252);
        ctx->SetS32(4, ctx->GetS32(4) + 924); // $addiu $a0, $a0, 0x39c
        sub_00403C28(ctx, ram); // $jal 0x403c28
        // Cleared after the call; a zero here skips the call on the next run.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1720u, ctx->GetU32(0)); // $sw $zero, 0x6b8($s0)
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // $lq $s0, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u)); // $ld $ra, 0x0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // $addiu $sp, $sp, 0x20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
