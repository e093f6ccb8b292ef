using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Each routine follows a processor routine statement by statement. A statement placed after a
    /// branch test or a call setup is the delay-slot instruction, and it runs before the branch or
    /// call takes effect.
    /// </summary>
    public static unsafe partial class RecompiledFunctions
    {
        // Entry point: 0x0012EAD8
        public static void sub_0012EAD8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports the entry as handled, nothing below runs, not even the
            // stack adjustment.
            if (RuntimeDispatcher.CheckEntry(0x0012EAD8u, ctx, ram)) return;
            // sub_0012EAD8
            {
                // The frame is 0x90 bytes. $ra is at 0x0 as 64 bits, and $s7 through $s0 are
                // 128-bit values at 0x10 through 0x80.
                ctx->SetS32(29, ctx->GetS32(29) + -144); // addiu $sp, $sp, -0x90
                // Shifting left and then arithmetic right by 16 sign-extends the low half of $a1
                // into $s6. For example, 0x0001FFFF becomes -1.
                ctx->SetS32(5, unchecked((int)((uint)ctx->GetS32(5) << 16))); // sll $a1, $a1, 0x10
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(20)); // sq $s4, 0x40($sp)
                ctx->SetS32(2, 5308416); // lui $v0, 0x51
                ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0)); // addu $s4, $a0, $zero
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(22)); // sq $s6, 0x20($sp)
                ctx->SetS32(22, ctx->GetS32(5) >> 16); // sra $s6, $a1, 0x10
                // $v0 holds 0x00510000. Adding 0xFFFFA6AC wraps in 32 bits to 0x0050A6AC, which is
                // the same as subtracting 0x5954.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6ACu)); // lw $a0, -0x5954($v0)
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(16)); // sq $s0, 0x80($sp)
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(17)); // sq $s1, 0x70($sp)
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(18)); // sq $s2, 0x60($sp)
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(19)); // sq $s3, 0x50($sp)
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(21)); // sq $s5, 0x30($sp)
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(23)); // sq $s7, 0x10($sp)
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU64(31)); // sd $ra, 0x0($sp)
                // $ra is set before the argument move, as jal does. The delay-slot move still
                // lands before the callee starts.
                ctx->SetU64(31, 0x12EB1CUL); // jal 0x0012eb1c
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0)); // addu $a1, $s6, $zero
                sub_00251578(ctx, ram);
                // The test is taken before the next statement. The reload of $s0 sits in the delay
                // slot and runs on both paths.
                bool pcond0 = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero, 0x0012eb20
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80)); // lq $s0, 0x80($sp)
                if (!pcond0)
                {
                    ctx->SetU64(31, 0x12EB2CUL); // jal 0x0012eb2c
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu $a0, $v0, $zero
                    sub_00250DE8(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // addu $a1, $v0, $zero
                    bool pcond1 = ctx->GetU64(5) == ctx->GetU64(0); // beq $a1, $zero, 0x0012eb50
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80)); // lq $s0, 0x80($sp)
                    if (!pcond1)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw $v1, 0x0($a1)
                        // Dispatch goes through the object's first word. The signed halfword at
                        // +0x178 adjusts the object pointer passed in $a0, and the word at +0x17C
                        // is the target.
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x178)); // lh $a0, 0x178($v1)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x17C)); // lw $v0, 0x17c($v1)
                        // The target is captured before $ra and $a0 change, so the delay-slot add
                        // cannot alter which routine is called.
                        uint t0 = (uint)ctx->GetU32(2); // jalr $v0
                        ctx->SetU64(31, 0x12EB4CUL);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu $a0, $a1, $a0
                        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
                        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0)); // addu $s5, $v0, $zero
                        // $s5 keeps the call's result, and zero skips the loop. $a0 = $s4 + 0x88
                        // is set in the delay slot on both paths, but only the loop path uses it.
                        bool pcond2 = ctx->GetU64(21) == ctx->GetU64(0); // beq $s5, $zero, 0x0012eba0
                        ctx->SetS32(4, ctx->GetS32(20) + 0x88); // addiu $a0, $s4, 0x88
                        if (!pcond2)
                        {
                            ctx->SetU64(31, 0x12EB60UL); // jal 0x0012eb60
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // addu $a1, $zero, $zero
                            sub_001249A0(ctx, ram);
                            // $s2 is the loop index, starting at 29. $s3 keeps sub_001249A0's
                            // result, which is compared with the word at +0x18 of each
                            // sub_0024E7A0 result.
                            ctx->SetS32(18, 29); // addiu $s2, $zero, 0x1d
                            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0)); // addu $s3, $v0, $zero
                            ctx->SetS32(23, ctx->GetS32(20) + 148); // addiu $s7, $s4, 0x94
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x330)); // lw $v1, 0x330($s4)
                            while (true)
                            {
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // addu $a1, $s2, $zero
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x200)); // lh $a0, 0x200($v1)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x204)); // lw $v0, 0x204($v1)
                                uint t1 = (uint)ctx->GetU32(2); // jalr $v0
                                ctx->SetU64(31, 0x12EB84UL);
                                ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4)); // addu $a0, $s4, $a0
                                RuntimeDispatcher.CallIndirect(t1, ctx, ram);
                                // The returned index is scaled by 4 to pick a word from the
                                // pointer table at $s4 + 0x94. For example, index 3 reads $s4 +
                                // 0xA0.
                                ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(2) << 2))); // sll $v0, $v0, 0x2
                                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0)); // addu $a1, $s3, $zero
                                ctx->SetS32(2, ctx->GetS32(23) + ctx->GetS32(2)); // addu $v0, $s7, $v0
                                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw $s1, 0x0($v0)
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x20)); // lw $v1, 0x20($s1)
                                // $s0 holds the entry's byte at +0x18. When the entry's call
                                // returns that same value, the entry is skipped.
                                ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 0x18)); // lbu $s0, 0x18($s1)
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x180)); // lh $a0, 0x180($v1)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x184)); // lw $v0, 0x184($v1)
                                uint t2 = (uint)ctx->GetU32(2); // jalr $v0
                                ctx->SetU64(31, 0x12EBACUL);
                                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // addu $a0, $s1, $a0
                                RuntimeDispatcher.CallIndirect(t2, ctx, ram);
                                bool pcond3 = ctx->GetU64(16) == ctx->GetU64(2); // beq $s0, $v0, 0x0012ebd0
                                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0)); // addu $a0, $s5, $zero
                                if (!pcond3)
                                {
                                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0)); // addu $a1, $s6, $zero
                                    ctx->SetU64(31, 0x12EBC0UL); // jal 0x0012ebc0
                                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0)); // addu $a2, $s2, $zero
                                    // sub_0024E7A0 gets $s5, the sign-extended $s6 and the index
                                    // $s2. Any of these skips the entry: a zero result, a word at
                                    // +0x18 other than $s3, a byte at +0x10 other than the index,
                                    // or a byte at +0x14 other than the entry's byte at +0x18.
                                    sub_0024E7A0(ctx, ram);
                                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // addu $s0, $v0, $zero
                                    bool pcond4 = ctx->GetU64(16) == ctx->GetU64(0); // beq $s0, $zero, 0x0012ec54
                                    // $v0 = $s2 + 1 is set before each early exit, so pendcase can
                                    // mask it into the next index without computing it again.
                                    ctx->SetS32(2, ctx->GetS32(18) + 1); // addiu $v0, $s2, 0x1
                                    if (pcond4) goto pendcase;
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x18)); // lw $v0, 0x18($s0)
                                    bool pcond5 = !(ctx->GetU64(2) == ctx->GetU64(19)); // bne $v0, $s3, 0x0012ec54
                                    ctx->SetS32(2, ctx->GetS32(18) + 1); // addiu $v0, $s2, 0x1
                                    if (pcond5) goto pendcase;
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 0x10)); // lbu $v0, 0x10($s0)
                                    bool pcond6 = !(ctx->GetU64(18) == ctx->GetU64(2)); // bne $s2, $v0, 0x0012ec54
                                    ctx->SetS32(2, ctx->GetS32(18) + 1); // addiu $v0, $s2, 0x1
                                    if (pcond6) goto pendcase;
                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 0x14)); // lbu $v1, 0x14($s0)
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 0x18)); // lbu $v0, 0x18($s1)
                                    bool pcond7 = !(ctx->GetU64(3) == ctx->GetU64(2)); // bne $v1, $v0, 0x0012ec48
                                    ctx->SetS32(2, ctx->GetS32(18) + 1); // addiu $v0, $s2, 0x1
                                    if (pcond7) goto pendcase;
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
                                    ctx->SetU64(31, 0x12EC00UL); // jal 0x0012ec00
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // addu $a1, $s1, $zero
                                    sub_0024EAA8(ctx, ram);
                                    // Only after every check passes, and after sub_0024EAA8 has
                                    // run on the pair, is the result linked at +0x14 of the entry.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(16)); // sw $s0, 0x14($s1)
                                }
                                // Reached when the entry's byte matched or the link was made. Like
                                // the early exits, both paths leave $s2 + 1 in $v0.
                                ctx->SetS32(2, ctx->GetS32(18) + 1); // addiu $v0, $s2, 0x1
                                pendcase: ;
                                // The index stays a byte. The loop runs for $s2 = 29 through 38,
                                // ten passes, and ends once the index reaches 39.
                                ctx->SetU64(18, ctx->GetU64(2) & 255ul); // andi $s2, $v0, 0xff
                                ctx->SetU64(3, (ulong)(ctx->GetU64(18) < 39ul ? 1 : 0)); // sltiu $v1, $s2, 0x27
                                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x330)); // lw $v1, 0x330($s4)
                            }
                        }
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80)); // lq $s0, 0x80($sp)
                    }
                }
            }
            // This restore block leaves out $s0, so every path that reaches it must already have
            // reloaded $s0 from 0x80($sp), as each branch above does.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70)); // lq $s1, 0x70($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60)); // lq $s2, 0x60($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50)); // lq $s3, 0x50($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40)); // lq $s4, 0x40($sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30)); // lq $s5, 0x30($sp)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20)); // lq $s6, 0x20($sp)
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10)); // lq $s7, 0x10($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0)); // ld $ra, 0x0($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 144); // addiu $sp, $sp, 0x90
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        // Entry point: 0x0012EC48
        public static void sub_0012EC48(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0012EC48u, ctx, ram)) return;
            // sub_0012EC48
            {
                // The frame is 0x60 bytes. $ra is at 0x0, $s4 through $s1 are at 0x10 through
                // 0x40, and $s0 is at 0x50.
                ctx->SetS32(29, ctx->GetS32(29) + -96); // addiu $sp, $sp, -0x60
                // $a2 and $a3 are reduced to signed 16-bit values in $s4 and $s1. For example,
                // 0x00018000 in $a2 gives -32768.
                ctx->SetS32(6, unchecked((int)((uint)ctx->GetS32(6) << 16))); // sll $a2, $a2, 0x10
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(17)); // sq $s1, 0x40($sp)
                ctx->SetS32(7, unchecked((int)((uint)ctx->GetS32(7) << 16))); // sll $a3, $a3, 0x10
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(18)); // sq $s2, 0x30($sp)
                ctx->SetS32(17, ctx->GetS32(7) >> 16); // sra $s1, $a3, 0x10
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(19)); // sq $s3, 0x20($sp)
                // $s2 is the low byte of $a1 and later indexes the table at $s3 + 0x94.
                ctx->SetU64(18, ctx->GetU64(5) & 255ul); // andi $s2, $a1, 0xff
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(20)); // sq $s4, 0x10($sp)
                ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0)); // addu $s3, $a0, $zero
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(16)); // sq $s0, 0x50($sp)
                ctx->SetS32(20, ctx->GetS32(6) >> 16); // sra $s4, $a2, 0x10
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU64(31)); // sd $ra, 0x0($sp)
                // A non-positive $s4 returns 0, with $v0 cleared in the delay slot for that exit.
                bool pcond0 = ctx->GetS64(20) <= 0L; // blez $s4, 0x0012ef0c
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu $v0, $zero, $zero
                if (!pcond0)
                {
                    // One unsigned compare tests 3 <= $s2 <= 12, because below 3 the subtraction
                    // wraps to a large value. Outside that range the function returns the failed
                    // compare, which is 0.
                    ctx->SetS32(2, ctx->GetS32(18) + -3); // addiu $v0, $s2, -0x3
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 10ul ? 1 : 0)); // sltiu $v0, $v0, 0xa
                    bool pcond1 = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero, 0x0012ec88
                    ctx->SetS32(3, 5308416); // lui $v1, 0x51
                    if (!pcond1)
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 19376); // addiu $v1, $v1, 0x4bf0
                        // If both words at +0x4C and +0x48 are zero, sub_0027BD20 is skipped and
                        // $s0 stays 0, so the routine goes on.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4Cu)); // lw $v0, 0x4c($v1)
                        bool pcond2 = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne $v0, $zero, 0x0012ec98
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); // addu $s0, $zero, $zero
                        if (!pcond2)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x48u)); // lw $v0, 0x48($v1)
                            bool pcond3 = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero, 0x0012eed4
                            if (pcond3) goto L0;
                        }
                        ctx->SetS32(4, 4915200); // lui $a0, 0x4b
                        ctx->SetU64(31, 0x12ECBCUL); // jal 0x0012ecbc
                        ctx->SetS32(4, ctx->GetS32(4) + -28696); // addiu $a0, $a0, -0x7018
                        // $s0 becomes 1, which makes the function return 0, when this result is 0
                        // or 6 through 9. Negative results, 1 through 5, and 10 or more leave $s0
                        // at 0.
                        sub_0027BD20(ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); // addu $v1, $v0, $zero
                        bool pcond4 = ctx->GetU64(3) == ctx->GetU64(0); // beq $v1, $zero, 0x0012ecb8
                        if (pcond4)
                        {
                            ctx->SetS32(16, 1); // addiu $s0, $zero, 0x1
                            goto pret0;
                        }
                        bool pcond5 = ctx->GetS64(3) < 0L; // bltz $v1, 0x0012ecc0
                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 10L ? 1 : 0)); // slti $v0, $v1, 0xa
                        if (pcond5) goto pret0;
                        bool pcond6 = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero, 0x0012ed38
                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 6L ? 1 : 0)); // slti $v0, $v1, 0x6
                        if (!pcond6)
                        {
                            bool pcond7 = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero, 0x0012ed54
                            if (pcond7) ctx->SetS32(16, 1); // addiu $s0, $zero, 0x1
                        }
                        pret0: ;
                        L0: ;
                        bool pcond8 = !(ctx->GetU64(16) == ctx->GetU64(0)); // bne $s0, $zero, 0x0012ef0c
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu $v0, $zero, $zero
                        if (pcond8) goto L2;
                        ctx->SetU64(31, 0x12ECF0UL); // jal 0x0012ecf0
                        sub_0012A4B0(ctx, ram);
                        bool pcond9 = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero, 0x0012ef00
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu $a0, $v0, $zero
                        if (!pcond9)
                        {
                            ctx->SetU64(31, 0x12ED00UL); // jal 0x0012ed00
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // addu $a1, $s1, $zero
                            sub_0024E080(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // addu $s0, $v0, $zero
                            bool pcond10 = ctx->GetU64(16) == ctx->GetU64(0); // beq $s0, $zero, 0x0012eef4
                            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // addu $s1, $zero, $zero
                            if (!pcond10)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U)); // lw $v1, 0x4($s0)
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xD8)); // lh $a0, 0xd8($v1)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xDC)); // lw $v0, 0xdc($v1)
                                uint t3 = (uint)ctx->GetU32(2); // jalr $v0
                                ctx->SetU64(31, 0x12ED20UL);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $a0, $s0, $a0
                                RuntimeDispatcher.CallIndirect(t3, ctx, ram);
                                // $s1 takes the object only if its call returned nonzero.
                                // Otherwise $s1 stays 0 from the delay slot above, and the
                                // function returns 0.
                                bool pcond11 = ctx->GetU64(2) != 0; // movn $s1, $s0, $v0
                                if (pcond11) ctx->SetU64(17, ctx->GetU64(16));
                                bool pcond12 = ctx->GetU64(17) == ctx->GetU64(0); // beq $s1, $zero, 0x0012ec54
                                ctx->SetS32(4, ctx->GetS32(19) + 0x88); // addiu $a0, $s3, 0x88
                                if (!pcond12)
                                {
                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x18)); // lw $s0, 0x18($s1)
                                    ctx->SetU64(31, 0x12ED38UL); // jal 0x0012ed38
                                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // addu $a1, $zero, $zero
                                    sub_001249A0(ctx, ram);
                                    // The word at +0x18 of $s1 must equal sub_001249A0's result
                                    // for $s3 + 0x88, or 0 is returned.
                                    bool pcond13 = !(ctx->GetU64(16) == ctx->GetU64(2)); // bne $s0, $v0, 0x0012ef0c
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu $v0, $zero, $zero
                                    if (pcond13) goto L2;
                                    // $s0 becomes the address of the table slot. For example, $s2
                                    // = 5 gives $s3 + 0xA8.
                                    ctx->SetS32(3, ctx->GetS32(19) + 148); // addiu $v1, $s3, 0x94
                                    ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(18) << 2))); // sll $v0, $s2, 0x2
                                    ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2)); // addu $s0, $v1, $v0
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $a1, 0x0($s0)
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x20)); // lw $v1, 0x20($a1)
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112U)); // lh $a0, 0x70($v1)
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116U)); // lw $v0, 0x74($v1)
                                    uint t4 = (uint)ctx->GetU32(2); // jalr $v0
                                    ctx->SetU64(31, 0x12ED64UL);
                                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu $a0, $a1, $a0
                                    RuntimeDispatcher.CallIndirect(t4, ctx, ram);
                                    // The slot's object must report $s2 through its call at
                                    // +0x70/+0x74. The same call is made again below and must
                                    // match a second time before the link changes.
                                    bool pcond14 = !(ctx->GetU64(2) == ctx->GetU64(18)); // bne $v0, $s2, 0x0012ef0c
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu $v0, $zero, $zero
                                    if (pcond14) goto L2;
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $a1, 0x0($s0)
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x20)); // lw $v1, 0x20($a1)
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112U)); // lh $a0, 0x70($v1)
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116U)); // lw $v0, 0x74($v1)
                                    uint t5 = (uint)ctx->GetU32(2); // jalr $v0
                                    ctx->SetU64(31, 0x12ED84UL);
                                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu $a0, $a1, $a0
                                    RuntimeDispatcher.CallIndirect(t5, ctx, ram);
                                    bool pcond15 = ctx->GetU64(2) == ctx->GetU64(18);
                                    if (pcond15)
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $v0, 0x0($s0)
                                        goto L1;
                                    }
                                }
                            }
                        }
                        // Every failed check that falls through lands here and returns 0.
                        bool efv0 = true;
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu $v0, $zero, $zero
                        if (efv0) goto L2;
                        L1: ;
                        // $v0 is the object currently linked at +0x14 of the slot's object. If it
                        // is already $s1, the function returns 1 with no change.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)); // lw $v0, 0x14($v0)
                        bool pcond16 = ctx->GetU64(2) == ctx->GetU64(17); // beq $v0, $s1, 0x0012ef04
                        if (pcond16)
                        {
                            bool efv1 = true;
                            ctx->SetS32(2, 1); // addiu $v0, $zero, 0x1
                            if (efv1) goto L2;
                        }
                        // A different, nonzero object linked before has its halfword at +0xC
                        // cleared before $s1 takes its place.
                        bool pcond17 = ctx->GetU64(2) == ctx->GetU64(0); // beq $v0, $zero, 0x0012ee4c
                        if (!pcond17)
                        {
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0xC, (ushort)(uint)ctx->GetU32(0)); // sh $zero, 0xc($v0)
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $a0, 0x0($s0)
                        ctx->SetU64(31, 0x12EDBCUL); // jal 0x0012edbc
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // addu $a1, $s1, $zero
                        sub_00137118(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $v1, 0x0($s0)
                        ctx->SetS32(2, 1); // addiu $v0, $zero, 0x1
                        // The slot's object is reread after sub_00137118 and then links $s1. $s1's
                        // halfword at +0xC gets $s4, which the earlier test keeps between 1 and
                        // 32767. The function returns 1.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20u, ctx->GetU32(17)); // sw $s1, 0x14($v1)
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 0xC, (ushort)(uint)ctx->GetU32(20)); // sh $s4, 0xc($s1)
                    }
                }
                L2: ;
                // Every exit of this routine passes here, so $s0 is reloaded from 0x50($sp) once
                // for all paths. The restore block below leaves it out.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50)); // lq $s0, 0x50($sp)
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40)); // lq $s1, 0x40($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30)); // lq $s2, 0x30($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20)); // lq $s3, 0x20($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10)); // lq $s4, 0x10($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0)); // ld $ra, 0x0($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 96); // addiu $sp, $sp, 0x60
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
