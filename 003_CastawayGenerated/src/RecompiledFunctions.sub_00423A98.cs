/*
 * Runs a guest routine that takes an object pointer in $4 and a value in $5 and leaves a status in
 * $2. It first calls sub_00435928, then calls indirectly through the word at table+220, where the
 * table is the object's first word and the argument is the object plus the signed halfword at
 * table+216. A zero result, or a zero word at object+4, returns 0; $5 equal to 2 returns 1.
 * Otherwise sub_00476EC0 and sub_00476DA0 fill out slots at sp, sp+4 and sp+8 of the 80-byte
 * frame, and the word at sp selects a follow-up through sub_00477560 that yields 1 or 0, a direct
 * 1, or an error of -1 or -6.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // 0x00423A98
        public static unsafe void sub_00423A98(CpuContext* ctx, byte* ram)
        {
            // A true result from CheckEntry ends the method before the frame exists, leaving every
            // register and the stack as this method found them.
            if (RuntimeDispatcher.CheckEntry(0x00423A98, ctx, ram)) return;
            // addiu $29, $29, -80
            ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + -80));
            // sq $16, 64($29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16));
            // move $16, $4
            ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0))));
            // sq $17, 48($29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17));
            // sq $18, 32($29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18));
            // sd $31, 0x10($29)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
            // jal 0x00435928
            ctx->SetU64(31, 4340408ul); // ret: 0x00423AB8
            // move $17, $5
            ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(5)) + (ulong)(ctx->GetU64(0))));
            // Because MIPS runs the delay-slot instruction before the jump, the copy of $5 into
            // $17 precedes the C# call; $17 is a saved register, so the value outlives
            // sub_00435928.
            sub_00435928(ctx, ram);
            // lw $3, 0($16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // move $5, $17
            ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
            // lh $4, 216($3)
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 216))));
            // lw $2, 220($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 220)));
            // jalr reads $2 before its delay slot, so the target is captured first. The slot then
            // adds the signed halfword from table+216 to the object pointer to form $4, while $5
            // still carries the caller's value.
            uint indirectTarget = ctx->GetU32(2);
            // jalr $2
            ctx->SetU64(31, 4340432ul); // ret: 0x00423AD0
            // addu $4, $16, $4
            ctx->SetS32(4, (int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4))));
            // The beq below tests the callee's $2 before its delay slot zeroes $2, so that zero
            // doubles as the return value on the early exit.
            RuntimeDispatcher.CallIndirect(indirectTarget, ctx, ram);
            // beq $2, $0, 0x00423B74
            bool returnedZero = ctx->GetU64(2) == ctx->GetU64(0);
            // move $2, $0
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
            // A nonzero word at object+4 is required to continue; zero returns 0. $18 = 2 is
            // loaded either way and serves as the constant for both later comparisons.
            if (!returnedZero)
            {
                // lw $2, 4($16)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                // bne $2, $0, 0x00423AEC
                bool hasValue = ctx->GetU64(2) != ctx->GetU64(0);
                // li $18, 2
                ctx->SetS32(18, 2);
                // Zero word at object+4: the delay slot clears $2 and control jumps to the
                // epilogue.
                if (!hasValue)
                {
                    // b 0x00423B74
                    // move $2, $0
                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                }
                else
                {
                    // Left false when $5 equals 2, so that case reaches the last else and returns
                    // 1 without calling sub_00476EC0.
                    bool runFollowUp = false;
                    bool reportError = false;
                    // beq $17, $18, 0x00423B38
                    bool sameSlot = ctx->GetU64(17) == ctx->GetU64(18);
                    // addiu $6, $29, 0
                    ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(29)) + (ulong)(ctx->GetU64(0))));
                    // $6 = sp is the first out slot for sub_00476EC0; $8 = sp|4 addresses sp+4 as
                    // long as the low bits of $29 are zero.
                    if (!sameSlot)
                    {
                        // move $4, $17
                        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
                        // move $5, $0
                        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                        // move $7, $0
                        ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                        // jal 0x00476EC0
                        ctx->SetU64(31, 4340488ul); // ret: 0x00423B08
                        // ori $8, $29, 4
                        ctx->SetU64(8, (ulong)(ctx->GetU64(29) | 4ul));
                        // Arguments are $4 = original $5, $5 = $7 = 0, $6 = sp and $8 = sp|4.
                        // After the call, $16 becomes sp+8 and receives the call's $2, replacing
                        // the object pointer, which the epilogue restores.
                        sub_00476EC0(ctx, ram);
                        // addiu $16, $29, 8
                        ctx->SetS32(16, (int)((int)(ctx->GetS32(29)) + 8));
                        // move $4, $0
                        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                        // sw $2, 8($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
                        // move $5, $0
                        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                        // jal 0x00476DA0
                        ctx->SetU64(31, 4340512ul); // ret: 0x00423B20
                        // move $6, $16
                        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0))));
                        // sub_00476DA0 is passed $4 = $5 = 0 and $6 = sp+8. Its word at sp is then
                        // checked against 2, with $3 = -1 loaded for the error branch.
                        sub_00476DA0(ctx, ram);
                        // lw $4, 0($29)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        // bne $4, $18, 0x00423B6C
                        reportError = ctx->GetU64(4) != ctx->GetU64(18);
                        // li $3, -1
                        ctx->SetS32(3, -1);
                        // Status 2 at sp: unlike the follow-up test in sub_004239A0, a nonzero
                        // word at sp+4 runs the follow-up and zero returns 1. $4 is set back to
                        // the original $5.
                        if (!reportError)
                        {
                            // lw $2, 4($29)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                            // bne $2, $0, 0x00423B40
                            runFollowUp = ctx->GetU64(2) != ctx->GetU64(0);
                            // move $4, $17
                            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
                        }
                    }
                    // The follow-up depends on $16 = sp+8, which only the branch above
                    // establishes.
                    if (runFollowUp)
                    {
                        // jal 0x00477560
                        ctx->SetU64(31, 4340552ul); // ret: 0x00423B48
                        // move $5, $0
                        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                        // sub_00477560 gets $4 = original $5 and $5 = 0. Its $2 is written to
                        // sp+8, and sub_00476DA0 is called again with $4 = $5 = 0 and $6 = sp+8.
                        sub_00477560(ctx, ram);
                        // move $6, $16
                        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0))));
                        // sw $2, 8($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
                        // move $4, $0
                        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                        // jal 0x00476DA0
                        ctx->SetU64(31, 4340572ul); // ret: 0x00423B5C
                        // move $5, $0
                        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                        // The final sp+8 word maps to 1 when it is 0 or greater and to 0 when it
                        // is -1 or less, through slt -1 < value; for example, 3 gives 1 and -4
                        // gives 0.
                        sub_00476DA0(ctx, ram);
                        // lw $3, 8($29)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                        // li $2, -1
                        ctx->SetS32(2, -1);
                        // b 0x00423B74
                        // slt $2, $2, $3
                        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(3)) ? 1UL : 0UL));
                    }
                    else if (reportError)
                    {
                        // li $2, -6
                        ctx->SetS32(2, -6);
                        // movz $2, $3, $4
                        if (ctx->GetU64(4) == 0ul)
                        {
                            // movz copies $3 = -1 into $2 only when the status word at sp is zero.
                            // A status of 1 or 3, for example, leaves -6.
                            ctx->SetU64(2, ctx->GetU64(3));
                        }
                    }
                    else
                    {
                        // b 0x00423B74
                        // li $2, 1
                        ctx->SetS32(2, 1);
                    }
                }
            }
            // lq $16, 64($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            // lq $17, 48($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            // lq $18, 32($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            // ld $31, 0x10($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            // addiu $29, $29, 80
            ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 80));
            // $16-$18 and $31 are reloaded from the 80-byte frame and $29 is restored before
            // OnReturn; $2 is untouched here, so it carries the result.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
