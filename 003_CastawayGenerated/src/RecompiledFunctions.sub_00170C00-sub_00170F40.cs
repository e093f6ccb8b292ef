/*
 * Two routines manage a three-word array header whose words at offsets 0, 4 and 8 hold the address
 * of the first 8-byte element, the address one past the last element, and the end of the reserved
 * storage. sub_00170C00 inserts a given number of copies of one element at a position. When the
 * spare room is large enough it shifts later elements up in place; otherwise it builds a larger
 * buffer. sub_00170F40 makes the storage hold at least a requested number of elements, moving the
 * contents into a new buffer when it does not. Both get new storage from sub_003C0748, pass a
 * non-zero old first-element address to sub_003C0540, and then rewrite all three header words.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments are the header address in register 4, the insert position in register 5, the count
    /// in register 6 and the address of the element to copy in register 7. For example, with 3
    /// spare slots and a count of 2 the in-place path runs, and with 1 spare slot and a count of 2
    /// a new buffer is built.
    /// </summary>
    public static unsafe void sub_00170C00(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the whole body is skipped before the stack frame is
        // touched.
        if (RuntimeDispatcher.CheckEntry(0x170C00U, ctx, ram)) return;
        // Opens a 128-byte frame. Six 16-byte register saves go at offsets 32 to 112 and the
        // return address at 16, which leaves the 8 bytes at offset 0 for a local copy of the
        // element.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(17));
        // The arguments are copied into saved registers so they survive the calls below: the
        // header goes in 16, the count in 17, the position in 18 and the element address in 20.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        // Spare slots = (storage end - last end) >> 3, so 40 bytes of room gives 5 slots. The
        // unsigned compare of the spare slots with the count chooses between inserting in place
        // and reallocating.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(17)) ? 1UL : 0UL);
        bool needsGrow = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        if (!needsGrow)
        {
            // A zero count leaves the array unchanged and goes straight to the epilogue.
            bool noCount = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(8) - ctx->GetS32(18));
            if (!noCount)
            {
                // The element is copied into the frame before anything moves. The fills on this
                // path then read a value that the shifting cannot change, even if register 7
                // points inside the array.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(20) + 7U);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(20));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7U);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                // Register 3 becomes the number of elements from the position to the end.
                // Comparing it with the count chooses between two cases: fewer elements inserted
                // than trailing, or at least as many.
                ctx->SetS32(3, ctx->GetS32(3) >> 3);
                ctx->SetU64(2, (ctx->GetU64(17) < ctx->GetU64(3)) ? 1UL : 0UL);
                bool countReachesEnd = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)ctx->GetU32(17) << 3);
                if (!countReachesEnd)
                {
                    // Count smaller than the trailing elements, for example 5 trailing and a count
                    // of 2. The last 2 elements are copied past the end, the other 3 shift up by 2
                    // starting from the back, and then the 2 slots starting at the position get
                    // the value.
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(8) - ctx->GetS32(2));
                    // The tail copy moves the range [end - count*8, end) to [end, end + count*8).
                    // Register 4 holds the old end as the loop bound.
                    bool noTail = ctx->GetU64(2) == ctx->GetU64(8);
                    ctx->SetU64(3, ctx->GetU64(8) + ctx->GetU64(0));
                    if (!noTail)
                    {
                        ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                        bool more;
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 7U);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 7U);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(3));
                            ctx->SetS32(2, ctx->GetS32(2) + 8);
                            more = ctx->GetU64(2) != ctx->GetU64(4);
                            ctx->SetS32(3, ctx->GetS32(3) + 8);
                        } while (more);
                    }
                    // The stored end grows by the count in bytes only after the tail copy.
                    // Register 4 keeps the old end as the destination cursor for the backward
                    // shift.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
                    ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(8) - ctx->GetS32(5));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                    bool atPosition = ctx->GetU64(3) == ctx->GetU64(18);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetU32(2));
                    // Both cursors move downward from old end - count*8 to the position, so the
                    // overlapping source slots are read before they are overwritten.
                    if (!atPosition)
                    {
                        bool more;
                        do
                        {
                            ctx->SetS32(4, ctx->GetS32(4) + -8);
                            ctx->SetS32(3, ctx->GetS32(3) + -8);
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7U);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7U);
                            more = ctx->GetU64(3) != ctx->GetU64(18);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4));
                        } while (more);
                    }
                    // Fills count slots starting at the position from the frame copy, stopping at
                    // position + count*8.
                    ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(18));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    bool noFill = ctx->GetU64(18) == ctx->GetU64(2);
                    ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!noFill)
                    {
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 7U);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 7U);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(3));
                            ctx->SetS32(3, ctx->GetS32(3) + 8);
                        } while (ctx->GetU64(3) != ctx->GetU64(2));
                    }
                }
                else
                {
                    // Count at least the trailing elements, for example 2 trailing and a count of
                    // 5. First 3 copies are written at the old end, then the 2 trailing elements
                    // move after them, then their 2 old slots are filled. Register 6 keeps the
                    // trailing byte size for the final end update.
                    ctx->SetS32(2, ctx->GetS32(17) - ctx->GetS32(3));
                    ctx->SetS32(6, (int)ctx->GetU32(3) << 3);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    // When the count equals the trailing elements, no copies go beyond the old
                    // end.
                    bool noExtra = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                    if (!noExtra)
                    {
                        bool more;
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(5) + 7U);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(5));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 7U);
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4));
                            more = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(4, ctx->GetS32(4) + 8);
                        } while (more);
                    }
                    // The stored end moves past the extra copies. Register 5 starts at that new
                    // end as the destination for the trailing elements.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 3);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    // A position equal to the old end means nothing trails, so no element moves.
                    bool noTail = ctx->GetU64(18) == ctx->GetU64(8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetU32(2));
                    if (!noTail)
                    {
                        ctx->SetU64(2, ctx->GetU64(8) + ctx->GetU64(0));
                        bool more;
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 7U);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(4));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 7U);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(5));
                            ctx->SetS32(4, ctx->GetS32(4) + 8);
                            more = ctx->GetU64(4) != ctx->GetU64(2);
                            ctx->SetS32(5, ctx->GetS32(5) + 8);
                        } while (more);
                    }
                    // Adding the trailing byte size brings the stored end to old end + count*8 in
                    // total.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
                    ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
                    // Overwrites the original trailing slots, from the position up to the old end,
                    // with the frame copy.
                    bool noFill = ctx->GetU64(18) == ctx->GetU64(8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetU32(2));
                    if (!noFill)
                    {
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(3) + 7U);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(3));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(4) + 7U);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(4));
                            ctx->SetS32(4, ctx->GetS32(4) + 8);
                        } while (ctx->GetU64(4) != ctx->GetU64(8));
                    }
                }
            }
        }
        else
        {
            // Size = (last end - first) >> 3. The new capacity is twice the size, or 1 for an
            // empty array, raised to size + count if that is larger. For example, size 4 and count
            // 6 give max(8, 10) = 10 elements.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ctx->GetS32(8) - ctx->GetS32(2));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetS32(5, (int)ctx->GetU32(2) << 1);
            ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(17));
            if (ctx->GetU64(2) != 0UL)
            {
                ctx->SetU64(4, ctx->GetU64(5));
            }
            ctx->SetU64(3, (ctx->GetU64(6) < ctx->GetU64(4)) ? 1UL : 0UL);
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            if (ctx->GetU64(3) == 0UL)
            {
                ctx->SetU64(2, ctx->GetU64(6));
            }
            // The zero test uses the element count; the next line then scales register 2 to bytes.
            bool noCapacity = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
            if (!noCapacity)
            {
                // The call gets the byte size in register 4 and zero in registers 6 and 7. It also
                // gets 209 in register 9 and, in registers 5 and 8, two constants that differ by
                // 8. The address returned in register 2 becomes the new buffer in register 19, and
                // register 21 keeps the byte size.
                ctx->SetS32(5, 0x4B0000);
                ctx->SetS32(8, 0x4B0000);
                ctx->SetS32(5, ctx->GetS32(5) + -1984);
                ctx->SetS32(8, ctx->GetS32(8) + -1976);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(9, 209);
                ctx->SetU64(31, 0x170E24UL);
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003C0748(ctx, ram);
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                // With zero capacity, the new buffer address and its size are both zero.
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Copies the elements before the position into the new buffer, leaving register 3 at
            // the first free slot. Register 5 holds the count in bytes for later.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));
            bool noHead = ctx->GetU64(2) == ctx->GetU64(18);
            ctx->SetS32(5, (int)ctx->GetU32(17) << 3);
            if (!noHead)
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                bool more;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 7U);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 7U);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(3));
                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                    more = ctx->GetU64(2) != ctx->GetU64(4);
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                } while (more);
            }
            // Writes count copies read through the caller's element address rather than the frame
            // copy. The old buffer has not been handed off yet, so that source is still intact.
            // Register 4 marks the start of the filled run.
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            bool noFill = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            if (!noFill)
            {
                bool more;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(20) + 7U);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(20));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(2) + 7U);
                    ctx->SetS32(6, ctx->GetS32(6) + -1);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(2));
                    more = ctx->GetU64(6) != ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                } while (more);
            }
            // The elements from the position to the old end are copied to just after the filled
            // run. Register 2 finishes one past the last element copied.
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(5));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // A position equal to the old end skips the copy. Both paths then reload the old first
            // address into register 3.
            if (ctx->GetU64(5) == ctx->GetU64(3))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            else
            {
                bool more;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(5) + 7U);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(5));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(2) + 7U);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(2));
                    ctx->SetS32(5, ctx->GetS32(5) + 8);
                    more = ctx->GetU64(5) != ctx->GetU64(3);
                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                } while (more);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            // Register 17 now holds the new last end, replacing the count.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL);
            bool noOld = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!noOld)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                while (true)
                {
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                }
            }
            // A non-zero old first-element address is passed in register 4 to sub_003C0540. The
            // new storage end (buffer + byte size) is recomputed after the call because the call
            // may change register 2.
            bool noBuffer = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(21));
            if (!noBuffer)
            {
                ctx->SetU64(31, 0x170F08UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(21));
            }
            // The header words are written in this order: last end, storage end, then first
            // element. After that, the header describes only the new buffer.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8U, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(19));
        }
        // Restores the saved registers and the return address from the same offsets they were
        // saved at, then closes the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 4 holds the header and register 5 the requested element count. Nothing changes when
    /// the current capacity already covers the request; for example, 80 bytes of storage (10 slots)
    /// with a request for 8 skips straight to the epilogue.
    /// </summary>
    public static unsafe void sub_00170F40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x170F40U, ctx, ram)) return;
        // Opens a 96-byte frame, with five 16-byte saves at offsets 16 to 80 and the return
        // address at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Capacity = (storage end - first) >> 3, compared unsigned against the request.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(19));
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(5)) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // The early path restores register 16 here; the shared tail restores the rest.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        }
        else
        {
            bool noCapacity = ctx->GetU64(5) == ctx->GetU64(0);
            // Register 18 keeps the current last end as the bound for the copy loop.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
            if (!noCapacity)
            {
                // The call has the same argument layout as in sub_00170C00, with the requested
                // count scaled to bytes. Register 17 receives the new buffer and register 20 keeps
                // the byte size.
                ctx->SetS32(2, (int)ctx->GetU32(5) << 3);
                ctx->SetS32(8, 0x4B0000);
                ctx->SetS32(5, 0x4B0000);
                ctx->SetS32(8, ctx->GetS32(8) + -1976);
                ctx->SetS32(5, ctx->GetS32(5) + -1984);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(9, 209);
                ctx->SetU64(31, 0x170FB0UL);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003C0748(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                // A zero request gives a zero buffer address and zero size.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Copies every element from first to last end into the new buffer; an empty array
            // skips the loop.
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            bool empty = ctx->GetU64(2) == ctx->GetU64(18);
            ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
            if (!empty)
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                bool more;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7U);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 7U);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3));
                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                    more = ctx->GetU64(2) != ctx->GetU64(4);
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                } while (more);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                bool more;
                do
                {
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                    more = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                } while (more);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            // A non-zero old first address is passed to sub_003C0540. On both paths register 2
            // then gets the stored last end, which still refers to the old buffer.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
            }
            else
            {
                ctx->SetU64(31, 0x171034UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
            }
            // The new header is storage end = buffer + byte size, first = buffer, and last end =
            // buffer + old size in bytes. The old first address is read before the first word is
            // overwritten, so the size reflects the old contents.
            ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(20));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8U, ctx->GetU32(3));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(17));
            // Shifting right and then left by 3 clears the low three bits, so the offset stays a
            // whole number of 8-byte elements.
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        }
        // The shared tail restores registers 17 to 20 and the return address, closes the 96-byte
        // frame and hands the return address to the dispatcher.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
