using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Resizes an array of 4-byte entries with the same header layout: data pointer at +0,
        /// count at +4 and capacity at +8. $a1 is the new count. A nonzero $a2 sets the capacity;
        /// otherwise the capacity equals the new count. Entries are moved with plain word loads and
        /// stores and get no per-entry calls.
        /// </summary>
        public static void sub_00401E88(CpuContext* ctx, byte* ram)
        {
            // A true result from CheckEntry returns before the prologue, leaving the stack and
            // registers as they were.
            if (RuntimeDispatcher.CheckEntry(0x00401E88u, ctx, ram)) return;

            // 0x00401E88: addiu $sp, $sp, -0x80
            ctx->SetS32(29, ((ctx->GetS32(29) + unchecked((int)0xFFFFFF80))));
            // 0x00401E8C: sq $s1, 0x60($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x60)), ctx->GetVec(17));
            // 0x00401E90: sq $s2, 0x50($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x50)), ctx->GetVec(18));
            // 0x00401E94: addu $s1, $a0, $zero
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            // 0x00401E98: sq $s3, 0x40($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x40)), ctx->GetVec(19));
            // 0x00401E9C: addu $s2, $a1, $zero
            ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
            // 0x00401EA0: sq $s0, 0x70($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x70)), ctx->GetVec(16));
            // 0x00401EA4: addu $s3, $s2, $zero
            ctx->SetU64(19, (ctx->GetU64(18) + ctx->GetU64(0)));
            // 0x00401EA8: sq $s4, 0x30($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x30)), ctx->GetVec(20));
            // 0x00401EAC: sq $s6, 0x10($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x10)), ctx->GetVec(22));
            // 0x00401EB0: sd $ra, 0x0($sp)
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 0x0)), ctx->GetU64(31));
            // 0x00401EB4: sq $s5, 0x20($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x20)), ctx->GetVec(21));
            // 0x00401EB8: lw $s5, 0x4($s1)
            ctx->SetS32(21, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 0x4))))));
            // 0x00401EBC: slt $v0, $s2, $s5
            ctx->SetU64(2, (ulong)((ctx->GetS64(18) < ctx->GetS64(21)) ? 1 : 0));
            // 0x00401EC0: beq $v0, $zero, 0x402050
            bool notShrinking = (ctx->GetU64(2) == ctx->GetU64(0));
            // $s3 takes $a2 if it is nonzero and the new count otherwise. $a1=4 with $a2=0 gives
            // capacity 4.
            if (ctx->GetU64(6) != 0) { ctx->SetU64(19, ctx->GetU64(6)); }
            // Entered only when new < old in a signed compare. Entries need no teardown, so no
            // memory is written in this branch.
            if (!notShrinking)
            {
                // 0x00401EC4: subu $v1, $s5, $s2
                ctx->SetS32(3, (ctx->GetS32(21) - ctx->GetS32(18)));
                // 0x00401EC8: addiu $v0, $zero, -0x1
                ctx->SetS32(2, (0 + unchecked((int)0xFFFFFFFF)));
                // 0x00401ECC: addiu $v1, $v1, -0x1
                ctx->SetS32(3, ((ctx->GetS32(3) + unchecked((int)0xFFFFFFFF))));
                // 0x00401ED0: beq $v1, $v0, 0x401F00
                bool countdownDone = (ctx->GetU64(3) == ctx->GetU64(2));
                while (!countdownDone)
                {
                    // 0x00401ED4: addiu $v1, $v1, -0x1
                    ctx->SetS32(3, ((ctx->GetS32(3) + unchecked((int)0xFFFFFFFF))));
                    // 0x00401ED8: beq $v1, $v0, 0x401F00
                    countdownDone = (ctx->GetU64(3) == ctx->GetU64(2));
                }
            }
            // 0x00401EDC: beq $s3, $zero, 0x401FA8
            if (!(ctx->GetU64(19) == 0))
            {
                // 0x00401EE0: lw $v0, 0x8($s1)
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 0x8))))));
                // 0x00401F14: bne $v0, $s3, 0x401F9C
                bool capacityDiffers = !(ctx->GetU64(2) == ctx->GetU64(19));
                // 0x00401F18: sll $s0, $s3, 2
                ctx->SetS32(16, ((int)(ctx->GetU32(19) << 2)));
                // With the same capacity there is no reallocation, and the count at +4 is written
                // at once. The grow flag goes into $s6, which is kept across calls and read after
                // the header update.
                if (!capacityDiffers)
                {
                    // 0x00401F1C: sw $s2, 0x4($s1)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 0x4)), ctx->GetU32(18));
                    // slt $s6, $s5, $s2
                    ctx->SetU64(22, (ulong)((ctx->GetS64(21) < ctx->GetS64(18)) ? 1 : 0));
                }
                else
                {
                    // 0x00401F24: slt $s6, $s5, $s2
                    ctx->SetU64(22, (ulong)((ctx->GetS64(21) < ctx->GetS64(18)) ? 1 : 0));
                    // 0x00401F28: dsll32 $s0, $s0, 0
                    ctx->SetU64(16, (ctx->GetU64(16) << 32));
                    // 0x00401F2C: jal 0x3BD250
                    ctx->SetU64(31, 4202308ul);
                    // 0x00401F34: dsra32 $s0, $s0, 0
                    ctx->SetU64(16, (ctx->GetU64(16) >> 32));
                    // The value returned by sub_003BD250 becomes $a0 for sub_003BFB58, along with
                    // the byte size in $a1 and 0 in $a2. The byte size is capacity << 2, so
                    // capacity 6 gives 24. The same pattern comes before sub_003BFF60 when a block
                    // is released.
                    sub_003BD250(ctx, ram);
                    // 0x00401F38: addu $a0, $v0, $zero
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    // 0x00401F3C: dsll32 $a1, $s0, 0
                    ctx->SetU64(5, (ctx->GetU64(16) << 32));
                    // 0x00401F40: dsra32 $a1, $a1, 0
                    ctx->SetS64(5, (ctx->GetS64(5) >> 32));
                    // 0x00401F44: jal 0x3BFB58
                    ctx->SetU64(31, 4202328ul);
                    // 0x00401F48: addu $a2, $zero, $zero
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    // A zero result skips every header write, so pointer, count and capacity stay
                    // as they were.
                    sub_003BFB58(ctx, ram);
                    // 0x00401F4C: addu $s4, $v0, $zero
                    ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
                    // 0x00401F50: beq $s4, $zero, 0x401F68
                    if (!(ctx->GetU64(20) == 0))
                    {
                        // 0x00401F54: lw $s0, 0x0($s1)
                        ctx->SetS32(16, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 0x0))))));
                        // With no old block, only the capacity is stored here. The pointer and
                        // count are written after this branch in both cases.
                        if (ctx->GetU64(16) == ctx->GetU64(0))
                        {
                            // sw $s3, 0x8($s1)
                            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 0x8)), ctx->GetU32(19));
                        }
                        else
                        {
                            // lw $v1, 0x4($s1)
                            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 0x4))))));
                            // 0x00401F60: slt $v0, $v1, $s2
                            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(18)) ? 1 : 0));
                            // 0x00401F64: addu $a2, $v1, $zero
                            ctx->SetU64(6, (ctx->GetU64(3) + ctx->GetU64(0)));
                            // $a2 is the smaller of the count at +4 and the new count. Count 7
                            // with new 3 gives 3 words, or 12 bytes, to copy.
                            if (ctx->GetU64(2) == 0) { ctx->SetU64(6, ctx->GetU64(18)); }
                            // 0x00401F68: beq $a2, $zero, 0x401F84
                            bool nothingToCount = (ctx->GetU64(6) == ctx->GetU64(0));
                            // 0x00401F6C: addiu $v0, $a2, -0x1
                            ctx->SetS32(2, ((ctx->GetS32(6) + unchecked((int)0xFFFFFFFF))));
                            if (!nothingToCount)
                            {
                                // 0x00401F70: addiu $v1, $zero, -0x1
                                ctx->SetS32(3, (0 + unchecked((int)0xFFFFFFFF)));
                                // 0x00401F78: addiu $v0, $v0, -0x1
                                ctx->SetS32(2, ((ctx->GetS32(2) + unchecked((int)0xFFFFFFFF))));
                                bool countMore;
                                do {
                                    countMore = (!(ctx->GetU64(2) == ctx->GetU64(3)));
                                    // 0x00401F7C: addiu $v0, $v0, -0x1
                                    ctx->SetS32(2, ((ctx->GetS32(2) + unchecked((int)0xFFFFFFFF))));
                                } while (countMore);
                            }
                            // addu $a1, $s0, $zero
                            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                            // addu $a0, $s4, $zero
                            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                            bool nothingToCopy = (ctx->GetU64(6) == ctx->GetU64(0));
                            // addiu $v1, $a2, -0x1
                            ctx->SetS32(3, ((ctx->GetS32(6) + unchecked((int)0xFFFFFFFF))));
                            // Copies $a2 words from the old block ($a1) to the new one ($a0), one
                            // word per pass. $v1 counts from $a2 - 1 down to -1.
                            if (!nothingToCopy)
                            {
                                // addiu $a2, $zero, -0x1
                                ctx->SetS32(6, (0 + unchecked((int)0xFFFFFFFF)));
                                bool copyMore;
                                do {
                                    // lw $v0, 0x0($a1)
                                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5) + 0x0))))));
                                    // addiu $v1, $v1, -0x1
                                    ctx->SetS32(3, ((ctx->GetS32(3) + unchecked((int)0xFFFFFFFF))));
                                    // addiu $a1, $a1, 0x4
                                    ctx->SetS32(5, ((ctx->GetS32(5) + 4)));
                                    // sw $v0, 0x0($a0)
                                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + 0x0)), ctx->GetU32(2));
                                    // This is tested after the store but before $a0 advances; that
                                    // step sits in the branch delay slot.
                                    copyMore = (!(ctx->GetU64(3) == ctx->GetU64(6)));
                                    // addiu $a0, $a0, 0x4
                                    ctx->SetS32(4, ((ctx->GetS32(4) + 4)));
                                } while (copyMore);
                            }
                            // lw $v1, 0x4($s1)
                            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 0x4))))));
                            // addiu $v0, $zero, -0x1
                            ctx->SetS32(2, (0 + unchecked((int)0xFFFFFFFF)));
                            // lw $s0, 0x0($s1)
                            ctx->SetS32(16, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 0x0))))));
                            // addiu $v1, $v1, -0x1
                            ctx->SetS32(3, ((ctx->GetS32(3) + unchecked((int)0xFFFFFFFF))));
                            bool releaseMore;
                            do {
                                releaseMore = (!(ctx->GetU64(3) == ctx->GetU64(2)));
                                // addiu $v1, $v1, -0x1
                                ctx->SetS32(3, ((ctx->GetS32(3) + unchecked((int)0xFFFFFFFF))));
                            } while (releaseMore);
                            // jal 0x3BD250
                            ctx->SetU64(31, 4202504ul);
                            sub_003BD250(ctx, ram);
                            // addu $a0, $v0, $zero
                            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                            // jal 0x3BFF60
                            ctx->SetU64(31, 4202516ul);
                            // addu $a1, $s0, $zero
                            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                            // The old block is released only after its words have been copied.
                            // Capacity is stored next, then the pointer and count below.
                            sub_003BFF60(ctx, ram);
                            // sw $s3, 0x8($s1)
                            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 0x8)), ctx->GetU32(19));
                        }
                        // sw $s4, 0x0($s1)
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 0x0)), ctx->GetU32(20));
                        // sw $s2, 0x4($s1)
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 0x4)), ctx->GetU32(18));
                    }
                }
            }
            else
            {
                // 0x00401EE4: lw $a0, 0x0($s1)
                ctx->SetS32(16, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 0x0))))));
                // 0x00401EE8: jal 0x3BD250
                ctx->SetU64(31, 4202244ul);
                // 0x00401EF0: slt $s6, $s5, $s2
                ctx->SetU64(22, (ulong)((ctx->GetS64(21) < ctx->GetS64(18)) ? 1 : 0));
                // $s6 is set in the delay slot before this call and lives in a saved register. The
                // grow check after the branch therefore still sees old < new.
                sub_003BD250(ctx, ram);
                // 0x00401EF4: addu $a0, $v0, $zero
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                // 0x00401EF8: jal 0x3BFF60
                ctx->SetU64(31, 4202256ul);
                // 0x00401F00: addu $a1, $s0, $zero
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                // $a1 holds the old block that was loaded into $s0 above. After the release, the
                // header is cleared to pointer 0, count 0 and capacity 0.
                sub_003BFF60(ctx, ram);
                // 0x00401F04: sw $zero, 0x4($s1)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 0x4)), ctx->GetU32(0));
                // 0x00401F08: sw $zero, 0x0($s1)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 0x0)), ctx->GetU32(0));
                // 0x00401F10: sw $zero, 0x8($s1)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 0x8)), ctx->GetU32(0));
            }
            // bne $s6, $zero
            if (ctx->GetU64(22) == ctx->GetU64(0))
            {
                // lq $s0, 0x70($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0x70))));
            }
            else
            {
                // subu $a1, $s2, $s5
                ctx->SetS32(5, (ctx->GetS32(18) - ctx->GetS32(21)));
                // addiu $v0, $zero, -0x1
                ctx->SetS32(2, (0 + unchecked((int)0xFFFFFFFF)));
                // addiu $a1, $a1, -0x1
                ctx->SetS32(5, ((ctx->GetS32(5) + unchecked((int)0xFFFFFFFF))));
                bool growDone = (ctx->GetU64(5) == ctx->GetU64(2));
                while (!growDone)
                {
                    // addiu $a1, $a1, -0x1
                    ctx->SetS32(5, ((ctx->GetS32(5) + unchecked((int)0xFFFFFFFF))));
                    growDone = (ctx->GetU64(5) == ctx->GetU64(2));
                }
                // lq $s0, 0x70($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0x70))));
            }
            // lq $s1, 0x60($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0x60))));
            // lq $s2, 0x50($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0x50))));
            // lq $s3, 0x40($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0x40))));
            // lq $s4, 0x30($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0x30))));
            // lq $s5, 0x20($sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0x20))));
            // lq $s6, 0x10($sp)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0x10))));
            // ld $ra, 0x0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 0x0))));
            // addiu $sp, $sp, 0x80
            ctx->SetS32(29, (ctx->GetS32(29) + 128));
            // jr $ra
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
    }
}
