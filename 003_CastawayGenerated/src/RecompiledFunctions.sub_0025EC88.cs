/*
 * Recompiled PS2 routine that works on a record reached through the word at the address in $4
 * (record word 0 is a buffer of 16-bit units). It clamps the count in $6 to the value sub_00261F98
 * returns minus the index in $5, then shrinks the data by that many units starting at that index.
 * When the record's word at offset 12 is 2 or more, it builds a new 16-byte record through
 * sub_003BD250 and sub_003BFB58, fills its buffer from the old one around the span through
 * sub_0047C384, and decrements the old record's offset-12 word. If that word reaches zero, it
 * passes the old record to sub_002614F8 and sub_003BFF60. The new record is then stored in place
 * of the old. Otherwise the tail is moved within the existing buffer and the word at offset 4 is
 * lowered; every path ends with a zero halfword at the returned index and returns the original $4
 * in $2.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive in MIPS registers through ctx ($4 record holder, $5 unit index, $6 unit
        /// count), and the result is left in $2.
        /// </summary>
        public static unsafe void sub_0025EC88(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true for this entry address, the whole body is skipped.
            if (RuntimeDispatcher.CheckEntry(0x0025EC88UL, ctx, ram)) return;
            // Opens a 112-byte frame; $16–$21 are saved as full 128-bit values and $31 at offset
            // 0, mirrored by the reloads at the end, so offsets must stay paired.
            ctx->SetS32(29, (ctx->GetS32(29) + -112));  // addiu $29, $29, -112
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));  // sq $17, 80($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));  // sq $16, 96($29)
            // An OR with $zero is a plain copy; $17 keeps the holder address across calls because
            // it is one of the saved registers.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // or $17, $4, $zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));  // sq $20, 32($29)
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));  // or $16, $6, $zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));  // sq $18, 64($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));  // sq $19, 48($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));  // sq $21, 16($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $31, 0($29)
            // Setting $31 before each call reproduces jal; the following line is the delay-slot
            // instruction and runs before the callee, here moving the index into $20.
            ctx->SetU64(31, 0x0025ECB8UL);  // jal 0x00261f98
            ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));  // or $20, $5, $zero
            sub_00261F98(ctx, ram);  // Call: sub_00261f98
            ctx->SetU64(31, 0x0025ECC0UL);  // jal 0x00261f98
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // or $4, $17, $zero
            sub_00261F98(ctx, ram);  // Call: sub_00261f98
            // Computes returned value minus index, the number of units available from the index
            // onward.
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(20));  // subu $2, $2, $20
            // Example: index 3, count 10, returned value 8 gives 5 < 10, so the count is clamped
            // to 5; with count 2, 5 < 2 fails and $19 keeps 2.
            ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(16)) ? 1UL : 0UL);  // sltu $2, $2, $16
            // The branch condition is captured before the delay-slot copy on the next line, which
            // runs on both paths and presets $19 to the requested count.
            bool branchCond_0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));  // or $19, $16, $zero
            if (!branchCond_0)
            {
                ctx->SetU64(31, 0x0025ECD8UL);  // jal 0x00261f98
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // or $4, $17, $zero
                sub_00261F98(ctx, ram);  // Call: sub_00261f98
                // Clamped count = freshly returned value minus index; $19 holds the final span
                // length from here on.
                ctx->SetS32(19, ctx->GetS32(2) - ctx->GetS32(20));  // subu $19, $2, $20
            }
            // Reads the record pointer from the holder and its word at offset 12.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw $3, 0($17)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));  // lw $2, 12($3)
            // Values 0 or 1 take the in-place path further down; 2 or more take this block, which
            // builds a separate record.
            ctx->SetU64(2, (ctx->GetU64(2) < 2) ? 1UL : 0UL);  // sltiu $2, $2, 2
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x0025ECF8UL);  // jal 0x003bd250
                sub_003BD250(ctx, ram);  // Call: sub_003bd250
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // or $4, $2, $zero
                ctx->SetS32(5, 16);  // addiu $5, $zero, 16
                ctx->SetU64(31, 0x0025ED08UL);  // jal 0x003bfb58
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // or $6, $zero, $zero
                // sub_003BFB58 is given the sub_003BD250 result, a size of 16 and zero; its result
                // in $18 becomes the new 16-byte record.
                sub_003BFB58(ctx, ram);  // Call: sub_003bfb58
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));  // or $18, $2, $zero
                ctx->SetU64(31, 0x0025ED14UL);  // jal 0x00261f98
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // or $4, $17, $zero
                sub_00261F98(ctx, ram);  // Call: sub_00261f98
                // $21 is zeroed in the delay slot and replaced by the old record's buffer pointer
                // only when sub_00261F98 returns non-zero.
                bool branchCond_1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));  // or $21, $zero, $zero
                if (!branchCond_1)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw $2, 0($17)
                    ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw $21, 0($2)
                }
                ctx->SetU64(31, 0x0025ED2CUL);  // jal 0x00261f98
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // or $4, $17, $zero
                sub_00261F98(ctx, ram);  // Call: sub_00261f98
                // New record word 4 takes the index for now; it is overwritten with the final
                // count further down.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(20));  // sw $20, 4($18)
                bool branchCond_2 = ctx->GetU64(2) == ctx->GetU64(0);
                // Word 8 first gets the returned value, then is replaced by that value plus one
                // when it is non-zero.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(2));  // sw $2, 8($18)
                if (!branchCond_2)
                {
                    // One extra unit is reserved beyond the returned value, room for the zero
                    // halfword written after the copied prefix.
                    ctx->SetS32(16, ctx->GetS32(2) + 1);  // addiu $16, $2, 1
                    bool branchCond_3 = ctx->GetU64(16) == ctx->GetU64(0);
                    // If value plus one wraps to zero, no buffer is requested and $2 becomes 0 on
                    // the fall-through path.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(16));  // sw $16, 8($18)
                    if (!branchCond_3)
                    {
                        ctx->SetU64(31, 0x0025ED4CUL);  // jal 0x003bd250
                        sub_003BD250(ctx, ram);  // Call: sub_003bd250
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // or $4, $2, $zero
                        ctx->SetS32(5, (int)ctx->GetU32(16) << 1);  // sll $5, $16, 1
                        ctx->SetU64(31, 0x0025ED5CUL);  // jal 0x003bfb58
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // or $6, $zero, $zero
                        // The buffer request size is units times two bytes, e.g. 9 units gives 18.
                        sub_003BFB58(ctx, ram);  // Call: sub_003bfb58
                        // Always taken: after the delay-slot load of word 4 into $6, control skips
                        // the zero-buffer lines.
                        int branchTaken_4 = 1;
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));  // lw $6, 4($18)
                        if (branchTaken_4 != 0)
                            goto block_18;
                    }
                    // Reached only when value plus one is zero: the buffer pointer stays 0.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // or $2, $zero, $zero
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));  // lw $6, 4($18)
                    // Both paths meet with the new buffer pointer (or 0) in $2 and the index in
                    // $6; the pointer is stored as new record word 0.
                    block_18: ;
                    bool branchCond_4 = ctx->GetU64(6) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));  // sw $2, 0($18)
                    if (!branchCond_4)
                    {
                        // With a non-zero index, sub_0047C384 gets the new buffer, the old buffer
                        // and index times two bytes, covering the units before the span.
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // or $4, $2, $zero
                        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));  // or $5, $21, $zero
                        ctx->SetU64(31, 0x0025ED84UL);  // jal 0x0047c384
                        ctx->SetS32(6, (int)ctx->GetU32(6) << 1);  // sll $6, $6, 1
                        sub_0047C384(ctx, ram);  // Call: sub_0047c384
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));  // lw $3, 4($18)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));  // lw $2, 0($18)
                        // Address of unit number index in the new buffer, e.g. index 3 gives
                        // buffer + 6.
                        ctx->SetS32(3, (int)ctx->GetU32(3) << 1);  // sll $3, $3, 1
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));  // addu $3, $3, $2
                        int branchTaken_5 = 1;
                        // Writes a zero halfword right after the prefix just handed to
                        // sub_0047C384.
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(0));  // sh $0, 0($3)
                        if (branchTaken_5 != 0)
                            goto block_21;
                    }
                    // Both the zero-index and non-zero-index paths continue at block_21.
                    goto block_21;
                }
                // Reached when sub_00261F98 returned zero: the new record gets a null buffer.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));  // sw $0, 0($18)
                block_21:
                ctx->SetS32(2, 1);  // addiu $2, $zero, 1
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // or $4, $17, $zero
                ctx->SetU64(31, 0x0025EDB0UL);  // jal 0x00261f98
                // New record word 12 is set to 1, in the delay slot of the following call.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetU32(2));  // sw $2, 12($18)
                sub_00261F98(ctx, ram);  // Call: sub_00261f98
                bool branchCond_5 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));  // or $16, $zero, $zero
                if (!branchCond_5)
                {
                    // $16 becomes the old buffer pointer, or 0 when sub_00261F98 returns zero.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw $2, 0($17)
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw $16, 0($2)
                }
                ctx->SetU64(31, 0x0025EDC8UL);  // jal 0x00261f98
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // or $4, $17, $zero
                sub_00261F98(ctx, ram);  // Call: sub_00261f98
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));  // lw $6, 0($18)
                // Builds the tail arguments: destination new buffer + index×2, source old buffer +
                // (index+count)×2, size (returned − count − index)×2 bytes.
                ctx->SetS32(4, (int)ctx->GetU32(20) << 1);  // sll $4, $20, 1
                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(16));  // addu $3, $4, $16
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(19));  // subu $2, $2, $19
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));  // addu $4, $4, $6
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(20));  // subu $2, $2, $20
                ctx->SetS32(5, (int)ctx->GetU32(19) << 1);  // sll $5, $19, 1
                ctx->SetS32(6, (int)ctx->GetU32(2) << 1);  // sll $6, $2, 1
                ctx->SetU64(31, 0x0025EDF0UL);  // jal 0x0047c384
                // Example: index 3, count 2, returned value 8 gives destination +6, source +10,
                // size 6 bytes.
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(3));  // addu $5, $5, $3
                sub_0047C384(ctx, ram);  // Call: sub_0047c384
                ctx->SetU64(31, 0x0025EDF8UL);  // jal 0x00261f98
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // or $4, $17, $zero
                sub_00261F98(ctx, ram);  // Call: sub_00261f98
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(19));  // subu $2, $2, $19
                // New record word 4 becomes returned value minus the clamped count.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));  // sw $2, 4($18)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw $3, 0($17)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));  // lw $2, 12($3)
                // Decrements the old record's word at offset 12 and stores it back.
                ctx->SetS32(2, ctx->GetS32(2) + -1);  // addiu $2, $2, -1
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(2));  // sw $2, 12($3)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw $4, 0($17)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));  // lw $2, 12($4)
                // If the decremented word is still non-zero, the old record stays as it is and
                // only the holder is repointed to the new record.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(18));  // sw $18, 0($17)
                    goto block_31;
                }
                // When it reaches zero, $4 still holds the old record from the earlier load and is
                // passed with 2 to sub_002614F8.
                ctx->SetU64(31, 0x0025EE28UL);  // jal 0x002614f8
                ctx->SetS32(5, 2);  // addiu $5, $zero, 2
                sub_002614F8(ctx, ram);  // Call: sub_002614f8
                ctx->SetU64(31, 0x0025EE30UL);  // jal 0x003bd250
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw $16, 0($17)
                sub_003BD250(ctx, ram);  // Call: sub_003bd250
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // or $4, $2, $zero
                ctx->SetU64(31, 0x0025EE3CUL);  // jal 0x003bff60
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // or $5, $16, $zero
                // sub_003BFF60 is given the sub_003BD250 result and the old record read before the
                // call.
                sub_003BFF60(ctx, ram);  // Call: sub_003bff60
                int branchTaken_6 = 1;
                // The holder takes the new record in the delay slot of this always-taken branch.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(18));  // sw $18, 0($17)
                if (branchTaken_6 != 0)
                    goto block_31;
            }
            // In-place path, taken when the record's offset-12 word is below 2.
            ctx->SetU64(31, 0x0025EE4CUL);  // jal 0x00261f98
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // or $4, $17, $zero
            sub_00261F98(ctx, ram);  // Call: sub_00261f98
            // A span equal to the returned value zeroes record word 4 directly, with no move.
            if (ctx->GetU64(19) == ctx->GetU64(2))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw $2, 0($17)
                int branchTaken_7 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));  // sw $0, 4($2)
                if (branchTaken_7 != 0)
                    goto block_31;
            }
            // $4 is set in the delay slot; a zero count skips the move entirely.
            bool branchCond_7 = ctx->GetU64(19) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // or $4, $17, $zero
            if (!branchCond_7)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw $2, 0($17)
                ctx->SetU64(31, 0x0025EE74UL);  // jal 0x00261f98
                // $18 takes the current buffer pointer; the source base in $16 is reloaded
                // separately below.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw $18, 0($2)
                sub_00261F98(ctx, ram);  // Call: sub_00261f98
                bool branchCond_8 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));  // or $16, $zero, $zero
                if (!branchCond_8)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw $2, 0($17)
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw $16, 0($2)
                }
                ctx->SetU64(31, 0x0025EE8CUL);  // jal 0x00261f98
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // or $4, $17, $zero
                sub_00261F98(ctx, ram);  // Call: sub_00261f98
                // Same argument layout as the copy path, with both addresses in the one buffer: it
                // moves the units after the span down over it.
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(19));  // subu $2, $2, $19
                ctx->SetS32(4, (int)ctx->GetU32(20) << 1);  // sll $4, $20, 1
                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(16));  // addu $3, $4, $16
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(20));  // subu $2, $2, $20
                ctx->SetS32(5, (int)ctx->GetU32(19) << 1);  // sll $5, $19, 1
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(18));  // addu $4, $4, $18
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(3));  // addu $5, $5, $3
                ctx->SetU64(31, 0x0025EEB0UL);  // jal 0x0047c384
                ctx->SetS32(6, (int)ctx->GetU32(2) << 1);  // sll $6, $2, 1
                sub_0047C384(ctx, ram);  // Call: sub_0047c384
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw $3, 0($17)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));  // lw $2, 4($3)
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(19));  // subu $2, $2, $19
                // Record word 4 is lowered by the clamped count.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));  // sw $2, 4($3)
            }
            // All paths join here with the holder pointing at the current record.
            block_31:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw $2, 0($17)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw $16, 0($2)
            // With a null buffer pointer, no zero halfword is written; $2 is preset to the holder
            // for the return.
            bool branchCond_9 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));  // or $2, $17, $zero
            if (!branchCond_9)
            {
                ctx->SetU64(31, 0x0025EED8UL);  // jal 0x00261f98
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // or $4, $17, $zero
                sub_00261F98(ctx, ram);  // Call: sub_00261f98
                // Terminator address = buffer + returned value × 2, e.g. 6 units gives buffer +
                // 12.
                ctx->SetS32(2, (int)ctx->GetU32(2) << 1);  // sll $2, $2, 1
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));  // addu $2, $2, $16
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(0));  // sh $0, 0($2)
                // $2 is reloaded because the call replaced it.
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));  // or $2, $17, $zero
            }
            // Restores the saved registers from the same offsets used at entry before the frame is
            // released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));  // lq $16, 96($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));  // lq $17, 80($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));  // lq $18, 64($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));  // lq $19, 48($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // lq $20, 32($29)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq $21, 16($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld $31, 0($29)
            ctx->SetS32(29, (ctx->GetS32(29) + 112));  // addiu $29, $29, 112
            // Control passes back through the dispatcher using the restored return address, with
            // the holder address in $2.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $31
        }
    }
}
