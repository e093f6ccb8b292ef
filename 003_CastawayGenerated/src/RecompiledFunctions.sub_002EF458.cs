/*
 * Checks a run of 3-byte entries against a pair of limits and returns 1 in $2 if every entry
 * passes, or 0 at the first entry that fails. It returns 0 early when the word at $4, the object
 * in $5 or that object's word at 0x40 is zero. The entries run from the pointer at 0x30 of the $5
 * object up to the pointer at 0x34. For each entry, sub_00248AD0 fills the record at the bottom of
 * a 0xC0-byte frame, bits of $7 may turn two of its values, the object from $6 adds its own two
 * values, and the record's first two bytes are checked.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// $4 points at a word that must be nonzero and $5 at the object that holds the entry range. $6
    /// points at an object whose two values are added to every entry, and $7 supplies the turn
    /// bits. When CheckEntry returns true, the body does not run, not even the frame setup, and no
    /// return value is produced here.
    /// </summary>
    public static unsafe void sub_002EF458(CpuContext* ctx, byte* ram)
    {
        // Manual override entry
        if (RuntimeDispatcher.CheckEntry(0x2EF458, ctx, ram)) return;

        // daddiu $29, $29, -0xC0
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + -192));

        // sq $22, 0x50($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(22));

        // sq $16, 0xB0($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176u), ctx->GetVec(16));

        // daddu $22, $5, $zero
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));

        // sq $17, 0xA0($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160u), ctx->GetVec(17));

        // sq $18, 0x90($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetVec(18));

        // sq $19, 0x80($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(19));

        // sq $20, 0x70($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(20));

        // sq $21, 0x60($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(21));

        // sq $23, 0x40($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(23));

        // sq $30, 0x30($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(30));

        // sd $31, 0x20($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU64(31));

        // lw $2, 0x0($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0u)));

        // beq $2, $zero, 0x2ef4a8
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);

        // sw $6, 0x10($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU32(6));

        // hasItems stays false on both early exits, so the branch below returns 0. Only a nonzero
        // word at offset 0x40 of $22 lets the walk start.
        bool hasItems = false;
        // The spill of $6 to 0x10($29) above runs on every path, so later passes can reload that
        // object pointer after calls have clobbered $6.
        if (!isEmpty)
        {
            // beq $22, $zero, 0x2ef66c
            bool noTarget = ctx->GetU64(22) == ctx->GetU64(0);

            // daddu $2, $zero, $zero
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));

            // A null $5 skips the read at 0x40, so nothing is read through a zero pointer. When
            // the read runs, $2 ends up holding $22+0x30, the address of the begin/end pair, which
            // is spilled to 0x14($29) below.
            if (!noTarget)
            {
                // lw $2, 0x40($22)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 64u)));

                // bne $2, $zero, 0x2ef4b0
                hasItems = !(ctx->GetU64(2) == ctx->GetU64(0));

                // addiu $2, $22, 0x30
                ctx->SetS32(2, (int)ctx->GetU32(22) + 48);
            }
        }

        // Result 0 covers three cases: a zero word at $4, a null $5, or a zero word at $22+0x40.
        if (!hasItems)
        {
            // b 0x2ef66c
            // daddu $2, $zero, $zero
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // lw $21, 0x30($22)
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 48u)));

            // sw $2, 0x14($29)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20u), ctx->GetU32(2));

            // andi $20, $7, 0x6
            ctx->SetU64(20, (ctx->GetU64(7) & 6ul));

            // lw $3, 0x4($2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u)));

            // beq $21, $3, 0x2ef668
            bool atEnd = ctx->GetU64(21) == ctx->GetU64(3);

            // addiu $23, $zero, 0x1
            ctx->SetS32(23, 1);

            // $23 starts at 1 and holds the running verdict. When begin equals end the loop is
            // skipped and 1 is returned, so an empty range counts as passing.
            if (!atEnd)
            {
                // daddu $30, $29, $zero
                ctx->SetU64(30, ctx->GetU64(29) + ctx->GetU64(0));

                // daddu $4, $29, $zero
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                // again is set only after the end test. A pass that reaches the end breaks out
                // with $23 as it stands, and a failed entry stops the loop even if entries remain.
                bool again;
                // Each pass handles one entry and moves $21 forward by 3. The end pointer is
                // re-read from the pair through 0x14($29) on every pass rather than kept in a
                // register.
                do
                {
                    // jal 0x248ad0
                    ctx->SetU64(31, 3077336ul);

                    // daddu $5, $21, $zero
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    // First call of each pass: $4 is the record at $29, and $5, set in the delay
                    // slot, is the current entry pointer $21.
                    sub_00248AD0(ctx, ram);

                    // lw $4, 0x44($22)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 68u)));

                    // bne $20, $zero, 0x2ef514
                    bool aligned = !(ctx->GetU64(20) == ctx->GetU64(0));

                    // lw $5, 0x48($22)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 72u)));

                    // $20 is $7 masked with 6, so it can only be 0, 2, 4 or 6. At 0, the sizes
                    // just loaded from 0x44 and 0x48 are overwritten unused. Each value returned
                    // by sub_00248DB8 and sub_00248DC0 is passed as it is to sub_00248DE8 and
                    // sub_00248DF8.
                    if (!aligned)
                    {
                        // jal 0x248db8
                        ctx->SetU64(31, 3077356ul);

                        // daddu $4, $29, $zero
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        // The value returned in $2 becomes $5 for the paired call that follows,
                        // with $4 again set to the record.
                        sub_00248DB8(ctx, ram);

                        // daddu $5, $2, $zero
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));

                        // jal 0x248de8
                        ctx->SetU64(31, 3077368ul);

                        // daddu $4, $29, $zero
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00248DE8(ctx, ram);

                        // jal 0x248dc0
                        ctx->SetU64(31, 3077376ul);

                        // daddu $4, $29, $zero
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00248DC0(ctx, ram);

                        // daddu $5, $2, $zero
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));

                        // jal 0x248df8
                        ctx->SetU64(31, 3077388ul);

                        // daddu $4, $29, $zero
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00248DF8(ctx, ram);
                    }
                    else
                    {
                        // srl $3, $5, 31
                        ctx->SetS32(3, (int)((int)ctx->GetU32(5) >>> 31));

                        // srl $2, $4, 31
                        ctx->SetS32(2, (int)((int)ctx->GetU32(4) >>> 31));

                        // addu $3, $5, $3
                        ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));

                        // addu $2, $4, $2
                        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));

                        // sra $19, $3, 1
                        ctx->SetS32(19, ctx->GetS32(3) >> 1);

                        // daddu $4, $29, $zero
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                        // sra $18, $2, 1
                        ctx->SetS32(18, ctx->GetS32(2) >> 1);

                        // jal 0x248db8
                        ctx->SetU64(31, 3077432ul);

                        // daddu $17, $zero, $zero
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        // Before this call, $18 and $19 were set to half of the words at 0x44 and
                        // 0x48. The halving rounds toward zero because the sign bit is added
                        // before the arithmetic shift: 7 gives 3, and -7 gives (-7+1)>>1 = -3. $16
                        // then holds the value from sub_00248DB8 minus $18.
                        sub_00248DB8(ctx, ram);

                        // subu $16, $2, $18
                        ctx->SetS32(16, (int)((int)ctx->GetU32(2) - (int)ctx->GetU32(18)));

                        // jal 0x248dc0
                        ctx->SetU64(31, 3077444ul);

                        // daddu $4, $29, $zero
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        // $3 becomes the value from sub_00248DC0 minus $19, so ($16, $3) is the
                        // offset of the pair from the centre ($18, $19). $5 is cleared in a delay
                        // slot and $17 was cleared earlier, so both would stay 0 if no case
                        // matched. With $20 limited to 2, 4 or 6 here, one case always does.
                        sub_00248DC0(ctx, ram);

                        // subu $3, $2, $19
                        ctx->SetS32(3, (int)((int)ctx->GetU32(2) - (int)ctx->GetU32(19)));

                        // addiu $2, $zero, 0x4
                        ctx->SetS32(2, 4);

                        // beq $20, $2, 0x2ef588
                        bool alignFour = ctx->GetU64(20) == ctx->GetU64(2);

                        // daddu $5, $zero, $zero
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));

                        // Value 4 negates both offsets, a half turn. With sizes 10 and 6 the
                        // centre is (5, 3), so values (7, 1) give offsets (2, -2) and come back as
                        // (3, 5).
                        if (alignFour)
                        {
                            // subu $5, $zero, $16
                            ctx->SetS32(5, (int)((int)ctx->GetU32(0) - (int)ctx->GetU32(16)));

                            // subu $17, $zero, $3
                            ctx->SetS32(17, (int)((int)ctx->GetU32(0) - (int)ctx->GetU32(3)));
                        }
                        else
                        {
                            // sltiu $2, $20, 0x5
                            ctx->SetU64(2, (ulong)(ctx->GetU64(20) < 5ul ? 1 : 0));

                            // beq $2, $zero, 0x2ef570
                            bool aboveFour = ctx->GetU64(2) == ctx->GetU64(0);

                            // addiu $2, $zero, 0x2
                            ctx->SetS32(2, 2);

                            // Below 5, only 2 remains: the new offsets are (-$3, $16), a quarter
                            // turn, and the example becomes (7, 5). The else side handles 6: the
                            // offsets become ($3, -$16), the opposite quarter turn, giving (3, 1).
                            if (!aboveFour)
                            {
                                // beql $20, $2, 0x2ef594
                                if (ctx->GetU64(20) == ctx->GetU64(2))
                                {
                                    // subu $5, $zero, $3
                                    ctx->SetS32(5, (int)((int)ctx->GetU32(0) - (int)ctx->GetU32(3)));

                                    // daddu $17, $16, $zero
                                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                                }
                            }
                            else
                            {
                                // addiu $2, $zero, 0x6
                                ctx->SetS32(2, 6);

                                // bnel $20, $2, 0x2ef59c
                                if (ctx->GetU64(20) == ctx->GetU64(2))
                                {
                                    // daddu $5, $3, $zero
                                    ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));

                                    // subu $17, $zero, $16
                                    ctx->SetS32(17, (int)((int)ctx->GetU32(0) - (int)ctx->GetU32(16)));
                                }
                            }
                        }

                        // addu $5, $5, $18
                        ctx->SetS32(5, (int)((int)ctx->GetU32(5) + (int)ctx->GetU32(18)));

                        // jal 0x248de8
                        ctx->SetU64(31, 3077540ul);

                        // daddu $4, $30, $zero
                        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                        // The turned first offset plus the centre $18 goes back through
                        // sub_00248DE8. $4 comes from $30, which was set to the same frame address
                        // as $29 before the loop.
                        sub_00248DE8(ctx, ram);

                        // addu $5, $17, $19
                        ctx->SetS32(5, (int)((int)ctx->GetU32(17) + (int)ctx->GetU32(19)));

                        // jal 0x248df8
                        ctx->SetU64(31, 3077552ul);

                        // daddu $4, $30, $zero
                        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                        // The second turned offset plus $19 is written the same way, through
                        // sub_00248DF8.
                        sub_00248DF8(ctx, ram);
                    }

                    // jal 0x248db8
                    ctx->SetU64(31, 3077560ul);

                    // daddu $4, $29, $zero
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // Both paths meet here. Each record value is read again and added to the
                    // matching value of the object saved at 0x10($29). $16 keeps the record's
                    // value while the second read overwrites $2.
                    sub_00248DB8(ctx, ram);

                    // lw $4, 0x10($29)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));

                    // jal 0x248db8
                    ctx->SetU64(31, 3077572ul);

                    // daddu $16, $2, $zero
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    // $4 is now the saved $6 object, so this call returns that object's first
                    // value. The sum of the two values is then passed to sub_00248DE8 with the
                    // record.
                    sub_00248DB8(ctx, ram);

                    // addu $5, $16, $2
                    ctx->SetS32(5, (int)((int)ctx->GetU32(16) + (int)ctx->GetU32(2)));

                    // jal 0x248de8
                    ctx->SetU64(31, 3077584ul);

                    // daddu $4, $29, $zero
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00248DE8(ctx, ram);

                    // jal 0x248dc0
                    ctx->SetU64(31, 3077592ul);

                    // daddu $4, $29, $zero
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00248DC0(ctx, ram);

                    // lw $4, 0x10($29)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));

                    // jal 0x248dc0
                    ctx->SetU64(31, 3077604ul);

                    // daddu $16, $2, $zero
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    // The same addition for the second value pair, this time with sub_00248DC0
                    // reads and a sub_00248DF8 write.
                    sub_00248DC0(ctx, ram);

                    // daddu $4, $29, $zero
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                    // jal 0x248df8
                    ctx->SetU64(31, 3077616ul);

                    // addu $5, $16, $2
                    ctx->SetS32(5, (int)((int)ctx->GetU32(16) + (int)ctx->GetU32(2)));
                    sub_00248DF8(ctx, ram);

                    // lui $2, 0x51
                    ctx->SetS32(2, 5308416);

                    // lb $3, 0x0($29)
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 0u)));

                    // blez $3, 0x2ef638
                    bool belowMinX = ctx->GetS64(3) <= 0L;

                    // lw $4, -0xE00($2)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944416u)));

                    // When resolved is true, $2 is already final; when it is false, $2 is forced
                    // to 1 below. $2 ends as 0 only when 0 < byte0 < (word at 0x10) - 1 and 0 <
                    // byte1 < (word at 0x14) - 1. Here byte0 and byte1 are the record's first two
                    // bytes read as signed, and the words come through a pointer loaded from a
                    // fixed global address.
                    bool resolved = false;
                    if (!belowMinX)
                    {
                        // lw $2, 0x10($4)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 16u)));

                        // addiu $2, $2, -0x1
                        ctx->SetS32(2, (int)ctx->GetU32(2) + -1);

                        // slt $2, $3, $2
                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));

                        // beq $2, $zero, 0x2ef638
                        bool pastMaxX = ctx->GetU64(2) == ctx->GetU64(0);

                        // lbu $2, 0x1($29)
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 1u)));

                        // Example: a word of 20 at 0x10 allows first bytes 1 through 18. A first
                        // byte of 0, any negative byte, or 19 and above fails.
                        if (!pastMaxX)
                        {
                            // sll $2, $2, 24
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);

                            // sra $3, $2, 24
                            ctx->SetS32(3, ctx->GetS32(2) >> 24);

                            // blez $3, 0x2ef63c
                            bool belowMinY = ctx->GetS64(3) <= 0L;

                            // addiu $2, $zero, 0x1
                            ctx->SetS32(2, 1);

                            // A second byte that is zero or negative keeps the 1 set in the delay
                            // slot and counts as a failure.
                            if (belowMinY)
                            {
                                resolved = true;
                            }
                            else
                            {
                                // lw $2, 0x14($4)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 20u)));

                                // addiu $2, $2, -0x1
                                ctx->SetS32(2, (int)ctx->GetU32(2) + -1);

                                // slt $2, $3, $2
                                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));

                                // bne $2, $zero, 0x2ef63c
                                bool insideY = !(ctx->GetU64(2) == ctx->GetU64(0));

                                // daddu $2, $zero, $zero
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));

                                // Inside both ranges, $2 is 0 and the check is resolved. A second
                                // byte at or beyond its limit leaves resolved false, so $2 becomes
                                // 1.
                                resolved = insideY;
                            }
                        }
                    }

                    // This is reached for a first byte out of range, or for a second byte at or
                    // past its upper limit.
                    if (!resolved)
                    {
                        // addiu $2, $zero, 0x1
                        ctx->SetS32(2, 1);
                    }

                    // movn $23, $zero, $2
                    if (ctx->GetU64(2) != 0ul) { ctx->SetU64(23, ctx->GetU64(0)); }

                    // daddu $4, $29, $zero
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                    // addiu $5, $zero, 0x2
                    ctx->SetS32(5, 2);

                    // jal 0x248be0
                    ctx->SetU64(31, 3077712ul);

                    // addiu $21, $21, 0x3
                    ctx->SetS32(21, (int)ctx->GetU32(21) + 3);
                    // Before this call, movn clears $23 when $2 is 1, and nothing sets $23 again.
                    // So $23 stays 1 only while every checked entry has passed. sub_00248BE0 is
                    // then called with the record and 2, while $21 moves to the next 3-byte entry
                    // in the delay slot.
                    sub_00248BE0(ctx, ram);

                    // lw $3, 0x14($29)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20u)));

                    // lw $2, 0x4($3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u)));

                    // beq $21, $2, 0x2ef66c
                    bool finished = ctx->GetU64(21) == ctx->GetU64(2);

                    // daddu $2, $23, $zero
                    ctx->SetU64(2, ctx->GetU64(23) + ctx->GetU64(0));

                    // When the cursor reaches the end, $2 already holds $23. The function
                    // therefore returns 1 only if no entry failed.
                    if (finished)
                    {
                        break;
                    }

                    // bne $23, $zero, 0x2ef4d0
                    again = !(ctx->GetU64(23) == ctx->GetU64(0));

                    // daddu $4, $29, $zero
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                }
                while (again);
            }

            // daddu $2, $23, $zero
            ctx->SetU64(2, ctx->GetU64(23) + ctx->GetU64(0));
        }

        // lq $16, 0xB0($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176u)));

        // lq $17, 0xA0($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));

        // lq $18, 0x90($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));

        // lq $19, 0x80($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));

        // lq $20, 0x70($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));

        // lq $21, 0x60($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));

        // lq $22, 0x50($29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));

        // lq $23, 0x40($29)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));

        // lq $30, 0x30($29)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));

        // ld $31, 0x20($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));

        // daddiu $29, $29, 0xC0
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 192));

        // jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

}
