/*
 * Runs two routines as MIPS instructions over a CpuContext register file and guest RAM, with each
 * C# statement preceded by the instruction it carries out. sub_001E8930 takes a handle in $4 and a
 * 16-bit start value in $5, and works through a list of pending values kept in its stack frame.
 * For each value it pops, it skips the value if a second list has already recorded it, and
 * otherwise records it, looks it up through sub_00246318 into a frame slot, and queues every child
 * value from sub_0025BF28/sub_0025C000 whose low 15 bits are 256 or more. It then looks up the
 * start value and every recorded value again and adds up their sub_0025BFF0 results, the start
 * value's shifted into the upper 16 bits, returning the total in $2. sub_001E8D20 raises the stack
 * pointer and continues in sub_001E8D28.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Frame of 192 bytes: the words at sp+0/4/8 are the start, next-free and limit of list A
    /// (pending values) and sp+0x20/0x24/0x28 the same for list B (values already visited); sp+0x30
    /// holds the start halfword, sp+0x40 is the lookup slot, sp+0x50/0x52 are scratch halfwords,
    /// sp+0x60 keeps $31 and sp+0x70 to 0xB0 keep $20 down to $16.
    /// </summary>
    public static void sub_001E8930(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this address the method ends at once,
        // before $29 moves or anything is saved, so neither the epilogue nor OnReturn runs on that
        // path.
        if (RuntimeDispatcher.CheckEntry(0x001E8930, ctx, ram)) return;
        // addiu $29, $29, -0xc0
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -192);
        // daddu $6, $0, $0
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // sq $20, 0x70($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(20));
        // sh $5, 0x30($29)
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29) + 48u, (ushort)((*ctx).GetU32(5)));
        // daddu $20, $4, $0
        (*ctx).SetU64(20, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // sq $19, 0x80($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(19));
        // daddu $4, $0, $0
        (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // sq $16, 0xb0($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176u, (*ctx).GetVec(16));
        // daddu $5, $0, $0
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // sq $17, 0xa0($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(17));
        // sq $18, 0x90($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(18));
        // sd $31, 0x60($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetU64(31));
        // sw $0, 0($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
        // sw $0, 0x4($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(0));
        // sw $0, 0x8($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetU32(0));
        // sw $0, 0x20($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(0));
        // sw $0, 0x24($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 36u, (*ctx).GetU32(0));
        // jal 0x463750
        (*ctx).SetU64(31, 0x001E897Cul);
        // sw $0, 0x28($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 40u, (*ctx).GetU32(0));
        // By this point the prologue has moved $29 down 192 bytes, stored $16-$20 as full 128-bit
        // values, kept only the low 16 bits of $5 at sp+0x30, copied $4 into $20 so it survives
        // the calls, and zeroed both lists. With next-free equal to limit (0 = 0), the first push
        // takes the sub_00173340 path. The jal sets $31 before its delay-slot store runs, so
        // sp+0x28 is already zero here, and $4, $5 and $6 are all zero for this call.
        sub_00463750(ctx, ram);
        // lw $4, 0x4($29)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
        // daddu $3, $2, $0
        (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // sltu $2, $3, $4
        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1 : 0));
        // beqz $2
        bool _c0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // addiu $19, $29, 0x40
        (*ctx).SetS32(19, (*ctx).GetS32(29) + 64);
        // Steps $3, which starts from sub_00463750's $2, by 2 bytes while it stays unsigned-below
        // $4. Only $2 and $3 change, and both are overwritten before they are read again.
        if (!_c0)
        {
            // addiu $3, $3, 0x2
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 2);
            bool _c1;
            do
            {
                // sltu $2, $3, $4
                (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1 : 0));
                // bne $2, $0
                _c1 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                // addiu $3, $3, 0x2
                (*ctx).SetS32(3, (*ctx).GetS32(3) + 2);
            } while (_c1);
        }
        // lw $17, 0x20($29)
        (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
        // daddu $6, $0, $0
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // lw $16, 0x24($29)
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 36u));
        // daddu $4, $17, $0
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // jal 0x463750
        (*ctx).SetU64(31, 0x001E89C8ul);
        // daddu $5, $16, $0
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // List B's start and next-free words go to this call in $4 and $5. They were first copied
        // into $17 and $16, so the adjustment below uses the span as it was before the call.
        sub_00463750(ctx, ram);
        // lw $4, 0x24($29)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 36u));
        // daddu $3, $2, $0
        (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // sltu $2, $3, $4
        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1 : 0));
        // beqz $2
        bool _c2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // lw $2, 0x24($29)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 36u));
        // Same 2-byte stepping, bounded by list B's next-free word. $2 is then reloaded from
        // sp+0x24, because the loop overwrote it.
        if (!_c2)
        {
            // addiu $3, $3, 0x2
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 2);
            bool _c3;
            do
            {
                // sltu $2, $3, $4
                (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1 : 0));
                // bne $2, $0
                _c3 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                // addiu $3, $3, 0x2
                (*ctx).SetS32(3, (*ctx).GetS32(3) + 2);
            } while (_c3);
            // lw $2, 0x24($29)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 36u));
        }
        // subu $4, $16, $17
        (*ctx).SetS32(4, (*ctx).GetS32(16) - (*ctx).GetS32(17));
        // lw $5, 0x4($29)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
        // lw $3, 0x8($29)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 8u));
        // subu $2, $2, $4
        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(4));
        // sltu $3, $5, $3
        (*ctx).SetU64(3, (ulong)((*ctx).GetU64(5) < (*ctx).GetU64(3) ? 1 : 0));
        // beqz $3
        bool _c4 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // sw $2, 0x24($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 36u, (*ctx).GetU32(2));
        // sp+0x24 has now become its reloaded value minus (old next-free − start). With start
        // 0x1000, next-free 0x1008 and the word left alone by the call, it becomes 0x1000, so list
        // B is empty. The start halfword is then pushed onto list A: if next-free is
        // unsigned-below the limit, the halfword goes there and next-free grows by 2. Otherwise
        // sub_00173340 gets the list address sp in $4, next-free in $5 and a pointer to the
        // halfword in $6.
        if (!_c4)
        {
            // addiu $2, $5, 0x2
            (*ctx).SetS32(2, (*ctx).GetS32(5) + 2);
            // lhu $3, 0x30($29)
            (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29) + 48u));
            // sw $2, 0x4($29)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(2));
            // sh $3, 0x0($5)
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)((*ctx).GetU32(3)));
        }
        else
        {
            // daddu $4, $29, $0
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // jal 0x173340
            (*ctx).SetU64(31, 0x001E8A38ul);
            // addiu $6, $29, 0x30
            (*ctx).SetS32(6, (*ctx).GetS32(29) + 48);
            // The delay-slot add runs before the call, so sub_00173340 sees sp+0x30 in $6; $5
            // still holds next-free from the earlier load.
            sub_00173340(ctx, ram);
        }
        // lw $2, 0x4($29)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
        // lw $3, 0x0($29)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        // sw $0, 0x40($29)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU32(0));
        // Each pass finds list A's length in halfwords as (next-free − start) >> 1; for example
        // 0x1006 − 0x1000 = 6 bytes gives 3. The loop stops at 0. Otherwise it takes the last
        // entry, sign-extended, by moving next-free back 2 bytes, and saves that entry at sp+0x50.
        while (true)
        {
            // subu $2, $2, $3
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
            // sra $2, $2, 1
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 1);
            // bnez $2
            bool _c5 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            // lw $2, 0x4($29)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
            // _c5 is taken from $2 before the delay-slot reload of $2 from sp+4, as the MIPS
            // branch tests the old value. Swapping the two statements would test the list pointer
            // instead of the count.
            if (!_c5) break;
            // lw $3, 0x0($29)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
            // addiu $4, $2, -0x2
            (*ctx).SetS32(4, (*ctx).GetS32(2) + -2);
            // lw $6, 0x24($29)
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 36u));
            // subu $2, $2, $3
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
            // lw $5, 0x20($29)
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
            // sra $2, $2, 1
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 1);
            // addiu $2, $2, -0x1
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            // sll $2, $2, 1
            (*ctx).SetS32(2, (int)((*ctx).GetU32(2) << 1));
            // addu $3, $3, $2
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
            // lh $3, 0x0($3)
            (*ctx).SetS32(3, (short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3)));
            // sw $4, 0x4($29)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(4));
            // sh $3, 0x50($29)
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29) + 80u, (ushort)((*ctx).GetU32(3)));
            // Linear search of list B from its start ($5) to its next-free word ($6) for the
            // popped value in $3. On exit $5 points at the match or equals next-free, and $2 holds
            // next-free on both exits for the test below.
            while (true)
            {
                // beq $5, $6
                bool _c6 = (*ctx).GetU64(5) == (*ctx).GetU64(6);
                // lw $2, 0x24($29)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 36u));
                if (_c6) break;
                // lh $2, 0x0($5)
                (*ctx).SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
                // beq $2, $3
                if ((*ctx).GetU64(2) == (*ctx).GetU64(3))
                {
                    // lw $2, 0x24($29)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 36u));
                    break;
                }
                // addiu $5, $5, 0x2
                (*ctx).SetS32(5, (*ctx).GetS32(5) + 2);
            }
            // bne $5, $2
            bool _c7 = (*ctx).GetU64(5) != (*ctx).GetU64(2);
            // lw $2, 0x4($29)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
            // Only a value missing from B goes further. It is appended to B before its lookup, so
            // if it was queued more than once, later pops find it and skip it.
            if (!_c7)
            {
                // lw $2, 0x28($29)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 40u));
                // sltu $2, $5, $2
                (*ctx).SetU64(2, (ulong)((*ctx).GetU64(5) < (*ctx).GetU64(2) ? 1 : 0));
                // beqz $2
                bool _c8 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                // addiu $2, $5, 0x2
                (*ctx).SetS32(2, (*ctx).GetS32(5) + 2);
                if (!_c8)
                {
                    // lhu $3, 0x50($29)
                    (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29) + 80u));
                    // sw $2, 0x24($29)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 36u, (*ctx).GetU32(2));
                    // sh $3, 0x0($5)
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)((*ctx).GetU32(3)));
                }
                else
                {
                    // addiu $4, $29, 0x20
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 32);
                    // jal 0x173340
                    (*ctx).SetU64(31, 0x001E8AC8ul);
                    // addiu $6, $29, 0x50
                    (*ctx).SetS32(6, (*ctx).GetS32(29) + 80);
                    // List B is full: sub_00173340 gets B's address sp+0x20 in $4, the next-free
                    // address in $5 and the halfword at sp+0x50 through $6, the same shape as the
                    // list A push.
                    sub_00173340(ctx, ram);
                }
                // lw $5, 0x40($29)
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
                // beqz $5
                bool _c9 = (*ctx).GetU64(5) == (*ctx).GetU64(0);
                // lh $16, 0x50($29)
                (*ctx).SetS32(16, (short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29) + 80u));
                // When the slot word at sp+0x40 is non-zero, its object's first word gives a
                // table. The signed halfword at table+0x18 is added to the object address to form
                // $4, and the word at table+0x1c is the routine called through CallIndirect. The
                // slot is then zeroed, so sub_00246318 receives an empty slot.
                if (!_c9)
                {
                    // lw $3, 0x0($5)
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                    // lh $4, 0x18($3)
                    (*ctx).SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24u));
                    // lw $2, 0x1c($3)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28u));
                    uint target = (*ctx).GetU32(2);
                    // jalr $2
                    (*ctx).SetU64(31, 0x001E8AE8ul);
                    // addu $4, $5, $4
                    (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                    // The addu in the jalr delay slot runs before the indirect call, so the
                    // routine sees the adjusted object address in $4 and not the raw slot value.
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    // sw $0, 0x40($29)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU32(0));
                }
                // daddu $5, $16, $0
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // daddu $4, $20, $0
                (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                // daddu $6, $19, $0
                (*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                // jal 0x246318
                (*ctx).SetU64(31, 0x001E8B00ul);
                // addiu $7, $0, 0x1
                (*ctx).SetS32(7, 1);
                // sub_00246318 gets the caller's $4 (kept in $20), the popped value sign-extended
                // in $5, the slot address sp+0x40 in $6 and 1 in $7. A zero $2 skips listing this
                // value's children.
                sub_00246318(ctx, ram);
                // beqz $2
                bool _c10 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                // lw $2, 0x4($29)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
                if (!_c10)
                {
                    // lw $4, 0x40($29)
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
                    // jal 0x25bf28
                    (*ctx).SetU64(31, 0x001E8B14ul);
                    // daddu $16, $0, $0
                    (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // sub_0025BF28 is passed the slot contents, and its $2 is kept in $17 as a
                    // count, with $16 zeroed in the delay slot as the index. The blez test is a
                    // signed 64-bit compare, so a count of 0 or a negative count skips the loop.
                    sub_0025BF28(ctx, ram);
                    // daddu $17, $2, $0
                    (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    // blez $17
                    bool _c11 = (*ctx).GetS64(17) <= 0L;
                    // lw $2, 0x4($29)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
                    if (!_c11)
                    {
                        // lw $4, 0x40($29)
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
                        // Runs the index from 0 up to count − 1 with a signed compare. $4 is
                        // reloaded with the slot contents before each sub_0025C000 call, because
                        // the calls in the body can change it.
                        while (true)
                        {
                            // jal 0x25c000
                            (*ctx).SetU64(31, 0x001E8B30ul);
                            // daddu $5, $16, $0
                            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            // sub_0025C000 gets the slot contents and the index and returns an
                            // address in $2; the halfword there is masked to its low 15 bits. For
                            // example, 0x80FF masks to 0xFF = 255 and is skipped, while 0x8123
                            // masks to 0x123 = 291 and is pushed onto list A for a later pass.
                            sub_0025C000(ctx, ram);
                            // lhu $3, 0x0($2)
                            (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2)));
                            // andi $3, $3, 0x7fff
                            (*ctx).SetU64(3, (*ctx).GetU64(3) & 32767ul);
                            // slti $2, $3, 0x100
                            (*ctx).SetU64(2, (*ctx).GetS64(3) < 256L ? (ulong)1 : (ulong)0);
                            if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                            {
                                // addiu $16, $16, 0x1
                                (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                            }
                            else
                            {
                                // lw $5, 0x4($29)
                                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
                                // addiu $6, $29, 0x52
                                (*ctx).SetS32(6, (*ctx).GetS32(29) + 82);
                                // lw $2, 0x8($29)
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 8u));
                                // sltu $2, $5, $2
                                (*ctx).SetU64(2, (ulong)((*ctx).GetU64(5) < (*ctx).GetU64(2) ? 1 : 0));
                                // beqz $2
                                bool _c12 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                                // sh $3, 0x52($29)
                                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29) + 82u, (ushort)((*ctx).GetU32(3)));
                                // Same push onto list A as for the start value, but from the
                                // sp+0x52 halfword. On the full path $5 and $6 were set before the
                                // test, and $4 = sp is set in the call's delay slot.
                                if (!_c12)
                                {
                                    // addiu $2, $5, 0x2
                                    (*ctx).SetS32(2, (*ctx).GetS32(5) + 2);
                                    // sw $2, 0x4($29)
                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(2));
                                    // sh $3, 0x0($5)
                                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)((*ctx).GetU32(3)));
                                }
                                else
                                {
                                    // jal 0x173340
                                    (*ctx).SetU64(31, 0x001E8B74ul);
                                    // daddu $4, $29, $0
                                    (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                                    sub_00173340(ctx, ram);
                                }
                                // addiu $16, $16, 0x1
                                (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                            }
                            // slt $2, $16, $17
                            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(16) < (*ctx).GetS64(17) ? 1 : 0));
                            // beqz $2
                            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;
                            // lw $4, 0x40($29)
                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
                        }
                        // lw $2, 0x4($29)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
                    }
                }
            }
            // lw $3, 0x0($29)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        }
        // lw $5, 0x40($29)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
        // daddu $18, $0, $0
        (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // beqz $5
        bool _c13 = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        // lh $16, 0x30($29)
        (*ctx).SetS32(16, (short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29) + 48u));
        // List A is empty here. $18, the running total, starts at 0, and the start value is read
        // back sign-extended from sp+0x30 for a second lookup, with the slot cleared first as in
        // the loop.
        if (!_c13)
        {
            // lw $3, 0x0($5)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
            // lh $4, 0x18($3)
            (*ctx).SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24u));
            // lw $2, 0x1c($3)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28u));
            uint target = (*ctx).GetU32(2);
            // jalr $2
            (*ctx).SetU64(31, 0x001E8BC0ul);
            // addu $4, $5, $4
            (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // sw $0, 0x40($29)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU32(0));
        }
        // daddu $5, $16, $0
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // daddu $4, $20, $0
        (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        // daddu $6, $19, $0
        (*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        // jal 0x246318
        (*ctx).SetU64(31, 0x001E8BD8ul);
        // addiu $7, $0, 0x1
        (*ctx).SetS32(7, 1);
        // Same argument layout as in the worklist: handle from $20, value in $5, slot address in
        // $6, 1 in $7. $16 is reset to list B's start in the delay slot on both outcomes.
        sub_00246318(ctx, ram);
        // beqz $2
        bool _c14 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // lw $16, 0x20($29)
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
        if (!_c14)
        {
            // jal 0x25bff0
            (*ctx).SetU64(31, 0x001E8BE8ul);
            // lw $4, 0x40($29)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
            // A successful lookup puts sub_0025BFF0's result into the upper 16 bits of $18; for
            // example 3 becomes 0x30000. Bits 16 and up of the returned value are shifted out of
            // the 32-bit register.
            sub_0025BFF0(ctx, ram);
            // sll $18, $2, 16
            (*ctx).SetS32(18, (int)((*ctx).GetU32(2) << 16));
            // lw $16, 0x20($29)
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
        }
        // lw $2, 0x24($29)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 36u));
        // beq $16, $2
        bool _c15 = (*ctx).GetU64(16) == (*ctx).GetU64(2);
        // lw $5, 0x40($29)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
        // Walks list B from start to next-free, 2 bytes per entry, and does nothing when the two
        // are equal. Each entry is looked up after the slot is handled and zeroed, and each
        // successful lookup adds sub_0025BFF0's result to $18. With an upper part of 0x30000 and
        // entries giving 3 and 5, $18 ends as 0x30008; a low-half sum reaching 0x10000 carries
        // into the upper half.
        if (!_c15)
        {
            bool _c16;
            do
            {
                // beqz $5
                bool _c17 = (*ctx).GetU64(5) == (*ctx).GetU64(0);
                // lh $17, 0x0($16)
                (*ctx).SetS32(17, (short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(16)));
                if (!_c17)
                {
                    // lw $3, 0x0($5)
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                    // lh $4, 0x18($3)
                    (*ctx).SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24u));
                    // lw $2, 0x1c($3)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28u));
                    uint target = (*ctx).GetU32(2);
                    // jalr $2
                    (*ctx).SetU64(31, 0x001E8C1Cul);
                    // addu $4, $5, $4
                    (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    // sw $0, 0x40($29)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU32(0));
                }
                // daddu $5, $17, $0
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // daddu $4, $20, $0
                (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                // daddu $6, $19, $0
                (*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                // jal 0x246318
                (*ctx).SetU64(31, 0x001E8C34ul);
                // addiu $7, $0, 0x1
                (*ctx).SetS32(7, 1);
                // The value comes from $17, loaded sign-extended from the current entry before the
                // slot handling, because that handling can change $16-based registers only through
                // memory and not $17.
                sub_00246318(ctx, ram);
                // beqz $2
                bool _c18 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                // lw $2, 0x24($29)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 36u));
                if (!_c18)
                {
                    // jal 0x25bff0
                    (*ctx).SetU64(31, 0x001E8C44ul);
                    // lw $4, 0x40($29)
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
                    // The sum in $18 is 32-bit and sign-extended into the 64-bit register by
                    // SetS32.
                    sub_0025BFF0(ctx, ram);
                    // addu $18, $18, $2
                    (*ctx).SetS32(18, (*ctx).GetS32(18) + (*ctx).GetS32(2));
                    // lw $2, 0x24($29)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 36u));
                }
                // addiu $16, $16, 0x2
                (*ctx).SetS32(16, (*ctx).GetS32(16) + 2);
                // bne $16, $2
                _c16 = (*ctx).GetU64(16) != (*ctx).GetU64(2);
                // lw $5, 0x40($29)
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
            } while (_c16);
        }
        // beqz $5
        bool _c19 = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        // lw $3, 0x20($29)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
        // A last call through the slot object's table when the slot is non-zero. $3 is reloaded
        // with list B's start on both paths, because the call can change $3.
        if (!_c19)
        {
            // lw $3, 0x0($5)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
            // lh $4, 0x18($3)
            (*ctx).SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24u));
            // lw $2, 0x1c($3)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28u));
            uint target = (*ctx).GetU32(2);
            // jalr $2
            (*ctx).SetU64(31, 0x001E8C74ul);
            // addu $4, $5, $4
            (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // lw $3, 0x20($29)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
        }
        // lw $5, 0x24($29)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 36u));
        // sltu $2, $3, $5
        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1 : 0));
        // beqz $2
        bool _c20 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // daddu $4, $3, $0
        (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0));
        // Same 2-byte stepping over list B, which writes nothing. $4 already holds B's start from
        // the delay slot of the branch above.
        if (!_c20)
        {
            // addiu $3, $3, 0x2
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 2);
            bool _c21;
            do
            {
                // sltu $2, $3, $5
                (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1 : 0));
                // bne $2, $0
                _c21 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                // addiu $3, $3, 0x2
                (*ctx).SetS32(3, (*ctx).GetS32(3) + 2);
            } while (_c21);
        }
        // beqz $4
        bool _c22 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        // lw $3, 0x0($29)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        // A non-zero start address for list B is handed to sub_003C0540 in $4; a list that never
        // got storage keeps start 0 and skips the call.
        if (!_c22)
        {
            // jal 0x3c0540
            (*ctx).SetU64(31, 0x001E8CB8ul);
            sub_003C0540(ctx, ram);
            // lw $3, 0x0($29)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        }
        // lw $5, 0x4($29)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
        // sltu $2, $3, $5
        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1 : 0));
        // beqz $2
        bool _c23 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // daddu $4, $29, $0
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // Stepping over list A as over B. Then $4 = sp is dereferenced to get A's start word for
        // the same sub_003C0540 check.
        if (!_c23)
        {
            // addiu $3, $3, 0x2
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 2);
            while (true)
            {
                // sltu $2, $3, $5
                (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1 : 0));
                // beqz $2
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;
                // addiu $3, $3, 0x2
                (*ctx).SetS32(3, (*ctx).GetS32(3) + 2);
            }
        }
        // lw $4, 0x0($4)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
        // beqz $4
        bool _c24 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        // daddu $2, $18, $0
        (*ctx).SetU64(2, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        // $2 is set from $18 in the delay slot and again after the call, because sub_003C0540 may
        // leave its own value in $2. Either way the caller receives the accumulated total.
        if (!_c24)
        {
            // jal 0x3c0540
            (*ctx).SetU64(31, 0x001E8CFCul);
            sub_003C0540(ctx, ram);
            // daddu $2, $18, $0
            (*ctx).SetU64(2, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        }
        // ld $31, 0x60($29)
        // jr $31
        // addiu $29, $29, 0xc0
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 192);
        // $16-$20 and $31 come back from the offsets where the prologue stored them, and the
        // 192-byte frame is released before the dispatcher receives the restored $31 as the return
        // address.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
    /// <summary>
    /// Adds 80 to $29 without building or saving a frame and continues straight into sub_001E8D28,
    /// which runs with the raised stack pointer and with $31 as the caller left it.
    /// </summary>
    public static void sub_001E8D20(CpuContext* ctx, byte* ram)
    {
        // As in the routine above, a true CheckEntry result leaves $29 unchanged and skips the
        // tail call.
        if (RuntimeDispatcher.CheckEntry(0x001E8D20, ctx, ram)) return;
        // addiu $29, $29, 0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // Tail call to 0x001e8d28
        sub_001E8D28(ctx, ram);
    }
}
