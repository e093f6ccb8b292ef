/*
 * Asks sub_00246318 to fill a zeroed stack word, passing $4, the sign-extended $5, the word's
 * address and 1, then checks that the value in $6 is non-negative and below the count sub_0025BF28
 * reports for that stack word. If so, it walks each index from 0 up to a second call's count,
 * skipping the index equal to that value, fetches each element through sub_0025C000 and tests
 * whether byte 2 or byte 3 of it equals the value. It returns 1 in $2 on the first such element
 * and 0 otherwise. On every path past the entry check, a nonzero stack word gets one call through
 * the function whose signed offset and address sit at +24 and +28 of the table its first word
 * points to.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001E8820(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E8820u, ctx, ram))
        {
            return;
        }

        // 80-byte frame saving $16, $17, $18 and $31; $17 keeps the value passed in $6 for the
        // whole function.
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        ctx->SetS32(5, (ctx->GetS32(5) << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17)); // sq $17, 48($29)
        ctx->SetS32(5, (ctx->GetS32(5) >> 16));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16)); // sq $16, 64($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18)); // sq $18, 32($29)
        // sub_00246318 gets the stack word at offset 0 by address in $6 and 1 in $7, where
        // sub_001E85F8 passes 0.
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31)); // sd $31, 16($29)
        ctx->SetS32(7, 1);
        ctx->SetU64(31, 0x001E8850u);
        // Cleared before the call, so the word stays 0 if sub_00246318 does not fill it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0)); // sw $0, 0($29)
        sub_00246318(ctx, ram); // jal 0x246318
        bool rc1EC3 = ctx->GetU64(2) == ctx->GetU64(0);
        // $5 must hold the stack word on every path into the closing table call, which is why it
        // is loaded here and reloaded after the scan.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)); // lw $5, 0($29)
        bool finished = false;
        // Goes on only if sub_00246318 returned nonzero and the value is not negative; with a
        // value of 5 and a count of 5 from sub_0025BF28 the bound check fails and control goes
        // straight to cleanup.
        if (!rc1EC3 && !(ctx->GetS64(17) < 0))
        {
            ctx->SetU64(31, 0x001E8868u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)); // lw $4, 0($29)
            sub_0025BF28(ctx, ram); // jal 0x25BF28
            ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1u : 0u);
            bool rc1EC3_1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)); // lw $4, 0($29)
            bool rc17FE = false;
            if (!rc1EC3_1)
            {
                ctx->SetU64(31, 0x001E887Cu);
                // $16 is the scan index; sub_0025BF28 is called again to get the loop bound into
                // $18, and a bound of 0 or less skips the scan.
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0025BF28(ctx, ram); // jal 0x25BF28
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                rc17FE = ctx->GetS64(18) <= 0;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)); // lw $5, 0($29)
                if (!rc17FE)
                {
                    do
                    {
                        // The index equal to the searched value is skipped without a fetch.
                        bool rc1EC3_3 = ctx->GetU64(16) == ctx->GetU64(17);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)); // lw $4, 0($29)
                        bool found = false;
                        if (!rc1EC3_3)
                        {
                            ctx->SetU64(31, 0x001E8898u);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_0025C000(ctx, ram); // jal 0x25C000
                            // Byte 2 of the element returned by sub_0025C000 is tested first; a
                            // match leaves $16 unchanged, which has no effect since the scan ends.
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 2)); // lbu $3, 2($2)
                            bool rc1EC3_4 = ctx->GetU64(3) == ctx->GetU64(17);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)); // lw $4, 0($29)
                            found = true;
                            if (!rc1EC3_4)
                            {
                                ctx->SetU64(31, 0x001E88ACu);
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0025C000(ctx, ram); // jal 0x25C000
                                // Otherwise byte 3 of a second fetch of the same element decides
                                // the match.
                                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 3)); // lbu $3, 3($2)
                                bool rc1EC3_5 = !(ctx->GetU64(3) == ctx->GetU64(17));
                                ctx->SetS32(16, (ctx->GetS32(16) + 1));
                                found = !rc1EC3_5;
                            }
                        }
                        else
                        {
                            ctx->SetS32(16, (ctx->GetS32(16) + 1));
                        }

                        if (found)
                        {
                            // On a match the stack word is reloaded and, if nonzero, called
                            // through its table before 1 is returned.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)); // lw $5, 0($29)
                            if (ctx->GetU64(5) != ctx->GetU64(0))
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0)); // lw $3, 0($5)
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)); // lh $4, 24($3)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)); // lw $2, 28($3)
                                // hint: jalr
                                uint gratFound = ctx->GetU32(2);
                                ctx->SetU64(31, 0x001E88D8u);
                                ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(gratFound, ctx, ram); // jalr $2
                            }

                            ctx->SetS32(2, 1);
                            finished = true;
                            break;
                        }

                        // Signed comparison: the scan runs while the index is below the bound, so
                        // with a bound of 3 and a value of 1, elements 0 and 2 are checked.
                        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(18) ? 1u : 0u);
                    }
                    while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                }
            }

            // When the bound was 0 or less, $5 already holds the stack word from the load above.
            if (!finished && !rc17FE)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)); // lw $5, 0($29)
            }
        }

        if (!finished)
        {
            // No match or an early exit: the same table call runs for a nonzero stack word, and $2
            // is cleared afterwards, so its result is dropped and 0 is returned.
            bool rc1EBD = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!rc1EBD)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0)); // lw $3, 0($5)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)); // lh $4, 24($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)); // lw $2, 28($3)
                // hint: jalr
                uint grat1ED0 = ctx->GetU32(2);
                ctx->SetU64(31, 0x001E8910u);
                ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(grat1ED0, ctx, ram); // jalr $2
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }

        // Restores registers and frame, then passes $31 to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $16, 64($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $17, 48($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $18, 32($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)); // ld $31, 16($29)
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
