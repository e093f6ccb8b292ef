/*
 * Inserts one 20-byte element into a growable array whose header, at the address in register 4,
 * holds begin, end and capacity-end pointers at offsets 0, 4 and 8. Register 5 gives the insertion
 * position and register 6 points to the value to copy. When end differs from capacity-end, the
 * elements from the position onward move up one slot in place and the value is written at the
 * position. Otherwise a new base is taken from the register 2 result of sub_003C0748 with room for
 * twice the element count, or one element when the array is empty. The prefix, the value and the
 * suffix are copied there, sub_003C0540 is handed the old begin pointer when it is non-null, and
 * the header is rewritten. Elements are copied as two unaligned doublewords plus one word, so
 * element addresses need no 8-byte alignment.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Registers 4, 5 and 6 hold 32-bit guest addresses into ram: the array header, the insertion
    /// position and the source element. Registers 16–20 and 31 are saved on a 0x60-byte frame and
    /// restored before returning through OnReturn.
    /// </summary>
    public static unsafe void sub_001D5C08(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped before the frame is made, so no
        // register or memory is changed here.
        if (RuntimeDispatcher.CheckEntry(0x001D5C08, ctx, ram))
        {
            return;
        }
        // Opens a 0x60-byte frame: the five 128-bit saves go at 0x10–0x50 and the return address
        // at 0x0, matching the restores at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -0x60);
        // Saves registers 16–20 as full 128-bit values because the body overwrites them. Register
        // 31 is saved because the reallocating path sets it before each call.
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 80u)), ctx->GetVec(16));        // sdc2 $2, 0x50($29)
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 64u)), ctx->GetVec(17));        // sdc2 $1, 0x40($29)
        // Register 16 keeps the insertion position and register 17 the header address for the rest
        // of the function; both are read again after the calls below.
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));        // daddu $16, $5, $0
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 48u)), ctx->GetVec(18));        // sdc2 $26, 0x30($29)
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));        // daddu $17, $4, $0
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 32u)), ctx->GetVec(19));        // sdc2 $27, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 16u)), ctx->GetVec(20));        // sdc2 $28, 0x10($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));        // sd $31, 0x0($29)
        // Loads end and capacity-end. Equal values mean there is no spare slot, which selects the
        // reallocating path in the else branch.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 4u)))));        // lw $4, 0x4($17)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 8u)))));        // lw $2, 0x8($17)
        {
            bool branchTaken = (ctx->GetU64(4) == ctx->GetU64(2));
            // Register 18 keeps the source pointer. It is set before the branch so both paths can
            // use it.
            ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));        // daddu $18, $6, $0
            if (!branchTaken)
            {
                // Chooses where to read the value after the shift. If the source lies at or after
                // the position and before the old end, the shift moves it up one slot, so register
                // 5 becomes source+20. Example: position 0x1000, end 0x1028 and source 0x1014 give
                // 0x1028. A source below the position, or at or past the end, is used unchanged.
                ctx->SetU64(2, ((ctx->GetU64(18) < ctx->GetU64(16)) ? 1UL : 0UL));        // sltu $2, $18, $16
                {
                    bool branchTaken_1 = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));        // daddu $5, $18, $0
                    if (!branchTaken_1)
                    {
                        ctx->SetU64(2, ((ctx->GetU64(18) < ctx->GetU64(4)) ? 1UL : 0UL));        // sltu $2, $18, $4
                        ctx->SetS32(5, ctx->GetS32(18) + 0x14);        // addiu $5, $18, 0x14
                        {
                            bool branchTaken_2 = (ctx->GetU64(2) == ctx->GetU64(0));
                            if (branchTaken_2)
                            {
                                ctx->SetU64(5, ctx->GetU64(18));        // daddu $5, $18, $0
                            }
                        }
                    }
                }
                // Copies the last element, at end-20, into the spare slot at end; offsets -20, -12
                // and -4 cover its two doublewords and its trailing word. Doing this first leaves
                // the loop below moving elements only within the old range.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 0xFFFFFFF3u);        // ldl $2, -13($4)
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 0xFFFFFFECu);        // ldr $2, -20($4)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 0xFFFFFFFBu);        // ldl $3, -5($4)
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 0xFFFFFFF4u);        // ldr $3, -12($4)
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4) + 0xFFFFFFFCu)))));        // lw $6, -4($4)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7u);        // sdl $2, 0x7($4)
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4));        // sdr $2, 0x0($4)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 15u);        // sdl $3, 0xF($4)
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 8u);        // sdr $3, 0x8($4)
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4) + 16u)), ctx->GetU32(6));        // sw $6, 0x10($4)
                // Register 3 starts at the old end and register 2 one element below it. If that
                // element is already the one at the insertion position, nothing more needs moving.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 4u)))));        // lw $2, 0x4($17)
                ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));        // daddu $3, $2, $0
                ctx->SetS32(2, ctx->GetS32(2) + -20);        // addiu $2, $2, -20
                {
                    bool branchTaken_3 = (ctx->GetU64(2) == ctx->GetU64(16));
                    if (!branchTaken_3)
                    {
                        bool condition;
                        do
                        {
                            // Moves elements up one slot from the back toward the position, so
                            // each source is read before its overlapping destination is
                            // overwritten; the loop stops when register 2 reaches the position.
                            // Example: with position 0x1000 and end 0x1028, one pass moves 0x1000
                            // to 0x1014 after 0x1014 was copied to 0x1028 above.
                            ctx->SetS32(3, ctx->GetS32(3) + -20);        // addiu $3, $3, -20
                            ctx->SetS32(2, ctx->GetS32(2) + -20);        // addiu $2, $2, -20
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7u);        // ldl $8, 0x7($2)
                            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2));        // ldr $8, 0x0($2)
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 15u);        // ldl $4, 0xF($2)
                            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 8u);        // ldr $4, 0x8($2)
                            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 16u)))));        // lw $6, 0x10($2)
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7u);        // sdl $8, 0x7($3)
                            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3));        // sdr $8, 0x0($3)
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 15u);        // sdl $4, 0xF($3)
                            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 8u);        // sdr $4, 0x8($3)
                            condition = (ctx->GetU64(2) != ctx->GetU64(16));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(3) + 16u)), ctx->GetU32(6));        // sw $6, 0x10($3)
                        }        // bne $2, $16, L_001d5d14
                        while (condition);
                    }
                }
                // Writes the source element chosen in register 5 into the slot at the insertion
                // position.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7u);        // ldl $8, 0x7($5)
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));        // ldr $8, 0x0($5)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 15u);        // ldl $2, 0xF($5)
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 8u);        // ldr $2, 0x8($5)
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(5) + 16u)))));        // lw $3, 0x10($5)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 7u);        // sdl $8, 0x7($16)
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16));        // sdr $8, 0x0($16)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 15u);        // sdl $2, 0xF($16)
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 8u);        // sdr $2, 0x8($16)
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 16u)), ctx->GetU32(3));        // sw $3, 0x10($16)
                // Advances the stored end by one element, 20 bytes. Capacity-end stays as it was.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 4u)))));        // lw $2, 0x4($17)
                ctx->SetS32(2, ctx->GetS32(2) + 20);        // addiu $2, $2, 0x14
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17) + 4u)), ctx->GetU32(2));        // sw $2, 0x4($17)
            }
            else
            {
                // This path runs only when end equals capacity-end, so the element count computed
                // below is also the current capacity.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17))))));        // lw $2, 0x0($17)
                ctx->SetS32(3, -859045888);        // lui $3, 0xCCCC
                ctx->SetU64(3, (ctx->GetU64(3) | 52429u));        // ori $3, $3, 0xCCCD
                // The new capacity in elements defaults to 1 for an empty array. When the count is
                // non-zero, the doubled count in register 3 replaces it. Example: 3 elements give
                // 6.
                ctx->SetS32(20, 1);        // addiu $20, $0, 0x1
                // Count = (end - begin) / 20. The byte difference is multiplied by 0xCCCCCCCD
                // keeping only the low 32 bits, and because 5 × 0xCCCCCCCD wraps to 1, this
                // divides an exact multiple of 5 by 5; the arithmetic shift by 2 then divides by
                // 4. Example: 60 bytes give 12, then 3.
                ctx->SetS32(2, (ctx->GetS32(4) - ctx->GetS32(2)));        // subu $2, $4, $2
                long tmp = ((long)ctx->GetS32(2)) * ((long)ctx->GetS32(3));
                // LO and HI receive the low and high words of the 64-bit product, as the multiply
                // instruction leaves them; only the low word is used.
                ctx->LO = (ulong)(int)tmp; ctx->HI = (ulong)(int)(tmp >> 32);
                ctx->SetS32(2, ((int)tmp));        // mflo $2
                ctx->SetS32(2, ctx->GetS32(2) >> 2);        // sra $2, $2, 2
                ctx->SetS32(3, ((int)(ctx->GetU32(2) << 1)));        // sll $3, $2, 1
                {
                    bool branchTaken_5 = (ctx->GetU64(2) != ctx->GetU64(0));
                    if (branchTaken_5)
                    {
                        ctx->SetU64(20, ctx->GetU64(3));        // or $20, $3, $0
                    }
                }
                {
                    // The call is skipped only when register 20 is zero, and then register 19, the
                    // new base, is set to 0.
                    bool branchTaken_6 = (ctx->GetU64(20) == ctx->GetU64(0));
                    ctx->SetS32(4, 20);        // addiu $4, $0, 0x14
                    if (!branchTaken_6)
                    {
                        // Calls sub_003C0748 with register 4 holding capacity × 20 bytes, read
                        // from LO, and with registers 5–9 set to the fixed values below. Its
                        // register 2 result is kept in register 19 as the new base. Example:
                        // capacity 6 asks for 120 bytes.
                        ctx->SetS32(5, 4915200);        // lui $5, 0x4B
                        long tmp_1 = ((long)ctx->GetS32(20)) * ((long)ctx->GetS32(4));
                        ctx->LO = (ulong)(int)tmp_1; ctx->HI = (ulong)(int)(tmp_1 >> 32);
                        ctx->SetS32(8, 4915200);        // lui $8, 0x4B
                        ctx->SetS32(5, ctx->GetS32(5) + 19088);        // addiu $5, $5, 0x4A90
                        ctx->SetS32(8, ctx->GetS32(8) + 19096);        // addiu $8, $8, 0x4A98
                        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));        // daddu $6, $0, $0
                        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));        // daddu $7, $0, $0
                        ctx->SetU64(4, ctx->LO);        // mflo $4
                        // Register 31 receives a fixed guest address inside this function's range
                        // as the return address for the call.
                        ctx->SetU64(31, 1924432u);
                        ctx->SetS32(9, 209);        // addiu $9, $0, 0xD1
                        sub_003C0748(ctx, ram);
                        ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));        // daddu $19, $2, $0
                    }
                    else
                    {
                        ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));        // daddu $19, $0, $0
                    }
                }
                // Copies [begin, position) to the start of the new base in ascending order,
                // leaving register 2 at the slot for the new element. When the position equals
                // begin, nothing is copied and register 2 stays at the base.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17))))));        // lw $3, 0x0($17)
                {
                    bool branchTaken_8 = (ctx->GetU64(3) == ctx->GetU64(16));
                    ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0)));        // daddu $2, $19, $0
                    if (!branchTaken_8)
                    {
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));        // daddu $4, $16, $0
                        bool condition_1;
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 7u);        // ldl $5, 0x7($3)
                            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(3));        // ldr $5, 0x0($3)
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 15u);        // ldl $6, 0xF($3)
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 8u);        // ldr $6, 0x8($3)
                            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 16u)))));        // lw $7, 0x10($3)
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7u);        // sdl $5, 0x7($2)
                            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2));        // sdr $5, 0x0($2)
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 15u);        // sdl $6, 0xF($2)
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 8u);        // sdr $6, 0x8($2)
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(2) + 16u)), ctx->GetU32(7));        // sw $7, 0x10($2)
                            ctx->SetS32(3, ctx->GetS32(3) + 20);        // addiu $3, $3, 0x14
                            condition_1 = (ctx->GetU64(3) != ctx->GetU64(4));
                            ctx->SetS32(2, ctx->GetS32(2) + 20);        // addiu $2, $2, 0x14
                        }        // bne $3, $4, L_001d5dc0
                        while (condition_1);
                    }
                }
                // Copies the value from register 18 into its slot. This read comes before
                // sub_003C0540 is passed the old begin pointer.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 7u);        // ldl $3, 0x7($18)
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(18));        // ldr $3, 0x0($18)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 15u);        // ldl $4, 0xF($18)
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(18) + 8u);        // ldr $4, 0x8($18)
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(18) + 16u)))));        // lw $6, 0x10($18)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);        // sdl $3, 0x7($2)
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2));        // sdr $3, 0x0($2)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 15u);        // sdl $4, 0xF($2)
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 8u);        // sdr $4, 0x8($2)
                // Next copies [position, old end) into the slots after the new element. Register 2
                // finishes at the new end, which is then kept in register 16.
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));        // daddu $5, $16, $0
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(2) + 16u)), ctx->GetU32(6));        // sw $6, 0x10($2)
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 4u)))));        // lw $3, 0x4($17)
                {
                    bool branchTaken_9 = (ctx->GetU64(5) == ctx->GetU64(3));
                    ctx->SetS32(2, ctx->GetS32(2) + 20);        // addiu $2, $2, 0x14
                    if (!branchTaken_9)
                    {
                        bool condition_2;
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7u);        // ldl $8, 0x7($5)
                            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));        // ldr $8, 0x0($5)
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 15u);        // ldl $4, 0xF($5)
                            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(5) + 8u);        // ldr $4, 0x8($5)
                            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(5) + 16u)))));        // lw $6, 0x10($5)
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7u);        // sdl $8, 0x7($2)
                            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(2));        // sdr $8, 0x0($2)
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 15u);        // sdl $4, 0xF($2)
                            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 8u);        // sdr $4, 0x8($2)
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(2) + 16u)), ctx->GetU32(6));        // sw $6, 0x10($2)
                            ctx->SetS32(5, ctx->GetS32(5) + 20);        // addiu $5, $5, 0x14
                            condition_2 = (ctx->GetU64(5) != ctx->GetU64(3));
                            ctx->SetS32(2, ctx->GetS32(2) + 20);        // addiu $2, $2, 0x14
                        }        // bne $5, $3, L_001d5ec4
                        while (condition_2);
                    }
                }
                // Register 4 keeps the old begin for the call below. The following loop only steps
                // register 3 through the old range in 20-byte steps while it is below the old end,
                // and it reads and writes no memory.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17))))));        // lw $3, 0x0($17)
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));        // daddu $16, $2, $0
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 4u)))));        // lw $5, 0x4($17)
                ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL));        // sltu $2, $3, $5
                {
                    bool branchTaken_10 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));        // daddu $4, $3, $0
                    if (!branchTaken_10)
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 20);        // addiu $3, $3, 0x14
                        {
                            bool condition_3;
                            do
                            {
                                ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL));        // sltu $2, $3, $5
                                condition_3 = (ctx->GetU64(2) != ctx->GetU64(0));
                                ctx->SetS32(3, ctx->GetS32(3) + 20);        // addiu $3, $3, 0x14
                            }
                            while (condition_3);
                        }
                    }
                }
                {
                    // sub_003C0540 is called with the old begin only when that pointer is
                    // non-null. Register 2 is reloaded with 20 after the call, so the multiply
                    // below does not depend on what the call leaves there.
                    bool branchTaken_11 = (ctx->GetU64(4) == ctx->GetU64(0));
                    ctx->SetS32(2, 20);        // addiu $2, $0, 0x14
                    if (!branchTaken_11)
                    {
                        ctx->SetU64(31, 1924696u);
                        sub_003C0540(ctx, ram);
                        ctx->SetS32(2, 20);        // addiu $2, $0, 0x14
                    }
                }
                // Rewrites the header: end becomes the new end, begin the new base, and
                // capacity-end the base plus capacity × 20. Example: base 0x2000 with capacity 6
                // gives capacity-end 0x2078.
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17) + 4u)), ctx->GetU32(16));        // sw $16, 0x4($17)
                long tmp_2 = ((long)ctx->GetS32(20)) * ((long)ctx->GetS32(2));
                ctx->LO = (ulong)(int)tmp_2; ctx->HI = (ulong)(int)(tmp_2 >> 32);
                ctx->SetS32(3, ((int)tmp_2));        // mflo $3
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17))), ctx->GetU32(19));        // sw $19, 0x0($17)
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(19));        // addu $2, $3, $19
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17) + 8u)), ctx->GetU32(2));        // sw $2, 0x8($17)
            }
        }
        // Restores registers 16–20 as 128-bit values and the return address from the frame, and
        // pops the 0x60 bytes. Control then passes to OnReturn with that return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 80u))));        // lqc2 $2, 0x50($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 64u))));        // lqc2 $1, 0x40($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 48u))));        // lqc2 $26, 0x30($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 32u))));        // lqc2 $27, 0x20($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 16u))));        // lqc2 $28, 0x10($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29)))));        // ld $31, 0x0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 0x60);        // addiu $29, $29, 0x60
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));        // jr $31
    }
}
