/*
 * Three routines here edit a two-level array in guest memory. It starts with a head whose word at
 * 0 is a begin pointer and whose word at 4 is an end pointer over 24-byte records, and each record
 * in turn holds its own begin/end pair over 88-byte entries. sub_001F5620 finds the entry whose
 * address equals $5 and closes the gap behind it, then removes the whole record if that left it
 * empty. sub_001F57D0 passes every record's first word to sub_003C0540 and pulls the head's end
 * back by the span it had on entry. sub_001F5880 asks sub_001F53F8 for a record and removes it
 * with the same steps. Each routine saves $16–$20 and $31 in its own stack frame, restores them on
 * every exit path, and ends through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Auto-generated from ELF binary. 3 functions.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the head pointer in $4 and an entry address in $5, and scans the records in order,
        /// comparing each 88-byte entry address with $5. Only the first match is removed, and the
        /// scan then stops. If the record is left empty after the removal, it is also taken out of
        /// the outer array. If no entry matches, memory is left unchanged.
        /// </summary>
        public static unsafe void sub_001F5620(CpuContext* ctx, byte* ram)
        {
            // The constant is this routine's own address, 0x1F5620, in decimal. When CheckEntry
            // returns true, the body is skipped before the stack pointer or any register is
            // touched.
            if (RuntimeDispatcher.CheckEntry(2053664u, ctx, ram))
            {
                // This early exit needs no epilogue, because no frame has been pushed yet.
                return;
            }
            // addiu $sp, $sp, -0x60
            (*ctx).SetS32(29,((*ctx).GetS32(29) + -96));
            // sq $20, 0x10($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(16)), (*ctx).GetVec(20));
            // sq $16, 0x50($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(80)), (*ctx).GetVec(16));
            // addu $20, $4, $zero
            (*ctx).SetU64(20,((*ctx).GetU64(4) + (*ctx).GetU64(0)));
            // sq $17, 0x40($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(64)), (*ctx).GetVec(17));
            // sq $18, 0x30($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(48)), (*ctx).GetVec(18));
            // sq $19, 0x20($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(32)), (*ctx).GetVec(19));
            // sd $31, 0($sp)
            Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetU32(29)), (*ctx).GetU64(31));
            // lw $18, 0x0($20)
            (*ctx).SetS32(18,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20)))));
            // lw $2, 0x4($20)
            (*ctx).SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + (uint)(4)))));
            // bnel $18, $2, 0x001f5678
            bool isEmpty = (*ctx).GetU64(18) == (*ctx).GetU64(2);
            // lq $16, 0x50($sp)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(80))));
            // $18 holds the head's begin and $2 its end, both loaded just above. If they are equal
            // there are no records, and control falls straight to the epilogue.
            if (!isEmpty)
            {
                // The inner search loop sets this once it has removed an entry. The outer loop
                // checks it so it stops instead of moving on to the next record.
                bool finished = false;
                // lw $4, 0($18)
                (*ctx).SetS32(4,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18)))));
                // The outer loop walks the records with $18 stepping by 24 bytes. $4 holds the
                // current record's entry begin, and $19 holds its entry end.
                while (true)
                {
                    // lw $19, 0x4($18)
                    (*ctx).SetS32(19,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18) + (uint)(4)))));
                    // beq $4, $19, 0x001f5688
                    if ((*ctx).GetU64(4) == (*ctx).GetU64(19))
                    {
                        // lw $2, 0x4($20)
                        (*ctx).SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + (uint)(4)))));
                    }
                    else
                    {
                        // This loop searches the record's entries in 88-byte steps for the one at
                        // address $5. For example, with entries at 0x2000, 0x2058 and 0x20B0, an
                        // end of 0x2108, and $5 = 0x2058, the first pass misses and the second
                        // pass matches. If no entry matches, $4 reaches $19 and the loop ends with
                        // finished still false.
                        do
                        {
                            // beql $4, $5, 0x001f5698
                            if ((*ctx).GetU64(4) != (*ctx).GetU64(5))
                            {
                                // addiu $4, $4, 0x58
                                (*ctx).SetS32(4,((*ctx).GetS32(4) + 88));
                            }
                            else
                            {
                                // addiu $3, $4, 0x58
                                (*ctx).SetS32(3,((*ctx).GetS32(4) + 88));
                                // sltu $2, $3, $19
                                (*ctx).SetU64(2,((*ctx).GetU64(3) < (*ctx).GetU64(19) ? 1UL : 0UL));
                                // bnel $2, $zero, 0x001f56b0
                                if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                                {
                                    // addu $16, $3, $zero
                                    (*ctx).SetU64(16,((*ctx).GetU64(3) + (*ctx).GetU64(0)));
                                    // addu $17, $4, $zero
                                    (*ctx).SetU64(17,((*ctx).GetU64(4) + (*ctx).GetU64(0)));
                                    // This loop slides each later entry down by one slot. $16 is
                                    // the source and $17 is the destination, 88 bytes behind it.
                                    // In the example, one step copies 0x20B0 onto 0x2058, and the
                                    // loop stops when $16 reaches 0x2108. The words at 0, 4 and 12
                                    // and the halfwords at 8 and 10 are copied here. The rest of
                                    // the entry is handed to sub_00262D98 as destination+16 in $4
                                    // and source+16 in $5.
                                    do
                                    {
                                        // lw $3, 0x0($16)
                                        (*ctx).SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)))));
                                        // addiu $4, $17, 0x10
                                        (*ctx).SetS32(4,((*ctx).GetS32(17) + 16));
                                        // addiu $5, $16, 0x10
                                        (*ctx).SetS32(5,((*ctx).GetS32(16) + 16));
                                        // sw $3, 0x0($17)
                                        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(17)), (*ctx).GetU32(3));
                                        // lw $2, 0x4($16)
                                        (*ctx).SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16) + (uint)(4)))));
                                        // sw $2, 0x4($17)
                                        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(17) + (uint)(4)), (*ctx).GetU32(2));
                                        // lhu $3, 0x8($16)
                                        (*ctx).SetZ32(3,(uint)(Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(16) + (uint)(8))))); // zero-ext load
                                        // sh $3, 0x8($17)
                                        Ps2Memory.Write16(ctx, ram, (uint)((*ctx).GetU32(17) + (uint)(8)), (ushort)((*ctx).GetU32(3)));
                                        // lhu $2, 0xa($16)
                                        (*ctx).SetZ32(2,(uint)(Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(16) + (uint)(10))))); // zero-ext load
                                        // sh $2, 0xa($17)
                                        Ps2Memory.Write16(ctx, ram, (uint)((*ctx).GetU32(17) + (uint)(10)), (ushort)((*ctx).GetU32(2)));
                                        // lw $3, 0xc($16)
                                        (*ctx).SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16) + (uint)(12)))));
                                        // addiu $16, $16, 0x58
                                        (*ctx).SetS32(16,((*ctx).GetS32(16) + 88));
                                        // jal 0x00262d98
                                        (*ctx).SetU64(31, 2053824u);
                                        // sw $3, 0xc($17)
                                        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(17) + (uint)(12)), (*ctx).GetU32(3));
                                        // $16 has already been advanced and $3 stored before this
                                        // call. The loop condition and the next step depend on
                                        // $16, $17 and $19 coming back unchanged.
                                        sub_00262D98(ctx, ram);

                                        // bnel $16, $19, 0x001f5680
                                        // addiu $17, $17, 0x58
                                        // --- delay slot (runs before loop) ---
                                        {
                                            (*ctx).SetS32(17,((*ctx).GetS32(17) + 88));
                                        }
                                    }
                                    while ((*ctx).GetU64(16) != (*ctx).GetU64(19));
                                }
                                // lw $3, 0x4($18)
                                (*ctx).SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18) + (uint)(4)))));
                                // lui $4, 0xba2e
                                (*ctx).SetS32(4,(int)(unchecked((int)0xba2e0000u)));
                                // lw $2, 0x0($18)
                                (*ctx).SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18)))));
                                // ori $4, $4, 0x8b23
                                (*ctx).SetU64(4,((*ctx).GetU64(4) | 35747UL));
                                // addiu $3, $3, -0x58
                                (*ctx).SetS32(3,((*ctx).GetS32(3) + -88));
                                // subu $2, $3, $2
                                (*ctx).SetS32(2,((*ctx).GetS32(3) - (*ctx).GetS32(2)));
                                // mult $2, $4
                                { long _p = (long)((*ctx).GetS32(2) * (long)(int)(*ctx).GetS32(4)); (*ctx).LO = (ulong)(int)_p; (*ctx).HI = (ulong)(int)(_p >> 32); }
                                // mflo $2
                                (*ctx).SetS32(2,((int)((*ctx).LO)));
                                // sra $2, $2, 3
                                (*ctx).SetS32(2,((*ctx).GetS32(2) >> 3));
                                // bne $2, $zero, 0x001f56c0
                                bool hasEntries = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                                // sw $3, 0x4($18)
                                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(18) + (uint)(4)), (*ctx).GetU32(3));
                                // The record's end has just been pulled back by 88 bytes and
                                // written. The code then scales the gap from begin to the new end
                                // by a multiply and an arithmetic shift of 3. A zero result means
                                // the record is now empty. For example, removing the only entry
                                // sets end equal to begin, the gap is 0, and the result is 0, so
                                // that case falls through to removing the record.
                                if (hasEntries)
                                {
                                    // lq $16, 0x50($sp)
                                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(80))));
                                    // The record still has entries, so only the entry removal was
                                    // needed. $16 has been restored from its frame slot, and only
                                    // the epilogue remains.
                                    finished = true;
                                    // Leaves the search loop. The check after it then leaves the
                                    // outer loop as well.
                                    break;
                                }
                                // lw $19, 0x4($20)
                                (*ctx).SetS32(19,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + (uint)(4)))));
                                // addiu $5, $18, 0x18
                                (*ctx).SetS32(5,((*ctx).GetS32(18) + 24));
                                // sltu $2, $5, $19
                                (*ctx).SetU64(2,((*ctx).GetU64(5) < (*ctx).GetU64(19) ? 1UL : 0UL));
                                // bnel $2, $zero, 0x001f570c
                                if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                                {
                                    // addu $16, $5, $zero
                                    (*ctx).SetU64(16,((*ctx).GetU64(5) + (*ctx).GetU64(0)));
                                    // addu $17, $18, $zero
                                    (*ctx).SetU64(17,((*ctx).GetU64(18) + (*ctx).GetU64(0)));
                                    // This loop removes the emptied record at $18 by moving every
                                    // later 24-byte record down one slot. sub_0023FCE8 gets the
                                    // destination in $4 and the source in $5. The words at 16 and
                                    // 20 are then copied directly. When the emptied record is the
                                    // last one, $5 is not below the end, and no copy runs.
                                    do
                                    {
                                        // addu $4, $17, $zero
                                        (*ctx).SetU64(4,((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                                        // jal 0x0023fce8
                                        (*ctx).SetU64(31, 2053916u);
                                        // addu $5, $16, $zero
                                        (*ctx).SetU64(5,((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                                        // The loop again relies on $16, $17 and $19 keeping their
                                        // values across this call. The two word copies that follow
                                        // read the source record through $16.
                                        sub_0023FCE8(ctx, ram);
                                        // lw $3, 0x10($16)
                                        (*ctx).SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16) + (uint)(16)))));
                                        // sw $3, 0x10($17)
                                        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(17) + (uint)(16)), (*ctx).GetU32(3));
                                        // lw $2, 0x14($16)
                                        (*ctx).SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16) + (uint)(20)))));
                                        // addiu $16, $16, 0x18
                                        (*ctx).SetS32(16,((*ctx).GetS32(16) + 24));
                                        // sw $2, 0x14($17)
                                        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(17) + (uint)(20)), (*ctx).GetU32(2));

                                        // bnel $16, $19, 0x001f5700
                                        // addiu $17, $17, 0x18
                                        // --- delay slot (runs before loop) ---
                                        {
                                            (*ctx).SetS32(17,((*ctx).GetS32(17) + 24));
                                        }
                                    }
                                    while ((*ctx).GetU64(16) != (*ctx).GetU64(19));
                                }
                                // lw $3, 0x4($20)
                                (*ctx).SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + (uint)(4)))));
                                // addiu $4, $3, -0x18
                                (*ctx).SetS32(4,((*ctx).GetS32(3) + -24));
                                // sw $4, 0x4($20)
                                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(20) + (uint)(4)), (*ctx).GetU32(4));
                                // lw $5, 0x4($4)
                                (*ctx).SetS32(5,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(4) + (uint)(4)))));
                                // lw $3, -0x18($3)
                                (*ctx).SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 4294967272u))));
                                // sltu $2, $3, $5
                                (*ctx).SetU64(2,((*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1UL : 0UL));
                                // bnel $2, $zero
                                if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                                {
                                    // addiu $3, $3, 0x58
                                    (*ctx).SetS32(3,((*ctx).GetS32(3) + 88));
                                    // This loop walks $3 in 88-byte steps from the vacated last
                                    // record's begin until it is no longer below that record's
                                    // end. It reads and writes no memory.
                                    while (true)
                                    {
                                        // sltu $2, $3, $5
                                        (*ctx).SetU64(2,((*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1UL : 0UL));
                                        // beq $2, $zero
                                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                                        {
                                            // The loop stops at the first step where $3 is at or
                                            // past the end value held in $5.
                                            break;
                                        }
                                        // addiu $3, $3, 0x58
                                        (*ctx).SetS32(3,((*ctx).GetS32(3) + 88));
                                    }
                                }
                                // lw $4, 0x0($4)
                                (*ctx).SetS32(4,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(4)))));
                                // beq $4, $zero, 0x001f56e4
                                bool isNull = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                                // lq $16, 0x50($sp)
                                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(80))));
                                // $4 is the first word of the 24-byte slot that the head's end now
                                // points to, which is the slot the shift left behind. A zero word
                                // skips the call.
                                if (!isNull)
                                {
                                    // jal 0x003c0540
                                    (*ctx).SetU64(31, 2054028u);
                                    // The slot's first word is passed in $4. $16 is reloaded from
                                    // the frame afterwards, so the epilogue does not depend on
                                    // what the callee leaves in it.
                                    sub_003C0540(ctx, ram);

                                    // lq $16, 0x50($sp)
                                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(80))));
                                }
                                // This is reached after a record removal, whether or not the call
                                // above was made. The whole routine is done at this point.
                                finished = true;
                                // Leaves the search loop, so the following check also ends the
                                // outer loop.
                                break;
                            }
                        }
                        while ((*ctx).GetU64(4) != (*ctx).GetU64(19));
                        // This check is only reached after the search loop has broken out with a
                        // removal. When the search ran to the record's end without a match,
                        // finished is false and the outer loop reloads the head's end and moves
                        // on.
                        if (finished)
                        {
                            // Exits the outer record loop, going straight to the shared register
                            // restore.
                            break;
                        }
                        // lw $2, 0x4($20)
                        (*ctx).SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + (uint)(4)))));
                    }
                    // addiu $18, $18, 0x18
                    (*ctx).SetS32(18,((*ctx).GetS32(18) + 24));
                    // beql $18, $2, 0x001f56e4
                    if ((*ctx).GetU64(18) == (*ctx).GetU64(2))
                    {
                        // lq $16, 0x50($sp)
                        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(80))));
                        // The last record has been searched without a match. $16 is restored and
                        // nothing in memory has changed.
                        break;
                    }
                    // lw $4, 0x0($18)
                    (*ctx).SetS32(4,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18)))));
                }
            }
            // lq $17, 0x40($sp)
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(64))));
            // lq $18, 0x30($sp)
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(48))));
            // lq $19, 0x20($sp)
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(32))));
            // lq $20, 0x10($sp)
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(16))));
            // ld $31, 0($sp)
            (*ctx).SetU64(31,Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(29))));
            // addiu $sp, $sp, 0x60
            (*ctx).SetS32(29,((*ctx).GetS32(29) + 96));
            // The return address has just been reloaded from the frame, and the stack pointer is
            // back to its value on entry.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Takes the head pointer in $4 and visits each 24-byte record in order. Every nonzero
        /// first word is passed to sub_003C0540. Finally the head's end word is reduced by the byte
        /// span between begin and end captured on entry.
        /// </summary>
        public static unsafe void sub_001F57D0(CpuContext* ctx, byte* ram)
        {
            // The constant is this routine's own address, 0x1F57D0, in decimal. A true result
            // skips the body before any frame is pushed.
            if (RuntimeDispatcher.CheckEntry(2054096u, ctx, ram))
            {
                // This early exit leaves memory and registers as the dispatcher left them.
                return;
            }
            // addiu $sp, $sp, -0x50
            (*ctx).SetS32(29,((*ctx).GetS32(29) + -80));
            // sq $18, 0x20($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(32)), (*ctx).GetVec(18));
            // sq $16, 0x40($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(64)), (*ctx).GetVec(16));
            // addu $18, $4, $zero
            (*ctx).SetU64(18,((*ctx).GetU64(4) + (*ctx).GetU64(0)));
            // sq $17, 0x30($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(48)), (*ctx).GetVec(17));
            // sq $19, 0x10($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(16)), (*ctx).GetVec(19));
            // sd $31, 0($sp)
            Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetU32(29)), (*ctx).GetU64(31));
            // lw $4, 0x0($18)
            (*ctx).SetS32(4,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18)))));
            // lw $17, 0x4($18)
            (*ctx).SetS32(17,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18) + (uint)(4)))));
            // sltu $2, $4, $17
            (*ctx).SetU64(2,((*ctx).GetU64(4) < (*ctx).GetU64(17) ? 1UL : 0UL));
            // beql $2, $zero, 0x001f5864
            bool isEmpty = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // subu $19, $17, $4
            (*ctx).SetS32(19,((*ctx).GetS32(17) - (*ctx).GetS32(4)));
            // The subtraction above runs on both paths, so $19 always holds the entry byte span.
            // With begin equal to end it is 0, and the final store leaves end as it is. For
            // example, with begin 0x1000 and end 0x1030, $19 is 0x30, the loop visits two records,
            // and end is set back to 0x1000.
            if (!isEmpty)
            {
                // lw $3, 0x0($4)
                (*ctx).SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(4)))));
                // $4 is the current record and $16 the next one, 24 bytes on. $3 is the record's
                // first word and $5 its second. $17, which is the head's end read on entry, bounds
                // the loop.
                while (true)
                {
                    // addiu $16, $4, 0x18
                    (*ctx).SetS32(16,((*ctx).GetS32(4) + 24));
                    // lw $5, 0x4($4)
                    (*ctx).SetS32(5,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(4) + (uint)(4)))));
                    // sltu $2, $3, $5
                    (*ctx).SetU64(2,((*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1UL : 0UL));
                    // beql $2, $zero, 0x001f5820
                    bool atEnd = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    // addu $4, $3, $zero
                    (*ctx).SetU64(4,((*ctx).GetU64(3) + (*ctx).GetU64(0)));
                    // $4 already holds the first word for the call below. The walk in this branch
                    // only moves $3 and leaves $4 alone.
                    if (!atEnd)
                    {
                        // addiu $3, $3, 0x58
                        (*ctx).SetS32(3,((*ctx).GetS32(3) + 88));
                        // Steps $3 by 88 bytes while it is below the record's second word. It
                        // touches no memory.
                        while (true)
                        {
                            // sltu $2, $3, $5
                            (*ctx).SetU64(2,((*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1UL : 0UL));
                            // beq $2, $zero
                            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                            {
                                // Ends the walk at the first value of $3 that is not below $5.
                                break;
                            }
                            // addiu $3, $3, 0x58
                            (*ctx).SetS32(3,((*ctx).GetS32(3) + 88));
                        }
                    }
                    // bnel $4, $zero
                    if ((*ctx).GetU64(4) != (*ctx).GetU64(0))
                    {
                        // jal 0x003c0540
                        (*ctx).SetU64(31, 2054216u);
                        // This call is made only when the record's first word is nonzero, and that
                        // word is passed in $4. The loop then carries on from $16, so it relies on
                        // $16 and $17 coming back intact.
                        sub_003C0540(ctx, ram);
                    }
                    // addu $4, $16, $zero
                    (*ctx).SetU64(4,((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                    // sltu $2, $4, $17
                    (*ctx).SetU64(2,((*ctx).GetU64(4) < (*ctx).GetU64(17) ? 1UL : 0UL));
                    // bne $2, $zero, 0x001f5830
                    if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                    {
                        // lw $3, 0x0($4)
                        (*ctx).SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(4)))));
                    }
                    else
                    {
                        // The next record address is not below the end captured on entry, so the
                        // walk is finished.
                        break;
                    }
                }
            }
            // lw $2, 0x4($18)
            (*ctx).SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18) + (uint)(4)))));
            // lq $16, 0x40($sp)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(64))));
            // subu $2, $2, $19
            (*ctx).SetS32(2,((*ctx).GetS32(2) - (*ctx).GetS32(19)));
            // lq $17, 0x30($sp)
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(48))));
            // sw $2, 0x4($18)
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(18) + (uint)(4)), (*ctx).GetU32(2));
            // lq $18, 0x20($sp)
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(32))));
            // lq $19, 0x10($sp)
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(16))));
            // ld $31, 0($sp)
            (*ctx).SetU64(31,Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(29))));
            // addiu $sp, $sp, 0x50
            (*ctx).SetS32(29,((*ctx).GetS32(29) + 80));
            // $16–$19 and $31 have been restored from the frame, and the head's end now equals its
            // old value minus the span.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Takes the head pointer in $4, which is kept in $19. It calls sub_001F53F8 with $6
        /// cleared and $5 passed on unchanged. It then treats the returned $2 as a record address
        /// in the outer array. A result equal to the head's end removes nothing. Any other result
        /// removes that record with the same shift and shrink steps used in sub_001F5620.
        /// </summary>
        public static unsafe void sub_001F5880(CpuContext* ctx, byte* ram)
        {
            // The constant is this routine's own address, 0x1F5880, in decimal. A true result
            // skips everything, including the call to sub_001F53F8.
            if (RuntimeDispatcher.CheckEntry(2054272u, ctx, ram))
            {
                // No frame has been set up, so returning here needs no restore.
                return;
            }
            // addiu $sp, $sp, -0x50
            (*ctx).SetS32(29,((*ctx).GetS32(29) + -80));
            // or $6, $zero, $zero
            (*ctx).SetU64(6,((*ctx).GetU64(0) + (*ctx).GetU64(0)));
            // sq $19, 0x10($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(16)), (*ctx).GetVec(19));
            // sq $18, 0x20($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(32)), (*ctx).GetVec(18));
            // sq $16, 0x40($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(64)), (*ctx).GetVec(16));
            // sq $17, 0x30($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(48)), (*ctx).GetVec(17));
            // sd $31, 0($sp)
            Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetU32(29)), (*ctx).GetU64(31));
            // jal 0x001f53f8
            (*ctx).SetU64(31, 2054308u);
            // addu $19, $4, $zero
            (*ctx).SetU64(19,((*ctx).GetU64(4) + (*ctx).GetU64(0)));
            // $19 is set in the delay slot before this call, so the head pointer survives in a
            // saved register. The end word is read only after the call returns.
            sub_001F53F8(ctx, ram);
            // lw $18, 0x4($19)
            (*ctx).SetS32(18,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(19) + (uint)(4)))));
            // addu $4, $2, $zero
            (*ctx).SetU64(4,((*ctx).GetU64(2) + (*ctx).GetU64(0)));
            // beq $4, $18, 0x001f58e4
            bool notFound = (*ctx).GetU64(4) == (*ctx).GetU64(18);
            // addiu $5, $4, 0x18
            (*ctx).SetS32(5,((*ctx).GetS32(4) + 24));
            // A result equal to the end means there is nothing to remove. Otherwise $5 already
            // points at the record after the one chosen.
            if (!notFound)
            {
                // sltu $2, $5, $18
                (*ctx).SetU64(2,((*ctx).GetU64(5) < (*ctx).GetU64(18) ? 1UL : 0UL));
                // bnel $2, $zero, 0x001f58e8
                if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                {
                    // addu $16, $5, $zero
                    (*ctx).SetU64(16,((*ctx).GetU64(5) + (*ctx).GetU64(0)));
                    // addu $17, $4, $zero
                    (*ctx).SetU64(17,((*ctx).GetU64(4) + (*ctx).GetU64(0)));
                    // Moves each later record down by 24 bytes over the chosen one. The
                    // destination in $4 and the source in $5 go to sub_0023FCE8, and the words at
                    // 16 and 20 are then copied directly. When the chosen record is the last one,
                    // no copy runs.
                    do
                    {
                        // addu $4, $17, $zero
                        (*ctx).SetU64(4,((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                        // jal 0x0023fce8
                        (*ctx).SetU64(31, 2054356u);
                        // addu $5, $16, $zero
                        (*ctx).SetU64(5,((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                        // The loop test compares $16 with $18, both saved registers, so the loop
                        // relies on them being unchanged across this call.
                        sub_0023FCE8(ctx, ram);
                        // lw $3, 0x10($16)
                        (*ctx).SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16) + (uint)(16)))));
                        // sw $3, 0x10($17)
                        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(17) + (uint)(16)), (*ctx).GetU32(3));
                        // lw $2, 0x14($16)
                        (*ctx).SetS32(2,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16) + (uint)(20)))));
                        // addiu $16, $16, 0x18
                        (*ctx).SetS32(16,((*ctx).GetS32(16) + 24));
                        // sw $2, 0x14($17)
                        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(17) + (uint)(20)), (*ctx).GetU32(2));

                        // bnel $16, $18, 0x001f58f0
                        // addiu $17, $17, 0x18
                        // --- delay slot (runs before loop) ---
                        {
                            (*ctx).SetS32(17,((*ctx).GetS32(17) + 24));
                        }
                    }
                    while ((*ctx).GetU64(16) != (*ctx).GetU64(18));
                }
                // lw $3, 0x4($19)
                (*ctx).SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(19) + (uint)(4)))));
                // addiu $4, $3, -0x18
                (*ctx).SetS32(4,((*ctx).GetS32(3) + -24));
                // sw $4, 0x4($19)
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(19) + (uint)(4)), (*ctx).GetU32(4));
                // lw $5, 0x4($4)
                (*ctx).SetS32(5,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(4) + (uint)(4)))));
                // lw $3, -0x18($3)
                (*ctx).SetS32(3,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 4294967272u))));
                // sltu $2, $3, $5
                (*ctx).SetU64(2,((*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1UL : 0UL));
                // bnel $2, $zero
                if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                {
                    // addiu $3, $3, 0x58
                    (*ctx).SetS32(3,((*ctx).GetS32(3) + 88));
                    // Walks $3 in 88-byte steps across the vacated slot's range without touching
                    // memory. It stops once $3 is not below the slot's second word.
                    while (true)
                    {
                        // sltu $2, $3, $5
                        (*ctx).SetU64(2,((*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1UL : 0UL));
                        // beq $2, $zero
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                        {
                            // The walk ends when the comparison result in $2 is zero.
                            break;
                        }
                        // addiu $3, $3, 0x58
                        (*ctx).SetS32(3,((*ctx).GetS32(3) + 88));
                    }
                }
                // lw $4, 0x0($4)
                (*ctx).SetS32(4,(int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(4)))));
                // beq $4, $zero, 0x001f5918
                bool isNull = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                // lq $16, 0x40($sp)
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(64))));
                // As in sub_001F5620, only a nonzero first word of the vacated slot is passed on.
                if (!isNull)
                {
                    // jal 0x003c0540
                    (*ctx).SetU64(31, 2054468u);
                    // The slot's first word goes in $4. $16 is restored from its frame slot right
                    // after the call, which matches the not-found path so both reach the epilogue
                    // the same way.
                    sub_003C0540(ctx, ram);

                    // lq $16, 0x40($sp)
                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(64))));
                }
            }
            else
            {
                // lq $16, 0x40($sp)
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(64))));
            }
            // lq $17, 0x30($sp)
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(48))));
            // lq $18, 0x20($sp)
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(32))));
            // lq $19, 0x10($sp)
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(16))));
            // ld $31, 0($sp)
            (*ctx).SetU64(31,Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(29))));
            // addiu $sp, $sp, 0x50
            (*ctx).SetS32(29,((*ctx).GetS32(29) + 80));
            // Both the removal path and the not-found path arrive here with $16 already restored.
            // The remaining saved registers and $31 are reloaded above.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
