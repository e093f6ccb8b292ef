/*
 * Implements a set of routines that run on a CpuContext register file and a flat ram buffer. They
 * take arguments in $4–$6 and return a value in $2, and the routines with a stack frame save the
 * registers they use below $29. Several of them share one record layout: a word at +0 pointing to
 * a buffer of 16-bit units, a count at +4, the count plus one at +8, and a count at +0xC that
 * sub_00261588 raises and sub_00261698 lowers. sub_002615B8 builds such a record and stores its
 * address in an owner object's first word, sub_002613E8 and sub_00261440 read one unit through
 * that owner, sub_002614F8 empties a record, and sub_00261698 releases it once the +0xC count
 * reaches zero. sub_00261310 and sub_00261738 pass a pointer and a length from sub_003DFC40 on to
 * other routines.
 */
using System;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_00261310(CpuContext* ctx, byte* ram)
        {
            // Each routine first passes its own entry address, here 2495248 (0x261310), to
            // RuntimeDispatcher.CheckEntry and returns at once when that call reports true, so the
            // body below runs only on a false result.
            if (RuntimeDispatcher.CheckEntry(2495248u, ctx, ram))
                return;

            // Reserves an 80-byte frame: $31 at offset 0, then $19, $18, $17 and $16 at 0x10
            // through 0x40, each saved as a full 128-bit value and reloaded from the same offsets
            // before returning.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            /* sd $17, 0x30($29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(17));
            /* sd $19, 0x10($29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(19));
            /* daddu $17, $5, $0 */
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            /* sd $16, 0x40($29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(16));
            /* daddu $19, $4, $0 */
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            /* sd $18, 0x20($29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(18));
            /* daddu $2, $17, $0 */
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            // The test reads $17, the second argument, so a null second argument is replaced below
            // by a fixed address built from lui and addiu, while any non-null value stays in $2 as
            // given.
            bool branchCond_0 = Convert.ToBoolean(ctx->GetU64(17) != ctx->GetU64(0));
            /* sd $31, 0x0($29) */
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
            if (!branchCond_0)
            {
                /* lui $2, 0x4c00 */
                ctx->SetS32(2, 4980736);
                /* addiu $2, $2, -9544 */
                ctx->SetS32(2, ctx->GetS32(2) + -9544);
            }
            /* daddu $17, $2, $0 */
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            /* jal 0x3dfc40 */
            ctx->SetU64(31, 2495308ul);
            // Argument setup written after a jal runs before the call, so the chosen pointer is
            // already in $4 when sub_003DFC40 starts.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // delay slot
            // Its result plus one, kept in $16, becomes the only argument of sub_003C0418 and
            // later the third argument of sub_003DFFA0; for a result of 5, both receive 6.
            sub_003DFC40(ctx, ram);
            /* addiu $16, $2, 0x1 */
            ctx->SetS32(16, ctx->GetS32(2) + 0x1);
            /* jal 0x3c0418 */
            ctx->SetU64(31, 2495320ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // delay slot
            // The result is kept in $18 and tested against zero twice below, and a zero result
            // skips both sub_0047CA6C and sub_003C0540.
            sub_003C0418(ctx, ram);
            /* daddu $18, $2, $0 */
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            /* daddu $4, $17, $0 */
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            /* daddu $6, $16, $0 */
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            /* jal 0x3dffa0 */
            ctx->SetU64(31, 2495340ul);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));  // delay slot
            // Called with the pointer in $4, the $18 result in $5 and the value from $16 in $6.
            sub_003DFFA0(ctx, ram);
            // $2 is cleared before the test is acted on, so when $18 is zero the third argument to
            // sub_0025DD70 becomes zero rather than whatever sub_003DFFA0 left in $2.
            bool branchCond_1 = Convert.ToBoolean(ctx->GetU64(18) == ctx->GetU64(0));
            /* daddu $2, $0, $0 */
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branchCond_1)
            {
                /* jal 0x47ca6c */
                ctx->SetU64(31, 2495356ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // delay slot
                sub_0047CA6C(ctx, ram);
                /* daddu $6, $2, $0 */
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                /* daddu $6, $2, $0 */
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            }
            /* daddu $4, $19, $0 */
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            /* jal 0x25dd70 */
            ctx->SetU64(31, 2495380ul);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));  // delay slot
            // Receives the first argument saved in $19, the $18 value, and either the result of
            // sub_0047CA6C or zero.
            sub_0025DD70(ctx, ram);
            // $2 is set to the saved first argument on both paths and set again after
            // sub_003C0540, discarding that call's result, so the routine always returns its first
            // argument.
            bool branchCond_2 = Convert.ToBoolean(ctx->GetU64(18) == ctx->GetU64(0));
            /* daddu $2, $19, $0 */
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            if (!branchCond_2)
            {
                /* jal 0x3c0540 */
                ctx->SetU64(31, 2495396ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // delay slot
                sub_003C0540(ctx, ram);
                /* daddu $2, $19, $0 */
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            }
            /* ld $16, 0x40($29) */
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
            /* ld $17, 0x30($29) */
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
            /* ld $18, 0x20($29) */
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            /* ld $19, 0x10($29) */
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            /* ld $31, 0x0($29) */
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
            /* addiu $29, $29, 0x50 */
            ctx->SetS32(29, ctx->GetS32(29) + 0x50);
            // After the frame is restored, the return address reloaded into $31 is handed to
            // RuntimeDispatcher.OnReturn.
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        }

        public static unsafe void sub_002613E8(CpuContext* ctx, byte* ram)
        {
            // The entry check here uses 2495464 (0x2613E8). The body returns one 16-bit unit,
            // chosen by the index in $5, from the buffer reached through the first argument.
            if (RuntimeDispatcher.CheckEntry(2495464u, ctx, ram))
                return;

            // Reserves a 48-byte frame holding $31 at 0, $17 at 0x10 and $16 at 0x20.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            /* sd $16, 0x20($29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
            /* sd $17, 0x10($29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
            /* daddu $16, $4, $0 */
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            /* sd $31, 0x0($29) */
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
            /* jal 0x261f98 */
            ctx->SetU64(31, 2495492ul);
            // The index moves to $17 before the call, while $4 still holds the first argument; the
            // $2 result of this first call is overwritten by the second call and never used.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));  // delay slot
            sub_00261F98(ctx, ram);
            /* jal 0x261f98 */
            ctx->SetU64(31, 2495500ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // delay slot
            sub_00261F98(ctx, ram);
            // Only the second call's result decides the base address, and it is checked against
            // zero.
            bool branchCond_0 = Convert.ToBoolean(ctx->GetU64(2) == ctx->GetU64(0));
            // A zero result gives a base of zero; otherwise the base is loaded twice through the
            // first argument, as the word at +0 of the record its first word points to. The
            // element address is base + 2 × index: for index 3 and base 0x1000, the halfword at
            // 0x1006 is read.
            if (branchCond_0)
            {
                /* daddu $2, $0, $0 */
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                /* lw $2, 0x0($16) */
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0u));
                /* lw $2, 0x0($2) */
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0u));
            }
            /* sll $3, $17, 1 */
            ctx->SetS32(3, (int)ctx->GetU32(17) << 1);
            /* ld $16, 0x20($29) */
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            /* addu $3, $3, $2 */
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            /* ld $17, 0x10($29) */
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            /* lhu $2, 0x0($3) */
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x0u));
            /* ld $31, 0x0($29) */
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
            /* addiu $29, $29, 0x30 */
            ctx->SetS32(29, ctx->GetS32(29) + 0x30);
            // $16 and $17 were reloaded before the lhu without changing the result, because $3
            // already held the element address; the zero-extended halfword is returned in $2.
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        }

        public static unsafe void sub_00261440(CpuContext* ctx, byte* ram)
        {
            // Performs the same element read as sub_002613E8, but first compares the index in $5
            // with the result of sub_00261F98.
            if (RuntimeDispatcher.CheckEntry(2495552u, ctx, ram))
                return;

            // Reserves a 48-byte frame with the same layout as sub_002613E8.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            /* sd $16, 0x20($29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
            /* sd $17, 0x10($29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
            /* daddu $16, $4, $0 */
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            /* sd $31, 0x0($29) */
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
            /* jal 0x261f98 */
            ctx->SetU64(31, 2495580ul);
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));  // delay slot
            sub_00261F98(ctx, ram);
            // The comparison is unsigned and 64-bit, and the read happens only when the index is
            // strictly below the value returned; for a result of 5, indexes 0–4 are read and 5 or
            // more return zero.
            ctx->SetU64(2, (ctx->GetU64(17) < ctx->GetU64(2)) ? 1ul : 0ul);
            // $2 is cleared before the branch so that an out-of-range index returns zero.
            bool branchCond_0 = Convert.ToBoolean(ctx->GetU64(2) == ctx->GetU64(0));
            /* daddu $2, $0, $0 */
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branchCond_0)
            {
                /* jal 0x261f98 */
                ctx->SetU64(31, 2495600ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // delay slot
                // A second sub_00261F98 call with the saved first argument is needed because the
                // comparison overwrote $2.
                sub_00261F98(ctx, ram);
                bool branchCond_1 = Convert.ToBoolean(ctx->GetU64(2) == ctx->GetU64(0));
                // A zero result uses base zero; otherwise the base is the word at +0 of the record
                // named by the first word of the first argument, and the returned halfword sits at
                // base + 2 × index.
                if (branchCond_1)
                {
                    /* daddu $2, $0, $0 */
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    /* lw $2, 0x0($16) */
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0u));
                    /* lw $2, 0x0($2) */
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0u));
                }
                /* sll $3, $17, 1 */
                ctx->SetS32(3, (int)ctx->GetU32(17) << 1);
                /* addu $3, $3, $2 */
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                /* lhu $2, 0x0($3) */
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x0u));
            }
            /* ld $16, 0x20($29) */
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            /* ld $17, 0x10($29) */
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            /* ld $31, 0x0($29) */
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
            /* addiu $29, $29, 0x30 */
            ctx->SetS32(29, ctx->GetS32(29) + 0x30);
            // Restores $16, $17 and $31 and releases the 48 bytes.
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        }

        public static unsafe void sub_002614F8(CpuContext* ctx, byte* ram)
        {
            // Clears the record passed in $4, and when bit 0 of the flags in $5 is set, also hands
            // the record to sub_003C0480.
            if (RuntimeDispatcher.CheckEntry(2495736u, ctx, ram))
                return;

            // Reserves a 64-byte frame: $31 at 0, $18 at 0x10, $17 at 0x20 and $16 at 0x30.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            /* sd $17, 0x20($29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(17));
            /* sd $18, 0x10($29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(18));
            /* daddu $17, $4, $0 */
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            /* sd $16, 0x30($29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(16));
            /* sd $31, 0x0($29) */
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
            /* lw $2, 0x8($17) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x8u));
            // A nonzero word at +8 leads to the release below; a zero word skips it, so a record
            // already cleared is left as it is.
            bool branchCond_0 = Convert.ToBoolean(ctx->GetU64(2) == ctx->GetU64(0));
            /* daddu $18, $5, $0 */
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            if (!branchCond_0)
            {
                /* jal 0x3bd250 */
                ctx->SetU64(31, 2495780ul);
                /* lw $16, 0x0($17) */
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0u));
                // The load of +0 into $16 sits in the delay slot, so it happens before this call;
                // sub_003BD250's result becomes the first argument of sub_003BFF60.
                sub_003BD250(ctx, ram);
                /* daddu $4, $2, $0 */
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                /* jal 0x3bff60 */
                ctx->SetU64(31, 2495792ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // delay slot
                // The old buffer pointer is passed as the second argument. Afterwards +8 and +0
                // are zeroed, so a repeated call finds +8 zero and leaves the buffer alone.
                sub_003BFF60(ctx, ram);
                /* sw $0, 0x8($17) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8u, ctx->GetU32(0));
                /* sw $0, 0x0($17) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0u, ctx->GetU32(0));
            }
            /* andi $2, $18, 0x1 */
            ctx->SetU64(2, ctx->GetU64(18) & 0x1ul);
            // Bit 0 of the saved flags decides the extra call; sub_00261698 passes 2, which has
            // bit 0 clear.
            bool branchCond_1 = Convert.ToBoolean(ctx->GetU64(2) == ctx->GetU64(0));
            /* ld $16, 0x30($29) */
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
            // $16 is restored on both paths and again after sub_003C0480, so the caller's value is
            // in place on return.
            if (!branchCond_1)
            {
                /* jal 0x3c0480 */
                ctx->SetU64(31, 2495820ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // delay slot
                // Receives the record pointer itself.
                sub_003C0480(ctx, ram);
                /* ld $16, 0x30($29) */
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
            }
            /* ld $17, 0x20($29) */
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            /* ld $18, 0x10($29) */
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            /* ld $31, 0x0($29) */
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
            /* addiu $29, $29, 0x40 */
            ctx->SetS32(29, ctx->GetS32(29) + 0x40);
            // Before returning, the routine restores $17, $18 and $31 and releases 64 bytes.
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        }

        public static unsafe void sub_00261588(CpuContext* ctx, byte* ram)
        {
            // This routine has no frame. It writes a fixed record address, built from lui 0x50c0
            // plus 0x12d8, into the first word of the object in $4, returns that object in $2, and
            // adds one to the word at +0xC of the fixed record.
            if (RuntimeDispatcher.CheckEntry(2495880u, ctx, ram))
                return;

            /* lui $3, 0x50c0 */
            ctx->SetS32(3, 5308416);
            /* daddu $2, $4, $0 */
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            /* addiu $3, $3, 0x12d8 */
            ctx->SetS32(3, ctx->GetS32(3) + 0x12d8);
            /* sw $3, 0x0($4) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x0u, ctx->GetU32(3));
            /* lw $4, 0xc($3) */
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xCu));
            /* addiu $4, $4, 0x1 */
            ctx->SetS32(4, ctx->GetS32(4) + 0x1);
            /* sw $4, 0xc($3) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xCu, ctx->GetU32(4));
            // For a value of 2 at +0xC, the record now holds 3; sub_00261698 lowers the same word
            // through the object's first word.
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        }

        public static unsafe void sub_002615B8(CpuContext* ctx, byte* ram)
        {
            // Builds a 16-byte record from a source pointer in $5 and a count of 16-bit units in
            // $6, then stores the record's address in the first word of the object in $4.
            if (RuntimeDispatcher.CheckEntry(2495928u, ctx, ram))
                return;

            // Reserves an 80-byte frame: $31 at 0, $19 at 0x10, $18 at 0x20, $17 at 0x30 and $16
            // at 0x40.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            /* sd $16, 0x40($29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(16));
            /* sd $18, 0x20($29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(18));
            /* daddu $16, $6, $0 */
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            /* sd $19, 0x10($29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(19));
            /* daddu $18, $5, $0 */
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            /* sd $17, 0x30($29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(17));
            /* sd $31, 0x0($29) */
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
            /* jal 0x3bd250 */
            ctx->SetU64(31, 2495968ul);
            /* daddu $19, $4, $0 */
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            // The object pointer moves to $19 before this call; sub_003BD250's result becomes the
            // first argument of sub_003BFB58, which is asked for 16 bytes with a zero third
            // argument.
            sub_003BD250(ctx, ram);
            /* daddu $4, $2, $0 */
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            /* addiu $5, $0, 0x10 */
            ctx->SetS32(5, 16);
            /* jal 0x3bfb58 */
            ctx->SetU64(31, 2495984ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // delay slot
            // The returned record is kept in $17, and both +4 and +8 start out equal to the count.
            sub_003BFB58(ctx, ram);
            /* daddu $17, $2, $0 */
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            /* sw $16, 0x4($17) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x4u, ctx->GetU32(16));
            // A zero count stores a null buffer pointer at +0 and skips allocation, leaving +4 and
            // +8 at zero.
            bool branchCond_0 = Convert.ToBoolean(ctx->GetU64(16) == ctx->GetU64(0));
            /* sw $16, 0x8($17) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8u, ctx->GetU32(16));
            if (!branchCond_0)
            {
                /* addiu $16, $16, 0x1 */
                ctx->SetS32(16, ctx->GetS32(16) + 0x1);
                // +8 becomes count + 1; if that wraps to zero in 32 bits, no buffer is requested
                // and $2 stays zero.
                bool branchCond_1 = Convert.ToBoolean(ctx->GetU64(16) == ctx->GetU64(0));
                /* sw $16, 0x8($17) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8u, ctx->GetU32(16));
                if (!branchCond_1)
                {
                    /* jal 0x3bd250 */
                    ctx->SetU64(31, 2496020ul);
                    // Requests (count + 1) × 2 bytes; for a count of 3, that is 8 bytes.
                    sub_003BD250(ctx, ram);
                    /* daddu $4, $2, $0 */
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    /* sll $5, $16, 1 */
                    ctx->SetS32(5, (int)ctx->GetU32(16) << 1);
                    /* jal 0x3bfb58 */
                    ctx->SetU64(31, 2496036ul);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // delay slot
                    // $6 reloads the count from +4, and the next delay slot doubles it to give the
                    // byte count for sub_0047C384.
                    sub_003BFB58(ctx, ram);
                    /* lw $6, 0x4($17) */
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u));
                }
                else
                {
                    /* daddu $2, $0, $0 */
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    /* lw $6, 0x4($17) */
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u));
                }
                /* daddu $4, $2, $0 */
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                /* daddu $5, $18, $0 */
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                /* sw $2, 0x0($17) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0u, ctx->GetU32(2));
                /* jal 0x47c384 */
                ctx->SetU64(31, 2496072ul);
                /* sll $6, $6, 1 */
                ctx->SetS32(6, (int)ctx->GetU32(6) << 1);
                // Called with the new buffer in $4, the source in $5 and count × 2 in $6, after
                // the buffer was stored at +0. Afterwards a zero halfword is written at buffer +
                // count × 2, into the extra unit; for count 3, 6 bytes are passed and the zero
                // lands at offset 6.
                sub_0047C384(ctx, ram);
                /* lw $3, 0x4($17) */
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u));
                /* lw $2, 0x0($17) */
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0u));
                /* sll $3, $3, 1 */
                ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
                /* addu $3, $3, $2 */
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                /* sh $0, 0x0($3) */
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0x0u, (ushort)ctx->GetU32(0));
                /* b +4 */
            }
            else
            {
                /* sw $0, 0x0($17) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0u, ctx->GetU32(0));
            }
            /* addiu $3, $0, 0x1 */
            ctx->SetS32(3, 1);
            /* daddu $2, $19, $0 */
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            /* sw $3, 0xc($17) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xCu, ctx->GetU32(3));
            /* sw $17, 0x0($19) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x0u, ctx->GetU32(17));
            /* ld $16, 0x40($29) */
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
            /* ld $17, 0x30($29) */
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
            /* ld $18, 0x20($29) */
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            /* ld $19, 0x10($29) */
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            /* ld $31, 0x0($29) */
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
            /* addiu $29, $29, 0x50 */
            ctx->SetS32(29, ctx->GetS32(29) + 0x50);
            // On every path +0xC is set to 1, and the object in $19 receives the record pointer in
            // its first word and is returned in $2.
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        }

        public static unsafe void sub_00261690(CpuContext* ctx, byte* ram)
        {
            // Adds 0x60 to $29 and continues straight into sub_00261698, which makes its own entry
            // check and builds its 64-byte frame below the adjusted pointer.
            if (RuntimeDispatcher.CheckEntry(2496144u, ctx, ram))
                return;

            /* addiu $29, $29, 0x60 */
            ctx->SetS32(29, ctx->GetS32(29) + 0x60);
            // falls through to sub_00261698

            sub_00261698(ctx, ram);
        }

        public static unsafe void sub_00261698(CpuContext* ctx, byte* ram)
        {
            // Releases the object in $4. When the word reached through sub_003BD250 is nonzero, it
            // lowers the +0xC count of the record named by the object's first word; when bit 0 of
            // the flags in $5 is set, it also passes the object itself to sub_003BFF60.
            if (RuntimeDispatcher.CheckEntry(2496152u, ctx, ram))
                return;

            // Reserves a 64-byte frame with the same layout as sub_002614F8.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            /* sd $17, 0x20($29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(17));
            /* sd $18, 0x10($29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(18));
            /* daddu $17, $4, $0 */
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            /* sd $16, 0x30($29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(16));
            /* sd $31, 0x0($29) */
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
            /* jal 0x3bd250 */
            ctx->SetU64(31, 2496184ul);
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));  // delay slot
            // The flags move to $18 before this call; the word at +0 of the returned address gates
            // all count handling, so a zero there leaves the record untouched.
            sub_003BD250(ctx, ram);
            /* lw $3, 0x0($2) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0u));
            bool branchCond_0 = Convert.ToBoolean(ctx->GetU64(3) == ctx->GetU64(0));
            /* andi $2, $18, 0x1 */
            ctx->SetU64(2, ctx->GetU64(18) & 0x1ul);
            if (!branchCond_0)
            {
                /* lw $2, 0x0($17) */
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0u));
                /* lw $3, 0xc($2) */
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xCu));
                /* addiu $3, $3, -1 */
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                /* sw $3, 0xc($2) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xCu, ctx->GetU32(3));
                /* lw $4, 0x0($17) */
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0u));
                /* lw $2, 0xc($4) */
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xCu));
                // The count is reloaded through the object rather than reused. branchCond_1 is
                // true while the count is nonzero, so only a drop to zero releases the record: a
                // count of 1 becomes 0 and is released, while 2 becomes 1 and is kept.
                bool branchCond_1 = !Convert.ToBoolean(ctx->GetU64(2) == ctx->GetU64(0));
                /* andi $2, $18, 0x1 */
                ctx->SetU64(2, ctx->GetU64(18) & 0x1ul);
                if (!branchCond_1)
                {
                    /* jal 0x2614f8 */
                    ctx->SetU64(31, 2496236ul);
                    /* addiu $5, $0, 0x2 */
                    ctx->SetS32(5, 2);
                    // $4 still holds the record loaded from the object, and the value 2 in $5 has
                    // bit 0 clear, so sub_002614F8 frees the unit buffer without calling
                    // sub_003C0480.
                    sub_002614F8(ctx, ram);
                    /* jal 0x3bd250 */
                    ctx->SetU64(31, 2496244ul);
                    /* lw $16, 0x0($17) */
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0u));
                    // The record pointer is loaded into $16 before this call, and sub_003BD250's
                    // result goes to sub_003BFF60 as the first argument, with the record as the
                    // second.
                    sub_003BD250(ctx, ram);
                    /* daddu $4, $2, $0 */
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    /* jal 0x3bff60 */
                    ctx->SetU64(31, 2496256ul);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // delay slot
                    sub_003BFF60(ctx, ram);
                    /* andi $2, $18, 0x1 */
                    ctx->SetU64(2, ctx->GetU64(18) & 0x1ul);
                }
            }
            // $2 holds flags & 1 on every path, because it is recomputed after the calls that
            // overwrite $2.
            bool branchCond_2 = Convert.ToBoolean(ctx->GetU64(2) == ctx->GetU64(0));
            /* ld $16, 0x30($29) */
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
            if (!branchCond_2)
            {
                /* jal 0x3bd250 */
                ctx->SetU64(31, 2496276ul);
                sub_003BD250(ctx, ram);
                /* daddu $4, $2, $0 */
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                /* jal 0x3bff60 */
                ctx->SetU64(31, 2496288ul);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));  // delay slot
                // With bit 0 set, the object itself goes to sub_003BFF60, in the same way the
                // record and buffer were passed.
                sub_003BFF60(ctx, ram);
                /* ld $16, 0x30($29) */
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
            }
            /* ld $17, 0x20($29) */
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            /* ld $18, 0x10($29) */
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            /* ld $31, 0x0($29) */
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
            /* addiu $29, $29, 0x40 */
            ctx->SetS32(29, ctx->GetS32(29) + 0x40);
            // Restores $16, $17, $18 and $31 and releases 64 bytes.
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        }

        public static unsafe void sub_00261738(CpuContext* ctx, byte* ram)
        {
            // Passes the pointer in $5 and a length from sub_003DFC40 to sub_0025E1A0, with the
            // destination object in $4, and returns that object.
            if (RuntimeDispatcher.CheckEntry(2496312u, ctx, ram))
                return;

            // Reserves a 48-byte frame: $31 at 0, $17 at 0x10 and $16 at 0x20.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            /* sd $16, 0x20($29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
            /* sd $17, 0x10($29) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
            /* daddu $16, $5, $0 */
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            /* sd $31, 0x0($29) */
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
            // A null pointer skips sub_003DFC40 and passes zero as the length, so sub_0025E1A0
            // receives the object, null and 0.
            bool branchCond_0 = Convert.ToBoolean(ctx->GetU64(16) == ctx->GetU64(0));
            /* daddu $17, $4, $0 */
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            if (!branchCond_0)
            {
                /* jal 0x3dfc40 */
                ctx->SetU64(31, 2496348ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // delay slot
                // After the call, $5 is set again from the saved $16 rather than relied on across
                // the call.
                sub_003DFC40(ctx, ram);
                /* daddu $5, $16, $0 */
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                /* daddu $2, $0, $0 */
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                /* daddu $5, $16, $0 */
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            }
            /* daddu $6, $2, $0 */
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            /* jal 0x25e1a0 */
            ctx->SetU64(31, 2496376ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // delay slot
            // Receives the object from $17, the pointer in $5 and the length in $6; its result is
            // replaced by the object in $2.
            sub_0025E1A0(ctx, ram);
            /* daddu $2, $17, $0 */
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            /* ld $16, 0x20($29) */
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            /* ld $17, 0x10($29) */
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            /* ld $31, 0x0($29) */
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
            /* addiu $29, $29, 0x30 */
            ctx->SetS32(29, ctx->GetS32(29) + 0x30);
            // Restores $16, $17 and $31 and releases 48 bytes before the return address goes to
            // OnReturn.
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        }
    }
}
