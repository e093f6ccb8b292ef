/*
 * Three routines work on a shared CpuContext register file and the ram byte array, with arguments
 * in registers 4 to 6 and results in register 2. Register 29 is the stack pointer and register 31
 * the address handed to RuntimeDispatcher.OnReturn. sub_00241720 inserts one 4-byte element into
 * an array whose header holds begin, end and capacity-end words at offsets 0, 4 and 8. It either
 * shifts the tail in place or, when no slot is free, gets a buffer of doubled size and copies both
 * halves around the new element. sub_002418B0 arranges the 4-byte elements between two addresses
 * into a binary heap ordered by a comparison routine reached through
 * RuntimeDispatcher.CallIndirect. sub_002418A8 raises the stack pointer by 128 and then runs
 * sub_002418B0.
 */
using Castaway.Core;
using System;
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;


namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    // Function: sub_00241720
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
public static unsafe void sub_00241720(CpuContext* ctx, byte* ram) {
    // When CheckEntry returns true the whole body is skipped, including the frame setup and the
    // register restore.
    if ((RuntimeDispatcher.CheckEntry(0x00241720U, ctx, ram))) return;
    // Opens a 112-byte frame: registers 16 to 21 are saved as 128-bit values at offsets 16 to 96
    // and register 31 at offset 0, and the epilogue reads them back from the same offsets.
    ctx->SetS32(29, ctx->GetS32(29) + -112);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(18));
    // Register 17 keeps the header address, register 18 the insert position and register 19 the
    // address of the value to insert, because the calls below overwrite the argument registers.
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(19));
    ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(20));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(21));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    // Header word +4 is the current end and +8 the end of capacity; when they are equal there is
    // no free slot.
    ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
    ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
    bool isFull = ctx->GetU64(3) == ctx->GetU64(2);
    ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
    if (!isFull) {
        // Chooses where to read the new value after the shift: an address at or past the position
        // and before the old end lies in the range that moves up one slot, so it is read 4 bytes
        // higher. With position 0x100, end 0x110 and value at 0x108, the value is read from 0x10C.
        ctx->SetU64(2, (ctx->GetU64(19) < ctx->GetU64(18)) ? 1UL : 0UL);
        bool isBefore = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
        if (!isBefore) {
            ctx->SetU64(2, (ctx->GetU64(19) < ctx->GetU64(3)) ? 1UL : 0UL);
            ctx->SetS32(16, ctx->GetS32(19) + 4);
            if (ctx->GetU64(2) == 0) ctx->SetU64(16, ctx->GetU64(19));
        }
        // Copies the last element into the free slot at end before the remaining elements are
        // moved.
        ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xfffffffcU));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        // Sets up sub_0047C384 with register 4 = position + 4, register 5 = position and register
        // 6 = old end - 4 - position; with position 0x100 and end 0x110 these are 0x104, 0x100 and
        // 12.
        ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
        ctx->SetS32(6, ctx->GetS32(4) + -4);
        ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(18));
        ctx->SetU64(31, 0x00241790UL);
        ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(6));
        sub_0047C384(ctx, ram);
        // The value is read through register 16 only after that call, so an aliased value comes
        // from its shifted location.
        ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
        ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, ctx->GetU32(2));
    } else {
        // Full case: count is (end - begin) >> 2 and the new slot count is twice that, or 1 when
        // the count is 0; for example 3 elements give 6 slots, 24 bytes.
        ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0U));
        ctx->SetS32(4, 1);
        ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetS32(3, (Int32)(UInt32)((UInt32)ctx->GetU32(2) << 1));
        if (ctx->GetU64(2) != 0) ctx->SetU64(4, ctx->GetU64(3));
        // Register 4 is zero only if the doubled count wraps; then nothing is requested and
        // registers 20 and 21 (new begin and byte size) are zero.
        bool isEmpty = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, (Int32)(UInt32)((UInt32)ctx->GetU32(4) << 2));
        if (!isEmpty) {
            // sub_001249B0 receives header + 12, the byte size, 4 and 0; its register 2 result
            // becomes the new begin in register 20.
            ctx->SetS32(6, 4);
            ctx->SetS32(4, ctx->GetS32(17) + 12);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002417E0UL);
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            sub_001249B0(ctx, ram);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        } else {
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // The first sub_00463750 call gets the new begin, the old begin and the prefix length
        // position - begin, which is kept in register 16.
        ctx->SetS32(5, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0U));
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(5));
        ctx->SetU64(31, 0x00241804UL);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00463750(ctx, ram);
        // The value is read from its original address before the old buffer is passed on, so a
        // value inside that buffer is still readable. The new element's slot is the register 2
        // result of sub_00463750 plus the prefix length.
        ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
        ctx->SetS32(4, ctx->GetS32(2) + 4);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        // The second call gets the slot after the new element, the position, and old end -
        // position as the tail length.
        ctx->SetS32(16, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
        ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(18));
        ctx->SetU64(31, 0x00241828UL);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00463750(ctx, ram);
        ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
        // The new end is the second call's register 2 result plus the tail length, held in
        // register 16 until the header is written.
        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(16));
        ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0U));
        // Steps register 3 across the old elements in 4-byte strides; only register 3 changes, and
        // register 4 is then reloaded with the old begin.
        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0U));
        } else {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            while (true) {
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            }
            ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0U));
        }
        // sub_003C0540 gets the old begin only when it is nonzero; register 2 is recomputed
        // afterwards because the call may overwrite it.
        bool noOldBuffer = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
        if (!noOldBuffer) {
            ctx->SetU64(31, 0x00241874UL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
        }
        // Header becomes end, capacity end = new begin + byte size, then begin; new begin 0x2000
        // with 24 bytes gives capacity end 0x2018.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0U, ctx->GetU32(20));
    }
    // Both branches meet here to restore the saved registers and stack pointer.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 112);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}


    // Function: sub_002418A8
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
public static unsafe void sub_002418A8(CpuContext* ctx, byte* ram) {
    if ((RuntimeDispatcher.CheckEntry(0x002418A8U, ctx, ram))) return;
    // Because sub_002418B0 subtracts and then adds back 160, register 29 is left 128 higher than
    // on entry once this returns.
    ctx->SetS32(29, ctx->GetS32(29) + 128);
    sub_002418B0(ctx, ram);
}


    // Function: sub_002418B0
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
public static unsafe void sub_002418B0(CpuContext* ctx, byte* ram) {
    if ((RuntimeDispatcher.CheckEntry(0x002418B0U, ctx, ram))) return;
    // Opens a 160-byte frame with registers 16 to 23 at offsets 32 to 144 and register 31 at 16,
    // leaving offset 0 free for the held value whose address is handed to the comparator.
    ctx->SetS32(29, ctx->GetS32(29) + -160);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(19));
    // Register 19 is the first element, register 21 the count n = (last - first) >> 2, and
    // register 23 the comparator from the third argument.
    ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(21));
    ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(19));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(23));
    ctx->SetS32(21, ctx->GetS32(5) >> 2);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(17));
    ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(18));
    // With fewer than two elements there is nothing to order, so the loop is skipped.
    ctx->SetU64(2, (ctx->GetS64(21) < 2L) ? 1UL : 0UL);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(20));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(22));
    bool tooShort = !(ctx->GetU64(2) == ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
    if (!tooShort) {
        // Starts at the last parent (n - 2) >> 1, stored one higher in register 20 and matching
        // address in register 22 since the loop decrements both first; for n = 5 that is index 1
        // at first + 4.
        ctx->SetS32(2, ctx->GetS32(21) + -2);
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        ctx->SetS32(20, ctx->GetS32(2) + 1);
        ctx->SetS32(3, (Int32)(UInt32)((UInt32)ctx->GetU32(20) << 2));
        ctx->SetS32(22, ctx->GetS32(3) + ctx->GetS32(19));
        bool moreParents;
        do {
            ctx->SetS32(20, ctx->GetS32(20) + -1);
            ctx->SetS32(22, ctx->GetS32(22) + -4);
            ctx->SetS32(2, (Int32)(UInt32)((UInt32)ctx->GetU32(20) << 1));
            // The parent's value is held in register 18 and its slot becomes the hole at index
            // register 17; register 16 is the right child 2i + 2.
            ctx->SetS32(18, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0U));
            ctx->SetS32(16, ctx->GetS32(2) + 2);
            ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(21)) ? 1UL : 0UL);
            bool noChild = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0));
            if (!noChild) {
                bool hasChild;
                do {
                    // The comparator gets the right child's address and then the left's; a nonzero
                    // result picks the left child. The chosen child's value moves into the hole
                    // and the hole moves to that child.
                    ctx->SetS32(4, (Int32)(UInt32)((UInt32)ctx->GetU32(16) << 2));
                    ctx->SetS32(5, ctx->GetS32(4) + -4);
                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                    UInt32 compareChildren = ctx->GetU32(23);
                    ctx->SetU64(31, 0x0024193CUL);
                    ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
                    RuntimeDispatcher.CallIndirect(compareChildren, ctx, ram);
                    ctx->SetS32(3, ctx->GetS32(16) + -1);
                    ctx->SetS32(5, (Int32)(UInt32)((UInt32)ctx->GetU32(17) << 2));
                    if (ctx->GetU64(2) != 0) ctx->SetU64(16, ctx->GetU64(3));
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(19));
                    ctx->SetS32(2, (Int32)(UInt32)((UInt32)ctx->GetU32(16) << 2));
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                    ctx->SetS32(3, (Int32)(UInt32)((UInt32)ctx->GetU32(17) << 1));
                    ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0U));
                    ctx->SetS32(16, ctx->GetS32(3) + 2);
                    ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(21)) ? 1UL : 0UL);
                    hasChild = !(ctx->GetU64(2) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0U, ctx->GetU32(4));
                } while (hasChild);
            }
            // If the descent stops with register 16 equal to n, the hole has only a left child at
            // n - 1, which moves up; for n = 2 the element at index 1 goes to index 0 and the hole
            // becomes 1. Both paths park the held value at stack offset 0.
            if (!(ctx->GetU64(16) == ctx->GetU64(21))) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(18));
            } else {
                ctx->SetS32(2, (Int32)(UInt32)((UInt32)ctx->GetU32(16) << 2));
                ctx->SetS32(3, (Int32)(UInt32)((UInt32)ctx->GetU32(17) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(19));
                ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffcU));
                ctx->SetS32(17, ctx->GetS32(16) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(18));
            }
            // Moves the held value back up: while the hole is above the start index in register
            // 20, the comparator gets the parent's address and the held value's stack address, and
            // a nonzero result moves the parent down into the hole.
            ctx->SetS32(2, ctx->GetS32(17) + -1);
            ctx->SetS32(18, ctx->GetS32(2) >> 1);
            while (true) {
                ctx->SetU64(2, (ctx->GetS64(20) < ctx->GetS64(17)) ? 1UL : 0UL);
                bool atTop = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (Int32)(UInt32)((UInt32)ctx->GetU32(18) << 2));
                if (atTop) break;
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(2));
                UInt32 compareParent = ctx->GetU32(23);
                ctx->SetU64(31, 0x002419DCUL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(compareParent, ctx, ram);
                bool moveUp = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (Int32)(UInt32)((UInt32)ctx->GetU32(17) << 2));
                if (!moveUp) break;
                ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                ctx->SetS32(3, ctx->GetS32(17) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0U, ctx->GetU32(4));
                ctx->SetS32(18, ctx->GetS32(3) >> 1);
            }
            // Stores the held value in the final hole; the outer loop continues until index 0 has
            // been processed.
            ctx->SetS32(2, (Int32)(UInt32)((UInt32)ctx->GetU32(17) << 2));
            ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0U));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
            moreParents = !(ctx->GetU64(20) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0U, ctx->GetU32(3));
        } while (moreParents);
    }
    // Restores registers 16 to 23 and 31 from the frame and releases its 160 bytes.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
    ctx->SetS32(29, ctx->GetS32(29) + 160);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

}
