/// Recompiled PS2 functions.

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Orders the 32-bit words from $4 (start) up to $5 (exclusive end), using the predicate whose
    /// address arrives in $6. The predicate is called through RuntimeDispatcher.CallIndirect with
    /// two words in $4 and $5, and a nonzero $2 means the first should come before the second; the
    /// insertion stages show this by shifting an element right only on nonzero. Ranges of 29 or
    /// more elements are partitioned around a median-of-three pivot while a depth budget lasts. A
    /// heap pass runs when that budget reaches zero, and every non-empty path ends with insertion
    /// sort.
    /// </summary>
    public static unsafe void sub_002430D8(CpuContext* ctx, byte* ram)
    {
        // Returns before touching the stack or any register when the dispatcher reports true for
        // this entry address.
        if (RuntimeDispatcher.CheckEntry(0x002430D8u, ctx, ram)) return;
        // Reserves 160 bytes. The saves below fill offsets 0 through 159: $31 as 64 bits at offset
        // 0 and nine 128-bit registers above it.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -160));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(19)); // sq $19, 96($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(21)); // sq $21, 64($29)
        // $19 keeps the range start for most of the call. Adding $0, which always reads zero, is a
        // plain register copy.
        ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(23)); // sq $23, 32($29)
        // $21 keeps the predicate address, because $6 is overwritten before the first indirect
        // call.
        ctx->SetU64(21, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(16)); // sq $16, 144($29)
        // $23 keeps the exclusive end for the final insertion stages.
        ctx->SetU64(23, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(17)); // sq $17, 128($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(18)); // sq $18, 112($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(20)); // sq $20, 80($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(22)); // sq $22, 48($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(30)); // sq $30, 16($29)
        // An empty range, where start equals end, skips straight to restoring $16 and $17 and then
        // the shared epilogue.
        bool __cmp_eq_l0 = ctx->GetU64(19) == ctx->GetU64(23);
        // $31 must be saved, because each indirect and direct call below overwrites it with a
        // return address.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31)); // sd $31, 0($29)
        if (!__cmp_eq_l0)
        {
            // This is the byte span, end minus start. $30 keeps it so the final insertion sort can
            // choose its form from the original size.
            ctx->SetS32(2, (int)(ctx->GetS32(23) - ctx->GetS32(19))); // subu $2, $23, $19
            ctx->SetU64(30, (ctx->GetU64(2) + ctx->GetU64(0))); // move $30, $2
            // The element count n is the span divided by 4, since every element is one 32-bit
            // word.
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2)); // sra $2, $2, 2
            bool __cmp_eq_l1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0))); // move $3, $0
            // This counts how many right shifts take n to zero, so $3 ends as the bit length of n.
            // A count of 0 leaves $3 at 0.
            if (!__cmp_eq_l1)
            {
                bool __tmp_c2;
                do
                {
                    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 1)); // sra $2, $2, 1
                    __tmp_c2 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 1)); // addiu $3, $3, 1
                } while (__tmp_c2);
            }
            ctx->SetS32(4, (int)(ctx->GetS32(23) - ctx->GetS32(19))); // subu $4, $23, $19
            // Bit length minus one is floor(log2 n). For n = 100 the shift loop runs 7 times (50,
            // 25, 12, 6, 3, 1, 0), which gives 6.
            ctx->SetS32(3, (int)(ctx->GetS32(3) + -1)); // addiu $3, $3, -1
            ctx->SetS32(2, (int)(ctx->GetS32(4) >> 2)); // sra $2, $4, 2
            // The depth budget in $22 is twice floor(log2 n), so 12 for n = 100. Each partition
            // below spends one unit of it.
            ctx->SetS32(22, (int)(uint)((uint)ctx->GetS32(3) << 1)); // sll $22, $3, 1
            // The partition loop runs only for n of 29 or more. Smaller ranges go straight to the
            // budget check and then to insertion sort.
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < (long)(ulong)(29)) ? 1 : 0)); // slti $2, $2, 29
            bool __cmp_eq_l2 = ctx->GetU64(2) == ctx->GetU64(0);
            // $20 is the exclusive end of the part still being partitioned. It shrinks to each cut
            // point in turn.
            ctx->SetU64(20, (ctx->GetU64(23) + ctx->GetU64(0))); // move $20, $23
            if (__cmp_eq_l2)
            {
                // A budget of zero or less skips partitioning even for a large n, which sends
                // control toward the heap path.
                bool __cmp_le_l3 = ctx->GetS64(22) <= 0L;
                // $3 is the sign bit of the byte span. It is added before halving so that the
                // signed division rounds toward zero.
                ctx->SetS32(3, (int)((uint)ctx->GetS32(4) >> 31)); // srl $3, $4, 31
                if (!__cmp_le_l3)
                {
                    bool __cmp_gt_l10;
                    do
                    {
                        // The middle index is (n + sign) / 2. With n = 40 it is 20, and the shift
                        // by 2 turns that into a byte offset of 80 from $19, which is stored in
                        // $16.
                        ctx->SetS32(2, (int)(ctx->GetS32(4) >> 2)); // sra $2, $4, 2
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3))); // addu $2, $2, $3
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0u))); // lw $4, 0($19)
                        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 1)); // sra $2, $2, 1
                        // $17 starts as the address of the last element and is the pivot candidate
                        // kept when neither first nor middle is chosen.
                        ctx->SetS32(17, ctx->GetS32(20) + -4); // addiu $17, $20, -4
                        ctx->SetS32(2, (int)(uint)((uint)ctx->GetS32(2) << 2)); // sll $2, $2, 2
                        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(19)); // addu $16, $2, $19
                        { uint jmp_target = ctx->GetU32(21); ctx->SetU64(31, 0x0024318CUL); ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u))); // lw $5, 0($16)
                        // This call compares the first element with the middle one. Its target is
                        // latched from $21 before the delay-slot load of $5, so the call sees both
                        // arguments, and $31 gets the return address the jalr would set.
                        RuntimeDispatcher.CallIndirect(jmp_target, ctx, ram); } // jalr $21
                        // Zero means the first element does not come before the middle one. Each
                        // branch then makes up to two more comparisons to leave the median of
                        // first, middle and last as the pivot address in $2.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0u))); // lw $4, 0($19)
                            { uint jmp_target = ctx->GetU32(21); ctx->SetU64(31, 0x002431C4UL); ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4294967292u))); // lw $5, -4($20)
                            RuntimeDispatcher.CallIndirect(jmp_target, ctx, ram); } // jalr $21
                            bool __cmp_ne_l4 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0))); // move $2, $19
                            // If first comes before last, $2 already holds first as the pivot.
                            // Otherwise the choice falls between middle and last.
                            if (!__cmp_ne_l4)
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u))); // lw $4, 0($16)
                                { uint jmp_target = ctx->GetU32(21); ctx->SetU64(31, 0x002431D8UL); ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4294967292u))); // lw $5, -4($20)
                                RuntimeDispatcher.CallIndirect(jmp_target, ctx, ram); } // jalr $21
                                // Middle is chosen when it does not come before last; otherwise
                                // $17, the last element, stays.
                                if (ctx->GetU64(2) == 0UL)
                                {
                                    ctx->SetU64(17, ctx->GetU64(16));
                                }
                                ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0))); // move $2, $17
                            }
                        }
                        else
                        {
                            // On this branch first comes before middle, so middle is the pivot if
                            // it also comes before last.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u))); // lw $4, 0($16)
                            { uint jmp_target = ctx->GetU32(21); ctx->SetU64(31, 0x002431A0UL); ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4294967292u))); // lw $5, -4($20)
                            RuntimeDispatcher.CallIndirect(jmp_target, ctx, ram); } // jalr $21
                            bool __cmp_ne_l5 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0))); // move $2, $16
                            if (!__cmp_ne_l5)
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0u))); // lw $4, 0($19)
                                { uint jmp_target = ctx->GetU32(21); ctx->SetU64(31, 0x002431B4UL); ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4294967292u))); // lw $5, -4($20)
                                RuntimeDispatcher.CallIndirect(jmp_target, ctx, ram); } // jalr $21
                                // Otherwise first is chosen when first does not come before last,
                                // else the last element.
                                if (ctx->GetU64(2) == 0UL)
                                {
                                    ctx->SetU64(17, ctx->GetU64(19));
                                }
                                ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0))); // move $2, $17
                            }
                        }
                        // The pivot value is copied into $18 so that swaps during partitioning
                        // cannot change the value being compared.
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u))); // lw $18, 0($2)
                        // Spends one unit of the depth budget for this partition.
                        ctx->SetS32(22, ctx->GetS32(22) + -1); // addiu $22, $22, -1
                        // $17 scans upward from the start and $16 scans downward from the end.
                        ctx->SetU64(17, (ctx->GetU64(19) + ctx->GetU64(0))); // move $17, $19
                        ctx->SetU64(16, (ctx->GetU64(20) + ctx->GetU64(0))); // move $16, $20
                        do
                        {
                            // The right cursor steps down before each scan, including the first
                            // one, so it starts at the last element.
                            ctx->SetS32(16, ctx->GetS32(16) + -4); // addiu $16, $16, -4
                            while (true)
                            {
                                // Advances $17 past every element that comes before the pivot.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u))); // lw $4, 0($17)
                                { uint jmp_target = ctx->GetU32(21); ctx->SetU64(31, 0x00243204UL); ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0))); // move $5, $18
                                RuntimeDispatcher.CallIndirect(jmp_target, ctx, ram); } // jalr $21
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    break;
                                }
                                ctx->SetS32(17, ctx->GetS32(17) + 4); // addiu $17, $17, 4
                            }
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u))); // lw $5, 0($16)
                            // Moves $16 down past every element that the pivot comes before. $5 is
                            // reloaded at each step.
                            while (true)
                            {
                                { uint jmp_target = ctx->GetU32(21); ctx->SetU64(31, 0x00243224UL); ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0))); // move $4, $18
                                RuntimeDispatcher.CallIndirect(jmp_target, ctx, ram); } // jalr $21
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    break;
                                }
                                ctx->SetS32(16, ctx->GetS32(16) + -4); // addiu $16, $16, -4
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u))); // lw $5, 0($16)
                            }
                            // When the cursors have met or crossed, $17 is the cut point and
                            // partitioning of this part ends.
                            ctx->SetU64(2, (ulong)((ctx->GetU64(17) < ctx->GetU64(16)) ? 1 : 0)); // sltu $2, $17, $16
                            bool __cmp_eq_l9 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0))); // move $5, $20
                            if (__cmp_eq_l9)
                            {
                                break;
                            }
                            // Swaps the two out-of-place elements, then steps the left cursor past
                            // the swapped slot.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u))); // lw $2, 0($16)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u))); // lw $3, 0($17)
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0u), ctx->GetU32(2)); // sw $2, 0($17)
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetU32(3)); // sw $3, 0($16)
                            ctx->SetS32(17, ctx->GetS32(17) + 4); // addiu $17, $17, 4
                        } while (true);
                        // Passes the cut, the current end, the remaining budget and the predicate
                        // to sub_00257140 in $4 to $7, which hands off the upper part [cut, end).
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // move $4, $17
                        ctx->SetU64(6, (ctx->GetU64(22) + ctx->GetU64(0))); // move $6, $22
                        ctx->SetU64(31, 0x00243264UL);
                        ctx->SetU64(7, (ctx->GetU64(21) + ctx->GetU64(0))); // move $7, $21
                        sub_00257140(ctx, ram);
                        // The loop continues on the lower part [start, cut) by making the cut the
                        // new end.
                        ctx->SetU64(20, (ctx->GetU64(17) + ctx->GetU64(0))); // move $20, $17
                        ctx->SetS32(4, (int)(ctx->GetS32(20) - ctx->GetS32(19))); // subu $4, $20, $19
                        ctx->SetS32(2, (int)(ctx->GetS32(4) >> 2)); // sra $2, $4, 2
                        // Partitioning stops once the lower part holds fewer than 29 elements.
                        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < (long)(ulong)(29)) ? 1 : 0)); // slti $2, $2, 29
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            break;
                        }
                        // It also stops when the budget is spent. $3 is refreshed with the sign
                        // bit of the new span for the next midpoint.
                        __cmp_gt_l10 = ctx->GetS64(22) > 0L;
                        ctx->SetS32(3, (int)((uint)ctx->GetS32(4) >> 31)); // srl $3, $4, 31
                    } while (__cmp_gt_l10);
                }
            }
            // A budget of exactly zero takes the heap path. This includes n = 1, where floor(log2
            // 1) is 0.
            bool __cmp_ne_l11 = ctx->GetU64(22) != ctx->GetU64(0);
            // $2 is preloaded with the original count for the check that picks the insertion sort
            // form. It is recomputed after the heap path overwrites it.
            ctx->SetS32(2, (int)(ctx->GetS32(30) >> 2)); // sra $2, $30, 2
            if (!__cmp_ne_l11)
            {
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0))); // move $4, $19
                ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0))); // move $5, $20
                ctx->SetU64(31, 0x0024329CUL);
                ctx->SetU64(6, (ctx->GetU64(21) + ctx->GetU64(0))); // move $6, $21
                // Calls sub_00242F68 with the start, the current end and the predicate, then runs
                // the extraction loop below on the same range.
                sub_00242F68(ctx, ram);
                ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0))); // move $5, $20
                ctx->SetS32(4, (int)(ctx->GetS32(5) - ctx->GetS32(19))); // subu $4, $5, $19
                ctx->SetS32(2, (int)(ctx->GetS32(4) >> 2)); // sra $2, $4, 2
                // Extraction repeats while at least 2 elements remain.
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < (long)(ulong)(2)) ? 1 : 0)); // slti $2, $2, 2
                bool __tmp_c12 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, (int)(ctx->GetS32(30) >> 2)); // sra $2, $30, 2
                if (!__tmp_c12)
                {
                    bool __cmp_eq_l16;
                    do
                    {
                        ctx->SetS32(2, (int)(ctx->GetS32(4) >> 2)); // sra $2, $4, 2
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0u))); // lw $3, 0($19)
                        ctx->SetS32(4, ctx->GetS32(5) + -32768); // addiu $4, $5, -32768
                        // $18 = n - 1 is the heap length once one element is removed.
                        ctx->SetS32(18, (int)(ctx->GetS32(2) + -1)); // addiu $18, $2, -1
                        // Subtracting 32768 and then using offset 32764 addresses $5 - 4, the last
                        // element. Its value is held in $20 while the start element is written
                        // into that slot.
                        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32764u))); // lw $20, 32764($4)
                        // The hole starts at index 0, and $16 is its right child, 2 * 0 + 2.
                        ctx->SetS32(16, 2); // li $16, 0x2
                        // $22 becomes the new end, one element shorter, for the next round.
                        ctx->SetS32(22, ctx->GetS32(5) + -4); // addiu $22, $5, -4
                        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0))); // move $17, $0
                        ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(18)) ? 1 : 0)); // slt $2, $16, $18
                        bool __cmp_eq_l13 = ctx->GetU64(2) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 32764u), ctx->GetU32(3)); // sw $3, 32764($4)
                        // The hole sifts down while the right child index lies inside the heap
                        // length.
                        if (!__cmp_eq_l13)
                        {
                            bool __tmp_c14;
                            do
                            {
                                ctx->SetS32(2, (int)(uint)((uint)ctx->GetS32(16) << 2)); // sll $2, $16, 2
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19)); // addu $2, $2, $19
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294967292u))); // lw $5, -4($2)
                                { uint jmp_target = ctx->GetU32(21); ctx->SetU64(31, 0x002432FCUL); ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u))); // lw $4, 0($2)
                                // Compares the right child in $4 with the left child in $5. A
                                // nonzero result picks the left child by stepping $16 down by one.
                                RuntimeDispatcher.CallIndirect(jmp_target, ctx, ram); } // jalr $21
                                ctx->SetS32(3, (int)(ctx->GetS32(16) + -1)); // addiu $3, $16, -1
                                // $5 is built from the hole index before it moves, so the chosen
                                // child is copied into the old hole.
                                ctx->SetS32(5, (int)(uint)((uint)ctx->GetS32(17) << 2)); // sll $5, $17, 2
                                if (ctx->GetU64(2) != 0UL)
                                {
                                    ctx->SetU64(16, ctx->GetU64(3));
                                }
                                ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(19))); // addu $5, $5, $19
                                ctx->SetS32(2, (int)(uint)((uint)ctx->GetS32(16) << 2)); // sll $2, $16, 2
                                ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0))); // move $17, $16
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19)); // addu $2, $2, $19
                                ctx->SetS32(3, (int)(uint)((uint)ctx->GetS32(17) << 1)); // sll $3, $17, 1
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u))); // lw $4, 0($2)
                                // The next right child is 2 * hole + 2, so hole 3 gives 8.
                                ctx->SetS32(16, ctx->GetS32(3) + 2); // addiu $16, $3, 2
                                ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(18)) ? 1 : 0)); // slt $2, $16, $18
                                __tmp_c14 = ctx->GetU64(2) != ctx->GetU64(0);
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 0u), ctx->GetU32(4)); // sw $4, 0($5)
                            } while (__tmp_c14);
                        }
                        // When the right child index equals the heap length, only a left child
                        // exists, and it is moved up into the hole.
                        bool __tmpb_e15 = ctx->GetU64(16) != ctx->GetU64(18);
                        ctx->SetS32(2, (int)(ctx->GetS32(17) + -1)); // addiu $2, $17, -1
                        if (!__tmpb_e15)
                        {
                            ctx->SetS32(2, (int)(uint)((uint)ctx->GetS32(16) << 2)); // sll $2, $16, 2
                            ctx->SetS32(3, (int)(uint)((uint)ctx->GetS32(17) << 2)); // sll $3, $17, 2
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19)); // addu $2, $2, $19
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(19)); // addu $3, $3, $19
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294967292u))); // lw $4, -4($2)
                            ctx->SetS32(17, (int)(ctx->GetS32(16) + -1)); // addiu $17, $16, -1
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0u), ctx->GetU32(4)); // sw $4, 0($3)
                            ctx->SetS32(2, (int)(ctx->GetS32(17) + -1)); // addiu $2, $17, -1
                        }
                        // The parent of hole h is (h - 1) / 2, so hole 5 has parent 2.
                        ctx->SetS32(18, (int)(ctx->GetS32(2) >> 1)); // sra $18, $2, 1
                        // Moves the held value back up: parents move down into the hole while the
                        // predicate says the parent comes before the held value, stopping at index
                        // 0.
                        while (true)
                        {
                            bool __cmp_le_l17 = ctx->GetS64(17) <= 0L;
                            ctx->SetS32(2, (int)(uint)((uint)ctx->GetS32(18) << 2)); // sll $2, $18, 2
                            if (__cmp_le_l17)
                            {
                                break;
                            }
                            ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0))); // move $5, $20
                            ctx->SetS32(16, (int)(ctx->GetS32(2) + ctx->GetS32(19))); // addu $16, $2, $19
                            { uint jmp_target = ctx->GetU32(21); ctx->SetU64(31, 0x00243390UL); ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u))); // lw $4, 0($16)
                            RuntimeDispatcher.CallIndirect(jmp_target, ctx, ram); } // jalr $21
                            bool __cmp_ne_l18 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(2, (int)(uint)((uint)ctx->GetS32(17) << 2)); // sll $2, $17, 2
                            if (!__cmp_ne_l18)
                            {
                                break;
                            }
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u))); // lw $4, 0($16)
                            ctx->SetU64(17, (ctx->GetU64(18) + ctx->GetU64(0))); // move $17, $18
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(19))); // addu $2, $2, $19
                            ctx->SetS32(3, (int)(ctx->GetS32(17) + -1)); // addiu $3, $17, -1
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0u), ctx->GetU32(4)); // sw $4, 0($2)
                            ctx->SetS32(18, (int)(ctx->GetS32(3) >> 1)); // sra $18, $3, 1
                        }
                        // The held value is written into the final hole, and the outer loop
                        // repeats on the range one element shorter.
                        ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0))); // move $5, $22
                        ctx->SetS32(3, (int)(uint)((uint)ctx->GetS32(17) << 2)); // sll $3, $17, 2
                        ctx->SetS32(4, (int)(ctx->GetS32(5) - ctx->GetS32(19))); // subu $4, $5, $19
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(19)); // addu $3, $3, $19
                        ctx->SetS32(2, (int)(ctx->GetS32(4) >> 2)); // sra $2, $4, 2
                        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < (long)(ulong)(2)) ? 1 : 0)); // slti $2, $2, 2
                        __cmp_eq_l16 = ctx->GetU64(2) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0u), ctx->GetU32(20)); // sw $20, 0($3)
                    } while (__cmp_eq_l16);
                    // Restores the original count for the insertion sort check below.
                    ctx->SetS32(2, (int)(ctx->GetS32(30) >> 2)); // sra $2, $30, 2
                }
            }
            // Ranges of 29 or more went through the partition loop, so insertion sort runs in two
            // stages. Smaller ranges get one bounds-checked stage.
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < (long)(ulong)(29)) ? 1 : 0)); // slti $2, $2, 29
            bool __cmp_ne_l19 = ctx->GetU64(2) != ctx->GetU64(0);
            // 112 bytes is 28 elements, the size of the bounds-checked prefix.
            ctx->SetS32(22, (int)(ctx->GetS32(19) + 112)); // addiu $22, $19, 112
            if (!__cmp_ne_l19)
            {
                bool __cmp_eq_l20 = ctx->GetU64(19) == ctx->GetU64(22);
                ctx->SetU64(30, (ctx->GetU64(22) + ctx->GetU64(0))); // move $30, $22
                if (!__cmp_eq_l20)
                {
                    // Each pass takes the next element, from position 1 upward, as the value to
                    // insert.
                    ctx->SetS32(2, (int)(ctx->GetS32(19) + 4)); // addiu $2, $19, 4
                    if (ctx->GetU64(2) != ctx->GetU64(22))
                    {
                        bool __cmp_ne_l22;
                        do
                        {
                            // $18 holds the value, $16 the hole, $17 the element left of the hole,
                            // and $20 the next position to process.
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u))); // lw $18, 0($2)
                            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0))); // move $16, $2
                            ctx->SetS32(17, (int)(ctx->GetS32(2) + -4)); // addiu $17, $2, -4
                            ctx->SetS32(20, (int)(ctx->GetS32(2) + 4)); // addiu $20, $2, 4
                            while (true)
                            {
                                // The shift stops at the range start, so this stage never reads
                                // below $19.
                                bool __cmp_eq_l21 = ctx->GetU64(16) == ctx->GetU64(19);
                                ctx->SetU64(2, (ctx->GetU64(20) + ctx->GetU64(0))); // move $2, $20
                                if (__cmp_eq_l21)
                                {
                                    break;
                                }
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u))); // lw $5, 0($17)
                                { uint jmp_target = ctx->GetU32(21); ctx->SetU64(31, 0x00243418UL); ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0))); // move $4, $18
                                RuntimeDispatcher.CallIndirect(jmp_target, ctx, ram); } // jalr $21
                                // Shifting stops when the value does not come before the element
                                // to its left.
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetU64(2, (ctx->GetU64(20) + ctx->GetU64(0))); // move $2, $20
                                    break;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u))); // lw $2, 0($17)
                                ctx->SetS32(17, (int)(ctx->GetS32(17) + -4)); // addiu $17, $17, -4
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetU32(2)); // sw $2, 0($16)
                                ctx->SetS32(16, (int)(ctx->GetS32(16) + -4)); // addiu $16, $16, -4
                            }
                            // The value is placed in the hole. Passes stop when the next position
                            // reaches the 28-element boundary held in $30.
                            __cmp_ne_l22 = ctx->GetU64(2) != ctx->GetU64(30);
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetU32(18)); // sw $18, 0($16)
                        } while (__cmp_ne_l22);
                    }
                }
                // In the second stage, every element from position 28 to the end is inserted
                // without a start check. Each scan ends only when the predicate returns zero.
                ctx->SetU64(2, (ctx->GetU64(22) + ctx->GetU64(0))); // move $2, $22
                bool __cmp_eq_l23 = ctx->GetU64(2) == ctx->GetU64(23);
                // $16 is restored early on this path, and again after the loop below if that loop
                // reuses it.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u))); // lq $16, 144($29)
                if (!__cmp_eq_l23)
                {
                    bool __cmp_ne_l24;
                    do
                    {
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u))); // lw $18, 0($2)
                        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0))); // move $17, $2
                        ctx->SetS32(16, (int)(ctx->GetS32(2) + -4)); // addiu $16, $2, -4
                        // $19 now serves as the next position, since the range start is no longer
                        // needed. The caller's $19 comes back in the epilogue.
                        ctx->SetS32(19, (int)(ctx->GetS32(2) + 4)); // addiu $19, $2, 4
                        while (true)
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u))); // lw $5, 0($16)
                            { uint jmp_target = ctx->GetU32(21); ctx->SetU64(31, 0x00243468UL); ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0))); // move $4, $18
                            RuntimeDispatcher.CallIndirect(jmp_target, ctx, ram); } // jalr $21
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u))); // lw $2, 0($16)
                            ctx->SetS32(16, (int)(ctx->GetS32(16) + -4)); // addiu $16, $16, -4
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0u), ctx->GetU32(2)); // sw $2, 0($17)
                            ctx->SetS32(17, (int)(ctx->GetS32(17) + -4)); // addiu $17, $17, -4
                        }
                        ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0))); // move $2, $19
                        // Passes end when the next position reaches the exclusive end in $23.
                        __cmp_ne_l24 = ctx->GetU64(2) != ctx->GetU64(23);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0u), ctx->GetU32(18)); // sw $18, 0($17)
                    } while (__cmp_ne_l24);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u))); // lq $16, 144($29)
                }
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u))); // lq $17, 128($29)
            }
            else
            {
                // On the small-range path, a single bounds-checked insertion sort covers the whole
                // range.
                bool __cmp_eq_l27 = ctx->GetU64(19) == ctx->GetU64(23);
                // Saved $16 and $17 are reloaded on each path before the shared epilogue, and
                // again after loops that use them.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u))); // lq $16, 144($29)
                if (__cmp_eq_l27)
                {
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u))); // lq $17, 128($29)
                }
                else
                {
                    ctx->SetS32(2, (int)(ctx->GetS32(19) + 4)); // addiu $2, $19, 4
                    // A one-element range needs no passes.
                    bool __cmp_eq_l28 = ctx->GetU64(2) == ctx->GetU64(23);
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u))); // lq $17, 128($29)
                    if (!__cmp_eq_l28)
                    {
                        bool __cmp_ne_l30;
                        do
                        {
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u))); // lw $18, 0($2)
                            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0))); // move $16, $2
                            ctx->SetS32(17, (int)(ctx->GetS32(2) + -4)); // addiu $17, $2, -4
                            ctx->SetS32(20, (int)(ctx->GetS32(2) + 4)); // addiu $20, $2, 4
                            while (true)
                            {
                                bool __cmp_eq_l29 = ctx->GetU64(16) == ctx->GetU64(19);
                                ctx->SetU64(2, (ctx->GetU64(20) + ctx->GetU64(0))); // move $2, $20
                                if (__cmp_eq_l29)
                                {
                                    break;
                                }
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u))); // lw $5, 0($17)
                                { uint jmp_target = ctx->GetU32(21); ctx->SetU64(31, 0x002434D0UL); ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0))); // move $4, $18
                                RuntimeDispatcher.CallIndirect(jmp_target, ctx, ram); } // jalr $21
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetU64(2, (ctx->GetU64(20) + ctx->GetU64(0))); // move $2, $20
                                    break;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u))); // lw $2, 0($17)
                                ctx->SetS32(17, (int)(ctx->GetS32(17) + -4)); // addiu $17, $17, -4
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetU32(2)); // sw $2, 0($16)
                                ctx->SetS32(16, (int)(ctx->GetS32(16) + -4)); // addiu $16, $16, -4
                            }
                            // Passes end when the next position reaches the end in $23.
                            __cmp_ne_l30 = ctx->GetU64(2) != ctx->GetU64(23);
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetU32(18)); // sw $18, 0($16)
                        } while (__cmp_ne_l30);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u))); // lq $16, 144($29)
                        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u))); // lq $17, 128($29)
                    }
                }
            }
        }
        else
        {
            // For an empty range, only $16 and $17 still need restoring here.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u))); // lq $16, 144($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u))); // lq $17, 128($29)
        }
        // The shared epilogue restores the remaining saved registers and the return address, then
        // releases the 160-byte frame.
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u))); // lq $18, 112($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u))); // lq $19, 96($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u))); // lq $20, 80($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u))); // lq $21, 64($29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u))); // lq $22, 48($29)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u))); // lq $23, 32($29)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u))); // lq $30, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u))); // ld $31, 0($29)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 160)); // addiu $29, $29, 160

        // Hands the restored return address to the dispatcher instead of jumping to it directly.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return; // jr $31
    }
}
