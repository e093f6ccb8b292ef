/*
 * Resizes a container at the address in register 4, whose words at offsets 0, 4 and 8 hold a
 * pointer to 32-byte elements, an element count and a capacity. Register 5 gives the new count,
 * and register 6, when nonzero, gives the new capacity; otherwise the count is used as the
 * capacity. Elements past the new count are first passed to sub_00409BD0 with argument 2. A zero
 * capacity hands the buffer to sub_00412CE0 and zeroes all three words, an unchanged capacity
 * rewrites only the count, and any other capacity moves the elements into a buffer returned by
 * sub_00412C50. When the count grew, each added element is then passed to sub_00409B98.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_0044D7E0(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry reports true for this entry address, the whole
            // body is skipped, including the frame setup.
            if (RuntimeDispatcher.CheckEntry(0x0044D7E0u, ctx, ram)) return;
            // Register 29 is the MIPS stack pointer; this 192-byte frame is released at the end.
            // Slots 0 to 20 carry the requested count, capacity, old count, new buffer, copy
            // cursor and grow flag across calls.
            ctx->SetS32(29, ctx->GetS32(29) + -192);
            // Adding register 0, which reads as zero, acts as a plain copy, so register 3 starts
            // as the requested count.
            ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
            // Registers 16 to 23 and 30 are saved as full 128-bit values and register 31 as 64
            // bits, because the loops below use them as counters and cursors across calls.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
            // Register 21 keeps the container pointer for the rest of the function, since
            // registers 4 to 6 are reloaded as call arguments.
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
            // A nonzero register 6 overrides the capacity, so a call with 0 in register 6 sizes
            // the buffer exactly to the count.
            if (ctx->GetU64(6) != 0) { ctx->SetU64(3, ctx->GetU64(6)); }
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
            // Slot 8 keeps the count from before any change; every later branch compares against
            // it.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
            // This is a signed comparison of the new count against the old one, so only a shrink
            // enters the block. For example, an old count of 5 and a new count of 2 sets the flag.
            ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
            bool b2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            if (!b2)
            {
                // Shifting by 5 turns an element index into a byte offset, because elements are 32
                // bytes.
                ctx->SetS32(3, (int)ctx->GetU32(5) << 5);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                // The counter starts at old minus new minus one and runs down to -1. With old 5
                // and new 2 it goes 2, 1, 0, giving three calls for elements 2, 3 and 4.
                ctx->SetS32(16, ctx->GetS32(4) - ctx->GetS32(5));
                ctx->SetS32(4, -1);
                ctx->SetS32(16, ctx->GetS32(16) + -1);
                // When no elements lie past the new count, the loop is skipped; with the branch
                // above this cannot happen.
                bool b3 = ctx->GetU64(16) == ctx->GetU64(4);
                ctx->SetS32(17, ctx->GetS32(3) + ctx->GetS32(2));
                if (!b3)
                {
                    ctx->SetS32(18, -1);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    bool b1;
                    do
                    {
                        // Argument 2 is set inside the loop so that every call sees it, whatever
                        // the previous call left in register 5.
                        ctx->SetS32(5, 2);
                        // Register 31 receives a fixed value before each call, mirroring how this
                        // function returns through RuntimeDispatcher.OnReturn with register 31.
                        ctx->SetU64(31, 4511844ul);
                        // The cursor advances before the call; register 4 already holds the
                        // current element, and register 17 keeps the next one across the call.
                        ctx->SetS32(17, ctx->GetS32(17) + 32);
                        sub_00409BD0(ctx, ram);
                        ctx->SetS32(16, ctx->GetS32(16) + -1);
                        b1 = ctx->GetU64(16) != ctx->GetU64(18);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    } while (b1);
                }
            }
            // The capacity is reloaded from slot 4 because the loop above overwrote register 5.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                // Register 4 gets the address formed from 5832704 plus -16576. The same pair
                // appears before each call to sub_00412C50 and sub_00412CE0.
                ctx->SetS32(4, (int)(5832704));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(4, ctx->GetS32(4) + -16576);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                // The grow flag (old count less than new count) is written to slot 20 on all three
                // paths, so the final loop always reads a value set during this call.
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                ctx->SetU64(31, 4511900ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
                sub_00412CE0(ctx, ram);
                // After the buffer is handed to sub_00412CE0, the pointer, capacity and count are
                // all cleared. The final loop still runs if the flag says the count grew.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                // The capacity word at offset 8 is compared with the requested capacity; when they
                // are equal, no new buffer is made.
                bool b0 = ctx->GetU64(2) != ctx->GetU64(4);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                if (!b0)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    // With the same capacity, only the count word changes. Elements below the old
                    // count are kept in place.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(5));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(5) ? 1 : 0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(4, (int)(5832704));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    ctx->SetS32(4, ctx->GetS32(4) + -16576);
                    ctx->SetS32(5, (int)ctx->GetU32(3) << 5);
                    ctx->SetS32(6, (int)(16));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    // The left and then right shift by 32 zero-extends the byte size to 32 bits.
                    // For example, a capacity of 3 gives 96 bytes.
                    ctx->SetU64(5, ctx->GetU64(5) << 32);
                    ctx->SetU64(5, ctx->GetU64(5) >> 32);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                    ctx->SetU64(31, 4511996ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
                    // The result of sub_00412C50 comes back in register 2 and is kept in slot 12
                    // as the new buffer.
                    sub_00412C50(ctx, ram);
                    bool b4 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(2));
                    // When the result is zero, the container keeps its old pointer, count and
                    // capacity words.
                    if (!b4)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                        // With no old buffer there is nothing to move, and the code goes straight
                        // to installing the new one.
                        bool b5 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        if (!b5)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
                            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(4) ? 1 : 0));
                            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
                            // Register 18 becomes the smaller of the stored count and the new
                            // count. With old 5 and new 2 it is 2, so only two elements are moved.
                            if (ctx->GetU64(2) != 0) { ctx->SetU64(18, ctx->GetU64(3)); }
                            bool b6 = ctx->GetU64(18) == ctx->GetU64(0);
                            // Here the counter is decremented before each call, yet the loop still
                            // makes register 18 calls. For 3 it runs 2→1, 1→0 and 0→-1, with one
                            // call each.
                            ctx->SetS32(16, ctx->GetS32(18) + -1);
                            if (!b6)
                            {
                                ctx->SetS32(19, -1);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                bool b15;
                                do
                                {
                                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                                    ctx->SetU64(31, 4512068ul);
                                    ctx->SetS32(17, ctx->GetS32(17) + 32);
                                    // Each destination slot that will receive an old element is
                                    // first passed to sub_00409B98.
                                    sub_00409B98(ctx, ram);
                                    b15 = ctx->GetU64(16) != ctx->GetU64(19);
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                } while (b15);
                            }
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                            ctx->SetS32(16, ctx->GetS32(18) + -1);
                            ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
                            bool b17 = ctx->GetU64(18) == ctx->GetU64(0);
                            // Slot 16 holds the source cursor, because the register holding it is
                            // rewritten from that slot at the end of each pass.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(5));
                            if (!b17)
                            {
                                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                                bool b16;
                                do
                                {
                                    ctx->SetU64(20, ctx->GetU64(30) + ctx->GetU64(0));
                                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                    // The third argument is zero. Register 5 carries the source's
                                    // word at offset 4, which also sets the inner loop's count
                                    // below.
                                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                                    // Register 23 saves the outer counter minus one, because
                                    // register 16 is reused as the inner loop's counter.
                                    ctx->SetS32(23, ctx->GetS32(16) + -1);
                                    ctx->SetU64(31, 4512132ul);
                                    ctx->SetS32(30, ctx->GetS32(20) + 32);
                                    sub_00401C10(ctx, ram);
                                    ctx->SetS32(2, ctx->GetS32(19) + 32);
                                    ctx->SetS32(3, -1);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                                    // The inner arrays are walked in parallel: register 18 is the
                                    // destination's word 0, read after sub_00401C10 returns, and
                                    // register 17 is the source's word 0.
                                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                                    bool b12 = ctx->GetU64(16) == ctx->GetU64(3);
                                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                                    if (!b12)
                                    {
                                        ctx->SetS32(22, -1);
                                        bool b14;
                                        do
                                        {
                                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                            ctx->SetU64(31, 4512180ul);
                                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                            sub_004018D0(ctx, ram);
                                            // Inner entries are 132 bytes apart in both arrays.
                                            // Each pair goes to sub_004018D0 as destination, then
                                            // source.
                                            ctx->SetS32(18, ctx->GetS32(18) + 132);
                                            ctx->SetS32(16, ctx->GetS32(16) + -1);
                                            b14 = ctx->GetU64(16) != ctx->GetU64(22);
                                            ctx->SetS32(17, ctx->GetS32(17) + 132);
                                        } while (b14);
                                    }
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
                                    ctx->SetS32(4, ctx->GetS32(20) + 20);
                                    ctx->SetS32(5, ctx->GetS32(19) + 20);
                                    // The outer counter is restored from register 23. The loop
                                    // ends when it reaches -1, giving one pass per moved element.
                                    ctx->SetU64(16, ctx->GetU64(23) + ctx->GetU64(0));
                                    // Words 12 and 16 are copied directly, and the parts at offset
                                    // 20 are handed to sub_003DD960 as destination and source.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12u, ctx->GetU32(3));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
                                    ctx->SetU64(31, 4512228ul);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 16u, ctx->GetU32(2));
                                    sub_003DD960(ctx, ram);
                                    ctx->SetS32(4, -1);
                                    b16 = ctx->GetU64(16) != ctx->GetU64(4);
                                    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                                } while (b16);
                            }
                            // All old elements, up to the count still stored at offset 4, go to
                            // sub_00409BD0 with 2 before the old buffer is handed to sub_00412CE0.
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                            ctx->SetS32(2, -1);
                            ctx->SetS32(16, ctx->GetS32(16) + -1);
                            bool b20 = ctx->GetU64(16) == ctx->GetU64(2);
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                            if (!b20)
                            {
                                ctx->SetS32(18, -1);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                bool b19;
                                do
                                {
                                    ctx->SetS32(5, 2);
                                    ctx->SetU64(31, 4512284ul);
                                    ctx->SetS32(17, ctx->GetS32(17) + 32);
                                    sub_00409BD0(ctx, ram);
                                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                                    b19 = ctx->GetU64(16) != ctx->GetU64(18);
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                } while (b19);
                            }
                            ctx->SetS32(2, (int)(5832704));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                            ctx->SetU64(31, 4512312ul);
                            ctx->SetS32(4, ctx->GetS32(2) + -16576);
                            sub_00412CE0(ctx, ram);
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
                        // The new buffer, requested capacity and requested count are written back.
                        // This runs whether or not an old buffer existed.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(3));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8u, ctx->GetU32(4));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(5));
                    }
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            // A zero flag means the count did not grow, and no new elements are prepared.
            bool b24 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!b24)
            {
                ctx->SetS32(2, -1);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                // The counter is new minus old minus one. With old 2 and new 5, elements 2, 3 and
                // 4 of the buffer now stored at offset 0 are passed to sub_00409B98.
                ctx->SetS32(16, ctx->GetS32(3) - ctx->GetS32(5));
                ctx->SetS32(3, (int)ctx->GetU32(5) << 5);
                ctx->SetS32(16, ctx->GetS32(16) + -1);
                bool b25 = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetS32(17, ctx->GetS32(3) + ctx->GetS32(4));
                if (!b25)
                {
                    ctx->SetS32(18, -1);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    bool b22;
                    do
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + -1);
                        ctx->SetU64(31, 4512404ul);
                        ctx->SetS32(17, ctx->GetS32(17) + 32);
                        sub_00409B98(ctx, ram);
                        b22 = ctx->GetU64(16) != ctx->GetU64(18);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    } while (b22);
                }
            }
            // The saved registers are restored in the layout used at entry, before the frame is
            // popped.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(29, ctx->GetS32(29) + 192);
            // Control returns through the dispatcher using the restored register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
