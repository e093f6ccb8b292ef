/*
 * Emulates a group of routines on a MIPS-style CpuContext, with registers addressed by number ($sp
 * is 29, $ra is 31, arguments 4–7, $s0–$s2 are 16–18) and guest memory reached through Ps2Memory.
 * Each routine skips its whole body when RuntimeDispatcher.CheckEntry returns true, and otherwise
 * ends by passing $ra to OnReturn. sub_0046B2B8 threads a block of memory into a zero-terminated
 * chain of equal slots. sub_0046B600 is a binary search over an ascending word array. sub_0046B568
 * and the taken path of sub_0046B338 both search the same 256-word table at 5276704 for a key,
 * then scale the word they find by a float taken from an object. They pass the scaled value
 * through sub_0047A7C0 and sub_003582F0 and store the $v0 left behind at offset 8 of that object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Loads a record pointer from the word at 5933568, then calls the function whose address sits
    /// at offset 28 of that record. The call gets $a0 = 5933568 plus the signed halfword at offset
    /// 24 of the record. Only $ra is kept in the 16-byte frame, so $v0 and any other results of the
    /// callee reach the caller unchanged.
    /// </summary>
    public static unsafe void sub_0046B248(CpuContext* ctx, byte* ram)
    {
        // Entry: $0046B248
        if (RuntimeDispatcher.CheckEntry(0x0046B248, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 5963776);
        // $ra has to be saved here because the indirect call below overwrites it with 0x0046B26C.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The uint sum wraps at 2^32, so 5963776 + 0xFFFF8A00 is 5963776 - 30208 = 5933568, the
        // same address the next line leaves in $a0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xFFFF8A00u));
        ctx->SetS32(4, ctx->GetS32(4) + -30208);
        // The (short) cast sign-extends the halfword, so a value of 0xFFF8 moves $a0 back by 8
        // bytes instead of forward.
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        var t9_0046B278 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0046B26C);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // $a0 = $a1 + $a0
        // The target address is resolved at run time by the dispatcher, unlike the direct sub_
        // calls elsewhere in this class.
        RuntimeDispatcher.CallIndirect(t9_0046B278, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $ra, 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $sp, $sp, 16
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0046A3E0 with $a0 = 1 and $a1 = 65535, keeping only $ra in a 16-byte frame.
    /// </summary>
    public static unsafe void sub_0046B278(CpuContext* ctx, byte* ram)
    {
        // Entry: $0046B278
        if (RuntimeDispatcher.CheckEntry(0x0046B278, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0046B28C); // jal $0046A3E0 (delay slot)
        // An ori against $zero zero-extends its operand, so $a1 is 0xFFFF = 65535. The value is
        // set before the call, as a delay-slot step would be.
        ctx->SetU64(5, ctx->GetU64(0) | 0xFFFF); // ori $a1, $zero, 0xffff
        sub_0046A3E0(ctx, ram); // jal $0046A3E0
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $ra, 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $sp, $sp, 16
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Makes the same call as sub_0046B278, except that $a0 is 0 (the sum of $zero with itself).
    /// </summary>
    public static unsafe void sub_0046B298(CpuContext* ctx, byte* ram)
    {
        // Entry: $0046B298
        if (RuntimeDispatcher.CheckEntry(0x0046B298, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $a0, $zero, $zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0046B2AC); // jal $0046A3E0 (delay slot)
        ctx->SetU64(5, ctx->GetU64(0) | 0xFFFF); // ori $a1, $zero, 0xffff
        sub_0046A3E0(ctx, ram); // jal $0046A3E0
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $ra, 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $sp, $sp, 16
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Splits a block into a singly linked chain of fixed-size slots. The word at $a0 receives the
    /// first slot's address, each slot's first word points to the next slot, and the last slot's
    /// first word is 0. The inputs are the block start $a1, the byte count $a2, the slot size $a3
    /// and an alignment $t0, where 0 means 1. No stack is used, and $v0 is 0 on return because
    /// every exit leaves the last sltu result, which is 0, in $v0.
    /// </summary>
    public static unsafe void sub_0046B2B8(CpuContext* ctx, byte* ram)
    {
        // Entry: $0046B2B8
        if (RuntimeDispatcher.CheckEntry(0x0046B2B8, ctx, ram))
            return;
        ctx->SetS32(9, 1);
        ctx->SetU64(10, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $t2, $a0, $zero
        ctx->SetU64(2, ctx->GetU64(7) < 4 ? 1UL : 0UL); // sltiu $v0, $a3, 4
        var t3_0046B2E4 = ctx->GetU64(2) == ctx->GetU64(0);
        // $t1 is the alignment: 1 by default, replaced by $t0 when $t0 is nonzero (movn).
        if (ctx->GetU64(8) != 0) // movn $t1, $t0
        {
            ctx->SetU64(9, ctx->GetU64(8));
        }
        // Slots under 4 bytes cannot hold a 4-byte link, so the size becomes ($t1 + 3) & -$t1.
        // When $t1 is a power of two this is the larger of 4 and $t1: $t1 = 1 gives 4, and $t1 = 8
        // gives 11 & -8 = 8.
        if (!t3_0046B2E4) // beq $v0, $zero (delay slot not taken)
        {
            ctx->SetS32(3, ctx->GetS32(9) + 3);
            ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(9));
            ctx->SetU64(7, ctx->GetU64(3) & ctx->GetU64(2));
        }
        // An unsigned 32-bit divide puts the slot count in LO. A zero divisor does not throw: it
        // leaves LO all ones and HI the sign-extended dividend, and the teq check below reports
        // it.
        var dividend = ctx->GetU32(6);
        var divisor = ctx->GetU32(7);
        if (divisor == 0)
        {
            ctx->LO = ulong.MaxValue;
            ctx->HI = (ulong)(int)dividend;
        }
        else
        {
            ctx->LO = (ulong)(int)(dividend / divisor);
            ctx->HI = (ulong)(int)(dividend % divisor);
        }
        // $t0 = ($a1 + $t1 - 1) & -$t1 rounds the start up to the alignment. For example, $a1 =
        // 0x1001 with $t1 = 16 gives 0x1010.
        ctx->SetS32(2, ctx->GetS32(5) + -1);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(9));
        ctx->SetS32(3, ctx->GetS32(0) - ctx->GetS32(9));
        ctx->SetU64(8, ctx->GetU64(2) & ctx->GetU64(3));
        // Break is raised with code 7 only when the slot size is still 0 at this point.
        if (ctx->GetU64(7) == ctx->GetU64(0)) // teq $a3, $zero
        {
            RuntimeDispatcher.Break(ctx, ram, 7);
        }
        ctx->SetU64(4, ctx->LO); // mflo $a0
        // A signed 32x32 multiply computes count times slot size, and only the low word is used
        // afterwards.
        var product = (long)ctx->GetS32(4) * (long)ctx->GetS32(7);
        ctx->LO = (ulong)(int)product;
        ctx->HI = (ulong)(int)(product >> 32);
        ctx->SetS32(2, (int)product);
        // $a0 = $a1 + count*size - size is the limit where link writing stops. It is computed from
        // the unaligned $a1.
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(5));
        ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(7));
        ctx->SetU64(2, ctx->GetU64(8) < ctx->GetU64(4) ? 1UL : 0UL); // sltu $v0, $t0, $a0
        var t3_0046B458 = ctx->GetU64(2) == ctx->GetU64(0);
        // The head pointer is stored before any link is written, so the word at the original $a0
        // holds the aligned start even when the loop never runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetU32(8));
        // Example with $a1 = 0x1000, $a2 = 0x40, $a3 = 0x10, $t0 = 0: the count is 4 and the limit
        // is 0x1030. The loop writes the links 0x1000→0x1010→0x1020→0x1030 and exits with $t0 =
        // 0x1030.
        if (!t3_0046B458) // beq $v0, $zero (delay slot not taken)
        {
            ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(7));
            while (true)
            {
                // Each pass stores the next slot's address into the current slot. $v1 is always
                // computed one slot ahead, before the unsigned compare decides whether to
                // continue.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(3));
                ctx->SetU64(8, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(8) < ctx->GetU64(4) ? 1UL : 0UL); // sltu $v0, $t0, $a0
                var t3_0046B468 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(7));
                if (t3_0046B468)
                {
                    break;
                }
            }
        }
        // Ends the chain by storing 0 in the slot where $t0 stopped. With $a1 = 0x1000, $a2 = 8,
        // $a3 = 0x10 the limit is 0xFF0, the loop is skipped, and only 0x1000 is written with 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes a two-word record at $a0, which is also returned in $v0: {1, table entry} when the
    /// float test passes, otherwise {0, 0}. The first gate requires the word at [$a1+8] to be below
    /// $a3 + $t0 (unsigned); if it is not, only the zero record is written. Past the gate, both
    /// branches recompute [$a1+8] through sub_0047A7C0 and sub_003582F0. $s0–$s2 are saved as full
    /// 128-bit values at $sp+64, +48 and +32 and restored at the single exit.
    /// </summary>
    public static unsafe void sub_0046B338(CpuContext* ctx, byte* ram)
    {
        // Entry: $0046B338
        if (RuntimeDispatcher.CheckEntry(0x0046B338, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // From here $a3 holds $a3 + $t0, which feeds both the gate and the division below.
        ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(8));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        // $s1 keeps the object pointer ($a1) and $s2 keeps the record pointer ($a0), so both
        // survive the calls below.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // daddu $s1, $a1, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $s2, $a0, $zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        // Both operands are sign-extended 32-bit values, so the 64-bit unsigned compare orders
        // them the same way as unsigned 32-bit words.
        ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(7) ? 1UL : 0UL); // sltu $v0, $v0, $a3
        var t3_0046B38C = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0)); // daddu $a0, $a2, $zero
        var stored = false;
        if (!t3_0046B38C) // beq $v0, $zero (delay slot not taken)
        {
            // $a0 becomes $a2 unless $a2 is 1, in which case it stays 0. For example, $a2 = 5
            // gives $v0 = 4 and $a0 = 5, while $a2 = 1 gives $v0 = 0 and $a0 = 0.
            ctx->SetU64(2, ctx->GetU64(4) ^ 1); // xori $v0, $a0, 1
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $a0, $zero, $zero
            var t3_0046B39C = ctx->GetS64(7) < 0;
            if (ctx->GetU64(2) != 0) // movn $a0, $a2, $v0
            {
                ctx->SetU64(4, ctx->GetU64(6));
            }
            // cvt.s.w only converts signed words, so a value with the high bit set is handled as
            // unsigned. It is halved with its low bit ORed back in to keep the rounding right,
            // then converted and doubled. For example, 0x80000001 becomes 0x40000001 ≈
            // 1.0737418e9, which doubles to ≈ 2.1474836e9. The same pattern recurs for $a0 and $s0
            // below.
            if (!t3_0046B39C) // bgez $a3
            {
                ctx->SetFpuBits(1, ctx->GetU32(7));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            else
            {
                ctx->SetS32(3, (int)ctx->GetU32(7) >>> 1);
                ctx->SetU64(2, ctx->GetU64(7) & 1);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                ctx->SetFpuBits(1, ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            // F0 = float($a3 + $t0) / float at [$s1]. The result is spilled to $sp+0 because F0 is
            // reused for the later reloads.
            ctx->F[0] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
            var t3_0046B3F4 = ctx->GetS64(4) < 0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            if (!t3_0046B3F4) // bgez $a0
            {
                ctx->SetFpuBits(1, ctx->GetU32(4));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(4) & 1);
                ctx->SetS32(3, (int)ctx->GetU32(4) >>> 1);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                ctx->SetFpuBits(1, ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
            // This is a branch-likely: the block runs only when float($a0) is less than the
            // quotient.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            if (ctx->Cop1Condition) // bc1tl
            {
                var t3_0046B448 = ctx->GetS64(4) < 0;
                ctx->SetS32(3, (int)ctx->GetU32(4) >>> 1);
                if (!t3_0046B448) // bgez $a0
                {
                    ctx->SetFpuBits(2, ctx->GetU32(4));
                    ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(4) & 1);
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                    ctx->SetFpuBits(2, ctx->GetU32(2));
                    ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[2]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                }
                // Picks the larger of the quotient at $sp+0 and the product [$s1+4] * float($a0)
                // at $sp+4 by pointing $v1 at the winning slot. On a tie the quotient is kept.
                ctx->SetS32(2, ctx->GetS32(29) + 4);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                var t3_0046B494 = ctx->Cop1Condition;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
                if (t3_0046B494)
                {
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // $s0 = 5308416 - 31712 = 5276704, the base of the 1024-byte table searched below;
                // sub_0046B568 uses the same base.
                ctx->SetS32(16, 5308416);
                ctx->SetS32(16, ctx->GetS32(16) + -31712);
                // The larger value is passed to sub_003582F0 in F12 and is also written back to
                // $sp+0.
                ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                ctx->SetU64(31, 0x0046B478); // jal $003582F0 (delay slot)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                sub_003582F0(ctx, ram); // jal $003582F0
                ctx->SetS32(5, ctx->GetS32(16) + 1024);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $a0, $s0, $zero
                // The $v0 left by sub_003582F0 is stored at $sp+8, where it becomes the search
                // key.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
                ctx->SetU64(31, 0x0046B48C); // jal $0046B600 (delay slot)
                // $a2 = $sp | 8 addresses that key slot when bit 3 of $sp is clear. $a1 = $s0 +
                // 1024 limits the search to 256 words.
                ctx->SetU64(6, ctx->GetU64(29) | 8); // ori $a2, $sp, 8
                sub_0046B600(ctx, ram); // jal $0046B600
                // $s0 becomes the first table word that is not below the key. If every entry is
                // below the key, it is the word at the end address instead. This value is the one
                // returned at [$s2+4].
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw $s0, 0($v0)
                var t3_0046B500 = ctx->GetS64(16) < 0;
                ctx->SetU64(2, ctx->GetU64(16) & 1);
                if (!t3_0046B500) // bgez $s0
                {
                    ctx->SetFpuBits(0, ctx->GetU32(16));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                }
                else
                {
                    ctx->SetS32(3, (int)ctx->GetU32(16) >>> 1);
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                }
                ctx->SetU64(31, 0x0046B4D0); // jal $0047A7C0 (delay slot)
                // F12 = float($s0) * float at [$s1] is the argument for sub_0047A7C0. The F0 that
                // call leaves is then passed on to sub_003582F0.
                ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
                sub_0047A7C0(ctx, ram); // jal $0047A7C0
                ctx->SetU64(31, 0x0046B4D8); // jal $003582F0 (delay slot)
                ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                sub_003582F0(ctx, ram); // jal $003582F0
                // [$s1+8] is refreshed with the $v0 from sub_003582F0; this is the same word the
                // gate compared on entry.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(16));
                // Fills the record with flag 1 at [$s2] and the table entry at [$s2+4]; setting
                // stored prevents the zeroing below.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                stored = true;
            }
            else
            {
                // This path still rescales [$s1+8], using float($a0) * [$s1] through the same two
                // calls, but the record is then zeroed.
                var t3_0046B5B4 = ctx->GetS64(4) < 0;
                ctx->SetS32(3, (int)ctx->GetU32(4) >>> 1);
                if (!t3_0046B5B4) // bgez $a0
                {
                    ctx->SetFpuBits(0, ctx->GetU32(4));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(4) & 1);
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                }
                ctx->SetU64(31, 0x0046B52C); // jal $0047A7C0 (delay slot)
                ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
                sub_0047A7C0(ctx, ram); // jal $0047A7C0
                ctx->SetU64(31, 0x0046B534); // jal $003582F0 (delay slot)
                ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                sub_003582F0(ctx, ram); // jal $003582F0
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
            }
        }
        if (!stored)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(0));
        }
        // $v0 returns the record pointer that arrived in $a0.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases 32 bytes of stack and continues directly into sub_0046B568 with every other
    /// register unchanged. The return through $ra happens inside sub_0046B568, so there is no
    /// OnReturn call here.
    /// </summary>
    public static unsafe void sub_0046B560(CpuContext* ctx, byte* ram)
    {
        // Entry: $0046B560
        if (RuntimeDispatcher.CheckEntry(0x0046B560, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu $sp, $sp, 0x20
        sub_0046B568(ctx, ram);
    }

    /// <summary>
    /// Looks up the key $a1 in the 256-word table at 5276704 with sub_0046B600 and returns the word
    /// found in $v0. It also updates [$a0+8]: float(word) * float at [$a0] goes through
    /// sub_0047A7C0, and the $v0 of sub_003582F0 is stored there. This matches the tail of
    /// sub_0046B338's taken branch, except that the key comes straight from $a1.
    /// </summary>
    public static unsafe void sub_0046B568(CpuContext* ctx, byte* ram)
    {
        // Entry: $0046B568
        if (RuntimeDispatcher.CheckEntry(0x0046B568, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + -31712);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $s1, $a0, $zero
        // The key has to be in memory because sub_0046B600 reads it through a pointer, which here
        // is $a2 = $sp+0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // daddu $a0, $v0, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0)); // daddu $a2, $sp, $zero
        ctx->SetU64(31, 0x0046B598); // jal $0046B600 (delay slot)
        // $a1 is set to the table base + 1024 before the call starts, as a delay-slot step would
        // be, marking the end of the search range.
        ctx->SetS32(5, ctx->GetS32(4) + 1024);
        sub_0046B600(ctx, ram); // jal $0046B600
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw $s0, 0($v0)
        var t3_0046B5B0 = ctx->GetS64(16) < 0;
        ctx->SetU64(2, ctx->GetU64(16) & 1);
        // Uses the same unsigned-to-float conversion as sub_0046B338. $v0 = $s0 & 1 is computed
        // before the branch for use on the negative path.
        if (!t3_0046B5B0) // bgez $s0
        {
            ctx->SetFpuBits(0, ctx->GetU32(16));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }
        else
        {
            ctx->SetS32(3, (int)ctx->GetU32(16) >>> 1);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }
        ctx->SetU64(31, 0x0046B5DC); // jal $0047A7C0 (delay slot)
        ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
        sub_0047A7C0(ctx, ram); // jal $0047A7C0
        ctx->SetU64(31, 0x0046B5E4); // jal $003582F0 (delay slot)
        ctx->SetFpuBits(12, ctx->GetFpuBits(0));
        sub_003582F0(ctx, ram); // jal $003582F0
        // Stores the $v0 from sub_003582F0 at offset 8 of the object that came in as $a0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $v0, $s0, $zero
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Binary search for the first 32-bit word in [$a0, $a1) that is not below the word at [$a2] in
    /// unsigned order. It returns that word's address in $v0, or $a1 when no word qualifies, or $a0
    /// when the range is empty. The words must be in ascending unsigned order, and no stack is
    /// used.
    /// </summary>
    public static unsafe void sub_0046B600(CpuContext* ctx, byte* ram)
    {
        // Entry: $0046B600
        if (RuntimeDispatcher.CheckEntry(0x0046B600, ctx, ram))
            return;
        // $a1 becomes the element count, (end - start) >> 2.
        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(4));
        ctx->SetS32(5, ctx->GetS32(5) >> 2);
        var t3_0046B618 = ctx->GetS64(5) <= 0;
        ctx->SetS32(7, ctx->GetS32(5) >> 1);
        if (!t3_0046B618) // blez $a1 (delay slot not taken)
        {
            // The key is loaded once, so from here $a2 holds the value rather than the pointer.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            while (true)
            {
                // $v1 is the address of element half = count >> 1, counted from the current start.
                ctx->SetS32(3, (int)ctx->GetU32(7) << 2);
                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(6) ? 1UL : 0UL); // sltu $v0, $v0, $a2
                var t3_0046B630 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(5) + -1);
                // If the middle element is below the key, it and everything before it are dropped:
                // start moves past it and the count drops by half + 1. Otherwise only the first
                // half is kept.
                if (!t3_0046B630) // beq $v0, $zero (delay slot not taken)
                {
                    ctx->SetS32(4, ctx->GetS32(3) + 4);
                    ctx->SetS32(5, ctx->GetS32(2) - ctx->GetS32(7));
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
                }
                // Example with the words 10, 20, 30, 40 and key 25: count 4 probes 30 and keeps 2,
                // then count 2 probes 20, moves start to index 2 and leaves 0. The address of
                // index 2 (30) is returned.
                var t3_0046B650 = ctx->GetS64(5) <= 0;
                ctx->SetS32(7, ctx->GetS32(5) >> 1);
                if (t3_0046B650) // bgtz $a1 (delay slot not taken)
                {
                    break;
                }
            }
        }
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $v0, $a0, $zero
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
