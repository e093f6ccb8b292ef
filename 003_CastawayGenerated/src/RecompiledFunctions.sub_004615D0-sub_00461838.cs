/*
 * Inserts one element at a given position into a growable array held as three words at the object
 * in register 4: start at +0, end at +4 and limit at +8. Register 5 holds the position and
 * register 6 points at the value. The first routine handles 4-byte elements and the second 8-byte
 * elements. When end is below the limit, the tail shifts up in place. Otherwise a buffer of twice
 * the element count (one when empty) comes from sub_003C0748, head, value and tail are copied into
 * it, the old buffer goes to sub_003C0540, and all three words are rewritten.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Auto-generated from MIPS R5900

    public static void sub_004615D0(CpuContext* ctx, byte* ram)
    {
        // A true result from the dispatcher's entry check ends the call here, before any frame is
        // built or register changed.
        if (RuntimeDispatcher.CheckEntry(0x004615D0, ctx, ram)) { return; }

        // Reserves 96 bytes: registers 16, 17, 18, 19 and 20 are stored as full 128-bit values at
        // offsets 80, 64, 48, 32 and 16, and the return address at offset 0; the epilogue reads
        // them back from the same slots.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        // Register 17 keeps the array object, 18 the insert position and 19 the value pointer;
        // these are registers this routine saves and restores, and they stay in use after both
        // calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        // Equal end and limit means no spare slot, so the else branch builds a bigger buffer;
        // otherwise the element is inserted in place.
        bool isFull = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        if (!isFull)
        {
            // The value may live inside the array itself. If it lies in [position, end), the shift
            // below moves it up one slot, so register 16 points 4 bytes higher; before the
            // position or at or past end it is used as is. Example: position 0x2000, end 0x2010,
            // value at 0x2008 is read from 0x200C.
            ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(18) ? 1 : 0));
            ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(3) ? 1 : 0));
                ctx->SetS32(16, ctx->GetS32(19) + 4);
                if (ctx->GetU64(2) == 0)
                {
                    ctx->SetU64(16, ctx->GetU64(19));
                }
            }
            // The offset 0xfffffffc wraps to end − 4 in 32-bit arithmetic. The last element is
            // copied into the free slot at end first, so the block move below only covers
            // [position, end − 4).
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xfffffffc));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            // Arguments for sub_0047C384: register 5 is the position, 6 the byte count end − 4 −
            // position, and 4 is end − count, which equals position + 4. Example: position 0x2000,
            // end 0x2010 gives count 12 and destination 0x2004.
            ctx->SetS32(6, ctx->GetS32(4) + -4);
            ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(18));
            // Register 31 gets the guest address after the call, as a jump-and-link would; the
            // epilogues in this class hand register 31 to OnReturn.
            ctx->SetU64(31, 0x0046163C);
            ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(6));

            sub_0047C384(ctx, ram);
            // The value is read through the adjusted pointer only after the shift, then stored at
            // the position; end then advances by one 4-byte slot.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        }
        else
        {
            // Element count is (end − start) >> 2, and the new count is twice that, or 1 when the
            // array is empty. Example: 3 elements (12 bytes) give 6 slots, so 24 bytes are
            // requested.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
            if (ctx->GetU64(2) != 0) { ctx->SetU64(4, ctx->GetU64(3)); }
            // With a zero new count no buffer is requested, and the new start and byte size are
            // both left as 0.
            bool isEmpty = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
            if (!isEmpty)
            {
                // Registers 4 to 9 are loaded for sub_003C0748: byte size in 4, zeros in 6 and 7,
                // two addresses built on 5242880 in 5 and 8, and 209 in 9. Its result in register
                // 2 becomes the new start, and register 20 keeps the byte size.
                ctx->SetS32(5, 5242880);
                ctx->SetS32(8, 5242880);
                ctx->SetS32(5, ctx->GetS32(5) + 23840);
                ctx->SetS32(8, ctx->GetS32(8) + 23848);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(9, 209);
                ctx->SetU64(31, 0x0046169C);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));

                sub_003C0748(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Head copy: the bytes from the old start up to the position go to the start of the
            // new buffer. Register 6 ends holding the head length, so the value's slot is new
            // start + head length.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(18) - ctx->GetS32(4));
            bool hasHead = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            if (!hasHead)
            {
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // OR-ing destination, source and length and masking with 3 chooses the loop. Any
                // term not a multiple of 4 forces byte copies; otherwise words are copied length
                // >> 2 times. Example: a 12-byte head at aligned addresses takes 3 word copies.
                ctx->SetU64(2, ctx->GetU64(16) | ctx->GetU64(4));
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                ctx->SetU64(2, ctx->GetU64(2) & 3UL);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                    do
                    {
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0, (byte)ctx->GetU32(2));
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                    }
                    while (!(ctx->GetU64(3) == ctx->GetU64(0)));
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)ctx->GetU32(3) >>> 2);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        ctx->SetS32(5, ctx->GetS32(5) + 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(2));
                        ctx->SetS32(4, ctx->GetS32(4) + 4);
                    }
                    while (!(ctx->GetU64(3) == ctx->GetU64(0)));
                }
            }
            // The value is read through the original pointer in register 19, not the adjusted one,
            // because the old buffer has not moved. It goes right after the head, and register 8
            // marks the slot after it.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(6));
            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(2));
            ctx->SetS32(4, ctx->GetS32(4) + 4);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
            // Tail length is end − position, copied to the slot after the value with the same
            // alignment test as the head.
            ctx->SetS32(3, ctx->GetS32(2) - ctx->GetS32(7));
            bool hasTail = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            if (!hasTail)
            {
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(7));
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                ctx->SetU64(2, ctx->GetU64(2) & 3UL);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                    do
                    {
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0, (byte)ctx->GetU32(2));
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                    }
                    while (!(ctx->GetU64(3) == ctx->GetU64(0)));
                }
                else
                {
                    // In this word loop register 4 reads from the position and register 5 writes
                    // after the value, the reverse of the head word loop's roles.
                    ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)ctx->GetU32(3) >>> 2);
                    ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        ctx->SetS32(4, ctx->GetS32(4) + 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0, ctx->GetU32(2));
                        ctx->SetS32(5, ctx->GetS32(5) + 4);
                    }
                    while (!(ctx->GetU64(3) == ctx->GetU64(0)));
                }
            }
            // New end is the slot after the value plus the tail length. The loop after it only
            // steps register 3 from the old start toward the old end in 4-byte strides and touches
            // no memory.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            ctx->SetS32(18, ctx->GetS32(8) + ctx->GetS32(6));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
            bool noneLeft = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!noneLeft)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                do
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
                while (true);
            }
            // A null old start skips sub_003C0540; otherwise the old start is passed in register
            // 4. Start + byte size for the limit is computed again after the call, because
            // register 2 carries a callee's result and cannot be relied on across it.
            bool noOldBlock = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(20));
            if (!noOldBlock)
            {
                ctx->SetU64(31, 0x00461808);

                sub_003C0540(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(20));
            }
            // End, limit and start are rewritten only after all copying and the release call, in
            // that order.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
        }
        // Restores registers 16 to 20 and 31 from the frame, pops the 96 bytes and hands the
        // return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same insertion for 8-byte elements, with register 16 holding the position, 17 the array
    /// object and 18 the value pointer. Each element move pairs left and right double loads and
    /// stores, which work at any alignment. Every copy loop stops on pointer equality, so distances
    /// must be multiples of 8.
    /// </summary>
    public static void sub_00461838(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00461838, ctx, ram)) { return; }

        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        bool isFull = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        if (!isFull)
        {
            // Register 4 becomes the adjusted value pointer: 8 bytes higher when the value lies in
            // [position, end), because the shift moves it up one slot.
            ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(16) ? 1 : 0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(3) ? 1 : 0));
                ctx->SetS32(4, ctx->GetS32(18) + 8);
                if (ctx->GetU64(2) == 0)
                {
                    ctx->SetU64(4, ctx->GetU64(18));
                }
            }
            // Copies the 8-byte element just below end into the spare slot at end. The offsets
            // 0xffffffff and 0xfffffff8 wrap to −1 and −8.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xffffffff);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xfffffff8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
            // Backward shift: register 2 walks down from end − 8 while register 3 stays 8 bytes
            // above, moving each element up before it is overwritten, until 2 reaches the
            // position. Example: position = end − 16 gives one move, from end − 16 to end − 8.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + -8);
            if (!(ctx->GetU64(2) == ctx->GetU64(16)))
            {
                do
                {
                    ctx->SetS32(3, ctx->GetS32(3) + -8);
                    ctx->SetS32(2, ctx->GetS32(2) + -8);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3));
                }
                while (!(ctx->GetU64(2) == ctx->GetU64(16)));
            }
            // The value, read through the adjusted pointer, is stored at the position, and end
            // grows by 8.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(2, ctx->GetS32(2) + 8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        }
        else
        {
            // Count is (end − start) >> 3, and the new count doubles it, or is 1 when empty.
            // Example: 2 elements (16 bytes) give 4 slots, 32 bytes. Register 5 is loaded before
            // the branch but is only read on the allocation path.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
            if (ctx->GetU64(2) != 0) { ctx->SetU64(4, ctx->GetU64(3)); }
            bool isEmpty = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(5, 5242880);
            if (!isEmpty)
            {
                // Byte size is the new count << 3. The other arguments match the 4-byte routine,
                // and the new start lands in register 19.
                ctx->SetS32(2, (int)ctx->GetU32(4) << 3);
                ctx->SetS32(8, 5242880);
                ctx->SetS32(5, ctx->GetS32(5) + 23840);
                ctx->SetS32(8, ctx->GetS32(8) + 23848);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(9, 209);
                ctx->SetU64(31, 0x0046192C);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));

                sub_003C0748(ctx, ram);
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Head copy moves 8 bytes at a time from the old start into the new buffer until the
            // source reaches the position. Register 2 is left at the value's slot.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            bool noHead = ctx->GetU64(3) == ctx->GetU64(16);
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            if (!noHead)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2));
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                }
                while (!(ctx->GetU64(3) == ctx->GetU64(4)));
            }
            // The value is read through the original pointer in register 18 and stored after the
            // head. The tail then copies from the position up to end, starting one slot past the
            // value.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(18));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            bool noTail = ctx->GetU64(5) == ctx->GetU64(3);
            ctx->SetS32(2, ctx->GetS32(2) + 8);
            if (!noTail)
            {
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(5));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                    ctx->SetS32(5, ctx->GetS32(5) + 8);
                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                }
                while (!(ctx->GetU64(5) == ctx->GetU64(3)));
            }
            // Register 16 takes the new end. The loop below only advances register 3 across the
            // old elements in 8-byte steps and touches no memory.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
            bool noneLeft = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!noneLeft)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                do
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                }
                while (true);
            }
            // A non-null old start is passed to sub_003C0540. The limit start + byte size is
            // recomputed after the call, because register 2 can be overwritten by it.
            bool noOldBlock = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(20));
            if (!noOldBlock)
            {
                ctx->SetU64(31, 0x004619F0);

                sub_003C0540(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(20));
            }
            // End, limit and start are written last, after the copies and the release call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(19));
        }
        // Restores registers 16 to 20 and 31 from the frame, pops the 96 bytes and hands the
        // return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
