/*
 * Runs a guest routine that takes an object pointer in $4, a second argument in $5, a third in $6
 * and two out-word pointers in $7 and $8, and leaves a status in $2. Both out words are zeroed
 * first. The same indirect call through the object's table then decides whether to continue, and a
 * zero result or a zero word at object+4 returns 0. A zero third argument sets *$7 to 1 and
 * returns 1. When $5 is 2, it queries a word at a fixed global address through sub_00487D80,
 * sub_00487E48 and sub_004256A8, then compares the product of two sub_00488528 results with $6,
 * recording codes in *$8. Any other $5 goes through sub_00476EC0 and sub_00476DA0 and maps their
 * status to 1, 0 or a negative code. The 144-byte frame holds the saved $16-$22 and $31 plus out
 * slots at sp, sp+4 and sp+8.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // 0x00423B90
        public static unsafe void sub_00423B90(CpuContext* ctx, byte* ram)
        {
            // An early CheckEntry return skips even the zeroing of *$7 and *$8 below, so those
            // words keep whatever the caller left in them.
            if (RuntimeDispatcher.CheckEntry(0x00423B90, ctx, ram)) return;
            // addiu $29, $29, -144
            ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + -144));
            // sq $18, 96($29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(18));
            // sq $16, 128($29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(16));
            // move $18, $8
            ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(8)) + (ulong)(ctx->GetU64(0))));
            // sq $17, 112($29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(17));
            // move $16, $4
            ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0))));
            // sq $20, 64($29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(20));
            // move $17, $5
            ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(5)) + (ulong)(ctx->GetU64(0))));
            // sq $22, 32($29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(22));
            // move $20, $6
            ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(6)) + (ulong)(ctx->GetU64(0))));
            // sq $19, 80($29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(19));
            // move $22, $7
            ctx->SetU64(22, (ulong)((ulong)(ctx->GetU64(7)) + (ulong)(ctx->GetU64(0))));
            // sq $21, 48($29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(21));
            // sd $31, 0x10($29)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
            // sw $0, 0($18)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
            // sw $0, 0($22)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(0));
            // lw $3, 0($16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // lh $4, 216($3)
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 216))));
            // lw $2, 220($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 220)));
            // *$8 and *$7 were zeroed above, so every later exit leaves them defined unless a path
            // writes them. The target is the word at table+220, and $4 becomes the object plus the
            // signed halfword at table+216.
            uint indirectTarget = ctx->GetU32(2);
            // jalr $2
            ctx->SetU64(31, 4340708ul); // ret: 0x00423BE4
            // addu $4, $16, $4
            ctx->SetS32(4, (int)((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4))));
            // $5 still holds the caller's second argument, because the prologue only copied it
            // into $17.
            RuntimeDispatcher.CallIndirect(indirectTarget, ctx, ram);
            // Set when an lq $16 in a branch delay slot has already restored $16. Those branches
            // jump past the epilogue's own load, so the epilogue must skip it too.
            bool vec16Restored = false;
            // beq $2, $0, 0x00423DF4
            bool returnedZero = ctx->GetU64(2) == ctx->GetU64(0);
            // move $2, $0
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
            // A zero from the indirect call exits with $2 cleared by the beq delay slot.
            if (!returnedZero)
            {
                // lw $2, 4($16)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                // bne $2, $0, 0x00423C00
                bool clearResult = ctx->GetU64(2) == ctx->GetU64(0);
                // clearResult starts as "word at object+4 is zero" and is set again by the
                // error-code mapping below, so both reach the join that returns 0. finished marks
                // the paths that return 1 after writing *$7.
                bool finished = false;
                // $21 = 2 is loaded in the delay slot and is the constant for both the $5 test and
                // the status-word test below.
                if (!clearResult)
                {
                    // bne $20, $0, 0x00423C18
                    bool hasSize = ctx->GetU64(20) != ctx->GetU64(0);
                    // li $21, 2
                    ctx->SetS32(21, 2);
                    // Zero third argument: *$7 = 1 and the method returns 1 without further calls.
                    // Neither flag is set, so the 1 already in $2 reaches the exit unchanged.
                    if (!hasSize)
                    {
                        // li $3, 1
                        ctx->SetS32(3, 1);
                        // li $2, 1
                        ctx->SetS32(2, 1);
                        // b 0x00423DF4
                        // sw $3, 0($22)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(3));
                    }
                    else
                    {
                        // bne $17, $21, 0x00423CE4
                        bool otherPort = ctx->GetU64(17) != ctx->GetU64(21);
                        // addiu $6, $29, 0
                        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(29)) + (ulong)(ctx->GetU64(0))));
                        // $5 == 2 path: $19 starts at 1, any failed check clears it, and it is
                        // written to *$7 at the end. *$7 is therefore 1 only when every check
                        // passes, while *$8 records 2 or 3 for a failure.
                        if (!otherPort)
                        {
                            // lui $16, 74
                            ctx->SetS32(16, 4849664);
                            // li $19, 1
                            ctx->SetS32(19, 1);
                            // jal 0x00487D80
                            ctx->SetU64(31, 4340784ul); // ret: 0x00423C30
                            // lw $4, 16164($16)
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16164)));
                            // $16 = 74 << 16 = 0x4A0000, so the argument is the word at 0x4A0000 +
                            // 16164 = 0x4A3F24. A negative result skips to the product check with
                            // $19 still 1.
                            sub_00487D80(ctx, ram);
                            // bltz $2, 0x00423C7C
                            if (!(ctx->GetS64(2) < 0L))
                            {
                                // jal 0x00487E48
                                ctx->SetU64(31, 4340800ul); // ret: 0x00423C40
                                // move $4, $2
                                ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0))));
                                // sub_00487E48 receives the non-negative value returned by
                                // sub_00487D80 in $4.
                                sub_00487E48(ctx, ram);
                                // jal 0x004256A8
                                ctx->SetU64(31, 4340808ul); // ret: 0x00423C48
                                // lw $4, 16164($16)
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16164)));
                                // The global word is reloaded in the delay slot rather than
                                // reused, since the call may change $4. The result, kept in $3, is
                                // tested against -1, and $3 + 1 is tested against 1023.
                                sub_004256A8(ctx, ram);
                                // move $3, $2
                                ctx->SetU64(3, (ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0))));
                                // li $2, -1
                                ctx->SetS32(2, -1);
                                // beq $3, $2, 0x00423C70
                                bool failed = ctx->GetU64(3) == ctx->GetU64(2);
                                // addiu $2, $3, 1
                                ctx->SetS32(2, (int)((int)(ctx->GetS32(3)) + 1));
                                // A result of 1021 gives 1022 < 1023 and changes nothing, while
                                // 1022 or more gives at least 1023, so *$8 = 2 and $19 = 0. A
                                // result of -1 instead sets *$8 = 3 and $19 = 0.
                                if (!failed)
                                {
                                    // slti $2, $2, 1023
                                    ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 1023L) ? 1UL : 0UL));
                                    // bne $2, $0, 0x00423C7C
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        // sw $21, 0($18)
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(21));
                                        // b 0x00423C7C
                                        // move $19, $0
                                        ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                                    }
                                }
                                else
                                {
                                    // li $2, 3
                                    ctx->SetS32(2, 3);
                                    // move $19, $0
                                    ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                                    // sw $2, 0($18)
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                                }
                            }
                            // beq $19, $0, 0x00423CDC
                            bool skipSizeCheck = ctx->GetU64(19) == ctx->GetU64(0);
                            // lui $17, 80
                            ctx->SetS32(17, 5242880);
                            // $17 is overwritten with 80 << 16 = 0x500000 in the delay slot on
                            // both routes. The caller's $5 is not needed again, and the epilogue
                            // restores $17. With $19 still 1, $17 becomes 0x500000 + 11144 =
                            // 0x502B88.
                            if (!skipSizeCheck)
                            {
                                // li $5, 20481
                                ctx->SetS32(5, 20481);
                                // addiu $17, $17, 11144
                                ctx->SetS32(17, (int)((int)(ctx->GetS32(17)) + 11144));
                                // move $6, $0
                                ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                                // addiu $4, $17, 0
                                ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
                                // move $7, $0
                                ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                                // move $8, $0
                                ctx->SetU64(8, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                                // jal 0x00488528
                                ctx->SetU64(31, 4340900ul); // ret: 0x00423CA4
                                // move $9, $0
                                ctx->SetU64(9, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                                // Both sub_00488528 calls pass $4 = 0x502B88 and zero in $6-$9 and
                                // differ only in $5 (20481, then 20482). $16 keeps the first
                                // result across the second call.
                                sub_00488528(ctx, ram);
                                // move $16, $2
                                ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0))));
                                // addiu $4, $17, 0
                                ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
                                // li $5, 20482
                                ctx->SetS32(5, 20482);
                                // move $6, $0
                                ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                                // move $7, $0
                                ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                                // move $8, $0
                                ctx->SetU64(8, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                                // jal 0x00488528
                                ctx->SetU64(31, 4340932ul); // ret: 0x00423CC4
                                // move $9, $0
                                ctx->SetU64(9, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                                // The two results are multiplied as signed 32-bit values, and LO
                                // and HI receive the sign-extended low and high halves of the
                                // 64-bit product, as MIPS mult does.
                                sub_00488528(ctx, ram);
                                // mult $16, $16, $2
                                long product = (long)(ctx->GetS32(16)) * (long)(ctx->GetS32(2)); ctx->LO = (ulong)((int)product); ctx->HI = (ulong)((int)(product >> 32));
                                // Only the low 32 bits of the product are kept, so large products
                                // wrap; for example, 65536 * 65536 becomes 0.
                                ctx->SetS32(16, (int)product);
                                // sltu $16, $16, $20
                                ctx->SetU64(16, (ulong)((ctx->GetU64(16) < ctx->GetU64(20)) ? 1UL : 0UL));
                                // beq $16, $0, 0x00423CDC
                                bool fits = ctx->GetU64(16) == ctx->GetU64(0);
                                // li $2, 3
                                ctx->SetS32(2, 3);
                                // The product is compared unsigned with the third argument. For
                                // example, 4 * 1024 = 4096 is below 8192, so *$8 = 3 and $19 = 0,
                                // while a third argument of 4096 or less leaves both alone.
                                if (!fits)
                                {
                                    // move $19, $0
                                    ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                                    // sw $2, 0($18)
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                                }
                            }
                            // b 0x00423DF0
                            // sw $19, 0($22)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(19));
                            // *$7 gets the final $19, and finished makes the method return 1
                            // whatever *$8 holds.
                            finished = true;
                        }
                        else
                        {
                            // addiu $4, $17, 0
                            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
                            // sw $0, 0($29)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                            // move $5, $0
                            ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                            // sw $0, 4($29)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
                            // ori $7, $29, 4
                            ctx->SetU64(7, (ulong)(ctx->GetU64(29) | 4ul));
                            // jal 0x00476EC0
                            ctx->SetU64(31, 4340992ul); // ret: 0x00423D00
                            // move $8, $0
                            ctx->SetU64(8, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                            // For $5 values other than 2, the words at sp and sp+4 are zeroed
                            // first so they read 0 if the callee leaves them unwritten.
                            // sub_00476EC0 gets $4 = $5, $5 = 0, $6 = sp, $7 = sp|4 and $8 = 0.
                            sub_00476EC0(ctx, ram);
                            // sw $2, 8($29)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
                            // move $4, $0
                            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                            // move $5, $0
                            ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                            // jal 0x00476DA0
                            ctx->SetU64(31, 4341012ul); // ret: 0x00423D14
                            // ori $6, $29, 8
                            ctx->SetU64(6, (ulong)(ctx->GetU64(29) | 8ul));
                            // The call's $2 is stored at sp+8, and sub_00476DA0 is then called
                            // with $4 = $5 = 0 and $6 = sp|8, which points to that slot.
                            sub_00476DA0(ctx, ram);
                            // lw $3, 8($29)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                            // slti $2, $3, -1
                            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < -1L) ? 1UL : 0UL));
                            // beq $2, $0, 0x00423DCC
                            bool succeeded = ctx->GetU64(2) == ctx->GetU64(0);
                            // lw $2, 0($29)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            // The word at sp+8 splits the paths: -1 or more goes to the status
                            // check on the else side, and anything below -1 goes to the error-code
                            // mapping. The delay slot loads the word at sp into $2 for the former.
                            if (!succeeded)
                            {
                                // bgez $3, 0x00423DF4
                                bool nonNegative = ctx->GetS64(3) >= 0L;
                                // li $2, 1
                                ctx->SetS32(2, 1);
                                // Below -1, the codes are mapped by range. Values below -6 use the
                                // first block here, and -6 to -2 use the block after it.
                                if (!nonNegative)
                                {
                                    // slti $2, $3, -6
                                    ctx->SetU64(2, (ulong)((ctx->GetS64(3) < -6L) ? 1UL : 0UL));
                                    // beq $2, $0, 0x00423D74
                                    bool notBelowMinusSix = ctx->GetU64(2) == ctx->GetU64(0);
                                    // slti $2, $3, -8
                                    ctx->SetU64(2, (ulong)((ctx->GetS64(3) < -8L) ? 1UL : 0UL));
                                    // Below -6: -7 and -8 return 0. Below -8, the values -120,
                                    // -121 and -101 return 0, and any other value returns -1.
                                    if (!notBelowMinusSix)
                                    {
                                        // beq $2, $0, 0x00423BF8
                                        bool notBelowMinusEight = ctx->GetU64(2) == ctx->GetU64(0);
                                        // li $2, -120
                                        ctx->SetS32(2, -120);
                                        // For example, -7 or -8 fails the slti -8 test and takes
                                        // the shared return-0 join.
                                        if (notBelowMinusEight)
                                        {
                                            clearResult = true;
                                        }
                                        else
                                        {
                                            // beq $3, $2, 0x00423BF8
                                            bool isMinus120 = ctx->GetU64(3) == ctx->GetU64(2);
                                            // slti $2, $3, -119
                                            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < -119L) ? 1UL : 0UL));
                                            // -120 is matched exactly. The slti -119 in the delay
                                            // slot then separates -121 and lower from the range
                                            // -119 to -9.
                                            if (isMinus120)
                                            {
                                                clearResult = true;
                                            }
                                            else
                                            {
                                                // beq $2, $0, 0x00423D60
                                                bool notBelowMinus119 = ctx->GetU64(2) == ctx->GetU64(0);
                                                // li $2, -121
                                                ctx->SetS32(2, -121);
                                                // For -121 and lower, only -121 returns 0; for
                                                // example, -200 returns -1.
                                                if (!notBelowMinus119)
                                                {
                                                    // beq $3, $2, 0x00423BF8
                                                    bool isMinus121 = ctx->GetU64(3) == ctx->GetU64(2);
                                                    // li $2, -1
                                                    ctx->SetS32(2, -1);
                                                    if (isMinus121)
                                                    {
                                                        clearResult = true;
                                                    }
                                                    else
                                                    {
                                                        // b 0x00423DF8
                                                        // lq $16, 128($29)
                                                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
                                                        // $2 already holds -1. The delay-slot restore of $16
                                                        // is flagged so the epilogue does not repeat it.
                                                        vec16Restored = true;
                                                    }
                                                }
                                                else
                                                {
                                                    // li $2, -101
                                                    ctx->SetS32(2, -101);
                                                    // beq $3, $2, 0x00423BF8
                                                    bool isMinus101 = ctx->GetU64(3) == ctx->GetU64(2);
                                                    // li $2, -1
                                                    ctx->SetS32(2, -1);
                                                    // In the range -119 to -9, only -101 returns 0; for
                                                    // example, -50 returns -1, restoring $16 as in the
                                                    // branch above.
                                                    if (isMinus101)
                                                    {
                                                        clearResult = true;
                                                    }
                                                    else
                                                    {
                                                        // b 0x00423DF8
                                                        // lq $16, 128($29)
                                                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
                                                        vec16Restored = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // li $2, -3
                                        ctx->SetS32(2, -3);
                                        // beq $3, $2, 0x00423DBC
                                        bool isMinus3 = ctx->GetU64(3) == ctx->GetU64(2);
                                        // slti $2, $3, -2
                                        ctx->SetU64(2, (ulong)((ctx->GetS64(3) < -2L) ? 1UL : 0UL));
                                        // Values -6 to -2: -3 returns -3 directly, and the slti -2
                                        // in the delay slot separates -6 through -4 from -2.
                                        if (!isMinus3)
                                        {
                                            // beq $2, $0, 0x00423DA0
                                            bool notBelowMinusTwo = ctx->GetU64(2) == ctx->GetU64(0);
                                            // li $2, -5
                                            ctx->SetS32(2, -5);
                                            // For -6, -5 or -4: -5 returns 0, -4 returns -7, and
                                            // -6 returns -1.
                                            if (!notBelowMinusTwo)
                                            {
                                                // beq $3, $2, 0x00423BF8
                                                bool isMinus5 = ctx->GetU64(3) == ctx->GetU64(2);
                                                // li $2, -4
                                                ctx->SetS32(2, -4);
                                                if (isMinus5)
                                                {
                                                    clearResult = true;
                                                }
                                                else
                                                {
                                                    // beq $3, $2, 0x00423DC4
                                                    bool isMinus4 = ctx->GetU64(3) == ctx->GetU64(2);
                                                    // li $2, -1
                                                    ctx->SetS32(2, -1);
                                                    // -4 is reported as -7 instead of being passed
                                                    // through, and this exit does not restore $16 early.
                                                    if (isMinus4)
                                                    {
                                                        // b 0x00423DF4
                                                        // li $2, -7
                                                        ctx->SetS32(2, -7);
                                                    }
                                                    else
                                                    {
                                                        // b 0x00423DF8
                                                        // lq $16, 128($29)
                                                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
                                                        // Given the ranges tested above, only -6 arrives
                                                        // here, and it returns the -1 set in the delay slot.
                                                        vec16Restored = true;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // li $2, -2
                                                ctx->SetS32(2, -2);
                                                // beq $3, $2, 0x00423DF8
                                                bool isMinus2 = ctx->GetU64(3) == ctx->GetU64(2);
                                                // lq $16, 128($29)
                                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
                                                // The $16 restore sits in the beq delay slot, so it
                                                // runs whether or not the branch is taken and is
                                                // flagged right away. A code of -2 returns the -2
                                                // already in $2.
                                                vec16Restored = true;
                                                if (!isMinus2)
                                                {
                                                    // bne $3, $0, 0x00423DF8
                                                    bool nonZero = ctx->GetU64(3) != ctx->GetU64(0);
                                                    // li $2, -1
                                                    ctx->SetS32(2, -1);
                                                    if (!nonZero)
                                                    {
                                                        // b 0x00423DF8
                                                        // li $2, 1
                                                        ctx->SetS32(2, 1);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // b 0x00423DF4
                                            // li $2, -3
                                            ctx->SetS32(2, -3);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // bne $2, $21, 0x00423DF4
                                bool wrongType = ctx->GetU64(2) != ctx->GetU64(21);
                                // li $2, -6
                                ctx->SetS32(2, -6);
                                // For a status of -1 or more, a word at sp other than 2 returns
                                // -6. When it is 2, the third argument rounded up to 1024-byte
                                // units is compared unsigned with the word at sp+4.
                                if (!wrongType)
                                {
                                    // addiu $2, $20, 1023
                                    ctx->SetS32(2, (int)((int)(ctx->GetS32(20)) + 1023));
                                    // lw $3, 4($29)
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                                    // srl $2, $2, 10
                                    ctx->SetS32(2, (int)(ctx->GetU32(2) >> 10));
                                    // sltu $3, $3, $2
                                    ctx->SetU64(3, (ulong)((ctx->GetU64(3) < ctx->GetU64(2)) ? 1UL : 0UL));
                                    // bne $3, $0, 0x00423DF4
                                    bool tooSmall = ctx->GetU64(3) != ctx->GetU64(0);
                                    // li $2, 1
                                    ctx->SetS32(2, 1);
                                    // A third argument of 3000 gives (3000 + 1023) >> 10 = 3. A
                                    // word of 2 at sp+4 is too small and returns 1 with *$7 left
                                    // 0, while 3 or more sets *$7 = 1 and also returns 1.
                                    if (!tooSmall)
                                    {
                                        // sw $2, 0($22)
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(2));
                                        finished = true;
                                    }
                                }
                            }
                        }
                    }
                }
                // Join point: clearResult gives 0 for the object+4 test and the matched error
                // codes, finished gives 1, and every other path keeps the $2 it set.
                if (clearResult)
                {
                    // b 0x00423DF4
                    // move $2, $0
                    ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                }
                else if (finished)
                {
                    // li $2, 1
                    ctx->SetS32(2, 1);
                }
            }
            // Skipped when a delay-slot load already restored $16. The remaining saved registers
            // and $31 come back from the offsets the prologue used.
            if (!vec16Restored)
            {
                // lq $16, 128($29)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            }
            // lq $17, 112($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            // lq $18, 96($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            // lq $19, 80($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            // lq $20, 64($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            // lq $21, 48($29)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            // lq $22, 32($29)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            // ld $31, 0x10($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            // addiu $29, $29, 144
            ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 144));
            // The 144-byte frame is popped before OnReturn, and $2 carries the status to the
            // caller.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
