/*
 * Feeds every 32-bit element of the object passed in $4 into a helper object, writes the helper's
 * resulting list of words into the object passed in $5, then stores one byte per source element
 * into that second object, each byte mapped through the helper. It returns 1 in $2 when this runs
 * and 0 when a check fails. The checks are: both pointers non-zero, neither object's byte at
 * offset 24 equal to 143, first object's byte at 26 equal to 32 and second's equal to 8, the
 * helper's setup call returning non-zero, and equal halfwords at offsets 16 and 18. The helper
 * comes from the sub_003BD250, sub_003BFC60 and sub_003BEF70 chain and is kept in $19. Indirect
 * calls read a table pointer at the object's first word (helper) or offset 36 (others); each entry
 * has a signed halfword added to the object address to form $4, then a call target word.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Recompiled function code.</summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in $4 and $5 and the result leaves in $2. Registers $16–$23, $30 and $31
    /// are saved in the frame and restored before returning, so callers see them unchanged.
    /// </summary>
    public static unsafe void sub_0045E5C8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true the whole body is skipped, including frame setup, so
        // nothing below has run and no stack adjustment needs undoing.
        if (RuntimeDispatcher.CheckEntry(0x0045E5C8u, ctx, ram)) return;
        // Reserves a 224-byte frame. Offsets 0–3 are a 4-byte element buffer, 16 and 20 receive
        // outputs from two indirect calls, 24–48 hold locals, 64 holds $31 and 80–208 hold the
        // saved 128-bit registers.
        ctx->SetS32(29, ctx->GetS32(29) + -224); // addiu $29, $29, -0xe0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(22)); // sq $22, 112($29)
        // The first argument is kept at sp+24 because $4 is overwritten by every call; later code
        // reloads it from here each time it needs the first object.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(4)); // sw $4, 24($29)
        // The second object is kept in $22, a register saved in the frame, so it survives the many
        // calls below.
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0)); // addu $22, $5, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(16)); // sq $16, 208($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(17)); // sq $17, 192($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(18)); // sq $18, 176($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(19)); // sq $19, 160($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(20)); // sq $20, 144($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(21)); // sq $21, 128($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(23)); // sq $23, 96($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(30)); // sq $30, 80($29)
        // The null test on $4 is evaluated here but acted on after the $31 store, so the frame is
        // fully saved on every path before any early exit.
        bool sourceIsNull = ctx->GetU64(4) == ctx->GetU64(0); // beq $4, $0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31)); // sd $31, 64($29)
        // Stays false on every failing path, which selects the return value of 0 further down.
        bool sizesMatch = false;
        if (!sourceIsNull)
        {
            bool targetIsNull = ctx->GetU64(22) == ctx->GetU64(0); // beq $22, $0
            // Loads the first object back into $3 whichever way the null test on $22 goes; it is
            // only used when the test passes.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24)); // lw $3, 24($29)
            if (!targetIsNull)
            {
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 24)); // lbu $2, 24($3)
                // 143 is the value that stops processing when found at byte offset 24 of either
                // object.
                ctx->SetS32(3, 143); // addiu $3, $0, 143
                bool sourceExcluded = ctx->GetU64(2) == ctx->GetU64(3); // beq $2, $3
                // $2 is cleared before each rejecting branch so a failed check leaves 0 in the
                // result register.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu $2, $0, $0
                if (!sourceExcluded)
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(22) + 24)); // lbu $2, 24($22)
                    bool targetExcluded = ctx->GetU64(2) == ctx->GetU64(3); // beq $2, $3
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24)); // lw $6, 24($29)
                    if (!targetExcluded)
                    {
                        // The first object's byte at offset 26 must be exactly 32; any other value
                        // leaves sizesMatch false and returns 0.
                        ctx->SetS32(2, 32); // addiu $2, $0, 32
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 26)); // lbu $3, 26($6)
                        bool sourceDepthDiffers = ctx->GetU64(3) != ctx->GetU64(2); // bne $3, $2
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu $2, $0, $0
                        if (!sourceDepthDiffers)
                        {
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(22) + 26)); // lbu $3, 26($22)
                            // The second object's byte at offset 26 must be exactly 8, the
                            // counterpart of the 32 required of the first object.
                            ctx->SetS32(2, 8); // addiu $2, $0, 8
                            bool targetDepthDiffers = ctx->GetU64(3) != ctx->GetU64(2); // bne $3, $2
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu $2, $0, $0
                            if (!targetDepthDiffers)
                            {
                                // Before each direct or indirect call, $31 is set to the address
                                // following it, which is where the callee's return resumes.
                                ctx->SetU64(31, 0x0045E64Cu); // jal sub_003BD250
                                sub_003BD250(ctx, ram);
                                // Argument set for sub_003BFC60: $4 is the result of sub_003BD250,
                                // $5 is 8464, $6 is 16, and $7 and $8 are 0.
                                ctx->SetS32(6, 16); // addiu $6, $0, 16
                                ctx->SetS32(5, 8464); // addiu $5, $0, 8464
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // addu $7, $0, $0
                                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // addu $8, $0, $0
                                ctx->SetU64(31, 0x0045E664u); // jal sub_003BFC60
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu $4, $2, $0
                                sub_003BFC60(ctx, ram);
                                ctx->SetU64(31, 0x0045E66Cu); // jal sub_003BEF70
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu $4, $2, $0
                                sub_003BEF70(ctx, ram);
                                // The helper pointer returned by sub_003BEF70 goes into $19, which
                                // is preserved across all later calls and is tested against zero
                                // before it is released.
                                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0)); // addu $19, $2, $0
                                ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(22) + 16)); // lhu $6, 16($22)
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0)); // lw $3, 0($19)
                                ctx->SetS32(5, 255); // addiu $5, $0, 255
                                // The second object's halfword at offset 16 is shifted left by 9
                                // before being passed; for example 64 becomes 32768. $5 is 255, $7
                                // and $8 are 0 and $9 is 1.
                                ctx->SetS32(6, (int)(ctx->GetU32(6) << 9)); // sll $6, $6, 9
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // addu $7, $0, $0
                                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8)); // lh $4, 8($3)
                                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // addu $8, $0, $0
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12)); // lw $2, 12($3)
                                ctx->SetS32(9, 1); // addiu $9, $0, 1
                                // The call target is taken from the helper's table entry at
                                // offsets 8 and 12 before $4 is rebased onto the helper.
                                var temp_v0 = ctx->GetU32(2);
                                ctx->SetU64(31, 0x0045E69Cu);
                                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4)); // addu $4, $19, $4
                                RuntimeDispatcher.CallIndirect(temp_v0, ctx, ram); // jalr $2
                                // A zero result from this helper call skips the size comparison,
                                // so sizesMatch stays false and the helper is released below.
                                bool initFailed = ctx->GetU64(2) == ctx->GetU64(0); // beq $2, $0
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24)); // lw $2, 24($29)
                                if (!initFailed)
                                {
                                    // Both objects' halfwords at offsets 16 and 18 are read. The
                                    // second object's values are saved at sp+28 and sp+32; the
                                    // first object's are kept in $20 and $30, which are used as
                                    // the per-row element count and the row count.
                                    ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(22) + 16)); // lhu $3, 16($22)
                                    ctx->SetZ32(20, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16)); // lhu $20, 16($2)
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(3)); // sw $3, 28($29)
                                    ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(22) + 18)); // lhu $6, 18($22)
                                    ctx->SetZ32(30, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18)); // lhu $30, 18($2)
                                    bool widthDiffers = ctx->GetU64(20) != ctx->GetU64(3); // bne $20, $3
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(6)); // sw $6, 32($29)
                                    // Both pairs must be equal. Only then may the loops below use
                                    // one object's dimensions to walk the other's buffers.
                                    if (!widthDiffers && ctx->GetU64(30) == ctx->GetU64(6)) // bne $30, $6
                                    {
                                        // Puts the first object in $4 as the argument to the
                                        // sub_004642F8 call that opens the success path.
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24)); // lw $4, 24($29)
                                        sizesMatch = true;
                                    }
                                }
                                if (!sizesMatch)
                                {
                                    // This cleanup path is only reached after the helper was
                                    // created. A null helper is not called; otherwise its table
                                    // entry at 64/68 is invoked with $5 = 3. The function then
                                    // falls through to return 0.
                                    bool noReducer = ctx->GetU64(19) == ctx->GetU64(0); // beq $19, $0
                                    ctx->SetS32(5, 3); // addiu $5, $0, 3
                                    if (!noReducer)
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0)); // lw $2, 0($19)
                                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64)); // lh $4, 64($2)
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68)); // lw $3, 68($2)
                                        var temp_v0_1 = ctx->GetU32(3);
                                        ctx->SetU64(31, 0x0045E6E4u);
                                        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4)); // addu $4, $19, $4
                                        RuntimeDispatcher.CallIndirect(temp_v0_1, ctx, ram); // jalr $3
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        if (sizesMatch)
        {
            // $16 is zeroed in the call's delay slot so it can act as the first row index of the
            // source loop after the call.
            ctx->SetU64(31, 0x0045E6F4u); // jal sub_004642F8
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); // addu $16, $0, $0
            sub_004642F8(ctx, ram);
            // The value sub_004642F8 returns for the first object is kept at sp+36. It is handed
            // back through sub_00464350 near the end.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(2)); // sw $2, 36($29)
            // Calls the first object's table entry at 56/60 with $5 = 1.
            ctx->SetS32(5, 1); // addiu $5, $0, 1
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24)); // lw $2, 24($29)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36)); // lw $3, 36($2)
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56)); // lh $4, 56($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60)); // lw $2, 60($3)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24)); // lw $3, 24($29)
            var temp_v0_2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0045E718u);
            ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4)); // addu $4, $3, $4
            RuntimeDispatcher.CallIndirect(temp_v0_2, ctx, ram); // jalr $2
            // Calls the first object's entry at 64/68 with $5 = 0, $6 = sp+16 and $7 = sp+20 as
            // output addresses. The returned buffer base is saved at sp+40.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24)); // lw $6, 24($29)
            ctx->SetS32(7, ctx->GetS32(29) + 20); // addiu $7, $29, 20
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // addu $5, $0, $0
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36)); // lw $3, 36($6)
            ctx->SetS32(6, ctx->GetS32(29) + 16); // addiu $6, $29, 16
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64)); // lh $4, 64($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68)); // lw $2, 68($3)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24)); // lw $3, 24($29)
            var temp_v0_3 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0045E740u);
            ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4)); // addu $4, $3, $4
            RuntimeDispatcher.CallIndirect(temp_v0_3, ctx, ram); // jalr $2
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32)); // lw $6, 32($29)
            // A row count of 0 skips the feeding loop entirely. The count is the second object's
            // offset-18 halfword, which equals $30 by the earlier check.
            bool noSourceRows = ctx->GetU64(6) == ctx->GetU64(0); // beq $6, $0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(2)); // sw $2, 40($29)
            if (!noSourceRows)
            {
                // $21 holds the next row index because $16 is reused as the column counter inside
                // the row.
                ctx->SetS32(21, ctx->GetS32(16) + 1); // addiu $21, $16, 1
                bool moreSourceRows;
                do
                {
                    // Element offset of the row's start is row times $20, the per-row element
                    // count. Only the low 32 bits are used; HI and LO are set to keep the
                    // multiply's register effects.
                    long rowOffset = (long)ctx->GetS32(16) * (long)ctx->GetS32(20); // mult $16, $20
                    ctx->LO = (ulong)(int)rowOffset;
                    ctx->HI = (ulong)(int)(rowOffset >> 32);
                    ctx->SetS32(2, (int)rowOffset); // mflo $2
                    // With zero elements per row the inner loop is skipped, because once entered
                    // it always processes at least one element.
                    bool emptySourceRow = ctx->GetU64(20) == ctx->GetU64(0); // beq $20, $0
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); // addu $16, $0, $0
                    if (!emptySourceRow)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40)); // lw $3, 40($29)
                        // Converts the element offset to bytes at 4 bytes per element. For
                        // example, row 3 with $20 = 10 gives 30 elements, which is 120 bytes past
                        // the buffer base in sp+40.
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2); // sll $2, $2, 2
                        // The 0x00FF0000 and 0xFF000000 masks are built once per row for splitting
                        // each word into bytes.
                        ctx->SetS32(23, 16711680); // lui $23, 255
                        ctx->SetS32(18, unchecked((int)0xFF000000)); // lui $18, 65280
                        ctx->SetS32(17, (ctx->GetS32(2) + ctx->GetS32(3))); // addu $17, $2, $3
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)); // lw $7, 0($17)
                        // The first word is loaded before the loop and each following word only
                        // after the bound check, so reads never go past the row's last element.
                        while (true)
                        {
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // addu $5, $29, $0
                            ctx->SetS32(16, ctx->GetS32(16) + 1); // addiu $16, $16, 1
                            ctx->SetS32(17, ctx->GetS32(17) + (int)4); // addiu $17, $17, 4
                            // Splits the word into its four bytes and stores them low byte first
                            // at sp+0..3. For example, 0x11223344 gives 0x44, 0x33, 0x22, 0x11.
                            ctx->SetU64(4, ctx->GetU64(7) & ctx->GetU64(18)); // and $4, $7, $18
                            ctx->SetU64(2, ctx->GetU64(7) & 65280u); // andi $2, $7, 0xff00
                            ctx->SetU64(3, ctx->GetU64(7) & ctx->GetU64(23)); // and $3, $7, $23
                            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 8); // srl $2, $2, 8
                            ctx->SetS32(3, (int)ctx->GetU32(3) >>> 16); // srl $3, $3, 16
                            ctx->SetS32(4, (int)ctx->GetU32(4) >>> 24); // srl $4, $4, 24
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1, (byte)ctx->GetU32(2)); // sb $2, 1($29)
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2, (byte)ctx->GetU32(3)); // sb $3, 2($29)
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 3, (byte)ctx->GetU32(4)); // sb $4, 3($29)
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(7)); // sb $7, 0($29)
                            // Passes the address of the 4-byte buffer in $5 to the helper's table
                            // entry at 16/20, once per source element.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0)); // lw $2, 0($19)
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16)); // lh $4, 16($2)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20)); // lw $3, 20($2)
                            var temp_v0_4 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x0045E7C0u);
                            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4)); // addu $4, $19, $4
                            RuntimeDispatcher.CallIndirect(temp_v0_4, ctx, ram); // jalr $3
                            // Unsigned comparison of the column counter against $20 ends the row
                            // after exactly $20 elements.
                            ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(20) ? 1u : 0); // sltu $2, $16, $20
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break; // beq $2, $0
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)); // lw $7, 0($17)
                        }
                    }
                    // Restores the row index from $21 and repeats while it is below $30, the first
                    // object's offset-18 halfword.
                    ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0)); // addu $16, $21, $0
                    ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(30) ? 1u : 0); // sltu $2, $16, $30
                    moreSourceRows = ctx->GetU64(2) != ctx->GetU64(0); // bne $2, $0
                    ctx->SetS32(21, ctx->GetS32(16) + 1); // addiu $21, $16, 1
                } while (moreSourceRows);
            }
            // Calls the helper's entry at 24/28 once after all elements have been fed. $16 is
            // cleared in step so it can index the word list read back below.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0)); // lw $2, 0($19)
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); // addu $16, $0, $0
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24)); // lh $4, 24($2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28)); // lw $3, 28($2)
            var temp_v0_5 = ctx->GetU32(3);
            ctx->SetU64(31, 0x0045E7F4u);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4)); // addu $4, $19, $4
            RuntimeDispatcher.CallIndirect(temp_v0_5, ctx, ram); // jalr $3
            // sub_004642F8 is now called for the second object, and its result is kept at sp+44
            // for the matching sub_00464350 call later.
            ctx->SetU64(31, 0x0045E7FCu); // jal sub_004642F8
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0)); // addu $4, $22, $0
            sub_004642F8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(2)); // sw $2, 44($29)
            // Calls the second object's entry at 56/60 with $5 = 2, mirroring the $5 = 1 call on
            // the first object.
            ctx->SetS32(5, 2); // addiu $5, $0, 2
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36)); // lw $3, 36($22)
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56)); // lh $4, 56($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60)); // lw $2, 60($3)
            var temp_v0_6 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0045E818u);
            ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4)); // addu $4, $22, $4
            RuntimeDispatcher.CallIndirect(temp_v0_6, ctx, ram); // jalr $2
            // Same 64/68 call pattern as on the first object, with outputs at sp+16 and sp+20. The
            // returned base of the second object's byte buffer is saved at sp+48.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36)); // lw $3, 36($22)
            ctx->SetS32(6, ctx->GetS32(29) + 16); // addiu $6, $29, 16
            ctx->SetS32(7, ctx->GetS32(29) + 20); // addiu $7, $29, 20
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // addu $5, $0, $0
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64)); // lh $4, 64($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68)); // lw $2, 68($3)
            var temp_v0_7 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0045E838u);
            ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4)); // addu $4, $22, $4
            RuntimeDispatcher.CallIndirect(temp_v0_7, ctx, ram); // jalr $2
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(2)); // sw $2, 48($29)
            // The result of the second object's entry at 72/76 becomes $17, the destination for
            // the word list written by the loop below.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36)); // lw $3, 36($22)
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72)); // lh $4, 72($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76)); // lw $2, 76($3)
            var temp_v0_8 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0045E850u);
            ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4)); // addu $4, $22, $4
            RuntimeDispatcher.CallIndirect(temp_v0_8, ctx, ram); // jalr $2
            // The helper's entry at 32/36 returns the number of words to read back. It is kept in
            // $18, and zero skips the loop.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0)); // lw $3, 0($19)
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // addu $17, $2, $0
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32)); // lh $4, 32($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36)); // lw $2, 36($3)
            var temp_v0_9 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0045E868u);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4)); // addu $4, $19, $4
            RuntimeDispatcher.CallIndirect(temp_v0_9, ctx, ram); // jalr $2
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0)); // addu $18, $2, $0
            bool noColours = ctx->GetU64(18) == ctx->GetU64(0); // beq $18, $0
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32)); // lw $6, 32($29)
            if (!noColours)
            {
                bool moreColours;
                do
                {
                    // For each index from 0 up to $18 - 1, calls the helper's entry at 40/44 with
                    // the index in $5 and the 4-byte buffer address in $6.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0)); // lw $2, 0($19)
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // addu $5, $16, $0
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0)); // addu $6, $29, $0
                    ctx->SetS32(16, ctx->GetS32(16) + 1); // addiu $16, $16, 1
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40)); // lh $4, 40($2)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44)); // lw $3, 44($2)
                    var temp_v0_10 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0045E898u);
                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4)); // addu $4, $19, $4
                    RuntimeDispatcher.CallIndirect(temp_v0_10, ctx, ram); // jalr $3
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 3)); // lbu $2, 3($29)
                    // The loop condition is computed right after the index was incremented, so the
                    // last call uses index $18 - 1.
                    ctx->SetU64(6, ctx->GetU64(16) < ctx->GetU64(18) ? 1u : 0); // sltu $6, $16, $18
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 2)); // lbu $3, 2($29)
                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1)); // lbu $4, 1($29)
                    // Rebuilds a word from the four buffer bytes, high byte from sp+3 down to low
                    // byte from sp+0. This reverses the earlier split, so 0x44, 0x33, 0x22, 0x11
                    // gives 0x11223344.
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 24); // sll $2, $2, 24
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 16); // sll $3, $3, 16
                    ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 0)); // lbu $5, 0($29)
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3)); // or $2, $2, $3
                    ctx->SetS32(4, (int)ctx->GetU32(4) << 8); // sll $4, $4, 8
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4)); // or $2, $2, $4
                    ctx->SetU64(7, ctx->GetU64(2) | ctx->GetU64(5)); // or $7, $2, $5
                    // Each rebuilt word is stored at $17, which then advances by 4.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(7)); // sw $7, 0($17)
                    moreColours = ctx->GetU64(6) != ctx->GetU64(0); // bne $6, $0
                    ctx->SetS32(17, ctx->GetS32(17) + (int)4); // addiu $17, $17, 4
                } while (moreColours);
                // $6 was reused for the loop condition, so the row count is reloaded from sp+32
                // before the next loop tests it.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32)); // lw $6, 32($29)
            }
            bool noTargetRows = ctx->GetU64(6) == ctx->GetU64(0); // beq $6, $0
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); // addu $16, $0, $0
            if (!noTargetRows)
            {
                // $6 becomes the second object's offset-16 halfword, used as that buffer's per-row
                // stride in bytes.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28)); // lw $6, 28($29)
                bool moreTargetRows;
                do
                {
                    // Each row has two offsets: row times $20 into the first object's 4-byte
                    // elements and row times the sp+28 stride into the second object's 1-byte
                    // elements. For example, row 2 with 64 elements gives 512 bytes past sp+40 and
                    // 128 bytes past sp+48.
                    long sourceOffset = (long)ctx->GetS32(16) * (long)ctx->GetS32(20); // mult $16, $20
                    ctx->LO = (ulong)(int)sourceOffset;
                    ctx->HI = (ulong)(int)(sourceOffset >> 32);
                    ctx->SetS32(2, (int)sourceOffset); // mflo $2
                    ctx->SetS32(21, ctx->GetS32(16) + 1); // addiu $21, $16, 1
                    long targetOffset = (long)ctx->GetS32(16) * (long)ctx->GetS32(6); // mult $16, $6
                    ctx->LO = (ulong)(int)targetOffset;
                    ctx->HI = (ulong)(int)(targetOffset >> 32);
                    ctx->SetS32(4, (int)targetOffset); // mflo $4
                    bool emptyTargetRow = ctx->GetU64(20) == ctx->GetU64(0); // beq $20, $0
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); // addu $16, $0, $0
                    if (!emptyTargetRow)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48)); // lw $3, 48($29)
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2); // sll $2, $2, 2
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40)); // lw $6, 40($29)
                        ctx->SetS32(30, 16711680); // lui $30, 255
                        // $18 walks the destination byte buffer from sp+48, advancing by 1 per
                        // element. $17 walks the source words from sp+40, advancing by 4.
                        ctx->SetS32(18, (ctx->GetS32(4) + ctx->GetS32(3))); // addu $18, $4, $3
                        ctx->SetS32(23, unchecked((int)0xFF000000)); // lui $23, 65280
                        ctx->SetS32(17, (ctx->GetS32(2) + ctx->GetS32(6))); // addu $17, $2, $6
                        bool morePixels;
                        do
                        {
                            // This loop reads its word at the top, which is only reached when $20
                            // is non-zero because of the guard above.
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)); // lw $7, 0($17)
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // addu $5, $29, $0
                            ctx->SetS32(16, ctx->GetS32(16) + 1); // addiu $16, $16, 1
                            ctx->SetS32(17, ctx->GetS32(17) + (int)4); // addiu $17, $17, 4
                            ctx->SetU64(4, ctx->GetU64(7) & ctx->GetU64(23)); // and $4, $7, $23
                            ctx->SetU64(2, ctx->GetU64(7) & 65280u); // andi $2, $7, 0xff00
                            ctx->SetU64(3, ctx->GetU64(7) & ctx->GetU64(30)); // and $3, $7, $30
                            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 8); // srl $2, $2, 8
                            ctx->SetS32(3, (int)ctx->GetU32(3) >>> 16); // srl $3, $3, 16
                            ctx->SetS32(4, (int)ctx->GetU32(4) >>> 24); // srl $4, $4, 24
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1, (byte)ctx->GetU32(2)); // sb $2, 1($29)
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2, (byte)ctx->GetU32(3)); // sb $3, 2($29)
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 3, (byte)ctx->GetU32(4)); // sb $4, 3($29)
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(7)); // sb $7, 0($29)
                            // Each element's buffer is passed to the helper's entry at 48/52, and
                            // only the low byte of its result is stored into the second object's
                            // buffer.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0)); // lw $3, 0($19)
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48)); // lh $4, 48($3)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52)); // lw $2, 52($3)
                            var temp_v0_11 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x0045E95Cu);
                            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4)); // addu $4, $19, $4
                            RuntimeDispatcher.CallIndirect(temp_v0_11, ctx, ram); // jalr $2
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(18), (byte)ctx->GetU32(2)); // sb $2, 0($18)
                            ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(20) ? 1u : 0); // sltu $2, $16, $20
                            morePixels = ctx->GetU64(2) != ctx->GetU64(0); // bne $2, $0
                            ctx->SetS32(18, ctx->GetS32(18) + 1); // addiu $18, $18, 1
                        } while (morePixels);
                    }
                    // $3 and $6 were overwritten inside the row, so the row count and stride are
                    // reloaded from sp+32 and sp+28 on every pass.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32)); // lw $3, 32($29)
                    ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0)); // addu $16, $21, $0
                    ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(3) ? 1u : 0); // sltu $2, $16, $3
                    moreTargetRows = ctx->GetU64(2) != ctx->GetU64(0); // bne $2, $0
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28)); // lw $6, 28($29)
                } while (moreTargetRows);
            }
            // Calls the second object's entry at 112/116, then passes it to sub_00464350 together
            // with the value saved at sp+44 from its earlier sub_004642F8 call.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36)); // lw $2, 36($22)
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112)); // lh $4, 112($2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116)); // lw $3, 116($2)
            var temp_v0_12 = ctx->GetU32(3);
            ctx->SetU64(31, 0x0045E994u);
            ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4)); // addu $4, $22, $4
            RuntimeDispatcher.CallIndirect(temp_v0_12, ctx, ram); // jalr $3
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44)); // lw $5, 44($29)
            ctx->SetU64(31, 0x0045E9A0u); // jal sub_00464350
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0)); // addu $4, $22, $0
            sub_00464350(ctx, ram);
            // The first object is closed the same way: its entry at 112/116, then sub_00464350
            // with the value saved at sp+36.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24)); // lw $6, 24($29)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36)); // lw $2, 36($6)
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112)); // lh $4, 112($2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116)); // lw $3, 116($2)
            var temp_v0_13 = ctx->GetU32(3);
            ctx->SetU64(31, 0x0045E9B8u);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu $4, $6, $4
            RuntimeDispatcher.CallIndirect(temp_v0_13, ctx, ram); // jalr $3
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24)); // lw $4, 24($29)
            ctx->SetU64(31, 0x0045E9C4u); // jal sub_00464350
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36)); // lw $5, 36($29)
            sub_00464350(ctx, ram);
            // Releases the helper through its entry at 64/68 with $5 = 3, the same call the
            // failure path uses, skipping it if $19 is null.
            bool reducerIsNull = ctx->GetU64(19) == ctx->GetU64(0); // beq $19, $0
            ctx->SetS32(5, 3); // addiu $5, $0, 3
            if (!reducerIsNull)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0)); // lw $2, 0($19)
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64)); // lh $4, 64($2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68)); // lw $3, 68($2)
                var temp_v0_14 = ctx->GetU32(3);
                ctx->SetU64(31, 0x0045E9E0u);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4)); // addu $4, $19, $4
                RuntimeDispatcher.CallIndirect(temp_v0_14, ctx, ram); // jalr $3
            }
            // Success result: every check passed and all three loops ran.
            ctx->SetS32(2, 1); // addiu $2, $0, 1
        }
        else
        {
            // Failure result, reached when any of the checks rejects the input.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu $2, $0, $0
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 208)); // lq $16, 208($29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 192)); // lq $17, 192($29)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176)); // lq $18, 176($29)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160)); // lq $19, 160($29)
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144)); // lq $20, 144($29)
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128)); // lq $21, 128($29)
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112)); // lq $22, 112($29)
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96)); // lq $23, 96($29)
        (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80)); // lq $30, 80($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 64)); // ld $31, 64($29)
        // Frees the 224-byte frame after the saved registers, including $31, have been reloaded
        // from it.
        ctx->SetS32(29, ctx->GetS32(29) + 224); // addiu $29, $29, 224
        // Returns to the address restored into $31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $31
    }
}
