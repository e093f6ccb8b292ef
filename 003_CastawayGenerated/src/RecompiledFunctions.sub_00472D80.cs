/*
 * Runs one multi-stage step for the structure whose address arrives in $4, driving memory-mapped
 * words at 0x10002000–0x10002030 and writing results through pointer arguments. It sets a 3-bit
 * field of the word at 0x10002010 and calls sub_00473948 and sub_004735B8. The low 16 bits that
 * sub_004735B8 returns are stored through $5 and used as status flags, which choose modes and
 * calls to sub_00473738, sub_00472BE0 and sub_004727B8, and in one branch compose a command word
 * for 0x10002000. The word at structure offset 0x12c works as a stop flag: it is re-read after the
 * calls, and any nonzero value ends the step with $2 = 0. $2 = 1 is returned only when that flag
 * stays zero to the last stage.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments are moved out of their registers at once because the calls below clobber them. $4
    /// is the structure base kept in $16, and $5 points at the status word kept in $19. $6 points
    /// at a mode word kept in $21, and $8 points at a 32-byte block kept in $17. $10 is passed on
    /// in $22 to sub_00472BE0 and sub_004727B8. $7 and $9 are pointers stashed in the frame at
    /// sp+0x20 and sp+0x24.
    /// </summary>
    public static unsafe void sub_00472D80(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true for this entry address, the method returns at once, before
        // the stack pointer or any register is changed.
        if (RuntimeDispatcher.CheckEntry(0x472D80, ctx, ram)) return;

        // addiu $29,$29,-0xd0
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        // lui $11,0x1000
        ctx->SetS32(11, 268435456);
        // sq $22,0x90($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU64(22));
        // ori $11,$11,0x2010
        ctx->SetU64(11, ctx->GetU64(11) | 8208);
        // sq $21,0x80($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(21));
        // lui $2,0xf8ff
        ctx->SetS32(2, -117506048);
        // sq $19,0x60($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(19));
        // ori $2,$2,0xffff
        ctx->SetU64(2, ctx->GetU64(2) | 65535);
        // sq $17,0x40($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(17));
        // daddu $19,$5,$0
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // sq $16,0x30($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(16));
        // daddu $21,$6,$0
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        // sq $31,0xc0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192, ctx->GetU64(31));
        // daddu $16,$4,$0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $30,0xb0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176, ctx->GetU64(30));
        // daddu $17,$8,$0
        ctx->SetU64(17, ctx->GetU64(8) + ctx->GetU64(0));
        // sq $23,0xa0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160, ctx->GetU64(23));
        // daddu $22,$10,$0
        ctx->SetU64(22, ctx->GetU64(10) + ctx->GetU64(0));
        // sq $20,0x70($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(20));
        // sq $18,0x50($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(18));
        // lw $4,0x160($16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 352));
        // lw $3,0x0($11)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11)));
        // sll $4,$4,0x18
        ctx->SetS32(4, (int)ctx->GetU32(4) << 24);
        // and $3,$3,$2
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        // or $3,$3,$4
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
        // sw $3,0x0($11)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(11), ctx->GetU32(3));
        // daddu $4,$16,$0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sw $7,0x20($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(7));
        // By now bits 24–26 of the word at 0x10002010 have been replaced: the word is masked with
        // 0xF8FFFFFF and OR'd with offset 0x160 shifted left 24, so a value of 5 gives 0x05000000.
        // $31 is set to the address after the call, as the MIPS jal would set it. Its previous
        // value is already saved at sp+0xc0.
        ctx->SetU64(31, 0x00472DF8UL);
        // sw $9,0x24($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(9));
        // sub_00473948 receives the structure base in $4. Its $2 result is not used, since $2 is
        // reassigned on the next line.
        sub_00473948(ctx, ram);
        // lui $2,0x1000
        ctx->SetS32(2, 268435456);
        // lui $3,0x3400
        ctx->SetS32(3, 872415232);
        // ori $2,$2,0x2000
        ctx->SetU64(2, ctx->GetU64(2) | 8192);
        // lui $5,0x3000
        ctx->SetS32(5, 805306368);
        // sw $3,0x0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        // daddu $4,$16,$0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sw $0,0x828($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2088, ctx->GetU32(0));
        // Before this call, 0x34000000 was written to 0x10002000 and offset 0x82c was set to
        // 0x30000000, the top nibble of that word, with 0x828 cleared. One later branch rebuilds
        // the same pairing for a new command word.
        ctx->SetU64(31, 0x00472E1CUL);
        // sw $5,0x82c($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2092, ctx->GetU32(5));
        // The result of sub_004735B8 is copied to $6 at once, because the following instructions
        // reuse $2 to build addresses.
        sub_004735B8(ctx, ram);
        // daddu $6,$2,$0
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        // lui $3,0x1000
        ctx->SetS32(3, 268435456);
        // lui $2,0x1000
        ctx->SetS32(2, 268435456);
        // ori $3,$3,0x2030
        ctx->SetU64(3, ctx->GetU64(3) | 8240);
        // ori $2,$2,0x2020
        ctx->SetU64(2, ctx->GetU64(2) | 8224);
        // lw $5,0x0($2)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // ld $4,0x0($3)
        ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3)));
        // dsll32 $2,$4,0x0
        ctx->SetU64(2, ctx->GetU64(4) << 32);
        // dsra32 $2,$2,0x0
        ctx->SetS64(2, ctx->GetS64(2) >> 32);
        // Only bit 63 of the doubleword read from 0x10002030 decides the branch below. Meanwhile
        // $2 holds its low 32 bits, sign-extended by the dsll32/dsra32 pair, and these go to
        // offset 0x848.
        bool _gez = ctx->GetS64(4) >= 0;
        // sw $2,0x848($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2120, ctx->GetU32(2));
        // With bit 63 set, offset 0x84c gets (32 − (word at 0x10002020 & 31)) mod 32, so low bits
        // of 5 give 27 and low bits of 0 give 0. With bit 63 clear, it gets 32.
        if (!_gez)
        {
            // andi $2,$5,0x1f
            ctx->SetU64(2, ctx->GetU64(5) & 31);
            // subu $2,$0,$2
            ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
            // andi $2,$2,0x1f
            ctx->SetU64(2, ctx->GetU64(2) & 31);
        }
        else
        {
            // addiu $2,$0,0x20
            ctx->SetS32(2, 32);
        }
        // sw $2,0x84c($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2124, ctx->GetU32(2));
        // andi $2,$6,0xffff
        ctx->SetU64(2, ctx->GetU64(6) & 65535);
        // dsll32 $3,$6,0x0
        ctx->SetU64(3, ctx->GetU64(6) << 32);
        // dsra32 $3,$3,0x0
        ctx->SetS64(3, ctx->GetS64(3) >> 32);
        // sltiu $3,$3,0x1
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) < 1 ? 1 : 0));
        // sll $2,$2,0x10
        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
        // sra $4,$2,0x10
        ctx->SetS32(4, ctx->GetS32(2) >> 16);
        // sw $3,0x12c($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 300, ctx->GetU32(3));
        // $4 holds the low 16 bits of the sub_004735B8 result sign-extended, so 0x0000FFF0 gives
        // −16. Offset 0x12c has already been set to 1 when the low 32 bits are zero and to 0
        // otherwise.
        bool _eq = ctx->GetU64(4) == ctx->GetU64(0);
        // sw $4,0x0($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(4));
        // When the low 16 bits are zero, sub_00471020 is called with $4 = structure and $5 =
        // 0x510000 − 0x73D0 = 0x508C30. The stop flag at 0x12c is then forced to 1, even when
        // higher bits of the result were set, and the method returns 0.
        if (_eq)
        {
            // lui $5,0x51
            ctx->SetS32(5, 5308416);
            // daddu $4,$16,$0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00472E94UL);
            // addiu $5,$5,-0x73d0
            ctx->SetS32(5, ctx->GetS32(5) + -29648);
            // $5 is completed on the line just before the call, so the callee sees 0x508C30 and
            // not 0x510000.
            sub_00471020(ctx, ram);
            // addiu $3,$0,0x1
            ctx->SetS32(3, 1);
            // daddu $2,$0,$0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            // sw $3,0x12c($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 300, ctx->GetU32(3));
        }
        else
        {
            // andi $2,$4,0xc
            ctx->SetU64(2, ctx->GetU64(4) & 12);
            // The test of status bits 2 and 3 is captured before $2 is reused for the constant 3,
            // which the offset 0x184 comparison below needs.
            _eq = ctx->GetU64(2) == ctx->GetU64(0);
            // addiu $2,$0,0x3
            ctx->SetS32(2, 3);
            // When status bit 2 or 3 is set, the mode written through $21 becomes 2 directly if
            // offset 0x184 is 3 and offset 0x18c is nonzero. Otherwise sub_00473738 is called with
            // selector 2 and its result is written.
            if (!_eq)
            {
                // lw $3,0x184($16)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 388));
                // _callHelper stays true on every path except the one that has already stored 2,
                // so exactly one store to *$21 happens in this branch.
                bool _callHelper = true;
                // $2 still holds 3 here, so this compares offset 0x184 with 3.
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    // lw $2,0x18c($16)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 396));
                    _eq = ctx->GetU64(2) == ctx->GetU64(0);
                    // addiu $2,$0,0x2
                    ctx->SetS32(2, 2);
                    if (!_eq)
                    {
                        // sw $2,0x0($21)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(2));
                        _callHelper = false;
                    }
                }
                if (_callHelper)
                {
                    // daddu $4,$16,$0
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00472EDCUL);
                    // addiu $5,$0,0x2
                    ctx->SetS32(5, 2);
                    // $4 = structure and $5 = 2; the helper's $2 result becomes the mode.
                    sub_00473738(ctx, ram);
                    // sw $2,0x0($21)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(2));
                }
            }
            else
            {
                // andi $2,$4,0x1
                ctx->SetU64(2, ctx->GetU64(4) & 1);
                // When status bits 2 and 3 are both clear, the mode is written only if bit 0 is
                // set and offset 0x190 is nonzero. It becomes 2 if offset 0x184 is 3 and 1
                // otherwise. In every other case *$21 keeps whatever value the caller left there.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // lw $2,0x190($16)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 400));
                    _eq = ctx->GetU64(2) == ctx->GetU64(0);
                    // addiu $3,$0,0x1
                    ctx->SetS32(3, 1);
                    if (!_eq)
                    {
                        // lw $2,0x184($16)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 388));
                        // addiu $4,$0,0x2
                        ctx->SetS32(4, 2);
                        // xori $2,$2,0x3
                        ctx->SetU64(2, ctx->GetU64(2) ^ 3);
                        // movz $3,$4,$2
                        if (ctx->GetU64(2) == 0)
                        {
                            // xori produced zero, so offset 0x184 equals 3 and $3 becomes 2
                            // instead of 1.
                            ctx->SetU64(3, ctx->GetU64(4));
                        }
                        // sw $3,0x0($21)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(3));
                    }
                }
            }
            // lw $6,0x184($16)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 388));
            // addiu $2,$0,0x3
            ctx->SetS32(2, 3);
            // All paths join here. $6 keeps offset 0x184 and $5 holds the mode read back from
            // *$21; together they derive $18, $20, $23 and $30 for the later calls.
            _eq = ctx->GetU64(6) == ctx->GetU64(2);
            // lw $5,0x0($21)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            // When offset 0x184 is 3, $18 = 2 if the mode is 1 and 1 otherwise, and $20 = 1 only
            // for mode 2. So mode 1 gives $18 = 2, $20 = 0, and mode 2 gives $18 = 1, $20 = 1.
            if (_eq)
            {
                // addiu $18,$0,0x1
                ctx->SetS32(18, 1);
                // addiu $2,$0,0x2
                ctx->SetS32(2, 2);
                // xori $3,$5,0x1
                ctx->SetU64(3, ctx->GetU64(5) ^ 1);
                // xori $4,$5,0x2
                ctx->SetU64(4, ctx->GetU64(5) ^ 2);
                // movz $18,$2,$3
                if (ctx->GetU64(3) == 0)
                {
                    ctx->SetU64(18, ctx->GetU64(2));
                }
                // sltiu $20,$4,0x1
                ctx->SetU64(20, (ulong)(ctx->GetU64(4) < 1 ? 1 : 0));
            }
            else
            {
                // addiu $3,$0,0x2
                ctx->SetS32(3, 2);
                // addiu $18,$0,0x1
                ctx->SetS32(18, 1);
                // daddu $20,$0,$0
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                // xori $2,$5,0x2
                ctx->SetU64(2, ctx->GetU64(5) ^ 2);
                // movz $18,$3,$2
                if (ctx->GetU64(2) == 0)
                {
                    // Otherwise $20 is 0 and $18 is 2 only for mode 2; mode 3, for instance, gives
                    // $18 = 1.
                    ctx->SetU64(18, ctx->GetU64(3));
                }
            }
            // xori $2,$5,0x3
            ctx->SetU64(2, ctx->GetU64(5) ^ 3);
            // daddu $23,$0,$0
            ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
            // $30 = 1 only for mode 3. $23 = 1 only when $20 is 0 and offset 0x184 is 3, so $20
            // and $23 are never both 1.
            _eq = ctx->GetU64(20) == ctx->GetU64(0);
            // sltiu $30,$2,0x1
            ctx->SetU64(30, (ulong)(ctx->GetU64(2) < 1 ? 1 : 0));
            if (_eq)
            {
                // xori $2,$6,0x3
                ctx->SetU64(2, ctx->GetU64(6) ^ 3);
                // sltiu $23,$2,0x1
                ctx->SetU64(23, (ulong)(ctx->GetU64(2) < 1 ? 1 : 0));
            }
            // addiu $2,$0,0x3
            ctx->SetS32(2, 3);
            // This computes the value stored through the pointer stashed at sp+0x20. It is
            // sub_00473738's result for selector 1 only when offset 0x184 is 3, offset 0x18c is 0
            // and status bits 0–1 are not both clear; in every other case it is 0.
            _eq = ctx->GetU64(6) == ctx->GetU64(2);
            // daddu $2,$0,$0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (_eq)
            {
                // lw $2,0x18c($16)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 396));
                _eq = ctx->GetU64(2) == ctx->GetU64(0);
                // daddu $2,$0,$0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (_eq)
                {
                    // lw $2,0x0($19)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    // andi $2,$2,0x3
                    ctx->SetU64(2, ctx->GetU64(2) & 3);
                    _eq = ctx->GetU64(2) == ctx->GetU64(0);
                    // daddu $4,$16,$0
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // $4 was set to the structure just above, so it is ready for the call on this
                    // branch.
                    if (!_eq)
                    {
                        ctx->SetU64(31, 0x00472F98UL);
                        // addiu $5,$0,0x1
                        ctx->SetS32(5, 1);
                        sub_00473738(ctx, ram);
                    }
                    else
                    {
                        // daddu $2,$0,$0
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
            }
            // lw $3,0x20($29)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            // sw $2,0x0($3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            // lw $3,0x0($19)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            // andi $2,$3,0x10
            ctx->SetU64(2, ctx->GetU64(3) & 16);
            // When status bit 4 is set, sub_00473738 is called with selector 5. Its result is
            // stored at offset 0x1c4 and is later shifted into bit 16 and up of the command word.
            _eq = ctx->GetU64(2) == ctx->GetU64(0);
            // daddu $4,$16,$0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!_eq)
            {
                ctx->SetU64(31, 0x00472FC4UL);
                // addiu $5,$0,0x5
                ctx->SetS32(5, 5);
                // $3 does not survive the call, so the status word is read again from *$19 before
                // bit 3 is tested.
                sub_00473738(ctx, ram);
                // sw $2,0x1c4($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 452, ctx->GetU32(2));
                // lw $3,0x0($19)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            }
            // andi $2,$3,0x8
            ctx->SetU64(2, ctx->GetU64(3) & 8);
            // _skipDraw is set when status bit 3 is clear and either bit 0 is clear or offset
            // 0x190 is zero; in that case neither call below is made. Otherwise $2 ends up holding
            // offset 0x858, which chooses between the two calls.
            bool _skipDraw = false;
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // lw $2,0x858($16)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2136));
            }
            else
            {
                // andi $2,$3,0x1
                ctx->SetU64(2, ctx->GetU64(3) & 1);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // lw $2,0x190($16)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 400));
                }
                // $2 is 0 here when bit 0 was clear, being the masked value, or when offset 0x190
                // read zero.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // lw $3,0x12c($16)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 300));
                    // Loading $3 from offset 0x12c on this path matches the load after the calls,
                    // so the test at the join always sees the current stop flag.
                    _skipDraw = true;
                }
                else
                {
                    // lw $2,0x858($16)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2136));
                }
            }
            if (!_skipDraw)
            {
                // A nonzero offset 0x858 chooses sub_00472BE0, and zero chooses sub_004727B8.
                _eq = ctx->GetU64(2) == ctx->GetU64(0);
                // daddu $4,$16,$0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_00472BE0 receives $4 = structure, $5 = the $17 block, $6 = $22, $7 = the
                // value from sp+0x24, $8 = 0, $9 = $18, $10 = $20 and $11 = offset 0x174 − 1.
                // Offset 0x178 − 1, $30 and $23 go into the slots at sp+0, sp+8 and sp+16, below
                // the saved registers.
                if (!_eq)
                {
                    // lw $2,0x178($16)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 376));
                    // lw $11,0x174($16)
                    ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 372));
                    // daddu $5,$17,$0
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // addiu $2,$2,-0x1
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    // lw $7,0x24($29)
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                    // sw $30,0x8($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(30));
                    // addiu $11,$11,-0x1
                    ctx->SetS32(11, ctx->GetS32(11) + -1);
                    // sw $2,0x0($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                    // daddu $6,$22,$0
                    ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                    // sw $23,0x10($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(23));
                    // daddu $8,$0,$0
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    // daddu $9,$18,$0
                    ctx->SetU64(9, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00473034UL);
                    // daddu $10,$20,$0
                    ctx->SetU64(10, ctx->GetU64(20) + ctx->GetU64(0));
                    // The call's $2 is not used. After either call, $3 is reloaded from offset
                    // 0x12c so that the stop test sees any change.
                    sub_00472BE0(ctx, ram);
                }
                else
                {
                    // lw $7,0x168($16)
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 360));
                    // lw $11,0x164($16)
                    ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 356));
                    // daddu $5,$17,$0
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // addiu $7,$7,-0x1
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    // daddu $6,$22,$0
                    ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                    // daddu $9,$0,$0
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    // daddu $8,$7,$0
                    ctx->SetU64(8, ctx->GetU64(7) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00473060UL);
                    // daddu $10,$0,$0
                    ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                    // sub_004727B8 receives $5 = the $17 block, $6 = $22, $7 and $8 both = offset
                    // 0x168 − 1, $9 = $10 = 0 and $11 = offset 0x164 − 1. $4 was set before the
                    // branch. If offset 0x168 holds 16, for example, 15 is passed twice.
                    sub_004727B8(ctx, ram);
                }
                // lw $3,0x12c($16)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 300));
            }
            // A nonzero stop flag at offset 0x12c sets $2 = 0 and skips everything that follows,
            // going straight to the epilogue.
            _eq = ctx->GetU64(3) == ctx->GetU64(0);
            // daddu $2,$0,$0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            // The second stage, keyed on status bit 2, makes the same pair of calls with other
            // offsets. When bit 2 is clear, $3 still holds the zero just tested, so the next check
            // passes.
            if (_eq)
            {
                // lw $2,0x0($19)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                // andi $2,$2,0x4
                ctx->SetU64(2, ctx->GetU64(2) & 4);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // lw $2,0x858($16)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2136));
                    _eq = ctx->GetU64(2) == ctx->GetU64(0);
                    // daddu $6,$22,$0
                    ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                    // This time sub_00472BE0 receives $8 = 1 and $11 = offset 0x17c − 1. The stack
                    // slots get offset 0x180 − 1 at sp+0, 0 instead of $30 at sp+8, and $23 at
                    // sp+16. The other registers are as in the first stage.
                    if (!_eq)
                    {
                        // lw $2,0x180($16)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 384));
                        // lw $11,0x17c($16)
                        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 380));
                        // daddu $9,$18,$0
                        ctx->SetU64(9, ctx->GetU64(18) + ctx->GetU64(0));
                        // addiu $2,$2,-0x1
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        // lw $7,0x24($29)
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                        // sw $23,0x10($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(23));
                        // daddu $10,$20,$0
                        ctx->SetU64(10, ctx->GetU64(20) + ctx->GetU64(0));
                        // sw $2,0x0($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                        // addiu $11,$11,-0x1
                        ctx->SetS32(11, ctx->GetS32(11) + -1);
                        // sw $0,0x8($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
                        // daddu $4,$16,$0
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // daddu $5,$17,$0
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x004730C0UL);
                        // addiu $8,$0,0x1
                        ctx->SetS32(8, 1);
                        sub_00472BE0(ctx, ram);
                    }
                    else
                    {
                        // lw $7,0x170($16)
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 368));
                        // lw $11,0x16c($16)
                        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 364));
                        // daddu $4,$16,$0
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // addiu $7,$7,-0x1
                        ctx->SetS32(7, ctx->GetS32(7) + -1);
                        // addiu $5,$17,0x8
                        ctx->SetS32(5, ctx->GetS32(17) + 8);
                        // daddu $9,$0,$0
                        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                        // daddu $8,$7,$0
                        ctx->SetU64(8, ctx->GetU64(7) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x004730ECUL);
                        // daddu $10,$0,$0
                        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                        // sub_004727B8 now uses offsets 0x170 and 0x16c and passes $5 = $17 + 8,
                        // the block moved on by two words.
                        sub_004727B8(ctx, ram);
                    }
                    // lw $3,0x12c($16)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 300));
                }
                // The third stage also runs only while offset 0x12c is zero.
                _eq = ctx->GetU64(3) == ctx->GetU64(0);
                // daddu $2,$0,$0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (_eq)
                {
                    // lw $3,0x0($19)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    // andi $2,$3,0x1
                    ctx->SetU64(2, ctx->GetU64(3) & 1);
                    _eq = ctx->GetU64(2) == ctx->GetU64(0);
                    // andi $2,$3,0x3
                    ctx->SetU64(2, ctx->GetU64(3) & 3);
                    // When status bit 0 is set and offset 0x190 is nonzero, sub_00473980 is called
                    // with selector 1 and the status is reloaded, since $3 does not survive the
                    // call. Either way, $2 becomes status bits 0–1.
                    if (!_eq)
                    {
                        // lw $2,0x190($16)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 400));
                        _eq = ctx->GetU64(2) == ctx->GetU64(0);
                        // daddu $4,$16,$0
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!_eq)
                        {
                            ctx->SetU64(31, 0x0047311CUL);
                            // addiu $5,$0,0x1
                            ctx->SetS32(5, 1);
                            sub_00473980(ctx, ram);
                            // lw $3,0x0($19)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        }
                        // andi $2,$3,0x3
                        ctx->SetU64(2, ctx->GetU64(3) & 3);
                    }
                    // $3 = 320 is the stride of the records indexed by offset 0x820 in both
                    // branches; index 2, for example, addresses the structure plus 640.
                    _eq = ctx->GetU64(2) == ctx->GetU64(0);
                    // addiu $3,$0,0x140
                    ctx->SetS32(3, 320);
                    if (!_eq)
                    {
                        // lw $2,0x820($16)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2080));
                        // addiu $5,$0,0x300
                        ctx->SetS32(5, 768);
                        // mult $4,$2,$3
                        var _m_168 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                        // mult sets LO and HI to the low and high 32 bits of the 64-bit product,
                        // each sign-extended. For 2 × 320, LO is 640 and HI is 0.
                        ctx->LO = (ulong)(int)_m_168;
                        ctx->HI = (ulong)(int)(_m_168 >> 32);
                        // This three-operand form also writes the low half to $4, from which the
                        // record address is built.
                        ctx->SetS32(4, (int)_m_168);
                        // addu $2,$4,$16
                        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(16));
                        ctx->SetU64(31, 0x00473144UL);
                        // lw $4,0x5a4($2)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1444));
                        // sub_00474A68 receives $4 = the word at offset 0x5a4 of the indexed
                        // record and $5 = 768. For index 1, that word is at structure + 320 +
                        // 0x5a4 = structure + 0x6e4.
                        sub_00474A68(ctx, ram);
                        ctx->SetU64(31, 0x0047314CUL);
                        // daddu $4,$16,$0
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // sub_00473948 is called a second time with the structure, as at the
                        // start, before the command word is composed.
                        sub_00473948(ctx, ram);
                        // lw $2,0x20($29)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                        // lui $7,0x2000
                        ctx->SetS32(7, 536870912);
                        // lw $4,0x1c0($16)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 448));
                        // lui $6,0x1000
                        ctx->SetS32(6, 268435456);
                        // lw $5,0x0($2)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        // ori $6,$6,0x2000
                        ctx->SetU64(6, ctx->GetU64(6) | 8192);
                        // lw $2,0x0($19)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        // sll $4,$4,0x1a
                        ctx->SetS32(4, (int)ctx->GetU32(4) << 26);
                        // lw $3,0x1c4($16)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 452));
                        // sll $5,$5,0x19
                        ctx->SetS32(5, (int)ctx->GetU32(5) << 25);
                        // andi $2,$2,0x1
                        ctx->SetU64(2, ctx->GetU64(2) & 1);
                        // or $5,$5,$4
                        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(4));
                        // sll $2,$2,0x1b
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 27);
                        // sll $3,$3,0x10
                        ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
                        // or $2,$2,$5
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
                        // or $3,$3,$7
                        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(7));
                        // or $2,$2,$3
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                        // lui $3,0xf000
                        ctx->SetS32(3, -268435456);
                        // sw $2,0x0($6)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                        // and $5,$2,$3
                        ctx->SetU64(5, ctx->GetU64(2) & ctx->GetU64(3));
                        // The word written to 0x10002000 is 0x20000000 | (offset 0x1c4 << 16) |
                        // ((status & 1) << 27) | (offset 0x1c0 << 26) | (word behind the sp+0x20
                        // pointer << 25). With values 0x10, bit 0 set, 0 and 1, this gives
                        // 0x2A100000. Its top nibble is stored at offset 0x82c and compared with
                        // 0x20000000.
                        _eq = ctx->GetU64(5) == ctx->GetU64(7);
                        // sw $5,0x82c($16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2092, ctx->GetU32(5));
                        // _otherMode ends up true only when the top nibble is none of 0x20000000,
                        // 0x30000000 and 0x40000000; then offset 0x828 becomes 1, and otherwise 0.
                        // In the 0x2A100000 example the nibble is 2, so 0x828 is 0.
                        bool _otherMode = false;
                        if (!_eq)
                        {
                            // lui $2,0x3000
                            ctx->SetS32(2, 805306368);
                            _eq = ctx->GetU64(5) == ctx->GetU64(2);
                            // lui $2,0x4000
                            ctx->SetS32(2, 1073741824);
                            if (!_eq)
                            {
                                _otherMode = ctx->GetU64(5) != ctx->GetU64(2);
                                // addiu $2,$0,0x1
                                ctx->SetS32(2, 1);
                            }
                        }
                        if (_otherMode)
                        {
                            // sw $2,0x828($16)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2088, ctx->GetU32(2));
                        }
                        else
                        {
                            // sw $0,0x828($16)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2088, ctx->GetU32(0));
                        }
                    }
                    else
                    {
                        // lw $2,0x820($16)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2080));
                        // addiu $4,$0,0x1
                        ctx->SetS32(4, 1);
                        // mult $5,$2,$3
                        var _m_169 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                        ctx->LO = (ulong)(int)_m_169;
                        ctx->HI = (ulong)(int)(_m_169 >> 32);
                        // When status bits 0–1 are both clear, there is no call or write; instead
                        // the word at offset 0x6dc of the indexed record is set to 1. For index 0
                        // that is structure + 0x6dc, 312 bytes past the 0x5a4 word.
                        ctx->SetS32(5, (int)_m_169);
                        // addu $2,$5,$16
                        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(16));
                        // sw $4,0x6dc($2)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 1756, ctx->GetU32(4));
                    }
                    // lw $2,0x12c($16)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 300));
                    // Offset 0x1c0 is cleared after its use in the command word. A nonzero stop
                    // flag still ends the step here with $2 = 0.
                    _eq = ctx->GetU64(2) == ctx->GetU64(0);
                    // sw $0,0x1c0($16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 448, ctx->GetU32(0));
                    if (!_eq)
                    {
                        // daddu $2,$0,$0
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        // lw $2,0x0($19)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        // andi $2,$2,0x1
                        ctx->SetU64(2, ctx->GetU64(2) & 1);
                        // _clear becomes true only when status bit 0 is set and offset 0x190 is
                        // zero; in that case all eight words of the 32-byte block at $17 are
                        // zeroed.
                        bool _clear = false;
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            // lw $2,0x190($16)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 400));
                            _clear = ctx->GetU64(2) == ctx->GetU64(0);
                        }
                        else
                        {
                            // addiu $3,$0,0x1
                            ctx->SetS32(3, 1);
                            // sw $3,0x1c0($16)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 448, ctx->GetU32(3));
                            // lw $2,0x0($19)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                            // andi $2,$2,0x1
                            ctx->SetU64(2, ctx->GetU64(2) & 1);
                            // With bit 0 clear, offset 0x1c0 is set to 1, and the status is read
                            // again after that store before the same test is repeated.
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                // lw $2,0x190($16)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 400));
                                _clear = ctx->GetU64(2) == ctx->GetU64(0);
                            }
                        }
                        // The eight stores cover offsets 0 through 0x1c, so their order does not
                        // matter.
                        if (_clear)
                        {
                            // sw $0,0x14($17)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(0));
                            // sw $0,0x10($17)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(0));
                            // sw $0,0x4($17)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
                            // sw $0,0x0($17)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                            // sw $0,0x1c($17)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28, ctx->GetU32(0));
                            // sw $0,0x18($17)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24, ctx->GetU32(0));
                            // sw $0,0xc($17)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(0));
                            // sw $0,0x8($17)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(0));
                        }
                        // lw $4,0x160($16)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 352));
                        // addiu $2,$0,0x2
                        ctx->SetS32(2, 2);
                        // From here on $2 = 1 on every path, so the method returns 1. The extra
                        // work below applies only when offset 0x160, the value placed into bits
                        // 24–26 of 0x10002010 at the start, equals 2.
                        _eq = ctx->GetU64(4) == ctx->GetU64(2);
                        // addiu $2,$0,0x1
                        ctx->SetS32(2, 1);
                        if (_eq)
                        {
                            // lw $2,0x0($19)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                            // andi $2,$2,0x9
                            ctx->SetU64(2, ctx->GetU64(2) & 9);
                            // When status bits 0 and 3 are both clear, words 0, 4, 0x10 and 0x14
                            // of the $17 block are zeroed, leaving 8, 0xc, 0x18 and 0x1c
                            // unchanged.
                            _eq = ctx->GetU64(2) == ctx->GetU64(0);
                            // addiu $2,$0,0x1
                            ctx->SetS32(2, 1);
                            if (_eq)
                            {
                                // sw $0,0x0($17)
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                                // addiu $3,$0,0x3
                                ctx->SetS32(3, 3);
                                // sw $0,0x14($17)
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(0));
                                // sw $0,0x10($17)
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(0));
                                // sw $0,0x4($17)
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
                                // lw $2,0x184($16)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 388));
                                _eq = ctx->GetU64(2) == ctx->GetU64(3);
                                // addiu $3,$0,0x1
                                ctx->SetS32(3, 1);
                                // If offset 0x184 is 3, $4, which still holds 2 from offset 0x160,
                                // is stored as the mode. Otherwise the mode becomes 1, and the
                                // pointer from sp+0x24 receives 1 if offset 0x184 is 2 and 0
                                // otherwise.
                                if (_eq)
                                {
                                    // sw $4,0x0($21)
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(4));
                                }
                                else
                                {
                                    // sw $3,0x0($21)
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(3));
                                    // lw $3,0x24($29)
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                                    // lw $2,0x184($16)
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 388));
                                    // xori $2,$2,0x2
                                    ctx->SetU64(2, ctx->GetU64(2) ^ 2);
                                    // sltiu $2,$2,0x1
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1 ? 1 : 0));
                                    // sw $2,0x0($3)
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                                }
                                // addiu $2,$0,0x1
                                ctx->SetS32(2, 1);
                            }
                        }
                    }
                }
            }
        }
        // lq $31,0xc0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192));
        // lq $30,0xb0($29)
        ctx->SetU64(30, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176));
        // lq $23,0xa0($29)
        ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160));
        // lq $22,0x90($29)
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144));
        // lq $21,0x80($29)
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128));
        // lq $20,0x70($29)
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
        // lq $19,0x60($29)
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96));
        // lq $18,0x50($29)
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        // lq $17,0x40($29)
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        // lq $16,0x30($29)
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        // addiu $29,$29,0xd0
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        // jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // The epilogue has reloaded the saved registers, including the caller's $31, and released
        // the 208-byte frame. So OnReturn was given the caller's return address rather than one of
        // the call-site values, and $2 leaves holding 0 or 1.
        return;
    }

}
