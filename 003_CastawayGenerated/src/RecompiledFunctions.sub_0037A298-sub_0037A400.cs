/*
 * Two guest routines run as C# methods over a CpuContext register file and a ram byte buffer. Each
 * guest MIPS instruction appears under its own comment, and all memory access goes through
 * Ps2Memory. sub_0037A298 takes two object pointers in $4 and $5 and returns 1 or 0 in $2. It
 * decides through table-based indirect calls on each object, a chain walk or sub_003ADD98, and a
 * comparison of the top seven bits of the objects' first words. sub_0037A400 treats the structure
 * in $4 as a count at +0 and a pointer array based at +8. It either stores one fixed object into
 * that array or compares the top two entries with sub_0037A298, obtains a node, and folds those
 * entries into it. Both methods build a guest stack frame for callee registers, indirect calls go
 * through RuntimeDispatcher.CallIndirect, and control returns through RuntimeDispatcher.OnReturn
 * with the restored $31.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Computes 1 or 0 in $2 for the objects in $4 (kept in $16, called a below) and $5 (kept in
    /// $17, called b). $18 starts at 0 and carries the result on every path. The paths that end in
    /// the kind comparison never change $18 before that step. The 64-byte frame holds $16-$18 as
    /// full 128-bit values and $31 as 64 bits.
    /// </summary>
    public static void sub_0037A298(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns at once, before the stack pointer or
        // any register changes, so no frame is built and OnReturn is not reached here.
        if (RuntimeDispatcher.CheckEntry(0x37A298, ctx, ram))
            return;
        // addiu $29,$29,4294967232
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)4294967232)));
        // sq $16,48($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        // sq $17,32($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // daddu $16,$4,$0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $18,16($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // daddu $17,$5,$0
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // sd $31,0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // daddu $18,$0,$0
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        // lw $3,8($16)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
        // lh $4,40($3)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
        // lw $2,44($3)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u)));
        // jalr $2
        {
            // $31 is set to the guest address after the call before the delay-slot instruction
            // runs, because MIPS executes the instruction after a jump before the jump lands. Here
            // that slot adds the signed 16-bit adjust from offset 40 of the table at a+8 to a, so
            // the callee receives the adjusted pointer in $4.
            uint returnTarget = 0x37A2CC;
            ctx->SetU64(31, returnTarget);
            // addu $4,$16,$4
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            // The target is the word from offset 44 of the same table. The delay slot writes only
            // $4, so $2 still holds that entry here.
            uint dispatchPc = (uint)ctx->GetU32(2);
            // The callee leaves its answer in $2, and the next branch tests it against zero.
            RuntimeDispatcher.CallIndirect(dispatchPc, ctx, ram);
        }
        // Set on the two paths where one of the offset-40/44 probes returned zero. Both paths load
        // a's first word into $4 and meet in the shared kind test below, with $18 still 0.
        bool compareKinds = false;
        // beq $2,$0
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // lw $4,0($16)
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            compareKinds = true;
        }
        else
        {
            // lw $3,8($17)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
            // lh $4,40($3)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
            // lw $2,44($3)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u)));
            // jalr $2
            {
                // Second probe: the same table slot (adjust at 40, function at 44) is called on b,
                // with b's own adjust added in the delay slot.
                uint returnTarget = 0x37A2E8;
                ctx->SetU64(31, returnTarget);
                // addu $4,$17,$4
                ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                uint dispatchPc = (uint)ctx->GetU32(2);
                RuntimeDispatcher.CallIndirect(dispatchPc, ctx, ram);
            }
            // bne $2,$0
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // lw $4,0($16)
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                // Even though it was b's probe that returned zero, the word loaded for the kind
                // test is a's first word at $16, the same as on the first zero path.
                compareKinds = true;
            }
            else
            {
                // lw $3,8($17)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
                // lh $4,32($3)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                // lw $2,36($3)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u)));
                // jalr $2
                {
                    // Both probes returned nonzero, so b's entry at offset 32/36 is called on b.
                    // The word at +12 of the pointer it returns then replaces $17 as the value
                    // searched for, and the original b is not read again.
                    uint returnTarget = 0x37A304;
                    ctx->SetU64(31, returnTarget);
                    // addu $4,$17,$4
                    ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                    uint dispatchPc = (uint)ctx->GetU32(2);
                    RuntimeDispatcher.CallIndirect(dispatchPc, ctx, ram);
                }
                // lw $3,0($16)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                // lw $17,12($2)
                ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u)));
                // srl $2,$3,25
                ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
                // addiu $2,$2,4294967284
                ctx->SetS32(2, (ctx->GetS32(2) + unchecked((int)4294967284)));
                // sltiu $2,$2,8
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < unchecked((ulong)8) ? 1 : 0));
                // bne $2,$0
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // sra $2,$3,4
                    ctx->SetS32(2, ctx->GetS32(3) >> 4);
                    // andi $4,$2,0x0001
                    ctx->SetU64(4, (ctx->GetU64(2) & unchecked((ulong)0x1)));
                }
                else
                {
                    // daddu $4,$0,$0
                    ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
                // bne $4,$0
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    // daddu $4,$16,$0
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // jal $003add98
                    {
                        // Reached when the top seven bits of a's first word are outside 12..19, or
                        // bit 4 is clear. The shift right by 25 keeps bits 25-31. Subtracting 12
                        // and comparing unsigned against 8 accepts only 12..19, because lower
                        // values wrap to huge unsigned numbers. For example, 0x18000010 gives 12
                        // with bit 4 set, so it takes the chain walk instead. Here sub_003ADD98
                        // gets a in $4 and the searched value in $5, set in the delay slot.
                        uint returnTarget = 0x37A38C;
                        ctx->SetU64(31, returnTarget);
                        // addu $5,$17,$0
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        // $18 becomes 1 when sub_003ADD98 returns any nonzero $2, and 0 otherwise,
                        // through the unsigned test 0 < $2.
                        sub_003ADD98(ctx, ram);
                    }
                    // sltu $18,$0,$2
                    ctx->SetU64(18, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
                }
                else
                {
                    // lw $3,8($16)
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                    // lh $4,32($3)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                    // lw $2,36($3)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u)));
                    // jalr $2
                    {
                        // Bit-4 path: a's own entry at offset 32/36 is called on a, and the word
                        // at +8 of its result starts a chain. $16 is then reused as the constant
                        // 1, since a is not read again.
                        uint returnTarget = 0x37A344;
                        ctx->SetU64(31, returnTarget);
                        // addu $4,$16,$4
                        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                        uint dispatchPc = (uint)ctx->GetU32(2);
                        RuntimeDispatcher.CallIndirect(dispatchPc, ctx, ram);
                    }
                    // lw $5,8($2)
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));
                    // addiu $16,$0,1
                    ctx->SetS32(16, unchecked((int)1));
                    // beq $5,$0
                    if (ctx->GetU64(5) != ctx->GetU64(0))
                    {
                        // lw $3,8($5)
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u)));
                        // Walks the chain until a zero link. Each node's table (the word at +8)
                        // supplies an adjust at +32 and a function at +36, and the word at +8 of
                        // that call's result is the next node. A node equal to $17 sets $18 to 1.
                        // The walk does not stop on a match, so the call is made on every node,
                        // including the matching one.
                        while (true)
                        {
                            // xor $2,$5,$17
                            ctx->SetU64(2, ctx->GetU64(5) ^ ctx->GetU64(17));
                            // bne $2,$0
                            if (ctx->GetU64(2) == unchecked((ulong)0))
                            {
                                // or $18,$16,$0
                                ctx->SetU64(18, ctx->GetU64(16));
                            }
                            // lh $4,32($3)
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                            // lw $2,36($3)
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u)));
                            // jalr $2
                            {
                                // Passes the current node plus its adjust; $5 is overwritten only
                                // after the call returns its result in $2.
                                uint returnTarget = 0x37A370;
                                ctx->SetU64(31, returnTarget);
                                // addu $4,$5,$4
                                ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                                uint dispatchPc = (uint)ctx->GetU32(2);
                                RuntimeDispatcher.CallIndirect(dispatchPc, ctx, ram);
                            }
                            // lw $5,8($2)
                            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));
                            // beq $5,$0
                            if (ctx->GetU64(5) == unchecked((ulong)0))
                            {
                                // A zero next link ends the walk with $18 at 1 if any node
                                // matched, otherwise still 0. A zero link before the loop skips
                                // the walk entirely.
                                break;
                            }
                            // lw $3,8($5)
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u)));
                        }
                    }
                }
            }
        }
        // Kind test on the word in $4, with its top seven bits in $3. If those bits are 43..45
        // (subtract 43, unsigned compare against 3) or equal 27, and bit 4 is also set, the result
        // is $18, which is 0 here. Otherwise the result is 1 only when a's top seven bits equal
        // those of b's first word at $17. For example, two words starting 0x30 both give 24 and
        // match.
        if (compareKinds)
        {
            // srl $3,$4,25
            ctx->SetS32(3, (int)(ctx->GetU32(4) >> 25));
            // addiu $2,$3,4294967253
            ctx->SetS32(2, (ctx->GetS32(3) + unchecked((int)4294967253)));
            // sltiu $2,$2,3
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < unchecked((ulong)3) ? 1 : 0));
            // beq $2,$0
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // sra $2,$4,4
                ctx->SetS32(2, ctx->GetS32(4) >> 4);
                // andi $5,$2,0x0001
                ctx->SetU64(5, (ctx->GetU64(2) & unchecked((ulong)0x1)));
            }
            else
            {
                // daddu $5,$0,$0
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            // bne $5,$0
            if (ctx->GetU64(5) != ctx->GetU64(0))
            {
                // daddu $2,$18,$0
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            }
            else
            {
                // addiu $2,$0,27
                ctx->SetS32(2, unchecked((int)27));
                // bne $3,$2
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    // sra $2,$4,4
                    ctx->SetS32(2, ctx->GetS32(4) >> 4);
                    // andi $5,$2,0x0001
                    ctx->SetU64(5, (ctx->GetU64(2) & unchecked((ulong)0x1)));
                }
                else
                {
                    // daddu $5,$0,$0
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
                // bne $5,$0
                if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    // daddu $2,$18,$0
                    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                }
                else
                {
                    // lw $2,0($17)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                    // srl $2,$2,25
                    ctx->SetS32(2, (int)(ctx->GetU32(2) >> 25));
                    // xor $2,$3,$2
                    ctx->SetU64(2, ctx->GetU64(3) ^ ctx->GetU64(2));
                    // sltiu $18,$2,1
                    ctx->SetU64(18, (ulong)(ctx->GetU64(2) < unchecked((ulong)1) ? 1 : 0));
                }
            }
        }
        // daddu $2,$18,$0
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        // lq $16,48($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // lq $17,32($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // lq $18,16($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // ld $31,0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // jr $31
        // addiu $29,$29,64
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        // Runs after $31 is restored and the frame is released, so the dispatcher receives the
        // caller's return address; $2 already holds the copy of $18.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Works on the structure at $4 (kept in $17) as a count at +0 and an array of 4-byte pointers
    /// whose base is at +8. With a count below 2, it stores one object read from a fixed address.
    /// With 2 or more, it builds a node from a comparison of the top two entries and folds those
    /// entries into it. The 112-byte frame saves $16-$21 and $31.
    /// </summary>
    public static void sub_0037A400(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry skips the whole body, frame included.
        if (RuntimeDispatcher.CheckEntry(0x37A400, ctx, ram))
            return;
        // addiu $29,$29,4294967184
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)4294967184)));
        // sq $17,80($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        // sq $16,96($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        // daddu $17,$4,$0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $19,48($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        // sq $20,32($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        // sq $21,16($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        // sd $31,0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // sq $18,64($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        // lw $18,0($17)
        ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // slti $2,$18,2
        ctx->SetU64(2, (ulong)(ctx->GetS64(18) < unchecked((long)2) ? 1 : 0));
        // beq $2,$0
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // lui $2,0x0053
            ctx->SetS32(2, unchecked((int)5439488));
            // lui $4,0x004e
            ctx->SetS32(4, unchecked((int)5111808));
            // lw $19,4294945772($2)
            ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294945772u)));
            // addiu $5,$4,4294960968
            ctx->SetS32(5, (ctx->GetS32(4) + unchecked((int)4294960968)));
            // daddu $21,$4,$0
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            // lui $3,0x004e
            ctx->SetS32(3, unchecked((int)5111808));
            // lw $8,8($19)
            ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u)));
            // addiu $6,$3,4294960872
            ctx->SetS32(6, (ctx->GetS32(3) + unchecked((int)4294960872)));
            // addiu $7,$0,211
            ctx->SetS32(7, unchecked((int)211));
            // daddu $20,$3,$0
            ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
            // lh $4,8($8)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 8u));
            // addiu $16,$0,1
            ctx->SetS32(16, unchecked((int)1));
            // lw $2,12($8)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12u)));
            // jalr $2
            {
                // Count below 2: $19 is the object read from a fixed address, and its table (the
                // word at +8) supplies an adjust at +8 and a function at +12. The call receives
                // that object plus its adjust in $4, two fixed addresses in $5 and $6, and 211 in
                // $7. $21 and $20 keep the upper halves of those addresses so the loop can rebuild
                // $5 and $6.
                uint returnTarget = 0x37A46C;
                ctx->SetU64(31, returnTarget);
                // addu $4,$19,$4
                ctx->SetS32(4, (ctx->GetS32(19) + ctx->GetS32(4)));
                uint dispatchPc = (uint)ctx->GetU32(2);
                // After the entries are visited, $19 is written at index (current count minus n)
                // and the count becomes count + 1 - n. If the calls leave +0 unchanged, $19 lands
                // at index 0 and the count ends at 1. That pushes it for n = 0 and replaces the
                // single entry for n = 1.
                RuntimeDispatcher.CallIndirect(dispatchPc, ctx, ram);
            }
            // lw $2,0($17)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            // blez $18
            if (ctx->GetS64(18) > unchecked((long)0))
            {
                // Visits the existing entries from the top down. Each pass uses index (current
                // count minus i), where i in $16 is read before its increment, so i = 1..n gives
                // indices n-1 down to 0. The count is re-read after every call, and the loop ends
                // once i exceeds the n read at entry. For example, n = 1 runs once on index 0, and
                // n of 0 or less skips the loop through the blez test.
                bool repeat;
                do
                {
                    // addiu $5,$21,4294960968
                    ctx->SetS32(5, (ctx->GetS32(21) + unchecked((int)4294960968)));
                    // lw $3,8($17)
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
                    // addiu $6,$20,4294960872
                    ctx->SetS32(6, (ctx->GetS32(20) + unchecked((int)4294960872)));
                    // subu $2,$2,$16
                    ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(16)));
                    // addiu $7,$0,220
                    ctx->SetS32(7, unchecked((int)220));
                    // sll $2,$2,2
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    // addiu $16,$16,1
                    ctx->SetS32(16, (ctx->GetS32(16) + unchecked((int)1)));
                    // addu $2,$3,$2
                    ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(2)));
                    // lw $9,0($2)
                    ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                    // lw $3,8($9)
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u)));
                    // lh $4,16($3)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                    // lw $8,20($3)
                    ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
                    // jalr $8
                    {
                        // Each entry's table (the word at +8) gives an adjust at +16 and a
                        // function at +20. $5 and $6 are rebuilt from $21 and $20 on every pass
                        // and $7 is 220, so each call sees the same three extra arguments.
                        uint returnTarget = 0x37A4B0;
                        ctx->SetU64(31, returnTarget);
                        // addu $4,$9,$4
                        ctx->SetS32(4, (ctx->GetS32(9) + ctx->GetS32(4)));
                        uint dispatchPc = (uint)ctx->GetU32(8);
                        RuntimeDispatcher.CallIndirect(dispatchPc, ctx, ram);
                    }
                    // slt $2,$18,$16
                    ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(16) ? 1 : 0));
                    // beq $2,$0
                    repeat = ctx->GetU64(2) == unchecked((ulong)0);
                    // lw $2,0($17)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                } while (repeat);
            }
            // lw $3,8($17)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
            // subu $2,$2,$18
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(18)));
            // sll $2,$2,2
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            // addu $2,$3,$2
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
            // sw $19,0($2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(19));
            // lw $3,0($17)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            // addiu $3,$3,1
            ctx->SetS32(3, (ctx->GetS32(3) + unchecked((int)1)));
            // subu $3,$3,$18
            ctx->SetS32(3, (ctx->GetS32(3) - ctx->GetS32(18)));
            // sw $3,0($17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
        }
        else
        {
            // lw $4,8($17)
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
            // addiu $2,$18,4294967295
            ctx->SetS32(2, (ctx->GetS32(18) + unchecked((int)4294967295)));
            // sll $2,$2,2
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            // sll $3,$18,2
            ctx->SetS32(3, (int)ctx->GetU32(18) << 2);
            // addu $2,$2,$4
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
            // addu $3,$3,$4
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
            // lw $4,4294967292($3)
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u)));
            // jal $0037a298
            {
                // Count of 2 or more: $4 gets the top entry (index n-1, read as base + n*4 - 4),
                // and the delay slot loads the entry below it (index n-2) into $5. sub_0037A298
                // then compares the two, and its 1 or 0 result is kept in $19 to be stored at +12
                // of the node.
                uint returnTarget = 0x37A504;
                ctx->SetU64(31, returnTarget);
                // lw $5,4294967292($2)
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u)));
                sub_0037A298(ctx, ram);
            }
            // lui $7,0x004a
            ctx->SetS32(7, unchecked((int)4849664));
            // lw $16,4294964764($7)
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964764u)));
            // daddu $19,$2,$0
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            // beq $16,$0
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                // lw $2,0($16)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                // lui $3,0x004a
                ctx->SetS32(3, unchecked((int)4849664));
                // lw $4,12($16)
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u)));
                // lw $5,4294958964($3)
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u)));
                // ori $6,$2,0x0004
                ctx->SetU64(6, ctx->GetU64(2) | unchecked((ulong)0x4));
                // sw $4,4294964764($7)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964764u, ctx->GetU32(4));
                // sw $6,0($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                // lw $4,4($5)
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u)));
                // lw $2,0($5)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                // slt $2,$4,$2
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                // beq $2,$0
                if (ctx->GetU64(2) != unchecked((ulong)0))
                {
                    // lw $2,8($5)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u)));
                    // sll $3,$4,2
                    ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                    // addiu $4,$4,1
                    ctx->SetS32(4, (ctx->GetS32(4) + unchecked((int)1)));
                    // addu $3,$3,$2
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                    // sw $16,0($3)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                    // sw $4,4($5)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
                }
                else
                {
                    // addiu $2,$0,4294967291
                    ctx->SetS32(2, unchecked((int)4294967291));
                    // and $2,$6,$2
                    ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2)));
                    // sw $2,0($16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                }
                // sw $19,12($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(19));
                // daddu $18,$16,$0
                ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                // lui $2,0x0053
                ctx->SetS32(2, unchecked((int)5439488));
                // addiu $5,$0,16
                ctx->SetS32(5, unchecked((int)16));
                // jal $003ad6b8
                {
                    // Taken when the head word at a fixed address is zero. Otherwise the head node
                    // is unlinked by writing its +12 word back as the head, and its flag word at
                    // +0 gets 4 set. It is then appended to a second fixed structure's array
                    // (count at +4, limit at +0, base at +8) when count < limit, which increments
                    // the count. With no room, the 4 is cleared again. Either way, the node's +12
                    // receives $19 and $18 keeps the node. Here a new node comes from
                    // sub_003AD6B8, with a fixed word in $4 and 16 in $5.
                    uint returnTarget = 0x37A584;
                    ctx->SetU64(31, returnTarget);
                    // lw $4,4294940952($2)
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)));
                    // The node returned in $2 becomes $16.
                    sub_003AD6B8(ctx, ram);
                }
                // daddu $16,$2,$0
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // addiu $5,$0,5
                ctx->SetS32(5, unchecked((int)5));
                // daddu $4,$16,$0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // jal $003acb48
                {
                    // sub_003ACB48 gets the new node and 5. The delay slot copies the node into
                    // $18, so both paths leave the node there for the fold below.
                    uint returnTarget = 0x37A598;
                    ctx->SetU64(31, returnTarget);
                    // daddu $18,$16,$0
                    ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                    // After this call, the node's +12 gets the comparison result in $19 and its +8
                    // gets a fixed address.
                    sub_003ACB48(ctx, ram);
                }
                // lui $3,0x0050
                ctx->SetS32(3, unchecked((int)5242880));
                // sw $19,12($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(19));
                // addiu $3,$3,-32320
                ctx->SetS32(3, (ctx->GetS32(3) + unchecked((int)4294934976)));
                // sw $3,8($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
            }
            // lw $2,0($17)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            // slti $2,$2,2
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < unchecked((long)2) ? 1 : 0));
            // addiu $19,$0,2
            ctx->SetS32(19, unchecked((int)2));
            // bne $2,$0
            if (ctx->GetU64(2) == unchecked((ulong)0))
            {
                // lw $2,8($18)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u)));
                // lui $8,0x004e
                ctx->SetS32(8, unchecked((int)5111808));
                // lui $16,0x004e
                ctx->SetS32(16, unchecked((int)5111808));
                // addiu $5,$8,4294960968
                ctx->SetS32(5, (ctx->GetS32(8) + unchecked((int)4294960968)));
                // lh $4,8($2)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                // addiu $6,$16,4294960872
                ctx->SetS32(6, (ctx->GetS32(16) + unchecked((int)4294960872)));
                // lw $3,12($2)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u)));
                // addiu $7,$0,211
                ctx->SetS32(7, unchecked((int)211));
                // addu $4,$18,$4
                ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
                // daddu $21,$8,$0
                ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));
                // jalr $3
                {
                    // Fold step, reached only when the count at +0 is still 2 or more. The node's
                    // own table entry at +8/+12 is called on the node plus its adjust, with the
                    // same fixed $5 and $6 and 211 in $7 as the small-count path. The delay slot
                    // saves the $6 upper half in $20, and $21 already holds the $5 one.
                    uint returnTarget = 0x37A5E8;
                    ctx->SetU64(31, returnTarget);
                    // daddu $20,$16,$0
                    ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                    uint dispatchPc = (uint)ctx->GetU32(3);
                    RuntimeDispatcher.CallIndirect(dispatchPc, ctx, ram);
                }
                // addiu $16,$0,1
                ctx->SetS32(16, unchecked((int)1));
                // lw $2,0($17)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                // With $19 fixed at 2, this loop runs for i = 1 and i = 2. It visits the entries
                // at (current count minus 1) and (current count minus 2) through their +16/+20
                // table slots, with 220 in $7. There is no zero-count guard, since this point is
                // reached only with a count of at least 2.
                bool repeat;
                do
                {
                    // addiu $5,$21,4294960968
                    ctx->SetS32(5, (ctx->GetS32(21) + unchecked((int)4294960968)));
                    // lw $3,8($17)
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
                    // addiu $6,$20,4294960872
                    ctx->SetS32(6, (ctx->GetS32(20) + unchecked((int)4294960872)));
                    // subu $2,$2,$16
                    ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(16)));
                    // addiu $7,$0,220
                    ctx->SetS32(7, unchecked((int)220));
                    // sll $2,$2,2
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    // addiu $16,$16,1
                    ctx->SetS32(16, (ctx->GetS32(16) + unchecked((int)1)));
                    // addu $2,$3,$2
                    ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(2)));
                    // lw $9,0($2)
                    ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                    // lw $3,8($9)
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u)));
                    // lh $4,16($3)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                    // lw $8,20($3)
                    ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
                    // jalr $8
                    {
                        uint returnTarget = 0x37A628;
                        ctx->SetU64(31, returnTarget);
                        // addu $4,$9,$4
                        ctx->SetS32(4, (ctx->GetS32(9) + ctx->GetS32(4)));
                        uint dispatchPc = (uint)ctx->GetU32(8);
                        // After the loop, the node in $18 is stored at index count - 2 and the
                        // count drops by one, so the node replaces the top two entries. For
                        // example, a count of 5 visits indices 4 and 3, writes the node to index
                        // 3, and leaves the count at 4.
                        RuntimeDispatcher.CallIndirect(dispatchPc, ctx, ram);
                    }
                    // slt $2,$19,$16
                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(16) ? 1 : 0));
                    // beq $2,$0
                    repeat = ctx->GetU64(2) == unchecked((ulong)0);
                    // lw $2,0($17)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                } while (repeat);
                // lw $3,8($17)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
                // addiu $2,$2,4294967294
                ctx->SetS32(2, (ctx->GetS32(2) + unchecked((int)4294967294)));
                // sll $2,$2,2
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                // addu $2,$2,$3
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                // sw $18,0($2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(18));
                // lw $3,0($17)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                // addiu $3,$3,4294967295
                ctx->SetS32(3, (ctx->GetS32(3) + unchecked((int)4294967295)));
                // sw $3,0($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
            }
        }
        // lq $16,96($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // lq $17,80($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // lq $18,64($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // lq $19,48($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // lq $20,32($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // lq $21,16($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // ld $31,0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // jr $31
        // addiu $29,$29,112
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        // $16-$21 and $31 are restored and the 112-byte frame is released first, so the dispatcher
        // receives the caller's return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
