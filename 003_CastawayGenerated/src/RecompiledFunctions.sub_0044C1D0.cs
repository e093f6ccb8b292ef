// Auto-generated recompiled functions

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Resizes a record whose word at offset 0 holds a buffer address, offset 4 a count and offset
    /// 8 a capacity, with 80-byte elements. $4 points at the record, $5 is the new count and $6, if
    /// nonzero, is the new capacity; otherwise the new count is used as the capacity. It saves $16
    /// to $22 and $31 in a 128-byte stack frame and restores them before returning through the
    /// dispatcher.
    /// </summary>
    public static unsafe void sub_0044C1D0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the whole body, including the
        // stack frame setup, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x0044C1D0u, ctx, ram)) return;
        // 0044C1D0: addiu $29, $29, -128
        ctx->SetS32(29, (ctx->GetS32(29) + -128));
        // 0044C1D4: sq $17, 96($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)(short)0x0060), ctx->GetVec(17));
        // 0044C1D8: sq $18, 80($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)(short)0x0050), ctx->GetVec(18));
        // 0044C1DC: daddu $17, $4, $0
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        // 0044C1E0: sq $19, 64($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)(short)0x0040), ctx->GetVec(19));
        // 0044C1E4: daddu $18, $5, $0
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        // 0044C1E8: sq $16, 112($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)(short)0x0070), ctx->GetVec(16));
        // 0044C1EC: daddu $19, $18, $0
        ctx->SetU64(19, (ctx->GetU64(18) + ctx->GetU64(0)));
        // 0044C1F0: sq $21, 32($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)(short)0x0020), ctx->GetVec(21));
        // 0044C1F4: sq $22, 16($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)(short)0x0010), ctx->GetVec(22));
        // 0044C1F8: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + (uint)(short)0x0000), ctx->GetU64(31));
        // 0044C1FC: sq $20, 48($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)(short)0x0030), ctx->GetVec(20));
        // 0044C200: lw $20, 4($17)
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)(short)0x0004)));
        // 0044C204: slt $2, $18, $20
        ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(20) ? 1UL : 0UL));
        // 0044C208: beq $2, $0, 0x44c23c
        bool cond_0044C208 = (ctx->GetU64(2) == ctx->GetU64(0));
        // The target capacity in $19 starts as the new count from $5 and is replaced by $6 only
        // when $6 is nonzero; for example, with $5 = 4 and $6 = 0 the capacity is 4, and with $6 =
        // 10 it is 10.
        if ((ctx->GetU64(6) != 0u))
        {
            // This step is applied before the branch on cond_0044C208 because both come from the
            // same point in the instruction stream; the capacity choice holds on every path.
            ctx->SetU64(19, ctx->GetU64(6));
        }
        // Runs only when the new count is below the old count. It counts the shrink once per
        // dropped element and writes no memory; for example, with old 5 and new 2, $3 goes 2, 1, 0
        // and then stops at -1, which is three steps.
        if (!cond_0044C208)
        {
            // 0044C210: subu $3, $20, $18
            ctx->SetS32(3, (ctx->GetS32(20) - ctx->GetS32(18)));
            // 0044C214: addiu $2, $0, -1
            ctx->SetS32(2, -1);
            // 0044C218: addiu $3, $3, -1
            ctx->SetS32(3, (ctx->GetS32(3) + -1));
            // 0044C21C: beq $3, $2, 0x44c23c
            while (true)
            {
                // The loop exits when $3 equals $2, which holds -1; $3 is decremented once per
                // step until then.
                if (ctx->GetU64(3) == ctx->GetU64(2)) break;
                // 0044C220: addiu $3, $3, -1
                ctx->SetS32(3, (ctx->GetS32(3) + -1));
            }
        }
        // Set when the target capacity is zero. All the buffer reallocation work below is then
        // skipped, and control goes straight to the growth check and the register restore.
        bool skipToExit = false;
        // 0044C23C: beql $19, $0, 0x44c25c
        if (!((ctx->GetU64(19) == ctx->GetU64(0))))
        {
            // 0044C244: lw $2, 8($17)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)(short)0x0008)));
        }
        else
        {
            // 0044C248: lui $4, 88
            ctx->SetS32(4, 5767168);
            // 0044C24C: lw $5, 0($17)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)(short)0x0000)));
            // 0044C250: addiu $4, $4, 21856
            ctx->SetS32(4, (ctx->GetS32(4) + (int)(short)0x5560));
            // 0044C254: jal 0x4bc900
            ctx->SetU64(31, 4506196u);
            // $22 is set to 1 when the old count is below the new count, and to 0 otherwise. It is
            // computed here, ahead of the call, and is read only at the final branch that runs the
            // growth counting loop.
            ctx->SetU64(22, (ctx->GetS64(20) < ctx->GetS64(18) ? 1UL : 0UL));
            // Receives the stored buffer address in $5 and the constant built in $4. Afterwards
            // the count, buffer and capacity fields are all cleared, in that order.
            sub_00412CE0(ctx, ram);
            // 0044C258: sw $0, 4($17)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + (uint)(short)0x0004), ctx->GetU32(0));
            // 0044C25C: sw $0, 0($17)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + (uint)(short)0x0000), ctx->GetU32(0));
            // 0044C268: sw $0, 8($17)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + (uint)(short)0x0008), ctx->GetU32(0));
            // The capacity, buffer and count fields are now zero, so no further change to the
            // record is made on this path.
            skipToExit = true;
        }
        // Reached only with a nonzero target capacity. $2 already holds the stored capacity, read
        // from offset 8.
        if (!skipToExit)
        {
            // 0044C260: beq $2, $19, 0x44c284
            bool cond_0044C260 = (ctx->GetU64(2) == ctx->GetU64(19));
            // 0044C264: addiu $5, $0, 80
            ctx->SetS32(5, (0 + (int)(short)0x0050));
            // When the stored capacity already equals the target, only the count field is
            // rewritten; the buffer is left alone.
            if (cond_0044C260)
            {
                // 0044C26C: sw $18, 4($17)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + (uint)(short)0x0004), ctx->GetU32(18));
                // 0044C270: slt $22, $20, $18
                ctx->SetU64(22, (ctx->GetS64(20) < ctx->GetS64(18) ? 1UL : 0UL));
            }
            else
            {
                // 0044C284: lui $16, 88
                ctx->SetS32(16, 5767168);
                // 0044C288: mult $5, $19
                {
                    // The product is computed as 64-bit so that HI and LO can both be filled. For
                    // example, a capacity of 3 gives 3 × 80 = 240 bytes.
                    long __p = (long)ctx->GetS32(19) * (long)ctx->GetS32(5);
                    // LO and HI take the low and high 32 bits, each sign-extended, which keeps the
                    // MIPS multiply state that later code might read.
                    ctx->LO = (ulong)(int)__p;
                    ctx->HI = (ulong)(int)(__p >> 32);
                    // $5 keeps only the low 32 bits of the product. The dsll and dsra32 pair below
                    // then sign-extends it to 64 bits before the call.
                    ctx->SetS32(5, (int)__p);
                }
                // 0044C294: addiu $4, $16, 21856
                ctx->SetS32(4, (ctx->GetS32(16) + (int)(short)0x5560));
                // $6 = 16 is passed with the byte size in $5 and the constant in $4 to
                // sub_00412C50.
                ctx->SetS32(6, (0 + (int)(short)0x0010));
                // 0044C29C: slt $22, $20, $18
                ctx->SetU64(22, (ctx->GetS64(20) < ctx->GetS64(18) ? 1UL : 0UL));
                // 0044C2A0: dsll $5, $5, 32
                ctx->SetU64(5, (ctx->GetU64(5) << 32));
                // 0044C2A4: jal 0x4bc8c0
                ctx->SetU64(31, 4506264u);
                // 0044C2A8: dsra32 $5, $5, 0
                ctx->SetU64(5, (ctx->GetU64(5) >> 32));
                // Its return value in $2 is copied into $21 and treated as the new buffer. A zero
                // result leaves all three record fields untouched.
                sub_00412C50(ctx, ram);
                // 0044C2AC: daddu $21, $2, $0
                ctx->SetU64(21, (ctx->GetU64(2) + ctx->GetU64(0)));
                // 0044C2B0: bnel $21, $0, 0x44c484
                if (!((ctx->GetU64(21) == ctx->GetU64(0))))
                {
                    // 0044C2B8: lw $5, 0($17)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)(short)0x0000)));
                    // 0044C2BC: beql $5, $0, 0x44c4bc
                    if (ctx->GetU64(5) == ctx->GetU64(0))
                    {
                        // 0044C2C4: sw $19, 8($17)
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + (uint)(short)0x0008), ctx->GetU32(19));
                    }
                    else
                    {
                        // 0044C2CC: lw $3, 4($17)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)(short)0x0004)));
                        // 0044C2D0: slt $2, $3, $18
                        ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(18) ? 1UL : 0UL));
                        // $3 becomes the smaller of the stored count and the new count, which is
                        // the number of elements to copy. For example, old 5 and new 2 give 2, and
                        // old 2 and new 5 also give 2.
                        if (ctx->GetU64(2) == 0u)
                        {
                            ctx->SetU64(3, ctx->GetU64(18));
                        }
                        // 0044C2E0: beq $3, $0, 0x44c3a0
                        bool cond_0044C2E0 = (ctx->GetU64(3) == ctx->GetU64(0));
                        // $2 is set to $3 - 1 whether or not $3 is zero. This is the branch delay
                        // slot value, and the loop below starts from it.
                        ctx->SetS32(2, (ctx->GetS32(3) + -1));
                        // A per-element counting loop that touches no memory. Starting from $2 =
                        // $3 - 2, it runs $3 times; for example, $3 = 2 makes $2 step 0 and then
                        // -1 before it stops.
                        if (!cond_0044C2E0)
                        {
                            // 0044C2E8: daddiu $6, $0, -1
                            ctx->SetS32(6, -1);
                            // 0044C2EC: addiu $2, $2, -1
                            ctx->SetS32(2, (ctx->GetS32(2) + -1));
                            bool countAgain;
                            do
                            {
                                countAgain = !((ctx->GetU64(2) == ctx->GetU64(6)));
                                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                            } while (countAgain);
                        }
                        // 0044C3A0: beq $3, $0, 0x44c484
                        bool cond_0044C3A0 = (ctx->GetU64(3) == ctx->GetU64(0));
                        // 0044C3A4: daddiu $7, $3, -1
                        ctx->SetS32(7, (ctx->GetS32(3) + -1));
                        // The copy runs only when there is at least one element to keep. $7 counts
                        // down from $3 - 1 to -1, so the loop body runs $3 times.
                        if (!cond_0044C3A0)
                        {
                            // 0044C3A8: daddiu $8, $0, -1
                            ctx->SetS32(8, -1);
                            // 0044C3AC: daddu $6, $21, $0
                            ctx->SetU64(6, (ctx->GetU64(21) + ctx->GetU64(0)));
                            bool copyAgain;
                            // $5 walks the old buffer and $6 walks the new one. Each pass moves
                            // one 80-byte element as four 16-byte quadwords followed by four
                            // 32-bit words, so $3 = 2 copies 160 bytes.
                            do
                            {
                                // Both pointers are advanced by 80 before any access, which is why
                                // the loads and stores below use offsets from -80 up to -4.
                                ctx->SetS32(5, (ctx->GetS32(5) + (int)(short)0x0050));
                                ctx->SetS32(6, (ctx->GetS32(6) + (int)(short)0x0050));
                                // lq $3, -80($5)
                                ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(5) + unchecked((uint)(short)0xFFB0))));
                                // addiu $7, $7, -1
                                ctx->SetS32(7, (ctx->GetS32(7) + -1));
                                // sq $3, -80($6)
                                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(6) + unchecked((uint)(short)0xFFB0)), ctx->GetVec(3));
                                // lq $2, -64($5)
                                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(5) + unchecked((uint)(short)0xFFC0))));
                                // sq $2, -64($6)
                                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(6) + unchecked((uint)(short)0xFFC0)), ctx->GetVec(2));
                                // lq $3, -48($5)
                                ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(5) + unchecked((uint)(short)0xFFD0))));
                                // sq $3, -48($6)
                                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(6) + unchecked((uint)(short)0xFFD0)), ctx->GetVec(3));
                                // lq $2, -32($5)
                                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(5) + unchecked((uint)(short)0xFFE0))));
                                // sq $2, -32($6)
                                Ps2Memory.Write128(ctx, ram, (ctx->GetU32(6) + unchecked((uint)(short)0xFFE0)), ctx->GetVec(2));
                                // lw $3, -16($5)
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + unchecked((uint)(short)0xFFF0))));
                                // sw $3, -16($6)
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + unchecked((uint)(short)0xFFF0)), ctx->GetU32(3));
                                // lw $2, -12($5)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + unchecked((uint)(short)0xFFF4))));
                                // sw $2, -12($6)
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + unchecked((uint)(short)0xFFF4)), ctx->GetU32(2));
                                // lw $3, -8($5)
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + unchecked((uint)(short)0xFFF8))));
                                // sw $3, -8($6)
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + unchecked((uint)(short)0xFFF8)), ctx->GetU32(3));
                                // lw $2, -4($5)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + unchecked((uint)(short)0xFFFC))));
                                // bnel $7, $8
                                copyAgain = !((ctx->GetU64(7) == ctx->GetU64(8)));
                                // sw $2, -4($6)
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + unchecked((uint)(short)0xFFFC)), ctx->GetU32(2));
                            } while (copyAgain);
                        }
                        // 0044C400: lw $3, 4($17)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)(short)0x0004)));
                        // 0044C404: daddiu $2, $0, -1
                        ctx->SetS32(2, -1);
                        // 0044C408: lw $5, 0($17)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)(short)0x0000)));
                        // 0044C40C: daddiu $3, $3, -1
                        ctx->SetS32(3, (ctx->GetS32(3) + -1));
                        // Another counting loop that writes no memory. It runs once for each
                        // element of the old count read from offset 4.
                        bool waitAgain;
                        do
                        {
                            // 0044C414: bne $3, $2, 0x44c414
                            waitAgain = !((ctx->GetU64(3) == ctx->GetU64(2)));
                            // Because $3 is decremented after the test, the loop stops only once
                            // $3 was already -1 when tested.
                            ctx->SetS32(3, (ctx->GetS32(3) + -1));
                        } while (waitAgain);
                        // 0044C420: jal 0x4bc900
                        ctx->SetU64(31, 4506488u);
                        // 0044C42C: addiu $4, $16, 21856
                        ctx->SetS32(4, (ctx->GetS32(16) + (int)(short)0x5560));
                        // Receives the old buffer address, reloaded from offset 0 into $5. The new
                        // capacity is written only after this call, and the buffer and count
                        // fields are written after that.
                        sub_00412CE0(ctx, ram);
                        // 0044C430: sw $19, 8($17)
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + (uint)(short)0x0008), ctx->GetU32(19));
                    }
                    // 0044C488: sw $21, 0($17)
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + (uint)(short)0x0000), ctx->GetU32(21));
                    // 0044C48C: sw $18, 4($17)
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + (uint)(short)0x0004), ctx->GetU32(18));
                }
            }
        }
        // 0044C490: beql $22, $0, 0x44c69c
        if (ctx->GetU64(22) == ctx->GetU64(0))
        {
            // 0044C498: lq $16, 112($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)(short)0x0070)));
        }
        else
        {
            // 0044C49C: subu $5, $18, $20
            ctx->SetS32(5, (ctx->GetS32(18) - ctx->GetS32(20)));
            // 0044C4A0: addiu $2, $0, -1
            ctx->SetS32(2, -1);
            // 0044C4A4: addiu $5, $5, -1
            ctx->SetS32(5, (ctx->GetS32(5) + -1));
            // 0044C4A8: beq $5, $2, 0x44c6c0
            while (true)
            {
                // Runs when the new count exceeds the old one, and counts once per added element
                // with no memory effect. For example, old 2 and new 5 give 5 - 2 - 1 = 2 as the
                // start, then 1, 0 and -1, which is three steps.
                if (ctx->GetU64(5) == ctx->GetU64(2)) break;
                // 0044C4AC: addiu $5, $5, -1
                ctx->SetS32(5, (ctx->GetS32(5) + -1));
            }
            // 0044C4B0: lq $16, 112($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)(short)0x0070)));
        }
        // 0044C4B4: lq $17, 96($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)(short)0x0060)));
        // 0044C4B8: lq $18, 80($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)(short)0x0050)));
        // 0044C4BC: lq $19, 64($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)(short)0x0040)));
        // 0044C4C0: lq $20, 48($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)(short)0x0030)));
        // 0044C4C4: lq $21, 32($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)(short)0x0020)));
        // 0044C4C8: lq $22, 16($29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)(short)0x0010)));
        // 0044C4CC: ld $31, 0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + (uint)(short)0x0000)));
        // 0044C4D0: addiu $29, $29, 128
        ctx->SetS32(29, (ctx->GetS32(29) + (int)(short)0x0080));
        // 0044C4D4: jr $31
        // 0044C4D8: nop
        // --- indirect jump ---
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // $31 was restored from the stack frame above, so the dispatcher continues at the caller's
        // return address.
        return;
    }

}
