/*
 * Sets or clears bit 7 (value 128) of the flags word at offset 496 of the object passed in $4,
 * using one of two geometric tests built on helper routines. When bit 4 of those flags is set, it
 * calls sub_00166308 to fill four 12-byte entries on the stack. It then sums sub_001695A8 over
 * each consecutive pair of entries, wrapping from the fourth to the first, and compares that sum
 * with the words at offsets 500 and 508. When bit 4 is clear, it forms a 2D direction from the
 * float pairs at offsets 32 and 396. Only for axis-aligned directions, or ones whose absolute
 * components differ by less than a threshold, does it shift stack copies of those two vectors by
 * the vector at 484, test them once with sub_001695A8 and adjust bits 2 and 3. Offsets 484..495,
 * 504 and 508 are cleared on entry, and each test that runs writes its result to 504.
 */
using Castaway.Core;

namespace Castaway.Generated {
    public static partial class RecompiledFunctions {

        // sub_00166920 @ 0x00166920
        public static unsafe void sub_00166920(CpuContext* ctx, byte* ram) {
            // Returns straight away when the dispatcher's CheckEntry reports true for this entry
            // address (1468704 is 0x00166920); otherwise the body runs on the emulated registers
            // and RAM.
            if (RuntimeDispatcher.CheckEntry(1468704u, ctx, ram)) return;
            // Opens a 208-byte frame: callee-saved $16–$23 go to offsets 80..192 as full 128-bit
            // values and $31 to 64, and the epilogue reads them back from the same offsets before
            // undoing the frame.
            ctx->SetS32(29, ctx->GetS32(29) + -208); // addiu $29, $29, -208
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19)); // sq $19, 144($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(22)); // sq $22, 96($29)
            // $19 keeps the object pointer from the first argument register for the whole
            // function; every field offset below (32, 396, 484, 496..508) is relative to it.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0)); // addu $19, $4, $0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16)); // sq $16, 192($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17)); // sq $17, 176($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18)); // sq $18, 160($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20)); // sq $20, 128($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21)); // sq $21, 112($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(23)); // sq $23, 80($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31)); // sd $31, 64($29)
            // Three zero words at sp+0..11 act as a zero source, and the words at 504 and 508 on
            // the object are cleared before any test runs.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0)); // sw $0, 8($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0)); // sw $0, 4($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw $0, 0($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 508u, ctx->GetU32(0)); // sw $0, 508($19)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 504u, ctx->GetU32(0)); // sw $0, 504($19)
            // The unaligned left/right load pair reads the eight zero bytes at sp+0..7 into $2;
            // the matching store pair and the word store at 492 copy them out, so the 12 bytes at
            // obj+484..495 start at zero.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u); // ldl $2, 7($29)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29)); // ldr $2, 0($29)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)); // lw $3, 8($29)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 491u); // sdl $2, 491($19)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(19) + 484u); // sdr $2, 484($19)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 492u, ctx->GetU32(3)); // sw $3, 492($19)
            // Bit 4 (value 16) of the flags word at 496 picks the path: when it is clear, control
            // skips to the direction test; when it is set, the four-entry sum runs.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 496u)); // lw $2, 496($19)
            ctx->SetU64(2, ctx->GetU64(2) & 16ul); // andi $2, $2, 16
            bool cond = ctx->GetU64(2) == ctx->GetU64(0);
            // $22 starts at 0 and decides the final step: 1 sets bit 7 (value 128) of the flags,
            // anything else clears it.
            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0)); // or $22, $0, $0
            if (!cond) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 508u, ctx->GetU32(0)); // sw $0, 508($19)
                ctx->SetS32(18, ctx->GetS32(29) + 16); // addiu $18, $29, 16
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0)); // or $21, $0, $0
                ctx->SetS32(2, 3); // addiu $2, $0, 3
                ctx->SetS32(3, -1); // addiu $3, $0, -1
                ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu $2, $2, -1
                do {
                    cond = !(ctx->GetU64(2) == ctx->GetU64(3));
                    ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu $2, $2, -1
                } while (cond);
                // sub_00166308 receives the object and the stack buffer at sp+16; before each call
                // here, $31 is loaded with the address where execution continues.
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // or $4, $19, $0
                ctx->SetU64(31, 0x001669C4ul);
                ctx->SetS32(5, ctx->GetS32(29) + 16); // addiu $5, $29, 16
                sub_00166308(ctx, ram); // jal 1467144
                // A zero result skips the sum, and $3 = 0 becomes the stored result; a non-zero
                // result enters the loop with $6 = 0.
                cond = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // or $6, $0, $0
                if (cond) {
                    goto L_0x00166a60;
                }
                cond = 1 != 0;
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // or $3, $0, $0
                if (cond) {
                    goto L_0x00166ac0;
                }
            // Reached from the loop when a pair test returns -1: that -1 becomes the stored result
            // instead of a partial sum.
            L_0x00166a54:
                cond = 1 != 0;
                ctx->SetS32(3, -1); // addiu $3, $0, -1
                if (cond) {
                    goto L_0x00166ac0;
                }
            L_0x00166a60:
                ctx->SetS32(23, 12); // addiu $23, $0, 12
                ctx->SetS32(20, -1); // addiu $20, $0, -1
                ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0)); // or $17, $18, $0
                do {
                    // $16 is the next index i+1, and the steps through the subtraction compute its
                    // remainder by 4 with a signed idiom: the +3 bias is only taken for negative
                    // $16, and since $16 runs 1..4 here the remainders are 1, 2, 3, then 0.
                    ctx->SetS32(16, ctx->GetS32(6) + 1); // addiu $16, $6, 1
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // or $4, $19, $0
                    ctx->SetU64(2, ctx->GetS64(20) < (long)ctx->GetS64(16) ? 1UL : 0UL); // slt $2, $20, $16
                    ctx->SetS32(6, ctx->GetS32(6) + 4); // addiu $6, $6, 4
                    if (ctx->GetU64(2) != 0) {
                        ctx->SetU64(6, ctx->GetU64(16)); // or $6, $0, $16
                    }
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // or $5, $17, $0
                    // Example for $16 = 4: 4>>2<<2 = 4 and 4-4 = 0, so the fourth entry is paired
                    // with the first.
                    ctx->SetS32(6, ctx->GetS32(6) >> 2); // sra $6, $6, 2
                    ctx->SetS32(6, (int)ctx->GetU32(6) << 2); // sll $6, $6, 2
                    ctx->SetS32(6, ctx->GetS32(16) - ctx->GetS32(6)); // subu $6, $16, $6
                    // The remainder times 12 plus sp+16 gives the second entry's address, e.g.
                    // remainder 2 gives sp+40; only the low word of the product (LO) is used.
                    long mult_result_1 = (long)ctx->GetS32(6) * (long)ctx->GetS32(23);
                    ctx->LO = (ulong)(int)mult_result_1;
                    ctx->HI = (ulong)(int)(mult_result_1 >> 32);
                    ctx->SetS32(2, (int)mult_result_1); // mflo $2
                    ctx->SetU64(31, 0x00166A18ul);
                    ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(18)); // addu $6, $2, $18
                    // sub_001695A8 gets the object and two consecutive entries in $5 and $6; a -1
                    // result aborts the loop.
                    sub_001695A8(ctx, ram); // jal 1480104
                    cond = ctx->GetU64(2) == ctx->GetU64(20);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); // or $6, $16, $0
                    if (cond) {
                        goto L_0x00166a54;
                    }
                    // Non-failing results accumulate in $21; the loop ends once $16 reaches 4,
                    // after all four pairs.
                    ctx->SetS32(21, ctx->GetS32(21) + ctx->GetS32(2)); // addu $21, $21, $2
                    ctx->SetU64(2, ctx->GetS64(6) < 4L ? 1UL : 0UL); // slti $2, $6, 4
                    cond = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(17) + 12); // addiu $17, $17, 12
                } while (cond);
                ctx->SetU64(3, ctx->GetU64(21) + ctx->GetU64(0)); // or $3, $21, $0
            L_0x00166ac0:
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 508u)); // lw $4, 508($19)
                cond = ctx->GetU64(4) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 504u, ctx->GetU32(3)); // sw $3, 504($19)
                if (cond) {
                    goto L_0x00166ca8;
                }
                // With bit 3 (value 8) set, $22 becomes 1 only for a positive result; results of
                // -1 and 0 give 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 496u)); // lw $2, 496($19)
                ctx->SetS32(2, ctx->GetS32(2) >> 3); // sra $2, $2, 3
                ctx->SetU64(2, ctx->GetU64(2) & 1ul); // andi $2, $2, 1
                cond = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetS64(3) < (long)ctx->GetS64(4) ? 1UL : 0UL); // slt $2, $3, $4
                if (!cond) {
                    cond = 1 != 0;
                    ctx->SetU64(22, ctx->GetS64(0) < (long)ctx->GetS64(3) ? 1UL : 0UL); // slt $22, $0, $3
                    if (cond) {
                        goto L_0x00166ca8;
                    }
                }
                // With bit 3 clear, a result not less than the word at 508 leaves $22 at 0.
                cond = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1); // addiu $2, $0, 1
                if (cond) {
                    goto L_0x00166cb4;
                }
                // Otherwise the word at 500 is compared with 508: if 500 is not below 508, $22 =
                // 1.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 500u)); // lw $3, 500($19)
                ctx->SetU64(2, ctx->GetS64(3) < (long)ctx->GetS64(4) ? 1UL : 0UL); // slt $2, $3, $4
                cond = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Else $22 = 1 only when 500 holds -1, because NOR with zero of a sign-extended -1
                // is 0 and the sltiu against 1 tests for zero.
                ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(3))); // nor $2, $0, $3
                if (!cond) {
                    cond = 1 != 0;
                    ctx->SetS32(22, 1); // addiu $22, $0, 1
                    if (cond) {
                        goto L_0x00166ca8;
                    }
                }
                cond = 1 != 0;
                ctx->SetU64(22, ctx->GetU64(2) < 1UL ? 1UL : 0UL); // sltiu $22, $2, 1
                if (cond) {
                    goto L_0x00166ca8;
                }
            }
            // Direction test: subtracting the first two floats of the vector at obj+396 from those
            // at obj+32 gives dx, stored at sp+0, and dy, stored at sp+4; f5 loads the zeroed sp+8
            // as 0.0 for the comparisons.
            ctx->SetS32(2, ctx->GetS32(19) + 32); // addiu $2, $19, 32
            ctx->SetS32(3, ctx->GetS32(19) + 396); // addiu $3, $19, 396
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)); // lwc1 $f2, 4($2)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)); // lwc1 $f0, 4($3)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 396u)); // lwc1 $f1, 396($19)
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32u)); // lwc1 $f3, 32($19)
            ctx->F[4] = Ps2Float.Sub(ctx->F[2], ctx->F[0]); // sub.s $f4, $f2, $f0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0)); // sw $0, 8($29)
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[1]); // sub.s $f3, $f3, $f1
            ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[4]); // mul.s $f2, $f4, $f4
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)); // lwc1 $f5, 8($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(4)); // swc1 $f4, 4($29)
            ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[3]); // mul.s $f0, $f3, $f3
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3)); // swc1 $f3, 0($29)
            // The length is sqrt(dx² + dy²); when it isn't 0.0 the pair is divided by it, e.g. (3,
            // 4) has length 5 and becomes (0.6, 0.8). When it is 0.0, the raw differences stay.
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[2]); // add.s $f1, $f0, $f2
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]); // sqrt.s $f1, $f1
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[5]); // c.eq.s $f1, $f5
            bool fpuCond = ctx->Cop1Condition; // bc1f
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // or $4, $2, $0
            if (!fpuCond) {
                // 1065353216 is 0x3F800000, the single-precision bit pattern of 1.0, so f0 becomes
                // the reciprocal of the length.
                ctx->SetS32(1, 1065353216); // lui $1, 16256
                ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 $1, $f0
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]); // div.s $f0, $f0, $f1
                ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]); // mul.s $f1, $f4, $f0
                ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]); // mul.s $f0, $f3, $f0
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1)); // swc1 $f1, 4($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0)); // swc1 $f0, 0($29)
            }
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lwc1 $f0, 0($29)
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)); // lwc1 $f3, 4($29)
            // f1 = ||dx| - |dy||; the test passes ($22 = 1) when dx or dy equals 0.0, or when f1
            // is below the threshold built in $1.
            ctx->F[1] = Ps2Float.Abs(ctx->F[0]); // abs.s $f1, $f0
            ctx->F[2] = Ps2Float.Abs(ctx->F[3]); // abs.s $f2, $f3
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[5]); // c.eq.s $f0, $f5
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]); // sub.s $f1, $f1, $f2
            fpuCond = ctx->Cop1Condition; // bc1f
            ctx->F[1] = Ps2Float.Abs(ctx->F[1]); // abs.s $f1, $f1
            if (!fpuCond) {
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[3], ctx->F[5]); // c.eq.s $f3, $f5
                if (ctx->Cop1Condition) {
                    ctx->SetS32(22, 1); // addiu $22, $0, 1
                    goto L_fpuMatch;
                }
                // The lui/ori pair assembles raw float bits for that threshold; failing it jumps
                // with $22 still 0, which clears bit 7 and returns.
                ctx->SetS32(1, 981663744); // lui $1, 14979
                ctx->SetU64(1, ctx->GetU64(1) | 4719ul); // ori $1, $1, 4719
                ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 $1, $f0
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]); // c.lt.s $f1, $f0
                fpuCond = !ctx->Cop1Condition;
                ctx->SetS32(2, 1); // addiu $2, $0, 1
                if (fpuCond) {
                    goto L_fpuCheck;
                }
            }
            // Reached when dx is 0.0 or the threshold test passed; $22 = 1 lets the vector shift
            // below run.
            ctx->SetS32(22, 1); // addiu $22, $0, 1
        L_fpuMatch:
            ctx->SetS32(2, 1); // addiu $2, $0, 1
        L_fpuCheck:
            if (!(ctx->GetU64(22) == ctx->GetU64(2))) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 496u)); // lw $3, 496($19)
                goto L_0x00166c9c;
            }
            // Copies the three floats at obj+396 to sp+16..24 and those at obj+32 to sp+32..40;
            // $18 points at the block at obj+484.
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)); // lwc1 $f4, 8($3)
            ctx->SetS32(18, ctx->GetS32(19) + 484); // addiu $18, $19, 484
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)); // lwc1 $f1, 4($3)
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)); // lwc1 $f5, 8($4)
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)); // lwc1 $f3, 4($4)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 396u)); // lwc1 $f0, 396($19)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32u)); // lwc1 $f2, 32($19)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0)); // swc1 $f0, 16($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1)); // swc1 $f1, 20($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(4)); // swc1 $f4, 24($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(2)); // swc1 $f2, 32($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(3)); // swc1 $f3, 36($29)
            ctx->SetU64(31, 0x00166B94ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(5)); // swc1 $f5, 40($29)
            // sub_00346710's result is handed to sub_00346758, and that result, the two stack
            // vectors and obj+484 in $7 go to sub_00153DF0.
            sub_00346710(ctx, ram); // jal 3434256
            ctx->SetU64(31, 0x00166B9Cul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // or $4, $2, $0
            sub_00346758(ctx, ram); // jal 3434328
            ctx->SetS32(16, ctx->GetS32(29) + 16); // addiu $16, $29, 16
            ctx->SetS32(17, ctx->GetS32(29) + 32); // addiu $17, $29, 32
            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0)); // or $7, $18, $0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // or $4, $2, $0
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // or $5, $16, $0
            ctx->SetU64(31, 0x00166BB8ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0)); // or $6, $17, $0
            sub_00153DF0(ctx, ram); // jal 1392112
            // The three floats at obj+484, read after sub_00153DF0 received their address, are
            // added to both stack vectors, shifting them by the same offset.
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u)); // lwc1 $f8, 8($18)
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // or $5, $16, $0
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u)); // lwc1 $f7, 4($18)
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0)); // or $6, $17, $0
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 484u)); // lwc1 $f6, 484($19)
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // or $4, $19, $0
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)); // lwc1 $f5, 16($29)
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)); // lwc1 $f3, 20($29)
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u)); // lwc1 $f4, 24($29)
            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[6]); // add.s $f5, $f5, $f6
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)); // lwc1 $f2, 32($29)
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[7]); // add.s $f3, $f3, $f7
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u)); // lwc1 $f1, 36($29)
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[8]); // add.s $f4, $f4, $f8
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u)); // lwc1 $f0, 40($29)
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[6]); // add.s $f2, $f2, $f6
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[7]); // add.s $f1, $f1, $f7
            // 508 is cleared again before sub_001695A8 tests the two shifted vectors.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 508u, ctx->GetU32(0)); // sw $0, 508($19)
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[8]); // add.s $f0, $f0, $f8
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(5)); // swc1 $f5, 16($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(3)); // swc1 $f3, 20($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(4)); // swc1 $f4, 24($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(2)); // swc1 $f2, 32($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(1)); // swc1 $f1, 36($29)
            ctx->SetU64(31, 0x00166C20ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(0)); // swc1 $f0, 40($29)
            sub_001695A8(ctx, ram); // jal 1480104
            // The result is stored at 504; a result of -1 ends with $22 = 0, which clears bit 7.
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); // or $3, $2, $0
            ctx->SetS32(2, -1); // addiu $2, $0, -1
            cond = ctx->GetU64(3) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 504u, ctx->GetU32(3)); // sw $3, 504($19)
            if (!cond) {
                cond = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 496u)); // lw $3, 496($19)
                // A zero result with bit 9 (value 512) clear sets bit 2 (value 4) and clears bit
                // 3, using the mask 0xFFFF0000 | 65527 = 0xFFFFFFF7; bit 7 is then set because $22
                // is still 1. With bit 9 set, $22 = 0 and bit 7 is cleared.
                if (!cond) {
                    ctx->SetU64(2, ctx->GetU64(3) & 512ul); // andi $2, $3, 512
                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0)); // or $22, $0, $0
                        goto L_0x00166ca8;
                    }
                    ctx->SetS32(2, -65536); // lui $2, 65535
                    ctx->SetU64(3, ctx->GetU64(3) | 4ul); // ori $3, $3, 4
                    cond = 1 != 0;
                    ctx->SetU64(2, ctx->GetU64(2) | 65527ul); // ori $2, $2, 65527
                    if (cond) {
                        goto L_0x00166c30;
                    }
                }
                // Any other result with bit 9 clear sets bit 3 and clears bit 2, using the mask
                // 0xFFFFFFFB from 65531; with bit 9 set the flags are left alone. Either way $22
                // is 1 and bit 7 is set.
                ctx->SetU64(2, ctx->GetU64(3) & 512ul); // andi $2, $3, 512
                cond = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 1); // addiu $2, $0, 1
                if (cond) {
                    goto L_0x00166cb4;
                }
                ctx->SetS32(2, -65536); // lui $2, 65535
                ctx->SetU64(3, ctx->GetU64(3) | 8ul); // ori $3, $3, 8
                ctx->SetU64(2, ctx->GetU64(2) | 65531ul); // ori $2, $2, 65531
            L_0x00166c30:
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2)); // and $3, $3, $2
                cond = 1 != 0;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 496u, ctx->GetU32(3)); // sw $3, 496($19)
                if (cond) {
                    goto L_0x00166ca8;
                }
            }
            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0)); // or $22, $0, $0
        L_0x00166ca8:
            ctx->SetS32(2, 1); // addiu $2, $0, 1
        L_0x00166cb4:
            if (!(ctx->GetU64(22) == ctx->GetU64(2))) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 496u)); // lw $3, 496($19)
            } else {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 496u)); // lw $2, 496($19)
                ctx->SetU64(2, ctx->GetU64(2) | 128ul); // ori $2, $2, 128
                cond = 1 != 0;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 496u, ctx->GetU32(2)); // sw $2, 496($19)
                if (cond) {
                    goto L_epilogue;
                }
            }
        L_0x00166c9c:
            ctx->SetS32(2, -65536); // lui $2, 65535
            ctx->SetU64(2, ctx->GetU64(2) | 65407ul); // ori $2, $2, 65407
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2)); // and $3, $3, $2
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 496u, ctx->GetU32(3)); // sw $3, 496($19)
        L_epilogue:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u)); // lq $16, 192($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u)); // lq $17, 176($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u)); // lq $18, 160($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u)); // lq $19, 144($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u)); // lq $20, 128($29)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u)); // lq $21, 112($29)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)); // lq $22, 96($29)
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)); // lq $23, 80($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u)); // ld $31, 64($29)
            ctx->SetS32(29, ctx->GetS32(29) + 208); // addiu $29, $29, 208
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
