using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Resizes an array whose header at $a0 holds the data pointer at +0, the element count at
        /// +4 and the capacity at +8. Entries are 0x84 (132) bytes. $a1 is the new count, and a
        /// nonzero $a2 overrides the capacity. Entries past the new count are torn down first,
        /// storage is reallocated only when capacity changes, and entries from the old to the new
        /// count are set up last.
        /// </summary>
        public static void sub_00401C10(CpuContext* ctx, byte* ram)
        {
            // A true result from CheckEntry returns before the prologue, so neither the stack nor
            // any register is changed.
            if (RuntimeDispatcher.CheckEntry(0x00401C10u, ctx, ram)) return;

            // 0x00401C10: addiu $sp, $sp, -0xB0
            ctx->SetS32(29, ((ctx->GetS32(29) + unchecked((int)0xFFFFFF50))));
            // 0x00401C14: sq $s4, 0x60($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x60)), ctx->GetVec(20));
            // 0x00401C18: sq $s5, 0x50($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x50)), ctx->GetVec(21));
            // 0x00401C1C: addu $s4, $a0, $zero
            ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
            // 0x00401C20: sq $fp, 0x20($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x20)), ctx->GetVec(30));
            // 0x00401C24: addu $s5, $a1, $zero
            ctx->SetU64(21, (ctx->GetU64(5) + ctx->GetU64(0)));
            // 0x00401C28: sq $s0, 0xA0($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0xA0)), ctx->GetVec(16));
            // 0x00401C2C: addu $fp, $s5, $zero
            ctx->SetU64(30, (ctx->GetU64(21) + ctx->GetU64(0)));
            // 0x00401C30: sq $s1, 0x90($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x90)), ctx->GetVec(17));
            // 0x00401C34: sq $s2, 0x80($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x80)), ctx->GetVec(18));
            // 0x00401C38: sq $s3, 0x70($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x70)), ctx->GetVec(19));
            // 0x00401C3C: sq $s7, 0x30($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x30)), ctx->GetVec(23));
            // 0x00401C40: sd $ra, 0x10($sp)
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 0x10)), ctx->GetU64(31));
            // 0x00401C44: sq $s6, 0x40($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x40)), ctx->GetVec(22));
            // 0x00401C48: lw $s6, 0x4($s4)
            ctx->SetS32(22, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(20) + 0x4))))));
            // 0x00401C4C: slt $v0, $s5, $s6
            ctx->SetU64(2, (ulong)((ctx->GetS64(21) < ctx->GetS64(22)) ? 1 : 0));
            // 0x00401C50: beq $v0, $zero, 0x401D00
            bool notShrinking = (ctx->GetU64(2) == ctx->GetU64(0));
            // Capacity in $fp defaults to the new count and is replaced by $a2 only when $a2 is
            // nonzero. For example, $a1=3 with $a2=0 gives capacity 3, and $a1=3 with $a2=8 gives
            // capacity 8.
            if (ctx->GetU64(6) != 0) { ctx->SetU64(30, ctx->GetU64(6)); }
            if (!notShrinking)
            {
                // 0x00401C58: addiu $v0, $zero, 0x84
                ctx->SetS32(2, (0 + 132));
                // 0x00401C5C: lw $a0, 0x0($s4)
                ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(20) + 0x0))))));
                // 0x00401C60: mult $s5, $v0
                long product = ((long)ctx->GetS32(21) * (long)ctx->GetS32(2));
                // LO and HI are set as mult leaves them. Only the low 32 bits serve as the byte
                // offset, so a count above 16,268,815 overflows the signed 32-bit result.
                ctx->LO = (ulong)((int)(product));
                ctx->HI = (ulong)((int)(product >> 32));
                ctx->SetS32(2, (int)(product));
                // 0x00401C64: subu $s7, $s6, $s5
                ctx->SetS32(17, (ctx->GetS32(22) - ctx->GetS32(21)));
                // 0x00401C68: addiu $s7, $s7, -0x1
                ctx->SetS32(17, ((ctx->GetS32(17) + unchecked((int)0xFFFFFFFF))));
                // 0x00401C6C: addiu $v1, $zero, -0x1
                ctx->SetS32(3, (0 + unchecked((int)0xFFFFFFFF)));
                // $s7 counts down to -1, so it starts at old - new - 1. Old 5 and new 2 give 2,
                // and the loop then runs 3 times, over entries 2, 3 and 4.
                bool noneToDestroy = (ctx->GetU64(17) == ctx->GetU64(3));
                // 0x00401C70: addu $s2, $v0, $a0
                ctx->SetS32(18, ((ctx->GetS32(2) + ctx->GetS32(4))));
                // 0x00401C74: beq $s7, $v1, 0x401C9C
                if (!noneToDestroy)
                {
                    // 0x00401C78: addiu $s3, $zero, -0x1
                    ctx->SetS32(19, (0 + unchecked((int)0xFFFFFFFF)));
                    // 0x00401C7C: addu $s0, $s2, $zero
                    ctx->SetU64(16, (ctx->GetU64(18) + ctx->GetU64(0)));
                    // Each pass makes three calls on one entry in this order: sub_0040AC18 on the
                    // entry itself, then sub_0040C670 with $a1=2 on the field at +0x2C, then on
                    // the field at +0x14.
                    bool destroyMore;
                    do {
                        // 0x00401C80: addiu $s7, $s7, -0x1
                        ctx->SetS32(17, ((ctx->GetS32(17) + unchecked((int)0xFFFFFFFF))));
                        // 0x00401C84: addu $a0, $s0, $zero
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        // 0x00401C88: jal 0x40AC18
                        ctx->SetU64(31, 4201616ul);
                        // 0x00401C90: addiu $s2, $s2, 0x84
                        ctx->SetS32(18, ((ctx->GetS32(18) + 132)));
                        // $s2 already points at the next entry, because its addiu sits in the jal
                        // delay slot. $ra holds 4201616 (0x401C90), which is the jal address plus
                        // 8.
                        sub_0040AC18(ctx, ram);
                        // 0x00401C94: addiu $a0, $s0, 0x2C
                        ctx->SetS32(4, ((ctx->GetS32(16) + 44)));
                        // 0x00401C98: jal 0x40C670
                        ctx->SetU64(31, 4201628ul);
                        // 0x00401CA0: addiu $a1, $zero, 0x2
                        ctx->SetS32(5, (0 + 2));
                        sub_0040C670(ctx, ram);
                        // 0x00401CA4: addiu $a0, $s0, 0x14
                        ctx->SetS32(4, ((ctx->GetS32(16) + 20)));
                        // 0x00401CA8: jal 0x40C670
                        ctx->SetU64(31, 4201640ul);
                        // 0x00401CB0: addiu $a1, $zero, 0x2
                        ctx->SetS32(5, (0 + 2));
                        sub_0040C670(ctx, ram);
                        // This is compared against -1 in $s3 after the decrement at the top of the
                        // loop. Values in the $s registers are kept across the calls under the
                        // MIPS calling convention.
                        destroyMore = (!(ctx->GetU64(17) == ctx->GetU64(19)));
                        // $s0 takes the already-advanced $s2 and moves on to the next 132-byte
                        // entry.
                        ctx->SetU64(16, (ctx->GetU64(18) + ctx->GetU64(0)));
                    } while (destroyMore);
                }
            }
            // 0x00401CB4: beq $fp, $zero, 0x401D80
            if (!(ctx->GetU64(30) == 0))
            {
                // 0x00401CB8: lw $v0, 0x8($s4)
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(20) + 0x8))))));
                // 0x00401CE4: bne $v0, $fp, 0x401D30
                bool capacityDiffers = !(ctx->GetU64(2) == ctx->GetU64(30));
                // 0x00401CE8: addiu $a1, $zero, 0x84
                ctx->SetS32(5, (0 + 132));
                // With the same capacity there is no reallocation, and the count at +4 is written
                // now. The grow flag (old < new) is parked at 0($sp) so the shared tail can reload
                // it into $v0.
                if (!capacityDiffers)
                {
                    // 0x00401CEC: sw $s5, 0x4($s4)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(20) + 0x4)), ctx->GetU32(21));
                    // 0x00401CF0: slt $v0, $s6, $s5
                    ctx->SetU64(2, (ulong)((ctx->GetS64(22) < ctx->GetS64(21)) ? 1 : 0));
                    // 0x00401D24: sw $v0, 0x0($sp)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 0x0)), ctx->GetU32(2));
                    // lw $v0, 0x0($sp)
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 0x0))))));
                }
                else
                {
                    // 0x00401D28: slt $v0, $s6, $s5
                    ctx->SetU64(2, (ulong)((ctx->GetS64(22) < ctx->GetS64(21)) ? 1 : 0));
                    // 0x00401D2C: mult $fp, $a1
                    long sizeProduct = ((long)ctx->GetS32(30) * (long)ctx->GetS32(5));
                    // The new block's byte size is capacity * 132, keeping only the low 32 bits.
                    // Capacity 10 gives 1320 bytes.
                    ctx->LO = (ulong)((int)(sizeProduct));
                    ctx->HI = (ulong)((int)(sizeProduct >> 32));
                    ctx->SetS32(5, (int)(sizeProduct));
                    // 0x00401D30: lui $a0, 0x597
                    ctx->SetS32(4, 5832704);
                    // 0x00401D34: addiu $a0, $a0, -0x40C0
                    ctx->SetS32(4, (ctx->GetS32(4) + unchecked((int)0xFFFFBF40)));
                    // 0x00401D38: addiu $a2, $zero, 0x10
                    ctx->SetS32(6, (0 + 16));
                    // 0x00401D3C: sw $v0, 0x0($sp)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 0x0)), ctx->GetU32(2));
                    // 0x00401D40: dsll32 $a1, $a1, 0
                    ctx->SetU64(5, (ctx->GetU64(5) << 32));
                    // 0x00401D44: jal 0x412C50
                    ctx->SetU64(31, 4201756ul);
                    // 0x00401D4C: dsra32 $a1, $a1, 0
                    ctx->SetU64(5, (ctx->GetU64(5) >> 32));
                    // $a0 carries the fixed value built above and $a2 is 16. The returned pointer
                    // is copied from $v0 to $s7, and zero counts as failure. The grow flag was
                    // stored at 0($sp) first because this call overwrites $v0.
                    sub_00412C50(ctx, ram);
                    // addu $s7, $v0, $zero
                    ctx->SetU64(23, (ctx->GetU64(2) + ctx->GetU64(0)));
                    // beq $s7, $zero
                    bool allocationFailed = (ctx->GetU64(23) == ctx->GetU64(0));
                    // 0x00401D58: lw $v0, 0x0($sp)
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 0x0))))));
                    // On a zero result the header is left untouched, so pointer, count and
                    // capacity keep their values. Only the grow flag is restored into $v0.
                    if (!allocationFailed)
                    {
                        // 0x00401D5C: lw $v0, 0x0($s4)
                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(20) + 0x0))))));
                        // With no old block, the new one is installed directly, with nothing to
                        // set up, move or release.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            // sw $s7, 0x0($s4)
                            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(20) + 0x0)), ctx->GetU32(23));
                        }
                        else
                        {
                            // 0x00401D64: lw $v1, 0x4($s4)
                            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(20) + 0x4))))));
                            // addu $s1, $s7, $zero
                            ctx->SetU64(17, (ctx->GetU64(23) + ctx->GetU64(0)));
                            // slt $v0, $v1, $s5
                            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(21)) ? 1 : 0));
                            // addu $s3, $v1, $zero
                            ctx->SetU64(19, (ctx->GetU64(3) + ctx->GetU64(0)));
                            // $s3 is the smaller of the count at +4 and the new count. Count 5
                            // with new 2 gives 2, and count 2 with new 5 also gives 2. Only this
                            // many entries are carried into the new block.
                            if (ctx->GetU64(2) == 0) { ctx->SetU64(19, ctx->GetU64(21)); }
                            // beq $s3, $zero
                            bool nothingToInit = (ctx->GetU64(19) == ctx->GetU64(0));
                            // addiu $s0, $s3, -0x1
                            ctx->SetS32(16, ((ctx->GetS32(19) + unchecked((int)0xFFFFFFFF))));
                            // Sets up $s3 entries at the start of the new block with sub_003F94D8,
                            // stepping 132 bytes each time. $s0 counts from $s3 - 1 down to -1,
                            // which gives exactly $s3 calls.
                            if (!nothingToInit)
                            {
                                // addiu $s2, $zero, -0x1
                                ctx->SetS32(18, (0 + unchecked((int)0xFFFFFFFF)));
                                // addu $a0, $s1, $zero
                                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                bool initMore;
                                do {
                                    // addiu $s0, $s0, -0x1
                                    ctx->SetS32(16, ((ctx->GetS32(16) + unchecked((int)0xFFFFFFFF))));
                                    // jal 0x3F94D8
                                    ctx->SetU64(31, 4201828ul);
                                    // addiu $s1, $s1, 0x84
                                    ctx->SetS32(17, ((ctx->GetS32(17) + 132)));
                                    // $s1 was advanced in the delay slot, so the $a0 reloaded
                                    // after the call points at the next entry.
                                    sub_003F94D8(ctx, ram);
                                    initMore = (!(ctx->GetU64(16) == ctx->GetU64(18)));
                                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                } while (initMore);
                            }
                            // addu $s2, $s7, $zero
                            ctx->SetU64(18, (ctx->GetU64(23) + ctx->GetU64(0)));
                            // lw $s1, 0x0($s4)
                            ctx->SetS32(17, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(20) + 0x0))))));
                            // $s3 survives the sub_003F94D8 calls, so this repeats the test made
                            // before set-up.
                            bool nothingToMove = (ctx->GetU64(19) == ctx->GetU64(0));
                            // addiu $s0, $s3, -0x1
                            ctx->SetS32(16, ((ctx->GetS32(19) + unchecked((int)0xFFFFFFFF))));
                            // This walks the new block ($s2, passed in $a0) and the old block
                            // ($s1, passed in $a1) in step, 132 bytes each. It calls sub_004018D0
                            // once per carried entry. Set-up runs first, so each destination entry
                            // has been through sub_003F94D8 before it reaches sub_004018D0.
                            if (!nothingToMove)
                            {
                                // addiu $s3, $zero, -0x1
                                ctx->SetS32(19, (0 + unchecked((int)0xFFFFFFFF)));
                                bool moveMore;
                                do {
                                    // addu $a0, $s2, $zero
                                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                                    // jal 0x4018D0
                                    ctx->SetU64(31, 4201876ul);
                                    // addu $a1, $s1, $zero
                                    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                                    sub_004018D0(ctx, ram);
                                    // addiu $s2, $s2, 0x84
                                    ctx->SetS32(18, ((ctx->GetS32(18) + 132)));
                                    // addiu $s0, $s0, -0x1
                                    ctx->SetS32(16, ((ctx->GetS32(16) + unchecked((int)0xFFFFFFFF))));
                                    moveMore = (!(ctx->GetU64(16) == ctx->GetU64(19)));
                                    // addiu $s1, $s1, 0x84
                                    ctx->SetS32(17, ((ctx->GetS32(17) + 132)));
                                } while (moveMore);
                            }
                            // lw $s1, 0x4($s4)
                            ctx->SetS32(17, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(20) + 0x4))))));
                            // addiu $v0, $zero, -0x1
                            ctx->SetS32(2, (0 + unchecked((int)0xFFFFFFFF)));
                            // addiu $s1, $s1, -0x1
                            ctx->SetS32(17, ((ctx->GetS32(17) + unchecked((int)0xFFFFFFFF))));
                            // The count is read from +4 again. It still holds the pre-resize
                            // value, because +4 is only written after the new block is installed.
                            // A count of 0 gives -1 here and skips the loop.
                            bool nothingToRelease = (ctx->GetU64(17) == ctx->GetU64(2));
                            // lw $s2, 0x0($s4)
                            ctx->SetS32(18, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(20) + 0x0))))));
                            // Runs the same three-call teardown as the shrink loop. It covers
                            // every counted entry of the old block, starting from its first entry.
                            if (!nothingToRelease)
                            {
                                // addiu $s3, $zero, -0x1
                                ctx->SetS32(19, (0 + unchecked((int)0xFFFFFFFF)));
                                // addu $s0, $s2, $zero
                                ctx->SetU64(16, (ctx->GetU64(18) + ctx->GetU64(0)));
                                bool releaseMore;
                                do {
                                    // addiu $s1, $s1, -0x1
                                    ctx->SetS32(17, ((ctx->GetS32(17) + unchecked((int)0xFFFFFFFF))));
                                    // addu $a0, $s0, $zero
                                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                    // jal 0x40AC18
                                    ctx->SetU64(31, 4201936ul);
                                    // addiu $s2, $s2, 0x84
                                    ctx->SetS32(18, ((ctx->GetS32(18) + 132)));
                                    sub_0040AC18(ctx, ram);
                                    // addiu $a0, $s0, 0x2C
                                    ctx->SetS32(4, ((ctx->GetS32(16) + 44)));
                                    // jal 0x40C670
                                    ctx->SetU64(31, 4201948ul);
                                    // addiu $a1, $zero, 0x2
                                    ctx->SetS32(5, (0 + 2));
                                    sub_0040C670(ctx, ram);
                                    // addiu $a0, $s0, 0x14
                                    ctx->SetS32(4, ((ctx->GetS32(16) + 20)));
                                    // jal 0x40C670
                                    ctx->SetU64(31, 4201960ul);
                                    // addiu $a1, $zero, 0x2
                                    ctx->SetS32(5, (0 + 2));
                                    sub_0040C670(ctx, ram);
                                    releaseMore = (!(ctx->GetU64(17) == ctx->GetU64(19)));
                                    ctx->SetU64(16, (ctx->GetU64(18) + ctx->GetU64(0)));
                                } while (releaseMore);
                            }
                            // lui $v0, 0x597
                            ctx->SetS32(2, 5832704);
                            // lw $a1, 0x0($s4)
                            ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(20) + 0x0))))));
                            // jal 0x412CE0
                            ctx->SetU64(31, 4201984ul);
                            // addiu $a0, $v0, -0x40C0
                            ctx->SetS32(4, (ctx->GetS32(2) + unchecked((int)0xFFFFBF40)));
                            // The old pointer goes to sub_00412CE0 with the same $a0 value that
                            // was given to sub_00412C50. This happens only after its entries have
                            // been moved and torn down. The new pointer is stored at +0
                            // afterwards.
                            sub_00412CE0(ctx, ram);
                            // sw $s7, 0x0($s4)
                            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(20) + 0x0)), ctx->GetU32(23));
                        }
                        // sw $fp, 0x8($s4)
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(20) + 0x8)), ctx->GetU32(30));
                        // sw $s5, 0x4($s4)
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(20) + 0x4)), ctx->GetU32(21));
                        // lw $v0, 0x0($sp)
                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 0x0))))));
                    }
                }
            }
            else
            {
                // 0x00401CBC: lw $a1, 0x0($s4)
                ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(20) + 0x0))))));
                // 0x00401CC0: slt $v0, $s6, $s5
                ctx->SetU64(2, (ulong)((ctx->GetS64(22) < ctx->GetS64(21)) ? 1 : 0));
                // 0x00401CC4: lui $a0, 0x597
                ctx->SetS32(4, 5832704);
                // 0x00401CC8: sw $v0, 0x0($sp)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 0x0)), ctx->GetU32(2));
                // 0x00401CCC: jal 0x412CE0
                ctx->SetU64(31, 4201680ul);
                // 0x00401CD0: addiu $a0, $a0, -0x40C0
                ctx->SetS32(4, (ctx->GetS32(4) + unchecked((int)0xFFFFBF40)));
                // With zero capacity, the block at +0 is passed to sub_00412CE0 and the header is
                // cleared to pointer 0, count 0 and capacity 0. The grow flag was computed and
                // stored first because this call overwrites $v0.
                sub_00412CE0(ctx, ram);
                // 0x00401CD4: sw $zero, 0x0($s4)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(20) + 0x0)), ctx->GetU32(0));
                // 0x00401CD8: sw $zero, 0x8($s4)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(20) + 0x8)), ctx->GetU32(0));
                // 0x00401CE0: sw $zero, 0x4($s4)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(20) + 0x4)), ctx->GetU32(0));
                // lw $v0, 0x0($sp)
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 0x0))))));
            }
            // beq $v0, $zero
            bool notGrowing = (ctx->GetU64(2) == ctx->GetU64(0));
            // addiu $v0, $zero, 0x84
            ctx->SetS32(2, (0 + 132));
            // Grows only when old < new. New entries start at index old of the block now at +0.
            // For old 2 and new 5, $s1 = data + 264, and there are three sub_003F94D8 calls at
            // +264, +396 and +528.
            if (!notGrowing)
            {
                // lw $a0, 0x0($s4)
                ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(20) + 0x0))))));
                // mult $s6, $v0
                long offsetProduct = ((long)ctx->GetS32(22) * (long)ctx->GetS32(2));
                ctx->LO = (ulong)((int)(offsetProduct));
                ctx->HI = (ulong)((int)(offsetProduct >> 32));
                ctx->SetS32(2, (int)(offsetProduct));
                // subu $s0, $s5, $s6
                ctx->SetS32(16, (ctx->GetS32(21) - ctx->GetS32(22)));
                // addiu $s0, $s0, -0x1
                ctx->SetS32(16, ((ctx->GetS32(16) + unchecked((int)0xFFFFFFFF))));
                // addiu $v1, $zero, -0x1
                ctx->SetS32(3, (0 + unchecked((int)0xFFFFFFFF)));
                bool noneToConstruct = (ctx->GetU64(16) == ctx->GetU64(3));
                // addu $s1, $v0, $a0
                ctx->SetS32(17, ((ctx->GetS32(2) + ctx->GetS32(4))));
                if (!noneToConstruct)
                {
                    // addiu $s2, $zero, -0x1
                    ctx->SetS32(18, (0 + unchecked((int)0xFFFFFFFF)));
                    // addu $a0, $s1, $zero
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    bool constructMore;
                    do {
                        // addiu $s0, $s0, -0x1
                        ctx->SetS32(16, ((ctx->GetS32(16) + unchecked((int)0xFFFFFFFF))));
                        // jal 0x3F94D8
                        ctx->SetU64(31, 4202060ul);
                        // addiu $s1, $s1, 0x84
                        ctx->SetS32(17, ((ctx->GetS32(17) + 132)));
                        // $s1 was advanced in the delay slot. $s0 counts from new - old - 1 down
                        // to -1, giving new - old calls.
                        sub_003F94D8(ctx, ram);
                        constructMore = (!(ctx->GetU64(16) == ctx->GetU64(18)));
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    } while (constructMore);
                }
            }
            // lq $s0, 0xA0($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0xA0))));
            // lq $s1, 0x90($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0x90))));
            // lq $s2, 0x80($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0x80))));
            // lq $s3, 0x70($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0x70))));
            // lq $s4, 0x60($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0x60))));
            // lq $s5, 0x50($sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0x50))));
            // lq $s6, 0x40($sp)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0x40))));
            // lq $s7, 0x30($sp)
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0x30))));
            // lq $fp, 0x20($sp)
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 0x20))));
            // ld $ra, 0x10($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 0x10))));
            // addiu $sp, $sp, 0xB0
            ctx->SetS32(29, (ctx->GetS32(29) + 176));
            // jr $ra
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
    }
}
