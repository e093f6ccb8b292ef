using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>sub_001B76C8</summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_001B76C8(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true the whole body is skipped, before any stack space is taken or
        // registers are saved. Otherwise this routine works on the entry at $a0 and always ends by
        // adding 4 to the word at 0x8. What happens first depends on the word at 0xC: 2 does
        // nothing more, 1 writes four bytes back, and any other value copies four bytes out.
        if (RuntimeDispatcher.CheckEntry(0x1b76c8u, ctx, ram)) return;

        // addiu $sp, $sp, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + (int)-32);
        // sq $s0, 0x10 ($sp)
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // sd $ra, 0x0 ($sp)
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // daddu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + 0);
        // lw $v0, 0x18 ($s0)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // Register 0 is $zero and always reads 0, so this clears the word at 0x28 only when the
        // word at 0x18 is nonzero.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // sw $zero, 0x28 ($s0)
            Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0));
        }
        // lw $v1, 0xc ($s0)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 12u));
        // addiu $v0, $zero, 0x2
        ctx->SetS32(2, (int)(0 + 2));
        // The comparison with 2 must be taken before $v0 is set to 1 on the next line. The branch
        // tests the old value, and the delay-slot load runs on both paths.
        bool l_001b7790_1 = ctx->GetU64(3) == ctx->GetU64(2);
        // addiu $v0, $zero, 0x1
        ctx->SetS32(2, (int)(0 + 1));
        // When the word at 0xC equals 2, control goes straight to the final step that adds 4 to
        // 0x8.
        if (!l_001b7790_1)
        {
            // $v0 now holds 1, so this path handles every value of 0xC except 1 and 2.
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                // lw $v1, 0x8 ($s0)
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 8u));
                // addiu $a3, $s0, 0x2c
                ctx->SetS32(7, ctx->GetS32(16) + (int)44);
                // lw $v0, 0x0 ($s0)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 0u));
                // lw $a2, 0x10 ($s0)
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(16) + 16u));
                // addu $v0, $v0, $v1
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                // lbu $a0, 0x0 ($v0)
                ctx->SetZ32(4, (uint)Read8(ctx, ram, ctx->GetU32(2) + 0u));
                // addiu $v0, $v0, 0x1
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
                // sb $a0, 0x2c ($s0)
                Write8(ctx, ram, ctx->GetU32(16) + 44u, (byte)ctx->GetU32(4));
                // lbu $a1, 0x0 ($v0)
                ctx->SetZ32(5, (uint)Read8(ctx, ram, ctx->GetU32(2) + 0u));
                // addiu $v0, $v0, 0x1
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
                // sb $a1, 0x2d ($s0)
                Write8(ctx, ram, ctx->GetU32(16) + 45u, (byte)ctx->GetU32(5));
                // lbu $v1, 0x0 ($v0)
                ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(2) + 0u));
                // sb $v1, 0x2e ($s0)
                Write8(ctx, ram, ctx->GetU32(16) + 46u, (byte)ctx->GetU32(3));
                // lbu $a0, 0x1 ($v0)
                ctx->SetZ32(4, (uint)Read8(ctx, ram, ctx->GetU32(2) + 1u));
                // The flag is taken from the word at 0x10 before the delay-slot byte store. That
                // store to 0x2F happens whether or not the call is made.
                bool l_001b77f8_1 = ctx->GetU64(6) == ctx->GetU64(0);
                // sb $a0, 0x2f ($s0)
                Write8(ctx, ram, ctx->GetU32(16) + 47u, (byte)ctx->GetU32(4));
                if (!l_001b77f8_1)
                {
                    // jal 0x00263FE0
                    // move $a0, $a3
                    ctx->SetU64(31, 1800108ul); // ra
                    // $a0 is set to the entry address plus 0x2C, where the four bytes were just
                    // copied.
                    ctx->SetU64(4, ctx->GetU64(7) + 0);
                    // $ra is 1800108 = 0x1B77AC. $s0 is callee-saved, so the entry pointer
                    // survives this call.
                    sub_00263FE0(ctx, ram);
                }
            }
            else
            {
                // lw $a0, 0x2c ($s0)
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 44u));
                // A zero word at 0x2C means there is no destination, so the four-byte write-back
                // is skipped.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    // lw $v1, 0x8 ($s0)
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 8u));
                }
                else
                {
                    // lw $v0, 0x0 ($s0)
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    // lbu $v1, 0x8 ($s0)
                    ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(16) + 8u));
                    // addu $a0, $v0, $a0
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    // sb $v1, 0x0 ($a0)
                    Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(3));
                    // lbu $v0, 0x9 ($s0)
                    ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(16) + 9u));
                    // sb $v0, 0x1 ($a0)
                    Write8(ctx, ram, ctx->GetU32(4) + 1u, (byte)ctx->GetU32(2));
                    // lbu $v1, 0xa ($s0)
                    ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(16) + 10u));
                    // sb $v1, 0x2 ($a0)
                    Write8(ctx, ram, ctx->GetU32(4) + 2u, (byte)ctx->GetU32(3));
                    // lbu $v0, 0xb ($s0)
                    ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(16) + 11u));
                    // sb $v0, 0x3 ($a0)
                    Write8(ctx, ram, ctx->GetU32(4) + 3u, (byte)ctx->GetU32(2));
                    // lw $v1, 0x10 ($s0)
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 16u));
                    // The call is made only when the word at 0x10 is nonzero. Both branches reload
                    // 0x8 into $v1, which was overwritten by the byte copy.
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        // lw $v1, 0x8 ($s0)
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    }
                    else
                    {
                        // jal 0x00263FE0
                        ctx->SetU64(31, 1800004ul); // ra
                        // $a0 still holds the word at 0x0 plus the word at 0x2C, which is the
                        // destination the bytes from 0x8..0xB were just written to.
                        sub_00263FE0(ctx, ram);
                        // lw $v1, 0x8 ($s0)
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    }
                }
                // lw $v0, 0x0 ($s0)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 0u));
                // sw $v1, 0x2c ($s0)
                Write32(ctx, ram, ctx->GetU32(16) + 44u, (uint)ctx->GetS32(3));
                // addu $v0, $v0, $v1
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                // sb $zero, 0x3 ($v0)
                Write8(ctx, ram, ctx->GetU32(2) + 3u, (byte)ctx->GetU32(0));
                // sb $zero, 0x0 ($v0)
                Write8(ctx, ram, ctx->GetU32(2) + 0u, (byte)ctx->GetU32(0));
                // sb $zero, 0x1 ($v0)
                Write8(ctx, ram, ctx->GetU32(2) + 1u, (byte)ctx->GetU32(0));
                // sb $zero, 0x2 ($v0)
                Write8(ctx, ram, ctx->GetU32(2) + 2u, (byte)ctx->GetU32(0));
            }
        }
        // lw $v0, 0x8 ($s0)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 8u));
        // ld $ra, 0x0 ($sp)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // addiu $v0, $v0, 0x4
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 4));
        // sw $v0, 0x8 ($s0)
        Write32(ctx, ram, ctx->GetU32(16) + 8u, (uint)ctx->GetS32(2));
        // lq $s0, 0x10 ($sp)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // addiu $sp, $sp, 0x20
        ctx->SetS32(29, ctx->GetS32(29) + (int)32);
        // $ra has been restored from the stack, so the dispatcher receives the caller's return
        // address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_001B77C8</summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_001B77C8(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true the body is skipped before any registers are saved. $s0..$s3
        // and $ra are all kept in the 0x50-byte frame because $s1 and $s3 hold the two arguments
        // across the calls.
        if (RuntimeDispatcher.CheckEntry(0x1b77c8u, ctx, ram)) return;

        // addiu $sp, $sp, -0x50
        ctx->SetS32(29, ctx->GetS32(29) + (int)-80);
        // sq $s1, 0x30 ($sp)
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // sq $s3, 0x10 ($sp)
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        // daddu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + 0);
        // sq $s0, 0x40 ($sp)
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // sq $s2, 0x20 ($sp)
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        // sd $ra, 0x0 ($sp)
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // lw $v0, 0x14 ($s1)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 20u));
        // daddu $s3, $a1, $zero
        ctx->SetU64(19, ctx->GetU64(5) + 0);
        // A nonzero word at 0x14 takes the counter path. A zero word takes the copy-and-advance
        // path below.
        bool l_001b77d8_1 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!l_001b77d8_1)
        {
            // lw $v0, 0x20 ($s1)
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 32u));
            // addiu $v1, $zero, 0x2
            ctx->SetS32(3, (int)(0 + 2));
            // lw $a0, 0xc ($s1)
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 12u));
            // addiu $s2, $v0, 0x1
            ctx->SetS32(18, (int)(ctx->GetS32(2) + 1));
            // The test of 0xC against 2 is taken before the delay-slot store. The counter at 0x20
            // is incremented whatever 0xC holds.
            bool l_001b7814_1 = ctx->GetU64(4) == ctx->GetU64(3);
            // sw $s2, 0x20 ($s1)
            Write32(ctx, ram, ctx->GetU32(17) + 32u, (uint)ctx->GetS32(18));
            // When 0xC equals 2, only the counter at 0x20 changes.
            if (!l_001b7814_1)
            {
                // addiu $v0, $zero, 0x1
                ctx->SetS32(2, (int)(0 + 1));
                // $v0 now holds 1. This branch reads a table through the word at 0x1C, adds the
                // signed halfword at table+0x80 to that word, and calls the word at table+0x84.
                // The arguments are the new counter and -1.
                if (ctx->GetU64(4) != ctx->GetU64(2))
                {
                    // lw $a3, 0x1c ($s1)
                    ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(17) + 28u));
                    // move $a1, $s2
                    ctx->SetU64(5, ctx->GetU64(18) + 0);
                    // addiu $a2, $zero, -0x1
                    ctx->SetS32(6, (int)(0 + -1));
                    // lw $v1, 0x0 ($a3)
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(7) + 0u));
                    // lh $a0, 0x80 ($v1)
                    ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 128u));
                    // lw $v0, 0x84 ($v1)
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 132u));
                    // jalr $v0
                    // addu $a0, $a3, $a0
                    ctx->SetU64(31, 1800300ul); // ra
                    // $a0 is formed in the delay slot, so it must be set before the indirect call.
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    // The callee's return value in $v0 decides which value is passed on in $a1.
                    bool l_001b78ac_1 = ctx->GetU64(2) != ctx->GetU64(0);
                    // move $a0, $s3
                    ctx->SetU64(4, ctx->GetU64(19) + 0);
                    // When the call returned 0, $v0 becomes 0x4B0000 + 0x4AD0 = 0x4B4AD0. The
                    // addiu immediate is below 0x8000, so sign extension adds nothing.
                    if (!l_001b78ac_1)
                    {
                        // lui $v0, 0x4b
                        ctx->SetS32(2, (int)(0x4b * 65536));
                        // addiu $v0, $v0, 0x4ad0
                        ctx->SetS32(2, ctx->GetS32(2) + (int)19152);
                    }
                    // jal 0x002611E0
                    // move $a1, $v0
                    ctx->SetU64(31, 1800324ul); // ra
                    // $a0 is still $s3, the second argument of this routine.
                    ctx->SetU64(5, ctx->GetU64(2) + 0); // a1
                    sub_002611E0(ctx, ram);
                }
                else
                {
                    // lw $s1, 0x1c ($s1)
                    ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(17) + 28u));
                    // move $a0, $s3
                    ctx->SetU64(4, ctx->GetU64(19) + 0);
                    // lw $s0, 0x0 ($s1)
                    ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(17) + 0u));
                    // lh $v0, 0x98 ($s0)
                    ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(16) + 152u));
                    // addiu $s0, $s0, 0x98
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)152));
                    // jal 0x00261248
                    // addu $s1, $s1, $v0
                    ctx->SetU64(31, 1800240ul); // ra
                    // $s1 is replaced here, so the entry pointer is lost on this path. Nothing
                    // after this point reads the entry. The halfword at table+0x98 is the amount
                    // added.
                    ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                    // $s0 points at table+0x98 and survives the call, so table+0x9C is read
                    // afterwards as the target.
                    sub_00261248(ctx, ram);
                    // lw $v1, 0x4 ($s0)
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    // move $a0, $s1
                    ctx->SetU64(4, ctx->GetU64(17) + 0);
                    // move $a1, $s2
                    ctx->SetU64(5, ctx->GetU64(18) + 0);
                    // move $a2, $v0
                    ctx->SetU64(6, ctx->GetU64(2) + 0); // a2
                    // jalr $v1
                    // addiu $a3, $zero, -0x1
                    ctx->SetU64(31, 1800264ul); // ra
                    // $a3 = -1 is set in the delay slot, ahead of the indirect call.
                    ctx->SetS32(7, (int)-1);
                    // The arguments are the adjusted object, the counter from $s2, the result of
                    // sub_00261248, and -1.
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                }
            }
        }
        else
        {
            // lw $v0, 0x18 ($s1)
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 24u));
            // This mirrors the clear of 0x28 in sub_001B76C8.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // sw $zero, 0x28 ($s1)
                Write32(ctx, ram, ctx->GetU32(17) + 40u, ctx->GetU32(0));
            }
            // lw $v1, 0xc ($s1)
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 12u));
            // addiu $v0, $zero, 0x2
            ctx->SetS32(2, (int)(0 + 2));
            // When 0xC equals 2, both copy calls are skipped and the routine goes straight to
            // sub_002612F0.
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                // This captures whether 0xC is zero before $v0 is set to 1.
                bool l_001b78f0_2 = ctx->GetU64(3) != ctx->GetU64(0);
                // addiu $v0, $zero, 0x1
                ctx->SetS32(2, (int)(0 + 1));
                // When 0xC is 0, sub_002611E0 receives $s3 and the word at 0x0 plus the word at
                // 0x8.
                if (!l_001b78f0_2)
                {
                    // lw $v0, 0x0 ($s1)
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 0u));
                    // move $a0, $s3
                    ctx->SetU64(4, ctx->GetU64(19) + 0);
                    // lw $a1, 0x8 ($s1)
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    // jal 0x002611E0
                    // addu $a1, $v0, $a1
                    ctx->SetU64(31, 1800388ul); // ra
                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
                    sub_002611E0(ctx, ram);
                }
                else
                {
                    // $v0 is 1 here, so only 0xC == 1 takes the inner branch. Values other than 0,
                    // 1 and 2 call neither routine.
                    bool l_001b7910_1 = ctx->GetU64(3) != ctx->GetU64(2);
                    // move $a0, $s3
                    ctx->SetU64(4, ctx->GetU64(19) + 0);
                    if (!l_001b7910_1)
                    {
                        // lw $s0, 0x0 ($s1)
                        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(17) + 0u));
                        // lw $v0, 0x8 ($s1)
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 8u));
                        // jal 0x00261248
                        // addu $s0, $s0, $v0
                        ctx->SetU64(31, 1800420ul); // ra
                        // $s0 is callee-saved, so the sum of 0x0 and 0x8 survives the call to
                        // sub_00261248.
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)ctx->GetS32(2)));
                        sub_00261248(ctx, ram);
                        // move $a0, $s0
                        ctx->SetU64(4, ctx->GetU64(16) + 0);
                        // jal 0x0047C954
                        // move $a1, $v0
                        ctx->SetU64(31, 1800432ul); // ra
                        ctx->SetU64(5, ctx->GetU64(2) + 0); // a1
                        sub_0047C954(ctx, ram);
                    }
                }
            }
            // jal 0x002612F0
            // move $a0, $s3
            ctx->SetU64(31, 1800440ul); // ra
            // sub_002612F0 always runs on this path, with $a0 set to $s3.
            ctx->SetU64(4, ctx->GetU64(19) + 0);
            sub_002612F0(ctx, ram);
            // lw $v1, 0x8 ($s1)
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 8u));
            // addiu $v1, $v1, 0x1
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
            // addu $v1, $v1, $v0
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            // andi $v0, $v1, 0x1
            ctx->SetU64(2, ctx->GetU64(3) & 1UL);
            // The new value at 0x8 is the old value + 1 + the result in $v0, rounded up to even.
            // For example, 10 + 1 + 4 = 15 is odd, so 16 is stored.
            bool l_001b7988_1 = ctx->GetU64(2) == ctx->GetU64(0);
            // sw $v1, 0x8 ($s1)
            Write32(ctx, ram, ctx->GetU32(17) + 8u, (uint)ctx->GetS32(3));
            // The odd value was already stored in the delay slot. This branch overwrites it with
            // the value one higher.
            if (!l_001b7988_1)
            {
                // addiu $v0, $v1, 0x1
                ctx->SetS32(2, (int)(ctx->GetS32(3) + 1));
                // sw $v0, 0x8 ($s1)
                Write32(ctx, ram, ctx->GetU32(17) + 8u, (uint)ctx->GetS32(2));
            }
        }
        // lq $s0, 0x40 ($sp)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // lq $s1, 0x30 ($sp)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // lq $s2, 0x20 ($sp)
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // lq $s3, 0x10 ($sp)
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // ld $ra, 0x0 ($sp)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // addiu $sp, $sp, 0x50
        ctx->SetS32(29, ctx->GetS32(29) + (int)80);
        // All saved registers and $ra are restored before the dispatcher sees the return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
