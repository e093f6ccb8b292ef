/*
 * Two routines give the three-word record at $4 (begin at +0, end at +4, capacity end at +8) the
 * contents of the range [begin, end) read from the record at $5, one routine for 8-byte elements
 * and one for 4-byte elements, and both return $4 in $2. If the two addresses are equal, nothing
 * is changed. If the capacity covers the source count, the existing buffer is overwritten and then
 * extended past the old end. Otherwise a buffer comes from sub_001249B0 and is filled, the old
 * begin goes to sub_003C0540 when it is non-zero, and begin and capacity are replaced. Both
 * routines finish by setting end to begin plus the source byte count, and they keep CPU state in
 * ctx, guest memory in ram, and saved registers in a stack frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Original entry point: 0x00173FD8.
        /// </summary>
        public static unsafe void sub_00173FD8(CpuContext* ctx, byte* ram)
        {
            // CheckEntry is given this function's guest address, and when it returns true the
            // whole body is skipped, so no frame is pushed and nothing below runs.
            if (RuntimeDispatcher.CheckEntry(0x00173FD8u, ctx, ram)) return;

            // Opens a 96-byte frame with five 16-byte slots at offsets 16..80 for $16-$20 and an
            // 8-byte slot at offset 0 for $31, and the epilogue reads back exactly this layout.
            ctx->SetS32(29, ctx->GetS32(29) + -96);  // addiu $29, $29, -96
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            // $16 keeps the destination record address for the whole body, because $4 is reused
            // below as a scratch pointer and as the count, and $16 is also what gets returned.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // or $16, $4, $0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));

            // Assigning a record to itself is detected by pointer equality and skips all work, and
            // the destination is still returned.
            bool sameSource = ctx->GetU64(5) == ctx->GetU64(16);
            // $31 is saved because the calls below load new return addresses into it.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
            if (!sameSource)
            {
                // $19 (source end) and $17 (source begin) stay live through every branch as the
                // bounds of the copy loops.
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));  // lw $19, 0x4($5)
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lw $17, 0x0($5)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));  // lw $2, 0x8($16)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $6, 0x0($16)
                // The source element count is the byte span shifted right by 3; for example, begin
                // 0x1000 and end 0x1018 give 24 bytes and a count of 3 in $4.
                ctx->SetS32(3, (int)((uint)ctx->GetS32(19) - (uint)ctx->GetS32(17)));  // subu $3, $19, $17
                ctx->SetS32(4, ctx->GetS32(3) >> 3);  // sra $4, $3, 3
                // Capacity in elements, compared unsigned so that $2 is 1 only when capacity <
                // count; for example, begin 0x2000 and capacity end 0x2010 give 2, and 2 < 3 takes
                // the reallocating branch.
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) - (uint)ctx->GetS32(6)));  // subu $2, $2, $6
                ctx->SetS32(2, ctx->GetS32(2) >> 3);  // sra $2, $2, 3
                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(4) ? 1u : 0u);  // sltu $2, $2, $4

                // Capacity is large enough, so the existing buffer is reused, with $6 as its
                // begin.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // The current size in elements is again compared unsigned against the count,
                    // and $3 keeps the size in bytes for the head copy.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));  // lw $3, 0x4($16)
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) - (uint)ctx->GetS32(6)));  // subu $3, $3, $6
                    ctx->SetS32(2, ctx->GetS32(3) >> 3);  // sra $2, $3, 3
                    ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(4) ? 1u : 0u);  // sltu $2, $2, $4
                    bool fitsInSize = ctx->GetU64(2) == ctx->GetU64(0);
                    // $20 holds the source byte count, which sets the new end at the very end.
                    ctx->SetS32(20, (int)((uint)ctx->GetU32(4) << 3));  // sll $20, $4, 3
                    // When the current size is below the count, the first size elements are
                    // overwritten and the rest are appended; otherwise all count elements
                    // overwrite the front. For example, size 1 and count 3 copy 8 bytes over the
                    // front and 16 bytes past the old end.
                    if (!fitsInSize)
                    {
                        // $2 marks where the head copy stops in the source: source begin plus the
                        // current size in bytes.
                        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(3));  // addu $2, $17, $3
                        // With size 0 the head loop is skipped, which matters because a do-while
                        // would otherwise copy once before testing.
                        bool emptyHead = ctx->GetU64(17) == ctx->GetU64(2);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move $4, $17
                        if (!emptyHead)
                        {
                            bool moreHead;
                            do
                            {
                                // The left/right load pair through $9 moves 8 bytes without
                                // needing an aligned address, and the store pair writes them out;
                                // both pointers step by 8 and stop only on exact equality, so the
                                // range length must be a multiple of 8.
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 7u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(6) + 7u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(6));
                                ctx->SetS32(4, ctx->GetS32(4) + 8);  // addiu $4, $4, 8
                                moreHead = !(ctx->GetU64(4) == ctx->GetU64(2));
                                ctx->SetS32(6, ctx->GetS32(6) + 8);  // addiu $6, $6, 8
                            } while (moreHead);
                        }

                        // Pointers are reloaded from memory after the head loop: $6 becomes the
                        // old destination end where appending starts, and $4 becomes source begin
                        // plus the old size in bytes, which is the first source element not yet
                        // copied.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));  // lw $2, 0x4($16)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $3, 0x0($16)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lw $4, 0x0($5)
                        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));  // addu $6, $2, $0
                        ctx->SetS32(2, (int)((uint)ctx->GetS32(2) - (uint)ctx->GetS32(3)));  // subu $2, $2, $3
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));  // lw $5, 0x4($5)
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));  // addu $4, $4, $2
                        // $5 now holds the source end, so the tail loop runs only when source
                        // elements remain.
                        if (ctx->GetU64(4) != ctx->GetU64(5))
                        {
                            bool moreTail;
                            do
                            {
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 7u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(6) + 7u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(6));
                                ctx->SetS32(4, ctx->GetS32(4) + 8);  // addiu $4, $4, 8
                                moreTail = !(ctx->GetU64(4) == ctx->GetU64(5));
                                ctx->SetS32(6, ctx->GetS32(6) + 8);  // addiu $6, $6, 8
                            } while (moreTail);
                        }
                    }
                    else
                    {
                        // Size is at least the count, so all source elements are copied onto the
                        // front of the buffer, with $3 walking the source and $2 walking the
                        // destination.
                        ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));  // addu $3, $17, $0
                        bool emptySource = ctx->GetU64(3) == ctx->GetU64(19);
                        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));  // addu $2, $6, $0
                        if (!emptySource)
                        {
                            bool moreSource;
                            do
                            {
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                                ctx->SetS32(3, ctx->GetS32(3) + 8);  // addiu $3, $3, 8
                                moreSource = !(ctx->GetU64(3) == ctx->GetU64(19));
                                ctx->SetS32(2, ctx->GetS32(2) + 8);  // addiu $2, $2, 8
                            } while (moreSource);
                        }

                        // After the copy, $3 is the first destination slot past the new elements;
                        // the loop below only advances $3 by 8 while it is below the old end, and
                        // it writes no memory.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));  // lw $4, 0x4($16)
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));  // addu $3, $2, $0
                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);  // sltu $2, $3, $4
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(3, ctx->GetS32(3) + 8);  // addiu $3, $3, 8
                            while (true)
                            {
                                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);  // sltu $2, $3, $4
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    break;
                                }
                                ctx->SetS32(3, ctx->GetS32(3) + 8);  // addiu $3, $3, 8
                            }
                        }
                    }
                }
                else
                {
                    // In the reallocating branch with a non-zero count, sub_001249B0 is called
                    // with the destination address plus 12, the byte count, 4 and 0, and its
                    // result in $2 becomes the new begin in $18.
                    bool emptyCount = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(4) << 3));  // sll $2, $4, 3
                    if (!emptyCount)
                    {
                        ctx->SetS32(6, 4);  // addiu $6, $0, 4
                        ctx->SetS32(4, ctx->GetS32(16) + 12);  // addiu $4, $16, 12
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));  // move $5, $2
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // move $7, $0
                        // $31 gets the guest address that follows the call, as a MIPS jal would
                        // set it, and $20 keeps the byte count for the later capacity and end
                        // updates.
                        ctx->SetU64(31, 0x174048u);
                        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));  // or $20, $2, $0
                        sub_001249B0(ctx, ram);
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));  // move $18, $2
                    }
                    else
                    {
                        // A zero count leaves both the new begin and the byte count at 0.
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));  // move $18, $0
                        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));  // move $20, $0
                    }

                    // Copies every source element into the new buffer, with $2 walking from source
                    // begin to $3 (the source end) and $4 walking from the new begin.
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));  // or $2, $17, $0
                    bool emptySource = ctx->GetU64(17) == ctx->GetU64(19);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // or $4, $18, $0
                    if (!emptySource)
                    {
                        ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));  // addu $3, $19, $0
                        bool moreSource;
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4));
                            ctx->SetS32(2, ctx->GetS32(2) + 8);  // addiu $2, $2, 8
                            moreSource = !(ctx->GetU64(2) == ctx->GetU64(3));
                            ctx->SetS32(4, ctx->GetS32(4) + 8);  // addiu $4, $4, 8
                        } while (moreSource);
                    }

                    // Walks $3 over the old buffer from begin in 8-byte steps until it is no
                    // longer below the old end, writing nothing, and both paths then reload the
                    // old begin into $4.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $3, 0x0($16)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));  // lw $4, 0x4($16)
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);  // sltu $2, $3, $4
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $4, 0x0($16)
                    }
                    else
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 8);  // addiu $3, $3, 8
                        while (true)
                        {
                            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);  // sltu $2, $3, $4
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(3, ctx->GetS32(3) + 8);  // addiu $3, $3, 8
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $4, 0x0($16)
                    }

                    // The old begin is passed to sub_003C0540 only when it is non-zero, so a
                    // record that has no buffer makes no call.
                    bool noOldBuffer = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(20));  // addu $2, $18, $20
                    if (!noOldBuffer)
                    {
                        ctx->SetU64(31, 0x1740CCu);
                        sub_003C0540(ctx, ram);
                        // The new capacity end is recomputed after the call because the call may
                        // leave a different value in $2.
                        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(20));  // addu $2, $18, $20
                    }

                    // Begin and capacity end are written only after the old begin was passed on,
                    // so the old buffer's pointer is still in the record when that call runs.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(18));  // sw $18, 0x0($16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));  // sw $2, 0x8($16)
                }

                // Common tail for every path that is not a self-assignment: end = begin + $20, so
                // for example begin 0x3000 and 24 bytes give end 0x3018.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $2, 0x0($16)
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(20));  // addu $2, $2, $20
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));  // sw $2, 0x4($16)
            }

            // Returns the destination record address in $2, then restores the saved registers and
            // $31 from the same offsets they were written to.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));  // addu $2, $16, $0
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));  // lq $17, 0x40($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));  // lq $16, 0x50($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));  // lq $18, 0x30($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));  // lq $19, 0x20($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));  // lq $20, 0x10($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));  // ld $31, 0x0($29)
            ctx->SetS32(29, ctx->GetS32(29) + 96);  // addiu $29, $29, 96
            // Control goes back through the dispatcher with the restored $31 rather than through a
            // C# return value.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Original entry point: 0x001741F0.
        /// </summary>
        public static unsafe void sub_001741F0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for this address, the body is skipped and no frame is
            // pushed.
            if (RuntimeDispatcher.CheckEntry(0x001741F0u, ctx, ram)) return;

            // Opens a 128-byte frame with seven 16-byte slots at offsets 16..112 for $16-$22 and
            // $31 at offset 0.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
            // $16 holds the destination record and $18 the source record, and both stay fixed for
            // the whole body.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));

            bool sameSource = ctx->GetU64(18) == ctx->GetU64(16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
            if (!sameSource)
            {
                // $22 is the source end and $20 the source begin; $19 is their difference in bytes
                // and $17 the element count, shifted by 2 for 4-byte elements, so 0x1000..0x100C
                // gives 12 bytes and a count of 3.
                ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

                ctx->SetS32(19, (int)((uint)ctx->GetS32(22) - (uint)ctx->GetS32(20)));

                ctx->SetS32(17, ctx->GetS32(19) >> 2);
                // Capacity in elements, where sltu sets $2 only when capacity < count, which
                // selects the reallocating branch.
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) - (uint)ctx->GetS32(4)));

                ctx->SetS32(2, ctx->GetS32(2) >> 2);

                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(17) ? 1u : 0u);

                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // $6 is the current size in bytes and $2 its element count, while $5 is set to
                    // the source begin for the calls that follow.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetS32(6, (int)((uint)ctx->GetS32(3) - (uint)ctx->GetS32(4)));
                    ctx->SetS32(2, ctx->GetS32(6) >> 2);
                    ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(17) ? 1u : 0u);
                    bool fitsInSize = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    // When size is below the count, sub_00463750 is called twice: first with
                    // destination begin in $4, source begin in $5 and the old size in bytes in $6,
                    // and then for the remainder.
                    if (!fitsInSize)
                    {
                        // $21 holds the byte count for the final end update and is set alongside
                        // the first call.
                        ctx->SetU64(31, 0x174300u);
                        ctx->SetS32(21, (int)((uint)ctx->GetU32(17) << 2));
                        sub_00463750(ctx, ram);
                        // The second call's arguments are rebuilt from memory: $4 is the old
                        // destination end, $5 is source begin plus the old size in bytes, and $6
                        // is source end minus that; for example, a 4-byte size out of 12 gives $5
                        // = 0x1004 and $6 = 8.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)((uint)ctx->GetS32(3) - (uint)ctx->GetS32(2)));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                        ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + (uint)ctx->GetS32(3)));
                        ctx->SetU64(31, 0x174324u);
                        ctx->SetS32(6, (int)((uint)ctx->GetS32(6) - (uint)ctx->GetS32(5)));
                        sub_00463750(ctx, ram);
                    }
                    else
                    {
                        // When size is at least the count, one call is made with destination begin
                        // in $4 (loaded at the start), source begin in $5 and all $19 bytes in $6.
                        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x174338u);
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        sub_00463750(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        // $6 is the value the call leaves in $2 plus the byte count, and the loop
                        // then only steps $6 by 4 while it is below the current end, writing no
                        // memory.
                        ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(19));
                        ctx->SetU64(2, ctx->GetU64(6) < ctx->GetU64(3) ? 1u : 0u);
                        bool reachedEnd = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(21, (int)((uint)ctx->GetU32(17) << 2));
                        if (!reachedEnd)
                        {
                            ctx->SetS32(6, ctx->GetS32(6) + 4);
                            while (true)
                            {
                                ctx->SetU64(2, ctx->GetU64(6) < ctx->GetU64(3) ? 1u : 0u);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    break;
                                }
                                ctx->SetS32(6, ctx->GetS32(6) + 4);
                            }
                        }
                    }
                }
                else
                {
                    // As in the 8-byte routine, a non-zero count calls sub_001249B0 with
                    // destination plus 12, the byte count, 4 and 0; its result becomes the new
                    // begin in $17, and $21 keeps the byte count.
                    bool emptyCount = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(17) << 2));
                    if (!emptyCount)
                    {
                        ctx->SetS32(4, ctx->GetS32(16) + 12);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(6, 4);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x17426Cu);
                        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_001249B0(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                    }

                    // $5 is set to the source begin before $6 is computed from it, which gives $6
                    // = source end minus begin (the full byte count), with $4 as the new begin.
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x17428Cu);
                    ctx->SetS32(6, (int)((uint)ctx->GetS32(22) - (uint)ctx->GetS32(5)));
                    sub_00463750(ctx, ram);
                    // Steps $3 over the old buffer in 4-byte strides without writing, then reloads
                    // the old begin into $4 on either path.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }
                    else
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                        while (true)
                        {
                            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(3, ctx->GetS32(3) + 4);
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }

                    // The old begin goes to sub_003C0540 only when it is non-zero, and $2 (the new
                    // capacity end) is recomputed after that call in case the call changed it.
                    bool noOldBuffer = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(21));
                    if (!noOldBuffer)
                    {
                        ctx->SetU64(31, 0x1742D4u);
                        sub_003C0540(ctx, ram);
                        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(21));
                    }

                    // Begin is replaced by the new buffer, and capacity end becomes begin plus
                    // $21.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(17));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
                }

                // End becomes begin + $21 on both paths that are not a self-assignment.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + (uint)ctx->GetS32(21)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
            }

            // Returns the destination address in $2 and restores the frame using the layout saved
            // at entry.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
