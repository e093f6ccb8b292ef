/*
 * Four routines, translated from PS2 MIPS code, work on the emulated register file in CpuContext
 * and on guest memory through Ps2Memory; each starts with a RuntimeDispatcher.CheckEntry guard and
 * ends by passing register 31 to OnReturn. sub_00359F48 heap-sorts the pointer array described at
 * offset 8 of an object, then calls sub_00359E48 to merge it back-to-front into the array
 * described at offset 0. Both arrays are described by a pair of words, base address then element
 * count, and are ordered by the signed word at +8 of each pointed-to record. sub_0035A1B0 and
 * sub_0035A1F8 walk the same offset-linked record chain with the same qualifying test: the first
 * counts the qualifying records, the second appends their addresses to a list and widens a
 * minimum/maximum range.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Merges the sorted source array described by register 5 into the sorted destination array
    /// described by register 4, working from the high ends so each element moves at most once. Both
    /// arrays must be ascending by the signed key at +8, and the destination needs room for both
    /// counts. On equal keys, destination elements stay ahead of source elements, because only a
    /// strictly greater destination key is shifted. It makes no calls, so register 31 is not saved.
    /// </summary>
    public static unsafe void sub_00359E48(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, nothing else runs, not
        // even the stack frame setup.
        if (RuntimeDispatcher.CheckEntry(0x00359E48u, ctx, ram)) return;
        // Adding 0xFFFFFFD0 in 32-bit arithmetic subtracts 0x30, reserving a frame that preserves
        // registers 16 to 18 for the caller.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0xFFFFFFD0u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetU64(18));
        // Adding register 0, the MIPS zero register, makes this a plain copy; register 4 is reused
        // below as a walking pointer.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        // Source count; when it is zero the whole merge is skipped and the destination count is
        // left unchanged.
        ctx->SetS32(24, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000004u)));
        bool bc1 = ctx->GetU64(24) == ctx->GetU64(0);
        // Register 13 counts the source elements that still have to be placed.
        ctx->SetU64(13, (ctx->GetU64(24) + ctx->GetU64(0)));
        if (!bc1)
        {
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004u)));
            // Byte length of the source array, at 4 bytes per pointer.
            ctx->SetS32(4, (int)(ctx->GetU32(24) << 2));
            ctx->SetS32(25, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000u)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000000u)));
            ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
            ctx->SetU64(15, (ctx->GetU64(25) + ctx->GetU64(0)));
            // (destCount - 1) * 4 is the offset of the last destination element; with 5
            // destination elements it is 16.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 0xFFFFFFFCu));
            // One past the last source element; it is stepped back before each read, so source
            // elements are taken from last to first.
            ctx->SetS32(5, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
            ctx->SetU64(18, (ctx->GetU64(15) + ctx->GetU64(0)));
            ctx->SetU64(10, (ctx->GetU64(2) + ctx->GetU64(0)));
            // Register 4 starts at destBase + srcCount*4 and drops by 4 per source element; adding
            // destRemaining*4 to it gives the target slot of the element being shifted.
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(15)));
            // Register 9 counts destination elements not yet passed over, and register 11 points
            // at the last of them.
            ctx->SetU64(9, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(11, (int)(ctx->GetS32(2) + ctx->GetS32(15)));
            bool bc5;
            do
            {
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 0xFFFFFFFCu));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 0xFFFFFFFCu));
                ctx->SetS32(14, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000000u)));
                // Once every destination element has been moved up, the remaining source elements
                // go straight into the lowest slots.
                bool bc2 = ctx->GetU64(9) == ctx->GetU64(0);
                ctx->SetS32(13, (int)(ctx->GetS32(13) + 0xFFFFFFFFu));
                if (!bc2)
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 0x00000000u)));
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 0x00000008u)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000008u)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(6)));
                    // The key difference is taken in 32 bits and tested as signed; the shift
                    // happens only while the destination key is greater.
                    bool bc3 = ctx->GetS64(2) <= 0L;
                    ctx->SetS32(2, (int)(ctx->GetU32(9) << 2));
                    if (!bc3)
                    {
                        ctx->SetU64(12, (ctx->GetU64(6) + ctx->GetU64(0)));
                        // The target slot is destBase + (destRemaining + source elements left
                        // after this one)*4. With 3 destination and 2 source elements, the first
                        // pass moves index 2 to index 4.
                        ctx->SetS32(8, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                        // Registers 25 and 18 hold the same base, so registers 7 and 6 both start
                        // at the last unpassed destination element: 7 reads the next key to test
                        // and 6 the element to move.
                        ctx->SetS32(7, (int)(ctx->GetS32(10) + ctx->GetS32(25)));
                        ctx->SetS32(6, (int)(ctx->GetS32(10) + ctx->GetS32(18)));
                        // The element is loaded ahead of the loop because the write happens at the
                        // top of each pass.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000000u)));
                        while (true)
                        {
                            ctx->SetS32(7, (int)(ctx->GetS32(7) + 0xFFFFFFFCu));
                            ctx->SetS32(6, (int)(ctx->GetS32(6) + 0xFFFFFFFCu));
                            ctx->SetS32(11, (int)(ctx->GetS32(11) + 0xFFFFFFFCu));
                            // Moves one destination element up; then every walking pointer and the
                            // remaining count step down together.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 0x00000000u, (uint)ctx->GetU32(2));
                            ctx->SetS32(10, (int)(ctx->GetS32(10) + 0xFFFFFFFCu));
                            ctx->SetS32(9, (int)(ctx->GetS32(9) + 0xFFFFFFFFu));
                            bool bc4 = ctx->GetU64(9) == ctx->GetU64(0);
                            ctx->SetS32(8, (int)(ctx->GetS32(8) + 0xFFFFFFFCu));
                            // Stops when the destination is exhausted or the next destination key
                            // is no longer greater than the source key.
                            if (bc4) break;
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00000000u)));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000008u)));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(12)));
                            if (!(ctx->GetS64(2) > 0L)) break;
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000000u)));
                        }
                    }
                }
                // The source element lands at index destRemaining + sourceRemaining: in the
                // example, 2 + 1 = index 3, just below the element moved to index 4.
                ctx->SetS32(2, (int)(ctx->GetS32(9) + ctx->GetS32(13)));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(15)));
                bc5 = !(ctx->GetU64(13) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000000u, (uint)ctx->GetU32(14));
            } while (bc5);
            // The new destination count is the old destination count plus the source count.
            ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(24)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000004u, (uint)ctx->GetU32(2));
        }
        // Restores registers 16 to 18 from the frame, then releases the 0x30 bytes.
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000020u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000010u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x00000030u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Heap-sorts the array described at register 4 + 8 (base at +8, count at +0xC) by the signed
    /// key at +8 of each record, merges it into the array at +0/+4 through sub_00359E48, passes the
    /// word at +8 to sub_003C0668, and returns the word at +0 in register 2. It calls sub_0047D080
    /// if the count at +4 differs from register 5 on entry, or if the counts at +4 and +0xC do not
    /// add up to that entry count after sub_0035ABC0.
    /// </summary>
    public static unsafe void sub_00359F48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00359F48u, ctx, ram)) return;
        // The 0x40-byte frame also holds register 31, because this routine calls other routines.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0xFFFFFFC0u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000030u, ctx->GetU64(31));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        // Register 16 keeps the entry count for the sum check after sub_0035ABC0.
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004u)));
        bool bc1 = ctx->GetU64(16) == ctx->GetU64(5);
        ctx->SetS32(18, (int)(ctx->GetS32(17) + 0x00000008u));
        if (!bc1)
        {
            // Register 31 receives the guest return address before each call, as a MIPS jal would
            // set it.
            ctx->SetU64(31, 3514228);
            sub_0047D080(ctx, ram);
        }
        // Arguments for sub_0035ABC0: register 4 gets the object and register 5 gets the object +
        // 8.
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 3514240);
        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_0035ABC0(ctx, ram);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004u)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000000Cu)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
        bool bc2 = !(ctx->GetU64(2) == ctx->GetU64(16));
        if (!bc2)
        {
            // Count of the array to sort.
            ctx->SetS32(13, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000004u)));
        }
        else
        {
            ctx->SetU64(31, 3514268);
            sub_0047D080(ctx, ram);
        }
        ctx->SetS32(11, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000008u)));
        bool bc3 = ctx->GetU64(13) == ctx->GetU64(0);
        ctx->SetU64(14, (ctx->GetU64(13) + ctx->GetU64(0)));
        if (!bc3)
        {
            // Register 15 becomes 1 when there are fewer than two elements; it later decides
            // whether the extraction phase runs.
            ctx->SetU64(15, ctx->GetU64(13) < 0x2u ? 1u : 0u);
            // Build phase: a sift-down runs for every index from count-1 down to 0; leaf indices
            // drop out at the first child test.
            ctx->SetS32(4, (int)(ctx->GetS32(14) + 0xFFFFFFFFu));
            bool bc9;
            do
            {
                // The children of index i are at 2i+1 and 2i+2, and register 10 holds 2i.
                ctx->SetS32(10, (int)(ctx->GetU32(4) << 1));
                ctx->SetU64(14, (ctx->GetU64(4) + ctx->GetU64(0)));
                while (true)
                {
                    ctx->SetS32(2, (int)(ctx->GetS32(10) + 0x00000001u));
                    // No left child means this sift is finished.
                    ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(13) ? 1u : 0u);
                    bool bc4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(3, (ctx->GetU64(10) + ctx->GetU64(0)));
                    if (!bc4) break;
                    ctx->SetS32(12, (int)(ctx->GetS32(3) + 0x00000002u));
                    // Checks whether a right child exists.
                    ctx->SetU64(2, ctx->GetU64(12) < ctx->GetU64(13) ? 1u : 0u);
                    bool bc5 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(7, (int)(ctx->GetU32(4) << 3));
                    bool done = false;
                    if (!bc5)
                    {
                        // Register 8 = base + 8i, so offsets +4 and +8 from it are the slots of
                        // children 2i+1 and 2i+2; for example, i = 1 gives slots 3 and 4.
                        ctx->SetS32(8, (int)(ctx->GetS32(7) + ctx->GetS32(11)));
                        ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x00000008u)));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x00000004u)));
                        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0x00000008u)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000008u)));
                        // Right key minus left key; only a strictly larger right child is then
                        // compared with the parent.
                        ctx->SetS32(2, (int)(ctx->GetS32(6) - ctx->GetS32(2)));
                        bool bc6 = ctx->GetS64(2) <= 0L;
                        ctx->SetS32(5, (int)(ctx->GetU32(4) << 2));
                        if (!bc6)
                        {
                            ctx->SetS32(3, (int)(ctx->GetS32(5) + ctx->GetS32(11)));
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000000u)));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000008u)));
                            ctx->SetS32(2, (int)(ctx->GetS32(6) - ctx->GetS32(2)));
                            bool bc7 = ctx->GetS64(2) <= 0L;
                            ctx->SetS32(7, (int)(ctx->GetS32(7) + ctx->GetS32(11)));
                            // When the right child's key exceeds the parent's, the two are swapped
                            // and sifting continues from index 2i+2.
                            if (!bc7)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000000u, (uint)ctx->GetU32(9));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 0x00000008u, (uint)ctx->GetU32(4));
                                ctx->SetU64(4, (ctx->GetU64(12) + ctx->GetU64(0)));
                                done = true;
                            }
                        }
                        else
                        {
                            ctx->SetS32(7, (int)(ctx->GetS32(7) + ctx->GetS32(11)));
                        }
                    }
                    else
                    {
                        ctx->SetS32(5, (int)(ctx->GetU32(4) << 2));
                        ctx->SetS32(7, (int)(ctx->GetS32(7) + ctx->GetS32(11)));
                    }
                    // Otherwise the left child is compared with the parent: the loop stops unless
                    // the left key is strictly greater, in which case they are swapped and sifting
                    // continues from 2i+1.
                    if (!done)
                    {
                        ctx->SetS32(6, (int)(ctx->GetS32(5) + ctx->GetS32(11)));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00000004u)));
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000000u)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000008u)));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000008u)));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                        if (!(ctx->GetS64(2) > 0L)) break;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x00000000u, (uint)ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x00000004u, (uint)ctx->GetU32(5));
                        ctx->SetS32(4, (int)(ctx->GetS32(10) + 0x00000001u));
                    }
                    ctx->SetS32(10, (int)(ctx->GetU32(4) << 1));
                }
                // Keeps going until index 0 has been sifted; register 14 holds the index this pass
                // started from.
                bc9 = !(ctx->GetU64(14) == ctx->GetU64(0));
                ctx->SetS32(4, (int)(ctx->GetS32(14) + 0xFFFFFFFFu));
            } while (bc9);
        }
        else
        {
            // An empty array sets the flag, so the extraction phase is skipped.
            ctx->SetS32(15, 0x00000001);
        }
        bool bc10 = !(ctx->GetU64(15) == ctx->GetU64(0));
        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
        // Extraction phase, for two or more elements: each pass swaps the maximum at index 0 with
        // the last slot of the shrinking heap, then sifts the new root down, leaving the array
        // ascending.
        if (!bc10)
        {
            ctx->SetS32(2, (int)(ctx->GetU32(13) << 2));
            ctx->SetS32(16, 0x00000001);
            // Pointer to the last slot, base + 4n - 4.
            ctx->SetS32(14, (int)(ctx->GetS32(2) + ctx->GetS32(11)));
            ctx->SetS32(14, (int)(ctx->GetS32(14) + 0xFFFFFFFCu));
            bool bc16;
            do
            {
                // The heap size shrinks by one first, so the swapped-out maximum is excluded from
                // later sifts.
                ctx->SetS32(13, (int)(ctx->GetS32(13) + 0xFFFFFFFFu));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 0x00000000u)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 0x00000000u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 0x00000000u, (uint)ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(14) + 0x00000000u, (uint)ctx->GetU32(2));
                // The root is sifted only when at least two elements remain; register 16 holds the
                // constant 1 for this comparison.
                ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(13) ? 1u : 0u);
                bool bc11 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!bc11)
                {
                    ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(15, ctx->GetU64(13) < 0x2u ? 1u : 0u);
                    ctx->SetS32(12, (int)(ctx->GetS32(10) + 0x00000002u));
                    bool bc15;
                    do
                    {
                        // Same sift-down as the build phase, but the left-child test sits at the
                        // loop end, since 1 < size already guarantees the root has a left child.
                        ctx->SetU64(2, (ulong)ctx->GetU64(12) < (ulong)ctx->GetU64(13) ? 1u : 0u);
                        bool bc12 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(7, (int)(ctx->GetU32(4) << 3));
                        bool done = false;
                        if (!bc12)
                        {
                            ctx->SetS32(8, (int)(ctx->GetS32(7) + ctx->GetS32(11)));
                            ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x00000008u)));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x00000004u)));
                            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0x00000008u)));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000008u)));
                            ctx->SetS32(2, (int)(ctx->GetS32(6) - ctx->GetS32(2)));
                            bool bc13 = ctx->GetS64(2) <= 0L;
                            ctx->SetS32(5, (int)(ctx->GetU32(4) << 2));
                            if (!bc13)
                            {
                                ctx->SetS32(3, (int)(ctx->GetS32(5) + ctx->GetS32(11)));
                                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000000u)));
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000008u)));
                                ctx->SetS32(2, (int)(ctx->GetS32(6) - ctx->GetS32(2)));
                                bool bc14 = ctx->GetS64(2) <= 0L;
                                ctx->SetS32(7, (int)(ctx->GetS32(7) + ctx->GetS32(11)));
                                if (!bc14)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000000u, (uint)ctx->GetU32(9));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 0x00000008u, (uint)ctx->GetU32(4));
                                    ctx->SetU64(4, (ctx->GetU64(12) + ctx->GetU64(0)));
                                    done = true;
                                }
                            }
                            else
                            {
                                ctx->SetS32(7, (int)(ctx->GetS32(7) + ctx->GetS32(11)));
                            }
                        }
                        else
                        {
                            ctx->SetS32(5, (int)(ctx->GetU32(4) << 2));
                            ctx->SetS32(7, (int)(ctx->GetS32(7) + ctx->GetS32(11)));
                        }
                        if (!done)
                        {
                            ctx->SetS32(6, (int)(ctx->GetS32(5) + ctx->GetS32(11)));
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00000004u)));
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000000u)));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000008u)));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000008u)));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                            // This break leaves the do-while, ending this sift.
                            if (!(ctx->GetS64(2) > 0L)) break;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x00000000u, (uint)ctx->GetU32(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x00000004u, (uint)ctx->GetU32(5));
                            ctx->SetS32(4, (int)(ctx->GetS32(10) + 0x00000001u));
                        }
                        ctx->SetS32(3, (int)(ctx->GetU32(4) << 1));
                        ctx->SetU64(10, (ctx->GetU64(3) + ctx->GetU64(0)));
                        ctx->SetS32(2, (int)(ctx->GetS32(10) + 0x00000001u));
                        ctx->SetU64(2, (ulong)ctx->GetU64(2) < (ulong)ctx->GetU64(13) ? 1u : 0u);
                        bc15 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(12, (int)(ctx->GetS32(10) + 0x00000002u));
                    } while (bc15);
                }
                else
                {
                    ctx->SetU64(15, ctx->GetU64(13) < 0x2u ? 1u : 0u);
                }
                // Repeats while the heap holds two or more elements; with 3 elements, two swaps
                // run (at sizes 2 and 1) before register 15 becomes 1.
                bc16 = ctx->GetU64(15) == ctx->GetU64(0);
                ctx->SetS32(14, (int)(ctx->GetS32(14) + 0xFFFFFFFCu));
            } while (bc16);
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
        }
        // Merges the sorted array into the one at +0/+4, with register 4 = object and register 5 =
        // object + 8.
        ctx->SetU64(31, 3514760);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00359E48(ctx, ram);
        ctx->SetU64(31, 3514768);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000008u)));
        sub_003C0668(ctx, ram);
        // The word at +0 is the value left in register 2 for the caller.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000u)));
        // Restores registers 31 and 16 to 18, then releases the frame.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000030u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000020u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000010u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x00000040u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Counts the records of a chain starting at register 4 and returns the count in register 2.
    /// Each record begins with an offset word, and the next record sits at record + offset + 4; for
    /// example, a record at 0x1000 with offset 0x10 is followed by one at 0x1014. A record whose
    /// offset word is zero ends the chain and is not examined. A record counts only when its words
    /// at +4 and +8 are both nonzero.
    /// </summary>
    public static unsafe void sub_0035A1B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0035A1B0u, ctx, ram)) return;
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000000u)));
        bool bc1 = ctx->GetU64(5) == ctx->GetU64(0);
        // The count starts at zero, so a chain that starts with a zero offset returns 0.
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!bc1)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000004u)));
            bool cond = true;
            while (cond)
            {
                // The word at +4 is tested first, and the word at +8 is read only when it is
                // nonzero.
                bool bc3 = ctx->GetU64(2) == ctx->GetU64(0);
                // The incremented count is computed ahead of the test and kept only when both
                // words are nonzero.
                ctx->SetS32(2, (int)(ctx->GetS32(6) + 0x00000001u));
                if (!bc3)
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000008u)));
                    if (ctx->GetU64(3) != 0UL)
                    {
                        ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
                    }
                }
                ctx->SetS32(2, (int)(ctx->GetS32(4) + ctx->GetS32(5)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000004u)));
                // A zero offset in the next record stops the walk.
                bool bc4 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(4, (int)(ctx->GetS32(2) + 0x00000004u));
                cond = !bc4;
                if (cond)
                {
                    ctx->SetU64(5, (ctx->GetU64(3) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000004u)));
                }
            }
        }
        // Moves the count into register 2 as the result.
        ctx->SetU64(2, (ctx->GetU64(6) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Walks the same chain as sub_0035A1B0 with the same test. For each qualifying record it
    /// appends the record's address to the list described at register 5 (base at +0, count at +4),
    /// and widens the range held in the words at registers 6 and 7. A record's range runs from its
    /// word at +8 to that word plus the one at +0xC; the register-6 word keeps the smallest start
    /// and the register-7 word the largest end, both by unsigned comparison. The list must have
    /// room for every qualifying record, because only the count word is updated.
    /// </summary>
    public static unsafe void sub_0035A1F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0035A1F8u, ctx, ram)) return;
        ctx->SetU64(8, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(11, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x00000000u)));
        // The current minimum and maximum are read once into registers 9 and 10 and written back
        // at the end, unchanged if no record qualifies.
        ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000000u)));
        bool bc1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(10, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00000000u)));
        if (!bc1)
        {
            bool cond = true;
            while (cond)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x00000004u)));
                // A zero word at +4 or +8 skips the record; only its offset is reloaded.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x00000000u)));
                }
                else
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x00000008u)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x00000000u)));
                    }
                    else
                    {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 0x00000004u)));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 0x00000000u)));
                        // The slot for the new entry is base + count*4.
                        ctx->SetS32(2, (int)(ctx->GetU32(4) << 2));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x00000001u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000000u, (uint)ctx->GetU32(8));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 0x00000004u, (uint)ctx->GetU32(4));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x00000008u)));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x0000000Cu)));
                        ctx->SetU64(5, ctx->GetU64(3) < ctx->GetU64(9) ? 1u : 0u);
                        // The range end is start + length; for example, start 0x200 and length
                        // 0x40 give 0x240.
                        ctx->SetS32(4, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
                        if (ctx->GetU64(5) != 0UL)
                        {
                            ctx->SetU64(9, (ctx->GetU64(3) + ctx->GetU64(0)));
                        }
                        ctx->SetU64(2, (ulong)ctx->GetU64(10) < (ulong)ctx->GetU64(4) ? 1u : 0u);
                        if (ctx->GetU64(2) != 0UL)
                        {
                            ctx->SetU64(10, (ctx->GetU64(4) + ctx->GetU64(0)));
                        }
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x00000000u)));
                    }
                }
                // Advances to the next record at record + offset + 4 and stops when that record's
                // offset word is zero.
                ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000004u)));
                bool bc4 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(8, (int)(ctx->GetS32(2) + 0x00000004u));
                cond = !bc4;
            }
        }
        // Stores the widened minimum and maximum back through registers 6 and 7.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x00000000u, (uint)ctx->GetU32(9));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x00000000u, (uint)ctx->GetU32(10));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
