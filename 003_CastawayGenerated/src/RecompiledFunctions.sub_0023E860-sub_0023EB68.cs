/*
 * Two routines work on a three-word header in emulated memory that holds the start, end and
 * capacity end of an array of 4-byte elements. sub_0023E860 inserts n copies of one 32-bit value
 * at a given position. It shifts elements in place when spare capacity suffices; otherwise it
 * takes a new buffer from sub_001249B0, copies the prefix, fill and suffix into it, and passes the
 * old start to sub_003C0540. sub_0023EB68 passes the element count and then each element to
 * sub_001B7348, resizing the array in between to whatever count that call leaves, and grows it
 * through sub_0023E860 with zero fill. Both use MIPS register conventions: arguments in registers
 * 4–7, saved registers 16–21 spilled to the frame, register 31 as return address, register 0
 * reading as zero.
 */
using Castaway.Core;

namespace Castaway.Generated;

public unsafe static partial class RecompiledFunctions
{
    /// <summary>sub_0023E860 @ 0x23E860</summary>
    public unsafe static void sub_0023E860(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the body is skipped and no
        // frame is built.
        if (RuntimeDispatcher.CheckEntry(0x23E860, ctx, ram)) return;
        // The 128-byte frame holds saved registers 16–21 at 0x20–0x70, the return address at 0x10,
        // and a 32-bit copy of the fill value at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(16)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(17)); // sq
        // Arguments move into saved registers: 16 is the header address, 17 the count n, 18 the
        // insert position and 20 (set below) a pointer to the value; adding register 0 is a plain
        // move.
        ctx->SetU64(16, (ulong)((long)(ctx->GetS64(4) + ctx->GetS64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(18)); // sq
        ctx->SetU64(17, (ulong)((long)(ctx->GetS64(6) + ctx->GetS64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(20)); // sq
        ctx->SetU64(18, (ulong)((long)(ctx->GetS64(5) + ctx->GetS64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(19)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(21)); // sq
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31)); // sd
        // Spare room in elements is (capacity end - end) >> 2; for end 0x1000 and capacity end
        // 0x1010 that is 4. The unsigned compare sends any n above 4 to the reallocating branch.
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u))); // lw
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u))); // lw
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(8)));
        ctx->SetS32(2, (ctx->GetS32(2) >> 2));
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(17)) ? 1 : 0));
        var cr0 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(20, (ulong)((long)(ctx->GetS64(7) + ctx->GetS64(0))));
        if (!cr0)
        {
            // In-place branch, where n fits in the spare capacity; n of zero skips all work.
            var cr1 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(3, (ctx->GetS32(8) - ctx->GetS32(18)));
            if (!cr1)
            {
                // The value is copied to the stack before any shifting, because the pointer may
                // address an element that is about to be overwritten. Register 5 becomes the
                // number of elements from the position to the end.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));  // lw
                ctx->SetS32(5, (ctx->GetS32(3) >> 2));
                ctx->SetU64(6, (ulong)((long)(ctx->GetS64(8) + ctx->GetS64(0))));
                ctx->SetU64(3, (ulong)((ctx->GetU64(17) < ctx->GetU64(5)) ? 1 : 0));
                var cr1_2 = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2)); // sw
                if (!cr1_2)
                {
                    // Case n < elements after the position: the last n elements are copied into
                    // the spare space past the end. For example, with 5 elements after and n 2,
                    // the last 2 words land at end and end+4.
                    ctx->SetS32(2, ((int)(ctx->GetU32(17) << 2)));
                    ctx->SetU64(4, (ulong)((long)(ctx->GetS64(8) + ctx->GetS64(0))));
                    ctx->SetS32(3, (ctx->GetS32(8) - ctx->GetS32(2)));
                    var cr1_3 = ctx->GetU64(3) == ctx->GetU64(8);
                    ctx->SetU64(7, (ulong)((long)(ctx->GetS64(2) + ctx->GetS64(0))));
                    if (!cr1_3)
                    {
                        ctx->SetU64(5, (ulong)((long)(ctx->GetS64(8) + ctx->GetS64(0))));
                        bool cr1_4;
                        do
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));  // lw
                            ctx->SetS32(3, (ctx->GetS32(3) + 4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2)); // sw
                            cr1_4 = ctx->GetU64(3) == ctx->GetU64(5);
                            ctx->SetS32(4, (ctx->GetS32(4) + 4));
                        }
                        while (!cr1_4);
                    }
                    // The end field grows by n*4 bytes only after those words are written past it.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u))); // lw
                    ctx->SetU64(4, (ulong)((long)(ctx->GetS64(6) + ctx->GetS64(0))));
                    // The remaining elements, from the position up to old end - 4n, move backward
                    // last-first, so the overlapping ranges never read a word that was already
                    // overwritten.
                    ctx->SetS32(3, (ctx->GetS32(6) - ctx->GetS32(7)));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(7)));
                    var cr1_5 = ctx->GetU64(3) == ctx->GetU64(18);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2)); // sw
                    if (!cr1_5)
                    {
                        bool cr1_6;
                        do
                        {
                            ctx->SetS32(3, (ctx->GetS32(3) + -4));
                            ctx->SetS32(4, (ctx->GetS32(4) + -4));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));  // lw
                            cr1_6 = ctx->GetU64(3) == ctx->GetU64(18);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2)); // sw
                        }
                        while (!cr1_6);
                    }
                    // Slots from the position up to position + 4n take the saved stack copy; the
                    // first store comes before the loop, which stores until register 3 reaches the
                    // limit.
                    ctx->SetS32(2, (ctx->GetS32(7) + ctx->GetS32(18)));
                    var cr1_7 = ctx->GetU64(18) == ctx->GetU64(2);
                    ctx->SetU64(3, (ulong)((long)(ctx->GetS64(18) + ctx->GetS64(0))));
                    if (!cr1_7)
                    {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));  // lw
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4)); // sw
                        do
                        {
                            ctx->SetS32(3, (ctx->GetS32(3) + 4));
                            if (ctx->GetU64(3) == ctx->GetU64(2))
                            {
                                break;
                            }
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4)); // sw
                        }
                        while (true);
                    }
                }
                else
                {
                    // Case n ≥ elements after the position: n - after copies of the value go
                    // straight past the old end, so after 2 and n 5 writes 3 words. Register 8
                    // keeps after*4 for a later end update.
                    ctx->SetU64(4, (ulong)((long)(ctx->GetS64(8) + ctx->GetS64(0))));
                    ctx->SetS32(3, (ctx->GetS32(17) - ctx->GetS32(5)));
                    ctx->SetS32(8, ((int)(ctx->GetU32(5) << 2)));
                    ctx->SetU64(7, (ulong)((long)(ctx->GetS64(3) + ctx->GetS64(0))));
                    var cr0_2 = ctx->GetU64(7) == ctx->GetU64(0);
                    ctx->SetU64(5, (ulong)((long)(ctx->GetS64(29) + ctx->GetS64(0))));
                    if (!cr0_2)
                    {
                        bool cr1_8;
                        do
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));  // lw
                            ctx->SetS32(3, (ctx->GetS32(3) + -1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2)); // sw
                            cr1_8 = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetS32(4, (ctx->GetS32(4) + 4));
                        }
                        while (!cr1_8);
                    }
                    // The end moves past those fill words, then the old elements from the position
                    // to the old end are copied after them in their original order.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u))); // lw
                    ctx->SetS32(3, ((int)(ctx->GetU32(7) << 2)));
                    ctx->SetU64(4, (ulong)((long)(ctx->GetS64(18) + ctx->GetS64(0))));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                    ctx->SetU64(5, (ulong)((long)(ctx->GetS64(2) + ctx->GetS64(0))));
                    var cr0_3 = ctx->GetU64(18) == ctx->GetU64(6);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2)); // sw
                    if (!cr0_3)
                    {
                        ctx->SetU64(3, (ulong)((long)(ctx->GetS64(6) + ctx->GetS64(0))));
                        bool cr1_9;
                        do
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));  // lw
                            ctx->SetS32(4, (ctx->GetS32(4) + 4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2)); // sw
                            cr1_9 = ctx->GetU64(4) == ctx->GetU64(3);
                            ctx->SetS32(5, (ctx->GetS32(5) + 4));
                        }
                        while (!cr1_9);
                    }

                    // The end grows by the moved elements' bytes, and the vacated slots from the
                    // position to the old end take the saved value. When the position equals the
                    // old end, neither copy nor fill writes anything.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u))); // lw
                    ctx->SetU64(4, (ulong)((long)(ctx->GetS64(18) + ctx->GetS64(0))));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(8)));
                    var cr0_4 = ctx->GetU64(18) == ctx->GetU64(6);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2)); // sw
                    if (!cr0_4)
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));  // lw
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2)); // sw
                        do
                        {
                            ctx->SetS32(4, (ctx->GetS32(4) + 4));
                            if (ctx->GetU64(4) == ctx->GetU64(6))
                            {
                                break;
                            }
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2)); // sw
                        }
                        while (true);
                    }
                }
            }
        }
        else
        {
            // Reallocating branch: size = (end - start) >> 2. The new capacity is twice the size,
            // or 1 when empty, raised to size + n if that is larger. Size 3 with n 1 gives 6, size
            // 3 with n 5 gives 8, and size 0 with n 2 gives 2.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));  // lw
            ctx->SetS32(4, 1);
            ctx->SetS32(2, (ctx->GetS32(8) - ctx->GetS32(2)));
            ctx->SetS32(2, (ctx->GetS32(2) >> 2));
            ctx->SetS32(5, ((int)(ctx->GetU32(2) << 1)));
            ctx->SetS32(6, (ctx->GetS32(2) + ctx->GetS32(17)));
            if (ctx->GetU64(2) != 0UL) // movn
            {
                ctx->SetU64(4, (ulong)((long)(ctx->GetS64(5) + ctx->GetS64(0))));
            }
            ctx->SetU64(3, (ulong)((ctx->GetU64(6) < ctx->GetU64(4)) ? 1 : 0));
            ctx->SetU64(2, (ulong)((long)(ctx->GetS64(4) + ctx->GetS64(0))));
            if (ctx->GetU64(3) == 0UL) // movz
            {
                ctx->SetU64(2, (ulong)((long)(ctx->GetS64(6) + ctx->GetS64(0))));
            }
            var cr0_5 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ((int)(ctx->GetU32(2) << 2)));
            if (!cr0_5)
            {
                // The call receives header+12, the capacity in bytes, 4 and 0. Its register 2
                // result becomes the new buffer start in register 19, and the byte count is kept
                // in 21.
                ctx->SetS32(4, (ctx->GetS32(16) + 12));
                ctx->SetU64(5, (ulong)((long)(ctx->GetS64(2) + ctx->GetS64(0))));
                ctx->SetS32(6, 4);
                ctx->SetU64(7, (ulong)((long)(ctx->GetS64(0) + ctx->GetS64(0))));
                ctx->SetU64(31, 2353744UL);
                ctx->SetU64(21, (ulong)((long)(ctx->GetS64(2) + ctx->GetS64(0))));
                sub_001249B0(ctx, ram);
                ctx->SetU64(19, (ulong)((long)(ctx->GetS64(2) + ctx->GetS64(0))));
            }
            else
            {
                // A zero capacity leaves the new start and the byte size at zero.
                ctx->SetU64(19, (ulong)((long)(ctx->GetS64(0) + ctx->GetS64(0))));
                ctx->SetU64(21, (ulong)((long)(ctx->GetS64(0) + ctx->GetS64(0))));
            }
            // Elements from the old start up to the position are copied to the front of the new
            // buffer, with register 4 tracking the next free slot.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));  // lw
            ctx->SetU64(4, (ulong)((long)(ctx->GetS64(19) + ctx->GetS64(0))));
            var cr0_6 = ctx->GetU64(3) == ctx->GetU64(18);
            ctx->SetS32(7, ((int)(ctx->GetU32(17) << 2)));
            if (!cr0_6)
            {
                ctx->SetU64(5, (ulong)((long)(ctx->GetS64(18) + ctx->GetS64(0))));
                bool cr1_10;
                do
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));  // lw
                    ctx->SetS32(3, (ctx->GetS32(3) + 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2)); // sw
                    cr1_10 = ctx->GetU64(3) == ctx->GetU64(5);
                    ctx->SetS32(4, (ctx->GetS32(4) + 4));
                }
                while (!cr1_10);
            }
            // n copies are written next, each read again through the caller's value pointer; the
            // old buffer is neither written nor released before this point.
            ctx->SetU64(6, (ulong)((long)(ctx->GetS64(17) + ctx->GetS64(0))));
            var cr0_7 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetU64(3, (ulong)((long)(ctx->GetS64(4) + ctx->GetS64(0))));
            if (!cr0_7)
            {
                bool cr1_11;
                do
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));  // lw
                    ctx->SetS32(6, (ctx->GetS32(6) + -1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2)); // sw
                    cr1_11 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(3, (ctx->GetS32(3) + 4));
                }
                while (!cr1_11);
            }
            // Elements from the position to the old end follow the fill. Register 4 is advanced by
            // n*4 past the fill first, and register 17 keeps the resulting new end.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u))); // lw
            ctx->SetU64(5, (ulong)((long)(ctx->GetS64(18) + ctx->GetS64(0))));
            var cr0_8 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(7)));
            if (!cr0_8)
            {
                ctx->SetU64(3, (ulong)((long)(ctx->GetS64(2) + ctx->GetS64(0))));
                bool cr1_12;
                do
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));  // lw
                    ctx->SetS32(5, (ctx->GetS32(5) + 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2)); // sw
                    cr1_12 = ctx->GetU64(5) == ctx->GetU64(3);
                    ctx->SetS32(4, (ctx->GetS32(4) + 4));
                }
                while (!cr1_12);
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));  // lw
            ctx->SetU64(17, (ulong)((long)(ctx->GetS64(4) + ctx->GetS64(0))));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u))); // lw
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
            var cr0_9 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, (ulong)((long)(ctx->GetS64(3) + ctx->GetS64(0))));
            if (!cr0_9)
            {
                ctx->SetS32(3, (ctx->GetS32(3) + 4));
                do
                {
                    ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, (ctx->GetS32(3) + 4));
                }
                while (true);
            }
            // A zero old start skips sub_003C0540; otherwise it is called with the old start in
            // register 4. Register 2 is recomputed afterwards because the call may change it.
            var cr0_10 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (ctx->GetS32(19) + ctx->GetS32(21)));
            if (!cr0_10)
            {
                ctx->SetU64(31, 2353968UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, (ctx->GetS32(19) + ctx->GetS32(21)));
            }
            // The header is rewritten last (end, capacity end = start + byte size, then start), so
            // it still describes the old buffer during both calls.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(17)); // sw
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2)); // sw
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(19)); // sw
        }
        // Both branches end here, restoring the saved registers and the return address and
        // releasing the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u)); /* lq */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u)); /* lq */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u)); /* lq */
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u)); /* lq */
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u)); /* lq */
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u)); /* lq */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u)); // ld
        ctx->SetS32(29, (ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>sub_0023EB68 @ 0x23EB68</summary>
    public unsafe static void sub_0023EB68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x23EB68, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(17)); // sq
        // Register 5 is overwritten with the stack pointer, so the caller's second argument is not
        // used. Register 17 takes the header address and 18 the object passed in register 6.
        ctx->SetU64(5, (ulong)((long)(ctx->GetS64(29) + ctx->GetS64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(18)); // sq
        ctx->SetU64(17, (ulong)((long)(ctx->GetS64(4) + ctx->GetS64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(16)); // sq
        ctx->SetU64(18, (ulong)((long)(ctx->GetS64(6) + ctx->GetS64(0))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31)); // sd
        ctx->SetS32(6, 1);
        ctx->SetU64(4, (ulong)((long)(ctx->GetS64(18) + ctx->GetS64(0))));
        // The current element count (end - start) >> 2 is stored at stack offset 0. sub_001B7348
        // is then called with register 18's object, the address of that word and 1, so it may read
        // or replace the count.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));  // lw
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u))); // lw
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
        ctx->SetS32(2, (ctx->GetS32(2) >> 2));
        ctx->SetU64(31, 2354088UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2)); // sw
        sub_001B7348(ctx, ram);
        // After the call, the header and the stack word are reread. Register 2 = current size -
        // stored count and register 6 = stored count - current size; size 5 with count 8 gives -3
        // and 3.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u))); // lw
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));  // lw
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));  // lw
        ctx->SetS32(2, (ctx->GetS32(5) - ctx->GetS32(2)));
        ctx->SetS32(3, (ctx->GetS32(2) >> 2));
        ctx->SetS32(2, (ctx->GetS32(3) - ctx->GetS32(6)));
        var cr1 = ctx->GetS64(2) >= 0L;
        ctx->SetS32(6, (ctx->GetS32(6) - ctx->GetS32(3)));
        if (!cr1)
        {
            // When the stored count is larger, a zero word at sp+4 becomes the fill value.
            // sub_0023E860 is called with the header, the current end as position, the difference
            // as n, and sp with bit 2 set (sp+4 when the stack pointer is 8-byte aligned), so the
            // array grows by that many zeros at the end.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0)); // sw
            ctx->SetU64(4, (ulong)((long)(ctx->GetS64(17) + ctx->GetS64(0))));
            ctx->SetU64(31, 2354136UL);
            ctx->SetU64(7, (ulong)((long)((ctx->GetS64(29) | 4L) + ctx->GetS64(0))));
            sub_0023E860(ctx, ram);
        }
        else
        {
            // When the stored count is smaller, the end is pulled back by (size - count) * 4
            // bytes; size 8 with count 5 cuts 12 bytes. Equal counts change nothing.
            var cr0 = ctx->GetS64(2) <= 0L;
            ctx->SetS32(2, ((int)(ctx->GetU32(2) << 2)));
            if (!cr0)
            {
                ctx->SetS32(3, (ctx->GetS32(5) - ctx->GetS32(2)));
                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                var cr0_2 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 4 holds the number of bytes removed from the end; the loop that follows
                // moves register 3 only and writes no memory.
                ctx->SetS32(4, (ctx->GetS32(5) - ctx->GetS32(3)));
                if (!cr0_2)
                {
                    ctx->SetS32(3, (ctx->GetS32(3) + 4));
                    do
                    {
                        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(3, (ctx->GetS32(3) + 4));
                    }
                    while (true);
                }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u))); // lw
                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(4)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2)); // sw
            }
        }
        // Each element is then passed to sub_001B7348 with the object, the element address and 1.
        // The end is reread after every call and the loop stops when the cursor equals it, so an
        // empty array makes no calls.
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));  // lw
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u))); // lw
        var cr0_3 = ctx->GetU64(16) == ctx->GetU64(2);
        if (cr0_3)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u)); /* lq */
        }
        else
        {
            ctx->SetU64(5, (ulong)((long)(ctx->GetS64(16) + ctx->GetS64(0))));
            bool cr1_2;
            do
            {
                ctx->SetU64(4, (ulong)((long)(ctx->GetS64(18) + ctx->GetS64(0))));
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 2354248UL);
                // The cursor in register 16 advances before the call, but register 5 was set from
                // its earlier value, so each call receives the current element's address.
                ctx->SetS32(16, (ctx->GetS32(16) + 4));
                sub_001B7348(ctx, ram);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u))); // lw
                cr1_2 = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetU64(5, (ulong)((long)(ctx->GetS64(16) + ctx->GetS64(0))));
            }
            while (!cr1_2);
            // Register 16 is restored on both paths because the loop uses it as its cursor.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u)); /* lq */
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u)); /* lq */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u)); /* lq */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u)); // ld
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
