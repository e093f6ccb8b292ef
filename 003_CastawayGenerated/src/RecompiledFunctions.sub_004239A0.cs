/*
 * Runs a guest routine on the emulated CPU context and RAM. It takes an object pointer in $4 and a
 * value in $5, and leaves a status in $2. After an unconditional call to sub_00435928, it calls
 * indirectly through a table whose address is the object's first word; a zero result, or a zero
 * word at object+4, returns 0. Otherwise, unless $5 is 2, sub_00476EC0 and sub_00476DA0 fill out
 * slots at sp, sp+4 and sp+8 of the 80-byte frame, and the word at sp picks the result: a
 * follow-up call pair yields 1 or 0, and other outcomes yield 1, -1 or -6. When $5 is 2 the method
 * returns 1. Saved $16-$18 and $31 stay in the frame from the prologue to the epilogue, so $29
 * must not change in between.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // 0x004239A0
        public static unsafe void sub_004239A0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true the method returns at once, before the frame is pushed,
            // so this method touches no registers or stack in that case.
            if (RuntimeDispatcher.CheckEntry(0x004239A0, ctx, ram)) return;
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
            ctx->SetU64(31, 4340160ul); // ret: 0x004239C0
            // move $17, $5
            ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(5)) + (ulong)(ctx->GetU64(0))));
            // The instruction in a jal delay slot runs before the call target, so it is emitted
            // ahead of the C# call. Here it copies $5 into $17 so the value survives the callee.
            // $31 was already set to the return address.
            sub_00435928(ctx, ram);
            // lw $3, 0($16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // move $5, $17
            ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
            // lh $4, 216($3)
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 216))));
            // lw $2, 220($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 220)));
            // The target is latched from $2 before the delay slot runs, as jalr reads its register
            // first. The first argument becomes the object plus the signed halfword at table+216:
            // an object at 0x100000 with a halfword of -8 passes 0xFFFF8.
            uint indirectTarget = ctx->GetU32(2);
            // jalr $2
            ctx->SetU64(31, 4340184ul); // ret: 0x004239D8
            // addu $4, $16, $4
            ctx->SetS32(4, (int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4))));
            // The callee's $2 decides the route. The beq delay slot then clears $2, so a zero
            // result returns 0 without any more code.
            RuntimeDispatcher.CallIndirect(indirectTarget, ctx, ram);
            // beq $2, $0, 0x00423A7C
            bool returnedZero = ctx->GetU64(2) == ctx->GetU64(0);
            // move $2, $0
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
            // Nonzero result: the word at object+4 is tested next, and a zero there also returns
            // 0. $18 is set to 2 in the delay slot and is the constant later compared against $5
            // and the status word at sp.
            if (!returnedZero)
            {
                // lw $2, 4($16)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                // bne $2, $0, 0x004239F4
                bool hasValue = ctx->GetU64(2) != ctx->GetU64(0);
                // li $18, 2
                ctx->SetS32(18, 2);
                if (!hasValue)
                {
                    // b 0x00423A7C
                    // move $2, $0
                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                }
                else
                {
                    // Both flags start false so that the $5 == 2 case, which skips all calls,
                    // falls through to the final else and returns 1.
                    bool runFollowUp = false;
                    bool reportError = false;
                    // beq $17, $18, 0x00423A40
                    bool sameSlot = ctx->GetU64(17) == ctx->GetU64(18);
                    // addiu $6, $29, 0
                    ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(29)) + (ulong)(ctx->GetU64(0))));
                    // $6 already points at sp, the first out slot. $8 = sp|4 equals sp+4 whenever
                    // the low bits of $29 are clear.
                    if (!sameSlot)
                    {
                        // move $4, $17
                        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
                        // move $5, $0
                        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                        // move $7, $0
                        ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                        // jal 0x00476EC0
                        ctx->SetU64(31, 4340240ul); // ret: 0x00423A10
                        // ori $8, $29, 4
                        ctx->SetU64(8, (ulong)(ctx->GetU64(29) | 4ul));
                        // sub_00476EC0 receives $4 = original $5, $5 = $7 = 0, $6 = sp and $8 =
                        // sp|4. Its $2 is then stored at sp+8, and $16 is repointed to sp+8. The
                        // object pointer in $16 is not needed again and is restored from the frame
                        // at exit.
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
                        ctx->SetU64(31, 4340264ul); // ret: 0x00423A28
                        // move $6, $16
                        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0))));
                        // sub_00476DA0 gets $4 = $5 = 0 and $6 = sp+8, the slot just filled.
                        // Afterwards the word at sp is compared with 2, and $3 is preloaded with
                        // -1 for the error path.
                        sub_00476DA0(ctx, ram);
                        // lw $4, 0($29)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        // bne $4, $18, 0x00423A74
                        reportError = ctx->GetU64(4) != ctx->GetU64(18);
                        // li $3, -1
                        ctx->SetS32(3, -1);
                        // When the word at sp is 2, the word at sp+4 decides the route: zero runs
                        // the follow-up and nonzero returns 1. $4 receives the original $5 again
                        // for the next call.
                        if (!reportError)
                        {
                            // lw $2, 4($29)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                            // beq $2, $0, 0x00423A48
                            runFollowUp = ctx->GetU64(2) == ctx->GetU64(0);
                            // move $4, $17
                            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
                        }
                    }
                    // This runs only after the branch above set $16 to sp+8, so the $6 = $16
                    // argument below points at the same slot as before.
                    if (runFollowUp)
                    {
                        // jal 0x00477198
                        ctx->SetU64(31, 4340304ul); // ret: 0x00423A50
                        // move $5, $0
                        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                        // sub_00477198 gets $4 = original $5 and $5 = 0. Its $2 overwrites sp+8,
                        // and then sub_00476DA0 runs again with $4 = $5 = 0 and $6 = sp+8.
                        sub_00477198(ctx, ram);
                        // move $6, $16
                        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0))));
                        // sw $2, 8($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
                        // move $4, $0
                        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                        // jal 0x00476DA0
                        ctx->SetU64(31, 4340324ul); // ret: 0x00423A64
                        // move $5, $0
                        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                        // The word left at sp+8 becomes a boolean through slt -1 < value: 0 or 5
                        // yield 1, while -1 or -6 yield 0.
                        sub_00476DA0(ctx, ram);
                        // lw $3, 8($29)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                        // li $2, -1
                        ctx->SetS32(2, -1);
                        // b 0x00423A7C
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
                            // Taken when the word at sp was zero: the -1 preloaded in $3 replaces
                            // -6. Any other value that is not 2, such as 1 or 3, keeps -6.
                            ctx->SetU64(2, ctx->GetU64(3));
                        }
                    }
                    else
                    {
                        // b 0x00423A7C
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
            // The epilogue restores $16-$18 and $31 from the offsets the prologue used and pops 80
            // bytes, leaving $2 as the result. Every path except the CheckEntry return reaches
            // this point.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
