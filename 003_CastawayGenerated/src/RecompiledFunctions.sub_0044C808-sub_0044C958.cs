/*
 * Grows and inserts into an array of 12-byte elements described by three 32-bit words in emulated
 * PS2 memory: a begin pointer, an end pointer and a capacity-end pointer. sub_0044C808 enlarges
 * the storage so it holds at least the count passed in $a1. sub_0044C958 inserts the 12-byte value
 * at $a2 before the position in $a1, shifting later elements up in place or moving everything into
 * a larger buffer when full. Both get new storage from sub_001249B0, with the address twelve bytes
 * past the three words as its first argument, and release a non-null old buffer through
 * sub_003C0540 before rewriting the three words. Each saves $s0-$s4 and $ra in a 96-byte frame and
 * ends by passing the restored $ra to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_0044C808
    public static unsafe void sub_0044C808(CpuContext* ctx, byte* ram)
    {
        // Returns at once when CheckEntry returns true for this start address; nothing has been
        // pushed yet, so the stack pointer is left as it came in.
        if (RuntimeDispatcher.CheckEntry(0x0044C808u, ctx, ram)) return;

        // Opens a 96-byte frame: $s0-$s4 go in quadword slots at offsets 16 to 80 and $ra at
        // offset 0, the same offsets the restores at the end read back.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(3, -1431699456);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16)); // sq $s0, $0050($sp)
        ctx->SetU64(3, ctx->GetU64(3) | 43691);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19)); // sq $s3, $0020($sp)
        // $s0 keeps the array block address and $s3 the requested element count across both calls
        // below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17)); // sq $s1, $0040($sp)
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18)); // sq $s2, $0030($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20)); // sq $s4, $0010($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $ra, $0000($sp)
        // $s4 = begin and $v0 = capacity end; their byte difference is turned into a capacity
        // counted in elements.
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(20));
        {
            // Multiplying the byte span by the constant in $v1 and shifting right by 2 gives the
            // element count for spans that are whole multiples of 12. For example, a span of 36
            // bytes leaves 12 in the low product word, and 12 >> 2 is 3.
            long val = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = unchecked((ulong)(int)val); ctx->HI = unchecked((ulong)(int)(val >> 32));
            ctx->SetS32(2, unchecked((int)val));
        }
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        // Unsigned compare of current capacity against the request. When capacity is already at
        // least the request, only $s0 is restored before the shared epilogue, and the block is
        // left unchanged.
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(19)) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        else
        {
            bool countIsZero = ctx->GetU64(19) == ctx->GetU64(0);
            // $s1 holds the old end pointer, the stop address for the copy loop below.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            if (!countIsZero)
            {
                // Allocator arguments are $a0 = block + 12, $a1 = count × 12 taken from LO (60
                // bytes for a count of 5), $a2 = 4 and $a3 = 0. The pointer returned in $v0
                // becomes the new buffer in $s2.
                ctx->SetS32(5, 12);
                ctx->SetS32(4, ctx->GetS32(16) + 12);
                {
                    long val = (long)ctx->GetS32(19) * (long)ctx->GetS32(5);
                    ctx->LO = unchecked((ulong)(int)val); ctx->HI = unchecked((ulong)(int)(val >> 32));
                }
                ctx->SetS32(6, 4);
                ctx->SetU64(5, ctx->LO);
                // $ra is set before the call the way the jump-and-link would set it; the caller's
                // value is already saved in the frame for the epilogue.
                ctx->SetU64(31, 4507768);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001249B0(ctx, ram);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // $v0 walks the old elements from begin and $v1 walks the new buffer. When begin
            // equals end the copy is skipped, since the do-while would otherwise run past end.
            ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
            bool sameEnd = ctx->GetU64(2) == ctx->GetU64(17);
            ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
            if (!sameEnd)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                bool more;
                do
                {
                    // Each element is 12 bytes. The first 8 move through $a1 with ldl/ldr and
                    // sdl/sdr pairs, which accept addresses that are not 8-byte aligned, and the
                    // last 4 move through $a2 as a word.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7); // ldl $a1, $0007($v0)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));    // ldr $a1, $0000($v0)
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8)); // lw $a2, $0008($v0)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 7); // sdl $a1, $0007($v1)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3));    // sdr $a1, $0000($v1)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(6)); // sw $a2, $0008($v1)
                    ctx->SetS32(2, ctx->GetS32(2) + 12);
                    // The loop stops only when $v0 lands exactly on the old end, so begin and end
                    // must be a whole number of elements apart.
                    more = ctx->GetU64(2) != ctx->GetU64(4);
                    ctx->SetS32(3, ctx->GetS32(3) + 12);
                } while (more);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
            bool noneLeft = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(3) + 12);
            if (!noneLeft)
            {
                bool more;
                do
                {
                    ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                    more = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 12);
                } while (more);
            }
            // $s1 receives the same constant as $v1 did earlier, kept in a saved register so it is
            // still there after the call below.
            ctx->SetS32(17, -1431699456);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // The old begin is passed to sub_003C0540 in $a0 only when it is non-null, so an array
            // that never had a buffer skips the call.
            bool noOldBuffer = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(17) | 43691);
            if (!noOldBuffer)
            {
                ctx->SetU64(31, 4507904);
                sub_003C0540(ctx, ram);
            }
            // Rewrites the block from the begin and end still stored in it: begin becomes the new
            // buffer, capacity end becomes new buffer + request × 12, and end becomes new buffer +
            // old element count × 12.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(5, 12);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            {
                long val = (long)ctx->GetS32(19) * (long)ctx->GetS32(5);
                ctx->LO = unchecked((ulong)(int)val); ctx->HI = unchecked((ulong)(int)(val >> 32));
                ctx->SetS32(6, unchecked((int)val));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(18)); // sw $s2, $0000($s0)
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            {
                long val = (long)ctx->GetS32(2) * (long)ctx->GetS32(17);
                ctx->LO = unchecked((ulong)(int)val); ctx->HI = unchecked((ulong)(int)(val >> 32));
                ctx->SetS32(2, unchecked((int)val));
            }
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(4)); // sw $a0, $0008($s0)
            // Example: an old span of 24 bytes gives 2 elements. With new buffer B and a request
            // of 5, the block becomes B, B + 24 and B + 60.
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            {
                long val = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
                ctx->LO = unchecked((ulong)(int)val); ctx->HI = unchecked((ulong)(int)(val >> 32));
                ctx->SetS32(3, unchecked((int)val));
            }
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2)); // sw $v0, $0004($s0)
            // $s0 is restored inside each branch, so the shared restores below start at $s1.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Pops the frame and hands the restored $ra to OnReturn rather than jumping to it
        // directly.
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_0044C958
    public static unsafe void sub_0044C958(CpuContext* ctx, byte* ram)
    {
        // Returns at once when CheckEntry returns true for this start address, before any frame is
        // built.
        if (RuntimeDispatcher.CheckEntry(0x0044C958u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16)); // sq $s0, $0050($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17)); // sq $s1, $0040($sp)
        // $s0 = array block, $s1 = insert position and $s2 = address of the 12-byte value; all
        // three stay valid across the allocator and free calls in the full-buffer branch.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18)); // sq $s2, $0030($sp)
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19)); // sq $s3, $0020($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20)); // sq $s4, $0010($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $ra, $0000($sp)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        // When end has not reached capacity end, the value is inserted in place; otherwise the
        // else branch moves everything into a larger buffer.
        bool atCapacity = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        if (!atCapacity)
        {
            // The source in $a1 is adjusted when the value lies inside the array. If it sits at or
            // after pos and before end, the shift below moves it up one slot, so $a1 points 12
            // bytes higher; a value below pos or at or past end is read where it is.
            ctx->SetU64(2, (ulong)((ctx->GetU64(18) < ctx->GetU64(17)) ? 1 : 0));
            bool valueBeforePos = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            if (!valueBeforePos)
            {
                ctx->SetU64(2, (ulong)((ctx->GetU64(18) < ctx->GetU64(4)) ? 1 : 0));
                ctx->SetS32(5, ctx->GetS32(18) + 12);
                if (ctx->GetU64(2) == 0ul)
                {
                    ctx->SetU64(5, ctx->GetU64(18));
                }
            }
            // The last element is copied first into the free slot at end, so the slot at end - 12
            // can then be overwritten by the backward shift.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) - 5);   // ldl $v0, $-0005($a0)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) - 12); // ldr $v0, $-000C($a0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) - 4)); // lw $v1, $-0004($a0)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(3));
            // $v1 is the destination and $v0 the source, both stepping down by 12 from the old
            // end; copying high to low keeps overlapping elements intact. With pos = B and end = B
            // + 36: B + 24 was already copied to B + 36, then B + 12 goes to B + 24 and B to B +
            // 12.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + -12);
            if (ctx->GetU64(2) != ctx->GetU64(17))
            {
                bool more;
                do
                {
                    ctx->SetS32(3, ctx->GetS32(3) + -12);
                    ctx->SetS32(2, ctx->GetS32(2) + -12);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3));
                    more = ctx->GetU64(2) != ctx->GetU64(17);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(4));
                } while (more);
            }
            // The value is written at pos from $a1, and the stored end then advances by one
            // element.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(17) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(2, ctx->GetS32(2) + 12);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
        }
        else
        {
            // Full buffer: the new capacity in $s4 is twice the current element count, or 1 when
            // the array is empty. For example, 3 elements (36 bytes) give a count of 3, so $s4
            // becomes 6.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, -1431699456);
            ctx->SetU64(3, ctx->GetU64(3) | 43691);
            ctx->SetS32(20, 1);
            ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(2));
            {
                long val = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = unchecked((ulong)(int)val); ctx->HI = unchecked((ulong)(int)(val >> 32));
                ctx->SetS32(2, unchecked((int)val));
            }
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
            if (ctx->GetU64(2) != 0ul)
            {
                ctx->SetU64(20, ctx->GetU64(3));
            }
            // A zero capacity skips sub_001249B0 and leaves the new buffer in $s3 at 0. Otherwise
            // the call gets $a0 = block + 12, $a1 = $s4 × 12, $a2 = 4 and $a3 = 0, and its $v0
            // result is kept in $s3.
            bool noCapacity = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(5, 12);
            if (!noCapacity)
            {
                ctx->SetS32(4, ctx->GetS32(16) + 12);
                {
                    long val = (long)ctx->GetS32(20) * (long)ctx->GetS32(5);
                    ctx->LO = unchecked((ulong)(int)val); ctx->HI = unchecked((ulong)(int)(val >> 32));
                }
                ctx->SetS32(6, 4);
                ctx->SetU64(5, ctx->LO);
                ctx->SetU64(31, 4508256);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001249B0(ctx, ram);
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Copies the elements before pos from the old begin into the new buffer, leaving $v0
            // on the slot for the new value; when pos equals begin, nothing is copied.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool startIsPos = ctx->GetU64(3) == ctx->GetU64(17);
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            if (!startIsPos)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                bool more;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 7); // ldl $a1, $0007($v1)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(3));    // ldr $a1, $0000($v1)
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8)); // lw $a2, $0008($v1)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7); // sdl $a1, $0007($v0)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2));    // sdr $a1, $0000($v0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(6)); // sw $a2, $0008($v0)
                    ctx->SetS32(3, ctx->GetS32(3) + 12);
                    more = ctx->GetU64(3) != ctx->GetU64(4);
                    ctx->SetS32(2, ctx->GetS32(2) + 12);
                } while (more);
            }
            // The value is copied from $s2 before the old buffer is released, so a value stored
            // inside the old array is still readable here.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(18));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2));
            // Elements from pos up to the old end follow the inserted slot, and the address just
            // past the last one becomes the new end in $s1.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            bool posIsEnd = ctx->GetU64(5) == ctx->GetU64(3);
            ctx->SetS32(2, ctx->GetS32(2) + 12);
            if (!posIsEnd)
            {
                bool more;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(4));
                    ctx->SetS32(5, ctx->GetS32(5) + 12);
                    more = ctx->GetU64(5) != ctx->GetU64(3);
                    ctx->SetS32(2, ctx->GetS32(2) + 12);
                } while (more);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
            bool noneLeft = ctx->GetU64(2) == ctx->GetU64(0);
            // $a0 keeps the old begin for the free call below.
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!noneLeft)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 12);
                bool more;
                do
                {
                    ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                    more = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 12);
                } while (more);
            }
            // A null old begin means no buffer was held, so sub_003C0540 is skipped. $v0 is set to
            // 12 again after the call because the multiply below reads it.
            bool noOldBuffer = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 12);
            if (!noOldBuffer)
            {
                ctx->SetU64(31, 4508472);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, 12);
            }
            // Rewrites the block as end = new end, begin = new buffer and capacity end = new
            // buffer + $s4 × 12. For 3 old elements and new buffer N, this gives N + 48, N and N +
            // 72.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(17));
            {
                long val = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
                ctx->LO = unchecked((ulong)(int)val); ctx->HI = unchecked((ulong)(int)(val >> 32));
                ctx->SetS32(3, unchecked((int)val));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(19));
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(19));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
        }
        // Restores $s0-$s4 and $ra from the slots written at entry, then pops the 96-byte frame
        // before handing $ra to OnReturn.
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
