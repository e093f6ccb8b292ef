/*
 * Two routines that resize a three-word array header in emulated memory: data pointer at offset 0,
 * element count at offset 4, capacity at offset 8. Each takes the header address in r4, the new
 * count in r5 and an optional capacity in r6, which defaults to the new count when zero.
 * sub_0044BD90 works on 8-byte elements: it calls a per-element routine, reached through each
 * element's first word, on elements it drops, and writes a fixed two-word pattern into elements it
 * adds. sub_0044C000 works on 4-byte words, and its per-element loops only count. Both follow one
 * path: a zero target capacity hands the block to sub_00412CE0 and zeroes the header; a changed
 * capacity takes a new block from sub_00412C50, moves the kept elements and releases the old
 * block; an equal capacity stores only the count. All state lives in the CpuContext registers and
 * the ram buffer, with callee registers saved in a frame carved from r29 and restored before
 * RuntimeDispatcher.OnReturn is called with r31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// at 0x0044bd90
    /// </summary>
    public static unsafe void sub_0044BD90(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, and no register or memory is touched
        // here.
        if (RuntimeDispatcher.CheckEntry(0x0044bd90, ctx, ram)) return;

        // Reserves a 176-byte frame; the stores below save the full 128-bit values of r16–r23 and
        // r30 plus the 64-bit r31, all read back from the same slots at the end.
        ctx->SetS32(29, ctx->GetS32(29) - 176);
        Write128(ctx, ram, ctx->GetU32(29)+128u, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29)+112u, ctx->GetVec(19));
        // r18 keeps the header address and r19 the requested count for the whole routine; both are
        // saved registers, and both are read again after each call below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29)+64u, ctx->GetVec(22));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29)+160u, ctx->GetVec(16));
        // r22 is the capacity to set: the new count unless r6 is nonzero, so r5=3, r6=0 gives 3
        // and r5=3, r6=10 gives 10.
        ctx->SetU64(22, ctx->GetU64(19) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29)+144u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29)+80u, ctx->GetVec(21));
        Write128(ctx, ram, ctx->GetU32(29)+48u, ctx->GetVec(23));
        Write128(ctx, ram, ctx->GetU32(29)+32u, ctx->GetVec(30));
        Write64(ctx, ram, ctx->GetU32(29)+16u, ctx->GetU64(31));
        Write128(ctx, ram, ctx->GetU32(29)+96u, ctx->GetVec(20));
        ctx->SetS32(20, (int)Read32(ctx, ram, ctx->GetU32(18)+4u));
        // Signed compare of the new count r19 against the old count r20 read from offset 4; a
        // nonzero r2 means the array is shrinking.
        ctx->SetU64(2, ctx->GetS64(19) < ctx->GetS64(20) ? 1u : 0u);
        bool notShrinking = ctx->GetU64(2) == ctx->GetU64(0);
        if (ctx->GetU64(6) != 0) {
        ctx->SetU64(22, ctx->GetU64(6));
        }
        if (!notShrinking) {
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18)));
        // r16 = data + newCount*8, the first element past the new end, and r17 =
        // oldCount-newCount-1 counts down to -1; old 5, new 2 gives r17=2 and three passes over
        // indices 2..4.
        ctx->SetS32(3, (int)ctx->GetU32(19) << 3);
        ctx->SetS32(17, ctx->GetS32(20) - ctx->GetS32(19));
        ctx->SetS32(4, -1);
        ctx->SetS32(17, ctx->GetS32(17) + -1);
        bool nothingToDestroy = ctx->GetU64(17) == ctx->GetU64(4);
        ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2));
        if (!nothingToDestroy) {
        ctx->SetS32(21, -1);
        // Each pass reads the element's first word as a pointer p, takes a signed 16-bit offset
        // from p+48 and a routine address from p+52, and calls that routine with r4 = element
        // address plus the offset and r5 = 2.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
        while (true) {
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, 2);
        ctx->SetS32(16, ctx->GetS32(16) + 8);
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3)+48u));
        ctx->SetS32(17, ctx->GetS32(17) + -1);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3)+52u));
{
 uint target = ctx->GetU32(2);
        // setting $ra before call
        ctx->SetU64(31, 0x0044be20ul); // <call_site_return_address>
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
}
        // r21 holds the -1 stop value for r17 and is set once before the loop.
        if (ctx->GetU64(17) == ctx->GetU64(21)) break;
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
        }
        }
        }
        bool released;
        // A nonzero target capacity keeps the block path, and r2 gets the stored capacity for the
        // comparison that follows.
        if (!(ctx->GetU64(22) == ctx->GetU64(0))) {
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18)+8u));
        released = false;
        } else {
        // Zero target capacity: the current data pointer goes as the second argument to
        // sub_00412CE0, the first being a constant formed in two steps; afterwards data, capacity
        // and count are all zeroed.
        ctx->SetS32(4, 5767168);
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(4, ctx->GetS32(4) + 21856);
        // setting $ra before call
        ctx->SetU64(31, 0x0044be44ul); // <call_site_return_address>
        // r30 records whether the array grows (old count < new count); every path sets it, and it
        // drives the fill loop after the resize.
        ctx->SetU64(30, ctx->GetS64(20) < ctx->GetS64(19) ? 1u : 0u);
            sub_00412CE0(ctx, ram);
        Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(18)+8u, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(18)+4u, ctx->GetU32(0));
        released = true;
        }
        if (!released) {
        // When the target capacity equals the stored one, the block is kept and only the count at
        // offset 4 changes.
        bool needsRealloc = !(ctx->GetU64(2) == ctx->GetU64(22));
        ctx->SetS32(5, (int)ctx->GetU32(22) << 3);
        if (!needsRealloc) {
        Write32(ctx, ram, ctx->GetU32(18)+4u, ctx->GetU32(19));
        ctx->SetU64(30, ctx->GetS64(20) < ctx->GetS64(19) ? 1u : 0u);
        } else {
        ctx->SetS32(4, 5767168);
        // The shift pair keeps r5 = capacity*8 to its low 32 bits, and r6 = 8 is passed as the
        // third argument; sub_00412C50 returns the new block in r2, copied to r21.
        ctx->SetU64(5, ctx->GetU64(5) << 32);
        ctx->SetS32(4, ctx->GetS32(4) + 21856);
        ctx->SetU64(5, ctx->GetU64(5) >> 32);
        // setting $ra before call
        ctx->SetU64(31, 0x0044be80ul); // <call_site_return_address>
        ctx->SetS32(6, 8);
            sub_00412C50(ctx, ram);
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        // A zero result skips every store below, leaving the header's three words as they were.
        bool allocationFailed = ctx->GetU64(21) == ctx->GetU64(0);
        ctx->SetU64(30, ctx->GetS64(20) < ctx->GetS64(19) ? 1u : 0u);
        if (!allocationFailed) {
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18)));
        // With no old block the new pointer is stored directly, and the init, copy and release
        // steps are skipped.
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(21));
        } else {
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18)+4u));
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        // r6 = min(stored count, new count), the number of elements carried over: count 5 with new
        // 2 gives 2, and count 2 with new 5 also gives 2.
        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(19) ? 1u : 0u);
        ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
        if (ctx->GetU64(2) == 0) {
        ctx->SetU64(6, ctx->GetU64(19));
        }
        bool nothingToInit = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(6) + -1);
        if (!nothingToInit) {
        // Writes a constant formed from two parts into the first word and 0 into the second word
        // of each of the first r6 elements of the new block.
        ctx->SetS32(2, 5242880);
        ctx->SetS32(7, -1);
        ctx->SetS32(5, ctx->GetS32(2) + 4344);
        bool moreToInit;
        do {
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        Write32(ctx, ram, ctx->GetU32(2)+4u, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(4) + 8);
        moreToInit = !(ctx->GetU64(3) == ctx->GetU64(7));
        Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
        } while (moreToInit);
        }
        ctx->SetU64(3, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(18)));
        bool nothingToCopy = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(6) + -1);
        if (!nothingToCopy) {
        ctx->SetS32(6, -1);
        bool moreToCopy;
        do {
        // Each element is moved with unaligned doubleword loads and stores. The new element's
        // first word is first parked at the stack slot r29+0 and written back afterwards, so only
        // the second word comes from the old element.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(4, ctx->GetS32(4) + -1);
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5)+7u);
        LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3)+7u);
        StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(5, ctx->GetS32(5) + 8);
        Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        moreToCopy = !(ctx->GetU64(4) == ctx->GetU64(6));
        ctx->SetS32(3, ctx->GetS32(3) + 8);
        } while (moreToCopy);
        }
        // Calls the same per-element routine as the shrink loop, with r5 = 2, on each of the
        // stored-count elements of the old block; r23 holds the -1 stop value.
        ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(18)+4u));
        ctx->SetS32(2, -1);
        ctx->SetS32(17, ctx->GetS32(17) + -1);
        bool nothingToRelease = ctx->GetU64(17) == ctx->GetU64(2);
        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(18)));
        if (!nothingToRelease) {
        ctx->SetS32(23, -1);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
        while (true) {
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, 2);
        ctx->SetS32(16, ctx->GetS32(16) + 8);
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3)+48u));
        ctx->SetS32(17, ctx->GetS32(17) + -1);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3)+52u));
{
 uint target = ctx->GetU32(2);
        // setting $ra before call
        ctx->SetU64(31, 0x0044bf60ul); // <call_site_return_address>
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
}
        if (ctx->GetU64(17) == ctx->GetU64(23)) break;
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
        }
        }
        // Hands the old block to sub_00412CE0 with the same constant first argument used for
        // release above, then stores the new block pointer at offset 0.
        ctx->SetS32(2, 5767168);
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(18)));
        // setting $ra before call
        ctx->SetU64(31, 0x0044bf78ul); // <call_site_return_address>
        ctx->SetS32(4, ctx->GetS32(2) + 21856);
            sub_00412CE0(ctx, ram);
        Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(21));
        }
        // Capacity and count are stored last, on both the new-block and the no-old-block paths.
        Write32(ctx, ram, ctx->GetU32(18)+8u, ctx->GetU32(22));
        Write32(ctx, ram, ctx->GetU32(18)+4u, ctx->GetU32(19));
        }
        }
        }
        // Growing: elements from the old count up to the new count get the same constant first
        // word and zero second word as the init loop; old 2, new 5 fills indices 2..4 of the block
        // now at offset 0.
        if (ctx->GetU64(30) != ctx->GetU64(0)) {
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(19) - ctx->GetS32(20));
        ctx->SetS32(3, (int)ctx->GetU32(20) << 3);
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        ctx->SetS32(2, -1);
        bool nothingToGrow = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        if (!nothingToGrow) {
        ctx->SetS32(2, 5242880);
        ctx->SetS32(6, -1);
        ctx->SetS32(4, ctx->GetS32(2) + 4344);
        bool moreToGrow;
        do {
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        Write32(ctx, ram, ctx->GetU32(2)+4u, ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(3) + 8);
        moreToGrow = !(ctx->GetU64(5) == ctx->GetU64(6));
        Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
        } while (moreToGrow);
        }
        }
        // Restores the saved registers from their slots, pops the 176-byte frame and returns to
        // the address in r31.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29)+160u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29)+144u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29)+128u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29)+112u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29)+96u));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29)+80u));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29)+64u));
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29)+48u));
        ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29)+32u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)+16u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// at 0x0044c000
    /// </summary>
    public static unsafe void sub_0044C000(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x0044c000, ctx, ram)) return;

        // Reserves a 128-byte frame saving the 128-bit values of r16–r22 and the 64-bit r31.
        ctx->SetS32(29, ctx->GetS32(29) - 128);
        Write128(ctx, ram, ctx->GetU32(29)+96u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29)+80u, ctx->GetVec(18));
        // r17 keeps the header address, r18 the requested count, and r19 the target capacity,
        // which is r18 unless r6 is nonzero.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29)+64u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29)+112u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(18) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29)+48u, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29)+16u, ctx->GetVec(22));
        Write64(ctx, ram, ctx->GetU32(29)+0u, ctx->GetU64(31));
        Write128(ctx, ram, ctx->GetU32(29)+32u, ctx->GetVec(21));
        ctx->SetS32(21, (int)Read32(ctx, ram, ctx->GetU32(17)+4u));
        // Signed compare of the new count with the old count r21; when shrinking, the loop below
        // only counts r3 from old-new-1 down to -1.
        ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(21) ? 1u : 0u);
        bool notShrinking = ctx->GetU64(2) == ctx->GetU64(0);
        if (ctx->GetU64(6) != 0) {
        ctx->SetU64(19, ctx->GetU64(6));
        }
        if (!notShrinking) {
        ctx->SetS32(3, ctx->GetS32(21) - ctx->GetS32(18));
        ctx->SetS32(2, -1);
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        while (true) {
        if (ctx->GetU64(3) == ctx->GetU64(2)) break;
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        }
        }
        bool released;
        // A nonzero target capacity loads the stored capacity into r2 for comparison; zero
        // releases the block through sub_00412CE0 and zeroes count, data and capacity.
        if (!(ctx->GetU64(19) == ctx->GetU64(0))) {
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17)+8u));
        released = false;
        } else {
        ctx->SetS32(4, 5767168);
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(4, ctx->GetS32(4) + 21856);
        // setting $ra before call
        ctx->SetU64(31, 0x0044c084ul); // <call_site_return_address>
        // r22 records whether the array grows and is set on every path.
        ctx->SetU64(22, ctx->GetS64(21) < ctx->GetS64(18) ? 1u : 0u);
            sub_00412CE0(ctx, ram);
        Write32(ctx, ram, ctx->GetU32(17)+4u, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(17)+8u, ctx->GetU32(0));
        released = true;
        }
        if (!released) {
        bool needsRealloc = !(ctx->GetU64(2) == ctx->GetU64(19));
        // r5 = capacity*4 for 4-byte elements, cut to its low 32 bits by the shift pair below.
        ctx->SetS32(5, (int)ctx->GetU32(19) << 2);
        if (!needsRealloc) {
        Write32(ctx, ram, ctx->GetU32(17)+4u, ctx->GetU32(18));
        ctx->SetU64(22, ctx->GetS64(21) < ctx->GetS64(18) ? 1u : 0u);
        } else {
        // r16 keeps the constant base, so the same first argument can be formed again for the
        // release call after sub_00412C50 returns.
        ctx->SetS32(16, 5767168);
        ctx->SetU64(5, ctx->GetU64(5) << 32);
        ctx->SetS32(4, ctx->GetS32(16) + 21856);
        ctx->SetU64(5, ctx->GetU64(5) >> 32);
        // setting $ra before call
        ctx->SetU64(31, 0x0044c0c0ul); // <call_site_return_address>
        ctx->SetS32(6, 8);
            sub_00412C50(ctx, ram);
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        bool allocationFailed = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetU64(22, ctx->GetS64(21) < ctx->GetS64(18) ? 1u : 0u);
        if (!allocationFailed) {
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17)));
        // With no old block only the capacity is written here; data and count follow after the
        // branch.
        if (ctx->GetU64(5) == ctx->GetU64(0)) {
        Write32(ctx, ram, ctx->GetU32(17)+8u, ctx->GetU32(19));
        } else {
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17)+4u));
        // r6 = min(stored count, new count), the number of words carried over.
        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(18) ? 1u : 0u);
        ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
        if (ctx->GetU64(2) == 0) {
        ctx->SetU64(6, ctx->GetU64(18));
        }
        bool nothingToInit = ctx->GetU64(6) == ctx->GetU64(0);
        // Counts r2 down; this loop writes no memory.
        ctx->SetS32(2, ctx->GetS32(6) + -1);
        if (!nothingToInit) {
        ctx->SetS32(3, -1);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        bool moreToInit;
        do {
        moreToInit = !(ctx->GetU64(2) == ctx->GetU64(3));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        } while (moreToInit);
        }
        ctx->SetU64(3, ctx->GetU64(20) + ctx->GetU64(0));
        bool nothingToCopy = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(6) + -1);
        if (!nothingToCopy) {
        ctx->SetS32(6, -1);
        bool moreToCopy;
        do {
        // Copies r6 words from the old block to the new one, moving each 32-bit value through the
        // bits of FPU register 0.
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetS32(5, ctx->GetS32(5) + 4);
        Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(0));
        moreToCopy = !(ctx->GetU64(2) == ctx->GetU64(6));
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        } while (moreToCopy);
        }
        // Counts down over the stored count with no other effect, then releases the old block, r5,
        // through sub_00412CE0.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17)+4u));
        ctx->SetS32(2, -1);
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        bool moreToRelease;
        do {
        moreToRelease = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        } while (moreToRelease);
        // setting $ra before call
        ctx->SetU64(31, 0x0044c168ul); // <call_site_return_address>
        ctx->SetS32(4, ctx->GetS32(16) + 21856);
            sub_00412CE0(ctx, ram);
        // Capacity is written here, and data and count are written for both the new-block and the
        // no-old-block paths.
        Write32(ctx, ram, ctx->GetU32(17)+8u, ctx->GetU32(19));
        }
        Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(20));
        Write32(ctx, ram, ctx->GetU32(17)+4u, ctx->GetU32(18));
        }
        }
        }
        // Growing: the loop only counts r5 from new-old-1 down to -1, with no memory written.
        if (ctx->GetU64(22) != ctx->GetU64(0)) {
        ctx->SetS32(5, ctx->GetS32(18) - ctx->GetS32(21));
        ctx->SetS32(2, -1);
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        while (true) {
        if (ctx->GetU64(5) == ctx->GetU64(2)) break;
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        }
        }
        // Restores the saved registers, pops the 128-byte frame and returns to the address in r31.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29)+112u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29)+96u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29)+80u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29)+64u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29)+48u));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29)+32u));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29)+16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)+0u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
