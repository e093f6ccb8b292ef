/*
 * Runs one guest MIPS routine against a CPU register context and guest RAM, and returns a result
 * in $2. It saves $16, $17 and $31 in a 64-byte stack frame. It derives a mode value in $4 from
 * flag bytes of the record at $6. Mode 7 selects the first argument, mode 8 looks up an entry in a
 * word array, and any other mode calls a handler indirectly and returns -1. For modes 7 and 8, the
 * selected value in $17 goes to sub_001E1360. When $17 is non-zero, it also goes to sub_001A2690,
 * and sub_001E1360's result is returned.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_00234558(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true, the whole body is skipped, including the stack
            // setup and the register saves.
            if (RuntimeDispatcher.CheckEntry(0x00234558u, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -64); // addiu                $29, $29, -0x40
            // Copies the first argument $4 into $7, because $4 is reused for the mode value and
            // for call arguments.
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0)); // or                   $7, $4, $zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16)); // sq                   $16, 0x30($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17)); // sq                   $17, 0x20($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31)); // sd                   $31, 0x10($29)
            // Reads byte +3 of the $6 record and keeps its low seven bits.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 3u)); // lbu                  $2, 0x3($6)
            ctx->SetU64(2, ctx->GetU64(2) & 127ul); // andi                 $2, $2, 0x7F
            // The zero store below runs on both paths, so the word at sp+0 always starts as 0.
            bool branchCond0 = ctx->GetU64(2) == ctx->GetU64(0); // beq              $2, $zero, L_00234598
            // delay slot
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw                   $zero, 0x0($29)
            // A non-zero masked byte gives mode = byte + 3. For example, 4 gives mode 7 and 5
            // gives mode 8.
            if (!branchCond0)
            {
                // bnel             $2, $zero, L_002345A0
                ctx->SetS32(4, ctx->GetS32(2) + 3);
            }
            else
            {
                // l_00234598
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 5u)); // lbu                  $2, 0x5($6)
                // When the masked byte is zero, byte +5 decides the mode. Bit 0 becomes the mode,
                // and bit 4 additionally sets bit 1. For example, 0x11 gives 3, and 0x01 gives 1.
                ctx->SetU64(4, ctx->GetU64(2) & 1ul); // andi                 $4, $2, 0x1
                ctx->SetU64(2, ctx->GetU64(2) & 16ul); // andi                 $2, $2, 0x10
                ctx->SetU64(3, ctx->GetU64(4) | 2ul); // ori                  $3, $4, 0x2
                bool branchCond1 = ctx->GetU64(2) != 0ul; // bne              $2, $zero, L_002345A8
                // delay slot
                if (branchCond1)
                {
                    ctx->SetU64(4, ctx->GetU64(3));
                }
            }

            // l_002345A0
            ctx->SetS32(2, 7);
            // Both the mode test and the clearing of $17 come before either branch, so a mode that
            // looks nothing up passes 0.
            bool branchCond2 = ctx->GetU64(4) != ctx->GetU64(2); // bne              $4, $2, L_002345C4
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // daddu          $17, $zero, $zero
            bool calledIndirect = false;
            if (!branchCond2)
            {
                // In mode 7, the first argument is the selected value.
                ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
            }
            else
            {
                // l_002345C4
                ctx->SetS32(2, 8);
                // The constant loaded into $4 on the next line is the base used by both remaining
                // paths.
                bool branchCond3 = ctx->GetU64(4) == ctx->GetU64(2); // beq              $4, $2, L_00234678
                // delay slot
                ctx->SetS32(4, 5308416);
                if (!branchCond3)
                {
                    ctx->SetS32(2, 1);
                    // Stores 1 at the base minus 0x5600.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945280u, ctx->GetU32(2)); // sw                   $2, -0x5600($4)
                    ctx->SetS32(3, 5);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 80u)); // lw                   $2, 0x50($7)
                    ctx->SetS32(5, 5);
                    // Writes halfword 5 at +0x48 of the first argument's object, and $5 carries
                    // the same 5 into the call.
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(7) + 72u, (ushort)ctx->GetU32(3)); // sh                   $3, 0x48($7)
                    // Takes the object pointer at +0x50, a signed offset at +0x38 and a handler
                    // address at +0x3C. The handler receives the first argument plus that offset
                    // in $4.
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u)); // lh                   $4, 0x38($2)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u)); // lw                   $3, 0x3C($2)
                    var temp_r3 = ctx->GetU32(3); // or                   $25, $3, $zero
                    ctx->SetU64(31, 0x2345E0ul);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); // addu             $4, $7, $4
                    RuntimeDispatcher.CallIndirect(temp_r3, ctx, ram); // jalr $25
                    // This path skips the selection tail and returns -1.
                    ctx->SetS32(2, -1);
                    calledIndirect = true;
                }
                else
                {
                    // l_00234678
                    ctx->SetS32(2, 5308416);
                    // The halfword at +4 of the $5 record is a 1-based index. Its sign is tested
                    // before $2 is reused for the table pointer.
                    ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u)); // lh                   $3, 0x4($5)
                    bool branchCond4 = ctx->GetS64(3) <= 0L; // blez             $3, L_002346A8
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u)); // lw                   $2, -0x5C04($2)
                    if (!branchCond4)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8328u)); // lw                   $4, 0x2088($2)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332u)); // lw                   $2, 0x208C($2)
                        // (end − begin) >> 2 gives the element count. For example, begin 0x1000
                        // and end 0x1010 give 4.
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4)); // subu             $2, $2, $4
                        ctx->SetS32(2, ctx->GetS32(2) >> 2); // sra              $2, $2, 2
                        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0); // slt              $2, $2, $3
                        bool branchCond5 = ctx->GetU64(2) == ctx->GetU64(0);
                        // Loads only when the count is not less than the index. For index 3 in
                        // that example, it reads the word at 0x1000 + 8. An index of zero, a
                        // negative index or one past the count leaves $17 at 0.
                        if (branchCond5)
                        {
                            // l_002346A8
                            ctx->SetS32(2, ctx->GetS32(3) + -1); // addiu            $2, $3, -0x1
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 2); // sll              $2, $2, 2
                            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2)); // addu             $2, $4, $2
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw                   $17, 0x0($2)
                        }
                    }
                }
            }

            // Only modes 7 and 8 reach here, with the selected value in $17 or 0.
            if (!calledIndirect)
            {
                // l_002345CC
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0)); // sw                   $zero, 0x4($29)
                // l_0023467C
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu          $4, $zero, $17
                // sub_001E1360 receives the selected value in $4 and the two stack words as $7 and
                // $8. The two words are zeroed first. $8 is the stack pointer ORed with 4, which
                // is sp+4 while bit 2 of the stack pointer is clear.
                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0)); // daddu          $7, $zero, $29
                ctx->SetU64(31, 0x23463Cul);
                ctx->SetU64(8, ctx->GetU64(29) | 4ul); // ori            $8, $29, 0x4
                sub_001E1360(ctx, ram);
                // The zero test on $17 is taken before $16 is overwritten with sub_001E1360's
                // result.
                bool branchCond6 = ctx->GetU64(17) == ctx->GetU64(0); // beq              $17, $zero, L_0023473C
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // daddu          $16, $zero, $2
                if (!branchCond6)
                {
                    ctx->SetS32(2, 5308416);
                    // sub_001A2690 gets the word at sp+0 as read after the earlier call, the
                    // selected value in $5, and in $4 the word at +0xA8 of the object stored at
                    // the base minus 0x5C00.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw                   $6, 0x0($29)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u)); // lw                   $3, -0x5C00($2)
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // daddu          $5, $zero, $17
                    ctx->SetU64(31, 0x23465Cul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 168u)); // lw                   $4, 0xA8($3)
                    sub_001A2690(ctx, ram);
                }
                // The function returns sub_001E1360's result whether or not the second call ran.
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // daddu          $2, $zero, $16
            }

            // Restores the saved registers and releases the 64-byte frame before handing $31 to
            // the dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq                   $16, 0x30($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq                   $17, 0x20($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)); // ld                   $31, 0x10($29)
            ctx->SetS32(29, ctx->GetS32(29) + 64); // addiu                $29, $29, 0x40
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr                   $31
        }
    }
}
