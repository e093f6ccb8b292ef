/*
 * Two routines that each take an object pointer in $4, build a 0x60-byte stack frame, follow a
 * jump table held in memory, and leave a status in $2 before returning through
 * RuntimeDispatcher.OnReturn. Each statement applies one MIPS instruction to the register file in
 * ctx and the memory in ram. Registers and stack slots are the only state handed between steps and
 * to the callees. sub_00238860 sign-extends three 16-bit arguments, picks a handler by an index
 * below 66, and returns 1 or -1. sub_002389E8 finds a second object, shifts a copied pair of words
 * by a table-selected step of 16, and passes them to two calls through that object's function
 * pointers, returning 1 or 0.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes $4 = object, $7 = pointer to a word, and $5, $6, $8 whose low halfwords are used as
    /// signed values. It returns 1 from the LloadStore and LlaEnemy paths and -1 from every path
    /// reaching LsetHp.
    /// </summary>
    public static unsafe void sub_00238860(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the method returns before the frame is built or any
        // register changes.
        if (RuntimeDispatcher.CheckEntry(0x00238860u, ctx, ram)) return;
        // Reserves 96 bytes: $31 goes at offset 0 and $16-$20 at 16..80. The epilogue adds 0x60
        // back.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFA0)); // addiu $29, $29, -0x60
        ctx->SetS32(5, ctx->GetS32(5) << (int)0x10); // sll $5, $5, 0x10
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(16)); // sq $16, 80($29)
        ctx->SetS32(6, ctx->GetS32(6) << (int)0x10); // sll $6, $6, 0x10
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(18)); // sq $18, 48($29)
        // Each sll/sra 16 pair keeps only the low halfword as a signed value. For example, $5 =
        // 0x0001FFFE becomes 0xFFFE0000 and then $3 = 0xFFFFFFFE (-2). $6 and $8 go the same way
        // into $18 and $19.
        ctx->SetS32(3, ctx->GetS32(5) >> (int)0x10); // sra $3, $5, 16
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(19)); // sq $19, 32($29)
        ctx->SetS32(8, ctx->GetS32(8) << (int)0x10); // sll $8, $8, 0x10
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(20)); // sq $20, 16($29)
        ctx->SetS32(18, ctx->GetS32(6) >> (int)0x10); // sra $18, $6, 16
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(17)); // sq $17, 64($29)
        ctx->SetS32(19, ctx->GetS32(8) >> (int)0x10); // sra $19, $8, 16
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // addu $16, $4, $zero
        // The compare is unsigned, so a negative index such as -1 fails just like 66 and above.
        // Every failing index skips the table and lands at LloadStore_addi3, the block that table
        // target 0x00238990 also uses.
        ctx->SetU64(2, ctx->GetU64(3) < 0x42ul ? 1UL : 0UL); // sltiu $2, $3, 66
        var branchTaken107 = ctx->GetU64(2) == ctx->GetU64(0);
        // This runs whether or not the range test jumps, so $20 = $7 on every path; LloadStore and
        // LlaEnemy use it as the word pointer.
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0)); // addu $20, $7, $zero
        if (!branchTaken107)
        {
            ctx->SetS32(2, unchecked((int)0x004c0000)); // lui $2, 0x4c
            ctx->SetS32(3, ctx->GetS32(3) << (int)0x2); // sll $3, $3, 2
            // The table base is 0x004C0000 - 0x5130 = 0x004BAED0, and the index is scaled by 4.
            // For example, index 3 reads the word at 0x004BAEDC.
            ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xffffaed0)); // addiu $2, $2, -0x5130
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu $3, $3, $2
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0)); // lw $4, 0($3)
            // The word read is a code address, not an index, and only four addresses have labels
            // in this method.
            var __targetU32 = ctx->GetU32(4);

            // Switch dispatch (jr $4)
            switch (__targetU32)
            {
                case 0x002388C0u: goto LloadStore;
                case 0x002388CCu: goto LloadStore_addi1;
                case 0x00238900u: goto LloadStore_addi2;
                case 0x00238990u: goto LloadStore_addi3;
                default:
                    // Any other address goes to the dispatcher, and this method returns at once
                    // without running its own epilogue.
                    RuntimeDispatcher.JumpIndirect(__targetU32, ctx, ram);
                    return;
            }
            LloadStore:;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x0)); // lw $2, 0($20)
            // This flag is always 1, so the goto below is always taken. The store between them
            // runs first: it writes the signed $19 to the halfword at the address read from [$7],
            // and then 1 is returned.
            int _branchLikelyTaken357 = 1;  // branch likely staging var
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0x0, (ushort)ctx->GetU32(19)); // sh $19, 0($2)
            if (_branchLikelyTaken357 != 0) goto LafterFrame;
            LloadStore_addi1:;
            // $17 = object + 0x84 stays live, because if sub_002193B8 returns nonzero, LlaEnemy
            // passes $17 on to sub_00215D90.
            ctx->SetS32(17, ctx->GetS32(16) + 0x84); // addiu $17, $16, 132
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // addu $5, $18, $zero
            // $31 is set to the address after the call site so the callee returns there. The
            // argument move below still runs before sub_002193B8 is entered.
            ctx->SetU64(31, 0x002388DCul); // jal 0x2193b8
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu $4, $17, $zero
            sub_002193B8(ctx, ram);
            var branchTaken391 = ctx->GetU64(2) != ctx->GetU64(0);
            // The lui runs before the test acts, so $4 = 0x00510000 on both paths, but only the
            // fall-through uses it.
            ctx->SetS32(4, unchecked((int)0x00510000)); // lui $4, 0x51
            if (branchTaken391) goto LlaEnemy;
            ctx->SetS32(2, 0x1);                // li $2, 0x1
            // 0x00510000 + 0xFFFFA900 wraps to 0x0050A900; the word there is set to 1 on each path
            // that reaches LsetHp.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + unchecked((uint)0xffffa900), ctx->GetU32(2)); // sw $2, -0x5700($4)
            // $3 and $5 both carry 7. $3 is the halfword stored at object + 0x48, and $5 is the
            // second argument of the call made at LsetHp.
            ctx->SetS32(3, 0x7); // li $3, 0x7
            // $2 = the word at object + 0x50, which LsetHp reads as the block holding a signed
            // offset and a function pointer.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x50)); // lw $2, 80($16)
            int _branchLikelyTaken329 = 1;  // branch likely staging var
            ctx->SetS32(5, 0x7); // li $5, 0x7
            if (_branchLikelyTaken329 != 0) goto LsetHp;
        LloadStore_addi2:;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x50)); // lw $3, 80($16)
            // Calls the pointer at +0x74 of the block at [object + 0x50], with $4 = object plus
            // the signed halfword at +0x70 as the first argument.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x70)); // lh $4, 112($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x74)); // lw $2, 116($3)
            var __target2329620u = ctx->GetU32(2);
            ctx->SetU64(31, 0x00238914ul); // jal $2
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
            RuntimeDispatcher.CallIndirect(__target2329620u, ctx, ram);
            // The returned $2 is a pointer, and its signed halfword at +4 becomes $5 for
            // sub_00255750, with $4 = the word at object + 0xB4.
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x4)); // lh $5, 4($2)
            ctx->SetU64(31, 0x00238920ul); // jal 0x255750
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xb4)); // lw $4, 180($16)
            sub_00255750(ctx, ram);
            var branchTaken383 = ctx->GetU64(2) == ctx->GetU64(0);
            // $17 = result + 0x84 is set on both paths; a zero result goes to LwallHit, which does
            // not use $17.
            ctx->SetS32(17, ctx->GetS32(2) + 0x84); // addiu $17, $2, 132
            if (branchTaken383) goto LwallHit;
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // addu $5, $18, $zero
            ctx->SetU64(31, 0x00238934ul); // jal 0x2193b8
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu $4, $17, $zero
            sub_002193B8(ctx, ram);
            var branchTaken360 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, unchecked((int)0x00510000)); // lui $4, 0x51
            if (branchTaken360) goto LlaEnemy;
            ctx->SetS32(2, 0x1);                // li $2, 0x1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + unchecked((uint)0xffffa900), ctx->GetU32(2)); // sw $2, -0x5700($4)
            ctx->SetS32(3, 0x7); // li $3, 0x7
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x50)); // lw $2, 80($16)
            int _branchLikelyTaken358 = 1;  // branch likely staging var
            ctx->SetS32(5, 0x7); // li $5, 0x7
            if (_branchLikelyTaken358 != 0) goto LsetHp;
        LlaEnemy:;
            // Calls sub_00215D90 with $17 and the sign-extended $18 and $19. Its result is stored
            // to the word at $20 before the jump, and the method returns 1.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu $4, $17, $zero
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // addu $5, $18, $zero
            ctx->SetU64(31, 0x00238968ul); // jal 0x215d90
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0)); // addu $6, $19, $zero
            sub_00215D90(ctx, ram);
            int _branchLikelyTaken385 = 1;  // branch likely staging var
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x0, ctx->GetU32(2)); // sw $2, 0($20)
            if (_branchLikelyTaken385 != 0) goto LafterFrame;
        LwallHit:;
            // Follows the same sequence as the two value-7 paths, but stores and passes 10.
            ctx->SetS32(4, unchecked((int)0x00510000)); // lui $4, 0x51
            ctx->SetS32(2, 0x1);                // li $2, 0x1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + unchecked((uint)0xffffa900), ctx->GetU32(2)); // sw $2, -0x5700($4)
            ctx->SetS32(3, 0xa); // li $3, 0xa
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x50)); // lw $2, 80($16)
            int _branchLikelyTaken371 = 1;  // branch likely staging var
            ctx->SetS32(5, 0xa); // li $5, 0xa
            if (_branchLikelyTaken371 != 0) goto LsetHp;
        }
    // Reached by table target 0x00238990 and by any unsigned index of 66 or more; this path stores
    // and passes 9.
    LloadStore_addi3:;
        ctx->SetS32(4, unchecked((int)0x00510000)); // lui $4, 0x51
        ctx->SetS32(2, 0x1);                // li $2, 0x1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + unchecked((uint)0xffffa900), ctx->GetU32(2)); // sw $2, -0x5700($4)
        ctx->SetS32(3, 0x9); // li $3, 0x9
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x50)); // lw $2, 80($16)
        ctx->SetS32(5, 0x9); // li $5, 0x9
    LsetHp:;
        // Writes the low halfword of $3 (7, 10 or 9) to object + 0x48 before the call.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 0x48, (ushort)ctx->GetU32(3)); // sh $3, 72($16)
        // $2 still holds the word at object + 0x50. This call uses the offset at +0x38 and the
        // pointer at +0x3C, with $5 equal to the value just stored.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x38)); // lh $4, 56($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x3c)); // lw $3, 60($2)
        var __target2329628u = ctx->GetU32(3);
        ctx->SetU64(31, 0x002389BCul); // jal $3
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
        RuntimeDispatcher.CallIndirect(__target2329628u, ctx, ram);
        int _branchLikelyTaken372 = 1;  // branch likely staging var
        // Every LsetHp path returns -1 (0xFFFFFFFF), set here after the call has returned.
        ctx->SetS32(2, unchecked((int)0xffffffff)); // li $2, 0xffffffff
        if (_branchLikelyTaken372 != 0) goto Lepilogue;
    LafterFrame:;
        ctx->SetS32(2, 0x1);                // li $2, 0x1
    Lepilogue:;
        // Restores in reverse of the saves, reading everything before $29 moves back by 0x60.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50)); // ld $16, 80($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40)); // ld $17, 64($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30)); // ld $18, 48($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20)); // ld $19, 32($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10)); // ld $20, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0)); // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 0x60); // addiu $29, $29, 96
        // Control returns through the dispatcher using the restored $31, and the result is left in
        // $2 rather than returned as a C# value.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes $4 = object. It returns 1 once both function-pointer calls run, and 0 when no second
    /// object is found or the first call returns 0.
    /// </summary>
    public static unsafe void sub_002389E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002389E8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFA0)); // addiu $29, $29, -0x60
        // $5 = 0 is the second argument to sub_002537D0.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // addu $5, $zero, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(16)); // sq $16, 80($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(17)); // sq $17, 64($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(18)); // sq $18, 48($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetU64(31)); // sd $31, 32($29)
        ctx->SetU64(31, 0x00238A08UL);          // jal 0x2537d0
        // $16 keeps the object for the rest of the method; it is set before the call is entered.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // addu $16, $4, $zero
        sub_002537D0(ctx, ram);
        var branchTaken168 = ctx->GetU64(2) == ctx->GetU64(0);
        // $17 is cleared before the test acts, so a zero result from sub_002537D0 reaches L8 with
        // $17 = 0 and the method returns 0.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // addu $17, $zero, $zero
        if (branchTaken168) goto L8;
        // The signed halfword at +4 of the block found is passed as $5 to sub_002457B0, with the
        // object in $4, and the result becomes $17.
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x4)); // lh $5, 4($2)
        ctx->SetU64(31, 0x00238A1CUL);          // jal 0x2457b0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $4, $16, $zero
        sub_002457B0(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // addu $17, $2, $zero
    L8:;
        // A zero $17 returns 0 from L16, and $5 = 1 is set on both paths.
        var branchTaken181 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(5, 0x1);                // li $5, 0x1
        if (branchTaken181) goto L16;
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xe0)); // lw $18, 224($16)
        // The ldl/ldr pair loads the 8 bytes at object + 0xC4..0xCB without needing 8-byte
        // alignment, and sdl/sdr stores them at stack offsets 0..7. The two 32-bit words stored
        // there are adjusted below and passed by address.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 0xcb); // ldl $2, 203($16)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 0xc4); // ldr $2, 196($16)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x7); // sdl $2, 7($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x0); // sdr $2, 0($29)
        ctx->SetU64(31, 0x00238A44UL);          // jal 0x215868
        // sub_00215868 gets object + 0x84 and returns a pointer, and the low 3 bits of the first
        // halfword at that pointer pick the table entry.
        ctx->SetS32(4, ctx->GetS32(16) + 0x84); // addiu $4, $16, 132
        sub_00215868(ctx, ram);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x0)); // lh $3, 0($2)
        ctx->SetS32(5, ctx->GetS32(29) + 0x14); // addiu $5, $29, 20
        // Two counters at stack offsets 0x10 and 0x14 start at 0. $5 points at the one at 0x14 so
        // the cases can reach it through $5.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(0)); // sw $0, 16($29)
        ctx->SetU64(3, ctx->GetU64(3) & 0x7ul);  // andi $3, $3, 0x7
        // After the & 7 mask, $3 is in 0..7, so this test always yields 1 and the table is always
        // read.
        ctx->SetU64(2, ctx->GetU64(3) < 0x8ul ? 1UL : 0UL); // sltiu $2, $3, 8
        var branchTaken266 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x14, ctx->GetU32(0)); // sw $0, 20($29)
        if (branchTaken266) goto L9;
        ctx->SetS32(2, unchecked((int)0x004c0000)); // lui $2, 0x4c
        ctx->SetS32(3, ctx->GetS32(3) << (int)0x2); // sll $3, $3, 2
        // The table base is 0x004C0000 - 0x5020 = 0x004BAFE0, holding eight 4-byte entries.
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xffffafe0)); // addiu $2, $2, -0x5020
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu $3, $3, $2
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0)); // lw $4, 0($3)
        var __targetU32 = ctx->GetU32(4);

        // Switch dispatch (jr $4)
        switch (__targetU32)
        {
            case 0x00238a7cu: goto L0;
            case 0x00238a88u: goto L1;
            case 0x00238a98u: goto L2;
            case 0x00238aa4u: goto L3;
            case 0x00238ab0u: goto L4;
            case 0x00238abcu: goto L5;
            case 0x00238accu: goto L6;
            case 0x00238ad8u: goto L7;
            default:
                RuntimeDispatcher.JumpIndirect(__targetU32, ctx, ram);
                return;
        }
    // The cases fall through in pairs, giving (offset 0x10, offset 0x14) changes of: L0 (+1,-1),
    // L1 (0,-1), L2 (+1,+1), L3 (+1,0), L4 (-1,+1), L5 (0,+1), L6 (-1,-1), L7 (-1,0).
    L0:;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10)); // lw $2, 16($29)
        ctx->SetS32(2, ctx->GetS32(2) + 0x1); // addiu $2, $2, 1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(2)); // sw $2, 16($29)
    L1:;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x0)); // lw $2, 0($5)
        // This flag is always 1, so the decrement store runs and control then leaves for L9,
        // ending the L0/L1 fall-through.
        int _branchLikelyTaken128 = 1;  // branch likely staging var
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xffffffff)); // addiu $2, $2, -1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x0, ctx->GetU32(2)); // sw $2, 0($5)
        if (_branchLikelyTaken128 != 0) goto L9;
    L2:;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x0)); // lw $2, 0($5)
        ctx->SetS32(2, ctx->GetS32(2) + 0x1); // addiu $2, $2, 1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x0, ctx->GetU32(2)); // sw $2, 0($5)
    L3:;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10)); // lw $2, 16($29)
        ctx->SetS32(2, ctx->GetS32(2) + 0x1); // addiu $2, $2, 1
        int _branchLikelyTaken110 = 1;  // branch likely staging var
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(2)); // sw $2, 16($29)
        if (_branchLikelyTaken110 != 0) goto L9;
    L4:;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10)); // lw $2, 16($29)
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xffffffff)); // addiu $2, $2, -1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(2)); // sw $2, 16($29)
    L5:;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x0)); // lw $2, 0($5)
        ctx->SetS32(2, ctx->GetS32(2) + 0x1); // addiu $2, $2, 1
        int _branchLikelyTaken88 = 1;  // branch likely staging var
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x0, ctx->GetU32(2)); // sw $2, 0($5)
        if (_branchLikelyTaken88 != 0) goto L9;
    L6:;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x0)); // lw $2, 0($5)
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xffffffff)); // addiu $2, $2, -1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x0, ctx->GetU32(2)); // sw $2, 0($5)
    L7:;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10)); // lw $2, 16($29)
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xffffffff)); // addiu $2, $2, -1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(2)); // sw $2, 16($29)
    L9:;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10)); // lw $2, 16($29)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x14)); // lw $5, 20($29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0)); // lw $4, 0($29)
        // Each counter is scaled by 16 and added to the copied word pair. With L0, offset 0x10
        // becomes 16 and offset 0x14 becomes -16, so word 0 grows by 16 and word 4 drops by 16.
        // The scaled values are also written back.
        ctx->SetS32(2, ctx->GetS32(2) << (int)0x4); // sll $2, $2, 4
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4)); // lw $3, 4($29)
        ctx->SetS32(5, ctx->GetS32(5) << (int)0x4); // sll $5, $5, 4
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2)); // addu $4, $4, $2
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(2)); // sw $2, 16($29)
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5)); // addu $3, $3, $5
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU32(4)); // sw $4, 0($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4, ctx->GetU32(3)); // sw $3, 4($29)
        // A zero $17 at this point also returns 0.
        var branchTaken180 = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x14, ctx->GetU32(5)); // sw $5, 20($29)
        if (branchTaken180) goto L16;
        // The first call goes through $17's block at +0x50, using the offset at +0x130 and the
        // pointer at +0x134. Its arguments are $17 + offset, the stack pair address, the word from
        // object + 0xE0, and two zeros.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x50)); // lw $3, 80($17)
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // addu $5, $29, $zero
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0)); // addu $6, $18, $zero
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // addu $7, $zero, $zero
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x130)); // lh $4, 304($3)
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // addu $8, $zero, $zero
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x134)); // lw $2, 308($3)
        var __target2329580u = ctx->GetU32(2);
        ctx->SetU64(31, 0x00238B3CUL);          // jal $2
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // addu $4, $17, $4
        RuntimeDispatcher.CallIndirect(__target2329580u, ctx, ram);
        // A zero result returns 0. $6 is set again from $18, because the second call takes the
        // same argument list from +0x138/+0x13C.
        var branchTaken172 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0)); // addu $6, $18, $zero
        if (branchTaken172) goto L16;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x50)); // lw $3, 80($17)
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // addu $5, $29, $zero
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // addu $7, $zero, $zero
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x138)); // lh $4, 312($3)
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // addu $8, $zero, $zero
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x13c)); // lw $2, 316($3)
        var __target2336540u = ctx->GetU32(2);
        ctx->SetU64(31, 0x00238B64UL);          // jal $2
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // addu $4, $17, $4
        RuntimeDispatcher.CallIndirect(__target2336540u, ctx, ram);
        int _branchLikelyTaken151 = 1;  // branch likely staging var
        // The second call's result is not checked, because $2 is forced to 1.
        ctx->SetS32(2, 0x1);                // li $2, 0x1
        if (_branchLikelyTaken151 != 0) goto LepilogueHitResolved;
    L16:;
        // Returns 0 when no second object was found or the first call yielded 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu $2, $zero, $zero
    LepilogueHitResolved:;
        // Only $16-$18 and $31 were saved in this frame, with $31 at offset 0x20, so only those
        // are restored.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50)); // ld $16, 80($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40)); // ld $17, 64($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30)); // ld $18, 48($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x20)); // ld $31, 32($29)
        ctx->SetS32(29, ctx->GetS32(29) + 0x60); // addiu $29, $29, 96
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
