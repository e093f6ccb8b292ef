using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// sub_004538A0 @ 0x004538A0
    /// </summary>
    public static void sub_004538A0(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the whole body is skipped, including the
        // stack-frame setup, so this routine touches no guest state on that path.
        if (RuntimeDispatcher.CheckEntry(0x4538A0, ctx, ram))
            return;

        // addiu $29, $29, -0x70
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -112);

        // addu $2, $5, $0
        (*ctx).SetU64(2, (*ctx).GetU64(5) + (*ctx).GetU64(0));

        // sq $16, 0x0060($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(16));

        // sd $31, 0x0050($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetU64(31));

        // beq $6, $0
        bool isZero = (*ctx).GetU64(6) == (*ctx).GetU64(0);

        // addu $16, $4, $0
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));

        // The copy of $4 into $16 sits in the branch delay slot, so it is done before the arms
        // split, and both arms can rely on $16 holding the first argument. Only $6 as it was on
        // entry picks the arm: nonzero goes to sub_004414A0, and zero goes to sub_00440810.
        if (!isZero)
        {
            // lui $5, 0x0050 / sw $2, 0x0000($29)
            (*ctx).SetS32(5, 5242880);
            // $5 is about to become the constant 0x005048D8 (0x00500000 plus 0x48D8 on the next
            // step), so the caller's $5, copied earlier into $2, survives only in this word at the
            // bottom of the frame.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));

            // addiu $5, $5, 0x48D8
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 18648);

            // sw $0, 0x0044($29)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 68u, (*ctx).GetU32(0));

            // sw $0, 0x0040($29)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU32(0));

            // sw $0, 0x0008($29)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetU32(0));

            // addu $6, $0, $0
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));

            // sw $0, 0x0010($29)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(0));

            // addu $7, $0, $0
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));

            // sw $0, 0x0018($29)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 24u, (*ctx).GetU32(0));

            // addu $8, $0, $0
            (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));

            // sw $0, 0x0020($29)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(0));

            // addiu $9, $29, 0x40
            (*ctx).SetS32(9, (*ctx).GetS32(29) + 64);

            // addu $10, $0, $0
            (*ctx).SetU64(10, (*ctx).GetU64(0) + (*ctx).GetU64(0));

            // jal 0x004414A0
            (*ctx).SetU64(31, 0x4538F8UL);

            // (delay): addiu $11, $29, 0x30
            (*ctx).SetS32(11, (*ctx).GetS32(29) + 48);

            // Arguments at this call: $4 is still the entry $4, $5 is the constant, and $6, $7, $8
            // and $10 are zero. $9 points at the zeroed pair at frame +0x40 and $11 at frame
            // +0x30, and frame words +0x08, +0x10, +0x18 and +0x20 are zeroed as well.
            sub_004414A0(ctx, ram);
        }
        else
        {
            // lui $5, 0x0050 / sw $2, 0x0000($29)
            (*ctx).SetS32(5, 5242880);
            // This arm matches the other one apart from the call target and $4 being set from $16,
            // which holds the same value as the entry $4.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));

            // addiu $5, $5, 0x48D8
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 18648);

            // sw $0, 0x0044($29)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 68u, (*ctx).GetU32(0));

            // sw $0, 0x0040($29)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU32(0));

            // addu $4, $16, $0
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));

            // sw $0, 0x0008($29)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetU32(0));

            // addu $6, $0, $0
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));

            // sw $0, 0x0010($29)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(0));

            // addu $7, $0, $0
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));

            // sw $0, 0x0018($29)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 24u, (*ctx).GetU32(0));

            // addu $8, $0, $0
            (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));

            // sw $0, 0x0020($29)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(0));

            // addiu $9, $29, 0x40
            (*ctx).SetS32(9, (*ctx).GetS32(29) + 64);

            // addu $10, $0, $0
            (*ctx).SetU64(10, (*ctx).GetU64(0) + (*ctx).GetU64(0));

            // jal 0x00440810
            (*ctx).SetU64(31, 0x453944UL);

            // (delay): addiu $11, $29, 0x30
            (*ctx).SetS32(11, (*ctx).GetS32(29) + 48);

            // After either call, the routine reads the words at +0x24, +0x28 and +0x30 of the
            // object in $16 and a float at frame +0x34, inside the area $11 pointed at. It returns
            // in $f0 that float times a scale, divided by (+0x24 minus +0x28). All reads through
            // $16 come before the lq that restores the caller's $16, so moving that lq earlier
            // would send the field reads to the wrong address.
            sub_00440810(ctx, ram);
        }

        // lwc1 $f1, 0x0030($16)
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 48u));

        // cvt.s.w $f1, $f1
        (*ctx).F[1] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(1));

        // lui $1, 0x3F80 / mtc1 $1, $f2
        (*ctx).SetS32(1, 1065353216);
        (*ctx).SetFpuBits(2, (*ctx).GetU32(1));

        // mtc1 $0, $f0
        (*ctx).SetFpuBits(0, (*ctx).GetU32(0));

        // c.lt.s $f0, $f1
        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[0], (*ctx).F[1]);

        // movt.s $f2, $f1
        if ((*ctx).Cop1Condition) (*ctx).SetFpuBits(2, (*ctx).GetFpuBits(1));

        // lw $3, 0x0028($16)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 40u));

        // lw $2, 0x0024($16)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36u));

        // lwc1 $f0, 0x0034($29)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 52u));

        // subu $2, $2, $3
        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));

        // lq $16, 0x0060($29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));

        // mul.s $f0, $f0, $f2
        (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[2]);

        // ld $31, 0x0050($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 80u));

        // mtc1 $2, $f1
        (*ctx).SetFpuBits(1, (*ctx).GetU32(2));

        // cvt.s.w $f1, $f1
        (*ctx).F[1] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(1));

        // div.s $f0, $f0, $f1
        (*ctx).F[0] = Ps2Float.Div((*ctx).F[0], (*ctx).F[1]);

        // jr $31
        uint target = (*ctx).GetU32(31);

        // (delay): addiu $29, $29, 0x70
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);

        // Worked example: with +0x30 equal to 3, the test 0 < 3.0 holds, so $f2 becomes 3.0. With
        // +0x24 = 10 and +0x28 = 4 the divisor is 6.0, so $f0 = frame value × 3.0 / 6.0. When
        // +0x30 is zero or negative, $f2 keeps the bits loaded through $1. When +0x24 equals +0x28
        // the divisor is zero, and the result is whatever Ps2Float.Div yields.
        RuntimeDispatcher.OnReturn(ctx, target);
    }
    /// <summary>
    /// sub_004539B0 @ 0x004539B0
    /// </summary>
    public static void sub_004539B0(CpuContext* ctx, byte* ram)
    {
        // Beyond the entry check, the 16-byte frame exists only to keep $31, which is overwritten
        // with 0x4539C4 before the inner call.
        if (RuntimeDispatcher.CheckEntry(0x4539B0, ctx, ram))
            return;

        // addiu $29, $29, -0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);

        // beq $5, $0
        bool isZero = (*ctx).GetU64(5) == (*ctx).GetU64(0);

        // sd $31, 0x0000($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));

        // With $5 zero no call is made and the routine just unwinds, without writing $2, so the
        // caller sees whatever $2 already held.
        if (!isZero)
        {
            // jal 0x004435F8
            (*ctx).SetU64(31, 0x4539C4UL);
            // sub_004435F8 receives this routine's $4 and $5 unchanged, and its $2 is passed
            // straight back, since nothing here writes $2 afterwards.
            sub_004435F8(ctx, ram);
        }

        // ld $31, 0x0000($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));

        // addiu $29, $29, 0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);

        // jr $31
        uint target = (*ctx).GetU32(31);

        // $31 is reloaded from the frame first, so the dispatcher receives the caller's return
        // address rather than the 0x4539C4 set for the inner call.
        RuntimeDispatcher.OnReturn(ctx, target);
    }
    /// <summary>
    /// sub_004539D0 @ 0x004539D0
    /// </summary>
    public static void sub_004539D0(CpuContext* ctx, byte* ram)
    {
        // Calls sub_00409C80 once per 32-byte element of the array whose base pointer is at
        // object+0x4C and whose count is at object+0x50, starting at index 0. $17 keeps the
        // object, $18 keeps the address object+0x4C and $16 keeps the index, and all three are
        // spilled as 128-bit values so the caller gets them back whole.
        if (RuntimeDispatcher.CheckEntry(0x4539D0, ctx, ram))
            return;

        // addiu $29, $29, -0x40
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);

        // sq $17, 0x0020($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));

        // sq $16, 0x0030($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));

        // addu $17, $4, $0
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));

        // sq $18, 0x0010($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));

        // addiu $3, $17, 0x4C
        (*ctx).SetS32(3, (*ctx).GetS32(17) + 76);

        // sd $31, 0x0000($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));

        // lw $2, 0x0004($3)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));

        // blez $2
        bool isEmpty = (*ctx).GetS64(2) <= 0L;

        // addu $16, $0, $0
        (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));

        // blez treats a count of zero or below as empty, so no call is made.
        if (!isEmpty)
        {
            // addu $18, $3, $0
            (*ctx).SetU64(18, (*ctx).GetU64(3) + (*ctx).GetU64(0));

            // lw $2, 0x004C($17)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 76u));

            // The count (read through $18 + 4) and the base at +0x4C are both re-read after every
            // call, so if the callee changes either one, the loop follows the new value. The loop
            // stops once the index is no longer below the count.
            while (true)
            {
                // sll $4, $16, 5
                (*ctx).SetS32(4, ((int)(*ctx).GetU32(16)) << 5);

                // addiu $16, $16, 1
                (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);

                // jal 0x00409C80
                (*ctx).SetU64(31, 0x453A10UL);

                // (delay): addu $4, $2, $4
                (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                // The address is built from the index before its increment: with base B the calls
                // receive B, B+0x20, B+0x40 and so on, because sll uses the old $16 and addiu
                // bumps it afterwards. The delay-slot add into $4 runs ahead of the call.
                sub_00409C80(ctx, ram);

                // lw $2, 0x0004($18)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));

                // slt $2, $16, $2
                (*ctx).SetU64(2, ((*ctx).GetS64(16) < (*ctx).GetS64(2)) ? 1UL : 0UL);

                // bne $2, $0
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;

                // lw $2, 0x004C($17)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 76u));
            }
        }

        // lq $16, 0x0030($29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));

        // lq $17, 0x0020($29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));

        // lq $18, 0x0010($29)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));

        // ld $31, 0x0000($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));

        // addiu $29, $29, 0x40
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);

        // jr $31
        uint target = (*ctx).GetU32(31);

        // The three saved registers and $31 have all been reloaded, so control returns to the
        // caller's address with its $16 to $18 intact.
        RuntimeDispatcher.OnReturn(ctx, target);
    }
    /// <summary>
    /// sub_00453A38 @ 0x00453A38
    /// </summary>
    public static void sub_00453A38(CpuContext* ctx, byte* ram)
    {
        // Same walk as sub_004539D0 over the array at +0x4C with its count at +0x50, but each
        // 32-byte element goes to sub_00409CE0. The frame layout and the re-reading of base and
        // count after each call are the same.
        if (RuntimeDispatcher.CheckEntry(0x453A38, ctx, ram))
            return;

        // addiu $29, $29, -0x40
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);

        // sq $17, 0x0020($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));

        // sq $16, 0x0030($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));

        // addu $17, $4, $0
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));

        // sq $18, 0x0010($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));

        // addiu $3, $17, 0x4C
        (*ctx).SetS32(3, (*ctx).GetS32(17) + 76);

        // sd $31, 0x0000($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));

        // lw $2, 0x0004($3)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));

        // blez $2
        bool isEmpty = (*ctx).GetS64(2) <= 0L;

        // addu $16, $0, $0
        (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));

        // A count of zero or less skips the loop, so sub_00409CE0 is never called.
        if (!isEmpty)
        {
            // addu $18, $3, $0
            (*ctx).SetU64(18, (*ctx).GetU64(3) + (*ctx).GetU64(0));

            // lw $2, 0x004C($17)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 76u));

            // The loop ends when the incremented index reaches the count read fresh from
            // object+0x50. For example, a count of 2 with base B gives calls on B and B+0x20.
            while (true)
            {
                // sll $4, $16, 5
                (*ctx).SetS32(4, ((int)(*ctx).GetU32(16)) << 5);

                // addiu $16, $16, 1
                (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);

                // jal 0x00409CE0
                (*ctx).SetU64(31, 0x453A78UL);

                // (delay): addu $4, $2, $4
                (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                // $31 is set to 0x453A78 before the call, and the delay-slot add has already put
                // base plus index×32 into $4.
                sub_00409CE0(ctx, ram);

                // lw $2, 0x0004($18)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));

                // slt $2, $16, $2
                (*ctx).SetU64(2, ((*ctx).GetS64(16) < (*ctx).GetS64(2)) ? 1UL : 0UL);

                // bne $2, $0
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;

                // lw $2, 0x004C($17)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 76u));
            }
        }

        // lq $16, 0x0030($29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));

        // lq $17, 0x0020($29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));

        // lq $18, 0x0010($29)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));

        // ld $31, 0x0000($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));

        // addiu $29, $29, 0x40
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);

        // jr $31
        uint target = (*ctx).GetU32(31);

        // The caller's $31 is reloaded from frame offset 0 before the return.
        RuntimeDispatcher.OnReturn(ctx, target);
    }
    /// <summary>
    /// sub_00453AA0 @ 0x00453AA0
    /// </summary>
    public static void sub_00453AA0(CpuContext* ctx, byte* ram)
    {
        // Applies sub_00409D40 to each 32-byte element in order. It returns 1 in $2 if every call
        // returns nonzero, or if the count is zero or less. On the first zero result it calls
        // sub_00409C80 on the elements before the failed one, from the highest index down to 0,
        // and returns 0.
        if (RuntimeDispatcher.CheckEntry(0x453AA0, ctx, ram))
            return;

        // addiu $29, $29, -0x40
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);

        // sq $17, 0x0020($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));

        // sq $16, 0x0030($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));

        // addu $17, $4, $0
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));

        // sq $18, 0x0010($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));

        // addiu $3, $17, 0x4C
        (*ctx).SetS32(3, (*ctx).GetS32(17) + 76);

        // sd $31, 0x0000($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));

        // lw $2, 0x0004($3)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));

        // blez $2
        bool isEmpty = (*ctx).GetS64(2) <= 0L;

        // addu $16, $0, $0
        (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));

        // Records whether the rollback path ran, so the success value 1 does not overwrite the 0
        // that path leaves in $2.
        bool failed = false;

        // With an empty array no calls are made, failed stays false, and the routine returns 1.
        if (!isEmpty)
        {
            // addu $18, $3, $0
            (*ctx).SetU64(18, (*ctx).GetU64(3) + (*ctx).GetU64(0));

            // lw $2, 0x004C($17)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 76u));

            // Unlike the two walks above, the index is incremented only after the callee's result
            // is checked, so on failure $16 still holds the index of the element that failed.
            while (true)
            {
                // sll $4, $16, 5
                (*ctx).SetS32(4, ((int)(*ctx).GetU32(16)) << 5);

                // jal 0x00409D40
                (*ctx).SetU64(31, 0x453ADCUL);

                // (delay): addu $4, $2, $4
                (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                // The callee's $2 decides the path: nonzero moves on to the next element, and zero
                // starts the rollback.
                sub_00409D40(ctx, ram);

                // On success the count is re-read through $18 before the index comparison below,
                // so changes the callee makes to it are followed.
                if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                {
                    // lw $2, 0x0004($18)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
                }
                else
                {
                    // addiu $16, $16, -1
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + -1);

                    // bltz $16
                    bool nothingToUndo = (*ctx).GetS64(16) < 0L;

                    // (delay): addu $2, $0, $0
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));

                    // After a failure at index k, $16 is now k−1. If k was 0 there is nothing
                    // before it and no rollback call is made; otherwise sub_00409C80 is called for
                    // k−1 down to 0. For example, with count 4 and a failure at element 2, the
                    // calls go to elements 1 then 0, and element 2 is not passed.
                    if (!nothingToUndo)
                    {
                        // lw $2, 0x004C($17)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 76u));

                        // Each pass builds the address from the current index before decrementing
                        // it and re-reads the base at +0x4C. The loop exits once the index drops
                        // below zero.
                        while (true)
                        {
                            // sll $4, $16, 5
                            (*ctx).SetS32(4, ((int)(*ctx).GetU32(16)) << 5);

                            // addiu $16, $16, -1
                            (*ctx).SetS32(16, (*ctx).GetS32(16) + -1);

                            // jal 0x00409C80
                            (*ctx).SetU64(31, 0x453B08UL);

                            // (delay): addu $4, $2, $4
                            (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                            // Only the index decides when the rollback ends; the value returned by
                            // sub_00409C80 is not checked.
                            sub_00409C80(ctx, ram);

                            // bltz $16
                            if ((*ctx).GetS64(16) < 0L) break;

                            // lw $2, 0x004C($17)
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 76u));
                        }

                        // addu $2, $0, $0
                        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    }

                    // $2 was zeroed on both routes into this point, in the delay slot and again
                    // after the rollback loop, which gives the failure result 0.
                    failed = true;
                    // Leaves the outer loop at once, so no later elements reach sub_00409D40.
                    break;
                }

                // addiu $16, $16, 1
                (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);

                // slt $2, $16, $2
                (*ctx).SetU64(2, ((*ctx).GetS64(16) < (*ctx).GetS64(2)) ? 1UL : 0UL);

                // bne $2, $0
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;

                // lw $2, 0x004C($17)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 76u));
            }
        }

        // Reached after a full pass or with an empty array, and sets $2 to 1 to report success.
        if (!failed)
        {
            // addiu $2, $0, 1
            (*ctx).SetS32(2, 1);
        }

        // lq $16, 0x0030($29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));

        // lq $17, 0x0020($29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));

        // lq $18, 0x0010($29)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));

        // ld $31, 0x0000($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));

        // addiu $29, $29, 0x40
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);

        // jr $31
        uint target = (*ctx).GetU32(31);

        // $16 to $18 and $31 are restored from the frame before handing off.
        RuntimeDispatcher.OnReturn(ctx, target);
    }
    /// <summary>
    /// sub_00453B50 @ 0x00453B50
    /// </summary>
    public static void sub_00453B50(CpuContext* ctx, byte* ram)
    {
        // Returns in $2 the sum of the 32-bit word at offset 4 of each 32-byte element, with the
        // base at +0x4C and the count at +0x50. It makes no calls, so it builds no stack frame.
        if (RuntimeDispatcher.CheckEntry(0x453B50, ctx, ram))
            return;

        // lw $3, 0x0050($4)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 80u));

        // blez $3
        bool isEmpty = (*ctx).GetS64(3) <= 0L;

        // addu $5, $0, $0
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));

        // A count of zero or less skips the loop and returns 0 from the cleared $5.
        if (!isEmpty)
        {
            // lw $2, 0x004C($4)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 76u));

            // addiu $4, $2, 4
            (*ctx).SetS32(4, (*ctx).GetS32(2) + 4);

            // The continue test is taken before the add, which mirrors the delay slot: the current
            // element is still added on the last pass.
            bool b_bne;
            // Unlike the walks above, the count is read once into $3 and counted down to zero, and
            // the base is read once. For example, count 2 with words 5 and 7 at base+4 and
            // base+0x24 gives 12.
            do
            {
                // lw $2, 0x0000($4)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));

                // addiu $3, $3, -1
                (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);

                // addiu $4, $4, 0x20
                (*ctx).SetS32(4, (*ctx).GetS32(4) + 32);

                // bne $3, $0
                b_bne = (*ctx).GetU64(3) != (*ctx).GetU64(0);

                // (delay): addu $5, $5, $2
                (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(2));
            } while (b_bne);
        }

        // addu $2, $5, $0
        (*ctx).SetU64(2, (*ctx).GetU64(5) + (*ctx).GetU64(0));

        // jr $31
        uint target = (*ctx).GetU32(31);

        // No frame was built, so $31 still holds the caller's return address.
        RuntimeDispatcher.OnReturn(ctx, target);
    }
    /// <summary>
    /// sub_00453B88 @ 0x00453B88
    /// </summary>
    public static void sub_00453B88(CpuContext* ctx, byte* ram)
    {
        // Returns the word at object+0x138, setting it first if it is zero. In that case
        // sub_00412C50 is called with $4 = 0x0058BF40 (0x00590000 − 0x40C0), $5 = 64 and $6 = 16.
        // The result is stored at +0x138 and passed on to one of two routines, chosen by the float
        // at +0x98.
        if (RuntimeDispatcher.CheckEntry(0x453B88, ctx, ram))
            return;

        // addiu $29, $29, -0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);

        // sq $16, 0x0020($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));

        // sd $31, 0x0010($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));

        // addu $16, $4, $0
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));

        // lw $2, 0x0138($16)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 312u));

        // Nonzero field: nothing is called, and $2 still holds the field value on return.
        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
        {
            // lq $16, 0x0020($29)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        }
        else
        {
            // lui $4, 0x0059
            (*ctx).SetS32(4, 5832704);

            // addiu $5, $0, 0x0040
            (*ctx).SetS32(5, 64);

            // addiu $4, $4, -0x40C0
            (*ctx).SetS32(4, (*ctx).GetS32(4) + -16576);

            // jal 0x00412C50
            (*ctx).SetU64(31, 0x453BB8UL);

            // (delay): addiu $6, $0, 0x0010
            (*ctx).SetS32(6, 16);
            // The result of sub_00412C50 in $2 is written to +0x138 before either follow-up call,
            // so it is stored even though the follow-up may change $2.
            sub_00412C50(ctx, ram);

            // lwc1 $f1, 0x0098($16)
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 152u));

            // mtc1 $0, $f0
            (*ctx).SetFpuBits(0, (*ctx).GetU32(0));

            // c.eq.s $f1, $f0
            (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[1], (*ctx).F[0]);
            // The float at +0x98 is compared with $f0, built from $0's bits. Equal leads to
            // sub_003DB680 and not equal to sub_003DB740.
            bool isZeroFloat = (*ctx).Cop1Condition;

            // sw $2, 0x0138($16)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 312u, (*ctx).GetU32(2));

            // Not equal: the float is copied into three consecutive words at frame +0, +4 and +8,
            // $5 gets their address and $4 the new field value. The third store runs in the delay
            // slot, so all three are written before the call.
            if (!isZeroFloat)
            {
                // swc1 $f1, 0x0000($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetFpuBits(1));

                // addu $4, $2, $0
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));

                // swc1 $f1, 0x0008($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetFpuBits(1));

                // addu $5, $29, $0
                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));

                // jal 0x003DB740
                (*ctx).SetU64(31, 0x453BECUL);

                // (delay): swc1 $f1, 0x0004($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetFpuBits(1));
                // $2 is reloaded from +0x138 after the call, so the routine returns the stored
                // field value rather than whatever sub_003DB740 returned.
                sub_003DB740(ctx, ram);

                // lw $2, 0x0138($16)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 312u));
            }
            else
            {
                // jal 0x003DB680
                (*ctx).SetU64(31, 0x453BFCUL);

                // (delay): addu $4, $2, $0
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // Equal case: only the new field value is passed, in $4, and afterwards $2 is
                // again reloaded from +0x138.
                sub_003DB680(ctx, ram);

                // lw $2, 0x0138($16)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 312u));
            }

            // lq $16, 0x0020($29)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        }

        // ld $31, 0x0010($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));

        // addiu $29, $29, 0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);

        // jr $31
        uint target = (*ctx).GetU32(31);

        // Both arms reload $16 from frame +0x20 before this point, and $31 comes back from +0x10.
        RuntimeDispatcher.OnReturn(ctx, target);
    }
    /// <summary>
    /// sub_00453C10 @ 0x00453C10
    /// </summary>
    public static void sub_00453C10(CpuContext* ctx, byte* ram)
    {
        // Counterpart to sub_00453B88 for the word at object+0x138. When the word is nonzero, it
        // is passed in $5 to sub_00412CE0 with the same $4 value 0x0058BF40, and the field is then
        // set to 0 so a later sub_00453B88 call sets it up again. When the word is already zero,
        // nothing is called.
        if (RuntimeDispatcher.CheckEntry(0x453C10, ctx, ram))
            return;

        // addiu $29, $29, -0x20
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);

        // sq $16, 0x0010($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));

        // sd $31, 0x0000($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));

        // addu $16, $4, $0
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));

        // lw $5, 0x0138($16)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 312u));

        // Zero field: only $16 and $31 are restored, and $2 is not written by this routine.
        if ((*ctx).GetU64(5) == (*ctx).GetU64(0))
        {
            // lq $16, 0x0010($29)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        }
        else
        {
            // lui $4, 0x0059
            (*ctx).SetS32(4, 5832704);

            // jal 0x00412CE0
            (*ctx).SetU64(31, 0x453C38UL);

            // (delay): addiu $4, $4, -0x40C0
            (*ctx).SetS32(4, (*ctx).GetS32(4) + -16576);
            // The field is cleared only after sub_00412CE0 returns, so the old value is still in
            // place at +0x138 while that call runs.
            sub_00412CE0(ctx, ram);

            // sw $0, 0x0138($16)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 312u, (*ctx).GetU32(0));

            // lq $16, 0x0010($29)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        }

        // ld $31, 0x0000($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));

        // addiu $29, $29, 0x20
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);

        // jr $31
        uint target = (*ctx).GetU32(31);

        // $31 was restored from frame offset 0, so the return goes to the caller.
        RuntimeDispatcher.OnReturn(ctx, target);
    }
}
