/*
 * Takes a result pointer in $4 and an object pointer in $5 and makes a chain of indirect calls
 * through a function table whose address is the word at 32 of the object. Along the way it may
 * change bytes 26, 27 and 29 of the object, and it writes a flag word to the result pointer before
 * returning that pointer in $2. Byte 27 can be advanced to an index stored in an 8-byte record,
 * and byte 26 can be replaced by a call's result. Both are written back to their old values when a
 * later check fails. Byte 29 can be incremented. The flag word kept at 0($29) ends as 0, 1, 2 or
 * 3. Value 1 marks the byte 26/27 update and value 2 marks a change to byte 29. $16–$19 and $31
 * are spilled to a 96-byte frame on entry and reloaded at the shared exit.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // sub_00139268
        public static unsafe void sub_00139268(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the whole body is skipped, including
            // the frame setup, so no stack memory or register is changed.
            if (RuntimeDispatcher.CheckEntry(0x00139268u, ctx, ram)) return;
            // Adding 4294967200 (2^32 − 96) wraps to a subtraction. With $29 = 0x01FFF000 the
            // frame starts at 0x01FFEFA0. That gives room for four 16-byte spills at 32–80, the
            // saved $31 at 16 and the flag word at 0.
            ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 4294967200u)); // addiu $29, $29, -96
            ctx->SetS32(6, (int)1); // addiu $6, $0, 1
            // Full 128-bit stores keep the upper halves of $16–$19, and the matching lq at the
            // exit reloads them. These registers are reused below and must come back unchanged to
            // the caller.
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(17)); // sq $17, 64($29)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(18)); // sq $18, 48($29)
            // $17 keeps the object pointer (incoming $5) and $18 the result pointer (incoming $4)
            // for the whole routine, because $4 and $5 are reused as call arguments.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // daddu $17, $5, $0
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(16)); // sq $16, 80($29)
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $18, $4, $0
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(19)); // sq $19, 32($29)
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $5, $0, $0
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31)); // sd $31, 16($29)
            // The flag word starts at zero. Every exit copies it to 0($18), so it has to be
            // cleared before the first possible early exit.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw $0, 0($29)
            // Each indirect call reads the table pointer at 32($17) again and takes a signed
            // 16-bit offset and a function address from one entry (here 56 and 60). It passes $17
            // plus that offset as the first argument, so an offset of -8 with $17 = 0x100000
            // passes 0x0FFFF8.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32u)))); // lw $3, 32($17)
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 56u)))); // lh $4, 56($3)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 60u)))); // lw $2, 60($3)
            // The target is taken from $2 before the call. $31 gets the address after the
            // delay-slot instruction, and the addu forming $4 still runs before the call, as MIPS
            // delay-slot order requires.
            uint t0 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001392a8u); // jalr $2
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // addu $4, $17, $4
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
            {
            // beq $2, $0, 0x001394dc
            bool branchTaken = ctx->GetU64(2) == ctx->GetU64(0);
            // $5 is cleared in the delay slot on both paths, so the next call gets zero as its
            // second argument.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $5, $0, $0
            // A zero result from the first call ends the routine with flag word 0.
            if (branchTaken) goto L_001394dc;
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32u)))); // lw $3, 32($17)
            ctx->SetS32(6, (int)1); // addiu $6, $0, 1
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 64u)))); // lh $4, 64($3)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 68u)))); // lw $2, 68($3)
            uint t6 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001392c8u); // jalr $2
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // addu $4, $17, $4
            RuntimeDispatcher.CallIndirect(t6, ctx, ram);
            {
            // beq $2, $0, 0x001394e0
            bool branchTaken = ctx->GetU64(2) == ctx->GetU64(0);
            // $2 is reloaded from the flag word in the delay slot because L_001394e0 stores $2
            // without reloading it. Here that stores 0.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))))); // lw $2, 0($29)
            if (branchTaken) goto L_001394e0;
            }
            // The bit with value 2 in the word at 12 of the structure that 12($17) points to gates
            // everything after this. If the bit is clear, flags 0 are stored.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)))); // lw $3, 12($17)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 12u)))); // lw $2, 12($3)
            ctx->SetU64(2, ctx->GetU64(2) & 2ul); // andi $2, $2, 2
            {
            // beq $2, $0, 0x001394e0
            bool branchTaken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))))); // lw $2, 0($29)
            if (branchTaken) goto L_001394e0;
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32u)))); // lw $3, 32($17)
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 576u)))); // lh $4, 576($3)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 580u)))); // lw $2, 580($3)
            uint tu = ctx->GetU32(2);
            ctx->SetU64(31, 0x001392f8u); // jalr $2
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // addu $4, $17, $4
            RuntimeDispatcher.CallIndirect(tu, ctx, ram);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)))); // lw $4, 12($17)
            // The call's result is multiplied by 8 to index an array of 8-byte records whose base
            // is the word at 8 of the structure at 12($17). A result of 5 gives offset 40.
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 3)); // sll $2, $2, 3
            ctx->SetZ32(5, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 27u)))); // lbu $5, 27($17)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 8u)))); // lw $3, 8($4)
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32u)))); // lw $6, 32($17)
            ctx->SetS32(5, (int)((uint)ctx->GetU32(5) << 3)); // sll $5, $5, 3
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu $3, $3, $2
            // $16 becomes byte 29 plus one, compared below against the next call's result. The
            // byte is zero-extended first, so 255 gives 256.
            ctx->SetZ32(16, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 29u)))); // lbu $16, 29($17)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4u)))); // lw $2, 4($3)
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 256u)))); // lh $4, 256($6)
            ctx->SetS32(16, ctx->GetS32(16) + 1); // addiu $16, $16, 1
            // The word at 4 of the chosen record is the base of a second array of 8-byte records.
            // $19 points to the record selected by byte 27, so byte 27 = 3 gives base + 24.
            ctx->SetS32(19, ctx->GetS32(2) + ctx->GetS32(5)); // addu $19, $2, $5
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 260u)))); // lw $2, 260($6)
            uint t3 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00139334u); // jalr $2
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // addu $4, $17, $4
            RuntimeDispatcher.CallIndirect(t3, ctx, ram);
            // The comparison is signed over 64 bits. The increment path is taken only when byte 29
            // + 1 is strictly less than the call's result: byte 29 = 2 with a result of 4 gives 3
            // < 4.
            ctx->SetU64(16, (long)ctx->GetS64(16) < (long)ctx->GetS64(2) ? 1UL : 0UL); // slt $16, $16, $2
            {
            // beq $16, $0, 0x0013935c
            bool branchTaken = ctx->GetU64(16) == ctx->GetU64(0);
            // $3 receives the flag word on both paths, and the increment path ORs 2 into it.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))))); // lw $3, 0($29)
            if (branchTaken) goto L_0013935c;
            }
            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 29u)))); // lbu $2, 29($17)
            ctx->SetS32(2, ctx->GetS32(2) + 1); // addiu $2, $2, 1
            // Only the low byte is stored, so a byte 29 of 255 wraps to 0.
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(17) + 29u), (byte)ctx->GetU32(2)); // sb $2, 29($17)
            ctx->SetU64(3, ctx->GetU64(3) | 2ul); // ori $3, $3, 2
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)), ctx->GetU32(3)); // sw $3, 0($18)
            // j 0x001394e4
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(3)); // sw $3, 0($29)
            // Flag value 2 has already been written to 0($18), so the jump goes past L_001394e0's
            // store straight to the exit.
            goto L_001394e4;
            L_0013935c:
            ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 27u)))); // lbu $3, 27($17)
            // Byte 5 of the record at $19 is the candidate new value for byte 27. If it equals the
            // current byte 27, nothing changes and flags 0 are stored.
            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(19) + 5u)))); // lbu $2, 5($19)
            {
            // beq $3, $2, 0x001394e0
            bool branchTaken = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))))); // lw $2, 0($29)
            if (branchTaken) goto L_001394e0;
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32u)))); // lw $3, 32($17)
            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 27u)))); // lbu $2, 27($17)
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 576u)))); // lh $4, 576($3)
            // $16 becomes byte 27 plus one, which is the bound checked before advancing. The call
            // through entry 576/580 picks the record array again, the same way as above.
            ctx->SetS32(16, ctx->GetS32(2) + 1); // addiu $16, $2, 1
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 580u)))); // lw $2, 580($3)
            uint tg = ctx->GetU32(2);
            ctx->SetU64(31, 0x00139388u); // jalr $2
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // addu $4, $17, $4
            RuntimeDispatcher.CallIndirect(tg, ctx, ram);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)))); // lw $4, 12($17)
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 3)); // sll $2, $2, 3
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 8u)))); // lw $3, 8($4)
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu $3, $3, $2
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4u)))); // lw $2, 4($3)
            {
            // beq $2, $0, 0x001393a8
            bool branchTaken = ctx->GetU64(2) == 0L;
            // A null array pointer skips the load and leaves 0 as the length, so the comparison
            // below fails with flags 0. Otherwise the word just before the array, at -4, is read
            // as its length.
            if (branchTaken) goto L_001393a8;
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294967292u)))); // lw $2, -4($2)
            // The routine continues only when byte 27 + 1 is below that length; for example byte
            // 27 = 2 with a length of 4 passes.
            L_001393a8:
            ctx->SetU64(2, (long)ctx->GetS64(16) < (long)ctx->GetS64(2) ? 1UL : 0UL); // slt $2, $16, $2
            {
            // beq $2, $0, 0x001394dc
            bool branchTaken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $5, $0, $0
            if (branchTaken) goto L_001394dc;
            }
            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(19) + 5u)))); // lbu $2, 5($19)
            // The old byte 27 is kept in $19 so that the failure paths can write it back. Byte 5
            // of the record becomes the new byte 27 before entries 56 and 64 are called again.
            ctx->SetZ32(19, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 27u)))); // lbu $19, 27($17)
            ctx->SetS32(6, (int)1); // addiu $6, $0, 1
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(17) + 27u), (byte)ctx->GetU32(2)); // sb $2, 27($17)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32u)))); // lw $3, 32($17)
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 56u)))); // lh $4, 56($3)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 60u)))); // lw $2, 60($3)
            uint th = ctx->GetU32(2);
            ctx->SetU64(31, 0x001393d8u); // jalr $2
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // addu $4, $17, $4
            RuntimeDispatcher.CallIndirect(th, ctx, ram);
            {
            // beq $2, $0, 0x00139400
            bool branchTaken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $5, $0, $0
            if (branchTaken) goto L_00139400;
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32u)))); // lw $3, 32($17)
            ctx->SetS32(6, (int)1); // addiu $6, $0, 1
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 64u)))); // lh $4, 64($3)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 68u)))); // lw $2, 68($3)
            uint ti = ctx->GetU32(2);
            ctx->SetU64(31, 0x001393f8u); // jalr $2
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // addu $4, $17, $4
            RuntimeDispatcher.CallIndirect(ti, ctx, ram);
            {
            // bnel $2, $0, 0x0013940c
            bool branchTaken = !(ctx->GetU64(2) == ctx->GetU64(0));
            // bnel runs its delay-slot load only when the branch is taken, so $3 gets the table
            // pointer only on the way to L_0013940c. A zero result from either call falls through
            // to L_00139400.
            if (branchTaken)
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32u)))); // lw $3, 32($17)
                goto L_0013940c;
            }
            }
            // Writes the saved byte 27 back and stores flags 0. The store of $19 still runs before
            // the jump because it sits in the jump's delay slot.
            L_00139400:
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))))); // lw $2, 0($29)
            // j 0x001394e0
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(17) + 27u), (byte)ctx->GetU32(19)); // sb $19, 27($17)
            goto L_001394e0;
            L_0013940c:
            ctx->SetZ32(5, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 25u)))); // lbu $5, 25($17)
            // Entry 416/420 gets $17 plus the entry's offset, byte 25 in $5 and the new byte 27 in
            // $6. The delay slot saves the old byte 26 into $16 before the call's result replaces
            // byte 26.
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 416u)))); // lh $4, 416($3)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 420u)))); // lw $2, 420($3)
            ctx->SetZ32(6, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 27u)))); // lbu $6, 27($17)
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // addu $4, $17, $4
            uint t7 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00139428u); // jalr $2
            ctx->SetZ32(16, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 26u)))); // lbu $16, 26($17)
            RuntimeDispatcher.CallIndirect(t7, ctx, ram);
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(17) + 26u), (byte)ctx->GetU32(2)); // sb $2, 26($17)
            // The word at 4 of the structure that 16($17) points to is an array of 4-byte entries.
            // It uses the same length word at -4, and a null pointer gives length 0.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 16u)))); // lw $2, 16($17)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4u)))); // lw $2, 4($2)
            {
            // beq $2, $0, 0x00139440
            bool branchTaken = ctx->GetU64(2) == 0L;
            if (branchTaken) goto L_00139440;
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294967292u)))); // lw $2, -4($2)
            L_00139440:
            ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 26u)))); // lbu $4, 26($17)
            // The new byte 26 must be below that length, and the 4-byte entry it selects must be
            // nonzero. The shift by 2 runs on both paths, so byte 26 = 3 reads offset 12.
            ctx->SetU64(2, (long)ctx->GetS64(4) < (long)ctx->GetS64(2) ? 1UL : 0UL); // slt $2, $4, $2
            {
            // beq $2, $0, 0x00139468
            bool branchTaken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, (int)((uint)ctx->GetU32(4) << 2)); // sll $4, $4, 2
            if (branchTaken) goto L_00139468;
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 16u)))); // lw $3, 16($17)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4u)))); // lw $2, 4($3)
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); // addu $2, $2, $4
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))))); // lw $3, 0($2)
            {
            // bne $3, $0, 0x00139478
            bool branchTaken = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))))); // lw $2, 0($29)
            if (branchTaken) goto L_00139478;
            }
            // Any failed check here writes back both byte 26 and byte 27 from $16 and $19 and
            // stores flags 0.
            L_00139468:
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))))); // lw $2, 0($29)
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(17) + 26u), (byte)ctx->GetU32(16)); // sb $16, 26($17)
            // j 0x001394e0
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(17) + 27u), (byte)ctx->GetU32(19)); // sb $19, 27($17)
            goto L_001394e0;
            L_00139478:
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32u)))); // lw $3, 32($17)
            // Flag value 1 records that bytes 26 and 27 changed. It is saved to the flag word
            // before the call because $2 then holds the call's result.
            ctx->SetU64(2, ctx->GetU64(2) | 1ul); // ori $2, $2, 1
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(2)); // sw $2, 0($29)
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 576u)))); // lh $4, 576($3)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 580u)))); // lw $2, 580($3)
            uint tz = ctx->GetU32(2);
            ctx->SetU64(31, 0x00139494u); // jalr $2
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // addu $4, $17, $4
            RuntimeDispatcher.CallIndirect(tz, ctx, ram);
            // Finds the record for the new byte 27 the same way $19 was found earlier.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)))); // lw $5, 12($17)
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 3)); // sll $2, $2, 3
            ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 27u)))); // lbu $4, 27($17)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8u)))); // lw $3, 8($5)
            ctx->SetS32(4, (int)((uint)ctx->GetU32(4) << 3)); // sll $4, $4, 3
            ctx->SetZ32(6, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 29u)))); // lbu $6, 29($17)
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu $3, $3, $2
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4u)))); // lw $2, 4($3)
            {
            // bne $6, $0, 0x001394dc
            bool branchTaken = !(ctx->GetU64(6) == ctx->GetU64(0));
            // The addu in the delay slot forms the record address on both paths. When byte 29 is
            // nonzero, the routine ends with flags 1.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4))); // addu $2, $2, $4
            if (branchTaken) goto L_001394dc;
            }
            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2) + 4u)))); // lbu $2, 4($2)
            // If the byte at 4 of the record is below 2, the routine ends with flags 1. Otherwise
            // byte 29 goes from 0 to 1 and value 2 is ORed in, which gives flags 3.
            ctx->SetU64(2, ctx->GetU64(2) < 2ul ? 1UL : 0UL); // sltiu $2, $2, 2
            {
            // bne $2, $0, 0x001394e0
            bool branchTaken = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))))); // lw $2, 0($29)
            if (branchTaken) goto L_001394e0;
            }
            ctx->SetS32(3, (int)(ctx->GetS32(6) + 1)); // addiu $3, $6, 1
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(17) + 29u), (byte)ctx->GetU32(3)); // sb $3, 29($17)
            ctx->SetU64(2, ctx->GetU64(2) | 2ul); // ori $2, $2, 2
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(2)); // sw $2, 0($29)
            L_001394dc:
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))))); // lw $2, 0($29)
            // This is the shared store of the flags in $2 to 0($18), reached by every path except
            // the byte 29 increment path.
            L_001394e0:
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)), ctx->GetU32(2)); // sw $2, 0($18)
            // The result pointer that came in $4 is returned in $2. Then $16–$19 and $31 are
            // reloaded and the frame is popped before the dispatcher returns to $31.
            L_001394e4:
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0)); // daddu $2, $18, $0
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)); // lq $16, 80($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq $17, 64($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq $18, 48($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $19, 32($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)); // ld $31, 16($29)
            ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 96u)); // addiu $29, $29, 96
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
