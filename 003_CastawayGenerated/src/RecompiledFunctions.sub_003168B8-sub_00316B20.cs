/*
 * Three routines run MIPS instruction sequences against guest registers held in a CpuContext and
 * guest memory in ram, following the MIPS calling convention: arguments arrive in $4–$6, results
 * return in $2, $29 is the stack pointer and $31 the return address. sub_003168B8 finds an element
 * through sub_0040D9C0 and sub_00455258, maps it through sub_00412B08, and adds the mapped word to
 * a caller-supplied array of 32-bit words when it is not already there. sub_003169D8 either runs
 * sub_003168B8 once on its first argument or walks items produced by sub_0021B880, running it on
 * each item whose halfword key matches, and collects the processed items in an optional second
 * array. sub_00316B20 branches on a state word at offset 3384 of its first argument and drives
 * several table-dispatched calls through RuntimeDispatcher.CallIndirect. Each routine saves the
 * callee-saved registers it uses in its own frame and restores them before handing $31 to
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in $4 (kept in $17) and a word-array header in $5 (kept in $16),
    /// whose words at offsets 0, 4 and 8 are read as start, end and limit pointers; $2 is not set
    /// to a defined result here, and the caller in this document does not read it afterward.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_003168B8(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this routine's entry address, the
        // whole body is skipped, including the prologue, so no frame is built and nothing is
        // restored.
        if (RuntimeDispatcher.CheckEntry(3238072U, ctx, ram)) return;
        // Reserves a 64-byte frame: $16 at 48, $17 at 32, $31 at 16; the word at 0 receives an
        // index through the pointer passed to sub_00455258, and the word at 4 keeps the value to
        // add.
        ctx->SetS32(29, ctx->GetS32(29) + -64); // addiu $29, $29, -64
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16)); // sq $16, 48($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17)); // sq $17, 32($29)
        // The arguments move into callee-saved $16 and $17 so they survive the calls below, which
        // are free to overwrite $4 and $5.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // addu $16, $5, $0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // addu $17, $4, $0
        // $4 and $5 are each built from an upper-half load plus a low-half add or OR into the two
        // constant arguments of sub_0040D9C0; for $4, 5832704 plus the signed -9800 gives 5822904.
        ctx->SetS32(5, 204668928); // lui $5, 3123
        ctx->SetS32(4, 5832704); // lui $4, 89
        ctx->SetU64(5, ctx->GetU64(5) | 56129); // ori $5, $5, 56129
        // The return address is saved before $31 is overwritten by the first call's link value.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31)); // sd $31, 16($29)
        // $31 gets the address after the call and its delay slot, and the delay-slot instruction,
        // here the last adjustment of $4, runs before the call as it does on the hardware.
        ctx->SetU64(31, 3238116); // jal 0x40d9c0
        ctx->SetS32(4, ctx->GetS32(4) + -9800); // addiu $4, $4, -9800
        sub_0040D9C0(ctx, ram);
        // A zero result from sub_0040D9C0 ends the routine without touching the array; each early
        // exit restores $16 itself before joining the common epilogue.
        if (ctx->GetU64(2) == ctx->GetU64(0)) // beq $2, $0
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $16, 48($29)
        }
        else
        {
            // The word at offset 132 of the object is a second required input; zero there also
            // ends the routine.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132)); // lw $5, 132($17)
            if (ctx->GetU64(5) == ctx->GetU64(0)) // beq $5, $0
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $16, 48($29)
            }
            else
            {
                // sub_00455258 receives the lookup result, the offset-132 word and, in $6, the
                // address of the frame word at 0, which is read back afterward as an index.
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu $4, $2, $0
                ctx->SetU64(31, 3238148); // jal 0x455258
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0)); // addu $6, $29, $0
                sub_00455258(ctx, ram);
                // The zero test is taken before $4 is cleared, so $4 stays 0 unless every step of
                // the lookup succeeds.
                bool b = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // addu $4, $0, $0
                if (!b) // bne $2, $0
                {
                    // The word at offset 8 of the returned record is the base of a 32-bit array;
                    // the frame word at 0 is loaded even when that base is zero but is only used
                    // when it is not.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8)); // lw $3, 8($2)
                    bool c = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $2, 0($29)
                    if (!c) // beq $3, $0
                    {
                        // The index is scaled by 4 into a byte offset; index 3 reads the word 12
                        // bytes past the base.
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2); // sll $2, $2, 2
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu $2, $2, $3
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw $4, 0($2)
                    }
                }
                // A zero element, whether missing or stored as zero, ends the routine.
                if (ctx->GetU64(4) == ctx->GetU64(0)) // beq $4, $0
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $16, 48($29)
                }
                else
                {
                    // The element is mapped through sub_00412B08 with 1 in $5, and the result is
                    // saved at frame offset 4 because $2 is reused during the search below.
                    ctx->SetU64(31, 3238196); // jal 0x412b08
                    ctx->SetS32(5, 1); // addiu $5, $0, 1
                    sub_00412B08(ctx, ram);
                    // The element count is (end − start) shifted right arithmetically by 2; with
                    // start 4096 and end 4108 that is 12 bytes, or 3 words. $6 is the running
                    // index and $8 the found flag, both starting at 0.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $4, 0($16)
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // addu $6, $0, $0
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)); // lw $3, 4($16)
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // addu $8, $0, $0
                    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4)); // subu $3, $3, $4
                    ctx->SetS32(7, ctx->GetS32(3) >> 2); // sra $7, $3, 2
                    bool d = ctx->GetS64(7) <= ctx->GetS64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2)); // sw $2, 4($29)
                    // A count of zero or less skips the search, leaving $8 at 0 so the value is
                    // added.
                    if (!d) // bgtz $7
                    {
                        // Index 0 is compared before the loop; on a mismatch the loop starts at
                        // index 1 and compares against $5, which keeps the mapped value while $2
                        // serves the bounds test.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw $3, 0($4)
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // addu $5, $2, $0
                        if (ctx->GetU64(3) == ctx->GetU64(5)) // beq $3, $5
                        {
                            ctx->SetS32(8, 1);
                        }
                        else
                        {
                            ctx->SetS32(6, ctx->GetS32(6) + 1); // addiu $6, $6, 1
                            do
                            {
                                // The loop exits when the index reaches the count, with $8 still
                                // 0, or when a word equals the mapped value, setting $8 to 1; each
                                // pass reloads the start pointer from offset 0 of the header.
                                ctx->SetU64(2, (ctx->GetS64(6) < ctx->GetS64(7) ? 1UL : 0UL)); // slt $2, $6, $7
                                bool e = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(3, (int)ctx->GetU32(6) << 2); // sll $3, $6, 2
                                if (e) break; // beq $2, $0
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $2, 0($16)
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu $2, $2, $3
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw $4, 0($2)
                                if (ctx->GetU64(4) == ctx->GetU64(5)) // beq $4, $5
                                {
                                    ctx->SetS32(8, 1); // addiu $8, $0, 1
                                    break;
                                }
                                ctx->SetS32(6, ctx->GetS32(6) + 1); // addiu $6, $6, 1
                            }
                            while (true);
                        }
                    }
                    // A value already present leaves the array unchanged.
                    if (!(ctx->GetU64(8) == ctx->GetU64(0))) // bne $8, $0
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $16, 48($29)
                    }
                    else
                    {
                        // End is compared unsigned against limit; when end is below limit, the
                        // saved value is written at the old end and end advances by 4 bytes.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)); // lw $5, 4($16)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)); // lw $2, 8($16)
                        ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL)); // sltu $2, $5, $2
                        bool f = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(6, ctx->GetS32(29) + 4); // addiu $6, $29, 4
                        if (!f) // bne $2, $0
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)); // lw $3, 4($29)
                            ctx->SetS32(2, ctx->GetS32(5) + 4); // addiu $2, $5, 4
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2)); // sw $2, 4($16)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3)); // sw $3, 0($5)
                        }
                        else
                        {
                            // Otherwise sub_00172628 receives the header in $4, the current end
                            // pointer still in $5 and, in $6, the address of the frame word
                            // holding the value.
                            ctx->SetU64(31, 3238340); // jal 0x172628
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $4, $16, $0
                            sub_00172628(ctx, ram);
                        }
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $16, 48($29)
                    }
                }
            }
        }
        // Restores $17 and $31 and releases the 64-byte frame; $16 was already restored on
        // whichever path reached here.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $17, 32($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)); // ld $31, 16($29)
        ctx->SetS32(29, ctx->GetS32(29) + 64); // addiu $29, $29, 64
        // Control leaves through RuntimeDispatcher.OnReturn with the restored return address
        // instead of a direct return.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in $4, an array header in $5 (kept in $18) that is forwarded as the array
    /// sub_003168B8 adds to, and an optional second array header in $6 (kept in $16) that collects
    /// each processed object; a zero $6 skips collecting. The mode is chosen by the word at offset
    /// 192 of the record that offset 56 of the object points to.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_003169D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3238360U, ctx, ram)) return;
        // Builds a 96-byte frame saving $16–$19 and $31; the word at 0 holds the current item of
        // the walk and the word at 4 the first argument, so both can be passed by address to
        // sub_00242DD0.
        ctx->SetS32(29, ctx->GetS32(29) + -96); // addiu $29, $29, -96
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0)); // addu $7, $4, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16)); // sq $16, 80($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18)); // sq $18, 48($29)
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0)); // addu $16, $6, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17)); // sq $17, 64($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19)); // sq $19, 32($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31)); // sd $31, 16($29)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 56)); // lw $3, 56($7)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4)); // sw $4, 4($29)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 192)); // lw $2, 192($3)
        bool b = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // addu $18, $5, $0
        // A zero word at offset 192 selects the walk; a non-zero word processes only the first
        // argument, further down.
        if (!b) // beq $2, $0
        {
            // $19 takes the sign-extended halfword at offset 20 of the record as the key walked
            // items must match, and $17 loads a word from guest address 5308416 − 22884 = 5285532,
            // reached by adding the unsigned offset 4294944412, which wraps modulo 2^32.
            ctx->SetS32(2, 5308416); // lui $2, 81
            ctx->SetS32(19, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 20)); // lh $19, 20($3)
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412)); // lw $17, -22884($2)
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // addu $5, $0, $0
            // sub_0021B880 is called with $17 and the previous item in $5, 0 on the first call;
            // its result goes to frame offset 0 so it survives the calls made for each item.
            ctx->SetU64(31, 3238436); // jal 0x21b880
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu $4, $17, $0
            sub_0021B880(ctx, ram);
            bool c = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2)); // sw $2, 0($29)
            if (!c) // bne $2, $0
            {
                bool i;
                do
                {
                    // Each item's record at its offset 56 supplies the halfword key; both sides
                    // are sign-extended loads, so the 64-bit comparison with $19 matches equal
                    // 16-bit keys.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $4, 0($29)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56)); // lw $3, 56($4)
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 20)); // lh $2, 20($3)
                    bool d = !(ctx->GetU64(2) == ctx->GetU64(19));
                    // $5 is loaded with the current item on every path so the next sub_0021B880
                    // call continues from it.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $5, 0($29)
                    if (!d) // bne $2, $19
                    {
                        // A matching item is processed only when its record's word at offset 192
                        // is non-zero and sub_001D9E30, given the item and the first argument from
                        // frame offset 4, returns non-zero.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 192)); // lw $2, 192($3)
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) // bne $2, $0
                        {
                            ctx->SetU64(31, 3238488); // jal 0x1d9e30
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)); // lw $5, 4($29)
                            sub_001D9E30(ctx, ram);
                            bool e = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $4, 0($29)
                            if (!e) // bne $2, $0
                            {
                                // Runs sub_003168B8 on the item with the $18 array, then, when $16
                                // is non-zero, adds the item itself to the $16 array with the same
                                // end/limit test used in sub_003168B8.
                                ctx->SetU64(31, 3238504); // jal 0x3168b8
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // addu $5, $18, $0
                                sub_003168B8(ctx, ram);
                                bool f = ctx->GetU64(16) == ctx->GetU64(0);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $5, 0($29)
                                if (!f) // beq $16, $0
                                {
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)); // lw $5, 4($16)
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)); // lw $2, 8($16)
                                    // When end is below limit, the item from frame offset 0 is
                                    // written at the old end and end advances by 4; otherwise
                                    // sub_00242DD0 gets the header in $4, the end pointer in $5
                                    // and the address of frame offset 0 in $6.
                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL)); // sltu $2, $5, $2
                                    bool g = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $3, 0($29)
                                    if (!g) // bne $2, $0
                                    {
                                        ctx->SetS32(2, ctx->GetS32(5) + 4); // addiu $2, $5, 4
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2)); // sw $2, 4($16)
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3)); // sw $3, 0($5)
                                    }
                                    else
                                    {
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $4, $16, $0
                                        ctx->SetU64(31, 3238560); // jal 0x242dd0
                                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0)); // addu $6, $29, $0
                                        sub_00242DD0(ctx, ram);
                                    }
                                    // $5 is reset to the current item because adding it overwrote
                                    // $5.
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $5, 0($29)
                                }
                            }
                            else
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $5, 0($29)
                            }
                        }
                    }
                    // The walk continues while sub_0021B880 returns non-zero; each result replaces
                    // the frame word at 0.
                    ctx->SetU64(31, 3238572); // jal 0x21b880
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu $4, $17, $0
                    sub_0021B880(ctx, ram);
                    i = !(ctx->GetU64(2) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2)); // sw $2, 0($29)
                }
                while (i);
            }
        }
        else
        {
            // In this mode only the first argument, copied to $7 at entry, is processed:
            // sub_003168B8 runs on it with the $18 array, without the key or sub_001D9E30 checks.
            ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0)); // addu $4, $7, $0
            ctx->SetU64(31, 3238600); // jal 0x3168b8
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // addu $5, $18, $0
            sub_003168B8(ctx, ram);
            // When $16 is non-zero the first argument, read back from frame offset 4, is added; if
            // end has reached the limit, sub_00242DD0 receives the header, the end pointer and the
            // address of that frame word.
            if (!(ctx->GetU64(16) == ctx->GetU64(0))) // beq $16, $0
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)); // lw $5, 4($16)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)); // lw $2, 8($16)
                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL)); // sltu $2, $5, $2
                bool k = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(6, ctx->GetS32(29) + 4); // addiu $6, $29, 4
                if (!k) // bne $2, $0
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)); // lw $3, 4($29)
                    ctx->SetS32(2, ctx->GetS32(5) + 4); // addiu $2, $5, 4
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2)); // sw $2, 4($16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3)); // sw $3, 0($5)
                }
                else
                {
                    ctx->SetU64(31, 3238656); // jal 0x242dd0
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $4, $16, $0
                    sub_00242DD0(ctx, ram);
                }
            }
        }
        // Restores $16–$19 and $31 and releases the 96-byte frame before handing control to
        // RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq $16, 80($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $17, 64($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $18, 48($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $19, 32($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)); // ld $31, 16($29)
        ctx->SetS32(29, ctx->GetS32(29) + 96); // addiu $29, $29, 96
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in $4 (kept in $17), a second object in $5 (kept in $16) and a selector in
    /// $6 (kept in $19), acts according to the state word at offset 3384 of the first object, and
    /// returns 0 in $2 on every path.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00316B20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3238688U, ctx, ram)) return;
        // Builds a 112-byte frame saving $16–$20 and $31; the word at 0 holds the first object
        // across the table-dispatched calls. $20 is set to 1 for comparisons with the state word
        // and with the word at offset 204 below.
        ctx->SetS32(29, ctx->GetS32(29) + -112); // addiu $29, $29, -112
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16)); // sq $16, 96($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17)); // sq $17, 80($29)
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // addu $16, $5, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19)); // sq $19, 48($29)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // addu $17, $4, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20)); // sq $20, 32($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31)); // sd $31, 16($29)
        ctx->SetS32(20, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18)); // sq $18, 64($29)
        // State 1 calls sub_00316CD8 and then clears the state to 0; state 2 runs the dispatch
        // below; any other state does nothing.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 3384)); // lw $18, 3384($17)
        bool b = ctx->GetU64(18) == ctx->GetU64(20);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0)); // addu $19, $6, $0
        if (!b) // bne $18, $20
        {
            ctx->SetS32(2, 2); // addiu $2, $0, 2
            if (ctx->GetU64(18) == ctx->GetU64(2)) // beq $18, $2
            {
                // Table-dispatched call: the word at offset 40 of the second object points to a
                // table whose signed halfword at 48 is added to the object to form $4 and whose
                // word at 52 is the target given to RuntimeDispatcher.CallIndirect. The same entry
                // is called again in two branches below.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40)); // lw $3, 40($16)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48)); // lh $4, 48($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52)); // lw $2, 52($3)
                uint e = ctx->GetU32(2);
                ctx->SetU64(31, 3238796); // jal $2 + 0x0
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
                RuntimeDispatcher.CallIndirect(e, ctx, ram);
                // A zero result takes the offset-3400 path; a non-zero result acts according to
                // whether the selector is unsigned below 2.
                bool f = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetU64(19) < 2UL ? 1UL : 0UL)); // sltiu $2, $19, 2
                if (!f) // bne $2, $0
                {
                    // The selector is stored at offset 3400 and read back as a pointer; when the
                    // word at offset 204 it addresses equals 1, sub_00316EF8 receives the first
                    // object and that pointer, and offset 3400 is cleared to 0 afterward either
                    // way.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 3400, ctx->GetU32(19)); // sw $19, 3400($17)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 3400)); // lw $2, 3400($17)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 204)); // lw $3, 204($2)
                    if (ctx->GetU64(3) == ctx->GetU64(20)) // beq $3, $20
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 3400)); // lw $5, 3400($17)
                        ctx->SetU64(31, 3238836); // jal 0x316ef8
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu $4, $17, $0
                        sub_00316EF8(ctx, ram);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 3400, ctx->GetU32(0)); // sw $0, 3400($17)
                }
                else if (!(ctx->GetU64(2) == ctx->GetU64(0))) // bne $2, $0
                {
                    // Selector 0 or 1: the entry is called again, and its result is kept in $16
                    // and passed with the selector to sub_00348CE8.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40)); // lw $3, 40($16)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48)); // lh $4, 48($3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52)); // lw $2, 52($3)
                    uint g = ctx->GetU32(2);
                    ctx->SetU64(31, 3238876); // jal $2 + 0x0
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
                    RuntimeDispatcher.CallIndirect(g, ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // addu $16, $2, $0
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0)); // addu $5, $19, $0
                    ctx->SetU64(31, 3238892); // jal 0x348ce8
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $4, $16, $0
                    sub_00348CE8(ctx, ram);
                    // The first object is saved at frame offset 0, and $5 becomes -1: the
                    // upper-half load gives -65536 sign-extended to 64 bits, and ORing 65535 sets
                    // the low 16 bits, leaving all bits set.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(17)); // sw $17, 0($29)
                    ctx->SetS32(5, -65536); // lui $5, 65535
                    ctx->SetU64(5, ctx->GetU64(5) | 65535); // ori $5, $5, 65535
                    // The first object's own table, at its offset 0, supplies two entries: the
                    // halfword at 16 and word at 20 form a call made with $5 = -1, and the
                    // halfword at 24 and word at 28 form a call made with the object, reread from
                    // frame offset 0, in $5.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $3, 0($17)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)); // lh $4, 16($3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)); // lw $2, 20($3)
                    uint h = ctx->GetU32(2);
                    ctx->SetU64(31, 3238924); // jal $2 + 0x0
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // addu $4, $17, $4
                    RuntimeDispatcher.CallIndirect(h, ctx, ram);
                    // Between those two calls the word at offset 1900 of the object returned by
                    // the table entry is decremented by one.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1900)); // lw $3, 1900($16)
                    ctx->SetS32(3, ctx->GetS32(3) + -1); // addiu $3, $3, -1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1900, ctx->GetU32(3)); // sw $3, 1900($16)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $5, 0($29)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw $3, 0($5)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)); // lh $4, 24($3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)); // lw $2, 28($3)
                    uint i = ctx->GetU32(2);
                    ctx->SetU64(31, 3238960); // jal $2 + 0x0
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu $4, $5, $4
                    RuntimeDispatcher.CallIndirect(i, ctx, ram);
                }
                else if (ctx->GetU64(19) == ctx->GetU64(18)) // beq $19, $18
                {
                    // Selector equal to the state value 2 runs the same sequence, except that the
                    // returned object goes to sub_00145160 with 2 in $5 and the word decremented
                    // is at offset 284. Selectors of 3 or more skip all three branches.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40)); // lw $3, 40($16)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48)); // lh $4, 48($3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52)); // lw $2, 52($3)
                    uint j = ctx->GetU32(2);
                    ctx->SetU64(31, 3238996); // jal $2 + 0x0
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
                    RuntimeDispatcher.CallIndirect(j, ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // addu $16, $2, $0
                    ctx->SetS32(5, 2); // addiu $5, $0, 2
                    ctx->SetU64(31, 3239012); // jal 0x145160
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $4, $16, $0
                    sub_00145160(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(17)); // sw $17, 0($29)
                    ctx->SetS32(5, -65536); // lui $5, 65535
                    ctx->SetU64(5, ctx->GetU64(5) | 65535); // ori $5, $5, 65535
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $3, 0($17)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)); // lh $4, 16($3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)); // lw $2, 20($3)
                    uint k = ctx->GetU32(2);
                    ctx->SetU64(31, 3239044); // jal $2 + 0x0
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // addu $4, $17, $4
                    RuntimeDispatcher.CallIndirect(k, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 284)); // lw $3, 284($16)
                    ctx->SetS32(3, ctx->GetS32(3) + -1); // addiu $3, $3, -1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 284, ctx->GetU32(3)); // sw $3, 284($16)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $5, 0($29)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw $3, 0($5)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)); // lh $4, 24($3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)); // lw $2, 28($3)
                    uint l = ctx->GetU32(2);
                    ctx->SetU64(31, 3239080); // jal $2 + 0x0
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu $4, $5, $4
                    RuntimeDispatcher.CallIndirect(l, ctx, ram);
                }
                // Every state-2 path, unmatched selectors included, ends with sub_00347420 on the
                // first object.
                ctx->SetU64(31, 3239088); // jal 0x347420
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu $4, $17, $0
                sub_00347420(ctx, ram);
            }
        }
        else
        {
            // sub_00316CD8 gets the first object and the selector; clearing offset 3384 afterward
            // means a later call on the same object takes this path again only if the state is set
            // back to 1.
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0)); // addu $5, $19, $0
            ctx->SetU64(31, 3238772); // jal 0x316cd8
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu $4, $17, $0
            sub_00316CD8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 3384, ctx->GetU32(0)); // sw $0, 3384($17)
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); // lq $16, 96($29)
        // $2 is cleared here on every path, so the routine always returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu $2, $0, $0
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq $17, 80($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $18, 64($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $19, 48($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $20, 32($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)); // ld $31, 16($29)
        ctx->SetS32(29, ctx->GetS32(29) + 112); // addiu $29, $29, 112
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
