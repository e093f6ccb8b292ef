/*
 * Two functions insert one element into a growable array whose header holds three words: begin at
 * offset 0, end at offset 4 and capacity end at offset 8. The first function works on 16-byte
 * elements and the second on 8-byte elements; otherwise they take the same steps. Register 4
 * carries the header address, register 5 the insertion position and register 6 the address of the
 * value to insert. When end differs from capacity end, elements from the position onward shift up
 * one slot in place and the value fills the gap. Otherwise a block for twice the element count
 * (one when empty) comes from sub_001249B0, the prefix, value and suffix are copied into it, the
 * old begin goes to sub_003C0540 when nonzero, and the header is rewritten.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inserts the 16-byte value at register 6 before the position in register 5 of the array whose
    /// header is at register 4.
    /// </summary>
    public static unsafe void sub_001CF4C0(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the body is skipped entirely, so no frame
        // is pushed and the header is not touched.
        if (RuntimeDispatcher.CheckEntry(0x1cf4c0u, ctx, ram)) return;
        // Opens a 96-byte frame. Registers 16 to 20 are stored as full 128-bit values at offsets
        // 80 down to 16 and the return address at offset 0, so they can be restored at the end
        // even across the two calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // Adding register 0, which always reads zero, is a plain copy. Register 16 keeps the
        // header address for the whole function, register 17 the position and register 18 the
        // value address.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // Register 3 gets end and register 2 capacity end; when they are equal there is no spare
        // slot and the reallocation branch runs.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        bool isFull = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        if (!isFull)
        {
            // Chooses where the value will be read from after the shift. A value below the
            // position does not move, so register 4 stays equal to register 18.
            ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(17) ? 1 : 0));
            bool belowPosition = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            if (!belowPosition)
            {
                // A value at or above the position but below the old end moves up one 16-byte slot
                // with the shift, so it is read from register 18 plus 16; at or past end it stays
                // put. Example: position 0x1000, end 0x1040 and value at 0x1020 means it is read
                // from 0x1030.
                ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(3) ? 1 : 0));
                ctx->SetS32(4, ctx->GetS32(18) + 16);
                if (ctx->GetU64(2) == 0ul)
                {
                    ctx->SetU64(4, ctx->GetU64(18));
                }
            }

            // Duplicates the last element, at end minus 16, into the free slot at end. Each
            // Left/Right pair moves one 64-bit word regardless of alignment; 4294967287 and
            // 4294967280 wrap to end minus 9 and end minus 16 for the lower half, and the next
            // pair covers the upper half.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967287u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967280u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 15u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 8u);
            // Register 3 tracks the destination and register 2 the source, starting at end and one
            // slot below it; if that source already equals the position, the copy above was the
            // whole shift.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + -16);
            if (ctx->GetU64(2) != ctx->GetU64(17))
            {
                bool keepShifting;
                // Moves each element 16 bytes up, walking downward so nothing is overwritten
                // before it is copied, and stops once the element at the position has moved.
                // Example: end 0x1040 and position 0x1010 copy 0x1020 to 0x1030, then 0x1010 to
                // 0x1020.
                do
                {
                    ctx->SetS32(3, ctx->GetS32(3) + -16);
                    ctx->SetS32(2, ctx->GetS32(2) + -16);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 0u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 15u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 8u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 0u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 15u);
                    keepShifting = ctx->GetU64(2) != ctx->GetU64(17);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 8u);
                } while (keepShifting);
            }

            // Writes the value, read from the address chosen above, into the slot at the position.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 0u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(17) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(17) + 0u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 15u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 8u);
            // End is reread from the header and advanced by one 16-byte element; capacity end is
            // left unchanged.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(2, ctx->GetS32(2) + 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
        }
        else
        {
            // The current count is end minus begin shifted right by 4, and the new count is twice
            // that, or 1 when the array is empty. Example: begin 0x2000 and end 0x2030 give a
            // count of 3 and a new count of 6.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
            ctx->SetS32(2, ctx->GetS32(2) >> 4);
            ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
            if (ctx->GetU64(2) != 0ul)
            {
                ctx->SetU64(4, ctx->GetU64(3));
            }

            bool noCapacity = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 6 is set to 4 on both paths; it is used only as an argument to the call
            // below.
            ctx->SetS32(6, 4);
            if (!noCapacity)
            {
                // Passes the header address plus 12, the byte size (new count shifted left by 4,
                // so 96 for a count of 6), 4 and zero to sub_001249B0. Its result in register 2
                // becomes the new base in register 19, and register 20 keeps the byte size.
                ctx->SetS32(2, (int)ctx->GetU32(4) << 4);
                ctx->SetS32(4, ctx->GetS32(16) + 12);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x1cf5d4u);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                sub_001249B0(ctx, ram);
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                // With a zero count no call is made, and both the new base and the size are zero.
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            }

            // Copies the elements from begin up to but not including the position into the new
            // block, 16 bytes per step; register 2 ends at the new block's slot for the value.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            bool atPosition = ctx->GetU64(3) == ctx->GetU64(17);
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            if (!atPosition)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                bool keepCopying;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 0u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 15u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 8u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 0u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 15u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 8u);
                    ctx->SetS32(3, ctx->GetS32(3) + 16);
                    keepCopying = ctx->GetU64(3) != ctx->GetU64(4);
                    ctx->SetS32(2, ctx->GetS32(2) + 16);
                } while (keepCopying);
            }

            // The value is written into its new slot before the old block is released, so a value
            // that lies inside the old array is still readable here.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 0u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(18) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(18) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 0u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 15u);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 8u);
            // Then copies the elements from the position to the old end into the slots after the
            // value; register 2 ends one past the last copied element.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            bool atEnd = ctx->GetU64(5) == ctx->GetU64(3);
            ctx->SetS32(2, ctx->GetS32(2) + 16);
            if (!atEnd)
            {
                bool keepCopyingTail;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(5) + 0u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 15u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(5) + 8u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 0u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 15u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 8u);
                    ctx->SetS32(5, ctx->GetS32(5) + 16);
                    keepCopyingTail = ctx->GetU64(5) != ctx->GetU64(3);
                    ctx->SetS32(2, ctx->GetS32(2) + 16);
                } while (keepCopyingTail);
            }

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            // Register 17 takes the new end from register 2 for the final header write.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
            bool emptyRange = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 4 keeps the old begin; it is the argument to sub_003C0540, and a zero begin
            // skips that call.
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!emptyRange)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 16);
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }

                    ctx->SetS32(3, ctx->GetS32(3) + 16);
                }
            }

            bool noOldBlock = ctx->GetU64(4) == ctx->GetU64(0);
            // New capacity end is the new base plus the byte size. It is recomputed after
            // sub_003C0540 returns, since that call may change register 2.
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(20));
            if (!noOldBlock)
            {
                ctx->SetU64(31, 0x1cf6c8u);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(20));
            }

            // The header is written only after every copy and both calls: end first, then capacity
            // end, then begin.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(19));
        }

        // Restores registers 16 to 20 and the return address from the frame, pops the 96 bytes and
        // passes the return address to RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Inserts the 8-byte value at register 6 before the position in register 5, taking the same
    /// steps as sub_001CF4C0 with 8-byte slots.
    /// </summary>
    public static unsafe void sub_001CF6F8(CpuContext* ctx, byte* ram)
    {
        // 1898232 is 0x1CF6F8, the address in the method's name, written in decimal.
        if (RuntimeDispatcher.CheckEntry(1898232u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        bool isFull = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        if (!isFull)
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(17) ? 1 : 0));
            bool belowPosition = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            if (!belowPosition)
            {
                // A value at or above the position and below end moves up 8 bytes with the shift,
                // so it is read from register 18 plus 8. Example: position 0x3000, end 0x3018 and
                // value at 0x3008 means it is read from 0x3010.
                ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(3) ? 1 : 0));
                ctx->SetS32(4, ctx->GetS32(18) + 8);
                if (ctx->GetU64(2) == 0ul)
                {
                    ctx->SetU64(4, ctx->GetU64(18));
                }
            }

            // A single Left/Right pair moves a whole 8-byte element; the offsets wrap to end minus
            // 1 and end minus 8, so the last element is duplicated into the slot at end.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0u);
            // The destination starts at end and the source one slot below it; if that source is
            // already the position, nothing more needs shifting.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) - 8);
            if (ctx->GetU64(2) != ctx->GetU64(17))
            {
                bool keepShifting;
                // Shifts downward one 8-byte element per step. Example: end 0x3018 and position
                // 0x3008 give a single step copying 0x3008 to 0x3010.
                do
                {
                    ctx->SetS32(3, ctx->GetS32(3) - 8);
                    ctx->SetS32(2, ctx->GetS32(2) - 8);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 0u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7u);
                    keepShifting = ctx->GetU64(2) != ctx->GetU64(17);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 0u);
                } while (keepShifting);
            }

            // Writes the value into the slot at the position.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 0u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(17) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(17) + 0u);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            // End advances by one 8-byte element.
            ctx->SetS32(2, ctx->GetS32(2) + 8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
        }
        else
        {
            // Count is end minus begin shifted right by 3; the new count doubles it, or is 1 when
            // empty. Example: 40 bytes gives a count of 5, a new count of 10 and 80 bytes.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
            if (ctx->GetU64(2) != 0ul)
            {
                ctx->SetU64(4, ctx->GetU64(3));
            }

            bool noCapacity = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(6, 4);
            if (!noCapacity)
            {
                // The byte size is the new count shifted left by 3, kept in register 20 for the
                // capacity end.
                ctx->SetS32(2, (int)ctx->GetU32(4) << 3);
                ctx->SetS32(4, ctx->GetS32(16) + 12);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001cf7dcu);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                sub_001249B0(ctx, ram);
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            }

            // Copies the prefix before the position into the new block, 8 bytes per step.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            bool atPosition = ctx->GetU64(3) == ctx->GetU64(17);
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            if (!atPosition)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                bool keepCopying;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 0u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 0u);
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                    keepCopying = ctx->GetU64(3) != ctx->GetU64(4);
                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                } while (keepCopying);
            }

            // The value is copied in while the old block is still in place.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 0u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 0u);
            // Copies the suffix from the position to the old end after the value.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            bool atEnd = ctx->GetU64(5) == ctx->GetU64(3);
            ctx->SetS32(2, ctx->GetS32(2) + 8);
            if (!atEnd)
            {
                bool keepCopyingTail;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(5) + 0u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 0u);
                    ctx->SetS32(5, ctx->GetS32(5) + 8);
                    keepCopyingTail = ctx->GetU64(5) != ctx->GetU64(3);
                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                } while (keepCopyingTail);
            }

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
            bool emptyRange = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 4 keeps the old begin for the sub_003C0540 call and its zero test.
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!emptyRange)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }

                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                }
            }

            bool noOldBlock = ctx->GetU64(4) == ctx->GetU64(0);
            // Capacity end is recomputed after the call because register 2 may change across it.
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(20));
            if (!noOldBlock)
            {
                ctx->SetU64(31, 0x001cf8a0u);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(20));
            }

            // The header gets end, capacity end and begin only after all copying is done.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(19));
        }

        // Restores the saved registers, pops the frame and returns through
        // RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
