/*
 * Picks the next index of a cyclic selection, stepping forward or backward, and returns it in $2.
 * It works on the CpuContext registers and the emulated RAM, following the MIPS instruction named
 * in each line's comment. $4 is an object pointer kept in $18 for the whole routine. The word at
 * offset 8 of the record in $5 selects one of up to 44 handlers through a table of code addresses.
 * $6 chooses the step: +1 when it is nonzero and -1 when it is zero. Each handler finds a current
 * index ($20) and a highest valid index ($19), then either wraps current plus step into 0..$19 or
 * scans forward from there for the first index that a test accepts. Apart from the dispatcher
 * fallback, every exit shares one epilogue that restores the saved registers and frees the
 * 208-byte frame.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Address: 0x0012D638</summary>
    public static unsafe void sub_0012D638(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check for this address returns true, the body is skipped
        // before the stack pointer or any register changes.
        if (RuntimeDispatcher.CheckEntry(0x0012D638, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -208); // addiu $29, $29, -0x00d0
        (*ctx).SetS32(2, -1); // addiu $2, $0, -0x0001
        // The prologue stores the callee-saved registers $16 to $23 as full 128-bit values at
        // frame offsets 80 to 192, and stores $31 as 64 bits at offset 64. Offsets 0 and 32 are
        // left free for scratch buffers used by the D834 handler. The epilogue must read back
        // exactly these slots, so any change to an offset here needs the matching change there.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(18)); // sq $18, 160($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(19)); // sq $19, 144($29)
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0)); // addu $18, $4, $0
        // $18 holds the incoming object pointer from here on; its old value was saved just above,
        // so overwriting it is safe for the caller.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(20)); // sq $20, 128($29)
        (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // addu $19, $0, $0
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(22)); // sq $22, 96($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 192u, (*ctx).GetVec(16)); // sq $16, 192($29)
        (*ctx).SetS32(22, 1); // addiu $22, $0, 0x0001
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176u, (*ctx).GetVec(17)); // sq $17, 176($29)
        // $22 becomes the step. It starts at 1, and the movz replaces it with the -1 in $2 when $6
        // is zero, so a zero third argument walks backwards.
        if ((*ctx).GetU64(6) == 0) { (*ctx).SetU64(22, (*ctx).GetU64(2)); } // movz $22, $2, $6
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(21)); // sq $21, 112($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(23)); // sq $23, 80($29)
        // $31 must be saved because the jal/jalr calls below overwrite it, and the epilogue needs
        // it to return.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU64(31)); // sd $31, 64($29)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u)); // lw $3, 8($5)
        (*ctx).SetU64(2, ((*ctx).GetU64(3) < 44 ? 1 : 0)); // sltiu $2, $3, 0x002c
        // sltiu compares unsigned, so a negative selector also counts as out of range. In that
        // case $19 and $20 are both 0 and the common wrap at L_0012DAD0 yields 0 for either step:
        // 0+1 exceeds max 0, and 0-1 is negative and becomes max 0.
        bool outOfTable = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(20, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // addu $20, $0, $0
        // The selector is scaled by 4 and added to a fixed table base built by lui/addiu. For
        // example, selector 3 reads the word 12 bytes past the base. That word is a code address
        // used as a jump target, not a data value.
        if (!outOfTable)
        {
            (*ctx).SetS32(2, 4915200); // lui $2, 0x004b
            (*ctx).SetS32(3, (int)(((uint)(*ctx).GetU32(3)) << 2)); // sll $3, $3, 2
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -25632); // addiu $2, $2, -0x6420
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2)); // addu $3, $3, $2
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3))); // lw $4, 0($3)
            // Table entries that name a label in this method jump straight to it. Any other
            // address goes to the dispatcher, and this method then returns at once without running
            // the epilogue below.
            switch((*ctx).GetU32(4))
            {
                case 0x0012D6A0: goto L_0012D6A0;
                case 0x0012D6F8: goto L_0012D6F8;
                case 0x0012D834: goto L_0012D834;
                case 0x0012D9A4: goto L_0012D9A4;
                case 0x0012DA84: goto L_0012DA84;
                case 0x0012DABC: goto L_0012DABC;
                case 0x0012DAC8: goto L_0012DAC8;
                // L_0012DAD0 as a table entry behaves like an out-of-range selector: with $19 and
                // $20 still 0 it returns 0.
                case 0x0012DAD0: goto L_0012DAD0;
                default:
                    RuntimeDispatcher.JumpIndirect((*ctx).GetU32(4), ctx, ram);
                    return;
            }
            // This handler maps the selector to a key through sub_00145420. A table call on the
            // object maps that key to a slot index. The pointer in that slot of the 32-bit array
            // at object+148 is the element whose count and current byte feed the plain wrap.
            L_0012D6A0:
            // 0x0012D6A0
            (*ctx).SetU64(31, 0x0012D6A8UL); // jal 0x00145420
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u)); // lw $4, 8($5)
            // In each jal/jalr, the argument line placed after the $31 write stands for the branch
            // delay slot and has already run, so $4 holds the selector field when the call starts.
            sub_00145420(ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 816u)); // lw $3, 816($18)
            (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // addu $5, $2, $0
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 512u)); // lh $4, 512($3)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 516u)); // lw $2, 516($3)
            // The word at object+816 points to a table whose entries are a signed halfword
            // adjustment followed by a code address. The adjustment is added to the object pointer
            // to form $4, and the code address is called. The target is captured before the
            // delay-slot line so that later register writes cannot change it.
            uint callTarget1 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x0012D6C0UL); // jalr $2
            (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4)); // addu $4, $18, $4
            // The call returns a slot index in $2. It is shifted left by 2 because the array at
            // object+148 holds 32-bit pointers; for example, index 5 reads offset 148+20=168.
            RuntimeDispatcher.CallIndirect(callTarget1, ctx, ram);
            (*ctx).SetS32(2, (int)(((uint)(*ctx).GetU32(2)) << 2)); // sll $2, $2, 2
            (*ctx).SetS32(16, (*ctx).GetS32(18) + 148); // addiu $16, $18, 0x0094
            (*ctx).SetS32(16, (*ctx).GetS32(16) + (*ctx).GetS32(2)); // addu $16, $16, $2
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))); // lw $5, 0($16)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 32u)); // lw $3, 32($5)
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 208u)); // lh $4, 208($3)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 212u)); // lw $2, 212($3)
            uint callTarget2 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x0012D6E4UL); // jalr $2
            (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4)); // addu $4, $5, $4
            // The element's own table (pointer at element+32) is called through slot 208/212, and
            // the result is the element's count.
            RuntimeDispatcher.CallIndirect(callTarget2, ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))); // lw $3, 0($16)
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1); // addiu $2, $2, -0x0001
            (*ctx).SetU64(19, (*ctx).GetU64(2) & 255); // andi $19, $2, 0x00ff
            (*ctx).SetZ32(20, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3) + 24u)); // lbu $20, 24($3)
            // $19 = (count - 1) masked to a byte is the highest index, so a count of 0 gives 255.
            // $20 is the element's current index, the byte at element+24.
            goto L_0012DAD0;
            // This handler scans from the current index for the next candidate whose entry in a
            // list is nonzero, skipping candidate 1. $21 keeps the array base at object+148,
            // because $16 is moved to the element's slot.
            L_0012D6F8:
            // 0x0012D6F8
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u)); // lw $4, 8($5)
            (*ctx).SetS32(16, (*ctx).GetS32(18) + 148); // addiu $16, $18, 0x0094
            (*ctx).SetU64(31, 0x0012D708UL); // jal 0x00145420
            (*ctx).SetU64(21, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // addu $21, $16, $0
            sub_00145420(ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 816u)); // lw $3, 816($18)
            (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // addu $5, $2, $0
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 512u)); // lh $4, 512($3)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 516u)); // lw $2, 516($3)
            uint callTarget3 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x0012D720UL); // jalr $2
            (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4)); // addu $4, $18, $4
            // $17 keeps the slot index because $16 is advanced by it here and then re-derived from
            // it at L_0012D770, after the count call has run.
            RuntimeDispatcher.CallIndirect(callTarget3, ctx, ram);
            (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // addu $17, $2, $0
            (*ctx).SetS32(2, (int)(((uint)(*ctx).GetU32(17)) << 2)); // sll $2, $17, 2
            (*ctx).SetS32(16, (*ctx).GetS32(16) + (*ctx).GetS32(2)); // addu $16, $16, $2
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))); // lw $4, 0($16)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 32u)); // lw $3, 32($4)
            (*ctx).SetZ32(20, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + 25u)); // lbu $20, 25($4)
            (*ctx).SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 216u)); // lh $5, 216($3)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 220u)); // lw $2, 220($3)
            // The current index is the byte at element+25, and slot 216/220 returns the count, so
            // the highest index is count-1.
            uint callTarget4 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x0012D748UL); // jalr $2
            (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(5)); // addu $4, $4, $5
            RuntimeDispatcher.CallIndirect(callTarget4, ctx, ram);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1); // addiu $2, $2, -0x0001
            (*ctx).SetS32(4, (*ctx).GetS32(20) + (*ctx).GetS32(22)); // addu $4, $20, $22
            // The first candidate is current + step. A negative sum wraps to max ($19). Otherwise
            // the byte-masked sum is kept unless it exceeds max, in which case movz leaves $5 at
            // 0. Example: with max 3, current 3 and step +1 give 4, and 3<4 yields 0; current 0
            // and step -1 give -1, which yields 3.
            bool startNegative = (*ctx).GetS64(4) < 0;
            (*ctx).SetU64(19, (*ctx).GetU64(2) & 255); // andi $19, $2, 0x00ff
            if (!startNegative)
            {
                (*ctx).SetU64(3, (*ctx).GetU64(4) & 255); // andi $3, $4, 0x00ff
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(19) < (*ctx).GetS64(4) ? 1 : 0)); // slt $2, $19, $4
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // addu $5, $0, $0
                if ((*ctx).GetU64(2) == 0) { (*ctx).SetU64(5, (*ctx).GetU64(3)); } // movz $5, $3, $2
                goto L_0012D770;
            }
            (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0)); // addu $5, $19, $0
            // $16 is rebuilt as the element's slot address. From here $17 holds the candidate, no
            // longer the slot index.
            L_0012D770:
            // 0x0012D770
            (*ctx).SetS32(2, (int)(((uint)(*ctx).GetU32(17)) << 2)); // sll $2, $17, 2
            (*ctx).SetS32(16, (*ctx).GetS32(21) + (*ctx).GetS32(2)); // addu $16, $21, $2
            (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0)); // addu $17, $5, $0
            (*ctx).SetU64(31, 0x0012D784UL); // jal 0x00147a10
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))); // lw $4, 0($16)
            // sub_00147A10 receives the element in $4 and returns a list pointer. The word at
            // list+4 is the base of the 32-bit entry array tested inside the loop.
            sub_00147A10(ctx, ram);
            (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // addu $18, $2, $0
            // With no list, the current index is returned unchanged; $2 is loaded from $20 before
            // the branch so the result is already in place.
            bool listMissing = (*ctx).GetU64(18) == (*ctx).GetU64(0);
            (*ctx).SetU64(2, (*ctx).GetU64(20) + (*ctx).GetU64(0)); // addu $2, $20, $0
            if (listMissing) goto L_0012DAFC;
            // The scan is skipped in two cases: the first candidate already equals the current
            // index (as with max 0), or the current index is 1. Both return the current index
            // through L_0012DA7C.
            bool alreadyCurrent = (*ctx).GetU64(17) == (*ctx).GetU64(20);
            (*ctx).SetS32(2, 1); // addiu $2, $0, 0x0001
            if (alreadyCurrent) goto L_0012DA7C;
            bool singleEntry = (*ctx).GetU64(20) == (*ctx).GetU64(2);
            (*ctx).SetU64(21, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // addu $21, $16, $0
            if (singleEntry) goto L_0012DA7C;
            (*ctx).SetS32(16, 1); // addiu $16, $0, 0x0001
            // $16 holds the constant 1 for this loop. The element is re-read from its slot in $21
            // on each pass because the calls overwrite $4.
            do
            {
                // Candidate 1 is never tested. Its branch moves straight on to 1 + step, wrapped,
                // which is 2 going forward or 0 going backward.
                if (!((*ctx).GetU64(17) == (*ctx).GetU64(16)))
                {
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21))); // lw $4, 0($21)
                }
                else
                {
                    (*ctx).SetS32(2, (*ctx).GetS32(22) + 1); // addiu $2, $22, 0x0001
                    bool nextNonNegative = (*ctx).GetS64(2) >= 0;
                    (*ctx).SetU64(3, (*ctx).GetU64(2) & 255); // andi $3, $2, 0x00ff
                    // 1 + step cannot be negative because the step is ±1, so the wrap continues at
                    // L_LoopCompare. The $19 fallback below covers only a negative sum.
                    if (nextNonNegative) goto L_LoopCompare;
                    (*ctx).SetU64(2, (*ctx).GetU64(19) + (*ctx).GetU64(0)); // addu $2, $19, $0
                    goto L_LoopNext;
                }
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0)); // addu $5, $17, $0
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 32u)); // lw $3, 32($4)
                (*ctx).SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + 27u)); // lbu $6, 27($4)
                (*ctx).SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 416u)); // lh $7, 416($3)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 420u)); // lw $2, 420($3)
                // Slot 416/420 of the element's table is called with the candidate in $5 and the
                // byte at element+27 in $6. Its result, times 4, indexes the entry array at
                // list+4.
                uint callTarget5 = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 0x0012D7E0UL); // jalr $2
                (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(7)); // addu $4, $4, $7
                RuntimeDispatcher.CallIndirect(callTarget5, ctx, ram);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u)); // lw $3, 4($18)
                (*ctx).SetS32(2, (int)(((uint)(*ctx).GetU32(2)) << 2)); // sll $2, $2, 2
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2)); // addu $3, $3, $2
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3))); // lw $2, 0($3)
                // A nonzero entry ends the scan, and L_0012DAE8 returns the candidate held in $17.
                bool entryFound = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetS32(2, (*ctx).GetS32(17) + (*ctx).GetS32(22)); // addu $2, $17, $22
                if (entryFound) goto L_0012DAE8;
                // Otherwise the next candidate is candidate + step, wrapped by the same rule used
                // for the first candidate.
                bool sumNegative = (*ctx).GetS64(2) < 0;
                (*ctx).SetU64(3, (*ctx).GetU64(2) & 255); // andi $3, $2, 0x00ff
                if (sumNegative) goto L_LoopUseLimit;
                // This point is reached both from the step above and from the candidate-1 skip,
                // with the unmasked sum in $2 and its low byte in $3. movn zeroes $3 when the sum
                // exceeds max.
                L_LoopCompare:
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(19) < (*ctx).GetS64(2) ? 1 : 0)); // slt $2, $19, $2
                if ((*ctx).GetU64(2) != 0) { (*ctx).SetU64(3, (*ctx).GetU64(0)); } // movn $3, $0, $2
                (*ctx).SetU64(2, (*ctx).GetU64(3) + (*ctx).GetU64(0)); // addu $2, $3, $0
                goto L_LoopNext;
                L_LoopUseLimit:
                (*ctx).SetU64(2, (*ctx).GetU64(19) + (*ctx).GetU64(0)); // addu $2, $19, $0
                L_LoopNext:
                bool noList = (*ctx).GetU64(18) == (*ctx).GetU64(0);
                (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // addu $17, $2, $0
                if (noList) goto L_0012DA7C;
                // Coming back around to the current index means no candidate passed, so the
                // current index is returned.
                bool reachedStart = (*ctx).GetU64(17) == (*ctx).GetU64(20);
                (*ctx).SetU64(2, (*ctx).GetU64(20) + (*ctx).GetU64(0)); // addu $2, $20, $0
                if (reachedStart) goto L_0012DAFC;
            }
            while (!((*ctx).GetU64(20) == (*ctx).GetU64(16)));
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 192u)); // lq $16, 192($29)
            // This exit restores $16 itself and joins the epilogue just past that restore, with $2
            // holding the current index copied above.
            goto L_0012DB00;
            // This handler filters candidates by comparing eight halfword values. The object's own
            // table slot 472/476 first decides whether the comparison runs at all. $17 keeps the
            // key from sub_00145420 and $23 keeps the slot index, because both are needed after
            // later calls.
            L_0012D834:
            // 0x0012D834
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u)); // lw $4, 8($5)
            (*ctx).SetS32(16, (*ctx).GetS32(18) + 148); // addiu $16, $18, 0x0094
            (*ctx).SetU64(31, 0x0012D844UL); // jal 0x00145420
            (*ctx).SetU64(21, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // addu $21, $16, $0
            sub_00145420(ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 816u)); // lw $3, 816($18)
            (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // addu $17, $2, $0
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0)); // addu $5, $17, $0
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 512u)); // lh $4, 512($3)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 516u)); // lw $2, 516($3)
            uint callTarget6 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x0012D860UL); // jalr $2
            (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4)); // addu $4, $18, $4
            RuntimeDispatcher.CallIndirect(callTarget6, ctx, ram);
            (*ctx).SetU64(23, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // addu $23, $2, $0
            (*ctx).SetS32(2, (int)(((uint)(*ctx).GetU32(23)) << 2)); // sll $2, $23, 2
            (*ctx).SetS32(16, (*ctx).GetS32(16) + (*ctx).GetS32(2)); // addu $16, $16, $2
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))); // lw $4, 0($16)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 32u)); // lw $3, 32($4)
            (*ctx).SetZ32(20, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + 28u)); // lbu $20, 28($4)
            (*ctx).SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 248u)); // lh $5, 248($3)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 252u)); // lw $2, 252($3)
            // The current index is the byte at element+28, and slot 248/252 returns the count used
            // for max.
            uint callTarget7 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x0012D888UL); // jalr $2
            (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(5)); // addu $4, $4, $5
            RuntimeDispatcher.CallIndirect(callTarget7, ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 816u)); // lw $3, 816($18)
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1); // addiu $2, $2, -0x0001
            (*ctx).SetU64(19, (*ctx).GetU64(2) & 255); // andi $19, $2, 0x00ff
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0)); // addu $5, $17, $0
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 472u)); // lh $4, 472($3)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 476u)); // lw $2, 476($3)
            // Slot 472/476 of the object's own table is called with the adjusted object in $4 and
            // the key in $5. A zero result falls back to the plain wrap of current + step, which
            // is already placed in $2 for L_0012DAD4.
            uint callTarget8 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x0012D8A8UL); // jalr $2
            (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4)); // addu $4, $18, $4
            RuntimeDispatcher.CallIndirect(callTarget8, ctx, ram);
            bool noData = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (*ctx).GetS32(20) + (*ctx).GetS32(22)); // addu $2, $20, $22
            if (noData) goto L_0012DAD4;
            (*ctx).SetU64(31, 0x0012D8B8UL); // jal 0x0012a4b0
            // sub_0012A4B0 runs with the registers as the previous steps left them. A zero result
            // falls back to the plain wrap at L_0012DAD0.
            sub_0012A4B0(ctx, ram);
            bool noObject = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // addu $4, $2, $0
            if (noObject) goto L_0012DAD0;
            (*ctx).SetU64(31, 0x0012D8C8UL); // jal 0x001fa1f8
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0)); // addu $5, $29, $0
            // sub_001FA1F8 receives the returned pointer in $4 and the frame base in $5. The inner
            // loop below reads reference halfwords from this frame buffer at offsets 2 to 16.
            sub_001FA1F8(ctx, ram);
            (*ctx).SetS32(2, (*ctx).GetS32(20) + (*ctx).GetS32(22)); // addu $2, $20, $22
            bool indexNegative = (*ctx).GetS64(2) < 0;
            (*ctx).SetU64(3, (*ctx).GetU64(2) & 255); // andi $3, $2, 0x00ff
            if (!indexNegative)
            {
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(19) < (*ctx).GetS64(2) ? 1 : 0)); // slt $2, $19, $2
                if ((*ctx).GetU64(2) != 0) { (*ctx).SetU64(3, (*ctx).GetU64(0)); } // movn $3, $0, $2
                (*ctx).SetU64(2, (*ctx).GetU64(3) + (*ctx).GetU64(0)); // addu $2, $3, $0
                goto L_DataSelected;
            }
            (*ctx).SetU64(2, (*ctx).GetU64(19) + (*ctx).GetU64(0)); // addu $2, $19, $0
            L_DataSelected:
            (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // addu $17, $2, $0
            // If the wrapped first candidate equals the current index, there is nothing else to
            // try, and L_0012DAD0 recomputes that same wrap as the result.
            bool sameAsStart = (*ctx).GetU64(17) == (*ctx).GetU64(20);
            (*ctx).SetS32(2, (int)(((uint)(*ctx).GetU32(23)) << 2)); // sll $2, $23, 2
            if (sameAsStart) goto L_0012DAD0;
            (*ctx).SetS32(18, 65536); // lui $18, 0x0001
            (*ctx).SetS32(23, (*ctx).GetS32(29) + 32); // addiu $23, $29, 0x0020
            (*ctx).SetS32(16, (*ctx).GetS32(21) + (*ctx).GetS32(2)); // addu $16, $21, $2
            (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))); // lw $7, 0($16)
            // For each candidate, slot 552/556 of the element's table is called with the candidate
            // in $5 and the frame buffer at offset 32 in $6. From here $18 holds 0x10000 and $23
            // holds that buffer's address, so the object pointer is no longer available in a
            // register.
            while (true)
            {
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0)); // addu $5, $17, $0
                (*ctx).SetS32(6, (*ctx).GetS32(29) + 32); // addiu $6, $29, 0x0020
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 32u)); // lw $2, 32($7)
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 552u)); // lh $4, 552($2)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 556u)); // lw $3, 556($2)
                uint callTarget9 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 0x0012D924UL); // jalr $3
                (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4)); // addu $4, $7, $4
                RuntimeDispatcher.CallIndirect(callTarget9, ctx, ram);
                (*ctx).SetS32(8, 1); // addiu $8, $0, 0x0001
                (*ctx).SetS32(7, 131072); // lui $7, 0x0002
                (*ctx).SetS32(6, (*ctx).GetS32(29) + 2); // addiu $6, $29, 0x0002
                (*ctx).SetS32(5, (*ctx).GetS32(23) + 2); // addiu $5, $23, 0x0002
                (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 0u)); // lh $2, 0($5)
                // This loop compares halfword i of the buffer at offset 32 with halfword i of the
                // buffer at offset 0, for i from 1 to 8; halfword 0 of each buffer is not
                // compared. $7 counts in its upper 16 bits: it starts at 0x20000 and gains 0x10000
                // per pass, so $3 = $7 >> 16 runs 2, 3, ..., 9. A candidate fails as soon as one
                // of its values is greater than the matching reference value.
                while (true)
                {
                    (*ctx).SetU64(3, (*ctx).GetU64(7) + (*ctx).GetU64(0)); // addu $3, $7, $0
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 0u)); // lh $4, 0($6)
                    (*ctx).SetS32(3, (*ctx).GetS32(3) >> 16); // sra $3, $3, 16
                    (*ctx).SetS32(7, (*ctx).GetS32(7) + (*ctx).GetS32(18)); // addu $7, $7, $18
                    (*ctx).SetS32(6, (*ctx).GetS32(6) + 2); // addiu $6, $6, 0x0002
                    (*ctx).SetU64(4, ((*ctx).GetS64(4) < (*ctx).GetS64(2) ? 1 : 0)); // slt $4, $4, $2
                    // $8 starts at 1 and is cleared by the first failed comparison, which then
                    // leaves the loop on the same pass.
                    if ((*ctx).GetU64(4) != 0) { (*ctx).SetU64(8, (*ctx).GetU64(0)); } // movn $8, $0, $4
                    bool stopScan = (*ctx).GetU64(8) == (*ctx).GetU64(0);
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 2); // addiu $5, $5, 0x0002
                    if (stopScan) goto L_PairAdvance;
                    (*ctx).SetU64(2, ((*ctx).GetS64(3) < 9 ? 1 : 0)); // slti $2, $3, 0x0009
                    // Once the pass with $3 = 9 has also passed, all eight values are within the
                    // reference, and the candidate in $17 is returned.
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;
                    (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 0u)); // lh $2, 0($5)
                }
                (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0)); // addu $2, $17, $0
                goto L_0012DAFC;
                // A failed candidate advances by the step with the usual wrap. Coming back to the
                // current index ends the search, and the result is then current + step, wrapped at
                // L_0012DAD4.
                L_PairAdvance:
                (*ctx).SetS32(2, (*ctx).GetS32(17) + (*ctx).GetS32(22)); // addu $2, $17, $22
                bool nextNegative = (*ctx).GetS64(2) < 0;
                (*ctx).SetU64(3, (*ctx).GetU64(2) & 255); // andi $3, $2, 0x00ff
                if (!nextNegative)
                {
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(19) < (*ctx).GetS64(2) ? 1 : 0)); // slt $2, $19, $2
                    if ((*ctx).GetU64(2) != 0) { (*ctx).SetU64(3, (*ctx).GetU64(0)); } // movn $3, $0, $2
                    (*ctx).SetU64(2, (*ctx).GetU64(3) + (*ctx).GetU64(0)); // addu $2, $3, $0
                    goto L_PairNext;
                }
                (*ctx).SetU64(2, (*ctx).GetU64(19) + (*ctx).GetU64(0)); // addu $2, $19, $0
                L_PairNext:
                (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // addu $17, $2, $0
                // $7 is reloaded from the element's slot because both the counter and the table
                // call reused that register.
                if ((*ctx).GetU64(17) == (*ctx).GetU64(20)) break;
                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))); // lw $7, 0($16)
            }
            (*ctx).SetS32(2, (*ctx).GetS32(20) + (*ctx).GetS32(22)); // addu $2, $20, $22
            goto L_0012DAD4;
            // This handler finds the element as above and reads the count through slot 224/228,
            // passing the byte at element+25 in $5. The current index is the byte at element+27,
            // loaded in that call's delay slot. It then scans wrapped candidates for the first
            // nonzero word in the array at table+4, where the table comes from sub_00147A10.
            L_0012D9A4:
            // 0x0012D9A4
            (*ctx).SetU64(31, 0x0012D9ACUL); // jal 0x00145420
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u)); // lw $4, 8($5)
            sub_00145420(ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 816u)); // lw $3, 816($18)
            (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // addu $5, $2, $0
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 512u)); // lh $4, 512($3)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 516u)); // lw $2, 516($3)
            uint callTarget10 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x0012D9C4UL); // jalr $2
            (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4)); // addu $4, $18, $4
            RuntimeDispatcher.CallIndirect(callTarget10, ctx, ram);
            (*ctx).SetS32(2, (int)(((uint)(*ctx).GetU32(2)) << 2)); // sll $2, $2, 2
            (*ctx).SetS32(16, (*ctx).GetS32(18) + 148); // addiu $16, $18, 0x0094
            (*ctx).SetS32(16, (*ctx).GetS32(16) + (*ctx).GetS32(2)); // addu $16, $16, $2
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))); // lw $3, 0($16)
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 32u)); // lw $6, 32($3)
            (*ctx).SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3) + 25u)); // lbu $5, 25($3)
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 224u)); // lh $4, 224($6)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 228u)); // lw $2, 228($6)
            (*ctx).SetS32(4, (*ctx).GetS32(3) + (*ctx).GetS32(4)); // addu $4, $3, $4
            uint callTarget11 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x0012D9F0UL); // jalr $2
            (*ctx).SetZ32(20, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3) + 27u)); // lbu $20, 27($3)
            RuntimeDispatcher.CallIndirect(callTarget11, ctx, ram);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1); // addiu $2, $2, -0x0001
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))); // lw $4, 0($16)
            (*ctx).SetU64(31, 0x0012DA00UL); // jal 0x00147a10
            (*ctx).SetU64(19, (*ctx).GetU64(2) & 255); // andi $19, $2, 0x00ff
            // sub_00147A10 receives the element and returns the table pointer in $5. A zero
            // pointer skips the scan, and L_0012DA7C returns the current index.
            sub_00147A10(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // addu $5, $2, $0
            (*ctx).SetS32(2, (*ctx).GetS32(20) + (*ctx).GetS32(22)); // addu $2, $20, $22
            // The first candidate is current + step, wrapped into 0..max, and is moved into $4.
            bool valueNegative = (*ctx).GetS64(2) < 0;
            (*ctx).SetU64(3, (*ctx).GetU64(2) & 255); // andi $3, $2, 0x00ff
            if (!valueNegative)
            {
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(19) < (*ctx).GetS64(2) ? 1 : 0)); // slt $2, $19, $2
                if ((*ctx).GetU64(2) != 0) { (*ctx).SetU64(3, (*ctx).GetU64(0)); } // movn $3, $0, $2
                (*ctx).SetU64(2, (*ctx).GetU64(3) + (*ctx).GetU64(0)); // addu $2, $3, $0
                goto L_TableSelected;
            }
            (*ctx).SetU64(2, (*ctx).GetU64(19) + (*ctx).GetU64(0)); // addu $2, $19, $0
            L_TableSelected:
            bool noTable = (*ctx).GetU64(5) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // addu $4, $2, $0
            if (!noTable)
            {
                // A first candidate equal to the current index returns the current index without
                // any test.
                bool atStart = (*ctx).GetU64(4) == (*ctx).GetU64(20);
                (*ctx).SetU64(2, (*ctx).GetU64(20) + (*ctx).GetU64(0)); // addu $2, $20, $0
                if (atStart) goto L_0012DAFC;
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4u)); // lw $6, 4($5)
                (*ctx).SetS32(2, (int)(((uint)(*ctx).GetU32(4)) << 2)); // sll $2, $4, 2
                bool keepScanning;
                // Each pass reads the word at the array base (table+4) plus candidate*4; for
                // example, candidate 2 reads 8 bytes into the array. $2 enters each pass already
                // holding candidate*4. A nonzero word returns the candidate through L_0012DAF0.
                do
                {
                    (*ctx).SetS32(2, (*ctx).GetS32(6) + (*ctx).GetS32(2)); // addu $2, $6, $2
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))); // lw $3, 0($2)
                    bool slotUsed = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                    (*ctx).SetS32(2, (*ctx).GetS32(4) + (*ctx).GetS32(22)); // addu $2, $4, $22
                    if (slotUsed) goto L_0012DAF0;
                    bool candidateNegative = (*ctx).GetS64(2) < 0;
                    (*ctx).SetU64(3, (*ctx).GetU64(2) & 255); // andi $3, $2, 0x00ff
                    if (!candidateNegative)
                    {
                        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(19) < (*ctx).GetS64(2) ? 1 : 0)); // slt $2, $19, $2
                        if ((*ctx).GetU64(2) != 0) { (*ctx).SetU64(3, (*ctx).GetU64(0)); } // movn $3, $0, $2
                        (*ctx).SetU64(2, (*ctx).GetU64(3) + (*ctx).GetU64(0)); // addu $2, $3, $0
                        goto L_ScanNext;
                    }
                    (*ctx).SetU64(2, (*ctx).GetU64(19) + (*ctx).GetU64(0)); // addu $2, $19, $0
                    L_ScanNext:
                    bool tableMissing = (*ctx).GetU64(5) == (*ctx).GetU64(0);
                    (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // addu $4, $2, $0
                    if (tableMissing) break;
                    // Wrapping back to the current index ends the scan without a hit, and control
                    // falls through to L_0012DA7C.
                    keepScanning = !((*ctx).GetU64(4) == (*ctx).GetU64(20));
                    (*ctx).SetS32(2, (int)(((uint)(*ctx).GetU32(4)) << 2)); // sll $2, $4, 2
                } while (keepScanning);
            }
            // This is the shared exit that returns the current index unchanged.
            L_0012DA7C:
            // 0x0012DA7C
            (*ctx).SetU64(2, (*ctx).GetU64(20) + (*ctx).GetU64(0)); // addu $2, $20, $0
            goto L_0012DAFC;
            // sub_001454B0 turns the selector into an offset that is later added to the object
            // pointer. sub_001249A0 receives object+136 and 0. Its result, together with that
            // offset, goes to sub_0012A1E8, whose result is the count. The current index is the
            // byte at object + offset + 240.
            L_0012DA84:
            // 0x0012DA84
            (*ctx).SetU64(31, 0x0012DA8CUL); // jal 0x001454b0
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u)); // lw $4, 8($5)
            sub_001454B0(ctx, ram);
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // addu $16, $2, $0
            (*ctx).SetS32(4, (*ctx).GetS32(18) + 136); // addiu $4, $18, 0x0088
            (*ctx).SetU64(31, 0x0012DA9CUL); // jal 0x001249a0
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // addu $5, $0, $0
            sub_001249A0(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // addu $5, $16, $0
            (*ctx).SetU64(31, 0x0012DAA8UL); // jal 0x0012a1e8
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // addu $4, $2, $0
            sub_0012A1E8(ctx, ram);
            (*ctx).SetS32(16, (*ctx).GetS32(18) + (*ctx).GetS32(16)); // addu $16, $18, $16
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1); // addiu $2, $2, -0x0001
            (*ctx).SetU64(19, (*ctx).GetU64(2) & 255); // andi $19, $2, 0x00ff
            (*ctx).SetZ32(20, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(16) + 240u)); // lbu $20, 240($16)
            goto L_0012DAD0;
            // Returns 1 when the byte at object+250 is 0, and 0 otherwise, without any wrap.
            L_0012DABC:
            // 0x0012DABC
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(18) + 250u)); // lbu $2, 250($18)
            (*ctx).SetU64(2, ((*ctx).GetU64(2) < 1 ? 1UL : 0UL)); // sltiu $2, $2, 0x0001
            goto L_0012DAFC;
            // This handler uses a fixed range: max is 4 and the current index is the byte at
            // object+251, so the wrapped result lies in 0..4.
            L_0012DAC8:
            // 0x0012DAC8
            (*ctx).SetZ32(20, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(18) + 251u)); // lbu $20, 251($18)
            (*ctx).SetS32(19, 4); // addiu $19, $0, 0x0004
        }
        // Common wrap: the result starts as current ($20) + step ($22).
        L_0012DAD0:
        // 0x0012DAD0
        (*ctx).SetS32(2, (*ctx).GetS32(20) + (*ctx).GetS32(22)); // addu $2, $20, $22
        // This point is also entered with $2 already holding a sum. A negative sum becomes max
        // ($19). Otherwise the sum's low byte is returned, or 0 when the full sum exceeds max.
        // Example: with max 4, current 4 and step +1 give 5, and 4<5 yields 0; current 0 and step
        // -1 give -1, which yields 4.
        L_0012DAD4:
        // 0x0012DAD4
        bool resultNegative = (*ctx).GetS64(2) < 0;
        (*ctx).SetU64(3, (ulong)((*ctx).GetS64(19) < (*ctx).GetS64(2) ? 1 : 0)); // slt $3, $19, $2
        if (resultNegative) goto L_0012DAF8;
        (*ctx).SetU64(2, (*ctx).GetU64(2) & 255); // andi $2, $2, 0x00ff
        if ((*ctx).GetU64(3) != 0) { (*ctx).SetU64(2, (*ctx).GetU64(0)); } // movn $2, $0, $3
        goto L_0012DAFC;
        // Returns the candidate accepted by the list scan or by the halfword comparison.
        L_0012DAE8:
        // 0x0012DAE8
        (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0)); // addu $2, $17, $0
        goto L_0012DAFC;
        // Returns the candidate accepted by the table scan in the D9A4 handler.
        L_0012DAF0:
        // 0x0012DAF0
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0)); // addu $2, $4, $0
        goto L_0012DAFC;
        // A negative sum wraps to the highest index.
        L_0012DAF8:
        // 0x0012DAF8
        (*ctx).SetU64(2, (*ctx).GetU64(19) + (*ctx).GetU64(0)); // addu $2, $19, $0
        // Every path that reaches here has its result in $2. The epilogue changes only $16 to $23,
        // $31 and $29.
        L_0012DAFC:
        // 0x0012DAFC
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 192u)); // lq $16, 192($29)
        // The frame slots are read back in the same layout the prologue wrote, and $29 is raised
        // by the same 208 bytes it was lowered.
        L_0012DB00:
        // 0x0012DB00
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u)); // lq $17, 176($29)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u)); // lq $18, 160($29)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u)); // lq $19, 144($29)
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u)); // lq $20, 128($29)
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u)); // lq $21, 112($29)
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u)); // lq $22, 96($29)
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u)); // lq $23, 80($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 64u)); // ld $31, 64($29)
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 208); // addiu $29, $29, 0x00d0
        // Control leaves through the dispatcher with the restored return address instead of a C#
        // return value, so callers read the result from $2.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); // jr $31
    }
}
